namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    partial class LamineFirin
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LoginScreen = new System.Windows.Forms.Panel();
            this.kgirisi = new System.Windows.Forms.Button();
            this.loginprofile = new System.Windows.Forms.Button();
            this.UserNameBox = new System.Windows.Forms.TextBox();
            this.UserPasswordBox = new System.Windows.Forms.TextBox();
            this.loginuser = new System.Windows.Forms.Button();
            this.AdminLoginProfileButton = new System.Windows.Forms.Button();
            this.loginprofiley = new System.Windows.Forms.Button();
            this.AdminNameBox = new System.Windows.Forms.TextBox();
            this.AdminPasswordBox = new System.Windows.Forms.TextBox();
            this.loginyetkili = new System.Windows.Forms.Button();
            this.UretimBox = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.otomatik = new System.Windows.Forms.RadioButton();
            this.elilegiris = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.isemri = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.vagon = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.sol = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.orta = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.sag = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.saat = new System.Windows.Forms.MaskedTextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.durum = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.uretimadedi = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.fireadedi = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.firekodu = new System.Windows.Forms.ComboBox();
            this.EkleButon = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button23 = new System.Windows.Forms.Button();
            this.BakimBox = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.button17 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.button5 = new System.Windows.Forms.Button();
            this.button18 = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.label28 = new System.Windows.Forms.Label();
            this.button16 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.dataGridView5 = new System.Windows.Forms.DataGridView();
            this.button13 = new System.Windows.Forms.Button();
            this.button19 = new System.Windows.Forms.Button();
            this.dataGridView4 = new System.Windows.Forms.DataGridView();
            this.button20 = new System.Windows.Forms.Button();
            this.DetayBox = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.button7 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button21 = new System.Windows.Forms.Button();
            this.IletisimPanel = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.button9 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.button6 = new System.Windows.Forms.Button();
            this.button22 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.UpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.LoginScreen.SuspendLayout();
            this.UretimBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.BakimBox.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.DetayBox.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.IletisimPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // LoginScreen
            // 
            this.LoginScreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LoginScreen.Controls.Add(this.kgirisi);
            this.LoginScreen.Controls.Add(this.loginprofile);
            this.LoginScreen.Controls.Add(this.UserNameBox);
            this.LoginScreen.Controls.Add(this.UserPasswordBox);
            this.LoginScreen.Controls.Add(this.loginuser);
            this.LoginScreen.Controls.Add(this.AdminLoginProfileButton);
            this.LoginScreen.Controls.Add(this.loginprofiley);
            this.LoginScreen.Controls.Add(this.AdminNameBox);
            this.LoginScreen.Controls.Add(this.AdminPasswordBox);
            this.LoginScreen.Controls.Add(this.loginyetkili);
            this.LoginScreen.Location = new System.Drawing.Point(12, 12);
            this.LoginScreen.Name = "LoginScreen";
            this.LoginScreen.Size = new System.Drawing.Size(370, 130);
            this.LoginScreen.TabIndex = 0;
            // 
            // kgirisi
            // 
            this.kgirisi.Location = new System.Drawing.Point(8, 8);
            this.kgirisi.Name = "kgirisi";
            this.kgirisi.Size = new System.Drawing.Size(250, 26);
            this.kgirisi.TabIndex = 0;
            this.kgirisi.Text = "Kullanıcı Girişi";
            this.kgirisi.UseVisualStyleBackColor = true;
            // 
            // loginprofile
            // 
            this.loginprofile.Location = new System.Drawing.Point(264, 8);
            this.loginprofile.Name = "loginprofile";
            this.loginprofile.Size = new System.Drawing.Size(96, 26);
            this.loginprofile.TabIndex = 1;
            this.loginprofile.Text = "Yetkili Girişi";
            this.loginprofile.UseVisualStyleBackColor = true;
            this.loginprofile.Click += new System.EventHandler(this.loginprofile_Click);
            // 
            // UserNameBox
            // 
            this.UserNameBox.Location = new System.Drawing.Point(8, 42);
            this.UserNameBox.Name = "UserNameBox";
            this.UserNameBox.Size = new System.Drawing.Size(352, 20);
            this.UserNameBox.TabIndex = 2;
            // 
            // UserPasswordBox
            // 
            this.UserPasswordBox.Location = new System.Drawing.Point(8, 68);
            this.UserPasswordBox.Name = "UserPasswordBox";
            this.UserPasswordBox.PasswordChar = '*';
            this.UserPasswordBox.Size = new System.Drawing.Size(352, 20);
            this.UserPasswordBox.TabIndex = 3;
            // 
            // loginuser
            // 
            this.loginuser.Location = new System.Drawing.Point(8, 94);
            this.loginuser.Name = "loginuser";
            this.loginuser.Size = new System.Drawing.Size(352, 28);
            this.loginuser.TabIndex = 4;
            this.loginuser.Text = "Giriş Yap";
            this.loginuser.UseVisualStyleBackColor = true;
            this.loginuser.Click += new System.EventHandler(this.loginuser_Click);
            // 
            // AdminLoginProfileButton
            // 
            this.AdminLoginProfileButton.Location = new System.Drawing.Point(8, 8);
            this.AdminLoginProfileButton.Name = "AdminLoginProfileButton";
            this.AdminLoginProfileButton.Size = new System.Drawing.Size(250, 26);
            this.AdminLoginProfileButton.TabIndex = 5;
            this.AdminLoginProfileButton.Text = "Yetkili Girişi";
            this.AdminLoginProfileButton.UseVisualStyleBackColor = true;
            this.AdminLoginProfileButton.Visible = false;
            // 
            // loginprofiley
            // 
            this.loginprofiley.Location = new System.Drawing.Point(264, 8);
            this.loginprofiley.Name = "loginprofiley";
            this.loginprofiley.Size = new System.Drawing.Size(96, 26);
            this.loginprofiley.TabIndex = 6;
            this.loginprofiley.Text = "Kullanıcı Girişi";
            this.loginprofiley.UseVisualStyleBackColor = true;
            this.loginprofiley.Visible = false;
            this.loginprofiley.Click += new System.EventHandler(this.loginprofiley_Click);
            // 
            // AdminNameBox
            // 
            this.AdminNameBox.Location = new System.Drawing.Point(8, 42);
            this.AdminNameBox.Name = "AdminNameBox";
            this.AdminNameBox.Size = new System.Drawing.Size(352, 20);
            this.AdminNameBox.TabIndex = 7;
            this.AdminNameBox.Visible = false;
            // 
            // AdminPasswordBox
            // 
            this.AdminPasswordBox.Location = new System.Drawing.Point(8, 68);
            this.AdminPasswordBox.Name = "AdminPasswordBox";
            this.AdminPasswordBox.PasswordChar = '*';
            this.AdminPasswordBox.Size = new System.Drawing.Size(352, 20);
            this.AdminPasswordBox.TabIndex = 8;
            this.AdminPasswordBox.Visible = false;
            // 
            // loginyetkili
            // 
            this.loginyetkili.Location = new System.Drawing.Point(8, 94);
            this.loginyetkili.Name = "loginyetkili";
            this.loginyetkili.Size = new System.Drawing.Size(352, 28);
            this.loginyetkili.TabIndex = 9;
            this.loginyetkili.Text = "Yetkili Olarak Giriş Yap";
            this.loginyetkili.UseVisualStyleBackColor = true;
            this.loginyetkili.Visible = false;
            this.loginyetkili.Click += new System.EventHandler(this.loginyetkili_Click);
            // 
            // UretimBox
            // 
            this.UretimBox.Controls.Add(this.groupBox1);
            this.UretimBox.Controls.Add(this.label1);
            this.UretimBox.Controls.Add(this.isemri);
            this.UretimBox.Controls.Add(this.checkBox1);
            this.UretimBox.Controls.Add(this.label3);
            this.UretimBox.Controls.Add(this.vagon);
            this.UretimBox.Controls.Add(this.label23);
            this.UretimBox.Controls.Add(this.comboBox1);
            this.UretimBox.Controls.Add(this.label24);
            this.UretimBox.Controls.Add(this.sol);
            this.UretimBox.Controls.Add(this.label25);
            this.UretimBox.Controls.Add(this.orta);
            this.UretimBox.Controls.Add(this.label26);
            this.UretimBox.Controls.Add(this.sag);
            this.UretimBox.Controls.Add(this.label27);
            this.UretimBox.Controls.Add(this.saat);
            this.UretimBox.Controls.Add(this.label29);
            this.UretimBox.Controls.Add(this.durum);
            this.UretimBox.Controls.Add(this.label4);
            this.UretimBox.Controls.Add(this.uretimadedi);
            this.UretimBox.Controls.Add(this.label5);
            this.UretimBox.Controls.Add(this.fireadedi);
            this.UretimBox.Controls.Add(this.label6);
            this.UretimBox.Controls.Add(this.firekodu);
            this.UretimBox.Controls.Add(this.EkleButon);
            this.UretimBox.Controls.Add(this.button2);
            this.UretimBox.Controls.Add(this.button3);
            this.UretimBox.Controls.Add(this.button23);
            this.UretimBox.Enabled = false;
            this.UretimBox.Location = new System.Drawing.Point(12, 148);
            this.UretimBox.Name = "UretimBox";
            this.UretimBox.Size = new System.Drawing.Size(370, 398);
            this.UretimBox.TabIndex = 1;
            this.UretimBox.Text = "Üretim Girişi";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.otomatik);
            this.groupBox1.Controls.Add(this.elilegiris);
            this.groupBox1.Location = new System.Drawing.Point(8, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(354, 40);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "Giriş Şekli";
            // 
            // otomatik
            // 
            this.otomatik.AutoSize = true;
            this.otomatik.Checked = true;
            this.otomatik.Location = new System.Drawing.Point(10, 15);
            this.otomatik.Name = "otomatik";
            this.otomatik.Size = new System.Drawing.Size(65, 17);
            this.otomatik.TabIndex = 0;
            this.otomatik.TabStop = true;
            this.otomatik.Text = "Otomatik";
            this.otomatik.UseVisualStyleBackColor = true;
            this.otomatik.CheckedChanged += new System.EventHandler(this.otomatik_CheckedChanged);
            // 
            // elilegiris
            // 
            this.elilegiris.AutoSize = true;
            this.elilegiris.Location = new System.Drawing.Point(140, 15);
            this.elilegiris.Name = "elilegiris";
            this.elilegiris.Size = new System.Drawing.Size(52, 17);
            this.elilegiris.TabIndex = 1;
            this.elilegiris.Text = "El İle";
            this.elilegiris.UseVisualStyleBackColor = true;
            this.elilegiris.CheckedChanged += new System.EventHandler(this.elilegiris_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "İş Emri";
            // 
            // isemri
            // 
            this.isemri.Location = new System.Drawing.Point(112, 64);
            this.isemri.Name = "isemri";
            this.isemri.Size = new System.Drawing.Size(150, 20);
            this.isemri.TabIndex = 2;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(272, 66);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(72, 17);
            this.checkBox1.TabIndex = 3;
            this.checkBox1.Text = "Ürün Kodu";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Vagon No";
            // 
            // vagon
            // 
            this.vagon.Location = new System.Drawing.Point(112, 90);
            this.vagon.Name = "vagon";
            this.vagon.Size = new System.Drawing.Size(250, 20);
            this.vagon.TabIndex = 5;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(8, 119);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(60, 13);
            this.label23.TabIndex = 6;
            this.label23.Text = "Vardiya";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "Gündüz Vardiyası",
            "Gece Vardiyası"});
            this.comboBox1.Location = new System.Drawing.Point(112, 116);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(250, 21);
            this.comboBox1.TabIndex = 7;
            this.comboBox1.Text = "Vardiya";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(8, 145);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(60, 13);
            this.label24.TabIndex = 8;
            this.label24.Text = "Sol";
            // 
            // sol
            // 
            this.sol.Location = new System.Drawing.Point(112, 142);
            this.sol.Name = "sol";
            this.sol.Size = new System.Drawing.Size(250, 20);
            this.sol.TabIndex = 9;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(8, 171);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(60, 13);
            this.label25.TabIndex = 10;
            this.label25.Text = "Orta";
            // 
            // orta
            // 
            this.orta.Location = new System.Drawing.Point(112, 168);
            this.orta.Name = "orta";
            this.orta.Size = new System.Drawing.Size(250, 20);
            this.orta.TabIndex = 11;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(8, 197);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(60, 13);
            this.label26.TabIndex = 12;
            this.label26.Text = "Sağ";
            // 
            // sag
            // 
            this.sag.Location = new System.Drawing.Point(112, 194);
            this.sag.Name = "sag";
            this.sag.Size = new System.Drawing.Size(250, 20);
            this.sag.TabIndex = 13;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(8, 223);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(60, 13);
            this.label27.TabIndex = 14;
            this.label27.Text = "Saat";
            // 
            // saat
            // 
            this.saat.Location = new System.Drawing.Point(112, 220);
            this.saat.Name = "saat";
            this.saat.Size = new System.Drawing.Size(250, 20);
            this.saat.TabIndex = 15;
            this.saat.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.saat_MaskInputRejected);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(8, 249);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(60, 13);
            this.label29.TabIndex = 16;
            this.label29.Text = "Durum";
            // 
            // durum
            // 
            this.durum.FormattingEnabled = true;
            this.durum.Items.AddRange(new object[] {
            "Tekrar Gitti",
            "Tekrar Atılacak",
            "Cam Atıldı",
            "Boş Vagon",
            "Kalıp Çıkarıldı"});
            this.durum.Location = new System.Drawing.Point(112, 246);
            this.durum.Name = "durum";
            this.durum.Size = new System.Drawing.Size(250, 21);
            this.durum.TabIndex = 17;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 275);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 18;
            this.label4.Text = "Üretim Adedi";
            // 
            // uretimadedi
            // 
            this.uretimadedi.Location = new System.Drawing.Point(112, 272);
            this.uretimadedi.Name = "uretimadedi";
            this.uretimadedi.Size = new System.Drawing.Size(250, 20);
            this.uretimadedi.TabIndex = 19;
            this.uretimadedi.Text = "1";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 301);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 13);
            this.label5.TabIndex = 20;
            this.label5.Text = "Fire Adedi";
            // 
            // fireadedi
            // 
            this.fireadedi.Location = new System.Drawing.Point(112, 298);
            this.fireadedi.Name = "fireadedi";
            this.fireadedi.Size = new System.Drawing.Size(250, 20);
            this.fireadedi.TabIndex = 21;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 327);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 13);
            this.label6.TabIndex = 22;
            this.label6.Text = "Fire Kodu";
            // 
            // firekodu
            // 
            this.firekodu.FormattingEnabled = true;
            this.firekodu.Location = new System.Drawing.Point(112, 324);
            this.firekodu.Name = "firekodu";
            this.firekodu.Size = new System.Drawing.Size(250, 21);
            this.firekodu.TabIndex = 23;
            // 
            // EkleButon
            // 
            this.EkleButon.Location = new System.Drawing.Point(8, 356);
            this.EkleButon.Name = "EkleButon";
            this.EkleButon.Size = new System.Drawing.Size(84, 30);
            this.EkleButon.TabIndex = 24;
            this.EkleButon.Text = "Ekle";
            this.EkleButon.UseVisualStyleBackColor = true;
            this.EkleButon.Click += new System.EventHandler(this.EkleButon_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(98, 356);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(84, 30);
            this.button2.TabIndex = 25;
            this.button2.Text = "Güncelle";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(188, 356);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(84, 30);
            this.button3.TabIndex = 26;
            this.button3.Text = "Sil";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button23
            // 
            this.button23.Location = new System.Drawing.Point(278, 356);
            this.button23.Name = "button23";
            this.button23.Size = new System.Drawing.Size(84, 30);
            this.button23.TabIndex = 27;
            this.button23.Text = "Nasıl Kullanılır?";
            this.button23.UseVisualStyleBackColor = true;
            this.button23.Click += new System.EventHandler(this.button23_Click);
            // 
            // BakimBox
            // 
            this.BakimBox.Controls.Add(this.label7);
            this.BakimBox.Controls.Add(this.richTextBox1);
            this.BakimBox.Controls.Add(this.button4);
            this.BakimBox.Controls.Add(this.button1);
            this.BakimBox.Controls.Add(this.textBox5);
            this.BakimBox.Controls.Add(this.button17);
            this.BakimBox.Enabled = false;
            this.BakimBox.Location = new System.Drawing.Point(12, 552);
            this.BakimBox.Name = "BakimBox";
            this.BakimBox.Size = new System.Drawing.Size(370, 110);
            this.BakimBox.TabIndex = 2;
            this.BakimBox.Text = "Bakım / Arıza";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Bakım / Arıza Nedeni";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(8, 34);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(262, 44);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(278, 32);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(84, 22);
            this.button4.TabIndex = 2;
            this.button4.Text = "Başla";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(278, 56);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(84, 22);
            this.button1.TabIndex = 3;
            this.button1.Text = "Bitir";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(8, 82);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(262, 20);
            this.textBox5.TabIndex = 4;
            // 
            // button17
            // 
            this.button17.Location = new System.Drawing.Point(278, 80);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(84, 22);
            this.button17.TabIndex = 5;
            this.button17.Text = "Nasıl Kullanılır?";
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 668);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Çalışan Kişiler";
            // 
            // textBox18
            // 
            this.textBox18.Location = new System.Drawing.Point(12, 684);
            this.textBox18.Multiline = true;
            this.textBox18.Name = "textBox18";
            this.textBox18.Size = new System.Drawing.Size(180, 90);
            this.textBox18.TabIndex = 4;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(202, 668);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(24, 13);
            this.label9.TabIndex = 5;
            this.label9.Text = "Not";
            // 
            // textBox19
            // 
            this.textBox19.Location = new System.Drawing.Point(202, 684);
            this.textBox19.Multiline = true;
            this.textBox19.Name = "textBox19";
            this.textBox19.Size = new System.Drawing.Size(180, 90);
            this.textBox19.TabIndex = 6;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(12, 780);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(180, 26);
            this.button5.TabIndex = 7;
            this.button5.Text = "Kaydet";
            this.button5.UseVisualStyleBackColor = true;
            // 
            // button18
            // 
            this.button18.Location = new System.Drawing.Point(202, 780);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(180, 26);
            this.button18.TabIndex = 8;
            this.button18.Text = "Nasıl Kullanılır?";
            this.button18.UseVisualStyleBackColor = true;
            this.button18.Click += new System.EventHandler(this.button18_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Location = new System.Drawing.Point(390, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(690, 794);
            this.tabControl1.TabIndex = 9;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.radioButton1);
            this.tabPage1.Controls.Add(this.radioButton2);
            this.tabPage1.Controls.Add(this.radioButton3);
            this.tabPage1.Controls.Add(this.label28);
            this.tabPage1.Controls.Add(this.button16);
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(682, 768);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Üretim";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dataGridView5);
            this.tabPage2.Controls.Add(this.button13);
            this.tabPage2.Controls.Add(this.button19);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(682, 768);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "İş Emirleri (Yapılacak İşler)";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dataGridView4);
            this.tabPage3.Controls.Add(this.button20);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(682, 768);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Stok Durumum";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.DetayBox);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(682, 768);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Ürün Detayları";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.IletisimPanel);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(682, 768);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Yönerge / Mesaj";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Üretimler :";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(76, 9);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(53, 17);
            this.radioButton1.TabIndex = 1;
            this.radioButton1.Text = "Bugün";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Click += new System.EventHandler(this.radioButton1_Click);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(140, 9);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(41, 17);
            this.radioButton2.TabIndex = 2;
            this.radioButton2.Text = "Dün";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Enabled = false;
            this.radioButton3.Location = new System.Drawing.Point(192, 9);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(48, 17);
            this.radioButton3.TabIndex = 3;
            this.radioButton3.Text = "Tümü";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(300, 11);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(100, 13);
            this.label28.TabIndex = 4;
            this.label28.Text = "Otomatik Yenileme :";
            // 
            // button16
            // 
            this.button16.Location = new System.Drawing.Point(420, 4);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(256, 26);
            this.button16.TabIndex = 5;
            this.button16.Text = "Otomatik Tablo Yenilemeyi Aç";
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Click += new System.EventHandler(this.button16_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(6, 36);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(670, 726);
            this.dataGridView1.TabIndex = 6;
            // 
            // dataGridView5
            // 
            this.dataGridView5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView5.Location = new System.Drawing.Point(6, 6);
            this.dataGridView5.Name = "dataGridView5";
            this.dataGridView5.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView5.Size = new System.Drawing.Size(670, 722);
            this.dataGridView5.TabIndex = 0;
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(6, 734);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(200, 28);
            this.button13.TabIndex = 1;
            this.button13.Text = "Tabloyu Aç / Yenile";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.button13_Click_1);
            // 
            // button19
            // 
            this.button19.Location = new System.Drawing.Point(526, 734);
            this.button19.Name = "button19";
            this.button19.Size = new System.Drawing.Size(150, 28);
            this.button19.TabIndex = 2;
            this.button19.Text = "Nasıl Kullanılır?";
            this.button19.UseVisualStyleBackColor = true;
            this.button19.Click += new System.EventHandler(this.button19_Click);
            // 
            // dataGridView4
            // 
            this.dataGridView4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView4.Location = new System.Drawing.Point(6, 6);
            this.dataGridView4.Name = "dataGridView4";
            this.dataGridView4.Size = new System.Drawing.Size(670, 722);
            this.dataGridView4.TabIndex = 0;
            // 
            // button20
            // 
            this.button20.Location = new System.Drawing.Point(526, 734);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(150, 28);
            this.button20.TabIndex = 1;
            this.button20.Text = "Nasıl Kullanılır?";
            this.button20.UseVisualStyleBackColor = true;
            this.button20.Click += new System.EventHandler(this.button20_Click);
            // 
            // DetayBox
            // 
            this.DetayBox.Controls.Add(this.label12);
            this.DetayBox.Controls.Add(this.comboBox2);
            this.DetayBox.Controls.Add(this.label13);
            this.DetayBox.Controls.Add(this.textBox8);
            this.DetayBox.Controls.Add(this.label14);
            this.DetayBox.Controls.Add(this.textBox9);
            this.DetayBox.Controls.Add(this.label15);
            this.DetayBox.Controls.Add(this.textBox10);
            this.DetayBox.Controls.Add(this.label18);
            this.DetayBox.Controls.Add(this.textBox13);
            this.DetayBox.Controls.Add(this.label17);
            this.DetayBox.Controls.Add(this.textBox12);
            this.DetayBox.Controls.Add(this.label16);
            this.DetayBox.Controls.Add(this.textBox11);
            this.DetayBox.Controls.Add(this.label19);
            this.DetayBox.Controls.Add(this.textBox14);
            this.DetayBox.Controls.Add(this.label22);
            this.DetayBox.Controls.Add(this.textBox17);
            this.DetayBox.Controls.Add(this.groupBox3);
            this.DetayBox.Controls.Add(this.button7);
            this.DetayBox.Controls.Add(this.button11);
            this.DetayBox.Controls.Add(this.button8);
            this.DetayBox.Controls.Add(this.button21);
            this.DetayBox.Enabled = false;
            this.DetayBox.Location = new System.Drawing.Point(6, 6);
            this.DetayBox.Name = "DetayBox";
            this.DetayBox.Size = new System.Drawing.Size(670, 330);
            this.DetayBox.TabIndex = 0;
            this.DetayBox.Text = "Ürün Detayları";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 28);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Ürün Kodu";
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(112, 25);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(230, 21);
            this.comboBox2.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 58);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(90, 13);
            this.label13.TabIndex = 2;
            this.label13.Text = "Dış Cam Kalınlık";
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(112, 55);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(230, 20);
            this.textBox8.TabIndex = 3;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 88);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(90, 13);
            this.label14.TabIndex = 4;
            this.label14.Text = "Dış Cam Renk";
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(112, 85);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(230, 20);
            this.textBox9.TabIndex = 5;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 118);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(90, 13);
            this.label15.TabIndex = 6;
            this.label15.Text = "Dış Cam Ölçü";
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(112, 115);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(230, 20);
            this.textBox10.TabIndex = 7;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(8, 148);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(90, 13);
            this.label18.TabIndex = 8;
            this.label18.Text = "İç Cam Kalınlık";
            // 
            // textBox13
            // 
            this.textBox13.Location = new System.Drawing.Point(112, 145);
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new System.Drawing.Size(230, 20);
            this.textBox13.TabIndex = 9;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 178);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(90, 13);
            this.label17.TabIndex = 10;
            this.label17.Text = "İç Cam Renk";
            // 
            // textBox12
            // 
            this.textBox12.Location = new System.Drawing.Point(112, 175);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(230, 20);
            this.textBox12.TabIndex = 11;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 208);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(90, 13);
            this.label16.TabIndex = 12;
            this.label16.Text = "İç Cam Ölçü";
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(112, 205);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(230, 20);
            this.textBox11.TabIndex = 13;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(8, 238);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(90, 13);
            this.label19.TabIndex = 14;
            this.label19.Text = "Bombe";
            // 
            // textBox14
            // 
            this.textBox14.Location = new System.Drawing.Point(112, 235);
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new System.Drawing.Size(230, 20);
            this.textBox14.TabIndex = 15;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(8, 268);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(90, 13);
            this.label22.TabIndex = 16;
            this.label22.Text = "PVB";
            // 
            // textBox17
            // 
            this.textBox17.Location = new System.Drawing.Point(112, 265);
            this.textBox17.Name = "textBox17";
            this.textBox17.Size = new System.Drawing.Size(230, 20);
            this.textBox17.TabIndex = 17;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Location = new System.Drawing.Point(355, 19);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(305, 190);
            this.groupBox3.TabIndex = 18;
            this.groupBox3.Text = "Serigrafi";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(140, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(24, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Üst";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 90);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(22, 13);
            this.label11.TabIndex = 1;
            this.label11.Text = "Sol";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(262, 90);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(26, 13);
            this.label20.TabIndex = 2;
            this.label20.Text = "Sağ";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(140, 160);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(22, 13);
            this.label21.TabIndex = 3;
            this.label21.Text = "Alt";
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(355, 218);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(305, 28);
            this.button7.TabIndex = 19;
            this.button7.Text = "Teknik Resim";
            this.button7.UseVisualStyleBackColor = true;
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(355, 252);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(305, 28);
            this.button11.TabIndex = 20;
            this.button11.Text = "Teknik Resim Nasıl Kullanılır?";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click_1);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(355, 286);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(150, 28);
            this.button8.TabIndex = 21;
            this.button8.Text = "Ürün Bilgisi";
            this.button8.UseVisualStyleBackColor = true;
            // 
            // button21
            // 
            this.button21.Location = new System.Drawing.Point(510, 286);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(150, 28);
            this.button21.TabIndex = 22;
            this.button21.Text = "Nasıl Kullanılır?";
            this.button21.UseVisualStyleBackColor = true;
            this.button21.Click += new System.EventHandler(this.button21_Click);
            // 
            // IletisimPanel
            // 
            this.IletisimPanel.Controls.Add(this.panel1);
            this.IletisimPanel.Controls.Add(this.panel2);
            this.IletisimPanel.Controls.Add(this.dataGridView3);
            this.IletisimPanel.Controls.Add(this.dataGridView2);
            this.IletisimPanel.Controls.Add(this.button9);
            this.IletisimPanel.Controls.Add(this.button10);
            this.IletisimPanel.Controls.Add(this.textBox6);
            this.IletisimPanel.Controls.Add(this.button6);
            this.IletisimPanel.Controls.Add(this.button22);
            this.IletisimPanel.Enabled = false;
            this.IletisimPanel.Location = new System.Drawing.Point(6, 6);
            this.IletisimPanel.Name = "IletisimPanel";
            this.IletisimPanel.Size = new System.Drawing.Size(670, 752);
            this.IletisimPanel.TabIndex = 0;
            this.IletisimPanel.Text = "Yönerge ve Mesajlar";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButton4);
            this.panel1.Controls.Add(this.radioButton6);
            this.panel1.Location = new System.Drawing.Point(10, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(320, 28);
            this.panel1.TabIndex = 0;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(3, 5);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(115, 17);
            this.radioButton4.TabIndex = 0;
            this.radioButton4.Text = "Bugünkü Yönergeler";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new System.Drawing.Point(160, 5);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(97, 17);
            this.radioButton6.TabIndex = 1;
            this.radioButton6.Text = "Tüm Yönergeler";
            this.radioButton6.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButton5);
            this.panel2.Controls.Add(this.radioButton7);
            this.panel2.Location = new System.Drawing.Point(340, 19);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(320, 28);
            this.panel2.TabIndex = 1;
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new System.Drawing.Point(3, 5);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(107, 17);
            this.radioButton5.TabIndex = 0;
            this.radioButton5.Text = "Bugünkü Mesajlar";
            this.radioButton5.UseVisualStyleBackColor = true;
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Location = new System.Drawing.Point(160, 5);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(88, 17);
            this.radioButton7.TabIndex = 1;
            this.radioButton7.Text = "Tüm Mesajlar";
            this.radioButton7.UseVisualStyleBackColor = true;
            // 
            // dataGridView3
            // 
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Location = new System.Drawing.Point(10, 53);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.Size = new System.Drawing.Size(320, 560);
            this.dataGridView3.TabIndex = 2;
            // 
            // dataGridView2
            // 
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new System.Drawing.Point(340, 53);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(320, 560);
            this.dataGridView2.TabIndex = 3;
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(10, 622);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(155, 28);
            this.button9.TabIndex = 4;
            this.button9.Text = "Yönergeler";
            this.button9.UseVisualStyleBackColor = true;
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(175, 622);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(155, 28);
            this.button10.TabIndex = 5;
            this.button10.Text = "Mesajlar";
            this.button10.UseVisualStyleBackColor = true;
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(340, 622);
            this.textBox6.Multiline = true;
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(320, 80);
            this.textBox6.TabIndex = 6;
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(340, 710);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(155, 30);
            this.button6.TabIndex = 7;
            this.button6.Text = "Gönder";
            this.button6.UseVisualStyleBackColor = true;
            // 
            // button22
            // 
            this.button22.Location = new System.Drawing.Point(505, 710);
            this.button22.Name = "button22";
            this.button22.Size = new System.Drawing.Size(155, 30);
            this.button22.TabIndex = 8;
            this.button22.Text = "Nasıl Kullanılır?";
            this.button22.UseVisualStyleBackColor = true;
            this.button22.Click += new System.EventHandler(this.button22_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // UpdateTimer
            // 
            this.UpdateTimer.Interval = 30000;
            this.UpdateTimer.Tick += new System.EventHandler(this.UpdateTimer_Tick);
            // 
            // LamineFirin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1092, 816);
            this.Controls.Add(this.LoginScreen);
            this.Controls.Add(this.UretimBox);
            this.Controls.Add(this.BakimBox);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBox18);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textBox19);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button18);
            this.Controls.Add(this.tabControl1);
            this.Name = "LamineFirin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lamine Fırın";
            this.Load += new System.EventHandler(this.LamineFirin_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LamineFirin_KeyDown_1);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.IletisimPanel.ResumeLayout(false);
            this.IletisimPanel.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.DetayBox.ResumeLayout(false);
            this.DetayBox.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.BakimBox.ResumeLayout(false);
            this.BakimBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.UretimBox.ResumeLayout(false);
            this.UretimBox.PerformLayout();
            this.LoginScreen.ResumeLayout(false);
            this.LoginScreen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
