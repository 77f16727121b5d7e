/*
 * Drives a production-entry form that stays locked until someone logs in through one of two paths:
 * a process user check limited to bolum 'LFirin', or an admin check limited to yetki 'admin'. A
 * successful login unlocks the entry panels and loads several grids from the Mirotec Glass Factory
 * and Yonerge catalogs. It binds today's LFirin_Uretim rows to dataGridView1 and colors red every
 * row whose Fire_Adedi is 1 or more, then fills the firekodu list. Every attempt, good or bad,
 * writes a LOGGER row, sets the static kullanici, clears the login boxes and reloads comboBox2.
 * button14 and button15 switch which login panel is shown, and radioButton1 reloads and recolors
 * the production grid on demand.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Imaging;
using QRCoder;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class LamineFirin : Form
    {

        /// <summary>
        /// Static, so it is shared by every instance of this form; both login handlers set it to 1
        /// on success, and neither failure path resets it.
        /// </summary>
        public static int butoniptalet;
        /// <summary>
        /// Static name of whoever made the latest login attempt, successful or not. Both handlers
        /// assign the typed name before writing the LOGGER row, so after a rejected attempt it
        /// holds the rejected name rather than the last valid user. A second instance of the form
        /// overwrites it for all instances.
        /// </summary>
        public static String kullanici;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button EkleButon;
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
        private System.Windows.Forms.Button AdminLoginProfileButton;
        private System.Windows.Forms.Button loginyetkili;
        private System.Windows.Forms.TextBox AdminPasswordBox;
        private System.Windows.Forms.TextBox AdminNameBox;
        private System.Windows.Forms.Button loginprofiley;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button kgirisi;
        private System.Windows.Forms.Button loginuser;
        private System.Windows.Forms.TextBox UserPasswordBox;
        private System.Windows.Forms.TextBox UserNameBox;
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
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.TextBox textBox19;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox IletisimPanel;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox firekodu;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox fireadedi;
        private System.Windows.Forms.TextBox uretimadedi;
        private System.Windows.Forms.TextBox isemri;
        private System.Windows.Forms.GroupBox UretimBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel LoginScreen;
        private System.Windows.Forms.GroupBox DetayBox;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TextBox vagon;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox sag;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox orta;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox sol;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Timer UpdateTimer;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label2;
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
        private System.Windows.Forms.Button button23;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox durum;
        private System.Windows.Forms.MaskedTextBox saat;
        private System.Windows.Forms.CheckBox checkBox1;
        private Button button11;

        /// <summary>
        /// The field initializer runs when the form instance is created, so this holds the
        /// construction time, not the time of any later click.
        /// </summary>
        DateTime tarih = DateTime.Now;
        /// <summary>
        /// Counter that starts at 1; none of the handlers here change it.
        /// </summary>
        Int32 bakimbaslasayac = 1;

        public LamineFirin()
        {
            // Creates and lays out the controls declared above; every handler below relies on them
            // existing, so this must run before any event can fire.
            InitializeComponent();
        }

        /// <summary>
        /// Switches the login area to the user form by hiding and disabling the admin name box,
        /// password box and button, then showing and enabling the user ones. It mirrors
        /// button15_Click, so a control added to either login panel has to be toggled in both
        /// handlers, or it stays in the wrong state after a switch.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            loginprofiley.Visible = false;
            AdminLoginProfileButton.Visible = false;
            //Yetkili
            AdminNameBox.Enabled = false;
            AdminNameBox.Visible = false;
            AdminPasswordBox.Enabled = false;
            AdminPasswordBox.Visible = false;
            loginyetkili.Enabled = false;
            loginyetkili.Visible = false;
            //User
            loginprofile.Visible = true;
            kgirisi.Visible = true;
            UserNameBox.Enabled = true;
            UserNameBox.Visible = true;
            UserPasswordBox.Enabled = true;
            UserPasswordBox.Visible = true;
            loginuser.Enabled = true;
            loginuser.Visible = true;
        }

        /// <summary>
        /// Reverse of button14_Click: it shows and enables the admin login controls and hides and
        /// disables the user ones. As in that handler, loginprofile and kgirisi only have their
        /// visibility changed.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            loginprofiley.Visible = true;
            AdminLoginProfileButton.Visible = true;
            //Yetkili
            AdminNameBox.Enabled = true;
            AdminNameBox.Visible = true;
            AdminPasswordBox.Enabled = true;
            AdminPasswordBox.Visible = true;
            loginyetkili.Enabled = true;
            loginyetkili.Visible = true;
            //User
            loginprofile.Visible = false;
            kgirisi.Visible = false;
            UserNameBox.Enabled = false;
            UserNameBox.Visible = false;
            UserPasswordBox.Enabled = false;
            UserPasswordBox.Visible = false;
            loginuser.Enabled = false;
            loginuser.Visible = false;
            
        }
        /// <summary>
        /// Checks the typed user name and password against UserLogInfo and accepts only rows whose
        /// bolum is 'LFirin', so a valid account from another department is turned away here. A
        /// match hides the login screen, unlocks the panels and loads every grid. A miss shows a
        /// warning and disables the same panels. Both outcomes are logged, and the boxes and
        /// comboBox2 are handled after the branch in the same way.
        /// </summary>
        private void loginuser_Click(object sender, EventArgs e)
        {

            SqlConnection baglantitemp;
            
            // Name and password reach the query only through the @user and @pass parameters; the
            // department filter is the one literal value.
            String query = "SELECT * FROM UserLogInfo where UserName=@user and UserPassword=@pass and bolum='LFirin'";

            // Authentication uses the User catalog with the process credential pair, while the
            // LOGGER insert further down signs in with the DATABASEID pair.
            baglantitemp = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=User;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            SqlCommand command = new SqlCommand(query, baglantitemp);
            command.Parameters.AddWithValue("@user", UserNameBox.Text);
            command.Parameters.AddWithValue("@pass", UserPasswordBox.Text);
            baglantitemp.Open();
            SqlDataReader dr = command.ExecuteReader();
            // Read returns true when at least one row matches, and no column of that row is used,
            // so the match alone grants access. The reader stays open on baglantitemp until that
            // connection is closed after the if/else.
            if (dr.Read())
            {
                LoginScreen.Enabled = false;
                LoginScreen.Visible = false;
                loginprofile.Enabled = false;
                loginprofile.Visible = false;
                kgirisi.Enabled = false;
                kgirisi.Visible = false;
                UserNameBox.Enabled = false;
                UserNameBox.Visible = false;
                UserPasswordBox.Enabled = false;
                UserPasswordBox.Visible = false;
                loginuser.Enabled = false;
                loginuser.Visible = false;
                // Disabling radioButton3 and clearing AnaForm.activeadmin overrides a true value
                // left by an earlier admin login in the same session.
                radioButton3.Enabled = false;
                AnaForm.activeadmin = false;

                butoniptalet = 1;

                // These are the same four panels that the failure branch sets back to false.
                UretimBox.Enabled = true;
                BakimBox.Enabled = true;
                DetayBox.Enabled = true;
                IletisimPanel.Enabled = true;
               
                //Üretim Datagridview Veri Getirme
                SqlConnection baglanti = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");

                // Selects today's production rows. Tarih must be strictly after today's midnight
                // and strictly before tomorrow's, so a row stamped exactly 00:00:00.000 is left
                // out. For example, at 14:00 GETDATE()+1 is 14:00 the next day, and CONVERT(DATE,
                // ...) cuts it to the next day's midnight. The RIGHT JOIN keeps production rows
                // that have no IsEmri match, with a null UrunKodu, and ORDER BY ID DESC puts the
                // newest entry first.
                SqlDataAdapter datagrid = new SqlDataAdapter("SELECT LFirin_Uretim.Kullanici,LFirin_Uretim.ID,LFirin_Uretim.Tarih,LFirin_Uretim.Vardiya,LFirin_Uretim.VagonNO,LFirin_Uretim.IsEmri, IsEmri.UrunKodu,LFirin_Uretim.Sol,LFirin_Uretim.Orta,LFirin_Uretim.Sag,LFirin_Uretim.Saat,LFirin_Uretim.Durum,LFirin_Uretim.Uretim_Adedi,LFirin_Uretim.Fire_Adedi,LFirin_Uretim.Fire_Kodu,LFirin_Uretim.UretimM2,LFirin_Uretim.FireM2 FROM IsEmri RIGHT JOIN LFirin_Uretim ON IsEmri.IsEmri = LFirin_Uretim.IsEmri WHERE LFirin_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND LFirin_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", baglanti);
                
                DataSet ds = new DataSet();
                // baglanti is closed right after this fill because the stock query below reuses
                // the same connection object and reopens it.
                baglanti.Open();
                datagrid.Fill(ds, "LFirin_Uretim");
                dataGridView1.DataSource = ds.Tables["LFirin_Uretim"];
                baglanti.Close();

                
                //Fire adedi olan satırların kırmızı renk alması
                for (int gezen0 = 0; gezen0 < (dataGridView1.Rows.Count - 1); gezen0++)
                {
                    // DoEvents lets the window repaint and handle input between rows, which also
                    // means other event handlers can run before this loop ends. The bound stops at
                    // Rows.Count - 1, so the last row of the grid is never styled.
                    Application.DoEvents();
                    // A fresh style for each row means rows with no Fire_Adedi get the default
                    // style, which also removes red left from an earlier coloring of the same row
                    // index.
                    DataGridViewCellStyle style3 = new DataGridViewCellStyle();
                    // Convert.ToInt32 turns a null cell into 0. For example, Fire_Adedi 3 colors
                    // the row red, while 0 or null leaves it at the default style.
                    if (Convert.ToInt32(dataGridView1.Rows[gezen0].Cells["Fire_Adedi"].Value) >= 1)
                    {
                        style3.BackColor = Color.Red;
                    }
                    dataGridView1.Rows[gezen0].DefaultCellStyle = style3;
                }

                //Stok Datagridview Veri Getirme
                SqlDataAdapter datagrid2 = new SqlDataAdapter("SELECT LFirin_Stok.Kullanici,LFirin_Stok.Tarih,LFirin_Stok.IsEmri,IsEmri.UrunKodu, LFirin_Stok.Adet FROM IsEmri RIGHT JOIN LFirin_Stok ON IsEmri.IsEmri = LFirin_Stok.IsEmri", baglanti);
                DataSet ds2 = new DataSet();
                baglanti.Open();
                datagrid2.Fill(ds2, "LFirin_Stok");
                dataGridView4.DataSource = ds2.Tables["LFirin_Stok"];
                baglanti.Close();

                // DataGridView Yönerge Tablosu

                SqlConnection baglanti1 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                SqlDataAdapter ayardatagrid = new SqlDataAdapter("SELECT * FROM LFirin_Yonerge", baglanti1);
                DataSet ayards = new DataSet();
                baglanti1.Open();
                ayardatagrid.Fill(ayards, "LFirin_Yonerge");
                dataGridView3.DataSource = ayards.Tables["LFirin_Yonerge"];
                baglanti1.Close();

                // DataGridView Mesaj İstek ve Bildiri Tablosu 

                SqlConnection baglanti2 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                // Loads every row of the message table with no filter or ordering, so the grid
                // shows the table in the order the server returns it.
                SqlDataAdapter mesajdatagrid = new SqlDataAdapter("SELECT * FROM LFirin_MesajIstekBildiri", baglanti2);
                DataSet mesajlar = new DataSet();
                baglanti2.Open();
                mesajdatagrid.Fill(mesajlar, "LFirin_MesajIstekBildiri");
                dataGridView2.DataSource = mesajlar.Tables["LFirin_MesajIstekBildiri"];
                baglanti2.Close();

                SqlConnection baglanti4 = new SqlConnection();
                baglanti4.ConnectionString = "Data Source="+ AnaForm.DATABASENAME +";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                SqlCommand com4 = new SqlCommand();
                // Only error codes flagged for this process (LFirin=1) are read, and each is shown
                // as 'code - name : description'.
                com4.CommandText = "SELECT * FROM HataKodlari WHERE LFirin=1";
                com4.Connection = baglanti4;
                com4.CommandType = CommandType.Text;
                baglanti4.Open();
                SqlDataReader oku4 = com4.ExecuteReader();
                while (oku4.Read())
                {
                    // The ?. guards only against null; a DBNull cell's ToString gives an empty
                    // string, which leaves a blank between the separators. firekodu is not cleared
                    // first, so every successful login in the same form instance appends the full
                    // list again.
                    firekodu.Items.Add(oku4["HataKodu"]?.ToString() + " - " + oku4["HataAdi"]?.ToString() + " : " + oku4["HataAciklama"]?.ToString());
                }
                baglanti4.Close();
                // kullanici is assigned before the insert so that the log row records the name
                // typed for this attempt.
                kullanici = UserNameBox.Text;
                // The connection opens the Yonerge catalog, but the INSERT names [Mirotec Glass
                // Factory].[dbo].[LOGGER] in full, so the row lands in that database whatever
                // Initial Catalog says. It signs in with the DATABASEID pair rather than the
                // process pair.
                SqlConnection baglantiLogger = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                if (baglantiLogger.State == ConnectionState.Open)
                {
                    baglantiLogger.Close();
                }
                SqlCommand cmdLogger = new SqlCommand();
                // Tarih is filled from the server's getdate() turned into text with style 113, so
                // the log time comes from the database server, not from this machine.
                cmdLogger.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Kullanıcı olarak Lamine Fırın prosesine giriş yapıldı.',convert(varchar, getdate(), 113))";
                // A null name is sent as DBNull.Value, because a parameter whose value is null is
                // treated as not supplied and the command fails.
                cmdLogger.Parameters.AddWithValue("@kullanici", (object)kullanici ?? DBNull.Value);
                cmdLogger.Connection = baglantiLogger;
                if (baglantiLogger.State == ConnectionState.Closed)
                {
                    baglantiLogger.Open();
                }
                cmdLogger.ExecuteNonQuery();
                baglantiLogger.Close();
            }
            else
            {
                // Failure path: it warns and then disables the same four panels, so a wrong
                // password after an earlier success in the same form locks entry again.
                MessageBox.Show("Kullanıcı Adı veya Şifre Yanlış!", "Kullanıcı Girişi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                UretimBox.Enabled = false;
                BakimBox.Enabled = false;
                DetayBox.Enabled = false;
                IletisimPanel.Enabled = false;


                // The rejected name is stored in kullanici and logged, so the audit trail keeps
                // failed attempts with the name that was tried.
                kullanici = UserNameBox.Text;
                SqlConnection baglantiLogger = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                if (baglantiLogger.State == ConnectionState.Open)
                {
                    baglantiLogger.Close();
                }
                SqlCommand cmdLogger = new SqlCommand();
                cmdLogger.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Kullanıcı olarak LFırın prosesine hatalı giriş yapıldı.',convert(varchar, getdate(), 113))";
                cmdLogger.Parameters.AddWithValue("@kullanici", (object)kullanici ?? DBNull.Value);
                cmdLogger.Connection = baglantiLogger;
                if (baglantiLogger.State == ConnectionState.Closed)
                {
                    baglantiLogger.Open();
                }
                cmdLogger.ExecuteNonQuery();
                baglantiLogger.Close();

            }
            // Closing baglantitemp also closes the reader dr that was opened on it. Both boxes are
            // then emptied on success and failure alike, and setting TextBox.Text to null leaves
            // an empty string.
            baglantitemp.Close();
            UserNameBox.Text = null;
            UserPasswordBox.Text = null;

            // This block runs after the if/else, so the glass-code list in comboBox2 is reloaded
            // even when the login failed.
            SqlConnection baglanticamozellik;
            baglanticamozellik = new SqlConnection();
            baglanticamozellik.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
            SqlCommand condeger = new SqlCommand();
            condeger.CommandText = "SELECT * FROM CamOzellikleri";
            condeger.Connection = baglanticamozellik;
            condeger.CommandType = CommandType.Text;
            baglanticamozellik.Open();
            SqlDataReader okudeger = condeger.ExecuteReader();
            // Clearing first keeps repeated attempts from duplicating glass codes, unlike firekodu
            // above, which only grows.
            comboBox2.Items.Clear();
            while (okudeger.Read())
            {
                // Each item is the raw CamKodu value from the reader, so the combo shows that
                // value's ToString text.
                comboBox2.Items.Add(okudeger["CamKodu"]);
            }
            baglanticamozellik.Close();
        }

        /// <summary>
        /// Admin counterpart of loginuser_Click. It requires yetki='admin' with no bolum filter, so
        /// an admin of any department is accepted, and it authenticates with the DATABASEID pair.
        /// Success enables radioButton3 and sets AnaForm.activeadmin to true. The grid loads,
        /// logging and cleanup follow the user path, except that the stock grid is filled after the
        /// message grid.
        /// </summary>
        private void loginyetkili_Click(object sender, EventArgs e)
        {
            SqlConnection baglantiyt;
            String query = "SELECT * FROM UserLogInfo where UserName=@user and UserPassword=@pass and yetki='admin'";

            baglantiyt = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=User;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
            SqlCommand commandy = new SqlCommand(query, baglantiyt);
            commandy.Parameters.AddWithValue("@user", AdminNameBox.Text);
            commandy.Parameters.AddWithValue("@pass", AdminPasswordBox.Text);
            baglantiyt.Open();
            SqlDataReader dry = commandy.ExecuteReader();
            // As in the user path, any matching row grants access, and the reader dry stays open
            // until baglantiyt is closed after the branch.
            if (dry.Read())
            {
                LoginScreen.Enabled = false;
                LoginScreen.Visible = false;
                //User
                loginprofile.Enabled = false;
                loginprofile.Visible = false;
                kgirisi.Enabled = false;
                kgirisi.Visible = false;
                UserNameBox.Enabled = false;
                UserNameBox.Visible = false;
                UserPasswordBox.Enabled = false;
                UserPasswordBox.Visible = false;
                loginuser.Enabled = false;
                loginuser.Visible = false;

                butoniptalet = 1;

                // radioButton3 is enabled only on this path; the user login disables it again.
                radioButton3.Enabled = true;
                UretimBox.Enabled = true;
                BakimBox.Enabled = true;
                DetayBox.Enabled = true;
                IletisimPanel.Enabled = true;
                
                //Üretim Datagridview Veri Getirme
                SqlConnection baglanty = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                
                // Same today-only query as in loginuser_Click and radioButton1_Click, so a change
                // to the columns or the date window has to be made in all three places to keep the
                // grids consistent.
                SqlDataAdapter datagridy = new SqlDataAdapter("SELECT LFirin_Uretim.Kullanici,LFirin_Uretim.ID,LFirin_Uretim.Tarih,LFirin_Uretim.Vardiya,LFirin_Uretim.VagonNO,LFirin_Uretim.IsEmri, IsEmri.UrunKodu,LFirin_Uretim.Sol,LFirin_Uretim.Orta,LFirin_Uretim.Sag,LFirin_Uretim.Saat,LFirin_Uretim.Durum,LFirin_Uretim.Uretim_Adedi,LFirin_Uretim.Fire_Adedi,LFirin_Uretim.Fire_Kodu,LFirin_Uretim.UretimM2,LFirin_Uretim.FireM2 FROM IsEmri RIGHT JOIN LFirin_Uretim ON IsEmri.IsEmri = LFirin_Uretim.IsEmri WHERE LFirin_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND LFirin_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", baglanty);
                DataSet dsy = new DataSet();
                // baglanty is closed after this fill and reopened later for the stock query, which
                // reuses it.
                baglanty.Open();
                datagridy.Fill(dsy, "LFirin_Uretim");
                dataGridView1.DataSource = dsy.Tables["LFirin_Uretim"];
                baglanty.Close();

                //Fire adedi olan satırların kırmızı renk alması
                for (int gezen0 = 0; gezen0 < (dataGridView1.Rows.Count - 1); gezen0++)
                {
                    // Same row coloring as the user path. DoEvents runs between rows, and the
                    // Rows.Count - 1 bound leaves the last row unstyled.
                    Application.DoEvents();
                    // A fresh style for each row clears red from rows that no longer have a
                    // Fire_Adedi of 1 or more.
                    DataGridViewCellStyle style3 = new DataGridViewCellStyle();
                    if (Convert.ToInt32(dataGridView1.Rows[gezen0].Cells["Fire_Adedi"].Value) >= 1)
                    {
                        style3.BackColor = Color.Red;
                    }
                    dataGridView1.Rows[gezen0].DefaultCellStyle = style3;
                }

                // DataGridView Yönerge Tablosu

                SqlConnection baglantiy1 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                SqlDataAdapter ayardatagridy = new SqlDataAdapter("SELECT * FROM LFirin_Yonerge", baglantiy1);
                DataSet ayardsy = new DataSet();
                baglantiy1.Open();
                ayardatagridy.Fill(ayardsy, "LFirin_Yonerge");
                dataGridView3.DataSource = ayardsy.Tables["LFirin_Yonerge"];
                baglantiy1.Close();

                // DataGridView Mesaj İstek ve Bildiri Tablosu 

                SqlConnection baglantiy2 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                SqlDataAdapter mesajdatagridy = new SqlDataAdapter("SELECT * FROM LFirin_MesajIstekBildiri", baglantiy2);
                DataSet mesajlary = new DataSet();
                baglantiy2.Open();
                mesajdatagridy.Fill(mesajlary, "LFirin_MesajIstekBildiri");
                dataGridView2.DataSource = mesajlary.Tables["LFirin_MesajIstekBildiri"];
                baglantiy2.Close();

                // Reuses baglanty from the production fill; it was closed above and is opened
                // again just for this query.
                SqlDataAdapter datagrid2 = new SqlDataAdapter("SELECT LFirin_Stok.Kullanici,LFirin_Stok.Tarih,LFirin_Stok.IsEmri,IsEmri.UrunKodu, LFirin_Stok.Adet FROM IsEmri RIGHT JOIN LFirin_Stok ON IsEmri.IsEmri = LFirin_Stok.IsEmri", baglanty);
                DataSet ds2 = new DataSet();
                baglanty.Open();
                datagrid2.Fill(ds2, "LFirin_Stok");
                dataGridView4.DataSource = ds2.Tables["LFirin_Stok"];
                baglanty.Close();

                SqlConnection baglantiy4 = new SqlConnection();
                baglantiy4.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                SqlCommand comy4 = new SqlCommand();
                comy4.CommandText = "SELECT * FROM HataKodlari WHERE LFirin=1";
                comy4.Connection = baglantiy4;
                comy4.CommandType = CommandType.Text;
                baglantiy4.Open();
                SqlDataReader okuy4 = comy4.ExecuteReader();
                while (okuy4.Read())
                {
                    // Appended without clearing firekodu, so a repeated admin login in the same
                    // form lists every code once more.
                    firekodu.Items.Add(okuy4["HataKodu"]?.ToString() + " - " + okuy4["HataAdi"]?.ToString() + " : " + okuy4["HataAciklama"]?.ToString());
                }
                baglantiy4.Close();
                // Set only after every grid and list has loaded; if any query above throws,
                // AnaForm.activeadmin keeps its previous value.
                AnaForm.activeadmin = true;
 
                // The admin name is stored in the same static kullanici that the user path uses,
                // so a later user login overwrites it.
                kullanici = AdminNameBox.Text;
                // The log row goes to the fully qualified LOGGER table through a Yonerge-catalog
                // connection signed in with the DATABASEID pair, exactly as in the user path; only
                // the Aciklama text differs.
                SqlConnection baglantiLogger = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                if (baglantiLogger.State == ConnectionState.Open)
                {
                    baglantiLogger.Close();
                }
                SqlCommand cmdLogger = new SqlCommand();
                cmdLogger.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Yönetici olarak LFırın prosesine giriş yapıldı.',convert(varchar, getdate(), 113))";
                cmdLogger.Parameters.AddWithValue("@kullanici", (object)kullanici ?? DBNull.Value);
                cmdLogger.Connection = baglantiLogger;
                if (baglantiLogger.State == ConnectionState.Closed)
                {
                    baglantiLogger.Open();
                }
                cmdLogger.ExecuteNonQuery();
                baglantiLogger.Close();

            }
            else
            {
                // Rejects the attempt and disables the four entry panels. activeadmin is left
                // untouched here, so it keeps its earlier value.
                MessageBox.Show("Kullanıcı Adı veya Şifre Yanlış!", "Kullanıcı Girişi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                UretimBox.Enabled = false;
                BakimBox.Enabled = false;
                DetayBox.Enabled = false;
                IletisimPanel.Enabled = false;

                // The rejected admin name is logged, just as on the user failure path.
                kullanici = AdminNameBox.Text;
                SqlConnection baglantiLogger = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                if (baglantiLogger.State == ConnectionState.Open)
                {
                    baglantiLogger.Close();
                }
                SqlCommand cmdLogger = new SqlCommand();
                cmdLogger.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Yönetici olarak LFırın prosesine hatalı giriş yapıldı.',convert(varchar, getdate(), 113))";
                cmdLogger.Parameters.AddWithValue("@kullanici", (object)kullanici ?? DBNull.Value);
                cmdLogger.Connection = baglantiLogger;
                if (baglantiLogger.State == ConnectionState.Closed)
                {
                    baglantiLogger.Open();
                }
                cmdLogger.ExecuteNonQuery();
                baglantiLogger.Close();

            }
            // Closing baglantiyt also closes dry; both admin boxes are then emptied whatever the
            // outcome.
            baglantiyt.Close();
            AdminNameBox.Text = null;
            AdminPasswordBox.Text = null;

            // Runs after the if/else, so comboBox2 is reloaded with glass codes even after a
            // failed admin login.
            SqlConnection baglanticamozelliky;
            baglanticamozelliky = new SqlConnection();
            baglanticamozelliky.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
            SqlCommand condegery = new SqlCommand();
            condegery.CommandText = "SELECT * FROM CamOzellikleri";
            condegery.Connection = baglanticamozelliky;
            condegery.CommandType = CommandType.Text;
            baglanticamozelliky.Open();
            SqlDataReader okudegery = condegery.ExecuteReader();
            // Cleared first so that repeated attempts do not duplicate CamKodu entries.
            comboBox2.Items.Clear();
            while (okudegery.Read())
            {
                comboBox2.Items.Add(okudegery["CamKodu"]);
            }
            baglanticamozelliky.Close();
        }
        /// <summary>
        /// Reloads today's production rows into dataGridView1 and recolors them, with no login
        /// check of its own. Each click builds a new DataSet, so the grid is rebound to a fresh
        /// table every time.
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            SqlConnection baglanty = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            
            SqlDataAdapter datagridy = new SqlDataAdapter("SELECT LFirin_Uretim.Kullanici,LFirin_Uretim.ID,LFirin_Uretim.Tarih,LFirin_Uretim.Vardiya,LFirin_Uretim.VagonNO,LFirin_Uretim.IsEmri, IsEmri.UrunKodu,LFirin_Uretim.Sol,LFirin_Uretim.Orta,LFirin_Uretim.Sag,LFirin_Uretim.Saat,LFirin_Uretim.Durum,LFirin_Uretim.Uretim_Adedi,LFirin_Uretim.Fire_Adedi,LFirin_Uretim.Fire_Kodu,LFirin_Uretim.UretimM2,LFirin_Uretim.FireM2 FROM IsEmri RIGHT JOIN LFirin_Uretim ON IsEmri.IsEmri = LFirin_Uretim.IsEmri WHERE LFirin_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND LFirin_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", baglanty);
            DataSet ds = new DataSet();
            baglanty.Open();
            datagridy.Fill(ds, "LFirin_Uretim");
            dataGridView1.DataSource = ds.Tables["LFirin_Uretim"];
            baglanty.Close();

            // The Rows.Count - 1 bound leaves the last grid row unstyled, as in the login
            // handlers.
            for (int gezen0 = 0; gezen0 < (dataGridView1.Rows.Count - 1); gezen0++)
            {
                // DoEvents keeps the window responsive during coloring, but it also lets a second
                // click on this button run while this loop is still going.
                Application.DoEvents();
                // A nested click rebinds the grid to a newer table, so comparing DataSource with
                // this call's table stops the older loop before it indexes rows of the other
                // table. For example, a second click at row 40 of 100 runs its own loop to the
                // end, and when control returns, the first loop sees a different table and breaks.
                if (dataGridView1.DataSource != ds.Tables["LFirin_Uretim"]) break;
                // A new style object for each row, so rows whose Fire_Adedi dropped to 0 lose any
                // earlier red background.
                DataGridViewCellStyle style3 = new DataGridViewCellStyle();
                // Convert.ToInt32 treats a null cell as 0; any value of 1 or more paints the whole
                // row red.
                if (Convert.ToInt32(dataGridView1.Rows[gezen0].Cells["Fire_Adedi"].Value) >= 1)
                {
                    style3.BackColor = Color.Red;
                }
                dataGridView1.Rows[gezen0].DefaultCellStyle = style3;
            }
        }
    }
}
