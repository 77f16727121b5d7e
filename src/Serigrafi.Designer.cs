namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    partial class Serigrafi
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
            this.ka = new System.Windows.Forms.TextBox();
            this.pw = new System.Windows.Forms.TextBox();
            this.loginuser = new System.Windows.Forms.Button();
            this.loginprofile = new System.Windows.Forms.Button();
            this.ygirisi = new System.Windows.Forms.Button();
            this.yetkilika = new System.Windows.Forms.TextBox();
            this.yetkilipw = new System.Windows.Forms.TextBox();
            this.loginyetkili = new System.Windows.Forms.Button();
            this.loginprofiley = new System.Windows.Forms.Button();
            this.UretimBox = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.otomatik = new System.Windows.Forms.RadioButton();
            this.elilegiris = new System.Windows.Forms.RadioButton();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.isemri = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.BaskiRengi = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Baskikalinligi = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Boyapartino = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.uretimadedi = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.fireadedi = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.firekodu = new System.Windows.Forms.ComboBox();
            this.EkleButon = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.BakimBox = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.button5 = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.label25 = new System.Windows.Forms.Label();
            this.button13 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dataGridView5 = new System.Windows.Forms.DataGridView();
            this.button11 = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dataGridView4 = new System.Windows.Forms.DataGridView();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.IletisimPanel = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.button6 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.DetayBox = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.button16 = new System.Windows.Forms.Button();
            this.button17 = new System.Windows.Forms.Button();
            this.button18 = new System.Windows.Forms.Button();
            this.button19 = new System.Windows.Forms.Button();
            this.button20 = new System.Windows.Forms.Button();
            this.button21 = new System.Windows.Forms.Button();
            this.button22 = new System.Windows.Forms.Button();
            this.button23 = new System.Windows.Forms.Button();
            this.UpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.LoginScreen.SuspendLayout();
            this.UretimBox.SuspendLayout();
            this.BakimBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.IletisimPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.DetayBox.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // LoginScreen
            // 
            this.LoginScreen.Controls.Add(this.kgirisi);
            this.LoginScreen.Controls.Add(this.ka);
            this.LoginScreen.Controls.Add(this.pw);
            this.LoginScreen.Controls.Add(this.loginuser);
            this.LoginScreen.Controls.Add(this.loginprofile);
            this.LoginScreen.Controls.Add(this.ygirisi);
            this.LoginScreen.Controls.Add(this.yetkilika);
            this.LoginScreen.Controls.Add(this.yetkilipw);
            this.LoginScreen.Controls.Add(this.loginyetkili);
            this.LoginScreen.Controls.Add(this.loginprofiley);
            this.LoginScreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LoginScreen.Location = new System.Drawing.Point(12, 12);
            this.LoginScreen.Name = "LoginScreen";
            this.LoginScreen.Size = new System.Drawing.Size(350, 150);
            this.LoginScreen.TabIndex = 0;
            // 
            // kgirisi
            // 
            this.kgirisi.Location = new System.Drawing.Point(8, 8);
            this.kgirisi.Name = "kgirisi";
            this.kgirisi.Size = new System.Drawing.Size(160, 28);
            this.kgirisi.TabIndex = 0;
            this.kgirisi.Text = "Kullanıcı Girişi";
            this.kgirisi.UseVisualStyleBackColor = true;
            // 
            // ka
            // 
            this.ka.Location = new System.Drawing.Point(8, 42);
            this.ka.Name = "ka";
            this.ka.Size = new System.Drawing.Size(160, 20);
            this.ka.TabIndex = 1;
            // 
            // pw
            // 
            this.pw.Location = new System.Drawing.Point(8, 68);
            this.pw.Name = "pw";
            this.pw.PasswordChar = '*';
            this.pw.Size = new System.Drawing.Size(160, 20);
            this.pw.TabIndex = 2;
            // 
            // loginuser
            // 
            this.loginuser.Location = new System.Drawing.Point(8, 94);
            this.loginuser.Name = "loginuser";
            this.loginuser.Size = new System.Drawing.Size(160, 24);
            this.loginuser.TabIndex = 3;
            this.loginuser.Text = "Giriş";
            this.loginuser.UseVisualStyleBackColor = true;
            this.loginuser.Click += new System.EventHandler(this.loginuser_Click);
            // 
            // loginprofile
            // 
            this.loginprofile.Location = new System.Drawing.Point(8, 120);
            this.loginprofile.Name = "loginprofile";
            this.loginprofile.Size = new System.Drawing.Size(160, 24);
            this.loginprofile.TabIndex = 4;
            this.loginprofile.Text = "Yetkili Girişine Geç";
            this.loginprofile.UseVisualStyleBackColor = true;
            this.loginprofile.Click += new System.EventHandler(this.loginprofile_Click);
            // 
            // ygirisi
            // 
            this.ygirisi.Location = new System.Drawing.Point(178, 8);
            this.ygirisi.Name = "ygirisi";
            this.ygirisi.Size = new System.Drawing.Size(160, 28);
            this.ygirisi.TabIndex = 5;
            this.ygirisi.Text = "Yetkili Girişi";
            this.ygirisi.UseVisualStyleBackColor = true;
            this.ygirisi.Visible = false;
            // 
            // yetkilika
            // 
            this.yetkilika.Location = new System.Drawing.Point(178, 42);
            this.yetkilika.Name = "yetkilika";
            this.yetkilika.Size = new System.Drawing.Size(160, 20);
            this.yetkilika.TabIndex = 6;
            this.yetkilika.Visible = false;
            // 
            // yetkilipw
            // 
            this.yetkilipw.Location = new System.Drawing.Point(178, 68);
            this.yetkilipw.Name = "yetkilipw";
            this.yetkilipw.PasswordChar = '*';
            this.yetkilipw.Size = new System.Drawing.Size(160, 20);
            this.yetkilipw.TabIndex = 7;
            this.yetkilipw.Visible = false;
            // 
            // loginyetkili
            // 
            this.loginyetkili.Location = new System.Drawing.Point(178, 94);
            this.loginyetkili.Name = "loginyetkili";
            this.loginyetkili.Size = new System.Drawing.Size(160, 24);
            this.loginyetkili.TabIndex = 8;
            this.loginyetkili.Text = "Giriş";
            this.loginyetkili.UseVisualStyleBackColor = true;
            this.loginyetkili.Visible = false;
            this.loginyetkili.Click += new System.EventHandler(this.loginyetkili_Click);
            // 
            // loginprofiley
            // 
            this.loginprofiley.Location = new System.Drawing.Point(178, 120);
            this.loginprofiley.Name = "loginprofiley";
            this.loginprofiley.Size = new System.Drawing.Size(160, 24);
            this.loginprofiley.TabIndex = 9;
            this.loginprofiley.Text = "Kullanıcı Girişine Geç";
            this.loginprofiley.UseVisualStyleBackColor = true;
            this.loginprofiley.Visible = false;
            this.loginprofiley.Click += new System.EventHandler(this.loginprofiley_Click);
            // 
            // UretimBox
            // 
            this.UretimBox.Controls.Add(this.label26);
            this.UretimBox.Controls.Add(this.otomatik);
            this.UretimBox.Controls.Add(this.elilegiris);
            this.UretimBox.Controls.Add(this.checkBox1);
            this.UretimBox.Controls.Add(this.label1);
            this.UretimBox.Controls.Add(this.isemri);
            this.UretimBox.Controls.Add(this.label2);
            this.UretimBox.Controls.Add(this.BaskiRengi);
            this.UretimBox.Controls.Add(this.label3);
            this.UretimBox.Controls.Add(this.Baskikalinligi);
            this.UretimBox.Controls.Add(this.label4);
            this.UretimBox.Controls.Add(this.Boyapartino);
            this.UretimBox.Controls.Add(this.label5);
            this.UretimBox.Controls.Add(this.uretimadedi);
            this.UretimBox.Controls.Add(this.label6);
            this.UretimBox.Controls.Add(this.fireadedi);
            this.UretimBox.Controls.Add(this.label23);
            this.UretimBox.Controls.Add(this.firekodu);
            this.UretimBox.Controls.Add(this.EkleButon);
            this.UretimBox.Controls.Add(this.button2);
            this.UretimBox.Controls.Add(this.button3);
            this.UretimBox.Location = new System.Drawing.Point(12, 168);
            this.UretimBox.Name = "UretimBox";
            this.UretimBox.Size = new System.Drawing.Size(350, 288);
            this.UretimBox.TabIndex = 1;
            this.UretimBox.Text = "Üretim Girişi";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(10, 22);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(64, 13);
            this.label26.TabIndex = 0;
            this.label26.Text = "Giriş Şekli:";
            // 
            // otomatik
            // 
            this.otomatik.AutoSize = true;
            this.otomatik.Checked = true;
            this.otomatik.Location = new System.Drawing.Point(80, 20);
            this.otomatik.Name = "otomatik";
            this.otomatik.Size = new System.Drawing.Size(70, 17);
            this.otomatik.TabIndex = 1;
            this.otomatik.TabStop = true;
            this.otomatik.Text = "Otomatik";
            this.otomatik.UseVisualStyleBackColor = true;
            this.otomatik.CheckedChanged += new System.EventHandler(this.otomatik_CheckedChanged);
            // 
            // elilegiris
            // 
            this.elilegiris.AutoSize = true;
            this.elilegiris.Location = new System.Drawing.Point(160, 20);
            this.elilegiris.Name = "elilegiris";
            this.elilegiris.Size = new System.Drawing.Size(55, 17);
            this.elilegiris.TabIndex = 2;
            this.elilegiris.Text = "El İle";
            this.elilegiris.UseVisualStyleBackColor = true;
            this.elilegiris.CheckedChanged += new System.EventHandler(this.elilegiris_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(220, 20);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(90, 17);
            this.checkBox1.TabIndex = 3;
            this.checkBox1.Text = "Ürün Kodu ile";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            this.checkBox1.Click += new System.EventHandler(this.checkBox1_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "İş Emri";
            // 
            // isemri
            // 
            this.isemri.Location = new System.Drawing.Point(125, 46);
            this.isemri.Name = "isemri";
            this.isemri.Size = new System.Drawing.Size(215, 20);
            this.isemri.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Baskı Rengi";
            // 
            // BaskiRengi
            // 
            this.BaskiRengi.FormattingEnabled = true;
            this.BaskiRengi.Location = new System.Drawing.Point(125, 73);
            this.BaskiRengi.Name = "BaskiRengi";
            this.BaskiRengi.Size = new System.Drawing.Size(215, 21);
            this.BaskiRengi.TabIndex = 7;
            this.BaskiRengi.SelectedIndexChanged += new System.EventHandler(this.BaskiRengi_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 103);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Baskı Kalınlığı";
            // 
            // Baskikalinligi
            // 
            this.Baskikalinligi.Location = new System.Drawing.Point(125, 100);
            this.Baskikalinligi.Name = "Baskikalinligi";
            this.Baskikalinligi.Size = new System.Drawing.Size(215, 20);
            this.Baskikalinligi.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 130);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Boya Parti No";
            // 
            // Boyapartino
            // 
            this.Boyapartino.FormattingEnabled = true;
            this.Boyapartino.Location = new System.Drawing.Point(125, 127);
            this.Boyapartino.Name = "Boyapartino";
            this.Boyapartino.Size = new System.Drawing.Size(215, 21);
            this.Boyapartino.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 157);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Üretim Adedi";
            // 
            // uretimadedi
            // 
            this.uretimadedi.Location = new System.Drawing.Point(125, 154);
            this.uretimadedi.Name = "uretimadedi";
            this.uretimadedi.Size = new System.Drawing.Size(215, 20);
            this.uretimadedi.TabIndex = 13;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 184);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Fire Adedi";
            // 
            // fireadedi
            // 
            this.fireadedi.Location = new System.Drawing.Point(125, 181);
            this.fireadedi.Name = "fireadedi";
            this.fireadedi.Size = new System.Drawing.Size(215, 20);
            this.fireadedi.TabIndex = 15;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(10, 211);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(110, 13);
            this.label23.TabIndex = 16;
            this.label23.Text = "Fire Kodu";
            // 
            // firekodu
            // 
            this.firekodu.FormattingEnabled = true;
            this.firekodu.Location = new System.Drawing.Point(125, 208);
            this.firekodu.Name = "firekodu";
            this.firekodu.Size = new System.Drawing.Size(215, 21);
            this.firekodu.TabIndex = 17;
            // 
            // EkleButon
            // 
            this.EkleButon.Location = new System.Drawing.Point(10, 240);
            this.EkleButon.Name = "EkleButon";
            this.EkleButon.Size = new System.Drawing.Size(106, 36);
            this.EkleButon.TabIndex = 18;
            this.EkleButon.Text = "Ekle";
            this.EkleButon.UseVisualStyleBackColor = true;
            this.EkleButon.Click += new System.EventHandler(this.EkleButon_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(122, 240);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(106, 36);
            this.button2.TabIndex = 19;
            this.button2.Text = "Güncelle";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(234, 240);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(106, 36);
            this.button3.TabIndex = 20;
            this.button3.Text = "Sil";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // BakimBox
            // 
            this.BakimBox.Controls.Add(this.label7);
            this.BakimBox.Controls.Add(this.richTextBox1);
            this.BakimBox.Controls.Add(this.textBox5);
            this.BakimBox.Controls.Add(this.button4);
            this.BakimBox.Controls.Add(this.button1);
            this.BakimBox.Location = new System.Drawing.Point(12, 462);
            this.BakimBox.Name = "BakimBox";
            this.BakimBox.Size = new System.Drawing.Size(350, 158);
            this.BakimBox.TabIndex = 2;
            this.BakimBox.Text = "Bakım / Arıza";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(112, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Bakım / Arıza Nedeni";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(10, 36);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(330, 50);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(10, 92);
            this.textBox5.Name = "textBox5";
            this.textBox5.ReadOnly = true;
            this.textBox5.Size = new System.Drawing.Size(330, 20);
            this.textBox5.TabIndex = 2;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(10, 118);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(160, 32);
            this.button4.TabIndex = 3;
            this.button4.Text = "Başla";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button1
            // 
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(180, 118);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(160, 32);
            this.button1.TabIndex = 4;
            this.button1.Text = "Bitir";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.textBox18);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.textBox19);
            this.groupBox1.Controls.Add(this.button5);
            this.groupBox1.Location = new System.Drawing.Point(12, 626);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(350, 160);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.Text = "Çalışan Kişiler ve Notlar";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 18);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(78, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Çalışan Kişiler";
            // 
            // textBox18
            // 
            this.textBox18.Location = new System.Drawing.Point(10, 34);
            this.textBox18.Name = "textBox18";
            this.textBox18.Multiline = true;
            this.textBox18.Size = new System.Drawing.Size(160, 86);
            this.textBox18.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(180, 18);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "Notlar";
            // 
            // textBox19
            // 
            this.textBox19.Location = new System.Drawing.Point(180, 34);
            this.textBox19.Name = "textBox19";
            this.textBox19.Multiline = true;
            this.textBox19.Size = new System.Drawing.Size(160, 86);
            this.textBox19.TabIndex = 3;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(10, 126);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(330, 26);
            this.button5.TabIndex = 4;
            this.button5.Text = "Kaydet";
            this.button5.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(370, 16);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(80, 13);
            this.label24.TabIndex = 4;
            this.label24.Text = "Üretim Listesi:";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(455, 14);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(55, 17);
            this.radioButton1.TabIndex = 5;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Bugün";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Click += new System.EventHandler(this.radioButton1_Click);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(520, 14);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(42, 17);
            this.radioButton2.TabIndex = 6;
            this.radioButton2.Text = "Dün";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Click += new System.EventHandler(this.radioButton2_Click);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Enabled = false;
            this.radioButton3.Location = new System.Drawing.Point(575, 14);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(47, 17);
            this.radioButton3.TabIndex = 7;
            this.radioButton3.Text = "Tümü";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.Click += new System.EventHandler(this.radioButton3_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(640, 16);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(160, 13);
            this.label25.TabIndex = 8;
            this.label25.Text = "Kırmızı satırlar: fireli üretim";
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(830, 10);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(240, 26);
            this.button13.TabIndex = 9;
            this.button13.Text = "Otomatik Tablo Yenilemeyi Kapat";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(370, 40);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(700, 300);
            this.dataGridView1.TabIndex = 10;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Location = new System.Drawing.Point(370, 348);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(700, 444);
            this.tabControl1.TabIndex = 11;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dataGridView5);
            this.tabPage4.Controls.Add(this.button11);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(692, 418);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = "Yapılacak İşler";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // dataGridView5
            // 
            this.dataGridView5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView5.Location = new System.Drawing.Point(6, 6);
            this.dataGridView5.Name = "dataGridView5";
            this.dataGridView5.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView5.Size = new System.Drawing.Size(680, 370);
            this.dataGridView5.TabIndex = 0;
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(6, 382);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(200, 30);
            this.button11.TabIndex = 1;
            this.button11.Text = "Tabloyu Aç / Yenile";
            this.button11.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dataGridView4);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(692, 418);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Stok Durumum";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dataGridView4
            // 
            this.dataGridView4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView4.Location = new System.Drawing.Point(6, 6);
            this.dataGridView4.Name = "dataGridView4";
            this.dataGridView4.Size = new System.Drawing.Size(680, 406);
            this.dataGridView4.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.IletisimPanel);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(692, 418);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "Yönerge / Mesaj";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // IletisimPanel
            // 
            this.IletisimPanel.Controls.Add(this.panel1);
            this.IletisimPanel.Controls.Add(this.dataGridView3);
            this.IletisimPanel.Controls.Add(this.panel2);
            this.IletisimPanel.Controls.Add(this.dataGridView2);
            this.IletisimPanel.Controls.Add(this.textBox6);
            this.IletisimPanel.Controls.Add(this.button6);
            this.IletisimPanel.Controls.Add(this.button9);
            this.IletisimPanel.Controls.Add(this.button10);
            this.IletisimPanel.Location = new System.Drawing.Point(6, 6);
            this.IletisimPanel.Name = "IletisimPanel";
            this.IletisimPanel.Size = new System.Drawing.Size(680, 406);
            this.IletisimPanel.TabIndex = 0;
            this.IletisimPanel.Text = "Yönergeler ve Mesaj / İstek / Bildiri";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButton4);
            this.panel1.Controls.Add(this.radioButton6);
            this.panel1.Location = new System.Drawing.Point(10, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(325, 26);
            this.panel1.TabIndex = 0;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(3, 4);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(112, 17);
            this.radioButton4.TabIndex = 0;
            this.radioButton4.Text = "Günlük Yönergeler";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new System.Drawing.Point(140, 4);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(99, 17);
            this.radioButton6.TabIndex = 1;
            this.radioButton6.Text = "Tüm Yönergeler";
            this.radioButton6.UseVisualStyleBackColor = true;
            // 
            // dataGridView3
            // 
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Location = new System.Drawing.Point(10, 50);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.Size = new System.Drawing.Size(325, 280);
            this.dataGridView3.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButton5);
            this.panel2.Controls.Add(this.radioButton7);
            this.panel2.Location = new System.Drawing.Point(345, 20);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(325, 26);
            this.panel2.TabIndex = 2;
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new System.Drawing.Point(3, 4);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(103, 17);
            this.radioButton5.TabIndex = 0;
            this.radioButton5.Text = "Günlük Mesajlar";
            this.radioButton5.UseVisualStyleBackColor = true;
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Location = new System.Drawing.Point(140, 4);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(90, 17);
            this.radioButton7.TabIndex = 1;
            this.radioButton7.Text = "Tüm Mesajlar";
            this.radioButton7.UseVisualStyleBackColor = true;
            // 
            // dataGridView2
            // 
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new System.Drawing.Point(345, 50);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(325, 280);
            this.dataGridView2.TabIndex = 3;
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(10, 340);
            this.textBox6.Name = "textBox6";
            this.textBox6.Multiline = true;
            this.textBox6.Size = new System.Drawing.Size(470, 56);
            this.textBox6.TabIndex = 4;
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(490, 340);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(80, 56);
            this.button6.TabIndex = 5;
            this.button6.Text = "Gönder";
            this.button6.UseVisualStyleBackColor = true;
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(580, 340);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(90, 26);
            this.button9.TabIndex = 6;
            this.button9.Text = "Yenile";
            this.button9.UseVisualStyleBackColor = true;
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(580, 370);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(90, 26);
            this.button10.TabIndex = 7;
            this.button10.Text = "Temizle";
            this.button10.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.DetayBox);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(692, 418);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "Ürün Detayları";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // DetayBox
            // 
            this.DetayBox.Controls.Add(this.label22);
            this.DetayBox.Controls.Add(this.comboBox2);
            this.DetayBox.Controls.Add(this.label12);
            this.DetayBox.Controls.Add(this.textBox8);
            this.DetayBox.Controls.Add(this.label13);
            this.DetayBox.Controls.Add(this.textBox9);
            this.DetayBox.Controls.Add(this.label14);
            this.DetayBox.Controls.Add(this.textBox10);
            this.DetayBox.Controls.Add(this.label15);
            this.DetayBox.Controls.Add(this.textBox13);
            this.DetayBox.Controls.Add(this.label18);
            this.DetayBox.Controls.Add(this.textBox12);
            this.DetayBox.Controls.Add(this.label17);
            this.DetayBox.Controls.Add(this.textBox11);
            this.DetayBox.Controls.Add(this.label16);
            this.DetayBox.Controls.Add(this.textBox14);
            this.DetayBox.Controls.Add(this.label19);
            this.DetayBox.Controls.Add(this.textBox17);
            this.DetayBox.Controls.Add(this.groupBox3);
            this.DetayBox.Controls.Add(this.button7);
            this.DetayBox.Controls.Add(this.button8);
            this.DetayBox.Location = new System.Drawing.Point(6, 6);
            this.DetayBox.Name = "DetayBox";
            this.DetayBox.Size = new System.Drawing.Size(680, 406);
            this.DetayBox.TabIndex = 0;
            this.DetayBox.Text = "Ürün Detayları";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(10, 26);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(110, 13);
            this.label22.TabIndex = 0;
            this.label22.Text = "Ürün Kodu";
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(125, 22);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(215, 21);
            this.comboBox2.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 59);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(110, 13);
            this.label12.TabIndex = 2;
            this.label12.Text = "Dış Cam Kalınlığı";
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(125, 56);
            this.textBox8.Name = "textBox8";
            this.textBox8.ReadOnly = true;
            this.textBox8.Size = new System.Drawing.Size(215, 20);
            this.textBox8.TabIndex = 3;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(10, 89);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(110, 13);
            this.label13.TabIndex = 4;
            this.label13.Text = "Dış Cam Rengi";
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(125, 86);
            this.textBox9.Name = "textBox9";
            this.textBox9.ReadOnly = true;
            this.textBox9.Size = new System.Drawing.Size(215, 20);
            this.textBox9.TabIndex = 5;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(10, 119);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(110, 13);
            this.label14.TabIndex = 6;
            this.label14.Text = "Dış Cam Ölçüsü";
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(125, 116);
            this.textBox10.Name = "textBox10";
            this.textBox10.ReadOnly = true;
            this.textBox10.Size = new System.Drawing.Size(215, 20);
            this.textBox10.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(10, 149);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(110, 13);
            this.label15.TabIndex = 8;
            this.label15.Text = "İç Cam Kalınlığı";
            // 
            // textBox13
            // 
            this.textBox13.Location = new System.Drawing.Point(125, 146);
            this.textBox13.Name = "textBox13";
            this.textBox13.ReadOnly = true;
            this.textBox13.Size = new System.Drawing.Size(215, 20);
            this.textBox13.TabIndex = 9;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(10, 179);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(110, 13);
            this.label18.TabIndex = 10;
            this.label18.Text = "İç Cam Rengi";
            // 
            // textBox12
            // 
            this.textBox12.Location = new System.Drawing.Point(125, 176);
            this.textBox12.Name = "textBox12";
            this.textBox12.ReadOnly = true;
            this.textBox12.Size = new System.Drawing.Size(215, 20);
            this.textBox12.TabIndex = 11;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(10, 209);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(110, 13);
            this.label17.TabIndex = 12;
            this.label17.Text = "İç Cam Ölçüsü";
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(125, 206);
            this.textBox11.Name = "textBox11";
            this.textBox11.ReadOnly = true;
            this.textBox11.Size = new System.Drawing.Size(215, 20);
            this.textBox11.TabIndex = 13;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(10, 239);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(110, 13);
            this.label16.TabIndex = 14;
            this.label16.Text = "Bombe";
            // 
            // textBox14
            // 
            this.textBox14.Location = new System.Drawing.Point(125, 236);
            this.textBox14.Name = "textBox14";
            this.textBox14.ReadOnly = true;
            this.textBox14.Size = new System.Drawing.Size(215, 20);
            this.textBox14.TabIndex = 15;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(10, 269);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(110, 13);
            this.label19.TabIndex = 16;
            this.label19.Text = "PVB";
            // 
            // textBox17
            // 
            this.textBox17.Location = new System.Drawing.Point(125, 266);
            this.textBox17.Name = "textBox17";
            this.textBox17.ReadOnly = true;
            this.textBox17.Size = new System.Drawing.Size(215, 20);
            this.textBox17.TabIndex = 17;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Location = new System.Drawing.Point(360, 20);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(310, 200);
            this.groupBox3.TabIndex = 18;
            this.groupBox3.Text = "Serigrafi Payları";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(135, 30);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(40, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Üst";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(15, 95);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 13);
            this.label11.TabIndex = 1;
            this.label11.Text = "Sol";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(245, 95);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(50, 13);
            this.label20.TabIndex = 2;
            this.label20.Text = "Sağ";
            this.label20.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(135, 170);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(40, 13);
            this.label21.TabIndex = 3;
            this.label21.Text = "Alt";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(360, 232);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(150, 34);
            this.button7.TabIndex = 19;
            this.button7.Text = "Teknik Resim";
            this.button7.UseVisualStyleBackColor = true;
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(520, 232);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(150, 34);
            this.button8.TabIndex = 20;
            this.button8.Text = "Temizle";
            this.button8.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.button16);
            this.tabPage5.Controls.Add(this.button17);
            this.tabPage5.Controls.Add(this.button18);
            this.tabPage5.Controls.Add(this.button19);
            this.tabPage5.Controls.Add(this.button20);
            this.tabPage5.Controls.Add(this.button21);
            this.tabPage5.Controls.Add(this.button22);
            this.tabPage5.Controls.Add(this.button23);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(692, 418);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Yardım";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // button16
            // 
            this.button16.Location = new System.Drawing.Point(10, 15);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(330, 40);
            this.button16.TabIndex = 0;
            this.button16.Text = "Üretim Girişi Nasıl Yapılır?";
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Click += new System.EventHandler(this.button16_Click);
            // 
            // button17
            // 
            this.button17.Location = new System.Drawing.Point(10, 65);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(330, 40);
            this.button17.TabIndex = 1;
            this.button17.Text = "Bakım / Arıza Nasıl Başlatılır?";
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // 
            // button18
            // 
            this.button18.Location = new System.Drawing.Point(10, 115);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(330, 40);
            this.button18.TabIndex = 2;
            this.button18.Text = "Çalışan Kişiler ve Notlar";
            this.button18.UseVisualStyleBackColor = true;
            this.button18.Click += new System.EventHandler(this.button18_Click);
            // 
            // button19
            // 
            this.button19.Location = new System.Drawing.Point(10, 165);
            this.button19.Name = "button19";
            this.button19.Size = new System.Drawing.Size(330, 40);
            this.button19.TabIndex = 3;
            this.button19.Text = "Yapılacak İşler";
            this.button19.UseVisualStyleBackColor = true;
            this.button19.Click += new System.EventHandler(this.button19_Click);
            // 
            // button20
            // 
            this.button20.Location = new System.Drawing.Point(350, 15);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(330, 40);
            this.button20.TabIndex = 4;
            this.button20.Text = "Stok Durumum";
            this.button20.UseVisualStyleBackColor = true;
            this.button20.Click += new System.EventHandler(this.button20_Click);
            // 
            // button21
            // 
            this.button21.Location = new System.Drawing.Point(350, 65);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(330, 40);
            this.button21.TabIndex = 5;
            this.button21.Text = "Ürün Detayları";
            this.button21.UseVisualStyleBackColor = true;
            this.button21.Click += new System.EventHandler(this.button21_Click);
            // 
            // button22
            // 
            this.button22.Location = new System.Drawing.Point(350, 115);
            this.button22.Name = "button22";
            this.button22.Size = new System.Drawing.Size(330, 40);
            this.button22.TabIndex = 6;
            this.button22.Text = "Yönerge ve Mesaj / İstek / Bildiri";
            this.button22.UseVisualStyleBackColor = true;
            this.button22.Click += new System.EventHandler(this.button22_Click);
            // 
            // button23
            // 
            this.button23.Location = new System.Drawing.Point(350, 165);
            this.button23.Name = "button23";
            this.button23.Size = new System.Drawing.Size(330, 40);
            this.button23.TabIndex = 7;
            this.button23.Text = "Teknik Resim Görüntüleyici";
            this.button23.UseVisualStyleBackColor = true;
            this.button23.Click += new System.EventHandler(this.button23_Click);
            // 
            // UpdateTimer
            // 
            this.UpdateTimer.Enabled = true;
            this.UpdateTimer.Interval = 30000;
            this.UpdateTimer.Tick += new System.EventHandler(this.UpdateTimer_Tick);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            // 
            // Serigrafi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1080, 800);
            this.Controls.Add(this.LoginScreen);
            this.Controls.Add(this.UretimBox);
            this.Controls.Add(this.BakimBox);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.button13);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.tabControl1);
            this.Name = "Serigrafi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Serigrafi";
            this.Load += new System.EventHandler(this.Serigrafi_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.DetayBox.ResumeLayout(false);
            this.DetayBox.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.IletisimPanel.ResumeLayout(false);
            this.IletisimPanel.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.BakimBox.ResumeLayout(false);
            this.BakimBox.PerformLayout();
            this.UretimBox.ResumeLayout(false);
            this.UretimBox.PerformLayout();
            this.LoginScreen.ResumeLayout(false);
            this.LoginScreen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
