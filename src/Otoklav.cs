/*
 * Runs a station form where a user or an admin logs in against the UserLogInfo table; on a match
 * the form hides its login controls, unlocks UretimBox, BakimBox, DetayBox and IletisimPanel, and
 * fills its grids and lists from SQL Server. Both login handlers work in the same order: check the
 * credentials with a parameterized query, toggle the controls, load today's otoklav_Uretim rows,
 * then otoklav_Stok, otoklav_Yonerge and otoklav_MesajIstekBildiri, fill the firekodu list, call
 * button11_Click, and insert a LOGGER row. Whether or not the login matched, both login handlers
 * then clear their input boxes and reload comboBox2 from CamOzellikleri. The static fields
 * butoniptalet and kullanici, together with AnaForm.activeadmin, hold the login result outside the
 * handlers. The two radio button handlers refill the otoklav_Uretim grid for today or for the
 * previous day and paint red every row whose Fire_Adedi is at least 1.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using VeltaFen._2_MirotecGlassProgram.Forms;
using QRCoder;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class Otoklav : Form
    {
        /// <summary>
        /// Set once when the form object is constructed and never refreshed by the code here, so it
        /// keeps that moment for the whole life of the form.
        /// </summary>
        DateTime tarih = DateTime.Now;
        int bakimbaslasayac = 1;
        /// <summary>
        /// Static, so one value is shared by every Otoklav instance and can be read without a form
        /// reference; both login handlers set it to 1 on a match, and nothing here sets it back to
        /// 0.
        /// </summary>
        public static int butoniptalet = 0;
        /// <summary>
        /// Static name from the last login attempt on this form. It is set on both matched and
        /// failed attempts, just before the LOGGER insert that records it, so after a failed
        /// attempt it holds the rejected name.
        /// </summary>
        public static string kullanici;

        /// <summary>
        /// Control fields used by the handlers below: the login handlers switch Enabled and Visible
        /// on LoginScreen and on the ka/pw and yetkilika/yetkilipw boxes, and only a matched login
        /// enables UretimBox, BakimBox, DetayBox and IletisimPanel.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBox19;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.GroupBox DetayBox;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox UretimBox;
        private System.Windows.Forms.ComboBox firekodu;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button EkleButon;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox fireadedi;
        private System.Windows.Forms.TextBox uretimadedi;
        private System.Windows.Forms.TextBox isemri;
        private System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabControl tabControl1;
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
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.GroupBox IletisimPanel;
        private System.Windows.Forms.Button ygirisi;
        private System.Windows.Forms.Button loginyetkili;
        private System.Windows.Forms.Panel LoginScreen;
        private System.Windows.Forms.TextBox yetkilipw;
        private System.Windows.Forms.TextBox yetkilika;
        private System.Windows.Forms.Button loginprofiley;
        private System.Windows.Forms.Button kgirisi;
        private System.Windows.Forms.Button loginuser;
        private System.Windows.Forms.TextBox pw;
        private System.Windows.Forms.TextBox ka;
        private System.Windows.Forms.Button loginprofile;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.GroupBox BakimBox;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox yenidenislem;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Timer UpdateTimer;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridView dataGridView4;
        private System.Windows.Forms.DataGridView dataGridView5;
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
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button button23;


        public Otoklav()
        {
            InitializeComponent();
        }

        private void login_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Switches the login area to the user form: the admin name, password and button are hidden
        /// and disabled, and ka, pw and loginuser are shown and enabled. button15_Click is the
        /// exact mirror of this handler, so when a control is added to either login form, both
        /// handlers must be updated together.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            loginprofiley.Visible = false;
            ygirisi.Visible = false;
            yetkilika.Enabled = false;
            yetkilika.Visible = false;
            yetkilipw.Enabled = false;
            yetkilipw.Visible = false;
            loginyetkili.Enabled = false;
            loginyetkili.Visible = false;

            loginprofile.Visible = true;
            kgirisi.Visible = true;
            ka.Enabled = true;
            ka.Visible = true;
            pw.Enabled = true;
            pw.Visible = true;
            loginuser.Enabled = true;
            loginuser.Visible = true;
        }

        /// <summary>
        /// Mirror of button14_Click: shows and enables the admin login controls and hides and
        /// disables the user ones.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            loginprofiley.Visible = true;
            ygirisi.Visible = true;
            yetkilika.Enabled = true;
            yetkilika.Visible = true;
            yetkilipw.Enabled = true;
            yetkilipw.Visible = true;
            loginyetkili.Enabled = true;
            loginyetkili.Visible = true;

            loginprofile.Visible = false;
            kgirisi.Visible = false;
            ka.Enabled = false;
            ka.Visible = false;
            pw.Enabled = false;
            pw.Visible = false;
            loginuser.Enabled = false;
            loginuser.Visible = false;
        }

        /// <summary>
        /// User (non-admin) login. For a match, the name, the password and bolum='otoklav' must all
        /// agree, so an account from another bolum is rejected here even when its password is
        /// right.
        /// </summary>
        private void loginuser_Click(object sender, EventArgs e)
        {
            SqlConnection bagla;
            // @user and @pass are bound below from ka and pw as parameters, so the typed text is
            // never spliced into the SQL.
            string sorgu = "SELECT * FROM UserLogInfo where UserName=@user and UserPassword=@pass and bolum='otoklav'";
            // The credential check uses the process account (DATABASEPROSESID) on the User
            // catalog; the LOGGER write further down uses the DATABASEID account instead.
            bagla = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=User;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            SqlCommand kmt = new SqlCommand(sorgu, bagla);
            kmt.Parameters.AddWithValue("@user", ka.Text);
            kmt.Parameters.AddWithValue("@pass", pw.Text);
            bagla.Open();
            // Read() is true when at least one row matches. No column of that row is read, so only
            // whether a match exists decides which branch runs.
            if (kmt.ExecuteReader().Read())
            {
                LoginScreen.Enabled = false;
                LoginScreen.Visible = false;
                loginprofile.Enabled = false;
                loginprofile.Visible = false;
                kgirisi.Enabled = false;
                kgirisi.Visible = false;
                ka.Enabled = false;
                ka.Visible = false;
                pw.Enabled = false;
                pw.Visible = false;
                loginuser.Enabled = false;
                loginuser.Visible = false;
                // For a user login radioButton3 stays disabled and the shared AnaForm.activeadmin
                // flag is set to false; only loginyetkili_Click enables radioButton3 and sets the
                // flag to true.
                radioButton3.Enabled = false;
                AnaForm.activeadmin = false;
                butoniptalet = 1;
                UretimBox.Enabled = true;
                BakimBox.Enabled = true;
                DetayBox.Enabled = true;
                IletisimPanel.Enabled = true;

                //// OTOKLAV
                SqlConnection baglan = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                // Picks otoklav_Uretim rows whose Tarih is after today's midnight and before
                // tomorrow's midnight (GETDATE()+1 adds a day before the DATE cast drops the
                // time), with the newest ID first. Both bounds are strict, so a row stamped
                // exactly at midnight falls outside this window and outside the previous-day
                // window too. The RIGHT JOIN keeps every otoklav_Uretim row even when no IsEmri
                // row matches, and UrunKodu then comes back NULL.
                SqlDataAdapter adap = new SqlDataAdapter("SELECT otoklav_Uretim.Kullanici,otoklav_Uretim.ID,otoklav_Uretim.Tarih,otoklav_Uretim.IsEmri, IsEmri.UrunKodu,otoklav_Uretim.Yeniden_Islem_Adedi,otoklav_Uretim.Uretim_Adedi,otoklav_Uretim.Fire_Adedi,otoklav_Uretim.Fire_Kodu,otoklav_Uretim.UretimM2,otoklav_Uretim.FireM2 FROM IsEmri RIGHT JOIN otoklav_Uretim ON IsEmri.IsEmri = otoklav_Uretim.IsEmri WHERE otoklav_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND otoklav_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", baglan);
                DataSet ds = new DataSet();
                baglan.Open();
                // Fill stores the result as a table named otoklav_Uretim inside ds, and the next
                // line looks it up by that same name to bind the grid.
                adap.Fill(ds, "otoklav_Uretim");
                dataGridView1.DataSource = ds.Tables["otoklav_Uretim"];
                baglan.Close();
                // The loop stops one short of Rows.Count, so the last grid row is never converted
                // or styled. When the grid allows adding rows, that last row is the empty new-row
                // line.
                for (int i = 0; i < (dataGridView1.Rows.Count - 1); ++i)
                {
                    // DoEvents handles pending window messages between rows, so the form keeps
                    // repainting while a long list is styled.
                    Application.DoEvents();
                    // A fresh style for each row means a row whose Fire_Adedi is 0 gets default
                    // colours instead of keeping a red set earlier. For example, Fire_Adedi 2
                    // turns the row red, and 0 leaves the row plain.
                    DataGridViewCellStyle style = new DataGridViewCellStyle();
                    if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                    {
                        style.BackColor = Color.Red;
                    }
                    dataGridView1.Rows[i].DefaultCellStyle = style;
                }
                //Stok Tablo
                SqlDataAdapter adp = new SqlDataAdapter("SELECT otoklav_Stok.Kullanici,otoklav_Stok.Tarih,otoklav_Stok.IsEmri,IsEmri.UrunKodu,otoklav_Stok.Adet FROM IsEmri RIGHT JOIN otoklav_Stok ON IsEmri.IsEmri = otoklav_Stok.IsEmri", baglan);
                DataSet dt = new DataSet();
                baglan.Open();
                adp.Fill(dt, "otoklav_Stok");
                dataGridView4.DataSource = dt.Tables["otoklav_Stok"];
                baglan.Close();
                //YÖNERGE
                SqlConnection baglan2 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                SqlDataAdapter adap2 = new SqlDataAdapter("SELECT * FROM otoklav_Yonerge", baglan2);
                DataSet ds2 = new DataSet();
                baglan2.Open();
                adap2.Fill(ds2, "otoklav_Yonerge");
                dataGridView3.DataSource = ds2.Tables["otoklav_Yonerge"];
                baglan2.Close();
                //MesajIstekBildiri
                SqlConnection baglanMIB = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                SqlDataAdapter adapMIB = new SqlDataAdapter("SELECT * FROM otoklav_MesajIstekBildiri", baglanMIB);
                DataSet dsMIB = new DataSet();
                baglanMIB.Open();
                adapMIB.Fill(dsMIB, "otoklav_MesajIstekBildiri");
                dataGridView2.DataSource = dsMIB.Tables["otoklav_MesajIstekBildiri"];
                baglanMIB.Close();

                SqlConnection baglandKodu;
                baglandKodu = new SqlConnection();
                baglandKodu.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                SqlCommand komut = new SqlCommand();
                // Only HataKodlari rows flagged otoklav=1 are offered. Each becomes one firekodu
                // item joined as "HataKodu - HataAdi : HataAciklama"; for example, code 12 with
                // name A and description B gives "12 - A : B".
                komut.CommandText = "SELECT * FROM HataKodlari WHERE otoklav=1";
                komut.Connection = baglandKodu;
                komut.CommandType = CommandType.Text;
                baglandKodu.Open();
                SqlDataReader oku = komut.ExecuteReader();
                while (oku.Read())
                {
                    firekodu.Items.Add(oku["HataKodu"] + " - " + oku["HataAdi"] + " : " + oku["HataAciklama"]);
                }
                baglandKodu.Close();
                button11_Click(sender, e); // fills the to-do list too, which the loads above leave empty

                // The name is copied from ka here, before ka.Text is cleared after the branch, so
                // that the logged name is the one that was typed.
                kullanici = ka.Text;
                // The log connection opens the Yonerge catalog with the DATABASEID account. The
                // INSERT names LOGGER with a three-part name, so the row is written to dbo.LOGGER
                // in the other catalog.
                SqlConnection baglantiLogger = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                if (baglantiLogger.State == ConnectionState.Open)
                {
                    baglantiLogger.Close();
                }
                SqlCommand komutLogger = new SqlCommand();
                // The description is fixed text. The time is taken on the server with GETDATE()
                // and stored as text through CONVERT to varchar.
                komutLogger.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Kullanıcı olarak Otoklav prosesine giriş yapıldı.',convert(varchar, getdate(), 113))";
                // With AddWithValue, a plain null would leave the parameter without a value and
                // the command would fail. A null name is therefore sent as DBNull, which stores
                // SQL NULL.
                komutLogger.Parameters.AddWithValue("@kullanici", (object)kullanici ?? DBNull.Value);
                komutLogger.Connection = baglantiLogger;
                if (baglantiLogger.State == ConnectionState.Closed)
                {
                    baglantiLogger.Open();
                }
                komutLogger.ExecuteNonQuery();
                baglantiLogger.Close();
            }
            else
            {
                // On a failed match the work panels are explicitly disabled. The attempt is still
                // written to LOGGER, with its own description and the rejected name.
                MessageBox.Show("Kullanıcı Adı veya Şifre Yanlış!", "Kullanıcı Girişi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                UretimBox.Enabled = false;
                BakimBox.Enabled = false;
                DetayBox.Enabled = false;
                IletisimPanel.Enabled = false;

                kullanici = ka.Text;
                SqlConnection baglantiLogger = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                if (baglantiLogger.State == ConnectionState.Open)
                {
                    baglantiLogger.Close();
                }
                SqlCommand komutLogger = new SqlCommand();
                komutLogger.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Kullanıcı olarak Otoklav prosesine hatalı giriş yapıldı.',convert(varchar, getdate(), 113))";
                komutLogger.Parameters.AddWithValue("@kullanici", (object)kullanici ?? DBNull.Value);
                komutLogger.Connection = baglantiLogger;
                if (baglantiLogger.State == ConnectionState.Closed)
                {
                    baglantiLogger.Open();
                }
                komutLogger.ExecuteNonQuery();
                baglantiLogger.Close();
            }
            // Runs after either branch: the credential connection is closed, the name and password
            // boxes are emptied, and the CamOzellikleri codes are loaded. comboBox2 is therefore
            // refilled even after a failed login.
            bagla.Close();
            ka.Text = null;
            pw.Text = null;
            SqlConnection baglanCam;
            baglanCam = new SqlConnection();
            baglanCam.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
            SqlCommand komutCam = new SqlCommand();
            komutCam.CommandText = "SELECT * FROM CamOzellikleri";
            komutCam.Connection = baglanCam;
            komutCam.CommandType = CommandType.Text;
            baglanCam.Open();
            SqlDataReader okuCam = komutCam.ExecuteReader();
            // Clearing first keeps repeated login clicks from stacking duplicate CamKodu entries
            // in comboBox2.
            comboBox2.Items.Clear();
            while (okuCam.Read())
            {
                comboBox2.Items.Add(okuCam["CamKodu"]);
            }
            baglanCam.Close();
        }
        //YÖNETİCİ GİRİŞİ
        private void loginyetkili_Click(object sender, EventArgs e)
        {
            // Admin login, in the same order as loginuser_Click. The differences: a match needs
            // yetki='admin' rather than bolum='otoklav', the User catalog is reached with the
            // DATABASEID account, and on success radioButton3 is enabled and AnaForm.activeadmin
            // is set to true.
            SqlConnection bagla;
            string sorgu = "SELECT * FROM UserLogInfo where UserName=@user and UserPassword=@pass and yetki='admin'";
            bagla = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=User;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
            SqlCommand kmt = new SqlCommand(sorgu, bagla);
            kmt.Parameters.AddWithValue("@user", yetkilika.Text);
            kmt.Parameters.AddWithValue("@pass", yetkilipw.Text);
            bagla.Open();
            // As in the user login, only the existence of a matching row decides the branch; the
            // row's columns are never read.
            if (kmt.ExecuteReader().Read())
            {
                LoginScreen.Enabled = false;
                LoginScreen.Visible = false;
                loginprofile.Enabled = false;
                loginprofile.Visible = false;
                kgirisi.Enabled = false;
                kgirisi.Visible = false;
                ka.Enabled = false;
                ka.Visible = false;
                pw.Enabled = false;
                pw.Visible = false;
                loginuser.Enabled = false;
                loginuser.Visible = false;
                butoniptalet = 1;
                // radioButton3 is enabled only on this admin path; a user login leaves it
                // disabled.
                radioButton3.Enabled = true;

                UretimBox.Enabled = true;
                BakimBox.Enabled = true;
                DetayBox.Enabled = true;
                IletisimPanel.Enabled = true;
                SqlConnection baglan = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                // This is the same query as in loginuser_Click and radioButton1_Click. A column
                // change has to be made in all three places, or dataGridView1 will show different
                // columns depending on which handler filled it last.
                SqlDataAdapter adap = new SqlDataAdapter("SELECT otoklav_Uretim.Kullanici,otoklav_Uretim.ID,otoklav_Uretim.Tarih,otoklav_Uretim.IsEmri, IsEmri.UrunKodu,otoklav_Uretim.Yeniden_Islem_Adedi,otoklav_Uretim.Uretim_Adedi,otoklav_Uretim.Fire_Adedi,otoklav_Uretim.Fire_Kodu,otoklav_Uretim.UretimM2,otoklav_Uretim.FireM2 FROM IsEmri RIGHT JOIN otoklav_Uretim ON IsEmri.IsEmri = otoklav_Uretim.IsEmri WHERE otoklav_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND otoklav_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", baglan);
                DataSet ds = new DataSet();
                baglan.Open();
                adap.Fill(ds, "otoklav_Uretim");
                dataGridView1.DataSource = ds.Tables["otoklav_Uretim"];
                baglan.Close();
                // Same styling pass as in the user login: every row except the last gets a fresh
                // style, and the style is red when Fire_Adedi is at least 1.
                for (int i = 0; i < (dataGridView1.Rows.Count - 1); ++i)
                {
                    Application.DoEvents();
                    DataGridViewCellStyle style = new DataGridViewCellStyle();
                    if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                    {
                        style.BackColor = Color.Red;
                    }
                    dataGridView1.Rows[i].DefaultCellStyle = style;
                }
                //Stok Tablo
                SqlDataAdapter adp = new SqlDataAdapter("SELECT otoklav_Stok.Kullanici,otoklav_Stok.Tarih,otoklav_Stok.IsEmri,IsEmri.UrunKodu,otoklav_Stok.Adet FROM IsEmri RIGHT JOIN otoklav_Stok ON IsEmri.IsEmri = otoklav_Stok.IsEmri", baglan);
                DataSet dt = new DataSet();
                baglan.Open();
                adp.Fill(dt, "otoklav_Stok");
                dataGridView4.DataSource = dt.Tables["otoklav_Stok"];
                baglan.Close();
                //YÖNERGE
                SqlConnection baglan2 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                SqlDataAdapter adap2 = new SqlDataAdapter("SELECT * FROM otoklav_Yonerge", baglan2);
                DataSet ds2 = new DataSet();
                baglan2.Open();
                adap2.Fill(ds2, "otoklav_Yonerge");
                dataGridView3.DataSource = ds2.Tables["otoklav_Yonerge"];
                baglan2.Close();
                //MesajIstekBildiri
                SqlConnection baglanMIB = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                SqlDataAdapter adapMIB = new SqlDataAdapter("SELECT * FROM otoklav_MesajIstekBildiri", baglanMIB);
                DataSet dsMIB = new DataSet();
                baglanMIB.Open();
                adapMIB.Fill(dsMIB, "otoklav_MesajIstekBildiri");
                dataGridView2.DataSource = dsMIB.Tables["otoklav_MesajIstekBildiri"];
                baglanMIB.Close();
                SqlConnection baglanKodu;
                baglanKodu = new SqlConnection();
                baglanKodu.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                SqlCommand komut = new SqlCommand();
                // The same otoklav=1 filter and item format as in the user login. Whatever items
                // firekodu already holds stay in place, and the new ones are added after them.
                komut.CommandText = "SELECT * FROM HataKodlari WHERE otoklav=1";
                komut.Connection = baglanKodu;
                komut.CommandType = CommandType.Text;
                baglanKodu.Open();
                SqlDataReader oku = komut.ExecuteReader();
                while (oku.Read())
                {
                    firekodu.Items.Add(oku["HataKodu"] + " - " + oku["HataAdi"] + " : " + oku["HataAciklama"]);
                }
                baglanKodu.Close();
                button11_Click(sender, e); // fills the to-do list too, which the loads above leave empty
                // The admin flag is set only after every load above has finished. If any of those
                // calls throws, the method stops before this line and the flag keeps its earlier
                // value.
                AnaForm.activeadmin = true;

                //kullanıcı olarak kullanıcı adını tutarız
                kullanici = yetkilika.Text;
                // The admin entry goes to the same LOGGER table through the DATABASEID account.
                // Only the description text differs from the user entry, and the name comes from
                // yetkilika.
                SqlConnection baglantiLogger = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                if (baglantiLogger.State == ConnectionState.Open)
                {
                    baglantiLogger.Close();
                }
                SqlCommand komutLogger = new SqlCommand();
                komutLogger.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Yönetici olarak Otoklav prosesine giriş yapıldı.',convert(varchar, getdate(), 113))";
                komutLogger.Parameters.AddWithValue("@kullanici", (object)kullanici ?? DBNull.Value);
                komutLogger.Connection = baglantiLogger;
                if (baglantiLogger.State == ConnectionState.Closed)
                {
                    baglantiLogger.Open();
                }
                komutLogger.ExecuteNonQuery();
                baglantiLogger.Close();
            }
            else
            {
                // On a failed admin match the panels are disabled and the attempt is logged with
                // the admin-specific failure text.
                MessageBox.Show("Kullanıcı Adı veya Şifre Yanlış!", "Kullanıcı Girişi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                UretimBox.Enabled = false;
                BakimBox.Enabled = false;
                DetayBox.Enabled = false;
                IletisimPanel.Enabled = false;

                kullanici = yetkilika.Text;
                SqlConnection baglantiLogger = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                if (baglantiLogger.State == ConnectionState.Open)
                {
                    baglantiLogger.Close();
                }
                SqlCommand komutLogger = new SqlCommand();
                komutLogger.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Yönetici olarak Otoklav prosesine hatalı giriş yapıldı.',convert(varchar, getdate(), 113))";
                komutLogger.Parameters.AddWithValue("@kullanici", (object)kullanici ?? DBNull.Value);
                komutLogger.Connection = baglantiLogger;
                if (baglantiLogger.State == ConnectionState.Closed)
                {
                    baglantiLogger.Open();
                }
                komutLogger.ExecuteNonQuery();
                baglantiLogger.Close();
            }
            // Shared tail, as in loginuser_Click: close the credential connection, empty yetkilika
            // and yetkilipw, and reload comboBox2 from CamOzellikleri whether or not the login
            // matched.
            bagla.Close();
            yetkilika.Text = null;
            yetkilipw.Text = null;
            SqlConnection baglanCam;
            baglanCam = new SqlConnection();
            baglanCam.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
            SqlCommand komutCam = new SqlCommand();
            komutCam.CommandText = "SELECT * FROM CamOzellikleri";
            komutCam.Connection = baglanCam;
            komutCam.CommandType = CommandType.Text;
            baglanCam.Open();
            SqlDataReader okuCam = komutCam.ExecuteReader();
            comboBox2.Items.Clear();
            while (okuCam.Read())
            {
                comboBox2.Items.Add(okuCam["CamKodu"]);
            }
            baglanCam.Close();
        }

        /// <summary>
        /// Reloads dataGridView1 with the same today window and columns that the login handlers
        /// use, and then repaints the rows.
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            //Bugüne Ait Tablo
            SqlConnection baglan = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            SqlDataAdapter adap = new SqlDataAdapter("SELECT otoklav_Uretim.Kullanici,otoklav_Uretim.ID,otoklav_Uretim.Tarih,otoklav_Uretim.IsEmri, IsEmri.UrunKodu,otoklav_Uretim.Yeniden_Islem_Adedi,otoklav_Uretim.Uretim_Adedi,otoklav_Uretim.Fire_Adedi,otoklav_Uretim.Fire_Kodu,otoklav_Uretim.UretimM2,otoklav_Uretim.FireM2 FROM IsEmri RIGHT JOIN otoklav_Uretim ON IsEmri.IsEmri = otoklav_Uretim.IsEmri WHERE otoklav_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND otoklav_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", baglan);
            DataSet ds = new DataSet();
            baglan.Open();
            adap.Fill(ds, "otoklav_Uretim");
            dataGridView1.DataSource = ds.Tables["otoklav_Uretim"];
            baglan.Close();
            // The loop bound is the same as in the login handlers, so the last grid row is left
            // unstyled here as well.
            for (int i = 0; i < (dataGridView1.Rows.Count - 1); ++i)
            {
                Application.DoEvents();
                // While DoEvents runs, another click can be handled, for example
                // radioButton2_Click rebinding the grid to the previous day's table. This check
                // ends the loop as soon as the grid no longer shows this call's table, so this
                // loop's index is never used to restyle rows of a table it did not load.
                if (dataGridView1.DataSource != ds.Tables["otoklav_Uretim"]) break;
                DataGridViewCellStyle style = new DataGridViewCellStyle();
                if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                {
                    style.BackColor = Color.Red;
                }
                dataGridView1.Rows[i].DefaultCellStyle = style;
            }
        }

        /// <summary>
        /// Same load-and-paint steps as radioButton1_Click, but for the day before today.
        /// </summary>
        private void radioButton2_Click(object sender, EventArgs e)
        {
            //Bir Gün Öncesine ait tablo
            SqlConnection baglan = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            // The window runs from yesterday's midnight (GETDATE()-1 cast to DATE) to today's
            // midnight, and both bounds are strict. Apart from the window, the columns, join and
            // ordering match the today query.
            SqlDataAdapter adap = new SqlDataAdapter("SELECT otoklav_Uretim.Kullanici,otoklav_Uretim.ID,otoklav_Uretim.Tarih,otoklav_Uretim.IsEmri, IsEmri.UrunKodu,otoklav_Uretim.Yeniden_Islem_Adedi,otoklav_Uretim.Uretim_Adedi,otoklav_Uretim.Fire_Adedi,otoklav_Uretim.Fire_Kodu,otoklav_Uretim.UretimM2,otoklav_Uretim.FireM2 FROM IsEmri RIGHT JOIN otoklav_Uretim ON IsEmri.IsEmri = otoklav_Uretim.IsEmri WHERE otoklav_Uretim.Tarih>CONVERT(DATE,GETDATE()-1,104) AND otoklav_Uretim.Tarih<CONVERT(DATE,GETDATE(),104) ORDER BY ID DESC", baglan);
            DataSet ds = new DataSet();
            baglan.Open();
            adap.Fill(ds, "otoklav_Uretim");
            dataGridView1.DataSource = ds.Tables["otoklav_Uretim"];
            baglan.Close();
            for (int i = 0; i < (dataGridView1.Rows.Count - 1); ++i)
            {
                Application.DoEvents();
                // Same guard as in radioButton1_Click: if a click handled during DoEvents rebinds
                // dataGridView1, this loop stops instead of styling the newly bound rows.
                if (dataGridView1.DataSource != ds.Tables["otoklav_Uretim"]) break;
                DataGridViewCellStyle style = new DataGridViewCellStyle();
                if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                {
                    style.BackColor = Color.Red;
                }
                dataGridView1.Rows[i].DefaultCellStyle = style;
            }
        }
    }
}
