/*
 * A Windows Forms login screen for the Pvb process offers two ways in: an operator login that
 * needs a UserLogInfo row with bolum='Pvb', and a supervisor login that needs a row with
 * yetki='admin'. A successful login hides the login controls, sets butoniptalet to 1 and enables
 * the four work group boxes. It then fills the grids and combo boxes from several SQL Server
 * catalogs and sets AnaForm.activeadmin. Every attempt, successful or not, writes a row to the
 * LOGGER table under the static kullanici name. The radio-button handlers reload single grids with
 * different date windows, and button14/button15 switch which login panel is shown.
 */
using System;
using System.CodeDom;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class LoginForm : Form
    {
        /// <summary>
        /// Set to 1 by both login handlers after a successful credential check and never set back
        /// here; being static, the value outlives this form instance and is shared with any other
        /// code that reads it.
        /// </summary>
        public static int butoniptalet;
        /// <summary>
        /// Static and public, so any class can read it. The operator login fills it from
        /// userNameBox and the supervisor login from AdminUserNameBox, in both cases before the
        /// LOGGER insert and whether or not the check passed.
        /// </summary>
        public static string kullanici;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button EkleButon;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButton7;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.DataGridView dataGridView3;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Button AdminProfileLoginButton;
        private System.Windows.Forms.Button loginyetkili;
        private System.Windows.Forms.TextBox authorizedPasswordBox;
        private System.Windows.Forms.TextBox AdminUserNameBox;
        private System.Windows.Forms.Button loginprofiley;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button kgirisi;
        private System.Windows.Forms.Button loginuser;
        private System.Windows.Forms.TextBox passwordBox;
        private System.Windows.Forms.TextBox userNameBox;
        private System.Windows.Forms.Button loginprofile;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.GroupBox BakimBox;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// Cleared and refilled with the CamKodu of every CamOzellikleri row at the end of each
        /// login attempt, whether the attempt passed or failed.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.TextBox textBox19;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// UretimBox, BakimBox, DetayBox and IletisimPanel are always switched together: either
        /// successful login enables all four, and either failed login disables all four.
        /// </summary>
        private System.Windows.Forms.GroupBox UretimBox;
        private System.Windows.Forms.GroupBox IletisimPanel;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Hidden and disabled by a successful login of either kind; the failure paths leave it as
        /// it was, so the user can try again.
        /// </summary>
        private System.Windows.Forms.Panel LoginScreen;
        private System.Windows.Forms.GroupBox DetayBox;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox pvben;
        /// <summary>
        /// Filled at login with one text item per HataKodlari row where Pvb=1, so its items are
        /// display strings rather than the raw codes.
        /// </summary>
        private System.Windows.Forms.ComboBox firekodu;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox fireadedi;
        private System.Windows.Forms.TextBox uretimadedi;
        private System.Windows.Forms.TextBox renkbandi;
        private System.Windows.Forms.TextBox isemri;
        /// <summary>
        /// Filled at login with the distinct CamTipi values of CamOzellikleri.
        /// </summary>
        private System.Windows.Forms.ComboBox duzlamine;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Timer UpdateTimer;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        /// <summary>
        /// Bound to a fresh Pvb_Uretim table by each load; rows whose Fire_Adedi is 1 or more are
        /// then painted red one by one.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridView dataGridView5;
        private System.Windows.Forms.DataGridView dataGridView4;
        private System.Windows.Forms.RadioButton elilegiris;
        private System.Windows.Forms.RadioButton otomatik;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Button button22;
        private System.Windows.Forms.Button button21;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.Button button19;
        private System.Windows.Forms.Button button18;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.Button button16;
        /// <summary>
        /// Filled at login with the distinct LotNO values found in GKK_Pvb.
        /// </summary>
        private System.Windows.Forms.ComboBox pvbpartino;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button button23;
        private System.Windows.Forms.Label label25;
        /// <summary>
        /// A field initializer, so it holds the local time at which this form instance was
        /// constructed, not the time of any later login.
        /// </summary>
        private System.DateTime tarih = DateTime.Now;
        /// <summary>
        /// Starts at 1 for every new instance of the form.
        /// </summary>
        int bakimbaslasayac = 1;

        public LoginForm()
        {
            // InitializeComponent has to run first, because it creates the control objects that
            // every field above and every handler below rely on.
            InitializeComponent();
        }


        #region Login

        /// <summary>
        /// Operator login: checks the entered name and password against UserLogInfo for the Pvb
        /// section. On a match it unlocks the work areas, loads the grids and lists, and marks the
        /// session as non-admin. Whatever the result, it logs the attempt, clears both boxes and
        /// reloads comboBox2.
        /// </summary>
        private void login_Click(object sender, EventArgs e)
        {
            // The operator check connects to the User catalog with the
            // DATABASEPROSESID/DATABASEPROSESPW pair, while the LOGGER insert below uses the
            // DATABASEID/DATABASEPW pair.
            SqlConnection con = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=User;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            // A row matches only when all three conditions hold, so valid credentials for a user
            // whose bolum is not 'Pvb' are rejected in the same way as a wrong password.
            SqlCommand cmd = new SqlCommand("SELECT * FROM UserLogInfo where UserName=@user and UserPassword=@pass and bolum='Pvb'", con);
            cmd.Parameters.AddWithValue("@user", userNameBox.Text);
            cmd.Parameters.AddWithValue("@pass", passwordBox.Text);
            con.Open();
            // One Read is enough: girdi is true when at least one row matched. If several rows
            // match, that still counts as one success. The result is kept in a local so the
            // connection can close before any UI work.
            bool girdi = cmd.ExecuteReader().Read();
            con.Close();

            // Success branch: the controls of the operator login are both disabled and hidden, so
            // hiding the LoginScreen panel is not the only thing that keeps them out of reach.
            if (girdi)
            {
                LoginScreen.Enabled = false;
                LoginScreen.Visible = false;
                loginprofile.Enabled = false;
                loginprofile.Visible = false;
                kgirisi.Enabled = false;
                kgirisi.Visible = false;
                userNameBox.Enabled = false;
                userNameBox.Visible = false;
                passwordBox.Enabled = false;
                passwordBox.Visible = false;
                loginuser.Enabled = false;
                loginuser.Visible = false;

                // radioButton3 loads every Pvb_Uretim row with no date filter; the operator path
                // disables it, and only the supervisor path enables it.
                radioButton3.Enabled = false;
                butoniptalet = 1;
                // These four boxes may have been disabled by an earlier failed attempt on the same
                // form, so they are enabled again explicitly here.
                UretimBox.Enabled = true;
                BakimBox.Enabled = true;
                DetayBox.Enabled = true;
                IletisimPanel.Enabled = true;

                // today's production, all directives and messages: the lists the supervisor login loads
                radioButton1_Click(sender, e);
                // Calling the handlers directly does not change which radio button is checked, so
                // right after login the grid contents may not match the checked option.
                radioButton6_Click(sender, e);
                radioButton7_Click(sender, e);

                // con3 is opened once and serves the stock grid fill and the three list readers
                // that follow, in that order.
                SqlConnection con3 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                // RIGHT JOIN keeps every Pvb_Stok row even when no IsEmri row has the same IsEmri
                // value; for those rows the UrunKodu column comes back empty (DBNull).
                SqlDataAdapter sda4 = new SqlDataAdapter("SELECT Pvb_Stok.Kullanici,Pvb_Stok.Tarih,Pvb_Stok.IsEmri,IsEmri.UrunKodu,Pvb_Stok.Adet FROM IsEmri RIGHT JOIN Pvb_Stok ON IsEmri.IsEmri = Pvb_Stok.IsEmri", con3);
                DataSet ds4 = new DataSet();
                con3.Open();
                sda4.Fill(ds4, "Pvb_Stok");
                dataGridView4.DataSource = ds4.Tables["Pvb_Stok"];

                // The readers share con3, so each one has to be closed before the next
                // ExecuteReader, because a single SqlConnection allows only one open reader unless
                // multiple active result sets are enabled in the connection string.
                SqlDataReader sdr6 = new SqlCommand("SELECT * FROM HataKodlari WHERE Pvb=1", con3).ExecuteReader();
                while (sdr6.Read())
                {
                    // Each item joins three columns as "HataKodu - HataAdi : HataAciklama". For
                    // example, the values 7, A and B give the item "7 - A : B".
                    firekodu.Items.Add(sdr6["HataKodu"]+ " - " +sdr6["HataAdi"]+ " : " +sdr6["HataAciklama"]);
                }
                sdr6.Close();
                SqlDataReader sdr7 = new SqlCommand("SELECT DISTINCT LotNO FROM GKK_Pvb", con3).ExecuteReader();
                while (sdr7.Read())
                {
                    pvbpartino.Items.Add(sdr7["LotNO"]);
                }
                sdr7.Close();
                // No explicit Close on this reader: closing con3 right after the loop also ends
                // it.
                SqlDataReader sdr8 = new SqlCommand("SELECT DISTINCT CamTipi FROM CamOzellikleri", con3).ExecuteReader();
                while (sdr8.Read())
                {
                    duzlamine.Items.Add(sdr8["CamTipi"]);
                }
                con3.Close();

                // Marks the session as an operator one; the supervisor login sets the same static
                // to true.
                AnaForm.activeadmin = false;
            }
            else
            {
                // The failure path disables the work boxes but leaves the login controls visible,
                // so another attempt can be made at once.
                MessageBox.Show("Kullanıcı Adı veya Şifre Yanlış!", "Kullanıcı Girişi", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                UretimBox.Enabled = false;
                BakimBox.Enabled = false;
                DetayBox.Enabled = false;
                IletisimPanel.Enabled = false;
            }
            // the operator's name, for the log lines
            kullanici = userNameBox.Text;

            // The connection opens the Yonerge catalog, but the INSERT names the LOGGER table by a
            // three-part name, so the row is written to the production catalog's dbo.LOGGER.
            SqlConnection conx = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
            // Tarih is computed on the server as text in SQL Server style 113 (day, month
            // abbreviation, year, then time with milliseconds), so the client clock plays no part.
            SqlCommand command = new SqlCommand("INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,@aciklama,convert(varchar, getdate(), 113))", conx);
            command.Parameters.AddWithValue("@kullanici", kullanici);
            // The two descriptions differ only in whether the attempt is recorded as successful or
            // as a failed (hatalı) one; girdi picks between them.
            command.Parameters.AddWithValue("@aciklama", girdi ? "Kullanıcı olarak Pvb prosesine giriş yapıldı." : "Kullanıcı olarak Pvb prosesine hatalı giriş yapıldı.");
            conx.Open();
            command.ExecuteNonQuery();
            conx.Close();

            // The boxes are cleared only after kullanici has taken the name, so the log line above
            // still carries what was typed.
            userNameBox.Text = null;
            passwordBox.Text = null;

            // This reload runs after both the success and the failure branch, so comboBox2 is
            // filled even when nothing else was unlocked.
            SqlConnection con2 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            con2.Open();
            SqlDataReader sdr = new SqlCommand("SELECT * FROM CamOzellikleri", con2).ExecuteReader();
            // Clearing first means repeated attempts leave one entry per CamOzellikleri row
            // instead of piling up copies.
            comboBox2.Items.Clear();
            while (sdr.Read())
            {
                comboBox2.Items.Add(sdr["CamKodu"]);
            }
            con2.Close();
        }

        private void loginyetkili_Click(object sender, EventArgs e)
        {




        }

        private void EkleButon_Click(object sender, EventArgs e)
        {
        }

        private void button2_Click(object sender, EventArgs e)
        {
        }

        private void button3_Click(object sender, EventArgs e)
        {
        }

        private void button4_Click(object sender, EventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void button5_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Supervisor login: the same overall flow as the operator login, but the check is against
        /// yetki='admin' with no bolum filter, the extra grids are loaded inline, and activeadmin
        /// is set to true on success.
        /// </summary>
        private void loginyetkili_Click_1(object sender, EventArgs e)
        {
            // Unlike the operator check, this one connects to the User catalog with the
            // DATABASEID/DATABASEPW pair.
            SqlConnection con = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=User;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
            string query = "SELECT * FROM UserLogInfo where UserName=@user and UserPassword=@pass and yetki='admin'";
            SqlCommand cmd = new SqlCommand(query, con);
            cmd.Parameters.AddWithValue("@user", AdminUserNameBox.Text);
            cmd.Parameters.AddWithValue("@pass", authorizedPasswordBox.Text);

            SqlConnection con2;
            SqlDataReader sdr;

            // con is opened here and closed only after the if/else below, so it stays open while
            // every grid and list is loaded.
            con.Open();

            if (cmd.ExecuteReader().Read())
            {
                LoginScreen.Enabled = false;
                LoginScreen.Visible = false;
                loginprofile.Enabled = false;
                loginprofile.Visible = false;
                kgirisi.Enabled = false;
                kgirisi.Visible = false;
                userNameBox.Enabled = false;
                userNameBox.Visible = false;
                passwordBox.Enabled = false;
                passwordBox.Visible = false;
                loginuser.Enabled = false;
                loginuser.Visible = false;

                butoniptalet = 1;

                // Supervisors get radioButton3, the view of all Pvb_Uretim rows with no date
                // window; the operator login disables it.
                radioButton3.Enabled = true;
                UretimBox.Enabled = true;
                BakimBox.Enabled = true;
                DetayBox.Enabled = true;
                IletisimPanel.Enabled = true;


                SqlConnection con3 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                // This is the same today-only query that radioButton1_Click runs. In this copy the
                // styling loop has no check that the grid is still bound to this table.
                SqlDataAdapter sda = new SqlDataAdapter("SELECT Pvb_Uretim.Kullanici,Pvb_Uretim.ID,Pvb_Uretim.Tarih,Pvb_Uretim.IsEmri, IsEmri.UrunKodu, Pvb_Uretim.PVB_En, Pvb_Uretim.Renk_Bandi,Pvb_Uretim.PVB_PartiNO,Pvb_Uretim.Cam_Tipi,Pvb_Uretim.Uretim_Adedi,Pvb_Uretim.Fire_Adedi,Pvb_Uretim.Fire_Kodu,Pvb_Uretim.UretimM2,Pvb_Uretim.FireM2 FROM IsEmri RIGHT JOIN Pvb_Uretim ON IsEmri.IsEmri = Pvb_Uretim.IsEmri WHERE Pvb_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Pvb_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", con3);
                DataSet ds = new DataSet();
                con3.Open();
                sda.Fill(ds, "Pvb_Uretim");
                dataGridView1.DataSource = ds.Tables["Pvb_Uretim"];
                con3.Close();

                // The loop stops one short of Rows.Count. With the DataGridView default
                // AllowUserToAddRows, that last row is the empty new-row entry, which has no
                // Fire_Adedi to read.
                for (int satir = 0; satir < dataGridView1.Rows.Count - 1; satir++)
                {
                    // DoEvents handles pending window messages on every row, so the form keeps
                    // painting during long loads. It also means other click handlers can run in
                    // the middle of this loop.
                    Application.DoEvents();

                    DataGridViewCellStyle stil = new DataGridViewCellStyle();

                    // A row with Fire_Adedi 0 keeps the default style and a row with 2 turns red;
                    // the threshold is 1.
                    if (Convert.ToInt32(dataGridView1.Rows[satir].Cells["Fire_Adedi"].Value) >= 1)
                    {
                        stil.BackColor = Color.Red;
                    }

                    // Each row gets its own style object, so rows that do not pass the threshold
                    // are set to default colours explicitly.
                    dataGridView1.Rows[satir].DefaultCellStyle = stil;
                }


                // These are all Pvb_Yonerge rows, the same result radioButton6_Click gives, here
                // read with the DATABASEPROSESID credentials.
                SqlConnection con4 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                SqlDataAdapter sda2 = new SqlDataAdapter("SELECT * FROM Pvb_Yonerge", con4);
                DataSet ds2 = new DataSet();
                con4.Open();
                sda2.Fill(ds2, "Pvb_Yonerge");
                dataGridView3.DataSource = ds2.Tables["Pvb_Yonerge"];
                con4.Close();

                // These are all Pvb_MesajIstekBildiri rows, the same result radioButton7_Click
                // gives.
                SqlConnection con5 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                SqlDataAdapter sda3 = new SqlDataAdapter("SELECT * FROM Pvb_MesajIstekBildiri", con5);
                DataSet ds3 = new DataSet();
                con5.Open();
                sda3.Fill(ds3, "Pvb_MesajIstekBildiri");
                dataGridView2.DataSource = ds3.Tables["Pvb_MesajIstekBildiri"];
                con5.Close();


                // sda4 reuses con3, which was closed above; a closed SqlConnection can be opened
                // again, so this works.
                SqlDataAdapter sda4 = new SqlDataAdapter("SELECT Pvb_Stok.Kullanici,Pvb_Stok.Tarih,Pvb_Stok.IsEmri,IsEmri.UrunKodu,Pvb_Stok.Adet FROM IsEmri RIGHT JOIN Pvb_Stok ON IsEmri.IsEmri = Pvb_Stok.IsEmri", con3);
                DataSet ds4 = new DataSet();
                con3.Open();
                sda4.Fill(ds4, "Pvb_Stok");
                dataGridView4.DataSource = ds4.Tables["Pvb_Stok"];
                con3.Close();


                SqlConnection con6;
                SqlDataReader sdr6;

                con6 = new SqlConnection();
                // Each of the three list readers below gets its own connection, and closing that
                // connection after the loop also ends its reader.
                con6.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";

                SqlCommand sorgu6 = new SqlCommand();

                sorgu6.CommandText = "SELECT * FROM HataKodlari WHERE Pvb=1";

                sorgu6.Connection = con6;
                sorgu6.CommandType = CommandType.Text;

                con6.Open();
                sdr6 = sorgu6.ExecuteReader();

                // Items are appended to the existing firekodu items without clearing them first.
                while (sdr6.Read())
                {
                    firekodu.Items.Add(sdr6["HataKodu"]+ " - " +sdr6["HataAdi"]+ " : " +sdr6["HataAciklama"]);
                }
                con6.Close();

                SqlConnection con7;
                SqlDataReader sdr7;

                con7 = new SqlConnection();
                con7.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";

                SqlCommand sorgu7 = new SqlCommand();

                sorgu7.CommandText = "SELECT DISTINCT LotNO FROM GKK_Pvb";

                sorgu7.Connection = con7;
                sorgu7.CommandType = CommandType.Text;

                con7.Open();
                sdr7 = sorgu7.ExecuteReader();

                while (sdr7.Read())
                {
                    pvbpartino.Items.Add(sdr7["LotNO"]);
                }
                con7.Close();

                SqlConnection con8;
                SqlDataReader sdr8;

                con8 = new SqlConnection();
                con8.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";

                SqlCommand sorgu8 = new SqlCommand();

                sorgu8.CommandText = "SELECT DISTINCT CamTipi FROM CamOzellikleri";

                sorgu8.Connection = con8;
                sorgu8.CommandType = CommandType.Text;

                con8.Open();
                sdr8 = sorgu8.ExecuteReader();

                while (sdr8.Read())
                {
                    duzlamine.Items.Add(sdr8["CamTipi"]);
                }
                con8.Close();

                // Set only after every load above has succeeded; an exception earlier in the
                // branch leaves the previous value in place.
                AnaForm.activeadmin = true;
                // Eğer yetkili pvb'ye girerse kullanici değişkenine adını atar log işlemlerinde kullanılıcak
                kullanici = AdminUserNameBox.Text;

                SqlConnection conx = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                // conx is a new object here, so its state is Closed when it is checked.
                if (conx.State == ConnectionState.Open)
                {
                    conx.Close();
                }
                SqlCommand command = new SqlCommand();
                // The description is fixed text in the SQL; only the user name is passed as a
                // parameter.
                command.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Yönetici olarak Pvb prosesine giriş yapıldı.',convert(varchar, getdate(), 113))";
                command.Parameters.AddWithValue("@kullanici", kullanici);


                command.Connection = conx;

                if (conx.State == ConnectionState.Closed)
                {
                    conx.Open();
                }
                command.ExecuteNonQuery();
                conx.Close();
            }
            else
            {
                // The failed supervisor attempt is still logged under the name typed in
                // AdminUserNameBox, because kullanici is set before the insert in this branch too.
                MessageBox.Show("Kullanıcı Adı veya Şifre Yanlış!", "Kullanıcı Girişi", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                UretimBox.Enabled = false;
                BakimBox.Enabled = false;
                DetayBox.Enabled = false;
                IletisimPanel.Enabled = false;

                kullanici = AdminUserNameBox.Text;

                SqlConnection conx = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                if (conx.State == ConnectionState.Open)
                {
                    conx.Close();
                }
                SqlCommand command = new SqlCommand();
                command.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Yönetici olarak Pvb prosesine hatalı giriş yapıldı.',convert(varchar, getdate(), 113))";
                command.Parameters.AddWithValue("@kullanici", kullanici);


                command.Connection = conx;

                if (conx.State == ConnectionState.Closed)
                {
                    conx.Open();
                }
                command.ExecuteNonQuery();
                conx.Close();
            }
            con.Close();

            // These are the operator login boxes; the supervisor's AdminUserNameBox and
            // authorizedPasswordBox keep their text after this handler.
            userNameBox.Text = null;
            passwordBox.Text = null;

            con2 = new SqlConnection();
            con2.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";

            SqlCommand sorgu = new SqlCommand();

            sorgu.CommandText = "SELECT * FROM CamOzellikleri";

            sorgu.Connection = con2;
            sorgu.CommandType = CommandType.Text;

            con2.Open();
            sdr = sorgu.ExecuteReader();

            comboBox2.Items.Clear();
            while (sdr.Read())
            {
                comboBox2.Items.Add(sdr["CamKodu"]);
            }
            con2.Close();

        }

        /// <summary>
        /// Loads the Pvb_Uretim rows whose Tarih lies after midnight today and before midnight
        /// tomorrow, newest ID first. Because the lower bound uses &gt;, a row stamped exactly at
        /// 00:00:00 today is left out, while one at 09:30 today is included.
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            SqlConnection con = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            SqlDataAdapter sda = new SqlDataAdapter("SELECT Pvb_Uretim.Kullanici,Pvb_Uretim.ID,Pvb_Uretim.Tarih,Pvb_Uretim.IsEmri, IsEmri.UrunKodu, Pvb_Uretim.PVB_En, Pvb_Uretim.Renk_Bandi,Pvb_Uretim.PVB_PartiNO,Pvb_Uretim.Cam_Tipi,Pvb_Uretim.Uretim_Adedi,Pvb_Uretim.Fire_Adedi,Pvb_Uretim.Fire_Kodu,Pvb_Uretim.UretimM2,Pvb_Uretim.FireM2 FROM IsEmri RIGHT JOIN Pvb_Uretim ON IsEmri.IsEmri = Pvb_Uretim.IsEmri WHERE Pvb_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Pvb_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", con);
            DataSet ds = new DataSet();
            con.Open();
            sda.Fill(ds, "Pvb_Uretim");
            dataGridView1.DataSource = ds.Tables["Pvb_Uretim"];
            con.Close();

            for (int satir = 0; satir < dataGridView1.Rows.Count - 1; satir++)
            {
                Application.DoEvents();
                // If a handler that ran during DoEvents has already rebound the grid to another
                // table, the loop stops here, so it never styles rows from a different load or
                // reads past the new row count.
                if (dataGridView1.DataSource != ds.Tables["Pvb_Uretim"]) break;

                DataGridViewCellStyle stil = new DataGridViewCellStyle();

                if (Convert.ToInt32(dataGridView1.Rows[satir].Cells["Fire_Adedi"].Value) >= 1)
                {
                    stil.BackColor = Color.Red;
                }

                dataGridView1.Rows[satir].DefaultCellStyle = stil;
            }
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Yesterday's window: Tarih after yesterday's midnight and before today's midnight, both
        /// bounds exclusive, so a row at exactly midnight between the two days appears in neither
        /// this view nor today's.
        /// </summary>
        private void radioButton2_Click(object sender, EventArgs e)
        {
            SqlConnection con = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            SqlDataAdapter sda = new SqlDataAdapter("SELECT Pvb_Uretim.Kullanici,Pvb_Uretim.ID,Pvb_Uretim.Tarih,Pvb_Uretim.IsEmri, IsEmri.UrunKodu, Pvb_Uretim.PVB_En, Pvb_Uretim.Renk_Bandi,Pvb_Uretim.PVB_PartiNO,Pvb_Uretim.Cam_Tipi,Pvb_Uretim.Uretim_Adedi,Pvb_Uretim.Fire_Adedi,Pvb_Uretim.Fire_Kodu,Pvb_Uretim.UretimM2,Pvb_Uretim.FireM2 FROM IsEmri RIGHT JOIN Pvb_Uretim ON IsEmri.IsEmri = Pvb_Uretim.IsEmri WHERE Pvb_Uretim.Tarih>CONVERT(DATE,GETDATE()-1,104) AND Pvb_Uretim.Tarih<CONVERT(DATE,GETDATE(),104) ORDER BY ID DESC", con);
            DataSet ds = new DataSet();
            con.Open();
            sda.Fill(ds, "Pvb_Uretim");
            dataGridView1.DataSource = ds.Tables["Pvb_Uretim"];
            con.Close();

            for (int satir = 0; satir < dataGridView1.Rows.Count - 1; satir++)
            {
                Application.DoEvents();
                if (dataGridView1.DataSource != ds.Tables["Pvb_Uretim"]) break;

                DataGridViewCellStyle stil = new DataGridViewCellStyle();

                if (Convert.ToInt32(dataGridView1.Rows[satir].Cells["Fire_Adedi"].Value) >= 1)
                {
                    stil.BackColor = Color.Red;
                }

                dataGridView1.Rows[satir].DefaultCellStyle = stil;
            }
        }

        /// <summary>
        /// No date filter: every Pvb_Uretim row, newest ID first. The styling loop walks all of
        /// them, and with DoEvents on every row this is the slowest of the three views.
        /// </summary>
        private void radioButton3_Click(object sender, EventArgs e)
        {
            SqlConnection con = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            SqlDataAdapter sda = new SqlDataAdapter("SELECT Pvb_Uretim.Kullanici,Pvb_Uretim.ID,Pvb_Uretim.Tarih,Pvb_Uretim.IsEmri, IsEmri.UrunKodu, Pvb_Uretim.PVB_En, Pvb_Uretim.Renk_Bandi,Pvb_Uretim.PVB_PartiNO,Pvb_Uretim.Cam_Tipi,Pvb_Uretim.Uretim_Adedi,Pvb_Uretim.Fire_Adedi,Pvb_Uretim.Fire_Kodu,Pvb_Uretim.UretimM2,Pvb_Uretim.FireM2 FROM IsEmri RIGHT JOIN Pvb_Uretim ON IsEmri.IsEmri = Pvb_Uretim.IsEmri ORDER BY ID DESC", con);
            DataSet ds = new DataSet();
            con.Open();
            sda.Fill(ds, "Pvb_Uretim");
            dataGridView1.DataSource = ds.Tables["Pvb_Uretim"];
            con.Close();

            for (int satir = 0; satir < dataGridView1.Rows.Count - 1; satir++)
            {
                Application.DoEvents();
                if (dataGridView1.DataSource != ds.Tables["Pvb_Uretim"]) break;

                DataGridViewCellStyle stil = new DataGridViewCellStyle();

                if (Convert.ToInt32(dataGridView1.Rows[satir].Cells["Fire_Adedi"].Value) >= 1)
                {
                    stil.BackColor = Color.Red;
                }

                dataGridView1.Rows[satir].DefaultCellStyle = stil;
            }
        }

        /// <summary>
        /// Sends a message: inserts one Pvb_MesajIstekBildiri row with Bolum fixed as 'Pvb-1', the
        /// server time as Tarih and the text of textBox6, then reloads the message grid.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            SqlConnection con = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO Pvb_MesajIstekBildiri (Tarih,Bolum,Mesaj) VALUES (convert(varchar, getdate(), 113),'Pvb-1',@mesaj)", con);
                cmd.Parameters.AddWithValue("@mesaj", textBox6.Text);
                con.Open();
                cmd.ExecuteNonQuery();
                MessageBox.Show("Mesaj/İstek/Bildiri Gönderildi.");
            }
            catch (Exception)
            {
                MessageBox.Show("Mesaj/İstek/Bildiri eklenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Close runs on both paths; calling it on a connection that never opened is allowed,
            // so a failed Open does not throw a second time here.
            con.Close();

            // The grid is refreshed with all messages even after a failed insert, and whichever
            // message radio button was selected stays as it was.
            radioButton7_Click(sender, e);
        }

        private void radioButton4_ClientSizeChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Today's directives only: the same midnight-to-midnight window as the production view,
        /// with an exclusive lower bound.
        /// </summary>
        private void radioButton4_Click(object sender, EventArgs e)
        {
            SqlConnection con = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            SqlDataAdapter sda = new SqlDataAdapter("SELECT * FROM Pvb_Yonerge WHERE Tarih>CONVERT(DATE,GETDATE(),104) AND Tarih<CONVERT(DATE,GETDATE()+1,104)", con);
            DataSet ds = new DataSet();
            con.Open();
            sda.Fill(ds, "Pvb_Yonerge");
            dataGridView3.DataSource = ds.Tables["Pvb_Yonerge"];
            con.Close();
        }

        /// <summary>
        /// All directives, with no date filter and no ordering clause, so the row order is whatever
        /// the server returns.
        /// </summary>
        private void radioButton6_Click(object sender, EventArgs e)
        {
            SqlConnection con = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            SqlDataAdapter sda = new SqlDataAdapter("SELECT * FROM Pvb_Yonerge", con);
            DataSet ds = new DataSet();
            con.Open();
            sda.Fill(ds, "Pvb_Yonerge");
            dataGridView3.DataSource = ds.Tables["Pvb_Yonerge"];
            con.Close();
        }

        /// <summary>
        /// Today's messages only, with the same exclusive midnight bounds.
        /// </summary>
        private void radioButton5_Click(object sender, EventArgs e)
        {
            SqlConnection con = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            SqlDataAdapter sda = new SqlDataAdapter("SELECT * FROM Pvb_MesajIstekBildiri WHERE Tarih>CONVERT(DATE,GETDATE(),104) AND Tarih<CONVERT(DATE,GETDATE()+1,104)", con);
            DataSet ds = new DataSet();
            con.Open();
            sda.Fill(ds, "Pvb_MesajIstekBildiri");
            dataGridView2.DataSource = ds.Tables["Pvb_MesajIstekBildiri"];
            con.Close();
        }

        /// <summary>
        /// All messages; button6_Click calls this too, to refresh after sending.
        /// </summary>
        private void radioButton7_Click(object sender, EventArgs e)
        {
            SqlConnection con = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            SqlDataAdapter sda = new SqlDataAdapter("SELECT * FROM Pvb_MesajIstekBildiri", con);
            DataSet ds = new DataSet();
            con.Open();
            sda.Fill(ds, "Pvb_MesajIstekBildiri");
            dataGridView2.DataSource = ds.Tables["Pvb_MesajIstekBildiri"];
            con.Close();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {

        }


        private void DetayBox_Enter(object sender, EventArgs e)
        {

        }
        #endregion



        /// <summary>
        /// Shows the operator login: hides and disables the supervisor name, password and button
        /// controls, and shows and enables the operator ones. For loginprofile and kgirisi only
        /// Visible is changed; their Enabled state stays as it was.
        /// </summary>
        private void button14_Click_1(object sender, EventArgs e)
        {
            loginprofiley.Visible = false;
            AdminProfileLoginButton.Visible = false;
            AdminUserNameBox.Enabled = false;
            AdminUserNameBox.Visible = false;
            authorizedPasswordBox.Enabled = false;
            authorizedPasswordBox.Visible = false;
            loginyetkili.Enabled = false;
            loginyetkili.Visible = false;
            loginprofile.Visible = true;
            kgirisi.Visible = true;
            userNameBox.Enabled = true;
            userNameBox.Visible = true;
            passwordBox.Enabled = true;
            passwordBox.Visible = true;
            loginuser.Enabled = true;
            loginuser.Visible = true;
        }

        /// <summary>
        /// The mirror of button14_Click_1: shows the supervisor login controls and hides the
        /// operator ones. Neither handler clears the text boxes, so typed values survive a switch
        /// back and forth.
        /// </summary>
        private void button15_Click_1(object sender, EventArgs e)
        {
            loginprofiley.Visible = true;
            AdminProfileLoginButton.Visible = true;
            AdminUserNameBox.Enabled = true;
            AdminUserNameBox.Visible = true;
            authorizedPasswordBox.Enabled = true;
            authorizedPasswordBox.Visible = true;
            loginyetkili.Enabled = true;
            loginyetkili.Visible = true;
            loginprofile.Visible = false;
            kgirisi.Visible = false;
            userNameBox.Enabled = false;
            userNameBox.Visible = false;
            passwordBox.Enabled = false;
            passwordBox.Visible = false;
            loginuser.Enabled = false;
            loginuser.Visible = false;
        }
        #region Yazma ve Okuma İşlemleri
        private void button7_Click(object sender, EventArgs e)
        {

        }
        #endregion







    }
}
