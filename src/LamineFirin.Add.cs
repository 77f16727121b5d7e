using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using System.Data.SqlClient;


namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class LamineFirin : Form
    {
        /// <summary>
        /// Records one oven load for the chosen shift. The steps run in a fixed order: read the
        /// limits, insert the production row, add to oven stock, reduce the Rodaj and Serigrafi
        /// stocks, queue PVB, reduce the oven to-do list, then reload the grids. Each database step
        /// has its own try. The steps after the insert run only when a production row was saved;
        /// otherwise a failure in one step does not stop the steps after it.
        /// </summary>
        private void EkleButon_Click(object sender, System.EventArgs e)
        {
            // Holds the value bound to @pDurum in every insert of both modes. Each branch of the
            // chain below assigns it, so this starting empty string itself never reaches the
            // database.
            string bitti = "";
            // These five statuses mean no good pieces came out of the load. Side readings are
            // blanked, the count is forced to 0 and the status is saved as typed. Any other status
            // saves an empty Durum, because null becomes "" at the parameter.
            if (durum.Text=="Tekrar Gitti")
            {
                // For these statuses the sides are saved as a single space, whatever the operator
                // typed. The status match is exact, letter for letter and case for case, so
                // "tekrar gitti" in lower case falls to the final else and keeps the typed sides
                // and count.
                sol.Text = " ";
                sag.Text = " ";
                orta.Text = " ";
                // With the count at "0", the to-do check below compares only the scrap with the
                // remaining quantity, and UretimM2 comes out 0. The stock, Rodaj, Serigrafi and
                // PVB steps then move 0 pieces, but PVB still gains a row with Adet 0 when the
                // order has none there, and Rodaj or Serigrafi rows already at or below zero are
                // still deleted. Any scrap typed is kept and is still taken off the to-do list.
                uretimadedi.Text = "0";
                bitti = "Tekrar Gitti";
            }
            else if (durum.Text == "Tekrar Atılacak")
            {
                sol.Text = " ";
                sag.Text = " ";
                orta.Text = " ";
                uretimadedi.Text = "0";
                bitti = "Tekrar Atılacak";
            }
            else if (durum.Text == "Cam Atıldı")
            {
                sol.Text = " ";
                sag.Text = " ";
                orta.Text = " ";
                uretimadedi.Text = "0";
                bitti = "Cam Atıldı";
            }
            else if (durum.Text == "Boş Vagon")
            {
                // This status and "Kalıp Çıkarıldı" below are not among those that make the
                // typed-mode side check optional. They pass that check only because a one-space
                // text has length 1, which is above the 0 it requires.
                sol.Text = " ";
                sag.Text = " ";
                orta.Text = " ";
                uretimadedi.Text = "0";
                bitti = "Boş Vagon";
            }
            else if(durum.Text=="Kalıp Çıkarıldı")
            {
                sol.Text = " ";
                sag.Text = " ";
                orta.Text = " ";
                uretimadedi.Text = "0";
                bitti = "Kalıp Çıkarıldı";
            }
            else
            {
                // Any other status, including an empty box, leaves the sides and the count exactly
                // as typed, so they reach the checks and the insert unchanged.
                bitti = null;
            }

            // Two entry modes. In otomatik mode the order, stock code and glass side come from the
            // selected to-do rows in dataGridView5. In elilegiris mode the operator types them in.
            if(otomatik.Checked==true)
            {
                // Each selected to-do row is handled as a separate load, using the same form
                // values for every row.
                SqlConnection baglaniyor = new SqlConnection("Data Source=" + Forms.AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + Forms.AnaForm.DATABASEPROSESID + "';Password='" + Forms.AnaForm.DATABASEPROSESPW + "'");
                // Each selected row is checked and saved on its own. A row refused by the to-do
                // limit, or one whose insert does not happen, is skipped, and the next row is
                // still tried. With no row selected the body never runs and nothing is written,
                // but the form is still reset and the grids reloaded after the loop.
                foreach(DataGridViewRow selectedrow in dataGridView5.SelectedRows)
                {
                    if(selectedrow.Selected==true)
                    {
                        // Clears the typed-order box. This path reads the order only from
                        // secilenisemri, so the box is left empty after an otomatik click, and a
                        // later switch to typed entry starts without an order.
                        isemri.Text = null;
                        // The cells are read by position (3 = order, 4 = stock code, 5 = glass
                        // side), so the column order of the to-do query below must stay as it is.
                        string secilenisemri = Convert.ToString(selectedrow.Cells[3].Value);
                        // Convert.ToString gives "" for an empty cell, so these strings are never
                        // null. An empty order still runs every lookup below, finds nothing, keeps
                        // both 99999 fallbacks and can be saved with an empty IsEmri and a NULL
                        // UrunKodu. stokkodu is used only in the Monitor text; every database step
                        // looks the product code up from IsEmri itself.
                        string stokkodu = Convert.ToString(selectedrow.Cells[4].Value);
                        string camtarafi = Convert.ToString(selectedrow.Cells[5].Value);

                        // 99999 is the fallback when no matching row exists. With no work order
                        // and no to-do row, both checks below pass unless the count is above
                        // 99999.
                        int isemriadedi = 99999;
                        int yapilacakisemriadedi = 99999;
                        int uretilen = 0;
                        // Declared inside the loop, so it starts false again for each selected
                        // row.
                        bool diyalog = false;




                        // The three limit reads each open their own connection with the same
                        // settings as baglaniyor, and none of them sits in a try. A failed connect
                        // or query here ends the whole click with an exception before this row
                        // writes anything, while rows saved earlier in the loop stay in the
                        // database.
                        SqlConnection baglan = new SqlConnection();
                        baglan.ConnectionString = "Data Source=" + Forms.AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + Forms.AnaForm.DATABASEPROSESID + "';Password='" + Forms.AnaForm.DATABASEPROSESPW + "'";
                        SqlCommand komut = new SqlCommand();
                        // The result is read by column position, not by name, so adding or
                        // reordering columns in IsEmri changes which value ends up in isemriadedi.
                        komut.CommandText = "SELECT * FROM IsEmri Where IsEmri=@pIsEmri";
                        komut.Parameters.AddWithValue("@pIsEmri", secilenisemri);
                        komut.Connection = baglan;
                        komut.CommandType = CommandType.Text;
                        baglan.Open();
                        SqlDataReader oku = komut.ExecuteReader();
                        while (oku.Read())
                        {
                            // Column 2 is taken as the ordered quantity. If several rows match,
                            // the last one read wins.
                            isemriadedi = Convert.ToInt32(oku[2]);
                        }
                        baglan.Close();

                        SqlConnection baglan2 = new SqlConnection();
                        baglan2.ConnectionString = "Data Source=" + Forms.AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + Forms.AnaForm.DATABASEPROSESID + "';Password='" + Forms.AnaForm.DATABASEPROSESPW + "'";
                        SqlCommand komut2 = new SqlCommand();
                        // The to-do step at the end deletes an order's row once it reaches 0, so a
                        // finished order has no row here and falls back to 99999. That step
                        // updates every row with the order, and here the last row read wins.
                        // Example: two selected rows share an order with 10 remaining each and the
                        // count is 6; the first passes and leaves 4 in both rows, and the second
                        // reads 4, fails 6 > 4 and is refused.
                        komut2.CommandText = "SELECT * FROM LFirin_Yapilacaklar Where IsEmri=@pIsEmri";
                        komut2.Parameters.AddWithValue("@pIsEmri", secilenisemri);
                        komut2.Connection = baglan2;
                        komut2.CommandType = CommandType.Text;
                        baglan2.Open();
                        SqlDataReader oku2 = komut2.ExecuteReader();
                        while (oku2.Read())
                        {
                            // Column 6 of LFirin_Yapilacaklar is the remaining quantity for this
                            // order. This is the limit the entered count is checked against.
                            yapilacakisemriadedi = Convert.ToInt32(oku2[6]);
                        }
                        baglan2.Close();

                        SqlConnection baglan3 = new SqlConnection();
                        baglan3.ConnectionString = "Data Source=" + Forms.AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + Forms.AnaForm.DATABASEPROSESID + "';Password='" + Forms.AnaForm.DATABASEPROSESPW + "'";
                        SqlCommand komut3 = new SqlCommand();
                        // Rows saved with one of the zero-count statuses add nothing to this
                        // total. Rows saved by earlier iterations of this same click are already
                        // in the table, so a repeated order includes them.
                        komut3.CommandText = "SELECT * FROM LFirin_Uretim Where IsEmri=@pIsEmri";
                        komut3.Parameters.AddWithValue("@pIsEmri", secilenisemri);
                        komut3.Connection = baglan3;
                        komut3.CommandType = CommandType.Text;
                        baglan3.Open();
                        SqlDataReader oku3 = komut3.ExecuteReader();
                        while (oku3.Read())
                        {
                            // Sums column 12 (production count) over every earlier oven row for
                            // this order. The load being entered now is not in this total yet.
                            uretilen += Convert.ToInt32(oku3[12]);
                        }
                        baglan3.Close();

                        // This parse runs outside any try. A blank count is taken as 0 here; any
                        // other non-numeric count raises out of the click handler before anything
                        // is written. Scrap is added to the count, as the to-do step below takes
                        // both off; a blank or non-numeric scrap counts 0 here.
                        if (!String.IsNullOrWhiteSpace(uretimadedi.Text) && Convert.ToInt32(uretimadedi.Text) + (int.TryParse(fireadedi.Text, out int girilenFire) ? girilenFire : 0) > yapilacakisemriadedi)
                        {
                            // diyalog blocks every write below for this row. Only the to-do limit
                            // sets it.
                            diyalog = true;
                            // Example: 5 remaining, a count of 4 and scrap 2 give 6 > 5, so the
                            // message shows 5 and this row is refused. A scrap text that is not a
                            // whole number, such as "1.5", adds 0 in this test.
                            MessageBox.Show("Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = " + yapilacakisemriadedi.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }

                        // Exceeding the work-order total only warns and logs; it does not block
                        // the insert. Orders starting with "D" skip the message but are still
                        // logged.
                        if (uretilen>isemriadedi)
                        {
                            // To reach this block the earlier rows alone must exceed the order.
                            // With 100 ordered, 100 already made and 5 being entered, 100 > 100 is
                            // false and nothing happens; only a later click sees 105 and warns.
                            // StartsWith here is case-sensitive, so an order beginning with a
                            // lower-case "d" still gets the message.
                            if (!secilenisemri.StartsWith("D"))
                            {
                                MessageBox.Show("Toplamda üretilmesi gerekenden fazla üretim yapıldı. Lütfen yetkililere bu durumu bildirin.\n\n İş Emri adedi (Toplamda üretilmesi gereken adet) = " + isemriadedi.ToString() + "\n\n Toplamda üretilen adet = " + uretilen.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }

                            // Log rows go through the Yonerge login but name the factory database
                            // in full, so the account needs insert rights there.
                            SqlConnection logyonerge = new SqlConnection("Data Source=" + Forms.AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + Forms.AnaForm.DATABASEID + "';Password='" + Forms.AnaForm.DATABASEPW + "'");
                            if (logyonerge.State == ConnectionState.Open)
                            {
                                logyonerge.Close();
                            }
                            SqlCommand logguncelle1 = new SqlCommand();
                            // The two totals are built into the log text as integers. Only the
                            // user name is passed as a parameter.
                            logguncelle1.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Toplamda üretilmesi gerekenden fazla üretim yapıldı. İş Emri adedi =  " + isemriadedi.ToString() + "  Toplamda üretilen adet = " + uretilen.ToString() + "',convert(varchar, getdate(), 113))";
                            logguncelle1.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                            logguncelle1.Connection = logyonerge;
                            if (logyonerge.State == ConnectionState.Closed)
                            {
                                logyonerge.Open();
                            }
                            // This log insert has no try around it. If the log connection fails,
                            // the exception leaves the handler before this row is saved.
                            logguncelle1.ExecuteNonQuery();
                            logyonerge.Close();
                        }

                        
                        // The over-total warning and its log have already run whether or not this
                        // test passes, so a refused row can still leave a LOGGER entry.
                        if (diyalog == false)
                        {
                            
                            // Becomes true only after a successful insert. A shift box with any
                            // other text, or an exception before the insert finishes, leaves it
                            // false.
                            bool kaydedildi = false;
                            // The same connection is reopened before each step, because every step
                            // closes it when it succeeds.
                            if (baglaniyor.State == ConnectionState.Closed) { baglaniyor.Open(); }
                            // The open just above sits outside this try, so a failed connect
                            // leaves the handler as an exception instead of reaching the catch and
                            // its log.
                            try
                            {
                                // Both doubles serve only the area expressions built into the SQL
                                // text. The counts themselves travel as text through @pUretim and
                                // @pFire.
                                double intble; double fireble;
                                // An empty or single-space scrap field counts as 0 for the area
                                // sum, but the raw text is still saved as Fire_Adedi.
                                if (fireadedi.Text=="" || fireadedi.Text==" ")
                                {
                                    fireble = 0;
                                }
                                else
                                {
                                    // A scrap text that is not a number throws here, and the catch
                                    // then shows the failure message, logs it and skips this row.
                                    // Whitespace other than a single space, such as two spaces,
                                    // also throws here, because the test above catches only "" and
                                    // " ".
                                    fireble = Convert.ToDouble(fireadedi.Text);
                                }
                                // Blank production is rewritten to "0" so that the later @pUretim
                                // parameters convert to int on the server.
                                if (uretimadedi.Text == "" || uretimadedi.Text==" ")
                                {
                                    uretimadedi.Text = "0";
                                    // The box now holds "0", so the remaining selected rows in
                                    // this click also enter 0 instead of a blank.
                                    intble = 0;
                                }
                                else
                                {
                                    // A count of two spaces got past the limit test, because
                                    // IsNullOrWhiteSpace skipped the int parse there, but it fails
                                    // this parse and ends in the catch. A fractional count such as
                                    // "2.5" already threw earlier, at the int parse in the limit
                                    // test, outside any try.
                                    intble = Convert.ToDouble(uretimadedi.Text);
                                }
                                // Only the two shift names insert a row. Any other text, including
                                // the placeholders, shows at most a message. The stock, Rodaj,
                                // Serigrafi, PVB and to-do steps after this try run only when a
                                // row was inserted.
                                switch (comboBox1.Text)
                                {
                                    case "Gündüz Vardiyası":
                                        DateTime time = DateTime.Now;
                                        // Tarih is taken from the server's getdate() inside the
                                        // SQL, not from the client clock, and is converted to text
                                        // in style 113 before it is stored.
                                        SqlCommand ekle = new SqlCommand();
                                        // Area per piece comes from the outer glass size:
                                        // DisCam_Boy × DisCam_En / 1,000,000. For example, 2000 ×
                                        // 1000 gives 2.0, so 5 pieces give UretimM2 10 and 3 scrap
                                        // give FireM2 6. The counts are written into the SQL text
                                        // with the current culture's number format. The
                                        // @isemrivarmi test is true either way, so the insert
                                        // always runs. The inner-glass, @tgmi and @tami values are
                                        // read but not used.
                                        ekle.CommandText = "declare @isemri nvarchar(50) set @isemri=@pIsEmri declare @isemrivarmi nvarchar(50) set @isemrivarmi=(Select TOP 1 IsEmri From LFirin_Uretim where IsEmri=@isemri) declare @tgmi nchar(30) set @tgmi=(Select TOP 1 Durum From LFirin_Uretim Where IsEmri=@isemri and Durum='Tekrar Gitti') declare @tami nchar(30) set @tami=(Select TOP 1 Durum From LFirin_Uretim Where IsEmri=@isemri and Durum='Tekrar Atılacak') declare @urunkodu nvarchar(max) set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri=@isemri) declare @iccam_en float set @iccam_en = (Select IcCam_En From CamOzellikleri Where CamKodu=@urunkodu) declare @iccam_boy float set @iccam_boy = (Select IcCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) declare @discam_en float set @discam_en = (Select DisCam_En From CamOzellikleri Where CamKodu=@urunkodu) declare @discam_boy float set @discam_boy = (Select DisCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) declare @m2 float set @m2 = ((@discam_boy*@discam_en)/1000000) declare @toplamuretimm2 float set @toplamuretimm2 = "+intble+"*@m2 declare @toplamfirem2 float set @toplamfirem2 = "+fireble+"*@m2 if(@isemrivarmi is null or @isemrivarmi is not null) begin INSERT INTO LFirin_Uretim (Kullanici,Tarih, Vardiya, VagonNO, IsEmri, UrunKodu, Sol, Orta, Sag, Saat, Durum, Uretim_Adedi, Fire_Adedi, Fire_Kodu,UretimM2,FireM2) VALUES (@pKullanici,convert(varchar, getdate(), 113),'Gündüz Vardiyası',@pVagon,@pIsEmri,@urunkodu,@pSol,@pOrta,@pSag,@pSaat, @pDurum, @pUretim,@pFire,@pFireKodu,@toplamuretimm2,@toplamfirem2) end";
                                        ekle.Parameters.AddWithValue("@pIsEmri", secilenisemri);
                                        ekle.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                                        // Otomatik mode checks neither the wagon nor the side
                                        // readings, so empty boxes are saved as empty VagonNO,
                                        // Sol, Orta and Sag values.
                                        ekle.Parameters.AddWithValue("@pVagon", vagon.Text);
                                        ekle.Parameters.AddWithValue("@pSol", sol.Text);
                                        ekle.Parameters.AddWithValue("@pOrta", orta.Text);
                                        ekle.Parameters.AddWithValue("@pSag", sag.Text);
                                        ekle.Parameters.AddWithValue("@pSaat", saat.Text);
                                        ekle.Parameters.AddWithValue("@pDurum", bitti ?? "");
                                        // The count goes as text and is converted on the server.
                                        // By this point it is either "0" or a string that has
                                        // already passed the int parse in the limit test.
                                        ekle.Parameters.AddWithValue("@pUretim", uretimadedi.Text);
                                        ekle.Parameters.AddWithValue("@pFire", fireadedi.Text);
                                        // Otomatik mode does not apply the typed-mode rule that
                                        // scrap count and scrap code go together, so either one
                                        // can be saved here without the other.
                                        ekle.Parameters.AddWithValue("@pFireKodu", firekodu.Text);
                                        ekle.Connection = baglaniyor;
                                        // If this throws, the outer catch below shows and logs the
                                        // failure. Both messages and the success log are skipped,
                                        // and the later steps are skipped for this row.
                                        ekle.ExecuteNonQuery();
                                        // The flag is set before the close, the message and the
                                        // success log. If one of those throws, the catch below
                                        // still runs, but the flag stays true, so the stock,
                                        // Rodaj, Serigrafi, PVB and to-do steps still run for the
                                        // row that was inserted.
                                        kaydedildi = true;
                                        baglaniyor.Close();
                                        // Shown once per saved row, so selecting several rows
                                        // means dismissing one message for each.
                                        MessageBox.Show("Veri Tabloya Eklendi.");
                                        SqlConnection logyonerge1 = new SqlConnection("Data Source=" + Forms.AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + Forms.AnaForm.DATABASEID + "';Password='" + Forms.AnaForm.DATABASEPW + "'");
                                        if (logyonerge1.State == ConnectionState.Open)
                                        {
                                            logyonerge1.Close();
                                        }
                                        SqlCommand logguncelle = new SqlCommand();
                                        logguncelle.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'LFırın_Uretime veri girişi yapıldı. İş Emri=' + @pIsEmri,convert(varchar, getdate(), 113))";
                                        logguncelle.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                                        logguncelle.Parameters.AddWithValue("@pIsEmri", secilenisemri);
                                        logguncelle.Connection = logyonerge1;
                                        if (logyonerge1.State == ConnectionState.Closed)
                                        {
                                            logyonerge1.Open();
                                        }
                                        logguncelle.ExecuteNonQuery();
                                        logyonerge1.Close();
                                        // Monitor feed entry. Its failure is swallowed, so it
                                        // never affects the saved load.
                                        if (baglaniyor.State == ConnectionState.Closed) { baglaniyor.Open(); }
                                        // The reopen just above lies outside this inner try but
                                        // inside the outer one. A failed connect there goes to the
                                        // outer catch, not to the empty inner one, and by then
                                        // kaydedildi is already true.
                                        try
                                        {
                                            SqlCommand InsertSigara = new SqlCommand();
                                            InsertSigara.CommandText = "INSERT INTO Monitor(Monitor) Values(@pMonitor)";
                                            // kullanici is concatenated directly here instead of
                                            // through ?? "". C# turns a null into an empty string,
                                            // so the text then reads "()". Example: order A1,
                                            // stock code S1, count 5 and no scrap give "... - A1 /
                                            // S1 / Üretim ad. : 5 / Fire ad. : ".
                                            InsertSigara.Parameters.AddWithValue("@pMonitor", "Lamine Fırın #Gündüz (" + kullanici + ") - " + secilenisemri + " / " + stokkodu + " / Üretim ad. : " + uretimadedi.Text + " / Fire ad. : " + fireadedi.Text);
                                            InsertSigara.Connection = baglaniyor;
                                            InsertSigara.ExecuteNonQuery();
                                            // If the insert throws, this Close is skipped and
                                            // baglaniyor stays open. The State checks before the
                                            // later steps then reuse the open connection instead
                                            // of reopening it.
                                            baglaniyor.Close();
                                        }
                                        catch
                                        {

                                        }
                                        break;

                                    case "Gece Vardiyası":
                                        DateTime time1 = DateTime.Now;
                                        // Which insert runs depends only on comboBox1's text at
                                        // click time. Because Tarih comes from the server clock, a
                                        // night-shift entry saved after midnight carries the new
                                        // day's date.
                                        SqlCommand ekle1 = new SqlCommand();
                                        // Same as the day-shift insert, except that Vardiya is
                                        // stored as 'Gece Vardiyası'.
                                        ekle1.CommandText = "declare @isemri nvarchar(50) set @isemri=@pIsEmri declare @isemrivarmi nvarchar(50) set @isemrivarmi=(Select TOP 1 IsEmri From LFirin_Uretim where IsEmri=@isemri) declare @tgmi nchar(30) set @tgmi=(Select TOP 1 Durum From LFirin_Uretim Where IsEmri=@isemri and Durum='Tekrar Gitti') declare @tami nchar(30) set @tami=(Select TOP 1 Durum From LFirin_Uretim Where IsEmri=@isemri and Durum='Tekrar Atılacak') declare @urunkodu nvarchar(max) set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri=@isemri) declare @iccam_en float set @iccam_en = (Select IcCam_En From CamOzellikleri Where CamKodu=@urunkodu) declare @iccam_boy float set @iccam_boy = (Select IcCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) declare @discam_en float set @discam_en = (Select DisCam_En From CamOzellikleri Where CamKodu=@urunkodu) declare @discam_boy float set @discam_boy = (Select DisCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) declare @m2 float set @m2 = ((@discam_boy*@discam_en)/1000000) declare @toplamuretimm2 float set @toplamuretimm2 = " + intble + "*@m2 declare @toplamfirem2 float set @toplamfirem2 = " + fireble + "*@m2 if(@isemrivarmi is null or @isemrivarmi is not null) begin INSERT INTO LFirin_Uretim (Kullanici,Tarih, Vardiya, VagonNO, IsEmri, UrunKodu, Sol, Orta, Sag, Saat, Durum, Uretim_Adedi, Fire_Adedi, Fire_Kodu,UretimM2,FireM2) VALUES (@pKullanici,convert(varchar, getdate(), 113),'Gece Vardiyası',@pVagon,@pIsEmri,@urunkodu,@pSol,@pOrta,@pSag,@pSaat, @pDurum, @pUretim,@pFire,@pFireKodu,@toplamuretimm2,@toplamfirem2) end";
                                        ekle1.Parameters.AddWithValue("@pIsEmri", secilenisemri);
                                        ekle1.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                                        ekle1.Parameters.AddWithValue("@pVagon", vagon.Text);
                                        ekle1.Parameters.AddWithValue("@pSol", sol.Text);
                                        ekle1.Parameters.AddWithValue("@pOrta", orta.Text);
                                        ekle1.Parameters.AddWithValue("@pSag", sag.Text);
                                        ekle1.Parameters.AddWithValue("@pSaat", saat.Text);
                                        ekle1.Parameters.AddWithValue("@pDurum", bitti ?? "");
                                        ekle1.Parameters.AddWithValue("@pUretim", uretimadedi.Text);
                                        ekle1.Parameters.AddWithValue("@pFire", fireadedi.Text);
                                        ekle1.Parameters.AddWithValue("@pFireKodu", firekodu.Text);
                                        ekle1.Connection = baglaniyor;
                                        ekle1.ExecuteNonQuery();
                                        kaydedildi = true;
                                        baglaniyor.Close();
                                        MessageBox.Show("Veri Tabloya Eklendi.");
                                        SqlConnection logyonerge2 = new SqlConnection("Data Source=" + Forms.AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + Forms.AnaForm.DATABASEID + "';Password='" + Forms.AnaForm.DATABASEPW + "'");
                                        if (logyonerge2.State == ConnectionState.Open)
                                        {
                                            logyonerge2.Close();
                                        }
                                        SqlCommand logguncelle2 = new SqlCommand();
                                        logguncelle2.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'LFırın_Uretime veri girişi yapıldı. İş Emri=' + @pIsEmri,convert(varchar, getdate(), 113))";
                                        logguncelle2.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                                        logguncelle2.Parameters.AddWithValue("@pIsEmri", secilenisemri);
                                        logguncelle2.Connection = logyonerge2;
                                        if (logyonerge2.State == ConnectionState.Closed)
                                        {
                                            logyonerge2.Open();
                                        }
                                        logguncelle2.ExecuteNonQuery();
                                        logyonerge2.Close();
                                        if (baglaniyor.State == ConnectionState.Closed) { baglaniyor.Open(); }
                                        try
                                        {
                                            SqlCommand InsertSigara = new SqlCommand();
                                            InsertSigara.CommandText = "INSERT INTO Monitor(Monitor) Values(@pMonitor)";
                                            InsertSigara.Parameters.AddWithValue("@pMonitor", "Lamine Fırın #Gece (" + kullanici + ") - " + secilenisemri + " / " + stokkodu + " / Üretim ad. : " + uretimadedi.Text + " / Fire ad. : " + fireadedi.Text);
                                            InsertSigara.Connection = baglaniyor;
                                            InsertSigara.ExecuteNonQuery();
                                            baglaniyor.Close();
                                        }
                                        catch
                                        {

                                        }
                                        break;
                                    // A shift box showing its placeholder, or nothing, gets this
                                    // prompt and no insert. kaydedildi stays false, so the
                                    // continue below skips the row without any failure log.
                                    case "Vardiya":
                                        MessageBox.Show("Lütfen vardiya seçimi yapınız.");
                                        break;
                                    // A shift text matching none of the four cases, such as a
                                    // misspelled name, falls through the switch with no message at
                                    // all and is skipped in the same way.
                                    case "":
                                        MessageBox.Show("Lütfen vardiya seçimi yapınız.");
                                        break;
                                }

                            }


                            catch (Exception)
                            {
                                // Reached by any exception from the scrap or count parse, the
                                // insert, its message or its success log, and by a failed reopen
                                // for the Monitor entry.
                                MessageBox.Show("Veri eklenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                SqlConnection logyonerge3 = new SqlConnection("Data Source=" + Forms.AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + Forms.AnaForm.DATABASEID + "';Password='" + Forms.AnaForm.DATABASEPW + "'");
                                if (logyonerge3.State == ConnectionState.Open)
                                {
                                    logyonerge3.Close();
                                }
                                SqlCommand logguncelle3 = new SqlCommand();
                                logguncelle3.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'LFırın_Uretime veri eklenirken sorun oluştu.. İş Emri=' + @pIsEmri,convert(varchar, getdate(), 113))";
                                logguncelle3.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                                logguncelle3.Parameters.AddWithValue("@pIsEmri", secilenisemri);
                                logguncelle3.Connection = logyonerge3;
                                if (logyonerge3.State == ConnectionState.Closed)
                                {
                                    logyonerge3.Open();
                                }
                                // This failure log has no try of its own. If the log connection
                                // fails too, the exception leaves the handler and the remaining
                                // selected rows are not processed.
                                logguncelle3.ExecuteNonQuery();
                                logyonerge3.Close();
                            }

                            // Without a saved production row the later steps are skipped.
                            if (!kaydedildi)
                            {
                                // continue moves on to the next selected row. The reset and grid
                                // reload after the loop still run once all rows are done.
                                baglaniyor.Close();
                                continue;
                            }





                            if (baglaniyor.State == ConnectionState.Closed) { baglaniyor.Open(); }
                            try
                            {
                                DateTime time2 = DateTime.Now;
                                SqlCommand deger = new SqlCommand();
                                // Adds the entered count to the oven stock. The existing row is
                                // increased, or a new one is created with the product code from
                                // IsEmri.
                                deger.CommandText = "declare @urunkodu nvarchar(MAX) set @urunkodu = (Select UrunKodu From IsEmri Where Isemri = @pIsEmri) declare @isemri nvarchar(30) set @isemri=@pIsEmri declare @adett int set @adett=@pUretim declare @egervarsa nvarchar(30) set @egervarsa=(Select IsEmri from LFirin_Stok WHERE IsEmri=@isemri) IF(@egervarsa=@isemri) begin UPDATE LFirin_Stok SET Adet=(Adet+@adett) where IsEmri=@isemri end IF(@egervarsa is null) begin INSERT INTO LFirin_Stok (Kullanici,Tarih, IsEmri, UrunKodu, Adet) VALUES (@pKullanici,convert(varchar, getdate(), 113),@isemri,@urunkodu,@adett) end";
                                // Example: LFirin_Stok holds 7 for this order and 5 are entered,
                                // so Adet becomes 12. With no row, a new one is inserted with Adet
                                // 5 and UrunKodu from IsEmri, which is NULL when the order is
                                // missing there. A count of 0 from a zero-count status still
                                // creates a row with Adet 0.
                                deger.Parameters.AddWithValue("@pIsEmri", secilenisemri);
                                deger.Parameters.AddWithValue("@pUretim", uretimadedi.Text);
                                deger.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                                deger.Connection = baglaniyor;
                                deger.ExecuteNonQuery();
                                baglaniyor.Close();
                                SqlConnection logyonerge4 = new SqlConnection("Data Source=" + Forms.AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + Forms.AnaForm.DATABASEID + "';Password='" + Forms.AnaForm.DATABASEPW + "'");
                                if (logyonerge4.State == ConnectionState.Open)
                                {
                                    logyonerge4.Close();
                                }
                                SqlCommand logguncelle4 = new SqlCommand();
                                logguncelle4.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'LFırın_Stoka veri eklendi. İş Emri = ' + @pIsEmri,convert(varchar, getdate(), 113))";
                                logguncelle4.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                                logguncelle4.Parameters.AddWithValue("@pIsEmri", secilenisemri);
                                logguncelle4.Connection = logyonerge4;
                                if (logyonerge4.State == ConnectionState.Closed)
                                {
                                    logyonerge4.Open();
                                }
                                // This success log is inside the same try, so a failure of the log
                                // alone lands in the catch below, after the stock change has
                                // already been made.
                                logguncelle4.ExecuteNonQuery();
                                logyonerge4.Close();
                            }

                            catch (Exception)
                            {
                                // The production row stays saved when this step fails, and the
                                // Rodaj, Serigrafi, PVB and to-do steps below still run, each in
                                // its own try.
                                MessageBox.Show("Veri eklenirken sürdürülen Stok ekleme/güncelleme işleminde hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                SqlConnection logyonerge5 = new SqlConnection("Data Source=" + Forms.AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + Forms.AnaForm.DATABASEID + "';Password='" + Forms.AnaForm.DATABASEPW + "'");
                                if (logyonerge5.State == ConnectionState.Open)
                                {
                                    logyonerge5.Close();
                                }
                                SqlCommand logguncelle5 = new SqlCommand();
                                logguncelle5.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'LFırın_Stoka veri eklenirken / güncellenirken sorun oluştu. İş Emri = ' + @pIsEmri,convert(varchar, getdate(), 113))";
                                logguncelle5.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                                logguncelle5.Parameters.AddWithValue("@pIsEmri", secilenisemri);
                                logguncelle5.Connection = logyonerge5;
                                if (logyonerge5.State == ConnectionState.Closed)
                                {
                                    logyonerge5.Open();
                                }
                                logguncelle5.ExecuteNonQuery();
                                logyonerge5.Close();
                            }




                            if (baglaniyor.State == ConnectionState.Closed) { baglaniyor.Open(); }
                            // The open just above is outside this try. If it fails, the exception
                            // leaves the handler with the production row and stock already
                            // written, and the Rodaj, Serigrafi, PVB and to-do steps do not run
                            // for this row or any later selected row.
                            try
                            {
                                SqlCommand sil = new SqlCommand();
                                // Takes the count off Rodaj stock. With Serigrafi 'Var', only the
                                // outer-glass row is reduced, or every row for orders starting
                                // with "D". With 'Yok', every row of the order is reduced. A row
                                // at or below zero, before or after the subtraction, is deleted. A
                                // null Serigrafi value changes nothing. Example: 10 in stock minus
                                // 4 leaves 6; 3 minus 5 leaves -2 and the row is deleted.
                                sil.CommandText = "declare @isemri nvarchar(50) set @isemri = @pIsEmri declare @isemribul nvarchar(50) set @isemribul=(Select top 1 IsEmri From Rodaj_Stok where IsEmri=@isemri) declare @serigrafilimi nvarchar(50) set @serigrafilimi=(Select top 1 Serigrafi from IsEmri where IsEmri=@isemri) declare @adet int set @adet = @pUretim declare @adetbul int set @adetbul = (Select top 1 Adet From Rodaj_Stok Where IsEmri=@isemri and CamTarafi='Büyük Cam (Dış)') if(@serigrafilimi='Var') begin if(@adetbul>0) begin UPDATE Rodaj_Stok SET Adet=Adet-@adet Where (IsEmri=@isemri and CamTarafi='Büyük Cam (Dış)') or (@isemri LIKE 'D%' and IsEmri=@isemri) end if(@adetbul<=0) begin DELETE FROM Rodaj_Stok WHERE (IsEmri=@isemri and CamTarafi='Büyük Cam (Dış)') or (@isemri LIKE 'D%' and IsEmri=@isemri) end declare @nowadet int set @nowadet = (Select top 1 Adet From Rodaj_Stok Where IsEmri=@isemri) if(@nowadet<=0) begin DELETE FROM Rodaj_Stok WHERE (IsEmri=@isemri and CamTarafi='Büyük Cam (Dış)') or (@isemri LIKE 'D%' and IsEmri=@isemri) end end else if(@serigrafilimi='Yok') begin set @adetbul = (Select top 1 Adet From Rodaj_Stok Where IsEmri=@isemri) if(@adetbul>0) begin UPDATE Rodaj_Stok Set Adet=adet-@adet Where IsEmri=@isemri end if(@adetbul<=0) begin DELETE FROM Rodaj_Stok WHERE IsEmri=@isemri end declare @nowadeta int set @nowadeta = (Select top 1 Adet From Rodaj_Stok Where IsEmri=@isemri) if(@nowadeta<=0) begin DELETE FROM Rodaj_Stok WHERE IsEmri=@isemri end end";
                                // @nowadet, and with 'Yok' also @adetbul, read top 1 of any row
                                // for the order with no ORDER BY, so when there are several rows,
                                // whichever one the server returns decides for all of them.
                                // Example with 'Var' and an order starting with "D" that has an
                                // outer row of 8 and another row of 8: entering 3 turns both into
                                // 5, and nothing is deleted. If such an order has no outer-glass
                                // row, @adetbul is NULL and the subtraction is skipped.
                                sil.Parameters.AddWithValue("@pIsEmri", secilenisemri);
                                sil.Parameters.AddWithValue("@pUretim", uretimadedi.Text);
                                sil.Connection = baglaniyor;
                                sil.ExecuteNonQuery();
                                baglaniyor.Close();
                            }
                            catch (Exception)
                            {
                                // Unlike the insert and stock steps, this failure is only shown
                                // and is not written to LOGGER.
                                MessageBox.Show("Önceki Prosesten(Rodaj) Veri Silinirken hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }



                            if (baglaniyor.State == ConnectionState.Closed) { baglaniyor.Open(); }
                            try
                            {
                                SqlCommand sil = new SqlCommand();
                                // Takes the count off Serigrafi stock when the order exists there,
                                // and deletes its rows once Adet drops to zero or below. Orders
                                // without Serigrafi rows are left alone.
                                sil.CommandText = "declare @isemri nvarchar(50) set @isemri = @pIsEmri declare @isemribul nvarchar(50) set @isemribul = (Select top 1 IsEmri From Serigrafi_Stok Where IsEmri=@isemri) declare @adet int set @adet = @pUretim declare @adetbul int set @adetbul = (Select top 1 Adet From Serigrafi_Stok Where IsEmri=@isemri) if(@isemribul is not null and @adetbul>0) begin UPDATE Serigrafi_Stok SET Adet = Adet - @adet Where IsEmri=@isemri end if(@isemribul is not null and @adetbul<=0) begin DELETE FROM Serigrafi_Stok Where IsEmri=@isemri end declare @newadet int set @newadet = (Select top 1 Adet From Serigrafi_Stok Where IsEmri=@isemri) if(@isemribul is not null and @newadet<=0) begin DELETE FROM Serigrafi_Stok Where IsEmri=@isemri end";
                                // Example: Serigrafi_Stok holds 4 and 4 are entered, so Adet
                                // becomes 0 and the last check deletes the rows. Both checks read
                                // top 1 with no ORDER BY, while the UPDATE and DELETE act on every
                                // row of the order.
                                sil.Parameters.AddWithValue("@pIsEmri", secilenisemri);
                                sil.Parameters.AddWithValue("@pUretim", uretimadedi.Text);
                                sil.Connection = baglaniyor;
                                sil.ExecuteNonQuery();
                                baglaniyor.Close();
                            }
                            catch (Exception)
                            {
                                MessageBox.Show("Önceki Prosesten(Serigrafi) Veri Silinirken hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }



                            if (baglaniyor.State == ConnectionState.Closed) { baglaniyor.Open(); }
                            try
                            {
                                SqlCommand komutpvb = new SqlCommand();
                                // Queues the count for PVB as a full set, adding to an existing
                                // row if there is one. The priority is copied from the oven to-do
                                // row, so this step has to run before the to-do step below, which
                                // may delete that row.
                                komutpvb.CommandText = "declare @urunkodu nvarchar(MAX) set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri = @pIsEmri) declare @isemri nvarchar(50) set @isemri = @pIsEmri declare @adet int set @adet = @pUretim declare @isemribul nvarchar(50) set @isemribul=(Select IsEmri From Pvb_Yapilacaklar Where IsEmri=@isemri) declare @stokkoduT nvarchar(50) set @stokkoduT = (Select top 1 Oncelik From LFirin_Yapilacaklar Where IsEmri=@isemri) if(@isemribul is null) begin INSERT INTO Pvb_Yapilacaklar(Kullanici,Tarih,Oncelik,IsEmri,UrunKodu,Adet,CamTarafi) VALUES(@pKullanici,convert(varchar, getdate(), 113),@stokkoduT,@isemri,@urunkodu,@adet,'Takım (İç + Dış)') end else if(@isemribul is not null) begin UPDATE Pvb_Yapilacaklar SET Adet=Adet+@adet Where IsEmri=@isemri end";
                                // Example: with 3 already queued in Pvb_Yapilacaklar for the
                                // order, entering 5 makes 8. With none queued, a row with Adet 5
                                // is inserted, and its Oncelik is NULL when the order has no oven
                                // to-do row, as happens after an earlier entry's to-do step has
                                // removed it.
                                komutpvb.Parameters.AddWithValue("@pIsEmri", secilenisemri);
                                komutpvb.Parameters.AddWithValue("@pUretim", uretimadedi.Text);
                                komutpvb.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                                komutpvb.Connection = baglaniyor;
                                komutpvb.ExecuteNonQuery();
                                baglaniyor.Close();
                            }
                            catch (Exception)
                            {
                                MessageBox.Show("Sonraki Proses_Yapilacaklar'a veri eklerken hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }


                            if (baglaniyor.State == ConnectionState.Closed) { baglaniyor.Open(); }
                            try
                            {
                                int firekapatma;
                                // Scrap is parsed as int here. A fractional value throws and is
                                // caught, so the to-do list is not reduced.
                                if (string.IsNullOrWhiteSpace(fireadedi.Text))
                                {
                                    // A blank scrap box, including one of spaces only, takes
                                    // nothing extra off the to-do list. A scrap of "2" takes 2
                                    // pieces off on top of the count, the same way the limit test
                                    // counted it.
                                    firekapatma = 0;
                                }
                                else
                                {
                                    firekapatma = Convert.ToInt32(fireadedi.Text);
                                }
                                SqlCommand deleteoncelik = new SqlCommand();
                                // Takes production plus scrap off the to-do quantity, but only
                                // when the sum does not exceed what remains. Example: remaining
                                // 10, 6 made and 2 scrap leaves 2. Making 8 with 3 scrap gives 11,
                                // so nothing changes. A row left at exactly 0 is deleted. A
                                // negative remaining value only prints a server message.
                                deleteoncelik.CommandText = "declare @isemri nvarchar(50) set @isemri=@pIsEmri declare @adet int set @adet=@pUretim+" + firekapatma + " declare @varmi nvarchar(50) set @varmi=(Select top 1 IsEmri from LFirin_Yapilacaklar Where IsEmri=@isemri) declare @adetvarmi int set @adetvarmi=(Select top 1 Adet From LFirin_Yapilacaklar Where IsEmri=@isemri) declare @print nvarchar(50) set @print='Sipariş Miktarından fazla bir miktar girdiniz!' if(@varmi is not null and @adetvarmi>0 and @adet!>@adetvarmi) begin UPDATE LFirin_Yapilacaklar SET Adet=(Adet-@adet) WHERE IsEmri=@isemri end if(@varmi is not null and @adetvarmi<1 and @adetvarmi>-1) begin DELETE FROM LFirin_Yapilacaklar Where IsEmri=@isemri end if(@varmi is not null and @adetvarmi<0) begin print @print end declare @sondurumadetvarmi int set @sondurumadetvarmi=(Select top 1 Adet From LFirin_Yapilacaklar Where IsEmri=@isemri) if(@varmi is not null and @sondurumadetvarmi=0) begin DELETE FROM LFirin_Yapilacaklar Where IsEmri=@isemri end";
                                // firekapatma is spliced into the SQL text as an integer, while
                                // the count arrives as @pUretim, and the server adds them: a count
                                // of "6" and scrap 2 give @adet 8. Rows whose count plus scrap
                                // exceeded the remaining quantity were refused above and never
                                // reach this step.
                                deleteoncelik.Parameters.AddWithValue("@pIsEmri", secilenisemri);
                                deleteoncelik.Parameters.AddWithValue("@pUretim", uretimadedi.Text);
                                deleteoncelik.Connection = baglaniyor;
                                deleteoncelik.ExecuteNonQuery();
                                baglaniyor.Close();
                            }
                            catch (Exception)
                            {
                                MessageBox.Show("Proses_Yapilacaklar dan Veri Silinirken hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        else
                        {
                            // A refused row writes nothing beyond the possible over-total log, and
                            // the loop moves on to the next selected row.
                            diyalog = false;
                        }
                    }
                }
                // Once, after every selected row, whether the last was saved or refused.
                // Resets the form for the next load and reloads the grids. The count goes back
                // to 1, not 0.
                uretimadedi.Text = "1";
                // Setting Text to null leaves an empty string, so the next click reads these boxes
                // as "" and the blank tests treat them as no scrap and no status. vagon is not
                // reset, so the next load reuses the same wagon.
                fireadedi.Text = null;
                firekodu.Text = null;
                durum.Text = null;
                sol.Text = null;
                orta.Text = null;
                sag.Text = null;
                saat.Text = null;
                sol.Focus();

                //datagridview1 donksunları
                SqlDataAdapter ad = new SqlDataAdapter("SELECT LFirin_Uretim.Kullanici,LFirin_Uretim.ID,LFirin_Uretim.Tarih,LFirin_Uretim.Vardiya,LFirin_Uretim.VagonNO,LFirin_Uretim.IsEmri, IsEmri.UrunKodu,LFirin_Uretim.Sol,LFirin_Uretim.Orta,LFirin_Uretim.Sag,LFirin_Uretim.Saat,LFirin_Uretim.Durum,LFirin_Uretim.Uretim_Adedi,LFirin_Uretim.Fire_Adedi,LFirin_Uretim.Fire_Kodu,LFirin_Uretim.UretimM2,LFirin_Uretim.FireM2 FROM IsEmri RIGHT JOIN LFirin_Uretim ON IsEmri.IsEmri = LFirin_Uretim.IsEmri WHERE LFirin_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND LFirin_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", baglaniyor);

                DataSet ds = new DataSet();
                // Fill opens and closes the closed connection itself. The query lists
                // only rows dated today.
                ad.Fill(ds, "LFirin_Uretim");
                // Each refill binds the grid to a new DataSet table, which replaces the previous
                // rows. The colouring loop has to follow the binding, because the rows it styles
                // exist only once the new table is bound.
                dataGridView1.DataSource = ds.Tables["LFirin_Uretim"];
                baglaniyor.Close();


                // Count - 1 skips the grid's new-row placeholder. Rows with scrap of 1
                // or more are painted red. Every other row gets a fresh style, which
                // clears old colours.
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {
                    // Lets the window repaint during long loops. Clicks can be handled
                    // again while this runs.
                    Application.DoEvents();
                    DataGridViewCellStyle stylekirik = new DataGridViewCellStyle();

                    // Convert.ToInt32 accepts both numbers and numeric text, so this works whether
                    // Fire_Adedi comes back as a number or as a string. A value of 2 turns the row
                    // red; 0 leaves the default colours.
                    if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                    {
                        stylekirik.BackColor = Color.Red;
                    }

                    dataGridView1.Rows[i].DefaultCellStyle = stylekirik;
                }

                // Lists every LFirin_Stok row, not only today's. The RIGHT JOIN keeps stock rows
                // whose order is missing from IsEmri and shows them with an empty UrunKodu; the
                // production grid above uses the same join.
                SqlDataAdapter ad2 = new SqlDataAdapter("SELECT LFirin_Stok.Kullanici,LFirin_Stok.Tarih,LFirin_Stok.IsEmri,IsEmri.UrunKodu, LFirin_Stok.Adet FROM IsEmri RIGHT JOIN LFirin_Stok ON IsEmri.IsEmri = LFirin_Stok.IsEmri", baglaniyor);

                DataSet ds2 = new DataSet();
                // The adapter would open the connection itself. Opening it here keeps
                // it open until the explicit Close.
                baglaniyor.Open();
                ad2.Fill(ds2, "LFirin_Stok");
                dataGridView4.DataSource = ds2.Tables["LFirin_Stok"];
                baglaniyor.Close();

                // The column order here sets the cell positions read at the top of the otomatik
                // loop: IsEmri is cell 3, UrunKodu cell 4 and CamTarafi cell 5, so reordering them
                // changes what the next click treats as the order. UrunKodu in cell 4 comes from
                // IsEmri through the join, not from LFirin_Yapilacaklar.
                SqlDataAdapter ad3 = new SqlDataAdapter("SELECT LFirin_Yapilacaklar.Kullanici,LFirin_Yapilacaklar.Tarih,LFirin_Yapilacaklar.Oncelik,LFirin_Yapilacaklar.IsEmri, IsEmri.UrunKodu, LFirin_Yapilacaklar.CamTarafi, LFirin_Yapilacaklar.Adet FROM IsEmri RIGHT JOIN LFirin_Yapilacaklar ON IsEmri.IsEmri = LFirin_Yapilacaklar.IsEmri ORDER BY Oncelik ASC", baglaniyor);

                DataSet ds3 = new DataSet();
                baglaniyor.Open();
                ad3.Fill(ds3, "LFirin_Yapilacaklar");
                dataGridView5.DataSource = ds3.Tables["LFirin_Yapilacaklar"];
                baglaniyor.Close();

                for (int i = 0; i < dataGridView5.Rows.Count - 1; i++)
                {
                    Application.DoEvents();
                    DataGridViewCellStyle style = new DataGridViewCellStyle();

                    // Priority text starting with "1" is orange and starting with "2"
                    // is yellow. Otherwise, text ending in "l" is red.
                    if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("1"))
                    {
                        // The tests run in order, so "1l" is orange, not red. EndsWith is
                        // case-sensitive, so a trailing "L" leaves the default style. Example:
                        // "12" is orange, "25" yellow and "3" default.
                        style.BackColor = Color.Orange;
                    }
                    else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("2"))
                    {
                        style.BackColor = Color.Yellow;
                    }
                    else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).EndsWith("l"))
                    {
                        style.BackColor = Color.Red;
                    }

                    dataGridView5.Rows[i].DefaultCellStyle = style;
                }
                // dataGridView1 kodları bitiş
            }
            else if(elilegiris.Checked==true)
            {
                // yetersizUzunluk is the longest side reading that fails the check. -1 makes the side
                // readings optional for the repeat/discard statuses or when scrap is entered. 0
                // requires all three to be filled.
                int yetersizUzunluk;
                // Any text in the scrap box, even a single space, counts as scrap entered and
                // makes the sides optional. With -1 every length passes, since TextLength is never
                // below 0.
                if(durum.Text=="Tekrar Gitti" || durum.Text == "Tekrar Atılacak" || fireadedi.TextLength>0 || durum.Text=="Cam Atıldı")
                {
                    yetersizUzunluk = -1;
                }
                else
                {
                    yetersizUzunluk = 0;
                }
                // The order must be longer than 2 characters and the wagon must be given. The
                // scrap count and scrap code must be filled together or left empty together.
                if (isemri.TextLength <= 2 || vagon.TextLength <= 0 || sol.TextLength <= yetersizUzunluk || orta.TextLength <= yetersizUzunluk || sag.TextLength <= yetersizUzunluk || (fireadedi.TextLength>0 && firekodu.Text=="") || (fireadedi.TextLength==0 && firekodu.Text!=""))
                {
                    // An order of exactly two characters, such as "AB", still fails; three or more
                    // pass. The status branch at the top has already run, so a refused click
                    // leaves the sides and count rewritten for the five listed statuses. Neither
                    // the shift nor the count is checked here.
                    MessageBox.Show("Lütfen tabloya girilmesi gereken verileri boş bırakmayınız.", "Veri Girişi", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Nothing is read or written when this check fails.
                    return;
                }
                else
                {
                    // Typed mode handles exactly one entry per click, so each early exit below is
                    // a return, where otomatik mode uses continue.
                    SqlConnection baglaniyor = new SqlConnection("Data Source=" + Forms.AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + Forms.AnaForm.DATABASEPROSESID + "';Password='" + Forms.AnaForm.DATABASEPROSESPW + "'");
                    int isemriadedi = 99999;
                    int yapilacakisemriadedi = 99999;
                    int uretilen = 0;
                    bool diyalog = false;




                    // These reads use the typed text as an order even when checkBox1 is on, where
                    // the same text is also saved as the product code. The fallbacks and the
                    // exception behaviour are the same as in otomatik mode.
                    SqlConnection baglan = new SqlConnection();
                    baglan.ConnectionString = "Data Source=" + Forms.AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + Forms.AnaForm.DATABASEPROSESID + "';Password='" + Forms.AnaForm.DATABASEPROSESPW + "'";
                    SqlCommand komut = new SqlCommand();
                    komut.CommandText = "SELECT * FROM IsEmri Where IsEmri=@pIsEmri";
                    // Typed mode uses the textbox value everywhere the selected row's order is
                    // used above. No stock code or glass side is known here.
                    komut.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                    komut.Connection = baglan;
                    komut.CommandType = CommandType.Text;
                    baglan.Open();
                    SqlDataReader oku = komut.ExecuteReader();
                    while (oku.Read())
                    {
                        isemriadedi = Convert.ToInt32(oku[2]);
                    }
                    baglan.Close();

                    SqlConnection baglan2 = new SqlConnection();
                    baglan2.ConnectionString = "Data Source=" + Forms.AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + Forms.AnaForm.DATABASEPROSESID + "';Password='" + Forms.AnaForm.DATABASEPROSESPW + "'";
                    SqlCommand komut2 = new SqlCommand();
                    komut2.CommandText = "SELECT * FROM LFirin_Yapilacaklar Where IsEmri=@pIsEmri";
                    komut2.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                    komut2.Connection = baglan2;
                    komut2.CommandType = CommandType.Text;
                    baglan2.Open();
                    SqlDataReader oku2 = komut2.ExecuteReader();
                    while (oku2.Read())
                    {
                        yapilacakisemriadedi = Convert.ToInt32(oku2[6]);
                    }
                    baglan2.Close();

                    SqlConnection baglan3 = new SqlConnection();
                    baglan3.ConnectionString = "Data Source=" + Forms.AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + Forms.AnaForm.DATABASEPROSESID + "';Password='" + Forms.AnaForm.DATABASEPROSESPW + "'";
                    SqlCommand komut3 = new SqlCommand();
                    komut3.CommandText = "SELECT * FROM LFirin_Uretim Where IsEmri=@pIsEmri";
                    komut3.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                    komut3.Connection = baglan3;
                    komut3.CommandType = CommandType.Text;
                    baglan3.Open();
                    SqlDataReader oku3 = komut3.ExecuteReader();
                    while (oku3.Read())
                    {
                        uretilen += Convert.ToInt32(oku3[12]);
                    }
                    baglan3.Close();

                    if (!String.IsNullOrWhiteSpace(uretimadedi.Text) && Convert.ToInt32(uretimadedi.Text) + (int.TryParse(fireadedi.Text, out int girilenFire) ? girilenFire : 0) > yapilacakisemriadedi)
                    {
                        diyalog = true;
                        // Example in typed mode: an order with 3 remaining, a count of 3 and an
                        // empty scrap box give 3 > 3, which is false, so the entry passes; a scrap
                        // of 1 would make 4 and refuse it.
                        MessageBox.Show("Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = " + yapilacakisemriadedi.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                    if (uretilen > isemriadedi)
                    {
                        if (!isemri.Text.StartsWith("D"))
                        {
                            MessageBox.Show("Toplamda üretilmesi gerekenden fazla üretim yapıldı. Lütfen yetkililere bu durumu bildirin.\n\n İş Emri adedi (Toplamda üretilmesi gereken adet) = " + isemriadedi.ToString() + "\n\n Toplamda üretilen adet = " + uretilen.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }

                        SqlConnection logyonerge = new SqlConnection("Data Source=" + Forms.AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + Forms.AnaForm.DATABASEID + "';Password='" + Forms.AnaForm.DATABASEPW + "'");
                        if (logyonerge.State == ConnectionState.Open)
                        {
                            logyonerge.Close();
                        }
                        SqlCommand logguncelle1 = new SqlCommand();
                        logguncelle1.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Toplamda üretilmesi gerekenden fazla üretim yapıldı. İş Emri adedi =  " + isemriadedi.ToString() + "  Toplamda üretilen adet = " + uretilen.ToString() + "',convert(varchar, getdate(), 113))";
                        logguncelle1.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                        logguncelle1.Connection = logyonerge;
                        if (logyonerge.State == ConnectionState.Closed)
                        {
                            logyonerge.Open();
                        }
                        logguncelle1.ExecuteNonQuery();
                        logyonerge.Close();
                    }


                    if (diyalog == false)
                    {

                        if (baglaniyor.State == ConnectionState.Closed) { baglaniyor.Open(); }
                        bool kaydedildi = false;
                        try
                        {
                            double intble; double fireble;
                            if (fireadedi.Text == "" || fireadedi.Text == " ")
                            {
                                fireble = 0;
                            }
                            else
                            {
                                fireble = Convert.ToDouble(fireadedi.Text);
                            }
                            if (uretimadedi.Text == "" || uretimadedi.Text == " ")
                            {
                                // Example: sides filled, scrap empty, count blank. The limit test
                                // was skipped, the box becomes "0" here, and the entry is saved
                                // with Uretim_Adedi 0, adding 0 to stock.
                                uretimadedi.Text = "0";
                                intble = 0;
                            }
                            else
                            {
                                intble = Convert.ToDouble(uretimadedi.Text);
                            }
                            // checkBox1 off inserts with the product code looked up from the work
                            // order.
                            if (checkBox1.Checked == false)
                            {
                                switch (comboBox1.Text)
                                {
                                    case "Gündüz Vardiyası":
                                        DateTime time = DateTime.Now;
                                        SqlCommand ekle = new SqlCommand();
                                        ekle.CommandText = "declare @isemri nvarchar(50) set @isemri=@pIsEmri declare @isemrivarmi nvarchar(50) set @isemrivarmi=(Select TOP 1 IsEmri From LFirin_Uretim where IsEmri=@isemri) declare @tgmi nchar(30) set @tgmi=(Select TOP 1 Durum From LFirin_Uretim Where IsEmri=@isemri and Durum='Tekrar Gitti') declare @tami nchar(30) set @tami=(Select TOP 1 Durum From LFirin_Uretim Where IsEmri=@isemri and Durum='Tekrar Atılacak') declare @urunkodu nvarchar(max) set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri=@isemri) declare @iccam_en float set @iccam_en = (Select IcCam_En From CamOzellikleri Where CamKodu=@urunkodu) declare @iccam_boy float set @iccam_boy = (Select IcCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) declare @discam_en float set @discam_en = (Select DisCam_En From CamOzellikleri Where CamKodu=@urunkodu) declare @discam_boy float set @discam_boy = (Select DisCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) declare @m2 float set @m2 = ((@discam_boy*@discam_en)/1000000) declare @toplamuretimm2 float set @toplamuretimm2 = " + intble+"*@m2 declare @toplamfirem2 float set @toplamfirem2 = " + fireble+"*@m2 if(@isemrivarmi is null or @isemrivarmi is not null) begin INSERT INTO LFirin_Uretim (Kullanici,Tarih, Vardiya, VagonNO, IsEmri, UrunKodu, Sol, Orta, Sag, Saat, Durum, Uretim_Adedi, Fire_Adedi, Fire_Kodu,UretimM2,FireM2) VALUES (@pKullanici,convert(varchar, getdate(), 113),'Gündüz Vardiyası',@pVagon,@pIsEmri,@urunkodu,@pSol,@pOrta,@pSag,@pSaat, @pDurum, @pUretim,@pFire,@pFireKodu,@toplamuretimm2,@toplamfirem2) end";
                                        // When the typed order has no IsEmri row, @urunkodu is
                                        // NULL, no glass sizes are found, and UretimM2 and FireM2
                                        // are saved as NULL. The same holds in otomatik mode.
                                        ekle.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                                        ekle.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                                        ekle.Parameters.AddWithValue("@pVagon", vagon.Text);
                                        ekle.Parameters.AddWithValue("@pSol", sol.Text);
                                        ekle.Parameters.AddWithValue("@pOrta", orta.Text);
                                        ekle.Parameters.AddWithValue("@pSag", sag.Text);
                                        ekle.Parameters.AddWithValue("@pSaat", saat.Text);
                                        ekle.Parameters.AddWithValue("@pDurum", bitti ?? "");
                                        ekle.Parameters.AddWithValue("@pUretim", uretimadedi.Text);
                                        ekle.Parameters.AddWithValue("@pFire", fireadedi.Text);
                                        ekle.Parameters.AddWithValue("@pFireKodu", firekodu.Text);
                                        ekle.Connection = baglaniyor;
                                        ekle.ExecuteNonQuery();
                                        kaydedildi = true;
                                        baglaniyor.Close();
                                        MessageBox.Show("Veri Tabloya Eklendi.");
                                        SqlConnection logyonerge1 = new SqlConnection("Data Source=" + Forms.AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + Forms.AnaForm.DATABASEID + "';Password='" + Forms.AnaForm.DATABASEPW + "'");
                                        if (logyonerge1.State == ConnectionState.Open)
                                        {
                                            logyonerge1.Close();
                                        }
                                        SqlCommand logguncelle = new SqlCommand();
                                        logguncelle.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'LFırın_Uretime veri girişi yapıldı. İş Emri=' + @pIsEmri,convert(varchar, getdate(), 113))";
                                        logguncelle.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                                        logguncelle.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                                        logguncelle.Connection = logyonerge1;
                                        if (logyonerge1.State == ConnectionState.Closed)
                                        {
                                            logyonerge1.Open();
                                        }
                                        logguncelle.ExecuteNonQuery();
                                        logyonerge1.Close();
                                        if (baglaniyor.State == ConnectionState.Closed) { baglaniyor.Open(); }
                                        try
                                        {
                                            SqlCommand InsertSigara = new SqlCommand();
                                            InsertSigara.CommandText = "INSERT INTO Monitor(Monitor) Values(@pMonitor)";
                                            // The stock-code slot stays empty in typed mode.
                                            InsertSigara.Parameters.AddWithValue("@pMonitor", "Lamine Fırın #Gündüz (" + kullanici + ") - " + isemri.Text + " /  / Üretim ad. : " + uretimadedi.Text + " / Fire ad. : " + fireadedi.Text);
                                            InsertSigara.Connection = baglaniyor;
                                            InsertSigara.ExecuteNonQuery();
                                            baglaniyor.Close();
                                        }
                                        catch
                                        {

                                        }
                                        break;

                                    case "Gece Vardiyası":
                                        DateTime time1 = DateTime.Now;
                                        SqlCommand ekle1 = new SqlCommand();
                                        ekle1.CommandText = "declare @isemri nvarchar(50) set @isemri=@pIsEmri declare @isemrivarmi nvarchar(50) set @isemrivarmi=(Select TOP 1 IsEmri From LFirin_Uretim where IsEmri=@isemri) declare @tgmi nchar(30) set @tgmi=(Select TOP 1 Durum From LFirin_Uretim Where IsEmri=@isemri and Durum='Tekrar Gitti') declare @tami nchar(30) set @tami=(Select TOP 1 Durum From LFirin_Uretim Where IsEmri=@isemri and Durum='Tekrar Atılacak') declare @urunkodu nvarchar(max) set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri=@isemri) declare @iccam_en float set @iccam_en = (Select IcCam_En From CamOzellikleri Where CamKodu=@urunkodu) declare @iccam_boy float set @iccam_boy = (Select IcCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) declare @discam_en float set @discam_en = (Select DisCam_En From CamOzellikleri Where CamKodu=@urunkodu) declare @discam_boy float set @discam_boy = (Select DisCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) declare @m2 float set @m2 = ((@discam_boy*@discam_en)/1000000) declare @toplamuretimm2 float set @toplamuretimm2 = " + intble + "*@m2 declare @toplamfirem2 float set @toplamfirem2 = " + fireble + "*@m2 if(@isemrivarmi is null or @isemrivarmi is not null) begin INSERT INTO LFirin_Uretim (Kullanici,Tarih, Vardiya, VagonNO, IsEmri, UrunKodu, Sol, Orta, Sag, Saat, Durum, Uretim_Adedi, Fire_Adedi, Fire_Kodu,UretimM2,FireM2) VALUES (@pKullanici,convert(varchar, getdate(), 113),'Gece Vardiyası',@pVagon,@pIsEmri,@urunkodu,@pSol,@pOrta,@pSag,@pSaat, @pDurum, @pUretim,@pFire,@pFireKodu,@toplamuretimm2,@toplamfirem2) end";
                                        ekle1.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                                        ekle1.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                                        ekle1.Parameters.AddWithValue("@pVagon", vagon.Text);
                                        ekle1.Parameters.AddWithValue("@pSol", sol.Text);
                                        ekle1.Parameters.AddWithValue("@pOrta", orta.Text);
                                        ekle1.Parameters.AddWithValue("@pSag", sag.Text);
                                        ekle1.Parameters.AddWithValue("@pSaat", saat.Text);
                                        ekle1.Parameters.AddWithValue("@pDurum", bitti ?? "");
                                        ekle1.Parameters.AddWithValue("@pUretim", uretimadedi.Text);
                                        ekle1.Parameters.AddWithValue("@pFire", fireadedi.Text);
                                        ekle1.Parameters.AddWithValue("@pFireKodu", firekodu.Text);
                                        ekle1.Connection = baglaniyor;
                                        ekle1.ExecuteNonQuery();
                                        kaydedildi = true;
                                        baglaniyor.Close();
                                        MessageBox.Show("Veri Tabloya Eklendi.");
                                        SqlConnection logyonerge2 = new SqlConnection("Data Source=" + Forms.AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + Forms.AnaForm.DATABASEID + "';Password='" + Forms.AnaForm.DATABASEPW + "'");
                                        if (logyonerge2.State == ConnectionState.Open)
                                        {
                                            logyonerge2.Close();
                                        }
                                        SqlCommand logguncelle2 = new SqlCommand();
                                        logguncelle2.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'LFırın_Uretime veri girişi yapıldı. İş Emri=' + @pIsEmri,convert(varchar, getdate(), 113))";
                                        logguncelle2.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                                        logguncelle2.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                                        logguncelle2.Connection = logyonerge2;
                                        if (logyonerge2.State == ConnectionState.Closed)
                                        {
                                            logyonerge2.Open();
                                        }
                                        logguncelle2.ExecuteNonQuery();
                                        logyonerge2.Close();
                                        if (baglaniyor.State == ConnectionState.Closed) { baglaniyor.Open(); }
                                        try
                                        {
                                            SqlCommand InsertSigara = new SqlCommand();
                                            InsertSigara.CommandText = "INSERT INTO Monitor(Monitor) Values(@pMonitor)";
                                            InsertSigara.Parameters.AddWithValue("@pMonitor", "Lamine Fırın #Gece (" + kullanici + ") - " + isemri.Text + " /  / Üretim ad. : " + uretimadedi.Text + " / Fire ad. : " + fireadedi.Text);
                                            InsertSigara.Connection = baglaniyor;
                                            InsertSigara.ExecuteNonQuery();
                                            baglaniyor.Close();
                                        }
                                        catch
                                        {

                                        }
                                        break;
                                    case "Vardiya":
                                        MessageBox.Show("Lütfen vardiya seçimi yapınız.");
                                        break;
                                    // With checkBox1 off and a shift text that matches no case,
                                    // nothing is inserted and no message shows. kaydedildi stays
                                    // false, and the handler returns at the check after the catch.
                                    case "":
                                        MessageBox.Show("Lütfen vardiya seçimi yapınız.");
                                        break;
                                }
                            }
                            // With checkBox1 on, the typed text is used as both IsEmri and
                            // UrunKodu, and area comes straight from CamOzellikleri by that code.
                            // No Monitor entry is written. The stock, Rodaj, Serigrafi, PVB and
                            // to-do steps below still run with that text as the order.
                            if(checkBox1.Checked==true)
                            {
                                switch(comboBox1.Text)
                                {
                                    case "Gündüz Vardiyası":
                                        DateTime time = DateTime.Now;
                                        SqlCommand ekle = new SqlCommand();
                                        // @isemrivarmi is never set, so the condition is true and
                                        // the insert always runs.
                                        ekle.CommandText = "declare @isemrivarmi nvarchar(50) declare @urunkodu nvarchar(max) set @urunkodu = @pIsEmri declare @iccam_en float set @iccam_en = (Select IcCam_En From CamOzellikleri Where CamKodu=@urunkodu) declare @iccam_boy float set @iccam_boy = (Select IcCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) declare @discam_en float set @discam_en = (Select DisCam_En From CamOzellikleri Where CamKodu=@urunkodu) declare @discam_boy float set @discam_boy = (Select DisCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) declare @m2 float set @m2 = ((@discam_boy*@discam_en)/1000000) declare @toplamuretimm2 float set @toplamuretimm2 = " + intble + "*@m2 declare @toplamfirem2 float set @toplamfirem2 = " + fireble + "*@m2 if(@isemrivarmi is null or @isemrivarmi is not null) begin INSERT INTO LFirin_Uretim (Kullanici,Tarih, Vardiya, VagonNO, IsEmri, UrunKodu, Sol, Orta, Sag, Saat, Durum, Uretim_Adedi, Fire_Adedi, Fire_Kodu,UretimM2,FireM2) VALUES (@pKullanici,convert(varchar, getdate(), 113),'Gündüz Vardiyası',@pVagon,@pIsEmri,@pIsEmri,@pSol,@pOrta,@pSag,@pSaat, @pDurum, @pUretim,@pFire,@pFireKodu,@toplamuretimm2,@toplamfirem2) end";
                                        // @pIsEmri fills both IsEmri and UrunKodu, and the area
                                        // uses the CamOzellikleri row whose CamKodu equals the
                                        // typed text. Example: a code with outer sizes 1000 × 500
                                        // and a count of 4 gives 0.5 per piece and UretimM2 2. A
                                        // code with no sizes saves NULL areas.
                                        ekle.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                                        ekle.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                                        ekle.Parameters.AddWithValue("@pVagon", vagon.Text);
                                        ekle.Parameters.AddWithValue("@pSol", sol.Text);
                                        ekle.Parameters.AddWithValue("@pOrta", orta.Text);
                                        ekle.Parameters.AddWithValue("@pSag", sag.Text);
                                        ekle.Parameters.AddWithValue("@pSaat", saat.Text);
                                        ekle.Parameters.AddWithValue("@pDurum", bitti ?? "");
                                        ekle.Parameters.AddWithValue("@pUretim", uretimadedi.Text);
                                        ekle.Parameters.AddWithValue("@pFire", fireadedi.Text);
                                        ekle.Parameters.AddWithValue("@pFireKodu", firekodu.Text);
                                        ekle.Connection = baglaniyor;
                                        ekle.ExecuteNonQuery();
                                        kaydedildi = true;
                                        baglaniyor.Close();
                                        MessageBox.Show("Veri Tabloya Eklendi.");
                                        SqlConnection logyonerge1 = new SqlConnection("Data Source=" + Forms.AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + Forms.AnaForm.DATABASEID + "';Password='" + Forms.AnaForm.DATABASEPW + "'");
                                        if (logyonerge1.State == ConnectionState.Open)
                                        {
                                            logyonerge1.Close();
                                        }
                                        SqlCommand logguncelle = new SqlCommand();
                                        logguncelle.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'LFırın_Uretime veri girişi yapıldı. İş Emri=' + @pIsEmri,convert(varchar, getdate(), 113))";
                                        logguncelle.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                                        logguncelle.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                                        logguncelle.Connection = logyonerge1;
                                        if (logyonerge1.State == ConnectionState.Closed)
                                        {
                                            logyonerge1.Open();
                                        }
                                        logguncelle.ExecuteNonQuery();
                                        logyonerge1.Close();

                                        break;

                                    case "Gece Vardiyası":
                                        DateTime time1 = DateTime.Now;
                                        SqlCommand ekle1 = new SqlCommand();
                                        ekle1.CommandText = "declare @isemrivarmi nvarchar(50) declare @urunkodu nvarchar(max) set @urunkodu = @pIsEmri declare @iccam_en float set @iccam_en = (Select IcCam_En From CamOzellikleri Where CamKodu=@urunkodu) declare @iccam_boy float set @iccam_boy = (Select IcCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) declare @discam_en float set @discam_en = (Select DisCam_En From CamOzellikleri Where CamKodu=@urunkodu) declare @discam_boy float set @discam_boy = (Select DisCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) declare @m2 float set @m2 = ((@discam_boy*@discam_en)/1000000) declare @toplamuretimm2 float set @toplamuretimm2 = " + intble + "*@m2 declare @toplamfirem2 float set @toplamfirem2 = " + fireble + "*@m2 if(@isemrivarmi is null or @isemrivarmi is not null) begin INSERT INTO LFirin_Uretim (Kullanici,Tarih, Vardiya, VagonNO, IsEmri, UrunKodu, Sol, Orta, Sag, Saat, Durum, Uretim_Adedi, Fire_Adedi, Fire_Kodu,UretimM2,FireM2) VALUES (@pKullanici,convert(varchar, getdate(), 113),'Gece Vardiyası',@pVagon,@pIsEmri,@pIsEmri,@pSol,@pOrta,@pSag,@pSaat, @pDurum, @pUretim,@pFire,@pFireKodu,@toplamuretimm2,@toplamfirem2) end";
                                        ekle1.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                                        ekle1.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                                        ekle1.Parameters.AddWithValue("@pVagon", vagon.Text);
                                        ekle1.Parameters.AddWithValue("@pSol", sol.Text);
                                        ekle1.Parameters.AddWithValue("@pOrta", orta.Text);
                                        ekle1.Parameters.AddWithValue("@pSag", sag.Text);
                                        ekle1.Parameters.AddWithValue("@pSaat", saat.Text);
                                        ekle1.Parameters.AddWithValue("@pDurum", bitti ?? "");
                                        ekle1.Parameters.AddWithValue("@pUretim", uretimadedi.Text);
                                        ekle1.Parameters.AddWithValue("@pFire", fireadedi.Text);
                                        ekle1.Parameters.AddWithValue("@pFireKodu", firekodu.Text);
                                        ekle1.Connection = baglaniyor;
                                        ekle1.ExecuteNonQuery();
                                        kaydedildi = true;
                                        baglaniyor.Close();
                                        MessageBox.Show("Veri Tabloya Eklendi.");
                                        SqlConnection logyonerge2 = new SqlConnection("Data Source=" + Forms.AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + Forms.AnaForm.DATABASEID + "';Password='" + Forms.AnaForm.DATABASEPW + "'");
                                        if (logyonerge2.State == ConnectionState.Open)
                                        {
                                            logyonerge2.Close();
                                        }
                                        SqlCommand logguncelle2 = new SqlCommand();
                                        logguncelle2.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'LFırın_Uretime veri girişi yapıldı. İş Emri=' + @pIsEmri,convert(varchar, getdate(), 113))";
                                        logguncelle2.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                                        logguncelle2.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                                        logguncelle2.Connection = logyonerge2;
                                        if (logyonerge2.State == ConnectionState.Closed)
                                        {
                                            logyonerge2.Open();
                                        }
                                        logguncelle2.ExecuteNonQuery();
                                        logyonerge2.Close();
                                        break;
                                    case "Vardiya":
                                        MessageBox.Show("Lütfen vardiya seçimi yapınız.");
                                        break;
                                    case "":
                                        MessageBox.Show("Lütfen vardiya seçimi yapınız.");
                                        break;  
                                }
                            }


                        }


                        catch (Exception)
                        {
                            MessageBox.Show("Veri eklenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            SqlConnection logyonerge3 = new SqlConnection("Data Source=" + Forms.AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + Forms.AnaForm.DATABASEID + "';Password='" + Forms.AnaForm.DATABASEPW + "'");
                            if (logyonerge3.State == ConnectionState.Open)
                            {
                                logyonerge3.Close();
                            }
                            SqlCommand logguncelle3 = new SqlCommand();
                            logguncelle3.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'LFırın_Uretime veri eklenirken sorun oluştu.. İş Emri=' + @pIsEmri,convert(varchar, getdate(), 113))";
                            logguncelle3.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                            logguncelle3.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                            logguncelle3.Connection = logyonerge3;
                            if (logyonerge3.State == ConnectionState.Closed)
                            {
                                logyonerge3.Open();
                            }
                            logguncelle3.ExecuteNonQuery();
                            logyonerge3.Close();
                        }
                        // Returning here skips the form reset and the grid reload, so after a
                        // failed or shift-less save every typed value stays in its box for another
                        // try.
                        if (!kaydedildi) { baglaniyor.Close(); return; }





                        if (baglaniyor.State == ConnectionState.Closed) { baglaniyor.Open(); }
                        try
                        {
                            DateTime time2 = DateTime.Now;
                            SqlCommand deger = new SqlCommand();
                            // With checkBox1 on, this step and the PVB step still look the product
                            // code up in IsEmri by the typed text. A new stock or PVB row
                            // therefore gets a NULL UrunKodu unless that text is also an order
                            // there.
                            deger.CommandText = "declare @urunkodu nvarchar(MAX) set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri = @pIsEmri) declare @isemri nvarchar(30) set @isemri=@pIsEmri declare @adett int set @adett=@pUretim declare @egervarsa nvarchar(30) set @egervarsa=(Select IsEmri from LFirin_Stok WHERE IsEmri=@isemri) IF(@egervarsa=@isemri) begin UPDATE LFirin_Stok SET Adet=(Adet+@adett) where IsEmri=@isemri end IF(@egervarsa is null) begin INSERT INTO LFirin_Stok (Kullanici,Tarih, IsEmri, UrunKodu, Adet) VALUES (@pKullanici,convert(varchar, getdate(), 113),@isemri,@urunkodu,@adett) end";
                            deger.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                            deger.Parameters.AddWithValue("@pUretim", uretimadedi.Text);
                            deger.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                            deger.Connection = baglaniyor;
                            deger.ExecuteNonQuery();
                            baglaniyor.Close();
                            SqlConnection logyonerge4 = new SqlConnection("Data Source=" + Forms.AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + Forms.AnaForm.DATABASEID + "';Password='" + Forms.AnaForm.DATABASEPW + "'");
                            if (logyonerge4.State == ConnectionState.Open)
                            {
                                logyonerge4.Close();
                            }
                            SqlCommand logguncelle4 = new SqlCommand();
                            logguncelle4.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'LFırın_Stoka veri eklendi. İş Emri = ' + @pIsEmri,convert(varchar, getdate(), 113))";
                            logguncelle4.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                            logguncelle4.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                            logguncelle4.Connection = logyonerge4;
                            if (logyonerge4.State == ConnectionState.Closed)
                            {
                                logyonerge4.Open();
                            }
                            logguncelle4.ExecuteNonQuery();
                            logyonerge4.Close();
                        }

                        catch (Exception)
                        {
                            MessageBox.Show("Veri eklenirken sürdürülen Stok ekleme/güncelleme işleminde hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            SqlConnection logyonerge5 = new SqlConnection("Data Source=" + Forms.AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + Forms.AnaForm.DATABASEID + "';Password='" + Forms.AnaForm.DATABASEPW + "'");
                            if (logyonerge5.State == ConnectionState.Open)
                            {
                                logyonerge5.Close();
                            }
                            SqlCommand logguncelle5 = new SqlCommand();
                            logguncelle5.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'LFırın_Stoka veri eklenirken / güncellenirken sorun oluştu. İş Emri = ' + @pIsEmri,convert(varchar, getdate(), 113))";
                            logguncelle5.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                            logguncelle5.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                            logguncelle5.Connection = logyonerge5;
                            if (logyonerge5.State == ConnectionState.Closed)
                            {
                                logyonerge5.Open();
                            }
                            logguncelle5.ExecuteNonQuery();
                            logyonerge5.Close();
                        }




                        if (baglaniyor.State == ConnectionState.Closed) { baglaniyor.Open(); }
                        try
                        {
                            SqlCommand sil = new SqlCommand();
                            sil.CommandText = "declare @isemri nvarchar(50) set @isemri = @pIsEmri declare @isemribul nvarchar(50) set @isemribul=(Select top 1 IsEmri From Rodaj_Stok where IsEmri=@isemri) declare @serigrafilimi nvarchar(50) set @serigrafilimi=(Select top 1 Serigrafi from IsEmri where IsEmri=@isemri) declare @adet int set @adet = @pUretim declare @adetbul int set @adetbul = (Select top 1 Adet From Rodaj_Stok Where IsEmri=@isemri and CamTarafi='Büyük Cam (Dış)') if(@serigrafilimi='Var') begin if(@adetbul>0) begin UPDATE Rodaj_Stok SET Adet=Adet-@adet Where (IsEmri=@isemri and CamTarafi='Büyük Cam (Dış)') or (@isemri LIKE 'D%' and IsEmri=@isemri) end if(@adetbul<=0) begin DELETE FROM Rodaj_Stok WHERE (IsEmri=@isemri and CamTarafi='Büyük Cam (Dış)') or (@isemri LIKE 'D%' and IsEmri=@isemri) end declare @nowadet int set @nowadet = (Select top 1 Adet From Rodaj_Stok Where IsEmri=@isemri) if(@nowadet<=0) begin DELETE FROM Rodaj_Stok WHERE (IsEmri=@isemri and CamTarafi='Büyük Cam (Dış)') or (@isemri LIKE 'D%' and IsEmri=@isemri) end end else if(@serigrafilimi='Yok') begin set @adetbul = (Select top 1 Adet From Rodaj_Stok Where IsEmri=@isemri) if(@adetbul>0) begin UPDATE Rodaj_Stok Set Adet=adet-@adet Where IsEmri=@isemri end if(@adetbul<=0) begin DELETE FROM Rodaj_Stok WHERE IsEmri=@isemri end declare @nowadeta int set @nowadeta = (Select top 1 Adet From Rodaj_Stok Where IsEmri=@isemri) if(@nowadeta<=0) begin DELETE FROM Rodaj_Stok WHERE IsEmri=@isemri end end";
                            // With checkBox1 on, Serigrafi is also read from IsEmri by the typed
                            // text. When no order matches, @serigrafilimi is NULL, and Rodaj stock
                            // under that text is left as it is.
                            sil.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                            sil.Parameters.AddWithValue("@pUretim", uretimadedi.Text);
                            sil.Connection = baglaniyor;
                            sil.ExecuteNonQuery();
                            baglaniyor.Close();
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Önceki Prosesten(Rodaj) Veri Silinirken hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }



                        if (baglaniyor.State == ConnectionState.Closed) { baglaniyor.Open(); }
                        try
                        {
                            SqlCommand sil = new SqlCommand();
                            sil.CommandText = "declare @isemri nvarchar(50) set @isemri = @pIsEmri declare @isemribul nvarchar(50) set @isemribul = (Select top 1 IsEmri From Serigrafi_Stok Where IsEmri=@isemri) declare @adet int set @adet = @pUretim declare @adetbul int set @adetbul = (Select top 1 Adet From Serigrafi_Stok Where IsEmri=@isemri) if(@isemribul is not null and @adetbul>0) begin UPDATE Serigrafi_Stok SET Adet = Adet - @adet Where IsEmri=@isemri end if(@isemribul is not null and @adetbul<=0) begin DELETE FROM Serigrafi_Stok Where IsEmri=@isemri end declare @newadet int set @newadet = (Select top 1 Adet From Serigrafi_Stok Where IsEmri=@isemri) if(@isemribul is not null and @newadet<=0) begin DELETE FROM Serigrafi_Stok Where IsEmri=@isemri end";
                            // Unlike the Rodaj step, this one does not read IsEmri. It reduces
                            // Serigrafi stock under the typed text whenever rows exist there, with
                            // checkBox1 on or off.
                            sil.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                            sil.Parameters.AddWithValue("@pUretim", uretimadedi.Text);
                            sil.Connection = baglaniyor;
                            sil.ExecuteNonQuery();
                            baglaniyor.Close();
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Önceki Prosesten(Serigrafi) Veri Silinirken hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }



                        if (baglaniyor.State == ConnectionState.Closed) { baglaniyor.Open(); }
                        try
                        {
                            SqlCommand komutpvb = new SqlCommand();
                            komutpvb.CommandText = "declare @urunkodu nvarchar(MAX) set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri = @pIsEmri) declare @isemri nvarchar(50) set @isemri = @pIsEmri declare @adet int set @adet = @pUretim declare @isemribul nvarchar(50) set @isemribul=(Select IsEmri From Pvb_Yapilacaklar Where IsEmri=@isemri) declare @stokkoduT nvarchar(50) set @stokkoduT = (Select top 1 Oncelik From LFirin_Yapilacaklar Where IsEmri=@isemri) if(@isemribul is null) begin INSERT INTO Pvb_Yapilacaklar(Kullanici,Tarih,Oncelik,IsEmri,UrunKodu,Adet,CamTarafi) VALUES(@pKullanici,convert(varchar, getdate(), 113),@stokkoduT,@isemri,@urunkodu,@adet,'Takım (İç + Dış)') end else if(@isemribul is not null) begin UPDATE Pvb_Yapilacaklar SET Adet=Adet+@adet Where IsEmri=@isemri end";
                            komutpvb.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                            komutpvb.Parameters.AddWithValue("@pUretim", uretimadedi.Text);
                            komutpvb.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                            komutpvb.Connection = baglaniyor;
                            komutpvb.ExecuteNonQuery();
                            baglaniyor.Close();
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Sonraki Proses_Yapilacaklar'a veri eklerken hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }


                        if (baglaniyor.State == ConnectionState.Closed) { baglaniyor.Open(); }

                        try
                        {
                            int firekapatma;
                            if (string.IsNullOrWhiteSpace(fireadedi.Text))
                            {
                                firekapatma = 0;
                            }
                            else
                            {
                                firekapatma = Convert.ToInt32(fireadedi.Text);
                            }
                            SqlCommand deleteoncelik = new SqlCommand();
                            // The to-do row is also looked up by the typed text. If none matches,
                            // @varmi is NULL and every branch is skipped, so the to-do list stays
                            // as it was.
                            deleteoncelik.CommandText = "declare @isemri nvarchar(50) set @isemri=@pIsEmri declare @adet int set @adet=@pUretim+"+firekapatma+" declare @varmi nvarchar(50) set @varmi=(Select top 1 IsEmri from LFirin_Yapilacaklar Where IsEmri=@isemri) declare @adetvarmi int set @adetvarmi=(Select top 1 Adet From LFirin_Yapilacaklar Where IsEmri=@isemri) declare @print nvarchar(50) set @print='Sipariş Miktarından fazla bir miktar girdiniz!' if(@varmi is not null and @adetvarmi>0 and @adet!>@adetvarmi) begin UPDATE LFirin_Yapilacaklar SET Adet=(Adet-@adet) WHERE IsEmri=@isemri end if(@varmi is not null and @adetvarmi<1 and @adetvarmi>-1) begin DELETE FROM LFirin_Yapilacaklar Where IsEmri=@isemri end if(@varmi is not null and @adetvarmi<0) begin print @print end declare @sondurumadetvarmi int set @sondurumadetvarmi=(Select top 1 Adet From LFirin_Yapilacaklar Where IsEmri=@isemri) if(@varmi is not null and @sondurumadetvarmi=0) begin DELETE FROM LFirin_Yapilacaklar Where IsEmri=@isemri end";
                            deleteoncelik.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                            deleteoncelik.Parameters.AddWithValue("@pUretim", uretimadedi.Text);
                            deleteoncelik.Connection = baglaniyor;
                            deleteoncelik.ExecuteNonQuery();
                            baglaniyor.Close();
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Proses_Yapilacaklar dan Veri Silinirken hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        // Reached after any saved entry, whatever the later steps did. The order
                        // and wagon boxes are not cleared, so the next typed entry reuses them
                        // unless the operator changes them.
                        uretimadedi.Text = "1";
                        fireadedi.Text = null;
                        firekodu.Text = null;
                        durum.Text = null;
                        sol.Text = null;
                        orta.Text = null;
                        sag.Text = null;
                        saat.Text = null;
                        sol.Focus();

                        

                        //datagridview1 donksunları
                        SqlDataAdapter ad = new SqlDataAdapter("SELECT LFirin_Uretim.Kullanici,LFirin_Uretim.ID,LFirin_Uretim.Tarih,LFirin_Uretim.Vardiya,LFirin_Uretim.VagonNO,LFirin_Uretim.IsEmri, IsEmri.UrunKodu,LFirin_Uretim.Sol,LFirin_Uretim.Orta,LFirin_Uretim.Sag,LFirin_Uretim.Saat,LFirin_Uretim.Durum,LFirin_Uretim.Uretim_Adedi,LFirin_Uretim.Fire_Adedi,LFirin_Uretim.Fire_Kodu,LFirin_Uretim.UretimM2,LFirin_Uretim.FireM2 FROM IsEmri RIGHT JOIN LFirin_Uretim ON IsEmri.IsEmri = LFirin_Uretim.IsEmri WHERE LFirin_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND LFirin_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", baglaniyor);

                        DataSet ds = new DataSet();
                        ad.Fill(ds, "LFirin_Uretim");
                        dataGridView1.DataSource = ds.Tables["LFirin_Uretim"];
                        baglaniyor.Close();

                        // In typed mode a bad scrap cell in the grid is swallowed here, while the
                        // same loop in otomatik mode has no try.
                        try
                        {
                            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                            {
                                Application.DoEvents();
                                DataGridViewCellStyle stylekirik = new DataGridViewCellStyle();

                                // An exception here ends the loop, so the rows after the first one
                                // that fails to convert are left uncoloured.
                                if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                                {
                                    stylekirik.BackColor = Color.Red;
                                }

                                dataGridView1.Rows[i].DefaultCellStyle = stylekirik;
                            }
                        }
                        catch
                        {

                        }

                        SqlDataAdapter ad2 = new SqlDataAdapter("SELECT LFirin_Stok.Kullanici,LFirin_Stok.Tarih,LFirin_Stok.IsEmri,IsEmri.UrunKodu, LFirin_Stok.Adet FROM IsEmri RIGHT JOIN LFirin_Stok ON IsEmri.IsEmri = LFirin_Stok.IsEmri", baglaniyor);

                        DataSet ds2 = new DataSet();
                        baglaniyor.Open();
                        ad2.Fill(ds2, "LFirin_Stok");
                        dataGridView4.DataSource = ds2.Tables["LFirin_Stok"];
                        baglaniyor.Close();

                        SqlDataAdapter ad3 = new SqlDataAdapter("SELECT LFirin_Yapilacaklar.Kullanici,LFirin_Yapilacaklar.Tarih,LFirin_Yapilacaklar.Oncelik,LFirin_Yapilacaklar.IsEmri, IsEmri.UrunKodu, LFirin_Yapilacaklar.CamTarafi, LFirin_Yapilacaklar.Adet FROM IsEmri RIGHT JOIN LFirin_Yapilacaklar ON IsEmri.IsEmri = LFirin_Yapilacaklar.IsEmri ORDER BY Oncelik ASC", baglaniyor);

                        DataSet ds3 = new DataSet();
                        baglaniyor.Open();
                        ad3.Fill(ds3, "LFirin_Yapilacaklar");
                        dataGridView5.DataSource = ds3.Tables["LFirin_Yapilacaklar"];
                        baglaniyor.Close();

                        for (int i = 0; i < dataGridView5.Rows.Count - 1; i++)
                        {
                            Application.DoEvents();
                            DataGridViewCellStyle style = new DataGridViewCellStyle();

                            // Convert.ToString turns a NULL priority into an empty string, so such
                            // a row gets none of the three colours instead of raising an error.
                            if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("1"))
                            {
                                style.BackColor = Color.Orange;
                            }
                            else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("2"))
                            {
                                style.BackColor = Color.Yellow;
                            }
                            else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).EndsWith("l"))
                            {
                                style.BackColor = Color.Red;
                            }

                            dataGridView5.Rows[i].DefaultCellStyle = style;
                        }
                        // dataGridView1 kodları bitiş
                    }
                    else
                    {
                        // A refused typed entry ends here. The form keeps its values, apart from
                        // the status rewrite at the top, and the grids are not reloaded.
                        diyalog = false;
                    }
                }
                
            }
        }
    }
}
