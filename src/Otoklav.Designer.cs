namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class Otoklav : System.Windows.Forms.Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void button21_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Cam bilgilerini görmek için üst tarafta bulunan listeden ürün kodu seçmelisiniz.\nSeçtiğinizde otomatik olarak ürün bilgileri gelecektir.\n\nTeknik Resim butonuna tıkladığınızda listeden seçili olan ürünün tekbik resmi açılacaktır.",
                 "Nasıl Kullanılır?", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            AnaForm.WmpCode = "5";
            HelpViewerForm tr_resim = new HelpViewerForm();
            tr_resim.Show();
        }

        private void button22_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Yönerge:\nYetkili kişilerin gönderdiği mesajlardır.\n\n\nMesaj/İstek/Bildiri:\nAşağıdaki boş alanı doldurup 'Gönder' butonuna basıldığında yetkililere mesajınız iletilecektir.",
                "Nasıl Kullanılır?", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            AnaForm.WmpCode = "6";
            HelpViewerForm tr_resim = new HelpViewerForm();
            tr_resim.Show();
        }

        private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBox1.Checked == true) { label1.Text = "Ürün Kodu"; }

            else if (checkBox1.Checked == false) { label1.Text = "İş Emri"; }
        }
        private void button23_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Açılan pencerenin üzerine SAĞ TIK yaparsanız açılan menüden bir çok erişiminiz olacak.\n\n'Saat Yönünde Döndür' seçeneğine basarak Teknik Resmi saat yönünde çevirebilirsiniz.\n\nCTRL ye basılı tutup aynı anda Fare Tekerleğini ileri doğru çevirirseniz görüntü yakınlaşacaktır.\ngeriye doğru çevirirseniz görüntü uzaklaşacaktır.\n\nGörüntüyü yakınlaştırdığınızda SOL TIK'a basılı tutarak görmek istediğiniz yere doğru çekebilirsiniz.");
            AnaForm.WmpCode = "7";
            HelpViewerForm tr_resim = new HelpViewerForm();
            tr_resim.Show();
        }
        private void loginprofile_Click(object sender, System.EventArgs e)
        {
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
        }

        private void loginprofiley_Click(object sender, System.EventArgs e)
        {
            loginprofiley.Visible = false;
            ygirisi.Visible = false;
            yetkilika.Visible = false;
            yetkilipw.Visible = false;
            loginyetkili.Visible = false;

            loginprofile.Visible = true;
            kgirisi.Visible = true;
            ka.Visible = true;
            pw.Visible = true;
            loginuser.Visible = true;
        }
    }
}
