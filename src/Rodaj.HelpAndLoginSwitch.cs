/*
 * Reacts to UI events on part of the Rodaj form: switching between automatic and manual entry,
 * help buttons, a label toggle and swapping two login panels. The mode handler enables or disables
 * the manual-entry inputs. Most help buttons show a modal message box, then set AnaForm.WmpCode
 * and open a new HelpViewerForm, so the code is in place before the viewer is constructed. The two
 * login handlers are mirror images that hide one five-control group and show the other. Dispose
 * releases the designer's component container before the base form cleans up.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class Rodaj : Form
    {
        /// <summary>
        /// Sets which inputs can be edited for the chosen entry mode. The otomatik check runs first
        /// and returns, so if both boxes read as checked, automatic mode wins. If neither is
        /// checked, nothing changes.
        /// </summary>
        private void elilegiris_CheckedChanged(object sender, EventArgs e)
        {
            if (otomatik.Checked == true)
            {
                // In automatic mode the work order, glass side and edging type come from the
                // selected job, so their inputs are locked and checkBox1 is hidden. The automatic
                // branch leaves label25, label26, textBox1 and textBox2 as they were.
                isemri.Enabled = false;
                Camtarafi.Enabled = false;
                RodajTipi.Enabled = false;
                this.checkBox1.Visible = false;
                this.checkBox1.Enabled = false;
                return;
            }

            if (elilegiris.Checked == true)
            {
                // Manual mode unlocks the three selection inputs plus the extra labels and text
                // boxes, and brings back checkBox1 so the user can switch how label1 is read.
                isemri.Enabled = true;
                Camtarafi.Enabled = true;
                RodajTipi.Enabled = true;
                label25.Enabled = true;
                label26.Enabled = true;
                textBox1.Enabled = true;
                textBox2.Enabled = true;
                this.checkBox1.Visible = true;
                this.checkBox1.Enabled = true;
            }
        }

        /// <summary>
        /// Help pattern shared by most buttons below: MessageBox.Show blocks until the user presses
        /// OK. Only then is WmpCode set and the viewer created, so the viewer never appears
        /// alongside the message box.
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {
            MessageBox.Show("'İş Emirleri' sekmesindeki verilen iş emirlerine göre giriş yapılır.\n\n" +
                            "Otomatik --\n" +
                            "----------------------\n\n" +
                            "'İş Emri otomatik girilir, \n" +
                            "'Cam Tarafı' otomatik girilir, \n" +
                            "'Rodaj Tipi' otomatik girilir, \n" +
                            "'Üretim Adedi' en az 1 hane, \n" +
                            "Varsa 'Fire Adedi' en az 1 hane \n" +
                            "Ve Fire Adedi girilmişse Fire Kodu seçimi de yapılmalıdır.\n\n" +
                            " 'Yapılacak İşler' sekmesindeki tablodan veri girişi yapılacak olan ürün seçilir, ardından üretim adedi, varsa fire adedi ve fire kodu girişi yapılır. Daha sonra 'Ekle' butonun basılır. \n\n" +
                            "El İle --\n" +
                            "----------------------\n\n" +
                            "'İş Emri en az 3 hane, \n" +
                            "'Cam Tarafı' seçimi yapılmalıdır, \n" +
                            "'Rodaj Tipi' seçimi yapılmalıdır, \n" +
                            "'Üretim Adedi' en az 1 hane, \n" +
                            "Varsa 'Fire Adedi' en az 1 hane \n" +
                            "Ve Fire Adedi girilmişse Fire Kodu seçimi de yapılmalıdır.\n\n" +
                            "Tüm veriler doğru girildikten sonra Ekle butonuna tıklayarak veri girişini yapabilirsiniz.",
                            "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Must be set before the HelpViewerForm below is constructed. Each button writes its
            // own value, and the last click overwrites any earlier one.
            AnaForm.WmpCode = "rodaj1";

            // Show() is non-modal and a new instance is created on every click, so repeated clicks
            // open several viewer windows.
            HelpViewerForm fg = new HelpViewerForm();
            fg.Show();
        }

        private void button17_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Sol Aşağıda bulunan Bakım / Arıza Grubundaki " +
                            "'Bakım / Arıza Nedeni' kısmı doldurulduktan sonra, " +
                            "'Başla' butonuna tıklayarak " +
                            "Bakım / Arıza kaydı oluşturabilirsiniz.", "Nasıl Kullanılır?",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Same flow as the first help button, with a different WmpCode value.
            AnaForm.WmpCode = "2";

            HelpViewerForm fg = new HelpViewerForm();
            fg.Show();
        }

        private void button18_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Çalışan Kişiler kısmına isimler alt alta olacak şekilde yazılmalıdır. \n\n " +
                            "Yazılacak bir not varsa yazılmalıdır. \n\n " +
                            "Gün içerisinde Çalışan Kişileri ve Notlarınızı yazıp 'Kaydet' butonuna tıklayarak sürekli olarak güncelleyebilirsiniz.", "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Information);

            AnaForm.WmpCode = "3";

            HelpViewerForm fg = new HelpViewerForm();
            fg.Show();
        }

        private void button19_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Veri girişi yapıldığında otomatik olarak 'İş Emri' sekmesindeki " +
                            "tablodan girilen iş emrini düşer/eksiltir/siler. \n\n" +
                            "Otomatik olarak silmediyse, \n" +
                            "1) Sol aşağıdaki 'Tabloyu Aç / Yenile' butonuna tıklayın.\n" +
                            "2) Silmek istediğiniz veriyi tablo üzerinde seçin. \n" +
                            "3) Sağ aşağıdaki 'Tamamlandı' butonuna tıklayarak seçili olan veriyi silin.",
                            "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Information);

            AnaForm.WmpCode = "4";

            HelpViewerForm fg = new HelpViewerForm();
            fg.Show();
        }

        /// <summary>
        /// Unlike the other help buttons, this one only shows the message box. It neither sets
        /// WmpCode nor opens a viewer.
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {
            MessageBox.Show("'Stok Durumum' sekmesindeki tablo, size üretimini yaptığınız ve henüz sizde bulunan " +
                            "ürünü gösterir. Bir sonraki proses bu ürünü aldığında sizin tablonuzdan otomatik olarak " +
                            "eksiltilir veya silinir. \n\n" +
                            "Stok Durumunuzda herhani bir hata var ise yetkili kişiye bildirin."
                            , "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        private void button21_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Cam bilgilerini görmek için " +
                            "üst tarafta bulunan listeden " +
                            "ürün kodu seçmelisiniz.\n" +
                            "Seçtiğinizde otomatik olarak " +
                            "ürün bilgileri gelecektir.\n\n" +
                            "Teknik Resim butonuna tıkladığınızda listeden seçili olan " +
                            "ürünün tekbik resmi açılacaktır."
                            , "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Information);

            AnaForm.WmpCode = "5";

            HelpViewerForm fg = new HelpViewerForm();
            fg.Show();
        }

        private void button22_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Yönerge:\n" +
                            "Yetkili kişilerin gönderdiği mesajlardır.\n\n\n" +
                            "Mesaj/İstek/Bildiri:\n" +
                            "Aşağıdaki boş alanı doldurup " +
                            "'Gönder' butonuna basıldığında " +
                            "yetkililere mesajınız iletilecektir."
                            , "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Information);

            AnaForm.WmpCode = "6";

            HelpViewerForm fg = new HelpViewerForm();
            fg.Show();
        }

        private void Camtarafi_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        private void button14_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keeps label1 in step with checkBox1: checked shows "Ürün Kodu", unchecked shows "İş
        /// Emri". The else-if covers every remaining case because Checked is a bool.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

            if (checkBox1.Checked == true)
            {
             label1.Text = "Ürün Kodu";
            }

            else if (checkBox1.Checked == false)
            {
                label1.Text = "İş Emri";
            }
        }

        /// <summary>
        /// Applies the same label update as the CheckedChanged handler. A mouse click raises both
        /// events, so the label gets the same value twice with no harm.
        /// </summary>
        private void checkBox1_Click(object sender, EventArgs e)
        {
            if (checkBox1.Checked == true)
            {
                label1.Text = "Ürün Kodu";
            }

            else if (checkBox1.Checked == false)
            {
                label1.Text = "İş Emri";
            }


        }

        /// <summary>
        /// This message box is the only help call that passes no caption or icon arguments. Apart
        /// from that it follows the same set-code-then-open-viewer flow.
        /// </summary>
        private void button23_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Açılan pencerenin üzerine SAĞ TIK yaparsanız açılan menüden bir çok erişiminiz olacak.\n\n"+
                            "'Saat Yönünde Döndür' seçeneğine basarak Teknik Resmi saat yönünde çevirebilirsiniz.\n\n" +
                            "CTRL ye basılı tutup aynı anda Fare Tekerleğini ileri doğru çevirirseniz görüntü yakınlaşacaktır.\n" +
                            "geriye doğru çevirirseniz görüntü uzaklaşacaktır.\n\n" +
                            "Görüntüyü yakınlaştırdığınızda SOL TIK'a basılı tutarak görmek istediğiniz yere doğru çekebilirsiniz.");

            AnaForm.WmpCode = "7";

            HelpViewerForm fg = new HelpViewerForm();
            fg.Show();
        }

        /// <summary>
        /// Swaps from the supervisor login panel to the user login panel. It hides all five
        /// supervisor controls, including the clicked loginprofiley button, and shows the five user
        /// controls. The clicked button disappears, so only loginprofile stays available to switch
        /// back.
        /// </summary>
        private void loginprofiley_Click(object sender, EventArgs e)
        {
            loginprofiley.Visible = false;
            SupervisorLoginButton.Visible = false;
            SupervisorUserNameBox.Visible = false;
            SupervisorPasswordBox.Visible = false;
            loginyetkili.Visible = false;

            loginprofile.Visible = true;
            kgirisi.Visible = true;
            UserNameBox.Visible = true;
            UserPasswordBox.Visible = true;
            loginuser.Visible = true;
        }

        /// <summary>
        /// Mirror of loginprofiley_Click: it hides the user group and shows the supervisor group.
        /// Together the two handlers keep exactly one group visible, as long as the form starts
        /// with just one group shown.
        /// </summary>
        private void loginprofile_Click(object sender, EventArgs e)
        {
            loginprofile.Visible = false;
            kgirisi.Visible = false;
            UserNameBox.Visible = false;
            UserPasswordBox.Visible = false;
            loginuser.Visible = false;

            loginprofiley.Visible = true;
            SupervisorLoginButton.Visible = true;
            SupervisorUserNameBox.Visible = true;
            SupervisorPasswordBox.Visible = true;
            loginyetkili.Visible = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is freed, and only on an explicit dispose.
            // A finalizer call has disposing false, so it skips managed objects that may already
            // be gone.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs in every case, so the form's own window and handle are released even when
            // components is null.
            base.Dispose(disposing);
        }
    }
}
