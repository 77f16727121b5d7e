/*
 * Serigrafi screen logic. A timer tick reloads five grids from SQL Server: today's production,
 * instructions, messages, stock and the to-do list. It then colours production rows that have
 * scrap and to-do rows by priority. Other handlers start or stop that timer, switch input controls
 * between automatic and manual entry, swap the two login panels and show help text. Most help
 * buttons also set the shared AnaForm.WmpCode before opening a HelpViewerForm. The database server
 * name and credentials come from the same AnaForm static fields for every query.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class Serigrafi : Form
    {
        /// <summary>
        /// Each tick rebuilds all five grids in a fixed order, each with a new DataSet, so previous
        /// row styles are lost and must be reapplied after every fill. There is no try/catch, so an
        /// exception at any step skips the rest of the tick.
        /// </summary>
        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
            // Mesaj Yönerge Bildir Tablosu Üzerindeki düzenlemeler.
            #region TextBox,ComboBox,DataGridView Update

            // SERİGRAFİ ÜRETİM BÖLÜMÜ
            // Tabloyu refresh etmek için gerekli olan kodlar.
            string seriuretim = "SELECT Serigrafi_Uretim.Kullanici,Serigrafi_Uretim.ID,Serigrafi_Uretim.Tarih,Serigrafi_Uretim.IsEmri, IsEmri.UrunKodu, Serigrafi_Uretim.BaskiRengi, Serigrafi_Uretim.BaskiKalinlik,Serigrafi_Uretim.BoyaPartiNO,Serigrafi_Uretim.Uretim_Adedi,Serigrafi_Uretim.Fire_Adedi,Serigrafi_Uretim.Fire_Kodu,Serigrafi_Uretim.UretimM2,Serigrafi_Uretim.FireM2 FROM IsEmri RIGHT JOIN Serigrafi_Uretim ON IsEmri.IsEmri = Serigrafi_Uretim.IsEmri WHERE Serigrafi_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Serigrafi_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC";
            // Connects to the Mirotec Glass Factory catalog. In the query above,
            // CONVERT(DATE,GETDATE()) and GETDATE()+1 give today 00:00 and tomorrow 00:00. At
            // 14:30, only rows dated strictly after today 00:00 and before tomorrow 00:00 are
            // returned, newest ID first. Because the join is a RIGHT JOIN, production rows with no
            // matching IsEmri still appear, with UrunKodu empty.
            SqlConnection seriuretimcon = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            SqlDataAdapter seriuretimadap = new SqlDataAdapter(seriuretim, seriuretimcon);
            DataSet dsseriuretim = new DataSet();
            // The connection is opened by hand, so Fill leaves it open afterwards and the Close
            // below is what releases it.
            seriuretimcon.Open();
            seriuretimadap.Fill(dsseriuretim, "Serigrafi_Uretim");
            // The grid binds to the table by the same name that Fill used, so the two names have
            // to match.
            dataGridView1.DataSource = dsseriuretim.Tables["Serigrafi_Uretim"];
            seriuretimcon.Close();

            //Fire Varsa Kırmızıya Boyar
            for (int r = 0; r < dataGridView1.Rows.Count - 1; r++)
            {
                // Lets pending window messages run between rows, so the form keeps responding
                // while it colours a long grid.
                Application.DoEvents();
                // The loop stops one short of Rows.Count, so the last grid row is never styled.
                // Every other row gets a new style, and rows without scrap get an empty style with
                // default colours.
                DataGridViewCellStyle style1 = new DataGridViewCellStyle();
                // A row is red when Fire_Adedi is 1 or more, so 0 keeps the default colour and 3
                // turns red.
                if (Convert.ToInt32(dataGridView1.Rows[r].Cells["Fire_Adedi"].Value) >= 1)
                {
                    style1.BackColor = Color.Red;
                }
                dataGridView1.Rows[r].DefaultCellStyle = style1;
            }

            //Serigrafi yönergeleri Tablosu
            // Tabloyu refresh etmek için gerekli olan kodlar.
            String seriyon = "SELECT * FROM Serigrafi_Yonerge";
            // This connection points at the separate Yonerge catalog, not the factory catalog used
            // by the other grids.
            SqlConnection seriyoncon = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            SqlDataAdapter seriyonadap = new SqlDataAdapter(seriyon, seriyoncon);
            DataSet dsseriyon = new DataSet();
            seriyoncon.Open();
            // With SELECT *, the grid's columns follow whatever columns Serigrafi_Yonerge has.
            seriyonadap.Fill(dsseriyon, "Serigrafi_Yonerge");
            dataGridView3.DataSource = dsseriyon.Tables["Serigrafi_Yonerge"];
            seriyoncon.Close();


            //Serigrafi Mesaj-İstek-Bildiri
            //Mesaj/İstek/Bildiri Tablosu için kodlar.
            String mmb = "SELECT * FROM Serigrafi_MesajIstekBildiri";
            // The message/request/notice table comes from the factory catalog and is reloaded in
            // full on each tick, with no filter.
            SqlConnection mmbcon = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            SqlDataAdapter mmbadap = new SqlDataAdapter(mmb, mmbcon);
            DataSet dsmmb = new DataSet();
            mmbcon.Open();
            // The DataSet table name must match the lookup on the next line, or the grid binds to
            // null.
            mmbadap.Fill(dsmmb, "Serigrafi_MesajIstekBildiri");
            dataGridView2.DataSource = dsmmb.Tables["Serigrafi_MesajIstekBildiri"];
            mmbcon.Close();

            // DataGridView4 Tablosu için kodlar, bu kodlarla tabloya veriler yansır.
            string stok = "SELECT Serigrafi_Stok.Kullanici,Serigrafi_Stok.Tarih,Serigrafi_Stok.IsEmri,IsEmri.UrunKodu,Serigrafi_Stok.Adet FROM IsEmri RIGHT JOIN Serigrafi_Stok ON IsEmri.IsEmri = Serigrafi_Stok.IsEmri";
            // The stock query above has no date or quantity filter, so every Serigrafi_Stok row is
            // shown, with its product code joined from IsEmri when one exists.
            SqlConnection stokcon = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            SqlDataAdapter stokadap = new SqlDataAdapter(stok, stokcon);
            DataSet dsstok = new DataSet();
            stokcon.Open();
            stokadap.Fill(dsstok, "Serigrafi_Stok");
            // Replacing DataSource discards the stock table bound on the previous tick.
            dataGridView4.DataSource = dsstok.Tables["Serigrafi_Stok"];
            stokcon.Close();

            //"Yapılacaklar" Tablo Refresh
            //Bu kod parçaları Yapılacaklar'ın tablo kodlarıdır.
            //Tablonun en üstüne serigrafide bekleyen ürünlerin yazılması için gerekli Where (Serigrafi_Yapilacaklar.CamTarafi='Küçük Cam (İç)' or Serigrafi_Yapilacaklar.CamTarafi='Düz Cam' or Serigrafi_Yapilacaklar.CamTarafi='Temper Camı') and IsEmri.Serigrafi='Var' and Serigrafi_Yapilacaklar.IsEmri NOT LIKE 'D%' komutumuzu kullandık.
            string sy = "SELECT Serigrafi_Yapilacaklar.Kullanici,Serigrafi_Yapilacaklar.Tarih,Serigrafi_Yapilacaklar.Oncelik,Serigrafi_Yapilacaklar.IsEmri,IsEmri.UrunKodu,Serigrafi_Yapilacaklar.Serigrafi_Rengi,Serigrafi_Yapilacaklar.Adet FROM IsEmri RIGHT JOIN Serigrafi_Yapilacaklar ON IsEmri.IsEmri = Serigrafi_Yapilacaklar.IsEmri Where (Serigrafi_Yapilacaklar.CamTarafi='Küçük Cam (İç)' or Serigrafi_Yapilacaklar.CamTarafi='Düz Cam' or Serigrafi_Yapilacaklar.CamTarafi='Temper Camı') and IsEmri.Serigrafi='Var' and Serigrafi_Yapilacaklar.IsEmri NOT LIKE 'D%'";
            // The WHERE clause tests IsEmri.Serigrafi. A row with no matching IsEmri has NULL
            // there and is dropped, so the RIGHT JOIN acts like an inner join here. Rows whose
            // IsEmri starts with D, or whose CamTarafi is not one of the three listed values, are
            // excluded.
            SqlConnection syc = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            SqlDataAdapter sya = new SqlDataAdapter(sy, syc);
            DataSet dssy = new DataSet();
            syc.Open();
            sya.Fill(dssy, "Serigrafi_Yapilacaklar");
            // The colouring loop below reads the Oncelik column by name, so that column must stay
            // in the SELECT list.
            dataGridView5.DataSource = dssy.Tables["Serigrafi_Yapilacaklar"];
            syc.Close();
            for (int r = 0; r < dataGridView5.Rows.Count - 1; r++)
            {
                // As in the scrap loop, messages are pumped between rows, and the last grid row is
                // skipped by the Count - 1 bound.
                Application.DoEvents();

                // Priority text is tested in order: it turns orange if it starts with "1", yellow
                // if it starts with "2", and red if it ends with a lowercase "l". Otherwise it
                // keeps the default. "10" is orange because the "1" test comes first. A DBNull
                // Oncelik converts to an empty string and keeps the default style.
                DataGridViewCellStyle style1 = new DataGridViewCellStyle();
            
                //Burada önceliklere göre arka plan renginin belli sırayla olmasını sağlıyoruz.
                if (Convert.ToString(dataGridView5.Rows[r].Cells["Oncelik"].Value).StartsWith("1")) { style1.BackColor = Color.Orange; }
                else if (Convert.ToString(dataGridView5.Rows[r].Cells["Oncelik"].Value).StartsWith("2")) { style1.BackColor = Color.Yellow; }
                else if (Convert.ToString(dataGridView5.Rows[r].Cells["Oncelik"].Value).EndsWith("l")) { style1.BackColor = Color.Red; }

                // Every row gets a style object, so rows matching no priority have default
                // colours.
                dataGridView5.Rows[r].DefaultCellStyle = style1;
            }
            #endregion
        }

        // Auto / Kendim seçimine göre ekrandaki değerleri açtığımız kısım.
        #region Events ( Clicks and CheckedChances)
        private void button13_Click(object sender, EventArgs e)
        {

            #region DataGridView Update Timer Start/Stop
            // Hangisi seçiliyse onun Start veye Stop olması için gerekli kodlar.
            if (button13.Text == "Otomatik Tablo Yenilemeyi Kapat")
            {
                // The button caption doubles as the timer state. The closing caption means the
                // timer is running, so it is stopped and the caption flips.
                UpdateTimer.Stop();
                button13.Text = "Otomatik Tablo Yenilemeyi Aç";
            }
            else if (button13.Text == "Otomatik Tablo Yenilemeyi Aç")
            {
                // If the caption matches neither text, neither branch runs and the timer is left
                // as it is.
                UpdateTimer.Start();
                button13.Text = "Otomatik Tablo Yenilemeyi Kapat";
            }
            #endregion
        }

        /// <summary>
        /// Runs the same mode logic as the two radio-button handlers, so the initial control state
        /// matches whichever radio button the designer checked.
        /// </summary>
        private void Serigrafi_Load(object sender, EventArgs e)
        {
            #region RadioButton Management 
            // The two checks are independent ifs. If neither radio button is checked, the controls
            // keep their designer state.
            if (otomatik.Checked == true)
            {
                // Automatic mode takes the work order and colour from the selected to-do row, so
                // manual inputs and the Ekle button are disabled. checkBox1 is also hidden as well
                // as disabled.
                isemri.Enabled = false;
                BaskiRengi.Enabled = false;
                button2.Enabled = false;
                checkBox1.Enabled = false;
                checkBox1.Visible = false;
            }

            if (elilegiris.Checked == true)
            {
                // Manual mode re-enables the work order box, colour choice, Ekle button and the
                // product-code checkbox.
                isemri.Enabled = true;
                BaskiRengi.Enabled = true;
                button2.Enabled = true;
                checkBox1.Enabled = true;
                checkBox1.Visible = true;
            }
            #endregion
        }
        private void BaskiRengi_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the authorised-user login group and hides the ordinary-user group. Unlike the two
        /// profile click handlers, this one also sets Enabled, so the user fields stay disabled
        /// until something enables them again.
        /// </summary>
        private void button15_Click_1(object sender, EventArgs e)
        {
            // Butona Tıklananınca yapacağı işlemler
            // Öncekilerde eğer kullanıcı girişi ekranda açıksa onları kapatır.
            #region Login Controls
            //Yetkili için
            loginprofiley.Visible = true;
            // Turns on the authorised-user caption, name box, password box and login button,
            // enabling the inputs and the login button as well.
            ygirisi.Visible = true;
            yetkilika.Enabled = true;
            yetkilika.Visible = true;
            yetkilipw.Enabled = true;
            yetkilipw.Visible = true;
            loginyetkili.Enabled = true;
            loginyetkili.Visible = true;

            //User için
            loginprofile.Visible = false;
            kgirisi.Visible = false;
            ka.Enabled = false;
            ka.Visible = false;
            pw.Enabled = false;
            pw.Visible = false;
            loginuser.Enabled = false;
            loginuser.Visible = false;
            #endregion
        }

        /// <summary>
        /// Fires on both check and uncheck. Reading both radio buttons instead of the sender means
        /// the final state wins, whichever handler runs last.
        /// </summary>
        private void otomatik_CheckedChanged(object sender, EventArgs e)
        {
            #region RadioButton Management 
            // Otomatik Seçiliyse seçili bir veri olmadığı için isemri,baskı rengi, ekle ve checkbox disable edilir.
            if (otomatik.Checked == true)
            {
                isemri.Enabled = false;
                BaskiRengi.Enabled = false;
                button2.Enabled = false;
                checkBox1.Enabled = false;
                checkBox1.Visible = false;
            }

            if (elilegiris.Checked == true)
            {
                isemri.Enabled = true;
                BaskiRengi.Enabled = true;
                button2.Enabled = true;
                checkBox1.Enabled = true;
                checkBox1.Visible = true;
            }
            #endregion
        }

        /// <summary>
        /// Same logic as otomatik_CheckedChanged, so switching modes gives the same control state
        /// whichever event fires.
        /// </summary>
        private void elilegiris_CheckedChanged(object sender, EventArgs e)
        {
            #region RadioButton Management 
            if (otomatik.Checked == true)
            {
                isemri.Enabled = false;
                BaskiRengi.Enabled = false;
                button2.Enabled = false;
                checkBox1.Enabled = false;
                checkBox1.Visible = false;
            }
            if (elilegiris.Checked == true)
            {
                isemri.Enabled = true;
                BaskiRengi.Enabled = true;
                button2.Enabled = true;
                checkBox1.Enabled = true;
                checkBox1.Visible = true;
            }
            #endregion
        }

        private void button16_Click(object sender, EventArgs e)
        {
            // MessageBox.Show is modal, so the help viewer below opens only after the user closes
            // this box. The text lists the field rules for automatic and manual entry.
            MessageBox.Show("'İş Emirleri' sekmesindeki verilen iş emirlerine göre giriş yapılır.\n" +
                "\nOtomatik --" +
                "\n----------------------\n" +
                "\n'İş Emri otomatik girilir, " +
                "\n'Boya Rengi' otomatik girilir, " +
                "\n'Boya Kalınlığı' en az 1 hane, " +
                "\n'Boya Parti No' en ax 9 hane, " +
                "\n'Üretim Adedi' en az 1 hane, " +
                "\nVarsa 'Fire Adedi' en az 1 hane " +
                "\nVe Fire Adedi girilmişse Fire Kodu seçimi de yapılmalıdır." +
                "\n\n 'Yapılacak İşler' sekmesindeki tablodan veri girişi yapılacak olan ürün seçilir, ardından üretim adedi, varsa fire adedi ve fire kodu girişi yapılır. Daha sonra 'Ekle' butonun basılır. " +
                "\n" +
                "\nEl İle --" +
                "\n----------------------\n" +
                "\n'İş Emri en az 3 hane, " +
                "\n'Boya Rengi' seçimi yapılmalıdır, " +
                "\n'Boya Kalınlığı' en az 1 hane, " +
                "\n'Boya Parti No' en ax 9 hane, " +
                "\n'Üretim Adedi' en az 1 hane, " +
                "\nVarsa 'Fire Adedi' en az 1 hane " +
                "\nVe Fire Adedi girilmişse Fire Kodu seçimi de yapılmalıdır.\n" +
                "\nTüm veriler doğru girildikten sonra Ekle butonuna tıklayarak veri girişini yapabilirsiniz."
                //Açıklama başlığı // Açıklama İçeriği
                , "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // WmpCode is shared static state on AnaForm, set just before the HelpViewerForm is
            // constructed and shown. Each help button writes its own code here.
            AnaForm.WmpCode = "srg1";
            HelpViewerForm wmp = new HelpViewerForm();
            wmp.Show();
        }

        private void button17_Click(object sender, EventArgs e)
        {
            // Help for the maintenance/fault group, followed by the viewer with its own code.
            MessageBox.Show("Sol Aşağıda bulunan Bakım / Arıza Grubundaki 'Bakım / Arıza Nedeni' kısmı doldurulduktan sonra, 'Başla' butonuna tıklayarak Bakım / Arıza kaydı oluşturabilirsiniz."
                //Açıklama başlığı // Açıklama İçeriği
                , "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            AnaForm.WmpCode = "2";
            HelpViewerForm wmp = new HelpViewerForm();
            wmp.Show();
        }

        private void button18_Click(object sender, EventArgs e)
        {
            // Help for the staff list and notes, which are saved with the Kaydet button.
            MessageBox.Show("Çalışan Kişiler kısmına isimler alt alta olacak şekilde yazılmalıdır. " +
                "\n\n Yazılacak bir not varsa yazılmalıdır. " +
                "\n\n Gün içerisinde Çalışan Kişileri ve Notlarınızı yazıp 'Kaydet' butonuna tıklayarak sürekli olarak güncelleyebilirsiniz."
                //Açıklama başlığı // Açıklama İçeriği
                , "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            AnaForm.WmpCode = "3";
            HelpViewerForm wmp = new HelpViewerForm();
            wmp.Show();
        }

        private void button19_Click(object sender, EventArgs e)
        {
            // Explains that entering production removes or reduces the work order, and gives
            // manual steps for when it does not.
            MessageBox.Show("Veri girişi yapıldığında otomatik olarak 'İş Emri' sekmesindeki tablodan girilen iş emrini düşer/eksiltir/siler. " +
                "\n\nOtomatik olarak silmediyse, " +
                "\n1) Sol aşağıdaki 'Tabloyu Aç / Yenile' butonuna tıklayın." +
                "\n2) Silmek istediğiniz veriyi tablo üzerinde seçin. " +
                "\n3) Sağ aşağıdaki 'Tamamlandı' butonuna tıklayarak seçili olan veriyi silin."
                //Açıklama başlığı // Açıklama İçeriği
                , "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            AnaForm.WmpCode = "4";
            HelpViewerForm wmp = new HelpViewerForm();
            wmp.Show();
        }

        private void button20_Click(object sender, EventArgs e)
        {
            // Stock help shows only the message box and sets no WmpCode, so no help viewer opens
            // for it.
            MessageBox.Show("'Stok Durumum' sekmesindeki tablo, size üretimini yaptığınız ve henüz sizde bulunan ürünü gösterir. Bir sonraki proses bu ürünü aldığında sizin tablonuzdan otomatik olarak eksiltilir veya silinir. " +
                "\n\nStok Durumunuzda herhani bir hata var ise yetkili kişiye bildirin."
                //Açıklama başlığı // Açıklama İçeriği
                , "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }

        private void button21_Click(object sender, EventArgs e)
        {
            // Help for looking up glass details and the technical drawing by product code.
            MessageBox.Show("Cam bilgilerini görmek için üst tarafta bulunan listeden ürün kodu seçmelisiniz." +
                "\nSeçtiğinizde otomatik olarak ürün bilgileri gelecektir." +
                "\n\nTeknik Resim butonuna tıkladığınızda listeden seçili olan ürünün tekbik resmi açılacaktır."
                , "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            AnaForm.WmpCode = "5";
            HelpViewerForm wmp = new HelpViewerForm();
            wmp.Show();

        }

        private void button22_Click(object sender, EventArgs e)
        {
            // Explains the instruction grid and the message form, then opens the viewer with code
            // "6".
            MessageBox.Show("Yönerge:" +
                "\nYetkili kişilerin gönderdiği mesajlardır.\n\n"
                +
                "\nMesaj/İstek/Bildiri:" +
                "\nAşağıdaki boş alanı doldurup 'Gönder' butonuna basıldığında yetkililere mesajınız iletilecektir."
                //Açıklama başlığı // Açıklama İçeriği
                , "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            AnaForm.WmpCode = "6";
            HelpViewerForm wmp = new HelpViewerForm();
            wmp.Show();

        }

        /// <summary>
        /// Relabels the top-left input as product code when checked, or as work order when cleared.
        /// The two ifs cover both states.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Seçilen veri iş emrimi yoksa ürün kodu mu ona göre sol üst köşesindeki label'ı seçime göre değiştirir
            #region CheckBox1 Textboxes Management
            if (checkBox1.Checked == true)
            {
                label1.Text = ("Ürün Kodu");
            }
            if (checkBox1.Checked == false)
            {
                label1.Text = ("İş Emri");
            }
            #endregion
        }


        /// <summary>
        /// Runs the same relabelling as CheckedChanged. Both fire on a mouse click, and repeating
        /// it gives the same label.
        /// </summary>
        private void checkBox1_Click(object sender, EventArgs e)
        {
            // Seçilen veri iş emrimi yoksa ürün kodu mu ona göre sol üst köşesindeki label'ı seçime göre değiştirir
            #region CheckBox1 Textboxes Management
            if (checkBox1.Checked == true)
            {
                label1.Text = ("Ürün Kodu");
            }
            if (checkBox1.Checked == false)
            {
                label1.Text = ("İş Emri");
            }
            #endregion
        }


        #region
        private void button23_Click(object sender, EventArgs e)
        {
            // Uses the single-argument overload, so this box has no title and no icon, unlike the
            // other help boxes.
            MessageBox.Show("Açılan pencerenin üzerine SAĞ TIK yaparsanız açılan menüden bir çok erişiminiz olacak." +
                "\n\n'Saat Yönünde Döndür' seçeneğine basarak Teknik Resmi saat yönünde çevirebilirsiniz." +
                "\n\nCTRL ye basılı tutup aynı anda Fare Tekerleğini ileri doğru çevirirseniz görüntü yakınlaşacaktır.\n" +
                "geriye doğru çevirirseniz görüntü uzaklaşacaktır." +
                "\n\n" +
                "Görüntüyü yakınlaştırdığınızda SOL TIK'a basılı tutarak görmek istediğiniz yere doğru çekebilirsiniz.");
            // Opens the viewer for the drawing-help topic after the box is closed.
            AnaForm.WmpCode = "7";
            HelpViewerForm wmp = new HelpViewerForm();
            wmp.Show();
        }

        #endregion
        /// <summary>
        /// Swaps from the authorised login group to the ordinary user group. Only Visible changes
        /// here, so Enabled keeps whatever button15_Click_1 or the designer last set.
        /// </summary>
        private void loginprofiley_Click(object sender, EventArgs e)
        {
            #region Yetkili Profil Giriş için 
            loginprofiley.Visible = false;
            ygirisi.Visible = false;
            yetkilika.Visible = false;
            yetkilipw.Visible = false;
            loginyetkili.Visible = false;

            // These five controls become visible together as one panel. Their order does not
            // matter, since each is set independently.
            loginprofile.Visible = true;
            kgirisi.Visible = true;
            ka.Visible = true;
            pw.Visible = true;
            loginuser.Visible = true;
            #endregion
        }

        /// <summary>
        /// Reverses loginprofiley_Click, showing the authorised group again and hiding the user
        /// group, again without touching Enabled.
        /// </summary>
        private void loginprofile_Click(object sender, EventArgs e)
        {
            #region Profil Giriş için 

            loginprofile.Visible = false;
            kgirisi.Visible = false;
            ka.Visible = false;
            pw.Visible = false;
            loginuser.Visible = false;

            loginprofiley.Visible = true;
            ygirisi.Visible = true;
            yetkilika.Visible = true;
            yetkilipw.Visible = true;
            loginyetkili.Visible = true;
            #endregion
        }

        private void button14_Click_1(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Standard form disposal. On an explicit dispose, the designer's components container is
        /// disposed before the base form. When called from the finalizer (disposing false), only
        /// the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
