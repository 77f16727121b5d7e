/*
 * Gates a vacuum-process screen behind one of two logins, then fills its grids and combo boxes
 * from several SQL Server catalogs. button14_Click and button15_Click switch the login panel
 * between its user and admin controls. A login handler checks the typed name and password against
 * UserLogInfo; on success it hides LoginScreen, enables the four work panels, loads production,
 * stock, instruction, message and error-code data, and writes a log row, while a failed attempt is
 * logged as well. radioButton1_Click and radioButton2_Click reload the production grid for today
 * or yesterday. Every query builds its own connection from the server name and credentials held in
 * AnaForm's static fields.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class Vakum : Form
    {
        /// <summary>
        /// Set to 1 by either login handler when the credentials match. It is public and static, so
        /// every Vakum instance shares it, and nothing in this file ever resets it.
        /// </summary>
        public static int butoniptalet;

        public static string kullanici;

        /// <summary>
        /// The controls below are assigned by InitializeComponent, which the constructor calls. The
        /// handlers then show, hide, enable and fill them; the login handlers depend on their exact
        /// names, such as the "Fire_Adedi" column in dataGridView1.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Button button2;
        private Button EkleButon;
        private Button button3;
        private TabPage tabPage1;
        private Panel panel2;
        private RadioButton radioButton5;
        private RadioButton radioButton7;
        private Panel panel1;
        private RadioButton radioButton6;
        private RadioButton radioButton4;
        private DataGridView dataGridView2;
        private DataGridView dataGridView3;
        private Button button10;
        private Button button9;
        private Button button6;
        private TextBox textBox6;
        private Button adminEntryButton;
        private Button loginyetkili;
        private TextBox adminPasswordBox;
        private TextBox adminNameBox;
        private Button loginprofiley;
        private Button button4;
        private Label label7;
        private Button kgirisi;
        private Button loginuser;
        private TextBox userPasswordBox;
        private TextBox userNameBox;
        private Button loginprofile;
        private TextBox textBox5;
        private GroupBox BakimBox;
        private Button button1;
        private RichTextBox richTextBox1;
        private RadioButton radioButton3;
        private TabPage tabPage3;
        private Button button8;
        private GroupBox groupBox3;
        private Label label21;
        private Label label20;
        private Label label11;
        private Label label10;
        private Button button7;
        private Label label22;
        private TextBox textBox17;
        private Label label19;
        private TextBox textBox14;
        private Label label16;
        private TextBox textBox11;
        private Label label17;
        private TextBox textBox12;
        private Label label18;
        private TextBox textBox13;
        private Label label15;
        private TextBox textBox10;
        private Label label14;
        private TextBox textBox9;
        private Label label13;
        private TextBox textBox8;
        private Label label12;
        private ComboBox comboBox2;
        private TextBox textBox19;
        private TextBox textBox18;
        private Button button5;
        private Label label9;
        private Label label8;
        private GroupBox IletisimPanel;
        private TabControl tabControl1;
        private TabPage tabPage2;
        private GroupBox groupBox1;
        private ComboBox firekodu;
        private Label label5;
        private Label label4;
        private Label label1;
        private TextBox fireadedi;
        private TextBox uretimadedi;
        private TextBox isemri;
        private GroupBox UretimBox;
        private Label label6;
        private Panel LoginScreen;
        private GroupBox DetayBox;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private Timer timer1;
        private TabPage tabPage4;
        private Button button11;
        private Timer UpdateTimer;
        private Button button13;
        private DataGridView dataGridView1;
        private DataGridView dataGridView5;
        private DataGridView dataGridView4;
        private RadioButton elilegiris;
        private RadioButton otomatik;
        private TabPage tabPage5;
        private Button button22;
        private Button button21;
        private Button button20;
        private Button button19;
        private Button button18;
        private Button button17;
        private Button button16;
        private CheckBox checkBox1;
        private Button button23;

        /// <summary>
        /// Captured once, when the form is constructed, and not refreshed afterwards.
        /// </summary>
        private DateTime tarih = DateTime.Now;

        private int bakimbaslasayac = 1;

        /// <summary>
        /// InitializeComponent must run before any handler, because every handler touches the
        /// control fields it creates.
        /// </summary>
        public Vakum()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Switches the login panel to user mode. It shows and enables the user name box, password
        /// box and loginuser, and hides the admin set. button15_Click is its exact mirror. Setting
        /// Enabled as well as Visible keeps the hidden boxes from taking focus or input, while
        /// loginprofiley, adminEntryButton, loginprofile and kgirisi only have their visibility
        /// changed.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            loginprofiley.Visible = false;
            adminEntryButton.Visible = false;
            adminNameBox.Enabled = false;
            adminNameBox.Visible = false;
            adminPasswordBox.Enabled = false;
            adminPasswordBox.Visible = false;
            loginyetkili.Enabled = false;
            loginyetkili.Visible = false;
            loginprofile.Visible = true;
            kgirisi.Visible = true;
            userNameBox.Enabled = true;
            userNameBox.Visible = true;
            userPasswordBox.Enabled = true;
            userPasswordBox.Visible = true;
            loginuser.Enabled = true;
            loginuser.Visible = true;
        }

        /// <summary>
        /// Switches the login panel to admin mode by reversing every assignment made in
        /// button14_Click, so that only the admin name box, password box and loginyetkili can be
        /// used.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            loginprofiley.Visible = true;
            adminEntryButton.Visible = true;
            adminNameBox.Enabled = true;
            adminNameBox.Visible = true;
            adminPasswordBox.Enabled = true;
            adminPasswordBox.Visible = true;
            loginyetkili.Enabled = true;
            loginyetkili.Visible = true;
            loginprofile.Visible = false;
            kgirisi.Visible = false;
            userNameBox.Enabled = false;
            userNameBox.Visible = false;
            userPasswordBox.Enabled = false;
            userPasswordBox.Visible = false;
            loginuser.Enabled = false;
            loginuser.Visible = false;
        }

        /// <summary>
        /// Runs the user login. Credentials are checked in the User catalog, limited to rows whose
        /// bolum is 'vakum'. On a match the login screen closes, the panels open, all grids and the
        /// error-code list load, and the entry is logged. On no match a message box shows, the
        /// panels are disabled and a failed attempt is logged. Either way, the boxes are then
        /// cleared and comboBox2 is reloaded.
        /// </summary>
        private void loginuser_Click(object sender, EventArgs e)
        {
            // The typed text is sent through @user and @pass parameters rather than pasted into
            // the SQL. Any single matching row is enough, so several rows for the same user still
            // count as one login.
            string queryS = "SELECT * FROM UserLogInfo where UserName=@user and UserPassword=@pass and bolum='vakum'";

            // This login uses the process credentials (DATABASEPROSESID/PW), whereas
            // loginyetkili_Click checks the same table with DATABASEID/PW.
            SqlConnection conn = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=User;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");

            SqlCommand command = new SqlCommand(queryS, conn);
            command.Parameters.AddWithValue("@user", userNameBox.Text);
            command.Parameters.AddWithValue("@pass", userPasswordBox.Text);

            conn.Open();
            // Only the first Read() is tested: true means at least one row matched. The reader
            // stays open on conn until conn.Close() runs after the if/else.
            if (command.ExecuteReader().Read())
            {
                LoginScreen.Enabled = false;
                LoginScreen.Visible = false;
                loginprofile.Enabled = false;
                loginprofile.Visible = false;
                kgirisi.Enabled = false;
                kgirisi.Visible = false;
                userNameBox.Enabled = false;
                userNameBox.Visible = false;
                userPasswordBox.Enabled = false;
                userPasswordBox.Visible = false;
                loginuser.Enabled = false;
                loginuser.Visible = false;
                // Only a user login disables radioButton3; the admin path enables it instead.
                radioButton3.Enabled = false;
                AnaForm.activeadmin = false;
                butoniptalet = 1;
                UretimBox.Enabled = true;
                BakimBox.Enabled = true;
                DetayBox.Enabled = true;
                IletisimPanel.Enabled = true;
                // Opens the production catalog. The same baglan object is reopened and closed
                // again for the stock query below.
                SqlConnection baglan = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                // Selects today's production rows: Tarih must be after today's date at 00:00 and
                // before tomorrow's date at 00:00. Run at 14:30 on any day, this keeps every row
                // stamped between that midnight and the next. A row stamped exactly at 00:00 falls
                // outside, because both bounds are strict. The RIGHT JOIN keeps production rows
                // that have no matching IsEmri, leaving UrunKodu empty.
                SqlDataAdapter adtr = new SqlDataAdapter("SELECT vakum_Uretim.Kullanici,vakum_Uretim.ID,vakum_Uretim.Tarih,vakum_Uretim.IsEmri, IsEmri.UrunKodu,vakum_Uretim.Uretim_Adedi,vakum_Uretim.Fire_Adedi,vakum_Uretim.Fire_Kodu,vakum_Uretim.UretimM2,vakum_Uretim.FireM2 FROM IsEmri RIGHT JOIN vakum_Uretim ON IsEmri.IsEmri = vakum_Uretim.IsEmri WHERE vakum_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND vakum_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", baglan);
                DataSet ds = new DataSet();
                baglan.Open();
                adtr.Fill(ds, "vakum_Uretim");
                dataGridView1.DataSource = ds.Tables["vakum_Uretim"];
                baglan.Close();
                // Colours each row by its waste count. The loop stops one short of Rows.Count, so
                // the last grid row is never styled. DoEvents lets queued window messages, clicks
                // included, run between rows.
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {
                    Application.DoEvents();
                    DataGridViewCellStyle aa = new DataGridViewCellStyle();
                    // A Fire_Adedi of 3 converts to 3, which is at least 1, so the row turns red.
                    // A value of 0 leaves the new style with its default background.
                    if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                    {
                        aa.BackColor = Color.Red;
                    }
                    // Each row gets its own new style object, so a row with no waste has any
                    // earlier red replaced rather than kept.
                    dataGridView1.Rows[i].DefaultCellStyle = aa;
                }
                // Stock rows are loaded with no date filter, so the whole vakum_Stok table is
                // shown. As above, the RIGHT JOIN keeps stock rows that have no matching work
                // order.
                SqlDataAdapter adtr2 = new SqlDataAdapter("SELECT vakum_Stok.Kullanici,vakum_Stok.Tarih,vakum_Stok.IsEmri,IsEmri.UrunKodu,vakum_Stok.Adet FROM IsEmri RIGHT JOIN vakum_Stok ON IsEmri.IsEmri = vakum_Stok.IsEmri", baglan);
                DataSet ds2 = new DataSet();
                baglan.Open();
                adtr2.Fill(ds2, "vakum_Stok");
                dataGridView4.DataSource = ds2.Tables["vakum_Stok"];
                baglan.Close();
                // Instructions come from the Yonerge catalog, still with the process credentials.
                SqlConnection ygb = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                SqlDataAdapter adtry = new SqlDataAdapter("SELECT * FROM vakum_Yonerge", ygb);
                DataSet dsy = new DataSet();
                ygb.Open();
                adtry.Fill(dsy, "vakum_Yonerge");
                dataGridView3.DataSource = dsy.Tables["vakum_Yonerge"];
                ygb.Close();
                SqlConnection mesajistekbildiribaglan = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                SqlDataAdapter adtr3 = new SqlDataAdapter("SELECT * FROM vakum_MesajIstekBildiri", mesajistekbildiribaglan);
                DataSet ds3 = new DataSet();
                mesajistekbildiribaglan.Open();
                adtr3.Fill(ds3, "vakum_MesajIstekBildiri");
                dataGridView2.DataSource = ds3.Tables["vakum_MesajIstekBildiri"];
                mesajistekbildiribaglan.Close();
                // Fills firekodu from the HataKodlari rows flagged vakum=1. Each item is built as
                // "HataKodu - HataAdi : HataAciklama".
                SqlConnection hatakodlari = new SqlConnection();
                hatakodlari.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                SqlCommand commandhatakodlari = new SqlCommand();
                commandhatakodlari.CommandText = "SELECT * FROM HataKodlari WHERE vakum=1";
                commandhatakodlari.Connection = hatakodlari;
                commandhatakodlari.CommandType = CommandType.Text;
                hatakodlari.Open();
                SqlDataReader da = commandhatakodlari.ExecuteReader();
                while (da.Read())
                {
                    firekodu.Items.Add(da["HataKodu"]?.ToString() + " - " + da["HataAdi"]?.ToString() + " : " + da["HataAciklama"]?.ToString());
                }
                hatakodlari.Close();
                button11_Click(sender, e); // fills the to-do list too, which the loads above leave empty
                // Set only after all loads above have finished, so an exception in any of them
                // leaves the previous name in place.
                kullanici = userNameBox.Text;
                // The logger connects with DATABASEID/PW and the Yonerge catalog. The insert names
                // its table in full ([Mirotec Glass Factory].[dbo].[LOGGER]), so the row lands
                // there whatever the connection's initial catalog is.
                SqlConnection loggerbaglan = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                if (loggerbaglan.State == ConnectionState.Open)
                {
                    loggerbaglan.Close();
                }
                SqlCommand loggercommand = new SqlCommand();
                // Only the user name is a parameter; the message is fixed. Tarih is taken from the
                // server clock and stored as text in SQL Server style 113 (day, month name, year
                // and time down to milliseconds).
                loggercommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Kullanıcı olarak Vakum prosesine giriş yapıldı.',convert(varchar, getdate(), 113))";
                loggercommand.Parameters.AddWithValue("@kullanici", kullanici);
                loggercommand.Connection = loggerbaglan;
                // A freshly built connection starts Closed, so this branch is what opens it before
                // the insert.
                if (loggerbaglan.State == ConnectionState.Closed)
                {
                    loggerbaglan.Open();
                }
                loggercommand.ExecuteNonQuery();
                loggerbaglan.Close();
            }
            else
            {
                // On a failed match the four panels are disabled again. LoginScreen is left as it
                // is, so the user can retry.
                MessageBox.Show("Kullanıcı Adı veya Şifre Yanlış!", "Kullanıcı Girişi", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                UretimBox.Enabled = false;
                BakimBox.Enabled = false;
                DetayBox.Enabled = false;
                IletisimPanel.Enabled = false;
                kullanici = userNameBox.Text;
                SqlConnection loggerbaglan = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                if (loggerbaglan.State == ConnectionState.Open)
                {
                    loggerbaglan.Close();
                }
                SqlCommand loggercommand = new SqlCommand();
                loggercommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Kullanıcı olarak Vakum prosesine hatalı giriş yapıldı.',convert(varchar, getdate(), 113))";
                loggercommand.Parameters.AddWithValue("@kullanici", kullanici);
                loggercommand.Connection = loggerbaglan;
                if (loggerbaglan.State == ConnectionState.Closed)
                {
                    loggerbaglan.Open();
                }
                loggercommand.ExecuteNonQuery();
                loggerbaglan.Close();
            }
            // Runs after either branch. It closes the login connection together with the reader
            // still open on it.
            conn.Close();
            // Clears both boxes on success and on failure alike, so a retry starts from empty
            // fields.
            userNameBox.Text = null;
            userPasswordBox.Text = null;
            // Reloads comboBox2 with every CamKodu from CamOzellikleri. This happens even after a
            // failed login, because it sits outside the if/else.
            SqlConnection conn2 = new SqlConnection();
            conn2.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
            SqlCommand command2 = new SqlCommand();
            command2.CommandText = "SELECT * FROM CamOzellikleri";
            command2.Connection = conn2;
            command2.CommandType = CommandType.Text;
            conn2.Open();
            SqlDataReader dr = command2.ExecuteReader();
            // Cleared first, so repeated login attempts do not stack duplicate glass codes.
            comboBox2.Items.Clear();
            while (dr.Read())
            {
                comboBox2.Items.Add(dr["CamKodu"]);
            }
            conn2.Close();
        }

        /// <summary>
        /// Runs the admin login. The differences from loginuser_Click: it uses the DATABASEID/PW
        /// credentials, it requires yetki='admin' with no bolum filter, it enables radioButton3,
        /// and it sets AnaForm.activeadmin to true. The data loads, the logging and the final
        /// clear-and-reload of comboBox2 follow the same order as the user path.
        /// </summary>
        private void loginyetkili_Click(object sender, EventArgs e)
        {
            string queryS = "SELECT * FROM UserLogInfo where UserName=@user and UserPassword=@pass and yetki='admin'";

            SqlConnection ygb2 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=User;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");

            SqlCommand command = new SqlCommand(queryS, ygb2);
            command.Parameters.AddWithValue("@user", adminNameBox.Text);
            command.Parameters.AddWithValue("@pass", adminPasswordBox.Text);

            ygb2.Open();
            if (command.ExecuteReader().Read())
            {
                LoginScreen.Enabled = false;
                LoginScreen.Visible = false;
                loginprofile.Enabled = false;
                loginprofile.Visible = false;
                kgirisi.Enabled = false;
                kgirisi.Visible = false;
                userNameBox.Enabled = false;
                userNameBox.Visible = false;
                userPasswordBox.Enabled = false;
                userPasswordBox.Visible = false;
                loginuser.Enabled = false;
                loginuser.Visible = false;
                // butoniptalet gets the same value of 1 that a user login sets, so it does not
                // tell the two roles apart; AnaForm.activeadmin does.
                butoniptalet = 1;
                radioButton3.Enabled = true;
                UretimBox.Enabled = true;
                BakimBox.Enabled = true;
                DetayBox.Enabled = true;
                IletisimPanel.Enabled = true;
                SqlConnection baglan = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                SqlDataAdapter adtr = new SqlDataAdapter("SELECT vakum_Uretim.Kullanici,vakum_Uretim.ID,vakum_Uretim.Tarih,vakum_Uretim.IsEmri, IsEmri.UrunKodu,vakum_Uretim.Uretim_Adedi,vakum_Uretim.Fire_Adedi,vakum_Uretim.Fire_Kodu,vakum_Uretim.UretimM2,vakum_Uretim.FireM2 FROM IsEmri RIGHT JOIN vakum_Uretim ON IsEmri.IsEmri = vakum_Uretim.IsEmri WHERE vakum_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND vakum_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", baglan);
                DataSet ds = new DataSet();
                baglan.Open();
                adtr.Fill(ds, "vakum_Uretim");
                dataGridView1.DataSource = ds.Tables["vakum_Uretim"];
                baglan.Close();
                // Same row colouring as the user path: one short of Rows.Count, with red wherever
                // Fire_Adedi is at least 1.
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {
                    Application.DoEvents();
                    DataGridViewCellStyle aa = new DataGridViewCellStyle();
                    if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                    {
                        aa.BackColor = Color.Red;
                    }
                    dataGridView1.Rows[i].DefaultCellStyle = aa;
                }
                SqlDataAdapter adtr2 = new SqlDataAdapter("SELECT vakum_Stok.Kullanici,vakum_Stok.Tarih,vakum_Stok.IsEmri,IsEmri.UrunKodu,vakum_Stok.Adet FROM IsEmri RIGHT JOIN vakum_Stok ON IsEmri.IsEmri = vakum_Stok.IsEmri", baglan);
                DataSet ds2 = new DataSet();
                baglan.Open();
                adtr2.Fill(ds2, "vakum_Stok");
                dataGridView4.DataSource = ds2.Tables["vakum_Stok"];
                baglan.Close();
                SqlConnection ygb = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                SqlDataAdapter adtry = new SqlDataAdapter("SELECT * FROM vakum_Yonerge", ygb);
                DataSet dsy = new DataSet();
                ygb.Open();
                adtry.Fill(dsy, "vakum_Yonerge");
                dataGridView3.DataSource = dsy.Tables["vakum_Yonerge"];
                ygb.Close();
                SqlConnection mesajistekbildiribaglan = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                SqlDataAdapter adtr3 = new SqlDataAdapter("SELECT * FROM vakum_MesajIstekBildiri", mesajistekbildiribaglan);
                DataSet ds3 = new DataSet();
                mesajistekbildiribaglan.Open();
                adtr3.Fill(ds3, "vakum_MesajIstekBildiri");
                dataGridView2.DataSource = ds3.Tables["vakum_MesajIstekBildiri"];
                mesajistekbildiribaglan.Close();
                SqlConnection hatakodlari = new SqlConnection();
                hatakodlari.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                SqlCommand commandhatakodlari = new SqlCommand();
                commandhatakodlari.CommandText = "SELECT * FROM HataKodlari WHERE vakum=1";
                commandhatakodlari.Connection = hatakodlari;
                commandhatakodlari.CommandType = CommandType.Text;
                hatakodlari.Open();
                SqlDataReader da = commandhatakodlari.ExecuteReader();
                while (da.Read())
                {
                    firekodu.Items.Add(da["HataKodu"]?.ToString() + " - " + da["HataAdi"]?.ToString() + " : " + da["HataAciklama"]?.ToString());
                }
                hatakodlari.Close();
                button11_Click(sender, e); // fills the to-do list too, which the loads above leave empty
                // Set to true only after every load above has succeeded. If any of them throws,
                // the value left by the previous login remains.
                AnaForm.activeadmin = true;
                kullanici = adminNameBox.Text;
                SqlConnection loggerbaglan = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                if (loggerbaglan.State == ConnectionState.Open)
                {
                    loggerbaglan.Close();
                }
                SqlCommand loggercommand = new SqlCommand();
                loggercommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Yönetici olarak Vakum prosesine giriş yapıldı.',convert(varchar, getdate(), 113))";
                loggercommand.Parameters.AddWithValue("@kullanici", kullanici);
                loggercommand.Connection = loggerbaglan;
                if (loggerbaglan.State == ConnectionState.Closed)
                {
                    loggerbaglan.Open();
                }
                loggercommand.ExecuteNonQuery();
                loggerbaglan.Close();
            }
            else
            {
                MessageBox.Show("Kullanıcı Adı veya Şifre Yanlış!", "Kullanıcı Girişi", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                UretimBox.Enabled = false;
                BakimBox.Enabled = false;
                DetayBox.Enabled = false;
                IletisimPanel.Enabled = false;
                // The typed admin name is still stored in kullanici so the failed attempt is
                // logged under it.
                kullanici = adminNameBox.Text;
                SqlConnection loggerbaglan = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                if (loggerbaglan.State == ConnectionState.Open)
                {
                    loggerbaglan.Close();
                }
                SqlCommand loggercommand = new SqlCommand();
                loggercommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Yönetici olarak Vakum prosesine hatalı giriş yapıldı.',convert(varchar, getdate(), 113))";
                loggercommand.Parameters.AddWithValue("@kullanici", kullanici);
                loggercommand.Connection = loggerbaglan;
                if (loggerbaglan.State == ConnectionState.Closed)
                {
                    loggerbaglan.Open();
                }
                loggercommand.ExecuteNonQuery();
                loggerbaglan.Close();
            }
            ygb2.Close();
            adminNameBox.Text = null;
            adminPasswordBox.Text = null;
            SqlConnection conn2 = new SqlConnection();
            conn2.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
            SqlCommand command2 = new SqlCommand();
            command2.CommandText = "SELECT * FROM CamOzellikleri";
            command2.Connection = conn2;
            command2.CommandType = CommandType.Text;
            conn2.Open();
            SqlDataReader dr = command2.ExecuteReader();
            comboBox2.Items.Clear();
            while (dr.Read())
            {
                comboBox2.Items.Add(dr["CamKodu"]);
            }
            conn2.Close();
        }

        /// <summary>
        /// Reloads dataGridView1 with today's production rows, using the same strict
        /// midnight-to-midnight window as the login handlers, and colours rows with waste red.
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            SqlConnection baglan = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            SqlDataAdapter adtr = new SqlDataAdapter("SELECT vakum_Uretim.Kullanici,vakum_Uretim.ID,vakum_Uretim.Tarih,vakum_Uretim.IsEmri, IsEmri.UrunKodu,vakum_Uretim.Uretim_Adedi,vakum_Uretim.Fire_Adedi,vakum_Uretim.Fire_Kodu,vakum_Uretim.UretimM2,vakum_Uretim.FireM2 FROM IsEmri RIGHT JOIN vakum_Uretim ON IsEmri.IsEmri = vakum_Uretim.IsEmri WHERE vakum_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND vakum_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", baglan);
            DataSet ds = new DataSet();
            baglan.Open();
            adtr.Fill(ds, "vakum_Uretim");
            dataGridView1.DataSource = ds.Tables["vakum_Uretim"];
            baglan.Close();
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                Application.DoEvents();
                // DoEvents may let the other radio handler run and rebind the grid mid-loop. Once
                // DataSource is no longer this call's table, the rows belong to the newer load, so
                // styling stops instead of indexing rows this call did not fill.
                if (dataGridView1.DataSource != ds.Tables["vakum_Uretim"]) break;
                DataGridViewCellStyle aa = new DataGridViewCellStyle();
                if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                {
                    aa.BackColor = Color.Red;
                }
                dataGridView1.Rows[i].DefaultCellStyle = aa;
            }
        }

        /// <summary>
        /// Reloads dataGridView1 with yesterday's production rows and applies the same waste
        /// colouring and rebinding check as radioButton1_Click.
        /// </summary>
        private void radioButton2_Click(object sender, EventArgs e)
        {
            SqlConnection baglan = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            // The window shifts back one day: Tarih must be after yesterday's date at 00:00 and
            // before today's date at 00:00. Clicked at 09:00 on any day, this shows the whole
            // previous day, with rows stamped exactly at either midnight excluded.
            SqlDataAdapter adtr = new SqlDataAdapter("SELECT vakum_Uretim.Kullanici,vakum_Uretim.ID,vakum_Uretim.Tarih,vakum_Uretim.IsEmri, IsEmri.UrunKodu,vakum_Uretim.Uretim_Adedi,vakum_Uretim.Fire_Adedi,vakum_Uretim.Fire_Kodu,vakum_Uretim.UretimM2,vakum_Uretim.FireM2 FROM IsEmri RIGHT JOIN vakum_Uretim ON IsEmri.IsEmri = vakum_Uretim.IsEmri WHERE vakum_Uretim.Tarih>CONVERT(DATE,GETDATE()-1,104) AND vakum_Uretim.Tarih<CONVERT(DATE,GETDATE(),104) ORDER BY ID DESC", baglan);
            DataSet ds = new DataSet();
            baglan.Open();
            adtr.Fill(ds, "vakum_Uretim");
            dataGridView1.DataSource = ds.Tables["vakum_Uretim"];
            baglan.Close();
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                Application.DoEvents();
                if (dataGridView1.DataSource != ds.Tables["vakum_Uretim"]) break;
                DataGridViewCellStyle aa = new DataGridViewCellStyle();
                if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                {
                    aa.BackColor = Color.Red;
                }
                dataGridView1.Rows[i].DefaultCellStyle = aa;
            }
        }

        /// <summary>
        /// Handles radioButton3's ClientSizeChanged event but does nothing.
        /// </summary>
        private void radioButton3_ClientSizeChanged(object sender, EventArgs e)
        { }
    }
}
