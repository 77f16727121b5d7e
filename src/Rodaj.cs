/*
 * A Windows Forms screen that shows Rodaj_Uretim records joined with IsEmri in dataGridView1. The
 * constructor builds the controls and then disables several groups and a button. Each of the three
 * radio-button click handlers builds its own SQL connection from the static values on AnaForm and
 * runs the same SELECT. The SELECTs differ only in the date window: today, the previous day, or no
 * filter at all. The handler binds the result to dataGridView1 and then walks the rows, painting
 * red any row whose Fire_Adedi is 1 or more.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class Rodaj : Form
    {
        /// <summary>
        /// Static, so every Rodaj instance shares this one value, which starts at 0.
        /// </summary>
        public static int butoniptalet=0;
        public Rodaj()
        {
            // This call must come first, because the lines below use controls that it creates.
            InitializeComponent();

            // These four groups and button6 are disabled each time a new form opens.
            UretimBox.Enabled = false;
            BakimBox.Enabled = false;
            DetayBox.Enabled = false;
            IletisimPanel.Enabled = false;
            button6.Enabled = false;
            
        }

        /// <summary>
        /// Static, so one value is shared by every instance of the form rather than held per
        /// window.
        /// </summary>
        public static string kullanici;
        /// <summary>
        /// This is read once, when the instance is built, and does not move forward while the form
        /// stays open.
        /// </summary>
        DateTime tarih = DateTime.Now;
        int bakimbaslasayac = 1;


        /// <summary>
        /// This handler does nothing; the grid is loaded from the Click handlers instead.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radioButton1_Click(object sender, EventArgs e)
        {
            // A new connection is built on every click from the server name and login held on
            // AnaForm.
            SqlConnection conn = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            // This selects today's rows. The lower bound is midnight at the start of the server's
            // current day, and the upper bound is GETDATE()+1 cast to DATE, the next midnight.
            // Both comparisons are strict, so a Tarih of exactly midnight today is left out. The
            // RIGHT JOIN keeps Rodaj_Uretim rows that have no matching IsEmri, with a null
            // UrunKodu.
            SqlDataAdapter data = new SqlDataAdapter("SELECT Rodaj_Uretim.Kullanici,Rodaj_Uretim.ID,Rodaj_Uretim.Tarih,Rodaj_Uretim.IsEmri, IsEmri.UrunKodu, Rodaj_Uretim.CamTarafi, Rodaj_Uretim.RodajTipi,Rodaj_Uretim.Uretim_Adedi,Rodaj_Uretim.Fire_Adedi,Rodaj_Uretim.Fire_Kodu,Rodaj_Uretim.UretimM2,Rodaj_Uretim.FireM2 FROM IsEmri RIGHT JOIN Rodaj_Uretim ON IsEmri.IsEmri = Rodaj_Uretim.IsEmri WHERE Rodaj_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Rodaj_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", conn);
            DataSet ds = new DataSet();
            // Fill would open the connection by itself. Here it is opened before the load and
            // closed once the table is bound.
            conn.Open();
            data.Fill(ds, "Rodaj_Uretim");
            dataGridView1.DataSource = ds.Tables["Rodaj_Uretim"];
            conn.Close();

            // Stopping at Count - 1 leaves out the last grid row, which is the empty new-row
            // placeholder when the grid allows adding rows.
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                // DoEvents lets the window handle input between rows. Another click can then
                // rebind the grid partway through, so the check below stops styling rows that
                // belong to a table no longer shown.
                Application.DoEvents();
                if (dataGridView1.DataSource != ds.Tables["Rodaj_Uretim"]) break;
                // Each row gets a fresh style, so a row is reset to the default look unless it
                // qualifies. For example, a Fire_Adedi of 2 turns the row red, while 0 leaves it
                // plain.
                DataGridViewCellStyle style = new DataGridViewCellStyle();
                if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                {
                    style.BackColor = Color.Red;
                    
                }
                dataGridView1.Rows[i].DefaultCellStyle = style;
            }
        }

        private void radioButton2_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            // This selects the previous day. The window runs from midnight of GETDATE()-1 to
            // midnight of today, both strict, so a row stamped exactly at today's midnight matches
            // neither this window nor the one in radioButton1_Click.
            SqlDataAdapter data = new SqlDataAdapter("SELECT Rodaj_Uretim.Kullanici,Rodaj_Uretim.ID,Rodaj_Uretim.Tarih,Rodaj_Uretim.IsEmri, IsEmri.UrunKodu, Rodaj_Uretim.CamTarafi, Rodaj_Uretim.RodajTipi,Rodaj_Uretim.Uretim_Adedi,Rodaj_Uretim.Fire_Adedi,Rodaj_Uretim.Fire_Kodu,Rodaj_Uretim.UretimM2,Rodaj_Uretim.FireM2 FROM IsEmri RIGHT JOIN Rodaj_Uretim ON IsEmri.IsEmri = Rodaj_Uretim.IsEmri WHERE Rodaj_Uretim.Tarih>CONVERT(DATE,GETDATE()-1,104) AND Rodaj_Uretim.Tarih<CONVERT(DATE,GETDATE(),104) ORDER BY ID DESC", conn);
            DataSet ds = new DataSet();
            conn.Open();
            data.Fill(ds, "Rodaj_Uretim");
            dataGridView1.DataSource = ds.Tables["Rodaj_Uretim"];
            conn.Close();

            // This uses the same colouring loop as radioButton1_Click, including the placeholder
            // skip and the rebinding check.
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                Application.DoEvents();
                if (dataGridView1.DataSource != ds.Tables["Rodaj_Uretim"]) break;
                DataGridViewCellStyle style = new DataGridViewCellStyle();
                if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                {
                    style.BackColor = Color.Red;

                }
                dataGridView1.Rows[i].DefaultCellStyle = style;
            }

        }

        private void radioButton3_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            // There is no WHERE clause, so every row is loaded, with the highest ID first. The
            // loop below can run long here, which is where the DoEvents and the break on a rebound
            // grid matter most.
            SqlDataAdapter data = new SqlDataAdapter("SELECT Rodaj_Uretim.Kullanici,Rodaj_Uretim.ID,Rodaj_Uretim.Tarih,Rodaj_Uretim.IsEmri, IsEmri.UrunKodu, Rodaj_Uretim.CamTarafi, Rodaj_Uretim.RodajTipi,Rodaj_Uretim.Uretim_Adedi,Rodaj_Uretim.Fire_Adedi,Rodaj_Uretim.Fire_Kodu,Rodaj_Uretim.UretimM2,Rodaj_Uretim.FireM2 FROM IsEmri RIGHT JOIN Rodaj_Uretim ON IsEmri.IsEmri = Rodaj_Uretim.IsEmri ORDER BY ID DESC", conn);
            DataSet ds = new DataSet();
            conn.Open();
            data.Fill(ds, "Rodaj_Uretim");
            dataGridView1.DataSource = ds.Tables["Rodaj_Uretim"];
            conn.Close();

            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                Application.DoEvents();
                // Leaves the loop if a later click has rebound the grid during DoEvents.
                if (dataGridView1.DataSource != ds.Tables["Rodaj_Uretim"]) break;
                DataGridViewCellStyle style = new DataGridViewCellStyle();
                if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                {
                    style.BackColor = Color.Red;

                }
                dataGridView1.Rows[i].DefaultCellStyle = style;
            }
        }

        /// <summary>
        /// Holds the form's components, along with the control fields below that the designer code
        /// sets up.
        /// </summary>
        private IContainer components;
        private Label label22;
        private Label label11;
        private Label label10;
        private Panel panel1;
        private RadioButton radioButton6;
        private RadioButton radioButton4;
        private Label label21;
        private Label label20;
        private DataGridView dataGridView2;
        private DataGridView dataGridView3;
        private Button button10;
        private Button button9;
        private Button button8;
        private GroupBox groupBox3;
        private Button button6;
        private TextBox textBox6;
        private Button button7;
        private RadioButton radioButton5;
        private RadioButton radioButton7;
        private TabPage tabPage1;
        private Panel panel2;
        private TabPage tabPage3;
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
        private Timer timer1;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private TabPage tabPage2;
        private TabControl tabControl1;
        private RadioButton radioButton3;
        private Button button1;
        private GroupBox BakimBox;
        private TextBox textBox5;
        private Button button4;
        private Label label7;
        private RichTextBox richTextBox1;
        private Button button2;
        private Button EkleButon;
        private Button button3;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label2;
        private Label label1;
        private TextBox fireadedi;
        private TextBox uretimadedi;
        private TextBox isemri;
        private GroupBox UretimBox;
        private Button loginprofiley;
        private GroupBox IletisimPanel;
        private GroupBox groupBox1;
        private Button SupervisorLoginButton;
        private Button loginyetkili;
        private TextBox SupervisorPasswordBox;
        private TextBox SupervisorUserNameBox;
        private Button kgirisi;
        private Button loginuser;
        private TextBox textBox18;
        private Button button5;
        private Label label9;
        private Label label8;
        private TextBox UserPasswordBox;
        private GroupBox DetayBox;
        private Panel LoginScreen;
        private TextBox UserNameBox;
        private Button loginprofile;
        private TextBox textBox19;
        private Label label3;
        private ComboBox firekodu;
        private ComboBox Camtarafi;
        private TabPage tabPage4;
        private Button button11;
        private Timer UpdateTimer;
        private Button button13;
        private Label label24;
        private Label label23;
        private DataGridView dataGridView1;
        private DataGridView dataGridView4;
        private DataGridView dataGridView5;
        private ComboBox RodajTipi;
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
        private Label label26;
        private TextBox textBox2;
        private Label label25;
        private TextBox textBox1;
        private CheckBox checkBox1;
        private Button button23;
    }
}
