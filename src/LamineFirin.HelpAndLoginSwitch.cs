/*
 * Help, login-panel and small event handlers for the LamineFirin form. Most help buttons show a
 * modal instruction box, then write a code into the shared static AnaForm.WmpCode, then open a new
 * HelpViewerForm. The code is assigned before the viewer is created, so a viewer that reads it
 * when it opens sees the value for the button just clicked. Two login handlers swap which group of
 * credential controls is visible. The rest are a label switch, key handlers and Dispose.
 */
using AxWMPLib;
using System;
using System.Media;
using System.Windows.Forms;


namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class LamineFirin : Form
    {
        private void button23_Click(object sender, EventArgs e)
        {
            // MessageBox.Show is modal, so the help viewer below opens only after the user closes
            // this box. The text describes an automatic mode, where the work order is filled in,
            // and a manual mode, where it needs at least three characters; nothing in this handler
            // checks those rules.
            MessageBox.Show("'İş Emirleri' sekmesindeki verilen iş emirlerine göre giriş yapılır.\n\n" +
                "Otomatik --\n----------------------\n\n" +
                "'Vagon No' en az 1 hane, \n" +
                "'İş Emri otomatik girilir, \n'Vardiya' seçimi yapılmalıdır, \n'Sol' en az 1 hane, \n" +
                "'Orta' en az 1 hane, \n" +
                "'Sağ' en az 1 hane, \n" +
                "'Saat' örneğin: 12:30 olarak giriş yapılmalıdır, \n'Üretim Adedi' en az 1 hane, \nVarsa 'Fire Adedi' en az 1 hane " +
                "\nVe Fire Adedi girilmişse Fire Kodu seçimi de yapılmalıdır.\n\n" +
             " 'Yapılacak İşler' sekmesindeki tablodan veri girişi yapılacak olan ürün seçilir, ardından üretim adedi, varsa fire adedi ve fire kodu girişi yapılır. " +
                "Daha sonra üretim yapıldıysa 'Üretim', Tekrar atılacaksa 'Tekrar Atılacak', Tekrar Gittiyse 'Tekrar Gitti' butonuna basılır. " +
                "\n\nEl İle --\n----------------------\n\n" +
                "'Vagon No' en az 1 hane, \n" +
                "'İş Emri en az 3 hane, \n" +
                "'Vardiya' seçimi yapılmalıdır, \n'Sol' en az 1 hane, " +
                "\n'Orta' en az 1 hane, \n" +
                "'Sağ' en az 1 hane, \n" +
                "'Saat' örneğin: 12:30 olarak giriş yapılmalıdır, \n" +
                "'Üretim Adedi' en az 1 hane, \nVarsa 'Fire Adedi' en az 1 hane" +
                " \nVe Fire Adedi girilmişse Fire Kodu seçimi de yapılmalıdır." +
                "\n\nTüm veriler doğru girildikten sonra Üretim yapıldıysa 'Üretim', Tekrar atılacaksa 'Tekrar Atılacak', Tekrar Gittiyse 'Tekrar Gitti' butonuna basılır."

    , "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // AnaForm.WmpCode is a static field shared by every help button. Each click overwrites
            // it, so it always holds the code of the most recent help request.
            AnaForm.WmpCode = "lfirin1";

            // A new, non-modal viewer is created on every click, so repeated clicks open several
            // windows side by side.
            HelpViewerForm s = new HelpViewerForm();
            s.Show();
        }

        private void button17_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Sol Aşağıda bulunan Bakım / Arıza Grubundaki 'Bakım / Arıza Nedeni' kısmı doldurulduktan sonra, " +
                "'Başla' butonuna tıklayarak Bakım / Arıza kaydı oluşturabilirsiniz.", "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Like the other help buttons, the code is set before the viewer is constructed, so
            // the viewer opened next gets this value.
            AnaForm.WmpCode = "2";

            HelpViewerForm s = new HelpViewerForm();
            s.Show();
        }

        private void button18_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Çalışan Kişiler kısmına isimler alt alta olacak şekilde yazılmalıdır. \n\n " +
                "Yazılacak bir not varsa yazılmalıdır. \n\n Gün içerisinde Çalışan Kişileri ve Notlarınızı yazıp 'Kaydet' butonuna tıklayarak sürekli olarak güncelleyebilirsiniz.", "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Information);

            AnaForm.WmpCode = "3";

            HelpViewerForm s = new HelpViewerForm();
            s.Show();
        }

        private void button19_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Veri girişi yapıldığında otomatik olarak 'İş Emri' sekmesindeki tablodan girilen iş emrini düşer/eksiltir/siler. \n\n" +
                "Otomatik olarak silmediyse, \n1) Sol aşağıdaki 'Tabloyu Aç / Yenile' butonuna tıklayın.\n2) Silmek istediğiniz veriyi tablo üzerinde seçin. \n3) Sağ aşağıdaki 'Tamamlandı' butonuna tıklayarak seçili olan veriyi silin.", "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Information);

            AnaForm.WmpCode = "4";

            HelpViewerForm s = new HelpViewerForm();
            s.Show();
        }

        private void button20_Click(object sender, EventArgs e)
        {
            // This handler only shows the message box; it sets no WmpCode and opens no viewer.
            MessageBox.Show("'Stok Durumum' sekmesindeki tablo, size üretimini yaptığınız ve henüz sizde bulunan ürünü gösterir. " +
                "Bir sonraki proses bu ürünü aldığında sizin tablonuzdan otomatik olarak eksiltilir veya silinir. \n\n" +
                "Stok Durumunuzda herhani bir hata var ise yetkili kişiye bildirin.", "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Information);


        }

        private void button21_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Cam bilgilerini görmek için üst tarafta bulunan listeden ürün kodu seçmelisiniz.\n" +
                "Seçtiğinizde otomatik olarak ürün bilgileri gelecektir.\n\nTeknik Resim butonuna tıkladığınızda " +
                "listeden seçili olan ürünün tekbik resmi açılacaktır."
                , "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Information);

            AnaForm.WmpCode = "5";

            HelpViewerForm s = new HelpViewerForm();
            s.Show();
        }

        private void button22_Click(object sender, EventArgs e)
        {

            MessageBox.Show("Yönerge:\nYetkili kişilerin gönderdiği mesajlardır.\n\n\nMesaj/İstek/Bildiri:\n" +
                "Aşağıdaki boş alanı doldurup 'Gönder' butonuna basıldığında yetkililere mesajınız iletilecektir.", "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Information);

            AnaForm.WmpCode = "6";

            HelpViewerForm s = new HelpViewerForm();
            s.Show();
        }

        private void saat_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {

        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The else-if covers the only other value a bool can hold, so exactly one branch
            // always runs and the label always matches the checkbox.
            if (checkBox1.Checked == true)
            {
                // When checked, the input beside label1 is treated as a product code; when
                // unchecked, as a work order. The check box and the label stay in step.
                label1.Text = "Ürün Kodu";
            }
            else if (checkBox1.Checked == false)
            {
                label1.Text = "İş Emri";
            }
        }

        private void button11_Click_1(object sender, EventArgs e)
        {
            // Unlike the other help boxes, this one passes no caption or icon, so it shows the
            // default plain box.
            MessageBox.Show("Açılan pencerenin üzerine SAĞ TIK yaparsanız açılan menüden bir çok erişiminiz olacak.\n\n" +
                "'Saat Yönünde Döndür' seçeneğine basarak Teknik Resmi saat yönünde çevirebilirsiniz.\n\n" +
                "CTRL ye basılı tutup aynı anda Fare Tekerleğini ileri doğru çevirirseniz görüntü yakınlaşacaktır.\n" +
                "geriye doğru çevirirseniz görüntü uzaklaşacaktır.\n\nGörüntüyü yakınlaştırdığınızda SOL TIK'a basılı tutarak görmek istediğiniz" +
                " yere doğru çekebilirsiniz.");

            AnaForm.WmpCode = "7";

            HelpViewerForm s = new HelpViewerForm();
            s.Show();

        }

        private void loginprofiley_Click(object sender, EventArgs e)
        {
            // Hides the admin login group: its profile button, name box, password box and button.
            loginprofiley.Visible = false;
            AdminLoginProfileButton.Visible = false;
            AdminNameBox.Visible = false;
            AdminPasswordBox.Visible = false;
            loginyetkili.Visible = false;

            // Shows the user login group in its place. loginprofile_Click hides and shows the same
            // ten controls the other way round, so after either click exactly one group is
            // visible.
            loginprofile.Visible = true;
            kgirisi.Visible = true;
            UserNameBox.Visible = true;
            UserPasswordBox.Visible = true;
            loginuser.Visible = true;
        }

        private void loginprofile_Click(object sender, EventArgs e)
        {
            // Mirror of loginprofiley_Click: hides the user group first, then shows the admin
            // group, so the two sets never appear together.
            loginprofile.Visible = false;
            kgirisi.Visible = false;
            UserNameBox.Visible = false;
            UserPasswordBox.Visible = false;
            loginuser.Visible = false;

            loginprofiley.Visible = true;
            AdminLoginProfileButton.Visible = true;
            AdminNameBox.Visible = true;
            AdminPasswordBox.Visible = true;
            loginyetkili.Visible = true;
        }

      

      

        private void LamineFirin_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Enter && e.KeyCode == Keys.LControlKey)
            {
                MessageBox.Show("naber0");
            }
        }

        private void LamineFirin_KeyDown_1(object sender, KeyEventArgs e)
        {
            // Reacts only to the Enter key; other keys pass through this handler with no effect.
            if (e.KeyCode == Keys.Enter)
            {
                MessageBox.Show("dasd");
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no components that need disposing, so
            // the check avoids a NullReferenceException.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form is always disposed, even when disposing is false or components is
            // null, so it can release its own handles.
            base.Dispose(disposing);
        }
    }
}
