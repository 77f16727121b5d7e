/*
 * Event handlers for the login form that switch its entry controls between an automatic and a
 * manual mode, show usage help and swap between two login panels. Each help button shows a fixed
 * message box. Most then store a code in the static AnaForm.WmpCode before they create and show a
 * HelpViewerForm, so the code is already set when the viewer is built. The two login handlers flip
 * visibility between a five-control user group and a five-control admin group, so one group is
 * visible after either click. Dispose releases the designer's component container before the base
 * form is disposed.
 */
using System;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class LoginForm : Form
    {
        /// <summary>
        /// Enables or disables the manual-entry inputs according to the two mode options. otomatik
        /// is tested first, so if both report checked, the automatic branch wins. If neither is
        /// checked, no control changes.
        /// </summary>
        private void elilegiris_CheckedChanged(object sender, EventArgs e)
        {
            if (otomatik.Checked == true)
            {
                isemri.Enabled = false;
                duzlamine.Enabled = false;
                button2.Enabled = false;
                checkBox1.Enabled = false;
                // Hiding checkBox1 does not clear its Checked state, so label1 keeps whatever
                // caption checkBox1_CheckedChanged last set.
                checkBox1.Visible = false;
            }
            else if (elilegiris.Checked == true)
            {
                isemri.Enabled = true;
                duzlamine.Enabled = true;
                button2.Enabled = true;
                checkBox1.Enabled = true;
                checkBox1.Visible = true;
            }
        }

        /// <summary>
        /// Shows the entry rules for both modes in one message box, then opens the help viewer.
        /// Because MessageBox.Show is modal, the viewer appears only after the user closes the
        /// message.
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {
            MessageBox.Show("'İş Emirleri' sekmesindeki verilen iş emirlerine göre giriş yapılır.\n" +
                "\nOtomatik --" +
                "\n----------------------" +
                "\n" +
                "\n'İş Emri otomatik girilir, " +
                "\n'Pvb En' en az 1 hane, " +
                "\n'Renk Bandı' en az 1 hane, " +
                "\n'Parti No' en az 8 hane, " +
                "\n'Düz Cam' otomatik girilir., " +
                "\n'Üretim Adedi' en az 1 hane, " +
                "\nVarsa 'Fire Adedi' en az 1 hane " +
                "\nVe Fire Adedi girilmişse Fire Kodu seçimi de yapılmalıdır." +
                "\n\n 'Yapılacak İşler' sekmesindeki tablodan veri girişi yapılacak olan ürün seçilir, ardından üretim adedi, varsa fire adedi ve fire kodu girişi yapılır. Daha sonra 'Ekle' butonun basılır. " +
                "\n" +
                "\nEl İle --" +
                "\n----------------------" +
                "\n" +
                "\n'İş Emri en az 3 hane, " +
                "\n'Pvb En' en az 1 hane, " +
                "\n'Renk Bandı' en az 1 hane, " +
                "\n'Parti No' en az 8 hane, " +
                "\n'Düz Cam' seçimi yapılmalıdır, " +
                "\n'Üretim Adedi' en az 1 hane, " +
                "\nVarsa 'Fire Adedi' en az 1 hane " +
                "\nVe Fire Adedi girilmişse Fire Kodu seçimi de yapılmalıdır." +
                "\n" +
                "\nTüm veriler doğru girildikten sonra Ekle butonuna tıklayarak veri girişini yapabilirsiniz." +
                "\n" +
                "\n-----------------------------------------" +
                "\n" +
                "\nDüz Cam'ların iş emirleri şu şekildedir : XXX-1, XXX-2 " +
                "\n" +
                "\nOtomatik giriş yapılıyorsa, Tablodan sadece seçilenin adedi düşecektir. Dolayısıyla XXX iş emrinin üretimi yapıldığında hem XXX-1 hem de XXX-2 tablodan seçilir ve giriş yapılır." +
                "\n" +
                "\nEl İle Giriş yapılıyorsa, 'İş Emri' kısmıa sadece XXX olarak yazılması yeterlidir. XXX-1, XXX-2 aynı anda düşecektir.", "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Set before the viewer is constructed, so any read of AnaForm.WmpCode while
            // HelpViewerForm is created or shown sees this value. The member is shared, so the
            // next help button that sets it overwrites it.
            AnaForm.WmpCode = "pvb1";
            // A new non-modal viewer is created on every click, so repeated clicks open several
            // viewer windows at once.
            Forms.HelpViewerForm k = new HelpViewerForm();
            k.Show();
        }

        /// <summary>
        /// Same pattern as button16_Click: message first, then a shared code, then a fresh viewer.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Sol Aşağıda bulunan Bakım / Arıza Grubundaki 'Bakım / Arıza Nedeni' kısmı doldurulduktan sonra, 'Başla' butonuna tıklayarak Bakım / Arıza kaydı oluşturabilirsiniz.", "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Information);
            AnaForm.WmpCode = "2";
            Forms.HelpViewerForm k = new HelpViewerForm();
            k.Show();
        }

        private void button18_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Çalışan Kişiler kısmına isimler alt alta olacak şekilde yazılmalıdır. " +
                "\n\n Yazılacak bir not varsa yazılmalıdır. " +
                "\n\n Gün içerisinde Çalışan Kişileri ve Notlarınızı yazıp 'Kaydet' butonuna tıklayarak sürekli olarak güncelleyebilirsiniz.", "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Information);
            AnaForm.WmpCode = "3";
            Forms.HelpViewerForm k = new HelpViewerForm();
            k.Show();
        }

        private void button19_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Veri girişi yapıldığında otomatik olarak 'İş Emri' sekmesindeki tablodan girilen iş emrini düşer/eksiltir/siler. " +
                "\n" +
                "\nOtomatik olarak silmediyse, " +
                "\n1) Sol aşağıdaki 'Tabloyu Aç / Yenile' butonuna tıklayın." +
                "\n2) Silmek istediğiniz veriyi tablo üzerinde seçin. " +
                "\n3) Sağ aşağıdaki 'Tamamlandı' butonuna tıklayarak seçili olan veriyi silin.", "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Information);
            AnaForm.WmpCode = "4";
            Forms.HelpViewerForm k = new HelpViewerForm();
            k.Show();
        }

        /// <summary>
        /// Only shows the message. No code is stored and no viewer is opened, so AnaForm.WmpCode
        /// keeps the value from the last help button used.
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {
            MessageBox.Show("'Stok Durumum' sekmesindeki tablo, size üretimini yaptığınız ve henüz sizde bulunan ürünü gösterir. Bir sonraki proses bu ürünü aldığında sizin tablonuzdan otomatik olarak eksiltilir veya silinir. " +
                "\n\nStok Durumunuzda herhani bir hata var ise yetkili kişiye bildirin.", "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void button21_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Cam bilgilerini görmek için üst tarafta bulunan listeden ürün kodu seçmelisiniz." +
                "\nSeçtiğinizde otomatik olarak ürün bilgileri gelecektir." +
                "\n" +
                "\nTeknik Resim butonuna tıkladığınızda listeden seçili olan ürünün tekbik resmi açılacaktır.", "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Information);
            AnaForm.WmpCode = "5";
            Forms.HelpViewerForm k = new HelpViewerForm();
            k.Show();
        }

        /// <summary>
        /// Follows the message, code, viewer order. The code value differs from the other buttons',
        /// so each button leaves its own value in AnaForm.WmpCode.
        /// </summary>
        private void button22_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Yönerge:" +
                "\nYetkili kişilerin gönderdiği mesajlardır." +
                "\n" +
                "\n" +
                "\nMesaj/İstek/Bildiri:" +
                "\nAşağıdaki boş alanı doldurup 'Gönder' butonuna basıldığında yetkililere mesajınız iletilecektir.", "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Information);
            AnaForm.WmpCode = "6";
            Forms.HelpViewerForm k = new HelpViewerForm();
            k.Show();
        }

        /// <summary>
        /// Changes the caption of the identifier box that sits next to the manual-entry inputs. A
        /// checked box gives one caption and an unchecked box the other. The else-if covers every
        /// remaining case because Checked is a bool.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked == true)
            {
                label1.Text = "Ürün Kodu";
            } else if (checkBox1.Checked == false)
            {
                label1.Text = "İş Emri";
            }
        }

        private void button23_Click(object sender, EventArgs e)
        {
            // Called with only the text, so the box has an empty title and no icon, unlike the
            // other help messages that pass a caption and the Information icon.
            MessageBox.Show("Açılan pencerenin üzerine SAĞ TIK yaparsanız açılan menüden bir çok erişiminiz olacak." +
                "\n" +
                "\n'Saat Yönünde Döndür' seçeneğine basarak Teknik Resmi saat yönünde çevirebilirsiniz." +
                "\n" +
                "\nCTRL ye basılı tutup aynı anda Fare Tekerleğini ileri doğru çevirirseniz görüntü yakınlaşacaktır." +
                "\ngeriye doğru çevirirseniz görüntü uzaklaşacaktır." +
                "\n" +
                "\nGörüntüyü yakınlaştırdığınızda SOL TIK'a basılı tutarak görmek istediğiniz yere doğru çekebilirsiniz.");
            AnaForm.WmpCode = "7";
            Forms.HelpViewerForm k = new HelpViewerForm();
            k.Show();
        }
        /// <summary>
        /// Switches to the user login panel by hiding the five admin-panel controls and showing the
        /// five user-panel controls. loginprofile_Click does the exact reverse, so the two control
        /// lists must stay in step or a control could stay visible on both panels.
        /// </summary>
        private void loginprofiley_Click(object sender, EventArgs e)
        {
            loginprofiley.Visible = false;
            AdminProfileLoginButton.Visible = false;
            AdminUserNameBox.Visible = false;
            authorizedPasswordBox.Visible = false;
            loginyetkili.Visible = false;
            loginprofile.Visible = true;
            kgirisi.Visible = true;
            userNameBox.Visible = true;
            passwordBox.Visible = true;
            loginuser.Visible = true;
        }

        /// <summary>
        /// Mirror of loginprofiley_Click: hides the user group, then shows the admin group with its
        /// own username box, password box and login button.
        /// </summary>
        private void loginprofile_Click(object sender, EventArgs e)
        {
            loginprofile.Visible = false;
            kgirisi.Visible = false;
            userNameBox.Visible = false;
            passwordBox.Visible = false;
            loginuser.Visible = false;
            loginprofiley.Visible = true;
            AdminProfileLoginButton.Visible = true;
            AdminUserNameBox.Visible = true;
            authorizedPasswordBox.Visible = true;
            loginyetkili.Visible = true;
        }

        /// <summary>
        /// components is disposed only when disposing is true, meaning an explicit Dispose call
        /// rather than finalization, and only when it is not null, which is the case when the form
        /// holds no container-owned components. base.Dispose runs in every case and comes last so
        /// the form's own resources are released after the components.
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
