/*
 * Puts a screen-printing production form behind two login paths, then fills its grids and
 * drop-down lists from SQL Server. The constructor leaves the work group boxes disabled.
 * button14_Click and button15_Click swap which credential boxes are shown, and loginuser_Click or
 * loginyetkili_Click checks the typed name and password against UserLogInfo. On a match the login
 * panel is hidden, the group boxes are enabled, today's production, stock, guideline and message
 * tables are bound to grids, and error codes, paint lots and colors fill combo boxes. Each
 * attempt, good or bad, is written to a LOGGER table, and the static kullanici, butoniptalet and
 * AnaForm.activeadmin carry the outcome to other code.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using AxAcroPDFLib;
using AxWMPLib;
using QRCoder;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class Serigrafi : Form
    {
        /// <summary>
        /// Static flag that both login handlers set to 1 on success and that nothing here resets;
        /// being static, it is shared by every Serigrafi instance and can be read without one.
        /// </summary>
        public static int butoniptalet = 0;
        /// <summary>
        /// Static name of the last person who tried to log in, taken from whichever login box was
        /// used. It is also set on failed attempts, before the failure is logged, so a value here
        /// does not by itself prove a successful login.
        /// </summary>
        public static string kullanici;
        private System.ComponentModel.IContainer components;
        private Button button2;
        private Button ygirisi;
        private Button loginyetkili;
        private Panel LoginScreen;
        private TextBox yetkilipw;
        private TextBox yetkilika;
        private Button loginprofiley;
        private Button kgirisi;
        private Button loginuser;
        private TextBox pw;
        private TextBox ka;
        private Button loginprofile;
        private RichTextBox richTextBox1;
        private TextBox textBox5;
        private Button button4;
        private GroupBox BakimBox;
        private Button button1;
        private Label label7;
        private TabControl tabControl1;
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
        private TabPage tabPage2;
        private Button EkleButon;
        private TextBox textBox19;
        private Button button3;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label1;
        private TextBox fireadedi;
        private TextBox uretimadedi;
        private TextBox textBox18;
        private Button button5;
        private Label label9;
        private Label label8;
        private GroupBox groupBox1;
        private GroupBox UretimBox;
        private TextBox isemri;
        private RadioButton radioButton3;
        private GroupBox IletisimPanel;
        private GroupBox DetayBox;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private System.Windows.Forms.Timer timer1;
        private Label label23;
        private Label label3;
        private TextBox Baskikalinligi;
        private ComboBox firekodu;
        private TabPage tabPage4;
        private Button button11;
        private System.Windows.Forms.Timer UpdateTimer;
        private Button button13;
        private Label label25;
        private Label label24;
        private Label label2;
        private DataGridView dataGridView1;
        private DataGridView dataGridView5;
        private DataGridView dataGridView4;
        private ComboBox BaskiRengi;
        private Label label26;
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
        private ComboBox Boyapartino;
        private CheckBox checkBox1;
        private Button button23;
        /// <summary>
        /// Locks the production, maintenance, detail and contact group boxes and button6 right
        /// after the designer builds the controls, so nothing can be entered until a login handler
        /// enables the boxes; neither handler re-enables button6.
        /// </summary>
        public Serigrafi()
        {
            InitializeComponent();
            UretimBox.Enabled = false;
            BakimBox.Enabled = false;
            DetayBox.Enabled = false;
            IletisimPanel.Enabled = false;
            button6.Enabled = false;
        }
        /// <summary>
        /// Field initializers run before the constructor body, so tarih holds the moment the form
        /// object was created, not the time of a later login or save.
        /// </summary>
        DateTime tarih = System.DateTime.Now; int bakimbaslasayac = 1;

        /// <summary>
        /// Admin login. It differs from loginuser_Click in four ways: it requires yetki='admin'
        /// instead of a bolum match, reads every table with the AnaForm.DATABASEID account instead
        /// of the process account, enables radioButton3, and sets AnaForm.activeadmin to true. The
        /// CamOzellikleri glass-code list at the end is loaded whether or not the login succeeded.
        /// </summary>
        private void loginyetkili_Click(object sender, EventArgs e)
        {
          
            SqlConnection yetki;
            // Name and password are passed as parameters, so quotes typed into the boxes cannot
            // change the query text. The row must also carry yetki='admin', so a valid non-admin
            // account fails here.
            String sqlyetki = "SELECT * FROM UserLogInfo where UserName=@user and UserPassword=@pass and yetki='admin'";
            // Integrated Security=false means SQL Server authentication with the shared
            // AnaForm.DATABASEID account; the typed credentials are only query parameters, not the
            // database login.
            yetki = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=User;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
            SqlCommand uyeyetki = new SqlCommand(sqlyetki, yetki);
            uyeyetki.Parameters.AddWithValue("@user", yetkilika.Text);
            uyeyetki.Parameters.AddWithValue("@pass", yetkilipw.Text);
            yetki.Open();
            // A login counts as valid when the reader yields at least one row; several duplicate
            // matching rows give the same result as one.
            if (uyeyetki.ExecuteReader().Read())
            { LoginScreen.Enabled = false; LoginScreen.Visible = false; loginprofile.Enabled = false;
              loginprofile.Visible = false; kgirisi.Enabled = false; kgirisi.Visible = false;
              ka.Enabled = false; ka.Visible = false; pw.Enabled = false; pw.Visible = false;
              loginuser.Enabled = false; loginuser.Visible = false;
              // Set only on success, so other code reading butoniptalet sees 1 only after some
              // login worked.
              butoniptalet = 1;
              radioButton3.Enabled = true;

                UretimBox.Enabled = true;
                BakimBox.Enabled = true;
                DetayBox.Enabled = true;
                IletisimPanel.Enabled = true;
                SqlConnection baglanti = new SqlConnection("Data Source="+AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                // Loads only today's production, meaning rows strictly after today's midnight and
                // strictly before tomorrow's. For example, if GETDATE() is 14:30 on the 5th, the
                // window runs from 00:00 on the 5th to 00:00 on the 6th, with both ends excluded.
                // The RIGHT JOIN keeps production rows that have no matching IsEmri, leaving
                // UrunKodu null, and ID DESC puts the newest entry first.
                SqlDataAdapter adaptor = new SqlDataAdapter("SELECT Serigrafi_Uretim.Kullanici,Serigrafi_Uretim.ID,Serigrafi_Uretim.Tarih,Serigrafi_Uretim.IsEmri, IsEmri.UrunKodu, Serigrafi_Uretim.BaskiRengi, Serigrafi_Uretim.BaskiKalinlik,Serigrafi_Uretim.BoyaPartiNO,Serigrafi_Uretim.Uretim_Adedi,Serigrafi_Uretim.Fire_Adedi,Serigrafi_Uretim.Fire_Kodu,Serigrafi_Uretim.UretimM2,Serigrafi_Uretim.FireM2 FROM IsEmri RIGHT JOIN Serigrafi_Uretim ON IsEmri.IsEmri = Serigrafi_Uretim.IsEmri WHERE Serigrafi_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Serigrafi_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", baglanti);
                DataSet set = new DataSet();
                baglanti.Open();
                adaptor.Fill(set, "Serigrafi_Uretim");
                // The grid keeps a reference to the filled table, so the local DataSet going out
                // of scope does not empty the grid.
                dataGridView1.DataSource = set.Tables["Serigrafi_Uretim"];
                baglanti.Close();

                // Colors each row red when its Fire_Adedi is 1 or more. A row with 2 turns red,
                // while a row with 0 gets a fresh empty style and so shows the grid default. The
                // loop stops one short of Rows.Count, which leaves the last grid row unstyled;
                // that row is the blank new-row line when the grid allows adding rows.
                for (int i=0;i<dataGridView1.Rows.Count-1;i++)
                {
                    // Lets the window handle pending messages on every row, so it keeps repainting
                    // while a long day's list is being styled.
                    Application.DoEvents();
                    DataGridViewCellStyle stil = new DataGridViewCellStyle();
                    if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1 )
                    {
                        stil.BackColor = Color.Red;
                    }
                    dataGridView1.Rows[i].DefaultCellStyle = stil;
                   

                }
                // Guideline rows live in the separate Yonerge catalog, so they need their own
                // connection.
                SqlConnection yonerge;
                yonerge = new SqlConnection("Data Source="+AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                SqlDataAdapter y = new SqlDataAdapter("SELECT * FROM Serigrafi_Yonerge", yonerge);
                System.Data.DataSet yt = new System.Data.DataSet();
                yonerge.Open();
                y.Fill(yt, "Serigrafi_Yonerge");
                dataGridView3.DataSource = yt.Tables["Serigrafi_Yonerge"];
                yonerge.Close();
                SqlConnection baglanti1 = new SqlConnection("Data Source="+AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                SqlDataAdapter adaptor1 = new SqlDataAdapter("SELECT * FROM Serigrafi_MesajIstekBildiri", baglanti1);
                DataSet set1 = new DataSet();
                baglanti1.Open();
                adaptor1.Fill(set1, "Serigrafi_MesajIstekBildiri");
                dataGridView2.DataSource = set1.Tables["Serigrafi_MesajIstekBildiri"];
                baglanti1.Close();
                // Reuses the production connection, which was closed after the first fill and is
                // reopened for this one. The RIGHT JOIN again keeps stock rows whose IsEmri has no
                // match.
                SqlDataAdapter adaptor5 = new SqlDataAdapter("SELECT Serigrafi_Stok.Kullanici,Serigrafi_Stok.Tarih,Serigrafi_Stok.IsEmri,IsEmri.UrunKodu,Serigrafi_Stok.Adet FROM IsEmri RIGHT JOIN Serigrafi_Stok ON IsEmri.IsEmri = Serigrafi_Stok.IsEmri", baglanti);
                DataSet set5 = new DataSet();
                baglanti.Open();
                adaptor5.Fill(set5, "Serigrafi_Stok");
                dataGridView4.DataSource = set5.Tables["Serigrafi_Stok"];
                baglanti.Close();

                SqlConnection baglanti4 = new SqlConnection();
                baglanti4.ConnectionString = "Data Source="+AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'";
                SqlCommand komut4 = new SqlCommand();
                komut4.CommandText = "SELECT * FROM HataKodlari WHERE Serigrafi=1";
                komut4.Connection = baglanti4;
                komut4.CommandType = CommandType.Text;
                baglanti4.Open();
                SqlDataReader rdr4 = komut4.ExecuteReader();

                // Each list entry joins three columns as "code - name : description". Unlike
                // comboBox2 below, firekodu, Boyapartino and BaskiRengi are not cleared first, so
                // new entries are appended to whatever the lists already hold.
                while (rdr4.Read())
                {
                    firekodu.Items.Add(rdr4["HataKodu"] + " - " + rdr4["HataAdi"] + " : " + rdr4["HataAciklama"]);
                }
                baglanti4.Close();
                SqlConnection baglanti8 = new SqlConnection();
                baglanti8.ConnectionString = "Data Source="+AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'";
                SqlCommand komut8 = new SqlCommand();
                // DISTINCT returns each paint lot number once, however many GKK_Boya rows share
                // it.
                komut8.CommandText = "SELECT DISTINCT LotNO FROM GKK_Boya";
                komut8.Connection = baglanti8;
                komut8.CommandType = CommandType.Text;
                baglanti8.Open();
                SqlDataReader rdr8 = komut8.ExecuteReader();

                while (rdr8.Read())
                {
                    Boyapartino.Items.Add(rdr8["LotNO"]);
                }
                baglanti8.Close();

                SqlConnection baglanti9 = new SqlConnection();
                baglanti9.ConnectionString = "Data Source="+AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'";
                SqlCommand komut9 = new SqlCommand();
                // NOT LIKE '' drops empty color names. Because a comparison with NULL is never
                // true, rows with a null Renk are dropped as well.
                komut9.CommandText = "SELECT DISTINCT Renk FROM GKK_Boya Where Renk not like ''";
                komut9.Connection = baglanti9;
                komut9.CommandType = CommandType.Text;
                baglanti9.Open();
                SqlDataReader rdr9 = komut9.ExecuteReader();

                while (rdr9.Read())
                {
                    BaskiRengi.Items.Add(rdr9["Renk"]);
                }
                baglanti9.Close();
                // Static flag that other forms can read; the user login sets it back to false.
                AnaForm.activeadmin = true;
                UpdateTimer_Tick(sender, e); // fills the to-do grid too, which the loads above leave empty
                kullanici = yetkilika.Text;
                // The log connection opens the Yonerge catalog, but the INSERT names its target
                // with a three-part name, so the row lands in the LOGGER table of the production
                // catalog. Style 113 turns the server time into text (day, month name, year, then
                // time with milliseconds) before it is stored in Tarih.
                SqlConnection baglanti7 = new SqlConnection("Data Source="+AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                if (baglanti7.State == System.Data.ConnectionState.Open){ baglanti7.Close(); }
                SqlCommand komut7 = new SqlCommand();
                komut7.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Yönetici olarak Serigrafi prosesine giriş yapıldı.',convert(varchar, getdate(), 113))";
                komut7.Parameters.AddWithValue("@kullanici", kullanici);
                komut7.Connection = baglanti7;
                if (baglanti7.State == ConnectionState.Closed) { baglanti7.Open(); }
                komut7.ExecuteNonQuery();
                baglanti7.Close();
            }
            else
            { //Yönetici Şifresi Hatalı...
                // On a failed admin login the form shows a warning, keeps the group boxes locked
                // and still writes a failed-attempt row to LOGGER under the typed name.
                MessageBox.Show("Kullanıcı Adı veya Şifre Yanlış!", "Kullanıcı Girişi", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                UretimBox.Enabled = false;
                BakimBox.Enabled = false;
                DetayBox.Enabled = false;
                IletisimPanel.Enabled = false;
                kullanici = yetkilika.Text;
                SqlConnection baglanti7 = new SqlConnection("Data Source="+AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                if (baglanti7.State == System.Data.ConnectionState.Open) { baglanti7.Close(); }
                SqlCommand komut7 = new SqlCommand();
                komut7.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Yönetici olarak Serigrafi prosesine hatalı giriş yapıldı.',convert(varchar, getdate(), 113))";
                komut7.Parameters.AddWithValue("@kullanici", kullanici);
                komut7.Connection = baglanti7;
                if (baglanti7.State == ConnectionState.Closed) { baglanti7.Open(); }
                komut7.ExecuteNonQuery();
                baglanti7.Close();
            }
            // Runs after either branch. It closes the credential connection and clears only ka and
            // pw, the user-login boxes, so the admin boxes keep what was typed.
            yetki.Close();
            ka.Text = null; pw.Text = null;

            // Runs after both branches, so the glass-code list is filled even after a failed
            // login. It always uses the process account and clears comboBox2 first, so repeated
            // attempts do not stack duplicate codes.
            SqlConnection baglanti2 = new SqlConnection();
            baglanti2.ConnectionString = "Data Source="+AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
            SqlCommand komut = new SqlCommand();
            komut.CommandText = "SELECT * FROM CamOzellikleri";
            komut.Connection = baglanti2;
            komut.CommandType = CommandType.Text;
            baglanti2.Open();
            SqlDataReader rdr = komut.ExecuteReader();

            comboBox2.Items.Clear();
            while (rdr.Read())
            {
                comboBox2.Items.Add(rdr["CamKodu"]);
            }
            baglanti2.Close();
        }

        /// <summary>
        /// User login, for which the account must have bolum='Serigrafi'. Every query runs with the
        /// process account except the LOGGER writes, which use the AnaForm.DATABASEID account. The
        /// flow otherwise mirrors loginyetkili_Click, but disables radioButton3 and sets
        /// AnaForm.activeadmin to false.
        /// </summary>
        private void loginuser_Click(object sender, EventArgs e)
        {
               
            SqlConnection user;
            String sqluser = "SELECT * FROM UserLogInfo where UserName=@user and UserPassword=@pass and bolum='Serigrafi'";
            // The credential check itself uses the process account, unlike the admin path, which
            // checks with the AnaForm.DATABASEID account.
            user = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=User;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            SqlCommand uyeuser = new SqlCommand(sqluser, user);
            uyeuser.Parameters.AddWithValue("@user", ka.Text);
            uyeuser.Parameters.AddWithValue("@pass", pw.Text);
            user.Open();
            if (uyeuser.ExecuteReader().Read())
            {
                LoginScreen.Enabled = false; LoginScreen.Visible = false; loginprofile.Enabled = false; loginprofile.Visible = false; kgirisi.Enabled = false; kgirisi.Visible = false; ka.Enabled = false; ka.Visible = false; pw.Enabled = false; pw.Visible = false; loginuser.Enabled = false; loginuser.Visible = false;
                // radioButton3 stays locked for ordinary users; only the admin login enables it.
                radioButton3.Enabled = false;
                AnaForm.activeadmin = false;
                butoniptalet = 1;
                UretimBox.Enabled = true;
                BakimBox.Enabled = true;
                DetayBox.Enabled = true;
                IletisimPanel.Enabled = true;
                SqlConnection baglanti = new SqlConnection("Data Source="+AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                SqlDataAdapter adaptor = new SqlDataAdapter("SELECT Serigrafi_Uretim.Kullanici,Serigrafi_Uretim.ID,Serigrafi_Uretim.Tarih,Serigrafi_Uretim.IsEmri, IsEmri.UrunKodu, Serigrafi_Uretim.BaskiRengi, Serigrafi_Uretim.BaskiKalinlik,Serigrafi_Uretim.BoyaPartiNO,Serigrafi_Uretim.Uretim_Adedi,Serigrafi_Uretim.Fire_Adedi,Serigrafi_Uretim.Fire_Kodu,Serigrafi_Uretim.UretimM2,Serigrafi_Uretim.FireM2 FROM IsEmri RIGHT JOIN Serigrafi_Uretim ON IsEmri.IsEmri = Serigrafi_Uretim.IsEmri WHERE Serigrafi_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Serigrafi_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", baglanti);
                DataSet set = new DataSet();
                baglanti.Open();
                adaptor.Fill(set, "Serigrafi_Uretim");
                dataGridView1.DataSource = set.Tables["Serigrafi_Uretim"];
                baglanti.Close();

                // Uses the same red marking as the admin login: any row with Fire_Adedi of 1 or
                // more turns red, and the last grid row is skipped.
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {
                    Application.DoEvents();
                    DataGridViewCellStyle stil = new DataGridViewCellStyle();
                    if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                    {
                        stil.BackColor = Color.Red;
                    }
                    dataGridView1.Rows[i].DefaultCellStyle = stil;


                }
                // Here stock loads before the guidelines, the reverse of the admin order. Each
                // fill uses its own DataSet and grid, so the order does not change what the grids
                // show.
                SqlDataAdapter adaptor5 = new SqlDataAdapter("SELECT Serigrafi_Stok.Kullanici,Serigrafi_Stok.Tarih,Serigrafi_Stok.IsEmri,IsEmri.UrunKodu,Serigrafi_Stok.Adet FROM IsEmri RIGHT JOIN Serigrafi_Stok ON IsEmri.IsEmri = Serigrafi_Stok.IsEmri", baglanti);
                DataSet set5 = new DataSet();
                baglanti.Open();
                adaptor5.Fill(set5, "Serigrafi_Stok");
                dataGridView4.DataSource = set5.Tables["Serigrafi_Stok"];
                baglanti.Close();
                SqlConnection yonerge;
                yonerge = new SqlConnection("Data Source="+AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                SqlDataAdapter y = new SqlDataAdapter("SELECT * FROM Serigrafi_Yonerge", yonerge);
                System.Data.DataSet yt = new System.Data.DataSet();
                yonerge.Open();
                y.Fill(yt, "Serigrafi_Yonerge");
                dataGridView3.DataSource = yt.Tables["Serigrafi_Yonerge"];
                yonerge.Close();
                SqlConnection baglanti1 = new SqlConnection("Data Source="+AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                SqlDataAdapter adaptor1 = new SqlDataAdapter("SELECT * FROM Serigrafi_MesajIstekBildiri", baglanti1);
                DataSet set1 = new DataSet();
                baglanti1.Open();
                adaptor1.Fill(set1, "Serigrafi_MesajIstekBildiri");
                dataGridView2.DataSource = set1.Tables["Serigrafi_MesajIstekBildiri"];
                baglanti1.Close();

                SqlConnection baglanti4 = new SqlConnection();
                baglanti4.ConnectionString = "Data Source="+AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                SqlCommand komut4 = new SqlCommand();
                komut4.CommandText = "SELECT * FROM HataKodlari WHERE Serigrafi=1";
                komut4.Connection = baglanti4;
                komut4.CommandType = CommandType.Text;
                baglanti4.Open();
                SqlDataReader rdr4 = komut4.ExecuteReader();

                while (rdr4.Read())
                {
                    firekodu.Items.Add(rdr4["HataKodu"] + " - " + rdr4["HataAdi"] + " : " + rdr4["HataAciklama"]);
                }


                baglanti4.Close();
                SqlConnection baglanti8 = new SqlConnection();
                baglanti8.ConnectionString = "Data Source="+AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                SqlCommand komut8 = new SqlCommand();
                komut8.CommandText = "SELECT DISTINCT LotNO FROM GKK_Boya";
                komut8.Connection = baglanti8;
                komut8.CommandType = CommandType.Text;
                baglanti8.Open();
                SqlDataReader rdr8 = komut8.ExecuteReader();

                while (rdr8.Read())
                {
                    Boyapartino.Items.Add(rdr8["LotNO"]);
                }
                baglanti8.Close();

                SqlConnection baglanti9 = new SqlConnection();
                baglanti9.ConnectionString = "Data Source="+AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                SqlCommand komut9 = new SqlCommand();
                komut9.CommandText = "SELECT DISTINCT Renk FROM GKK_Boya Where Renk not like ''";
                komut9.Connection = baglanti9;
                komut9.CommandType = CommandType.Text;
                baglanti9.Open();
                SqlDataReader rdr9 = komut9.ExecuteReader();

                while (rdr9.Read())
                {
                    BaskiRengi.Items.Add(rdr9["Renk"]);
                }
                baglanti9.Close();
                UpdateTimer_Tick(sender, e); // fills the to-do grid too, which the loads above leave empty

                // The name comes from the user box ka, which is cleared after the branch, so this
                // is the only point where the typed name is kept.
                kullanici = ka.Text;
                // Even for a user login, the LOGGER write connects with the AnaForm.DATABASEID
                // account rather than the process account used above.
                SqlConnection baglanti7 = new SqlConnection("Data Source="+AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                if (baglanti7.State == System.Data.ConnectionState.Open) { baglanti7.Close(); }
                SqlCommand komut7 = new SqlCommand();
                komut7.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Kullanıcı olarak Serigrafi prosesine giriş yapıldı.',convert(varchar, getdate(), 113))";
                komut7.Parameters.AddWithValue("@kullanici", kullanici);
                komut7.Connection = baglanti7;
                if (baglanti7.State == ConnectionState.Closed) { baglanti7.Open(); }
                komut7.ExecuteNonQuery();
                baglanti7.Close();
            }
            else
            {
                // On a failed user login the form warns, keeps the work boxes locked and logs the
                // attempt under the typed name, the same as the admin failure path.
                MessageBox.Show("Kullanıcı Adı veya Şifre Yanlış!", "Kullanıcı Girişi", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                UretimBox.Enabled = false;
                BakimBox.Enabled = false;
                DetayBox.Enabled = false;
                IletisimPanel.Enabled = false;
                kullanici = ka.Text;
                SqlConnection baglanti7 = new SqlConnection("Data Source="+AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                if (baglanti7.State == System.Data.ConnectionState.Open) { baglanti7.Close(); }
                SqlCommand komut7 = new SqlCommand();
                komut7.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Kullanıcı olarak Serigrafi prosesine hatalı giriş yapıldı.',convert(varchar, getdate(), 113))";
                komut7.Parameters.AddWithValue("@kullanici", kullanici);
                komut7.Connection = baglanti7;
                if (baglanti7.State == ConnectionState.Closed) { baglanti7.Open(); }
                komut7.ExecuteNonQuery();
                baglanti7.Close();
            }
            // Closes the credential connection and blanks ka and pw, so the next attempt starts
            // with empty boxes.
            user.Close();
            ka.Text = null; pw.Text = null;


            SqlConnection baglanti2 = new SqlConnection();
            baglanti2.ConnectionString = "Data Source="+AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
            SqlCommand komut = new SqlCommand();
            komut.CommandText = "SELECT * FROM CamOzellikleri";
            komut.Connection = baglanti2;
            komut.CommandType = CommandType.Text;
            baglanti2.Open();
            SqlDataReader rdr = komut.ExecuteReader();

            comboBox2.Items.Clear();
            while (rdr.Read())
            {
                comboBox2.Items.Add(rdr["CamKodu"]);
            }
            baglanti2.Close();

        }


        /// <summary>
        /// Switches to the user login by showing and enabling ka, pw and loginuser and by hiding
        /// and disabling the admin name, password and button. loginprofile and kgirisi only have
        /// their visibility changed here, not their enabled state.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            loginprofiley.Visible = false; ygirisi.Visible = false; yetkilika.Enabled = false; yetkilika.Visible = false; yetkilipw.Enabled = false; yetkilipw.Visible = false; loginyetkili.Enabled = false; loginyetkili.Visible = false; loginprofile.Visible = true; kgirisi.Visible = true; ka.Enabled = true; ka.Visible = true; pw.Enabled = true; pw.Visible = true; loginuser.Enabled = true; loginuser.Visible = true;
           
        }

        /// <summary>
        /// The reverse of button14_Click: it shows and enables the admin name, password and login
        /// button and hides and disables the user ones.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            loginprofiley.Visible = true; ygirisi.Visible = true; yetkilika.Enabled = true; yetkilika.Visible = true; yetkilipw.Enabled = true; yetkilipw.Visible = true; loginyetkili.Enabled = true; loginyetkili.Visible = true; loginprofile.Visible = false; kgirisi.Visible = false; ka.Enabled = false; ka.Visible = false; pw.Enabled = false; pw.Visible = false; loginuser.Enabled = false; loginuser.Visible = false;
        }
    }
}
