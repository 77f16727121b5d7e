/*
 * Runs a Windows Forms screen for the Kesim process that stays locked until someone signs in,
 * either as an administrator through loginyetkili_Click or as a section user through login_Click.
 * A successful sign-in hides the section-user login controls and enables the production,
 * maintenance, detail and communication group boxes. It then fills the grids and combo boxes from
 * SQL Server catalogs, using the server name and credentials held in static AnaForm fields, and
 * writes a row to a log table. Both handlers follow one order: check credentials, load today's
 * production and colour rows that have waste, load the other tables and lists, then log the
 * attempt. Each attempt, successful or not, ends by clearing the credential boxes and reloading
 * comboBox2, while the static fields butoniptalet and kullanici carry the result beyond the form
 * instance.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Net.Mail;
using System.Threading;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing.Printing;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class Kesim : Form
    {
        /// <summary>
        /// Static, so one value is shared by every Kesim instance; it starts at 0 and both login
        /// handlers set it to 1 on a successful sign-in.
        /// </summary>
        public static int butoniptalet = 0;
        public static string kullanici;
        /// <summary>
        /// Captured once, when field initializers run just before the constructor body, so it holds
        /// the moment this form instance was created.
        /// </summary>
        DateTime tarih = DateTime.Now;
        /// <summary>
        /// Instance-level connection, adapter, command builder and data set that login_Click
        /// assigns; because they are fields rather than locals they outlive the handler, and the
        /// builder attached to DAKESIM lets that adapter derive INSERT, UPDATE and DELETE commands
        /// from its SELECT.
        /// </summary>
        SqlConnection SQLBaglantiKESIM;
        SqlDataAdapter DAKESIM;
        SqlCommandBuilder CBKESIM;
        DataSet DSKESIM;
        int bakimbaslasayac = 1;

        private IContainer components;
        private DataGridView dataGridView1;
        private GroupBox UretimBox;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private ComboBox firekodu;
        private TextBox fireadedi;
        private TextBox uretimadedi;
        private TextBox plakaadedi;
        private TextBox isemri;
        private Button button2;
        private Button EkleButon;
        private Button button3;
        private GroupBox BakimBox;
        private RichTextBox richTextBox1;
        private Button button1;
        private TextBox textBox5;
        private Button button4;
        private Label label7;
        private GroupBox DetayBox;
        private Button button5;
        private Label label9;
        private Label label8;
        private GroupBox groupBox1;
        private GroupBox IletisimPanel;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private Button button6;
        private TextBox textBox6;
        private Panel KesimLogin;
        private Button login;
        private TextBox kesimpw;
        private TextBox kesimka;
        private Button loginprofile;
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
        private GroupBox groupBox3;
        private Button button8;
        private Button kgirisi;
        private Button button9;
        private Button button10;
        private TextBox textBox19;
        private TextBox textBox18;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private System.Windows.Forms.Timer timer1;
        private Button ygirisi;
        private Button loginyetkili;
        private TextBox yetkilipw;
        private TextBox yetkilika;
        private Button loginprofiley;
        private DataGridView dataGridView2;
        private DataGridView dataGridView3;
        private RadioButton radioButton7;
        private RadioButton radioButton6;
        private RadioButton radioButton5;
        private RadioButton radioButton4;
        private Panel panel2;
        private Panel panel1;
        private Label label21;
        private Label label20;
        private Label label11;
        private Label label10;
        private TabPage tabPage4;
        private Button button11;
        private Button button12;
        private ComboBox Camtarafi;
        private Label label23;
        private System.Windows.Forms.Timer UpdateTimer;
        private Button button13;
        private Label label26;
        private Label label25;
        private Label label24;
        private DataGridView dataGridView5;
        private DataGridView dataGridView4;
        private TabPage tabPage5;
        private Button button16;
        private Button button17;
        private Button button18;
        private Button button19;
        private Button button20;
        private Button button21;
        private Button button22;
        private RadioButton elilegiris;
        private RadioButton otomatik;
        private Label label28;
        private TextBox textBox2;
        private Label label27;
        private TextBox textBox1;
        private ComboBox LotNO;
        private CheckBox isemriyok;
        private Button button23;

        public Kesim()
        {  
            // InitializeComponent has to run first because it creates the controls; before it the
            // control fields are null and the lines below would throw.
            InitializeComponent();
            // Every working area starts disabled, so nothing can be entered until a login handler
            // enables these boxes.
            UretimBox.Enabled = false;
            BakimBox.Enabled = false;
            DetayBox.Enabled = false;
            IletisimPanel.Enabled = false;
            // button6 starts disabled and is afterwards switched only by textBox6_TextChanged,
            // according to the length of the text.
            button6.Enabled = false;
        }
        private void Kesim_Load(object sender, EventArgs e)
        {
            dataGridView1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; // datagridview1de kolon ortalamak için kullanılıyor
            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;// datagridview1de kolon ortalamak için kullanılıyor
            // Gives the column headers a fixed mid-grey, RGB 165,165,165, in addition to the
            // centring set on the two lines above.
            dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(165, 165, 165);
            
            // The two radio buttons are read once, at load. otomatik disables manual entry of
            // isemri and Camtarafi and disables button2, while elilegiris enables all three. If
            // neither is checked, the designer's enabled states are left as they are.
            if (otomatik.Checked == true)
            {
                isemri.Enabled = false;
                Camtarafi.Enabled = false;
                button2.Enabled = false;
            }
            else if (elilegiris.Checked == true)
            {
                isemri.Enabled = true;
                Camtarafi.Enabled = true;
                button2.Enabled = true;
            }
        }

        /// <summary>
        /// Administrator login. The query adds yetki='admin', so only rows flagged as admin match,
        /// and it connects with the DATABASEID credentials. Unlike login_Click, it sets
        /// AnaForm.activeadmin to true and enables radioButton3.
        /// </summary>
        private void loginyetkili_Click(object sender, EventArgs e)
        {
            SqlConnection connection;
            // The typed name and password are bound as parameters instead of being concatenated,
            // so quotes or other SQL characters in the text cannot change the query.
            string sql = "SELECT * FROM UserLogInfo where UserName=@user and UserPassword=@pass and yetki='admin'";
            connection = new SqlConnection("Data Source="+AnaForm.DATABASENAME+ ";Initial Catalog=User;" +
                                                                                "Integrated Security=false;" +
                                                                                "User ID="+AnaForm.DATABASEID+";" +
                                                                                "Password=" + AnaForm.DATABASEPW);
            SqlCommand cmd = new SqlCommand(sql, connection);
            cmd.Parameters.AddWithValue("@user", yetkilika.Text);
            cmd.Parameters.AddWithValue("@pass", yetkilipw.Text);

            connection.Open();
            SqlDataReader sqldr = cmd.ExecuteReader();
            // One matching row is enough to count as success; when Read returns false because no
            // row matched, the else branch runs instead.
            if (sqldr.Read())
            {
                // Only the section-user login controls are hidden here; the administrator fields
                // stay visible and are merely cleared at the end of the handler.
                KesimLogin.Enabled = false;
                KesimLogin.Visible = false;
                loginprofile.Enabled = false;
                loginprofile.Visible = false;
                kgirisi.Enabled = false;
                kgirisi.Visible = false;
                kesimka.Enabled = false;
                kesimka.Visible = false;
                kesimpw.Enabled = false;
                kesimpw.Visible = false;
                login.Enabled = false;
                login.Visible = false;
                // Marks in the shared static flag that a login succeeded.
                butoniptalet = 1;
                UretimBox.Enabled = true;
                BakimBox.Enabled = true;
                DetayBox.Enabled = true;
                IletisimPanel.Enabled = true;
                radioButton3.Enabled = true;

                // Today's production grid comes from the factory catalog and uses the
                // DATABASEPROSESID account, not the account used for the credential check.
                SqlConnection SQLBaglantiACIK = new SqlConnection("Data Source="+AnaForm.DATABASENAME+ ";" +
                                                                                     "Initial Catalog=Mirotec Glass Factory;" +
                                                                                     "Integrated Security=false;" +
                                                                                     "User ID=" + AnaForm.DATABASEPROSESID + ";" +
                                                                                     "Password=" + AnaForm.DATABASEPROSESPW);
                // RIGHT JOIN keeps every Kesim_Uretim row even when its IsEmri has no match in the
                // IsEmri table, leaving UrunKodu null. The WHERE limits Tarih to today:
                // CONVERT(DATE,GETDATE()) is today's midnight and GETDATE()+1 converted gives
                // tomorrow's midnight, so a row stamped 09:30 today passes. Both comparisons are
                // strict, so a row stamped exactly at today's 00:00:00 is not shown. ORDER BY ID
                // DESC lists the highest IDs first.
                SqlDataAdapter DAACIK = new SqlDataAdapter("SELECT Kesim_Uretim.Kullanici,Kesim_Uretim.ID,Kesim_Uretim.Tarih,Kesim_Uretim.IsEmri, IsEmri.UrunKodu, Kesim_Uretim.CamTarafi,Kesim_Uretim.LotNO,Kesim_Uretim.Plaka_Adedi,Kesim_Uretim.Uretim_Adedi,Kesim_Uretim.Fire_Adedi,Kesim_Uretim.Fire_Kodu,Kesim_Uretim.UretimM2,Kesim_Uretim.FireM2 " +
                                                                   "FROM IsEmri RIGHT JOIN Kesim_Uretim ON IsEmri.IsEmri = Kesim_Uretim.IsEmri " +
                                                                   "WHERE Kesim_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Kesim_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", SQLBaglantiACIK);
                DataSet DSACIK = new DataSet();
                SQLBaglantiACIK.Open();
                // Fills a table named Kesim_Uretim inside a data set local to this handler, and
                // the grid binds to that table.
                DAACIK.Fill(DSACIK, "Kesim_Uretim");
                dataGridView1.DataSource = DSACIK.Tables["Kesim_Uretim"];
                SQLBaglantiACIK.Close();

                // The loop stops one short of Rows.Count so the trailing new-row placeholder,
                // present while the grid allows adding rows, is not converted or styled. A row
                // whose Fire_Adedi is 1 or more turns red, and every other row gets a fresh empty
                // style. For example, Fire_Adedi 3 turns red and 0 stays default. A null column
                // value arrives as DBNull, which Convert.ToInt32 rejects with an exception.
                for (int i = 0; i < dataGridView1.Rows.Count-1; i++)
                {
                    // Processing pending window messages on every row keeps the form repainting
                    // during a long loop, but it also lets other event handlers run in the middle
                    // of it.
                    System.Windows.Forms.Application.DoEvents();
                    DataGridViewCellStyle stil = new DataGridViewCellStyle();

                    if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value)>=1)
                    {
                        stil.BackColor = Color.Red;
                    }
                    dataGridView1.Rows[i].DefaultCellStyle = stil;
                }

                // Reads the whole Kesim_Yonerge table from the Yonerge catalog into dataGridView3;
                // these locals are unrelated to the similarly named instance fields.
                SqlConnection SQLBaglantiKESIM = new SqlConnection("Data Source="+AnaForm.DATABASENAME+ ";" +
                                                                                    "Initial Catalog=Yonerge;" +
                                                                                    "Integrated Security=false;" +
                                                                                    "User ID=" + AnaForm.DATABASEPROSESID + ";" +
                                                                                    "Password=" + AnaForm.DATABASEPROSESPW);
                SqlDataAdapter DAKESIM = new SqlDataAdapter("SELECT * FROM Kesim_Yonerge", SQLBaglantiKESIM);
                DataSet DSKESIM = new DataSet();
                SQLBaglantiKESIM.Open();
                DAKESIM.Fill(DSKESIM, "Kesim_Yonerge");
                dataGridView3.DataSource = DSKESIM.Tables["Kesim_Yonerge"];
                SQLBaglantiKESIM.Close();

                SqlConnection SQLBaglantiMBKESIM = new SqlConnection("Data Source="+AnaForm.DATABASENAME+ ";" +
                                                                                      "Initial Catalog=Mirotec Glass Factory;" +
                                                                                      "Integrated Security=false;" +
                                                                                      "User ID=" + AnaForm.DATABASEPROSESID + ";" +
                                                                                      "Password=" + AnaForm.DATABASEPROSESPW);
                // Loads every Kesim_MesajIstekBildiri row into dataGridView2 without any filter or
                // ordering.
                SqlDataAdapter DAMBKESIM = new SqlDataAdapter("SELECT * FROM Kesim_MesajIstekBildiri", SQLBaglantiMBKESIM);
                DataSet DSMBKESIM = new DataSet();
                SQLBaglantiMBKESIM.Open();
                DAMBKESIM.Fill(DSMBKESIM, "Kesim_MesajIstekBildiri");
                dataGridView2.DataSource = DSMBKESIM.Tables["Kesim_MesajIstekBildiri"];
                SQLBaglantiMBKESIM.Close();

                // Stock uses the same RIGHT JOIN as production, so stock rows without a matching
                // work order still appear, and there is no date filter, so all stock rows are
                // listed. It reuses SQLBaglantiACIK, which is reopened after its earlier close.
                SqlDataAdapter DAATAMAYMec = new SqlDataAdapter("SELECT Kesim_Stok.Kullanici,Kesim_Stok.Tarih,Kesim_Stok.IsEmri,IsEmri.UrunKodu,Kesim_Stok.CamTarafi,Kesim_Stok.Adet " +
                                                                   "FROM IsEmri RIGHT JOIN Kesim_Stok ON IsEmri.IsEmri = Kesim_Stok.IsEmri", SQLBaglantiACIK);
                DataSet DSATAMAYMec = new DataSet();
                SQLBaglantiACIK.Open();
                DAATAMAYMec.Fill(DSATAMAYMec, "Kesim_Stok");
                dataGridView4.DataSource = DSATAMAYMec.Tables["Kesim_Stok"];
                SQLBaglantiACIK.Close();

                // Nothing opens the connection before this Fill; SqlDataAdapter.Fill opens a
                // closed connection itself and closes it again afterwards. Oncelik ASC puts the
                // lowest priority value at the top.
                SqlDataAdapter DAISEMRI = new SqlDataAdapter("SELECT * From Kesim_IsEmri ORDER BY Oncelik ASC", SQLBaglantiACIK);
                DataSet DSISEMRI = new DataSet();
                DAISEMRI.Fill(DSISEMRI, "Kesim_IsEmri");
                dataGridView5.DataSource = DSISEMRI.Tables["Kesim_IsEmri"];

                SqlConnection additem;
                additem = new SqlConnection();
                additem.ConnectionString = "Data Source="+AnaForm.DATABASENAME+ ";" +
                                                               "Initial Catalog=Mirotec Glass Factory;" +
                                                               "Integrated Security=false;" +
                                                               "User ID=" + AnaForm.DATABASEPROSESID + ";" +
                                                               "Password=" + AnaForm.DATABASEPROSESPW;

                SqlCommand command = new SqlCommand();
                // Kesim=1 limits the list to codes flagged for this process. Each item reads
                // HataKodu - HataAdi : HataAciklama, so code 12, name A and description B gives
                // "12 - A : B". Items are appended without clearing the list first, so a second
                // successful login on the same form adds the codes again.
                command.CommandText = "SELECT * FROM HataKodlari WHERE Kesim=1";
                command.Connection = additem;
                command.CommandType = System.Data.CommandType.Text;

                additem.Open();
                SqlDataReader categorydr;
                categorydr = command.ExecuteReader();
                while (categorydr.Read())
                {
                    firekodu.Items.Add(categorydr["HataKodu"].ToString()+" - "+ categorydr["HataAdi"].ToString() + " : " + categorydr["HataAciklama"].ToString());
                }
                additem.Close();

                // Sets AnaForm's static flag for an active administrator; login_Click sets the
                // same flag to false.
                AnaForm.activeadmin = true;
                // The administrator name is stored before the log insert because that insert binds
                // kullanici.
                kullanici = yetkilika.Text;
                SqlConnection CONNKULLANICILOGWF = new SqlConnection();
                CONNKULLANICILOGWF.ConnectionString = "Data Source="+AnaForm.DATABASENAME+ ";" +
                                                                            "Initial Catalog=Mirotec Glass Factory;" +
                                                                            "Integrated Security=false;" +
                                                                            "User ID=" + AnaForm.DATABASEPROSESID + ";" +
                                                                            "Password=" + AnaForm.DATABASEPROSESPW;

                SqlCommand CmaMER = new SqlCommand();
                // Reads every LotNO in GKK_Cam, with no DISTINCT, so a lot number stored twice is
                // listed twice. The raw column value is added as the item, not a formatted string,
                // and the list is appended to, not cleared.
                CmaMER.CommandText = "SELECT LotNO FROM GKK_Cam";
                CmaMER.Connection = CONNKULLANICILOGWF;
                CmaMER.CommandType = System.Data.CommandType.Text;

                CONNKULLANICILOGWF.Open();
                SqlDataReader drLot;
                drLot = CmaMER.ExecuteReader();
                while (drLot.Read())
                {
                    LotNO.Items.Add(drLot["LotNO"]);
                }
                CONNKULLANICILOGWF.Close();
              
                // The log connection targets the Yonerge catalog with the DATABASEID account. The
                // INSERT below names its table with a three-part name, so the row lands in the
                // factory catalog's LOGGER table regardless of Initial Catalog.
                SqlConnection sqllogkesim = new SqlConnection("Data Source="+AnaForm.DATABASENAME+ ";Initial Catalog=Yonerge;" +
                                                                                    "Integrated Security=false;" +
                                                                                    "User ID="+AnaForm.DATABASEID+";" +
                                                                                    "Password=" + AnaForm.DATABASEPW);
                // A newly constructed SqlConnection is in the Closed state, so this check closes
                // nothing and the Closed check below always opens it.
                if (sqllogkesim.State == ConnectionState.Open)
                {
                    sqllogkesim.Close();
                }

                SqlCommand cmdlogkesim = new SqlCommand();
                // The description text is a fixed literal and Tarih comes from the server clock,
                // not the client. convert with style 113 stores it as text in the day,
                // month-abbreviation, year, then hours:minutes:seconds:milliseconds pattern.
                cmdlogkesim.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Yönetici olarak Kesim prosesine giriş yapıldı.',convert(varchar, getdate(), 113))";
                cmdlogkesim.Parameters.AddWithValue("@kullanici", kullanici);
                cmdlogkesim.Connection = sqllogkesim;

                if (sqllogkesim.State == ConnectionState.Closed)
                {
                    sqllogkesim.Open();
                }

                cmdlogkesim.ExecuteNonQuery();
                sqllogkesim.Close();
            }
            else
            {
                // Failure path: shows a warning, then disables the boxes. This also relocks them
                // if an earlier successful login on this form had opened them.
                MessageBox.Show("Kullanıcı Adı veya Şifre Yanlış!", "Kullanıcı Girişi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                /*FORMTAKİ BÖLÜMLERİ AKTİF EDİP PASİF EDEBİLMEK İÇİN EKLENDİ*/
                UretimBox.Enabled = false;
                BakimBox.Enabled = false;
                DetayBox.Enabled = false;
                IletisimPanel.Enabled = false;
                /*FORMTAKİ BÖLÜMLERİ AKTİF EDİP PASİF EDEBİLMEK İÇİN EKLENDİ*/
                kullanici = yetkilika.Text;

                SqlConnection sqllogkesim = new SqlConnection("Data Source="+AnaForm.DATABASENAME+ ";Initial Catalog=Yonerge;" +
                                                                                    "Integrated Security=false;" +
                                                                                    "User ID="+AnaForm.DATABASEID+";" +
                                                                                    "Password=" + AnaForm.DATABASEPW);
                if (sqllogkesim.State == ConnectionState.Open)
                {
                    sqllogkesim.Close();
                }

                SqlCommand cmdlogkesim = new SqlCommand();
                // Same insert as the success path, but with the failed-login text, so the log
                // distinguishes failed from successful administrator attempts.
                cmdlogkesim.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Yönetici olarak Kesim prosesine hatalı giriş yapıldı.',convert(varchar, getdate(), 113))";
                cmdlogkesim.Parameters.AddWithValue("@kullanici", kullanici);
                cmdlogkesim.Connection = sqllogkesim;

                if (sqllogkesim.State == ConnectionState.Closed)
                {
                    sqllogkesim.Open();
                }

                cmdlogkesim.ExecuteNonQuery();
                sqllogkesim.Close();
            }
            // Runs after both outcomes. Closing the connection also ends the open reader, and
            // clearing the boxes stops the typed credentials from staying on screen.
            connection.Close();
            yetkilika.Text = null;
            yetkilipw.Text = null;

            // The glass-code list is reloaded after every attempt, including failed ones, and it
            // is cleared before the reload, so repeated attempts do not duplicate its items. This
            // path connects with the DATABASEID account, while login_Click uses DATABASEPROSESID.
            SqlConnection SQLBaglantiPROSES = new SqlConnection();
            SqlCommand SQLKomutPROSES = new SqlCommand();
            SQLBaglantiPROSES.ConnectionString = "Data Source="+AnaForm.DATABASENAME+ ";" +
                                                                        "Initial Catalog=Mirotec Glass Factory;" +
                                                                        "Integrated Security=false;" +
                                                                        "User ID="+AnaForm.DATABASEID+";" +
                                                                        "Password=" + AnaForm.DATABASEPW;
            SQLKomutPROSES.CommandText = "SELECT * FROM CamOzellikleri ORDER BY CamKodu ASC";
            SQLKomutPROSES.Connection = SQLBaglantiPROSES;
            SQLKomutPROSES.CommandType = System.Data.CommandType.Text;

            SQLBaglantiPROSES.Open();
            SqlDataReader kamyon;
            kamyon = SQLKomutPROSES.ExecuteReader();
            // Clearing before the read loop keeps comboBox2 in step with CamOzellikleri, sorted by
            // CamKodu ascending.
            comboBox2.Items.Clear();
            while (kamyon.Read())
            {
                comboBox2.Items.Add(kamyon["CamKodu"]);
            }
            SQLBaglantiPROSES.Close();
        }

        /// <summary>
        /// Section-user login. The query requires bolum='kesim' and runs on the User catalog with
        /// the DATABASEPROSESID account. On success it loads the same data as the administrator
        /// path, in the order production, stock, work orders, instructions, messages. It also sets
        /// AnaForm.activeadmin to false and disables radioButton3.
        /// </summary>
        private void login_Click(object sender, EventArgs e)
        {
            SqlConnection connection;
            // Parameters keep the typed name and password out of the SQL text, as in the
            // administrator query, but rows are filtered by bolum instead of yetki.
            string sql = "SELECT * FROM UserLogInfo where UserName=@user and UserPassword=@pass and bolum='kesim'";
            connection = new SqlConnection("Data Source="+AnaForm.DATABASENAME+ ";" +
                                                             "Initial Catalog=User;" +
                                                             "Integrated Security=false;" +
                                                             "User ID="+AnaForm.DATABASEPROSESID+";" +
                                                             "Password=" + AnaForm.DATABASEPROSESPW);
            SqlCommand cmd = new SqlCommand(sql, connection);
            cmd.Parameters.AddWithValue("@user", kesimka.Text);
            cmd.Parameters.AddWithValue("@pass", kesimpw.Text);

            connection.Open();
            SqlDataReader sqldr = cmd.ExecuteReader();
            if (sqldr.Read())
            {
                KesimLogin.Enabled = false;
                KesimLogin.Visible = false;
                loginprofile.Enabled = false;
                loginprofile.Visible = false;
                kgirisi.Enabled = false;
                kgirisi.Visible = false;
                kesimka.Enabled = false;
                kesimka.Visible = false;
                kesimpw.Enabled = false;
                kesimpw.Visible = false;
                login.Enabled = false;
                login.Visible = false;
                // radioButton3 is disabled for section users; in this file only the administrator
                // login enables it.
                radioButton3.Enabled = false;
                AnaForm.activeadmin = false;
                butoniptalet = 1;
                UretimBox.Enabled = true;
                BakimBox.Enabled = true;
                DetayBox.Enabled = true;
                IletisimPanel.Enabled = true;

                // Here the instance fields are assigned instead of locals, so this adapter, its
                // command builder and the data set bound to dataGridView1 remain reachable after
                // the handler returns.
                SQLBaglantiKESIM = new SqlConnection("Data Source="+AnaForm.DATABASENAME+ ";" +
                                                                           "Initial Catalog=Mirotec Glass Factory;" +
                                                                           "Integrated Security=false;" +
                                                                           "User ID="+AnaForm.DATABASEPROSESID+";" +
                                                                           "Password=" + AnaForm.DATABASEPROSESPW);
                // Same today-only query as in the administrator path: rows with Tarih strictly
                // between today's and tomorrow's midnight, newest ID first, with UrunKodu null
                // when the work order has no IsEmri match.
                DAKESIM = new SqlDataAdapter("SELECT Kesim_Uretim.Kullanici,Kesim_Uretim.ID,Kesim_Uretim.Tarih,Kesim_Uretim.IsEmri, IsEmri.UrunKodu, Kesim_Uretim.CamTarafi,Kesim_Uretim.LotNO,Kesim_Uretim.Plaka_Adedi,Kesim_Uretim.Uretim_Adedi,Kesim_Uretim.Fire_Adedi,Kesim_Uretim.Fire_Kodu,Kesim_Uretim.UretimM2,Kesim_Uretim.FireM2 " +
                                                                   "FROM IsEmri RIGHT JOIN Kesim_Uretim ON IsEmri.IsEmri = Kesim_Uretim.IsEmri " +
                                                                   "WHERE Kesim_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Kesim_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", SQLBaglantiKESIM);
                // The command builder is attached before Fill; it builds its commands from the
                // adapter's SELECT only when they are needed.
                CBKESIM = new SqlCommandBuilder(DAKESIM);
                DSKESIM = new DataSet();
                SQLBaglantiKESIM.Open();
                DAKESIM.Fill(DSKESIM, "Kesim_Uretim");
                dataGridView1.DataSource = DSKESIM.Tables["Kesim_Uretim"];
                SQLBaglantiKESIM.Close();

                // Same colouring rule as the administrator path: the new-row placeholder is
                // skipped, and any row whose Fire_Adedi converts to 1 or more is painted red.
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {
                    System.Windows.Forms.Application.DoEvents();
                    DataGridViewCellStyle stil = new DataGridViewCellStyle();

                    if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                    {
                        stil.BackColor = Color.Red;
                    }
                    dataGridView1.Rows[i].DefaultCellStyle = stil;
                }

                // Stock gets its own connection on this path; the query and its RIGHT JOIN are the
                // same as in the administrator path.
                SqlConnection SQLBaglantiSTOK = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";" +
                                                                                     "Initial Catalog=Mirotec Glass Factory;" +
                                                                                     "Integrated Security=false;" +
                                                                                     "User ID=" + AnaForm.DATABASEPROSESID + ";" +
                                                                                     "Password=" + AnaForm.DATABASEPROSESPW);
                SqlDataAdapter DASTOK = new SqlDataAdapter("SELECT Kesim_Stok.Kullanici,Kesim_Stok.Tarih,Kesim_Stok.IsEmri,IsEmri.UrunKodu,Kesim_Stok.CamTarafi,Kesim_Stok.Adet " +
                                                                   "FROM IsEmri RIGHT JOIN Kesim_Stok ON IsEmri.IsEmri = Kesim_Stok.IsEmri", SQLBaglantiSTOK);
                DataSet DSSTOK = new DataSet();
                SQLBaglantiSTOK.Open();
                DASTOK.Fill(DSSTOK, "Kesim_Stok");
                dataGridView4.DataSource = DSSTOK.Tables["Kesim_Stok"];
                SQLBaglantiSTOK.Close();

                // SQLBaglantiSTOK was closed just above, so this Fill opens and closes it by
                // itself.
                SqlDataAdapter DAISEMRI = new SqlDataAdapter("SELECT * From Kesim_IsEmri ORDER BY Oncelik ASC", SQLBaglantiSTOK);
                DataSet DSISEMRI = new DataSet();
                DAISEMRI.Fill(DSISEMRI, "Kesim_IsEmri");
                dataGridView5.DataSource = DSISEMRI.Tables["Kesim_IsEmri"];

                // Instructions come from the Yonerge catalog using the process account.
                SqlConnection SQLBaglantiYONERGE = new SqlConnection("Data Source="+AnaForm.DATABASENAME+ ";" +
                                                                                    "Initial Catalog=Yonerge;" +
                                                                                    "Integrated Security=false;" +
                                                                                    "User ID="+AnaForm.DATABASEPROSESID+";" +
                                                                                    "Password=" + AnaForm.DATABASEPROSESPW);
                SqlDataAdapter DAYONERGE = new SqlDataAdapter("SELECT * FROM Kesim_Yonerge", SQLBaglantiYONERGE);
                DataSet DSYONERGE = new DataSet();
                SQLBaglantiYONERGE.Open();
                DAYONERGE.Fill(DSYONERGE, "Kesim_Yonerge");
                dataGridView3.DataSource = DSYONERGE.Tables["Kesim_Yonerge"];
                SQLBaglantiYONERGE.Close();

                SqlConnection SQLBaglantiMBKESIM = new SqlConnection("Data Source="+AnaForm.DATABASENAME+ ";" +
                                                                                      "Initial Catalog=Mirotec Glass Factory;" +
                                                                                      "Integrated Security=false;" +
                                                                                      "User ID=" + AnaForm.DATABASEPROSESID+ ";" +
                                                                                      "Password=" + AnaForm.DATABASEPROSESPW);
                SqlDataAdapter DAMBKESIM = new SqlDataAdapter("SELECT * FROM Kesim_MesajIstekBildiri", SQLBaglantiMBKESIM);
                DataSet DSMBKESIM = new DataSet();
                SQLBaglantiMBKESIM.Open();
                DAMBKESIM.Fill(DSMBKESIM, "Kesim_MesajIstekBildiri");
                dataGridView2.DataSource = DSMBKESIM.Tables["Kesim_MesajIstekBildiri"];
                SQLBaglantiMBKESIM.Close();

                SqlConnection additem;
                additem = new SqlConnection();
                additem.ConnectionString = "Data Source="+AnaForm.DATABASENAME+ ";" +
                                                               "Initial Catalog=Mirotec Glass Factory;" +
                                                               "Integrated Security=false;" +
                                                               "User ID="+AnaForm.DATABASEPROSESID+";" +
                                                               "Password=" + AnaForm.DATABASEPROSESPW;

                SqlCommand command = new SqlCommand();
                // The same Kesim=1 waste-code load as the administrator path, with the same text
                // layout and the same append-without-clear behaviour.
                command.CommandText = "SELECT * FROM HataKodlari WHERE Kesim=1";
                command.Connection = additem;
                command.CommandType = System.Data.CommandType.Text;

                additem.Open();
                SqlDataReader categorydr;
                categorydr = command.ExecuteReader();
                while (categorydr.Read())
                {
                    firekodu.Items.Add(categorydr["HataKodu"].ToString() + " - " + categorydr["HataAdi"].ToString() + " : " + categorydr["HataAciklama"].ToString());
                }
                additem.Close();

                SqlConnection CONNKULLANICILOGWF = new SqlConnection();
                CONNKULLANICILOGWF.ConnectionString = "Data Source="+AnaForm.DATABASENAME+ ";" +
                                                                            "Initial Catalog=Mirotec Glass Factory;" +
                                                                            "Integrated Security=false;" +
                                                                            "User ID="+AnaForm.DATABASEPROSESID+";" +
                                                                            "Password=" + AnaForm.DATABASEPROSESPW;

                SqlCommand CmaMER = new SqlCommand();
                // All lot numbers are appended again, duplicates included, exactly as on the
                // administrator path.
                CmaMER.CommandText = "SELECT LotNO FROM GKK_Cam";
                CmaMER.Connection = CONNKULLANICILOGWF;
                CmaMER.CommandType = System.Data.CommandType.Text;

                CONNKULLANICILOGWF.Open();
                SqlDataReader drLot;
                drLot = CmaMER.ExecuteReader();
                while (drLot.Read())
                {
                    LotNO.Items.Add(drLot["LotNO"]);
                }
                CONNKULLANICILOGWF.Close();

                // Set just before the log insert so the row records the section user's name.
                kullanici = kesimka.Text;

                SqlConnection sqllogkesim = new SqlConnection("Data Source="+ AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;" +
                                                                                    "Integrated Security=false;" +
                                                                                    "User ID=" + AnaForm.DATABASEID +";" +
                                                                                    "Password=" + AnaForm.DATABASEPW);
                // Always false for a new connection, so the open below always runs.
                if (sqllogkesim.State == ConnectionState.Open)
                {
                    sqllogkesim.Close();
                }

                SqlCommand cmdlogkesim = new SqlCommand();
                // The text differs from the administrator message only in its first word, so the
                // log shows which login path was used.
                cmdlogkesim.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Kullanıcı olarak Kesim prosesine giriş yapıldı.',convert(varchar, getdate(), 113))";
                cmdlogkesim.Parameters.AddWithValue("@kullanici", kullanici);
                cmdlogkesim.Connection = sqllogkesim;

                if (sqllogkesim.State == ConnectionState.Closed)
                {
                    sqllogkesim.Open();
                }

                cmdlogkesim.ExecuteNonQuery();
                sqllogkesim.Close();
            }
            else
            {
                // Failure path: warns, disables the boxes again (relocking any opened earlier) and
                // logs the rejected name with the failed-login text.
                MessageBox.Show("Kullanıcı Adı veya Şifre Yanlış!", "Kullanıcı Girişi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                UretimBox.Enabled = false;
                BakimBox.Enabled = false;
                DetayBox.Enabled = false;
                IletisimPanel.Enabled = false;
                kullanici = kesimka.Text;

                SqlConnection sqllogkesim = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;" +
                                                                                    "Integrated Security=false;" +
                                                                                    "User ID=" + AnaForm.DATABASEID + ";" +
                                                                                    "Password=" + AnaForm.DATABASEPW);
                if (sqllogkesim.State == ConnectionState.Open)
                {
                    sqllogkesim.Close();
                }

                SqlCommand cmdlogkesim = new SqlCommand();
                cmdlogkesim.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Kullanıcı olarak Kesim prosesine hatalı giriş yapıldı.',convert(varchar, getdate(), 113))";
                cmdlogkesim.Parameters.AddWithValue("@kullanici", kullanici);
                cmdlogkesim.Connection = sqllogkesim;

                if (sqllogkesim.State == ConnectionState.Closed)
                {
                    sqllogkesim.Open();
                }

                cmdlogkesim.ExecuteNonQuery();
                sqllogkesim.Close();
            }
            // Runs after both outcomes, ending the credential reader and clearing both input
            // boxes.
            connection.Close();
            kesimka.Text = null;
            kesimpw.Text = null;

            // As in the administrator handler, comboBox2 is cleared and refilled after every
            // attempt, here using the process account.
            SqlConnection SQLBaglantiPROSES = new SqlConnection();
            SqlCommand SQLKomutPROSES = new SqlCommand();
            SQLBaglantiPROSES.ConnectionString = "Data Source="+AnaForm.DATABASENAME+ ";" +
                                                                        "Initial Catalog=Mirotec Glass Factory;" +
                                                                        "Integrated Security=false;" +
                                                                        "User ID="+AnaForm.DATABASEPROSESID+";" +
                                                                        "Password=" + AnaForm.DATABASEPROSESPW;
            SQLKomutPROSES.CommandText = "SELECT * FROM CamOzellikleri ORDER BY CamKodu ASC";
            SQLKomutPROSES.Connection = SQLBaglantiPROSES;
            SQLKomutPROSES.CommandType = System.Data.CommandType.Text;

            SQLBaglantiPROSES.Open();
            SqlDataReader kamyon;
            kamyon = SQLKomutPROSES.ExecuteReader();
            comboBox2.Items.Clear();
            while (kamyon.Read())
            {
                comboBox2.Items.Add(kamyon["CamKodu"]);
            }
            SQLBaglantiPROSES.Close();
        }



        /// <summary>
        /// button6 is enabled only when textBox6 holds three or more characters. For example, "ab"
        /// has TextLength 2 and disables it, and "abc" has 3 and enables it. Because the handler
        /// runs on every text change, deleting back to two characters disables the button again.
        /// </summary>
        private void textBox6_TextChanged(object sender, EventArgs e)
        {
            if (textBox6.TextLength <= 2)
            {
                button6.Enabled = false;
            }
            else if (textBox6.TextLength > 2)
            {
                button6.Enabled = true;
            }
        }
    }
}
