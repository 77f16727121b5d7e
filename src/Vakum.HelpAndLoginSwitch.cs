/*
 * Adds help, label-switching and login-panel handlers to the Vakum form, along with its Dispose
 * override. Most help buttons show a blocking usage message, then store a code in the static
 * AnaForm.WmpCode and open a new HelpViewerForm. A checkbox retitles one label. Two profile
 * handlers each hide their own five-control login group and show the other one.
 */
using System;
using System.Windows.Forms;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class Vakum : Form
    {
        protected override void Dispose(bool disposing)
        {
            // The null check covers a form whose components container was never created. Designer
            // components are released only on an explicit Dispose (disposing true), not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs after the components are released, so the base Form tears down its handle and
            // child controls last.
            base.Dispose(disposing);
        }

        /// <summary>
        /// MessageBox.Show blocks until OK is clicked, so the viewer opens only after the message
        /// is dismissed.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Sol Aşağıda bulunan Bakım / Arıza Grubundaki 'Bakım / Arıza Nedeni' kısmı doldurulduktan sonra, 'Başla' butonuna tıklayarak Bakım / Arıza kaydı oluşturabilirsiniz.", "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // The field is static, so "2" stays visible to any reader of AnaForm.WmpCode until
            // another help button overwrites it. It is set before the viewer is constructed, so
            // anything the viewer reads while starting up sees this value.
            AnaForm.WmpCode = "2";
            // A new instance is created and shown non-modally on every click, so repeated clicks
            // leave several viewers open at once.
            HelpViewerForm s = new HelpViewerForm();
            s.Show();
        }

        private void button18_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Çalışan Kişiler kısmına isimler alt alta olacak şekilde yazılmalıdır. \n\n Yazılacak bir not varsa yazılmalıdır. \n\n Gün içerisinde Çalışan Kişileri ve Notlarınızı yazıp 'Kaydet' butonuna tıklayarak sürekli olarak güncelleyebilirsiniz.", "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Codes differ per button: "3" here, "4", "5", "6" and "7" in the handlers below.
            AnaForm.WmpCode = "3";
            HelpViewerForm s = new HelpViewerForm();
            s.Show();
        }

        private void button19_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Veri girişi yapıldığında otomatik olarak 'İş Emri' sekmesindeki tablodan girilen iş emrini düşer/eksiltir/siler. \n\nOtomatik olarak silmediyse, \n1) Sol aşağıdaki 'Tabloyu Aç / Yenile' butonuna tıklayın.\n2) Silmek istediğiniz veriyi tablo üzerinde seçin. \n3) Sağ aşağıdaki 'Tamamlandı' butonuna tıklayarak seçili olan veriyi silin.", "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            AnaForm.WmpCode = "4";
            HelpViewerForm s = new HelpViewerForm();
            s.Show();
        }

        private void button20_Click(object sender, EventArgs e)
        {
            // Only the message is shown here, so WmpCode keeps whatever value the last help button
            // stored.
            MessageBox.Show("'Stok Durumum' sekmesindeki tablo, size üretimini yaptığınız ve henüz sizde bulunan ürünü gösterir. Bir sonraki proses bu ürünü aldığında sizin tablonuzdan otomatik olarak eksiltilir veya silinir. \n\nStok Durumunuzda herhani bir hata var ise yetkili kişiye bildirin.", "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void button21_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Cam bilgilerini görmek için üst tarafta bulunan listeden ürün kodu seçmelisiniz.\nSeçtiğinizde otomatik olarak ürün bilgileri gelecektir.\n\nTeknik Resim butonuna tıkladığınızda listeden seçili olan ürünün tekbik resmi açılacaktır.", "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            AnaForm.WmpCode = "5";
            HelpViewerForm s = new HelpViewerForm();
            s.Show();
        }

        private void button22_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Yönerge:\nYetkili kişilerin gönderdiği mesajlardır.\n\n\nMesaj/İstek/Bildiri:\nAşağıdaki boş alanı doldurup 'Gönder' butonuna basıldığında yetkililere mesajınız iletilecektir.", "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            AnaForm.WmpCode = "6";
            HelpViewerForm s = new HelpViewerForm();
            s.Show();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Checked shows "Ürün Kodu" and unchecked shows "İş Emri", so the label follows every
            // toggle.
            if (checkBox1.Checked)
            {
                label1.Text = "Ürün Kodu";
            }
            else if (!checkBox1.Checked)
            {
                label1.Text = "İş Emri";
            }
        }

        private void button23_Click(object sender, EventArgs e)
        {
            // This overload passes no caption or icon, so the box shows the default OK button with
            // an empty title.
            MessageBox.Show("Açılan pencerenin üzerine SAĞ TIK yaparsanız açılan menüden bir çok erişiminiz olacak.\n\n'Saat Yönünde Döndür' seçeneğine basarak Teknik Resmi saat yönünde çevirebilirsiniz.\n\nCTRL ye basılı tutup aynı anda Fare Tekerleğini ileri doğru çevirirseniz görüntü yakınlaşacaktır.\ngeriye doğru çevirirseniz görüntü uzaklaşacaktır.\n\nGörüntüyü yakınlaştırdığınızda SOL TIK'a basılı tutarak görmek istediğiniz yere doğru çekebilirsiniz.");
            AnaForm.WmpCode = "7";
            HelpViewerForm s = new HelpViewerForm();
            s.Show();
        }

        private void loginprofile_Click(object sender, EventArgs e)
        {
            // Hides the five user-login controls and shows the five admin ones.
            // loginprofiley_Click does the exact reverse, so the two buttons flip between the
            // groups.
            loginprofile.Visible = false;
            kgirisi.Visible = false;
            userNameBox.Visible = false;
            userPasswordBox.Visible = false;
            loginuser.Visible = false;

            loginprofiley.Visible = true;
            adminEntryButton.Visible = true;
            adminNameBox.Visible = true;
            adminPasswordBox.Visible = true;
            loginyetkili.Visible = true;
        }

        private void loginprofiley_Click(object sender, EventArgs e)
        {
            // Mirror of loginprofile_Click, restoring the user-login group and hiding the admin
            // group.
            loginprofiley.Visible = false;
            adminEntryButton.Visible = false;
            adminNameBox.Visible = false;
            adminPasswordBox.Visible = false;
            loginyetkili.Visible = false;

            loginprofile.Visible = true;
            kgirisi.Visible = true;
            userNameBox.Visible = true;
            userPasswordBox.Visible = true;
            loginuser.Visible = true;
        }
    }
}
