/*
 * Records screen-printing (Serigrafi) production for glass work orders and carries each entry into
 * the related SQL Server tables through a single click handler. The handler reads counts and print
 * details from the form's text boxes. It takes the work order either from each selected row of the
 * to-do grid or from the typed box, and for each order it runs a read phase (ordered amount,
 * pending amount, earlier production), then a limit check, then the write phase. Connections are
 * built from the AnaForm server name: the process account is used for factory tables, and a second
 * account, opened on Yonerge, is used for LOGGER rows. Values pass between the steps through the
 * text boxes rather than through variables, and each SQL step looks up again by work order
 * whatever it needs. The three grids are reloaded from the same connection at the end, so the next
 * automatic entry starts from fresh pending rows.
 */
#region

using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class Serigrafi : Form
    {
        /// <summary>
        /// Handles the add button for the screen-printing step. With "otomatik" checked, every row
        /// selected in the to-do grid is entered with the same typed counts. With "elilegiris"
        /// checked, one work order typed into the box is entered. Each entry runs the same chain: a
        /// limit check, the production row, the stock upsert, the deduction from Rodaj_Stok, the
        /// next-process queues, the pending decrement, the logs and a grid refresh. Each step has
        /// its own connection open and its own try block. The steps after the production row run
        /// only when that row was written; otherwise a failure in one step does not stop the steps
        /// after it.
        /// </summary>
        private void EkleButon_Click(object sender, EventArgs e)
        {
            // Automatic mode. One connection, baglanti, is created for all selected rows and is
            // shared by every write step and by the grid reloads at the end. Each step opens it
            // only when it is closed and closes it when done. The text boxes are read again for
            // each row but are cleared only after the loop, so what was typed once applies to each
            // selected order.
            if (otomatik.Checked)
            {
                // The grid is filled further down with Kullanici, Tarih, Oncelik, IsEmri,
                // UrunKodu, Serigrafi_Rengi and Adet, in that order. That order is why cells 3, 4
                // and 5 are read below as the work order, product code and print colour. Changing
                // the column list of that query shifts these indexes.
                var baglanti = new SqlConnection("Data Source=" + AnaForm.DATABASENAME +
                                                 ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" +
                                                 AnaForm.DATABASEPROSESID + "';Password='" +
                                                 AnaForm.DATABASEPROSESPW + "'");
                // Each row goes through read, check and write in turn before the next row starts.
                // The read phase, the limit check and the warning log sit outside every try block.
                // An exception there leaves the handler at once: later selected rows are not
                // processed and the grids are not reloaded.
                foreach (DataGridViewRow row in dataGridView5.SelectedRows)
                {
                    // A row taken from SelectedRows that no longer reports Selected is passed over
                    // without any query or message.
                    if (!row.Selected)
                        continue;

                    // Cleared at the start of each row, so a value left from manual entry never
                    // mixes with the row taken from the grid.
                    isemri.Text = null;
                    // Convert.ToString turns a null or DBNull cell into an empty string. A row
                    // with no work order therefore still reaches the queries, as an empty string,
                    // instead of failing here.
                    string isemribul = Convert.ToString(row.Cells[3].Value);
                    // The product code from the grid is used only in the Monitor line. Every SQL
                    // step looks UrunKodu up in IsEmri by work order on its own.
                    string urunkodubul = Convert.ToString(row.Cells[4].Value);
                    // In this mode the print colour comes from the pending row. The BaskiRengi
                    // text box is used only in manual entry.
                    string renk = Convert.ToString(row.Cells[5].Value);

                    //TANIMLAMALAR


                    // 99999 stays in place when no row is found, so an order missing from IsEmri
                    // or from the pending table never trips the limit checks below.
                    int miktar = 99999;
                    int miktar2 = 99999;
                    // Reset for each row, so the earlier total of one order never carries into the
                    // check for the next selected order.
                    int toplamuretimmiktar = 0;
                    // Only the per-entry limit check sets this flag, and it alone decides whether
                    // the write phase runs for this row.
                    bool hatali = false;

                    //MİKTAR KONTROL

                    var Miktar1 = new SqlConnection();
                    // Each of the three reads has its own connection, using the same process
                    // account as baglanti. It is opened only for its reader and closed right
                    // after.
                    Miktar1.ConnectionString = "Data Source=" + AnaForm.DATABASENAME +
                              ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" +
                              AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                    var komutMiktar1 = new SqlCommand();
                    // With SELECT * the amount is read by column position below, so adding or
                    // reordering columns of IsEmri changes which value the checks compare against.
                    komutMiktar1.CommandText = "SELECT * FROM IsEmri Where IsEmri=@IsEmri";
                    // The work order travels as a parameter, so its text is not spliced into the
                    // SQL.
                    komutMiktar1.Parameters.AddWithValue("@IsEmri", isemribul);
                    komutMiktar1.Connection = Miktar1;
                    komutMiktar1.CommandType = CommandType.Text;

                    // Open and ExecuteReader are outside any try. If the database cannot be
                    // reached, the handler stops here before anything is written for this row.
                    Miktar1.Open();
                    var okuma1 = komutMiktar1.ExecuteReader();
                    // If several rows match, the last one read wins. Column 2 is taken as the
                    // ordered amount of the work order.
                    while (okuma1.Read())
                    {
                        // Convert.ToInt32 throws on a DBNull value, so an order row with no amount
                        // stored in column 2 stops the handler at this point.
                        miktar = Convert.ToInt32(okuma1[2]);
                    }

                    Miktar1.Close();

                    var Miktar2 = new SqlConnection();
                    Miktar2.ConnectionString = "Data Source=" + AnaForm.DATABASENAME +
                              ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" +
                              AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                    var komutMiktar2 = new SqlCommand();
                    // No CamTarafi filter is applied, so pending rows of every glass side for this
                    // order match. The loop below keeps whichever row is read last as the single
                    // pending amount.
                    komutMiktar2.CommandText = "SELECT * FROM Serigrafi_Yapilacaklar Where IsEmri=@IsEmri";
                    komutMiktar2.Parameters.AddWithValue("@IsEmri", isemribul);
                    komutMiktar2.Connection = Miktar2;
                    komutMiktar2.CommandType = CommandType.Text;

                    Miktar2.Open();
                    var okuma2 = komutMiktar2.ExecuteReader();
                    // Column 6 of Serigrafi_Yapilacaklar is the amount still pending for this
                    // step. With no pending row it stays at 99999.
                    while (okuma2.Read())
                    {
                        // A DBNull pending amount throws here, just as in the IsEmri read.
                        miktar2 = Convert.ToInt32(okuma2[6]);
                    }
                    Miktar2.Close();

                    //TOPLAM ÜRETİM ÖNCEKİLER ////

                    var Miktar3 = new SqlConnection();
                    Miktar3.ConnectionString = "Data Source=" + AnaForm.DATABASENAME +
                              ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" +
                              AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                    var komutMiktar3 = new SqlCommand();
                    // Every earlier production row of the order counts, from any day and any user,
                    // not only today's rows shown in the production grid.
                    komutMiktar3.CommandText = "SELECT * FROM Serigrafi_Uretim Where IsEmri=@IsEmri";
                    komutMiktar3.Parameters.AddWithValue("@IsEmri", isemribul);
                    komutMiktar3.Connection = Miktar3;
                    komutMiktar3.CommandType = CommandType.Text;

                    Miktar3.Open();
                    var okuma3 = komutMiktar3.ExecuteReader();
                    // Sums column 8 over every earlier production row of this order. This runs
                    // before the new row is inserted, so the new entry is not in the sum. Example:
                    // earlier rows of 40 and 30 give 70; with an order of 60, the warning below is
                    // shown.
                    while (okuma3.Read())
                    {
                        // Column 8 is taken by position. A DBNull count in any earlier row throws
                        // and stops the handler.
                        toplamuretimmiktar += Convert.ToInt32(okuma3[8]);
                    }
                    // The per-entry check follows: produced plus scrap is compared with the
                    // pending amount. Example: 10 pending, 8 produced and 3 scrapped gives 11,
                    // which is over 10, so the row is blocked; 8 and 2 gives 10 and passes. An
                    // empty production box skips the check. A production text that is not a whole
                    // number makes Convert.ToInt32 throw. Scrap that does not parse counts as 0
                    // through TryParse.
                    Miktar3.Close();

                    //Miktar Sınır Kontrol

                    if (!String.IsNullOrWhiteSpace(uretimadedi.Text) && Convert.ToInt32(uretimadedi.Text) + (int.TryParse(fireadedi.Text, out int girilenFire) ? girilenFire : 0) > miktar2)
                    {
                        // Only the per-entry check blocks the entry; scrap is added, as the to-do
                        // step takes off both. Work orders starting with "D" are blocked too, just
                        // without a message.
                        hatali = true;
                        // StartsWith here is case-sensitive, so only an order whose first letter
                        // is an uppercase D is blocked without a message.
                        if (!isemribul.StartsWith("D"))
                        {
                            // The dialog is modal, so the loop waits here and the next selected
                            // row is not started until it is closed.
                            MessageBox.Show(
                                @"Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = " +
                                miktar2, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }

                    // The total check only warns and logs; it never sets hatali, so the entry
                    // still goes ahead. The log row is written even for "D" orders, whose message
                    // is not shown.
                    if (toplamuretimmiktar > miktar)
                    {
                        if (!isemribul.StartsWith("D"))
                        {
                            // While miktar is still at its 99999 default because IsEmri had no
                            // row, this warning needs more than 99999 earlier pieces before it
                            // appears.
                            MessageBox.Show(
                                "Toplamda üretilmesi gerekenden fazla üretim yapıldı. Lütfen yetkililere bu durumu bildirin.\n\n İş Emri adedi (Toplamda üretilmesi gereken adet) = " +
                                miktar + "\n\n Toplamda üretilen adet = " + toplamuretimmiktar, @"Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        // The log goes through the Yonerge catalogue with the DATABASEID account.
                        // The insert names [Mirotec Glass Factory].[dbo].[LOGGER] with its full
                        // three-part name, so it lands in the factory database whatever catalogue
                        // the connection opens.
                        var baglantilog = new SqlConnection("Data Source=" + AnaForm.DATABASENAME +
                                                     ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" +
                                                     AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (baglantilog.State == ConnectionState.Open)
                            baglantilog.Close();

                        var komutlog = new SqlCommand();
                        // The two numbers are formatted ints, so only digits and a minus sign
                        // enter this SQL text. Tarih is getdate() converted to text with style 113
                        // on the server, so the stamp comes from the database server's clock, not
                        // the client's.
                        komutlog.CommandText =
                            "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Toplamda üretilmesi gerekenden fazla üretim yapıldı. İş Emri adedi =  " +
                            miktar + "  Toplamda üretilen adet = " + toplamuretimmiktar +
                            "',convert(varchar, getdate(), 113))";
                        // kullanici ?? "" keeps the parameter from carrying a null value, which
                        // would leave it unsupplied and make the insert fail.
                        komutlog.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                        komutlog.Connection = baglantilog;
                        if (baglantilog.State == ConnectionState.Closed) baglantilog.Open();
                        // This insert is outside any try, so a failing warning log ends the
                        // handler before the row is produced.
                        komutlog.ExecuteNonQuery();
                        baglantilog.Close();
                    }

                    // A blocked row skips all writes and goes to the else branch at the end of the
                    // loop body.
                    if (!hatali)
                    {
                        // Opened outside the try, so a connection failure here is not caught. It
                        // ends the handler, and later rows are left unprocessed.
                        if (baglanti.State == ConnectionState.Closed) baglanti.Open();
                        // Stays false when the batch throws or when the 'Var' check inserts
                        // nothing. It is read after the catch to decide whether the rest of the
                        // chain runs for this row.
                        bool uretimEklendi = false;
                        try
                        {
                            // Both m² inputs are formatted into the batch text as numbers rather
                            // than sent as parameters.
                            double uretimm2veriniciktiolarak, firem2veriniciktiolarak;
                            if (fireadedi.Text == "" || fireadedi.Text == " ") firem2veriniciktiolarak = 0;
                            else firem2veriniciktiolarak = Convert.ToDouble(fireadedi.Text);
                            // An empty production count is written back as "0", so the
                            // @pUretimAdedi values sent in the later steps add or take away
                            // nothing.
                            if (uretimadedi.Text == "" || uretimadedi.Text == " ")
                            {
                                uretimadedi.Text = "0";
                                uretimm2veriniciktiolarak = 0;
                            }
                            else uretimm2veriniciktiolarak = Convert.ToDouble(uretimadedi.Text);
                            DateTime now1 = DateTime.Now;

                            // The row is written only when IsEmri.Serigrafi is 'Var'. Otherwise
                            // the batch just prints a message and inserts nothing, and no
                            // exception is raised. That is why the success message below lists two
                            // reasons for a missing row. m² per piece is
                            // IcCam_En*IcCam_Boy/1000000, then multiplied by the counts. Example:
                            // 500 and 400 give 0.2 per piece, so 10 produced pieces give 2.0 and 1
                            // scrapped piece gives 0.2. If either dimension is missing, @m2 is
                            // NULL and both m² columns are stored as NULL.
                            var komut =
                                new SqlCommand
                                {
                                    CommandText =
                                        "declare @isemri nvarchar(max) set @isemri = @pIsEmri " +
                                        "declare @srglimi nvarchar(50) set @srglimi = (Select Serigrafi from IsEmri Where IsEmri = @isemri) " +
                                        "declare @urunkodu nvarchar(max) set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri = @isemri) " +
                                        "declare @cam_en float set @cam_en = (Select IcCam_En From CamOzellikleri Where CamKodu = @urunkodu) declare @cam_boy float set @cam_boy = (Select IcCam_Boy From CamOzellikleri Where CamKodu = @urunkodu) " +
                                        "declare @m2 float set @m2 = (@cam_en*@cam_boy)/1000000 declare @toplamuretimm2 float set @toplamuretimm2 = " +
                                        uretimm2veriniciktiolarak + "*@m2 declare @toplamfirem2 float set @toplamfirem2 = " + firem2veriniciktiolarak + "*@m2 " +
                                        "if(@srglimi='Var') begin INSERT INTO Serigrafi_Uretim (Kullanici, Tarih, IsEmri, UrunKodu, BaskiRengi,BaskiKalinlik, BoyaPartiNO, Uretim_Adedi, Fire_Adedi, Fire_Kodu,UretimM2,FireM2) VALUES (@pKullanici" +
                                        ",convert(varchar, getdate(), 113),@isemri,@urunkodu,@pBaskiRengi,@pBaskiKalinlik, " +
                                        "@pBoyaPartiNo, @pUretimAdedi, @pFireAdedi, @pFireKodu" +
                                        ",@toplamuretimm2,@toplamfirem2) end else begin print 'Serigrafisiz bir cama serigrafi yapamazsın.' end",
                                    Connection = baglanti
                                };
                            // The batch takes the work order only from this parameter and looks up
                            // the product code and the 'Var' flag itself.
                            komut.Parameters.AddWithValue("@pIsEmri", isemribul);
                            komut.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                            komut.Parameters.AddWithValue("@pBaskiRengi", renk);
                            // Thickness, paint batch and scrap code go in as typed text; an empty
                            // box sends an empty string.
                            komut.Parameters.AddWithValue("@pBaskiKalinlik", Baskikalinligi.Text);
                            komut.Parameters.AddWithValue("@pBoyaPartiNo", Boyapartino.Text);
                            komut.Parameters.AddWithValue("@pFireKodu", firekodu.Text);
                            // The two counts are sent as the box texts, not as the doubles parsed
                            // above. The production box holds "0" here if it was empty.
                            komut.Parameters.AddWithValue("@pUretimAdedi", uretimadedi.Text);
                            komut.Parameters.AddWithValue("@pFireAdedi", fireadedi.Text);
                            // The stock, deduction, queue and pending steps further down run
                            // only when this batch inserted a row.
                            uretimEklendi = komut.ExecuteNonQuery() > 0;
                            // Closing before the message keeps the connection from staying open
                            // while the modal dialog waits.
                            baglanti.Close();

                            // This is shown after every run of the batch, including one that
                            // inserted nothing.
                            MessageBox.Show(
                                "Veri Tabloya Eklendi." +
                                "                                                                            " +
                                "                                                " +
                                "                   (1) Eğer eklenmediyse, Cam Serigrafisiz olabilir.                             " +
                                "                                                                               " +
                                "                                                                              " +
                                "                                  " +
                                "                                                                            (2) Eğer eklenmediyse, İş Emri Serigrafisiz olarak işaretlenmiş olabilir.");

                            // This log runs inside the production try. If it fails, the error
                            // message and the failure log follow, but uretimEklendi is already
                            // true, so the stock, deduction and queue steps still run for the row.
                            var baglantilog = new SqlConnection("Data Source=" + AnaForm.DATABASENAME +
                                                     ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" +
                                                     AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (baglantilog.State == ConnectionState.Open) baglantilog.Close();

                            var komutlog = new SqlCommand();
                            // The work order is appended to the message on the server from the
                            // parameter.
                            komutlog.CommandText =
                                "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Serigrafi_Uretime veri girişi yapıldı. İş Emri=' + @pIsEmri" +
                                ",convert(varchar, getdate(), 113))";
                            komutlog.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                            komutlog.Parameters.AddWithValue("@pIsEmri", isemribul);
                            komutlog.Connection = baglantilog;
                            if (baglantilog.State == ConnectionState.Closed) baglantilog.Open();
                            // The Yonerge connection reaches LOGGER through its three-part name,
                            // so this insert depends on the DATABASEID account being able to write
                            // to that table in the factory database.
                            komutlog.ExecuteNonQuery();
                            baglantilog.Close();

                            //BURASI İŞ EMRİ ÜRETİLDİ LOGLAMA
                            if (baglanti.State == ConnectionState.Closed) baglanti.Open();
                            // The monitor line is optional. Any error here is swallowed so that it
                            // cannot reach the outer catch and log a failed production entry.
                            try
                            {
                                // The Monitor text is put together on the server from parameters,
                                // in the form 'Serigrafi (user) - order / product / Üretim ad. : n
                                // / Fire ad. : m'.
                                var komut4 =
                                    new SqlCommand
                                    {
                                        CommandText =
                                            "INSERT INTO Monitor(Monitor) Values('Serigrafi (' + @pKullanici + ') - ' + " +
                                            "@pIsEmri + ' / ' + @pUrunKodu + " +
                                            "' / Üretim ad. : ' + @pUretimAdedi + ' / Fire ad. : ' + " +
                                            "@pFireAdedi)",
                                        Connection = baglanti
                                    };
                                komut4.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                                komut4.Parameters.AddWithValue("@pIsEmri", isemribul);
                                // urunkodubul is the code shown in the grid row, not one read from
                                // IsEmri in this step.
                                komut4.Parameters.AddWithValue("@pUrunKodu", urunkodubul);
                                komut4.Parameters.AddWithValue("@pUretimAdedi", uretimadedi.Text);
                                komut4.Parameters.AddWithValue("@pFireAdedi", fireadedi.Text);
                                komut4.ExecuteNonQuery();
                                // If the insert throws, this close is skipped and baglanti stays
                                // open. The next step then finds it open and does not call Open
                                // again.
                                baglanti.Close();
                            }
                            catch
                            {
                            }
                        }
                        catch (Exception hata)
                        {
                            // This catch covers the production insert and its log. The stock,
                            // deduction, queue and pending steps below are skipped for this row
                            // when no production row was written.
                            MessageBox.Show(@"Veri eklenirken sorun oluştu.", @"Error", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);

                            // This failure log has no try of its own. If the log database cannot
                            // be reached, the exception escapes the catch and ends the handler.
                            var baglantilog = new SqlConnection("Data Source=" + AnaForm.DATABASENAME +
                                                     ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" +
                                                     AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (baglantilog.State == ConnectionState.Open) baglantilog.Close();

                            var komutlog = new SqlCommand();
                            komutlog.CommandText =
                                "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Serigrafi_Uretime veri eklenirken sorun oluştu.. İş Emri=' + @pIsEmri" +
                                ",convert(varchar, getdate(), 113))";
                            komutlog.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                            komutlog.Parameters.AddWithValue("@pIsEmri", isemribul);
                            komutlog.Connection = baglantilog;
                            if (baglantilog.State == ConnectionState.Closed) baglantilog.Open();
                            komutlog.ExecuteNonQuery();
                            baglantilog.Close();
                        }
                        // continue moves to the next selected row. The text boxes are not cleared,
                        // so that row is tried with the same counts.
                        if (!uretimEklendi) { baglanti.Close(); continue; }

                        if (baglanti.State == ConnectionState.Closed) baglanti.Open();
                        try
                        {
                            DateTime now = DateTime.Now;
                            // Upsert of finished stock, one row per work order: the first entry
                            // inserts the count and later entries add to it. Example: stock 12
                            // plus 5 produced gives 17.
                            var komut =
                                new SqlCommand
                                {
                                    CommandText =
                                         "declare @urunkodu nvarchar(MAX) " +
                                         "set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri = @pIsEmri) " +
                                         "declare @isemri nvarchar(30) set @isemri=@pIsEmri " +
                                            "declare @adett int " +
                                            "set @adett=@pUretimAdedi " +
                                            "declare @egervarsa nvarchar(30) set @egervarsa=(Select IsEmri from Serigrafi_Stok WHERE IsEmri=@isemri) " +
                                            "IF(@egervarsa is null) begin " +
                                            "INSERT INTO Serigrafi_Stok (Kullanici,Tarih, IsEmri, UrunKodu, Adet) VALUES (@pKullanici" +
                                            ",convert(varchar, getdate(), 113),@isemri,@urunkodu,@adett) " + "end " +
                                            "ELSE IF(@egervarsa=@isemri) " +
                                            "begin " + "UPDATE Serigrafi_Stok SET Adet=(Adet+@adett) where IsEmri=@isemri end ",
                                    Connection = baglanti
                                };
                            // The batch assigns @pUretimAdedi to an int variable. Text that is not
                            // a whole number raises a conversion error, and the stock catch shows
                            // its message.
                            komut.Parameters.AddWithValue("@pIsEmri", isemribul);
                            komut.Parameters.AddWithValue("@pUretimAdedi", uretimadedi.Text);
                            komut.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                            // The returned row count is ignored; this step reports nothing when it
                            // changes no row.
                            komut.ExecuteNonQuery();
                            baglanti.Close();

                            var baglantilog = new SqlConnection("Data Source=" + AnaForm.DATABASENAME +
                                                     ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" +
                                                     AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (baglantilog.State == ConnectionState.Open) baglantilog.Close();

                            // This success log runs inside the stock try. If it fails, the catch
                            // below shows the stock error and writes a failure log even though the
                            // stock row was already written.
                            var komutlog = new SqlCommand();
                            komutlog.CommandText =
                                "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Serigrafi_Stoka veri eklendi. İş Emri = ' + @pIsEmri" +
                                ",convert(varchar, getdate(), 113))";
                            komutlog.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                            komutlog.Parameters.AddWithValue("@pIsEmri", isemribul);
                            komutlog.Connection = baglantilog;
                            if (baglantilog.State == ConnectionState.Closed) baglantilog.Open();
                            komutlog.ExecuteNonQuery();
                            baglantilog.Close();
                        }
                        catch (Exception hata)
                        {
                            // This catch does not stop the chain: deduction, queues and the
                            // pending decrement still run for this row.
                            MessageBox.Show(@"Veri eklenirken sürdürülen Stok ekleme/güncelleme işleminde hata oluştu.",
                                @"Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            var baglantilog = new SqlConnection("Data Source=" + AnaForm.DATABASENAME +
                                                     ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" +
                                                     AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (baglantilog.State == ConnectionState.Open) baglantilog.Close();

                            var komutlog = new SqlCommand();
                            komutlog.CommandText =
                                "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Serigrafi_Stoka veri eklenirken / güncellenirken sorun oluştu. İş Emri = ' + @pIsEmri" +
                                ",convert(varchar, getdate(), 113))";
                            komutlog.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                            komutlog.Parameters.AddWithValue("@pIsEmri", isemribul);
                            komutlog.Connection = baglantilog;
                            if (baglantilog.State == ConnectionState.Closed) baglantilog.Open();
                            komutlog.ExecuteNonQuery();
                            // This log has no try of its own. A failure here ends the handler, so
                            // the remaining steps and any later selected rows are not processed.
                            baglantilog.Close();
                        }

                        //ÖNCEKİ STOKTAN DÜŞME KODU
                        if (baglanti.State == ConnectionState.Closed) baglanti.Open();
                        // Only the produced count is deducted here; scrapped pieces are not taken
                        // from Rodaj_Stok in this step.
                        try
                        {
                            // Takes the produced pieces from the previous step's stock
                            // (Rodaj_Stok), but only for orders marked Serigrafi='Var'. The glass
                            // type picks the stock side: LAMİNE CAM takes from 'Küçük Cam (İç)',
                            // Temperli Cam from 'Temper Camı', and both DÜZ types from 'Düz Cam'.
                            // Any other type leaves @camtarafi NULL, and nothing changes. A
                            // positive amount is reduced; a row already at zero or below is
                            // deleted; a row that reaches zero or below after the update is
                            // deleted as well. Example: 5 in stock and 5 produced gives 0, so the
                            // row is removed. 3 in stock and 5 produced gives -2, and that row is
                            // removed too.
                            var komut = new SqlCommand
                            {
                                CommandText = "declare @isemri nvarchar(50) set @isemri = @pIsEmri " +
                                                "declare @srglimi nvarchar(50) set @srglimi = (Select top 1 Serigrafi From IsEmri Where IsEmri=@isemri and Serigrafi='Var') " +
                                                "declare @isemribul nvarchar(50) set @isemribul = (Select top 1 IsEmri From Rodaj_Stok Where IsEmri=@isemri and @srglimi is not null)" +
                                                "declare @adet int set @adet = @pUretimAdedi " +
                                                "declare @camtipibul nvarchar(50) set @camtipibul = (Select CamTipi From IsEmri Where IsEmri=@isemri) " +
                                                "declare @camtarafi nvarchar(50) " +
                                                "if(@camtipibul='LAMİNE CAM')	begin set @camtarafi = 'Küçük Cam (İç)'	end " +
                                                "if(@camtipibul='Temperli Cam') begin set @camtarafi = 'Temper Camı' end " +
                                                "if(@camtipibul='DÜZ LAMİNE CAM') begin set @camtarafi = 'Düz Cam' end " +
                                                "if(@camtipibul='Düz Temperli Cam') begin set @camtarafi = 'Düz Cam' end " +
                                                "declare @camtarafibul nvarchar(50) set @camtarafibul = (Select top 1 CamTarafi From Rodaj_Stok Where IsEmri=@isemri and CamTarafi=@camtarafi) " +
                                                "declare @adetbul int set @adetbul = (Select top 1 Adet From Rodaj_Stok Where IsEmri=@isemri and CamTarafi=@camtarafibul) " +
                                                "if(@isemribul is not null and @adetbul>0 and @camtarafibul is not null) begin UPDATE Rodaj_Stok SET Adet = Adet - @adet Where IsEmri=@isemri and CamTarafi=@camtarafibul end " +
                                                "if(@isemribul is not null and @adetbul<=0 and @camtarafibul is not null) begin DELETE FROM Rodaj_Stok Where IsEmri=@isemri and CamTarafi=@camtarafibul end " +
                                                "declare @newadet int set @newadet = (Select top 1 Adet From Rodaj_Stok Where IsEmri=@isemri and CamTarafi=@camtarafibul) " +
                                                "if(@isemribul is not null and @newadet<=0 and @camtarafibul is not null) begin DELETE FROM Rodaj_Stok Where IsEmri=@isemri and CamTarafi=@camtarafibul end",
                                                Connection = baglanti
                            };
                            komut.Parameters.AddWithValue("@pIsEmri", isemribul);
                            komut.Parameters.AddWithValue("@pUretimAdedi", uretimadedi.Text);
                            // No row count is checked. An order without a matching Rodaj_Stok row,
                            // or with stock only on another glass side, leaves the stock untouched
                            // and shows no message.
                            komut.ExecuteNonQuery();
                            baglanti.Close();
                        }
                        catch (Exception)
                        {
                            // Only a message is shown here; unlike the steps above, no log row is
                            // written.
                            MessageBox.Show(@"Bir Önceki Prosesin Stoğundan silinirken hata oluştu.", @"Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }


                        //DİĞER PROSESLER
                        if (baglanti.State == ConnectionState.Closed) baglanti.Open();
                        // This must run before the pending decrement below. It copies Oncelik from
                        // the Serigrafi_Yapilacaklar row, and the decrement may delete that row.
                        // Any error is swallowed, with no message and no log.
                        try
                        {
                            // In the batch below, each ...Varmi select returns the constant 1
                            // under the alias IsEmri. Those variables only record whether any
                            // queue row exists for the order, and each ...kullanici variable
                            // records whether one exists for the current user.
                            DateTime now = DateTime.Now;
                            // Queues the produced pieces for the next process of the order's glass
                            // type. LAMİNE CAM goes to LFirin_Yapilacaklar on 'Küçük Cam (İç)'.
                            // DÜZ LAMİNE CAM goes to Pvb_Yapilacaklar on 'Düz Cam'. Temperli Cam
                            // and TEMPERLI LAMİNE CAM go to Temper_Yapilacaklar on 'Küçük Cam
                            // (İç)'. Düz Temperli Cam goes to Temper_Yapilacaklar on 'Düz Cam'. An
                            // existing row for the order has the count added to it; with no row,
                            // one is inserted. When rows exist but none belongs to this user, a
                            // row for this user is inserted as well.
                            var komut =
                                new SqlCommand
                                {
                                    CommandText =
                                        "declare @urunkodu nvarchar(MAX) set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri = @pIsEmri) " +
                                        "declare @isemri nvarchar(50) set @isemri = @pIsEmri " +
                                        "declare @adet int set @adet = @pUretimAdedi " +
                                        "declare @kullanici nvarchar(50) set @kullanici = @pKullanici " +
                                        "declare @camtarafi nvarchar(50) set @camtarafi = 'Düz Cam' " +
                                        "declare @oncelik nvarchar(50) set @oncelik = (Select top 1 Oncelik From Serigrafi_Yapilacaklar Where IsEmri=@isemri) " +
                                        "declare @LFirinicinmi nvarchar(50) set @LFirinicinmi = (Select top 1 CamTipi From IsEmri Where IsEmri=@isemri and CamTipi='LAMİNE CAM') " +
                                        "declare @LFirinVarmi nvarchar(50) set @LFirinVarmi = (Select top 1 1IsEmri From LFirin_Yapilacaklar Where IsEmri=@isemri) " +
                                        "declare @LFirinkullanici nvarchar(50) set @LFirinkullanici = (Select top 1 Kullanici From LFirin_Yapilacaklar Where IsEmri = @isemri and Kullanici=@kullanici) " +
                                        "declare @Tempericinmi nvarchar(50) set @Tempericinmi = (Select top 1 CamTipi From IsEmri Where IsEmri=@isemri and (CamTipi='Temperli Cam' or CamTipi='TEMPERLI LAMİNE CAM')) " +
                                        "declare @TemperVarmi nvarchar(50) set @TemperVarmi = (Select top 1 1IsEmri From Temper_Yapilacaklar Where IsEmri=@isemri) " +
                                        "declare @Temperkullanici nvarchar(50) set @Temperkullanici = (Select top 1 Kullanici From Temper_Yapilacaklar Where IsEmri = @isemri and Kullanici=@kullanici) " +
                                        "declare @Pvbicinmi nvarchar(50) set @Pvbicinmi = (Select top 1 CamTipi From IsEmri Where IsEmri=@isemri and CamTipi='DÜZ LAMİNE CAM') " +
                                        "declare @PvbVarmi nvarchar(50) set @PvbVarmi = (Select top 1 1IsEmri From Pvb_Yapilacaklar Where IsEmri=@isemri) " +
                                        "declare @Pvbkullanici nvarchar(50) set @Pvbkullanici = (Select top 1 Kullanici From Pvb_Yapilacaklar Where IsEmri = @isemri and Kullanici=@kullanici) " +
                                        "declare @DzTmpricinmi nvarchar(50) set @DzTmpricinmi = (Select top 1 CamTipi From IsEmri Where IsEmri=@isemri and CamTipi='Düz Temperli Cam') " +
                                        "declare @DzTmprVarmi nvarchar(50) set @DzTmprVarmi = (Select top 1 1IsEmri From Temper_Yapilacaklar Where IsEmri=@isemri) " +
                                        "declare @DzTmprkullanici nvarchar(50) set @DzTmprkullanici = (Select top 1 Kullanici From Temper_Yapilacaklar Where IsEmri = @isemri and Kullanici=@kullanici) " +
                                        "if(@LFirinicinmi is not null) begin " +
                                        "if(@LFirinVarmi is not null) begin UPDATE LFirin_Yapilacaklar SET Adet=(Adet + @adet) Where IsEmri=@isemri and CamTarafi='Küçük Cam (İç)' end " +
                                        "if(@LFirinVarmi is null) begin INSERT INTO LFirin_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri, UrunKodu, Adet, CamTarafi) VALUES" +
                                        " (@kullanici,convert(varchar, getdate(), 113),@oncelik,@isemri,@urunkodu,@adet,'Küçük Cam (İç)') end " +
                                        "if(@LFirinVarmi is not null and @LFirinkullanici is null) begin INSERT INTO LFirin_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri,UrunKodu, Adet, CamTarafi)" +
                                        " VALUES (@kullanici,convert(varchar, getdate(), 113),@oncelik,@isemri,@urunkodu,@adet,'Küçük Cam (İç)') end end " +
                                        "if(@Pvbicinmi is not null) begin if(@PvbVarmi is not null) begin UPDATE Pvb_Yapilacaklar SET Adet=(Adet + @adet) Where IsEmri=@isemri and @camtarafi='Düz Cam' end " +
                                        "if(@PvbVarmi is null) begin INSERT INTO Pvb_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri,UrunKodu, Adet, CamTarafi)" +
                                        " VALUES (@kullanici,convert(varchar, getdate(), 113),@oncelik,@isemri,@urunkodu,@adet,@camtarafi) end " +
                                        "if(@LFirinVarmi is not null and @LFirinkullanici is null) begin INSERT INTO Pvb_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri,UrunKodu, Adet, CamTarafi) " +
                                        "VALUES (@kullanici,convert(varchar, getdate(), 113),@oncelik,@isemri,@urunkodu,@adet,@camtarafi) end end " +
                                        "if(@Tempericinmi is not null) begin if(@TemperVarmi is not null) begin UPDATE Temper_Yapilacaklar SET Adet=(Adet + @adet) Where IsEmri=@isemri and CamTarafi='Küçük Cam (İç)' end " +
                                        "if(@TemperVarmi is null) begin INSERT INTO Temper_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri,UrunKodu, Adet, CamTarafi)" +
                                        " VALUES (@kullanici,convert(varchar, getdate(), 113),@oncelik,@isemri,@urunkodu,@adet,'Küçük Cam (İç)') end " +
                                        "if(@TemperVarmi is not null and @Temperkullanici is null) begin INSERT INTO Temper_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri,UrunKodu, Adet, CamTarafi) " +
                                        "VALUES (@kullanici,convert(varchar, getdate(), 113),@oncelik,@isemri,@urunkodu,@adet,'Küçük Cam (İç)') end end " +
                                        "if(@DzTmpricinmi is not null) begin if(@DzTmprVarmi is not null) begin UPDATE Temper_Yapilacaklar SET Adet=(Adet + @adet) Where IsEmri=@isemri and @camtarafi='Düz Cam' end " +
                                        "if(@DzTmprVarmi is null) begin INSERT INTO Temper_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri,UrunKodu, Adet, CamTarafi)" +
                                        " VALUES (@kullanici,convert(varchar, getdate(), 113),@oncelik,@isemri,@urunkodu,@adet,@camtarafi) end " +
                                        "if(@DzTmprVarmi is not null and @DzTmprkullanici is null) begin INSERT INTO Temper_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri, UrunKodu, Adet, CamTarafi)" +
                                        " VALUES (@kullanici,convert(varchar, getdate(), 113),@oncelik,@isemri,@urunkodu,@adet,@camtarafi) end end",
                                    Connection = baglanti
                                };
                            // @oncelik is NULL when the order has no pending row left, and rows
                            // inserted into the next queue then carry a NULL Oncelik.
                            komut.Parameters.AddWithValue("@pIsEmri", isemribul);
                            komut.Parameters.AddWithValue("@pUretimAdedi", uretimadedi.Text);
                            komut.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                            // A glass type that matches none of the checks in the batch queues
                            // nothing and raises no error.
                            komut.ExecuteNonQuery();
                            baglanti.Close();
                        }
                        catch (Exception)
                        {
                        }

                        // This decrement is the last write for the row. Once it removes a used-up
                        // pending row, the order also drops out of the to-do grid after the
                        // reload.
                        if (baglanti.State == ConnectionState.Closed) baglanti.Open();
                        try
                        {
                            // The scrap count is built into the SQL text as a whole number, and an
                            // empty box counts as zero.
                            int firegelen;
                            // A scrap text that is not a whole number throws here. The empty catch
                            // below then skips the decrement without a message.
                            if (string.IsNullOrWhiteSpace(fireadedi.Text)) firegelen = 0;
                            else firegelen = Convert.ToInt32(fireadedi.Text);
                            DateTime now1 = DateTime.Now;
                            // Lowers the pending amount by produced plus scrapped pieces, since
                            // both use up pending glass. The update runs only when the total is
                            // not greater than what is pending. Example: 10 pending, 6 produced
                            // and 2 scrapped leaves 2. 6 and 4 leaves 0, and the final check
                            // deletes the row. A row already at 0 is deleted, and a negative one
                            // only gets a printed message.
                            var komut =
                                new SqlCommand
                                {
                                    CommandText =
                                        "declare @isemri nvarchar(50) set @isemri=@pIsEmri " +
                                        "declare @adet int set @adet=CONVERT(int, @pUretimAdedi)+" + firegelen +
                                        " declare @varmi nvarchar(50) set @varmi=(Select top 1 IsEmri from Serigrafi_Yapilacaklar Where IsEmri=@isemri) " +
                                        "declare @adetvarmi int set @adetvarmi=(Select top 1 Adet From Serigrafi_Yapilacaklar Where IsEmri=@isemri) " +
                                        "declare @print nvarchar(50) set @print='Sipariş Miktarından fazla bir miktar girdiniz!'" +
                                        "if(@varmi is not null and @adetvarmi>0 and @adet!>@adetvarmi) " +
                                        "begin " +
                                        "UPDATE Serigrafi_Yapilacaklar SET Adet=(Adet-@adet) WHERE IsEmri=@isemri " +
                                        "end " +
                                        "if(@varmi is not null and @adetvarmi<1 and @adetvarmi>-1) " +
                                        "begin " +
                                        "DELETE FROM Serigrafi_Yapilacaklar Where IsEmri=@isemri " +
                                        "end " +
                                        "if(@varmi is not null and @adetvarmi<0) " +
                                        "begin " +
                                        "print @print " +
                                        "end " +
                                        "declare @sondurumadetvarmi int set @sondurumadetvarmi=(Select top 1 Adet From Serigrafi_Yapilacaklar Where IsEmri=@isemri) " +
                                        "if(@varmi is not null and @sondurumadetvarmi=0) " +
                                        "begin " +
                                        "DELETE FROM Serigrafi_Yapilacaklar Where IsEmri=@isemri " +
                                        "end",
                                    Connection = baglanti
                                };
                            // Any error in this step is swallowed, so the pending amount can stay
                            // unchanged with nothing shown to the user.
                            komut.Parameters.AddWithValue("@pIsEmri", isemribul);
                            // In the batch, !> is the T-SQL not-greater-than operator, so a total
                            // equal to the pending amount is accepted. Example: 10 pending, 7
                            // produced and 4 scrapped gives 11, so the update is skipped and the
                            // row keeps 10.
                            komut.Parameters.AddWithValue("@pUretimAdedi", uretimadedi.Text);
                            komut.ExecuteNonQuery();
                            baglanti.Close();
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        // Resets the flag so a blocked row does not carry over to the next
                        // selected row.
                        hatali = false;
                    }
                }
                //EKLEME SONRASI TEXT'LERİ TEMİZLEME
                // Once, after every selected row, whether the last was saved or refused.
                uretimadedi.Text = null;
                // Text set to null reads back as an empty string, so the next entry starts with
                // every count box empty.
                fireadedi.Text = null;
                firekodu.Text = null; 
                Boyapartino.Text = null;
                Baskikalinligi.Text = null;
                isemri.Text = null;
                // Focus puts the cursor back in the work-order box for the next entry.
                isemri.Focus();

                // Shows today's production only: Tarih after today's date and before
                // tomorrow's. A row stamped exactly at midnight falls outside both bounds.
                var adaptor =
                    new SqlDataAdapter(
                        "SELECT Serigrafi_Uretim.Kullanici,Serigrafi_Uretim.ID,Serigrafi_Uretim.Tarih,Serigrafi_Uretim.IsEmri, IsEmri.UrunKodu, Serigrafi_Uretim.BaskiRengi, Serigrafi_Uretim.BaskiKalinlik,Serigrafi_Uretim.BoyaPartiNO,Serigrafi_Uretim.Uretim_Adedi,Serigrafi_Uretim.Fire_Adedi,Serigrafi_Uretim.Fire_Kodu,Serigrafi_Uretim.UretimM2,Serigrafi_Uretim.FireM2 FROM IsEmri RIGHT JOIN Serigrafi_Uretim ON IsEmri.IsEmri = Serigrafi_Uretim.IsEmri WHERE Serigrafi_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) " +
                        "AND Serigrafi_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC",
                        baglanti);
                // A new DataSet for each reload replaces the grid's previous data source instead
                // of merging into it.
                var fieldlar = new DataSet();
                // The connection is closed at this point. Fill opens it for the read and
                // closes it again.
                adaptor.Fill(fieldlar, "Serigrafi_Uretim");
                // The grid takes its column names from the query, so the Fire_Adedi lookup below
                // needs that column to stay in the select list.
                dataGridView1.DataSource = fieldlar.Tables["Serigrafi_Uretim"];
                baglanti.Close();
                // Count - 1 leaves out the last row, the new-entry row of an editable
                // grid. DoEvents lets the window repaint while each row is styled. Rows
                // with at least one scrapped piece turn red.
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {
                    Application.DoEvents();
                    var dataGridViewCellStyle = new DataGridViewCellStyle();
                    // A DBNull scrap cell makes Convert.ToInt32 throw here, outside any try.
                    if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                    {
                        dataGridViewCellStyle.BackColor = Color.FromArgb(255, 0, 0);
                    }

                    // Each row gets a fresh style, so rows without scrap go back to the default
                    // look and keep no colour from an earlier load.
                    dataGridView1.Rows[i].DefaultCellStyle =
                        dataGridViewCellStyle;
                }

                //STOK
                var Adaptor2 =
                    new SqlDataAdapter(
                        "SELECT Serigrafi_Stok.Kullanici,Serigrafi_Stok.Tarih,Serigrafi_Stok.IsEmri,IsEmri.UrunKodu,Serigrafi_Stok.Adet FROM IsEmri RIGHT JOIN Serigrafi_Stok ON IsEmri.IsEmri = Serigrafi_Stok.IsEmri",
                        baglanti);
                // The stock reload reuses baglanti, which is closed again after the production
                // grid.
                var fieldlar2 = new DataSet();
                // This time the connection is opened by hand. Fill leaves an already open
                // connection open, so the Close below is what releases it.
                baglanti.Open();
                Adaptor2.Fill(fieldlar2, "Serigrafi_Stok");
                // No date filter here: every stock row is shown. The RIGHT JOIN keeps stock rows
                // whose order is missing from IsEmri, showing an empty UrunKodu.
                dataGridView4.DataSource = fieldlar2.Tables["Serigrafi_Stok"];
                baglanti.Close();

                //YAPILACAKLAR

                var Adaptor3 =
                    new SqlDataAdapter(
                        "SELECT Serigrafi_Yapilacaklar.Kullanici,Serigrafi_Yapilacaklar.Tarih,Serigrafi_Yapilacaklar.Oncelik,Serigrafi_Yapilacaklar.IsEmri,IsEmri.UrunKodu,Serigrafi_Yapilacaklar.Serigrafi_Rengi,Serigrafi_Yapilacaklar.Adet FROM IsEmri RIGHT JOIN Serigrafi_Yapilacaklar ON IsEmri.IsEmri = Serigrafi_Yapilacaklar.IsEmri Where (Serigrafi_Yapilacaklar.CamTarafi='Küçük Cam (İç)' or Serigrafi_Yapilacaklar.CamTarafi='Düz Cam' or Serigrafi_Yapilacaklar.CamTarafi='Temper Camı') and IsEmri.Serigrafi='Var'" +
                        "and Serigrafi_Yapilacaklar.IsEmri NOT LIKE 'D%'",
                        baglanti);
                // The IsEmri.Serigrafi='Var' condition is on the joined table, so pending rows
                // whose order is missing from IsEmri drop out despite the RIGHT JOIN. Orders
                // starting with D are left out as well, so they appear only through manual entry.
                var fieldlar3 = new DataSet();
                baglanti.Open();
                Adaptor3.Fill(fieldlar3, "Serigrafi_Yapilacaklar");
                // This new source replaces the rows that the loop above worked through.
                dataGridView5.DataSource = fieldlar3.Tables["Serigrafi_Yapilacaklar"];
                baglanti.Close();
                // Count - 1 again skips the new-entry row. A null Oncelik becomes an empty string
                // through Convert.ToString and matches none of the colours.
                for (int i = 0; i < dataGridView5.Rows.Count - 1; i++)
                {
                    Application.DoEvents();
                    var dataGridViewCellStyle = new DataGridViewCellStyle();
                    // Colour by Oncelik: starting with "1" gives orange, starting with "2"
                    // gives yellow, ending with "l" gives red. The checks run in that
                    // order, so the first match wins.
                    if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("1"))
                    {
                        dataGridViewCellStyle.BackColor = Color.Orange;
                    }
                    else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value)
                        .StartsWith("2"))
                    {
                        dataGridViewCellStyle.BackColor = Color.Yellow;
                    }
                    else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).EndsWith("l"))
                    {
                        dataGridViewCellStyle.BackColor = Color.Red;
                    }

                    // Rows that match no rule get the fresh default style, which clears any colour
                    // from the earlier load.
                    dataGridView5.Rows[i].DefaultCellStyle =
                        dataGridViewCellStyle;
                }
                // Automatic mode ends here, so a checked "elilegiris" box has no effect while
                // "otomatik" is checked.
                return;
            }
            // Manual mode is reached only when the automatic box is not checked. With neither box
            // checked, the click does nothing.
            if (elilegiris.Checked) //ELLE GİRİŞ İŞARETLENDİYSE
            {
                // The work order needs at least three characters. A scrap count and a scrap code
                // must be given together; either one alone is refused.
                if (isemri.TextLength <= 2 ||
                    fireadedi.TextLength > 0 && (firekodu.Text == "" || isemri.Text == "") ||
                    fireadedi.TextLength == 0 && firekodu.Text != "")
                {
                    // && binds tighter than ||, so the condition reads as three separate tests.
                    // Examples: order 'AB' (2 characters) is refused; scrap 1 with an empty code
                    // is refused; a code with an empty scrap box is refused; scrap 1 with a code
                    // passes.
                    MessageBox.Show(@"Lütfen tabloya girilmesi gereken verileri boş bırakmayınız.",
                        @"Veri Girişi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Returning before any query leaves the typed values in place for correction.
                    return;
                }

                //TANIMLAMALAR

                var baglanti = new SqlConnection("Data Source=" + AnaForm.DATABASENAME +
                                                     ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" +
                                                     AnaForm.DATABASEPROSESID + "';Password='" +
                                                     AnaForm.DATABASEPROSESPW + "'");
                // Same 99999 defaults as automatic mode: a work order with no rows is never
                // blocked by the limit checks.
                int miktar = 99999;
                int miktar2 = 99999;
                int toplamuretimmiktar = 0;
                // As in automatic mode, only the per-entry check sets this flag.
                bool hatali = false;

                //MİKTAR KONTROL

                var Miktar1 = new SqlConnection();
                Miktar1.ConnectionString = "Data Source=" + AnaForm.DATABASENAME +
                              ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" +
                              AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                var komutMiktar1 = new SqlCommand();
                // With checkBox1 checked, the typed text is a glass code, yet these reads still
                // look it up as a work order. The limits then come from any rows that carry that
                // text, or stay at their defaults.
                komutMiktar1.CommandText = "SELECT * FROM IsEmri Where IsEmri=@IsEmri";
                komutMiktar1.Parameters.AddWithValue("@IsEmri", isemri.Text);
                komutMiktar1.Connection = Miktar1;
                komutMiktar1.CommandType = CommandType.Text;

                Miktar1.Open();
                var okuma1 = komutMiktar1.ExecuteReader();
                while (okuma1.Read())
                {
                    // As in automatic mode, the last matching row wins, and a DBNull amount
                    // throws.
                    miktar = Convert.ToInt32(okuma1[2]);
                }

                Miktar1.Close();

                var Miktar2 = new SqlConnection();
                Miktar2.ConnectionString = "Data Source=" + AnaForm.DATABASENAME +
                          ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" +
                          AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                var komutMiktar2 = new SqlCommand();
                komutMiktar2.CommandText = "SELECT * FROM Serigrafi_Yapilacaklar Where IsEmri=@IsEmri";
                komutMiktar2.Parameters.AddWithValue("@IsEmri", isemri.Text);
                komutMiktar2.Connection = Miktar2;
                komutMiktar2.CommandType = CommandType.Text;

                Miktar2.Open();
                var okuma2 = komutMiktar2.ExecuteReader();
                while (okuma2.Read())
                {
                    // The last pending row read for the typed order, across all glass sides,
                    // becomes the limit.
                    miktar2 = Convert.ToInt32(okuma2[6]);
                }
                Miktar2.Close();

                //TOPLAM ÜRETİM ÖNCEKİLER ////

                var Miktar3 = new SqlConnection();
                Miktar3.ConnectionString = "Data Source=" + AnaForm.DATABASENAME +
                          ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" +
                          AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                var komutMiktar3 = new SqlCommand();
                komutMiktar3.CommandText = "SELECT * FROM Serigrafi_Uretim Where IsEmri=@IsEmri";
                komutMiktar3.Parameters.AddWithValue("@IsEmri", isemri.Text);
                komutMiktar3.Connection = Miktar3;
                komutMiktar3.CommandType = CommandType.Text;

                Miktar3.Open();
                var okuma3 = komutMiktar3.ExecuteReader();
                while (okuma3.Read())
                {
                    // Sum of earlier production (column 8), read before this entry is inserted.
                    toplamuretimmiktar += Convert.ToInt32(okuma3[8]);
                }
                Miktar3.Close();

                //Miktar Sınır Kontrol

                if (!String.IsNullOrWhiteSpace(uretimadedi.Text) && Convert.ToInt32(uretimadedi.Text) + (int.TryParse(fireadedi.Text, out int girilenFire) ? girilenFire : 0) > miktar2)
                {
                    // Blocks the entry; only the message is suppressed for "D" orders.
                    hatali = true;
                    // The D test runs on the typed text and is case-sensitive, so an order typed
                    // with a lowercase d still gets the message.
                    if (!isemri.Text.StartsWith("D"))
                    {
                        MessageBox.Show(
                            @"Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = " + miktar2,
                            @"Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                // Warns and logs only; the entry still goes ahead.
                if (toplamuretimmiktar > miktar)
                {
                    if (!isemri.Text.StartsWith("D"))
                    {
                        MessageBox.Show(
                            "Toplamda üretilmesi gerekenden fazla üretim yapıldı. Lütfen yetkililere bu durumu bildirin.\n\n İş Emri adedi (Toplamda üretilmesi gereken adet) = " +
                            miktar + "\n\n Toplamda üretilen adet = " + toplamuretimmiktar, @"Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    var baglantilog = new SqlConnection("Data Source=" + AnaForm.DATABASENAME +
                                                     ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" +
                                                     AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                    if (baglantilog.State == ConnectionState.Open) baglantilog.Close();

                    var komutlog = new SqlCommand();
                    komutlog.CommandText =
                        "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Toplamda üretilmesi gerekenden fazla üretim yapıldı. İş Emri adedi =  " +
                        miktar + "  Toplamda üretilen adet = " + toplamuretimmiktar +
                        "',convert(varchar, getdate(), 113))";
                    komutlog.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                    komutlog.Connection = baglantilog;
                    if (baglantilog.State == ConnectionState.Closed) baglantilog.Open();
                    komutlog.ExecuteNonQuery();
                    baglantilog.Close();
                }

                if (!hatali)
                {
                    // Opened outside the try, so a connection failure here ends the handler.
                    if (baglanti.State == ConnectionState.Closed) baglanti.Open();
                    bool uretimEklendi = false;
                    try
                    {
                        double uretimm2veriniciktiolarak, firem2veriniciktiolarak;
                        if (fireadedi.Text == "" || fireadedi.Text == " ") firem2veriniciktiolarak = 0;
                        else firem2veriniciktiolarak = Convert.ToDouble(fireadedi.Text);
                        // An empty production count becomes "0", so the later steps add or take
                        // away nothing.
                        if (uretimadedi.Text == "" || uretimadedi.Text == " ")
                        {
                            uretimadedi.Text = "0";
                            uretimm2veriniciktiolarak = 0;
                        }
                        else uretimm2veriniciktiolarak = Convert.ToDouble(uretimadedi.Text);
                        DateTime now1 = DateTime.Now;
                        // The command starts empty and checkBox1 picks its text below, so both
                        // variants share the parameter list that follows.
                        var komut = new SqlCommand();
                        // With checkBox1 checked, the typed code is read as a glass code
                        // (CamKodu), not a work order. The 'Var' flag and dimensions come from
                        // CamOzellikleri, and the same code is stored as both IsEmri and UrunKodu.
                        if (checkBox1.Checked)
                        {
                            // This variant has no else branch, so a glass code not marked 'Var'
                            // inserts nothing without even a printed message.
                            komut.CommandText =
                                "declare @srglimi nvarchar(50) set @srglimi = (Select Serigrafi from CamOzellikleri Where CamKodu = @pIsEmri) " +
                                "declare @urunkodu nvarchar(max) set @urunkodu = @pIsEmri declare @cam_en float set @cam_en = (Select IcCam_En From CamOzellikleri Where CamKodu = @urunkodu) declare @cam_boy float set @cam_boy = (Select IcCam_Boy From CamOzellikleri Where CamKodu = @urunkodu)" +
                                " declare @m2 float set @m2 = (@cam_en*@cam_boy)/1000000 declare @toplamuretimm2 float set @toplamuretimm2 = " + uretimm2veriniciktiolarak + "*@m2 declare @toplamfirem2 float set @toplamfirem2 = " + firem2veriniciktiolarak + "*@m2" +
                                " if(@srglimi='Var') begin INSERT INTO Serigrafi_Uretim (Kullanici, Tarih, IsEmri,UrunKodu, BaskiRengi,BaskiKalinlik, BoyaPartiNO, Uretim_Adedi, Fire_Adedi, Fire_Kodu,UretimM2,FireM2) VALUES (@pKullanici,convert(varchar, getdate(), 113),@pIsEmri,@pIsEmri, @pBaskiRengi," +
                                "@pBaskiKalinlik, @pBoyaPartiNo, @pUretimAdedi, @pFireAdedi, @pFireKodu,@toplamuretimm2,@toplamfirem2) end";
                        }
                        else
                        {
                            // Same as automatic mode: the work order gives the product, the
                            // product gives the dimensions, and a row is written only when
                            // IsEmri.Serigrafi is 'Var'. m² per piece is En*Boy/1000000; example:
                            // 500 and 400 give 0.2, so 10 pieces give 2.0. When nothing is
                            // inserted, no error is raised.
                            komut.CommandText =
                                "declare @isemri nvarchar(max) set @isemri = @pIsEmri declare @srglimi nvarchar(50) set @srglimi = (Select Serigrafi from IsEmri Where IsEmri = @isemri) declare @urunkodu nvarchar(max) set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri = @isemri) " +
                                "declare @cam_en float set @cam_en = (Select IcCam_En From CamOzellikleri Where CamKodu = @urunkodu) declare @cam_boy float set @cam_boy = (Select IcCam_Boy From CamOzellikleri Where CamKodu = @urunkodu) " +
                                "declare @m2 float set @m2 = (@cam_en*@cam_boy)/1000000 declare @toplamuretimm2 float set @toplamuretimm2 = " + uretimm2veriniciktiolarak + "*@m2 declare @toplamfirem2 float set @toplamfirem2 = " + firem2veriniciktiolarak + "*@m2" +
                                " if(@srglimi='Var') begin INSERT INTO Serigrafi_Uretim (Kullanici, Tarih, IsEmri, UrunKodu, BaskiRengi,BaskiKalinlik, BoyaPartiNO, Uretim_Adedi, Fire_Adedi, Fire_Kodu,UretimM2,FireM2) VALUES (@pKullanici,convert(varchar, getdate(), 113),@isemri,@urunkodu, @pBaskiRengi," +
                                "@pBaskiKalinlik, @pBoyaPartiNo, @pUretimAdedi, @pFireAdedi, @pFireKodu,@toplamuretimm2,@toplamfirem2) end";
                        }
                        komut.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                        komut.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                        // In manual mode the print colour comes from the BaskiRengi box.
                        komut.Parameters.AddWithValue("@pBaskiRengi", BaskiRengi.Text);
                        komut.Parameters.AddWithValue("@pBaskiKalinlik", Baskikalinligi.Text);
                        komut.Parameters.AddWithValue("@pBoyaPartiNo", Boyapartino.Text);
                        komut.Parameters.AddWithValue("@pFireKodu", firekodu.Text);
                        komut.Parameters.AddWithValue("@pUretimAdedi", uretimadedi.Text);
                        komut.Parameters.AddWithValue("@pFireAdedi", fireadedi.Text);
                        komut.Connection = baglanti;
                        // With checkBox1 checked, a successful insert lets the later steps run
                        // with the glass code in @pIsEmri. They look it up as a work order in
                        // IsEmri and the queue tables.
                        uretimEklendi = komut.ExecuteNonQuery() > 0;
                        baglanti.Close();

                        // This is shown even when the flag check skipped the insert; the two
                        // reasons listed are what the batch above depends on.
                        MessageBox.Show(
                            "Veri Tabloya Eklendi." +
                            "                                                                            " +
                            "                                                " +
                            "                   (1) Eğer eklenmediyse, Cam Serigrafisiz olabilir.                             " +
                            "                                                                               " +
                            "                                                                              " +
                            "                                  " +
                            "                                                                            (2) Eğer eklenmediyse, İş Emri Serigrafisiz olarak işaretlenmiş olabilir.");


                        var baglantilog = new SqlConnection("Data Source=" + AnaForm.DATABASENAME +
                                                     ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" +
                                                     AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (baglantilog.State == ConnectionState.Open) baglantilog.Close();

                        var komutlog = new SqlCommand();
                        komutlog.CommandText =
                            "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Serigrafi_Uretime veri girişi yapıldı. İş Emri=' + @pIsEmri" +
                            ",convert(varchar, getdate(), 113))";
                        komutlog.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                        komutlog.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                        komutlog.Connection = baglantilog;
                        if (baglantilog.State == ConnectionState.Closed) baglantilog.Open();
                        komutlog.ExecuteNonQuery();
                        baglantilog.Close();

                        //BURASI İŞ EMRİ ÜRETİLDİ LOGLAMA
                        if (baglanti.State == ConnectionState.Closed) baglanti.Open();
                        // Errors in the monitor line are swallowed so they do not reach the
                        // production-error catch.
                        try
                        {
                            var komut4 =
                                new SqlCommand
                                {
                                    CommandText =
                                        "INSERT INTO Monitor(Monitor) Values('Serigrafi (' + @pKullanici + ') - ' + " +
                                        "@pIsEmri + ' / '+@urunkodu+' / Üretim ad. : ' + @pUretimAdedi + " +
                                        "' / Fire ad. : ' + @pFireAdedi)",
                                    Connection = baglanti
                                };
                            komut4.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                            komut4.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                            // The line names the product as @urunkodu, which this command must be given.
                            var komutUrunKodu = new SqlCommand("SELECT UrunKodu FROM IsEmri WHERE IsEmri=@pIsEmri", baglanti);
                            komutUrunKodu.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                            // ExecuteScalar returns null when no order matches, and
                            // Convert.ToString turns that into an empty string, so the product
                            // part of the Monitor line is then empty.
                            komut4.Parameters.AddWithValue("@urunkodu", Convert.ToString(komutUrunKodu.ExecuteScalar()));
                            komut4.Parameters.AddWithValue("@pUretimAdedi", uretimadedi.Text);
                            komut4.Parameters.AddWithValue("@pFireAdedi", fireadedi.Text);
                            komut4.ExecuteNonQuery();
                            // If any part of the Monitor step throws, this close is skipped, and
                            // the next step's State check finds baglanti already open.
                            baglanti.Close();
                        }
                        catch
                        {
                        }
                    }
                    catch (Exception hata)
                    {
                        // The stock, deduction, queue and pending steps below are skipped when no
                        // production row was written.
                        MessageBox.Show(@"Veri eklenirken sorun oluştu.", @"Error", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);

                        // This failure log has no try of its own; a failing write ends the handler
                        // from inside the catch.
                        var baglantilog = new SqlConnection("Data Source=" + AnaForm.DATABASENAME +
                                                     ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" +
                                                     AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (baglantilog.State == ConnectionState.Open) baglantilog.Close();

                        var komutlog = new SqlCommand();
                        komutlog.CommandText =
                            "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Serigrafi_Uretime veri eklenirken sorun oluştu.. İş Emri=' + @pIsEmri" +
                            ",convert(varchar, getdate(), 113))";
                        komutlog.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                        komutlog.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                        komutlog.Connection = baglantilog;
                        if (baglantilog.State == ConnectionState.Closed) baglantilog.Open();
                        komutlog.ExecuteNonQuery();
                        baglantilog.Close();
                    }
                    // return ends manual mode here. The text boxes keep their values, so the entry
                    // can be corrected and sent again.
                    if (!uretimEklendi) { baglanti.Close(); return; }

                    if (baglanti.State == ConnectionState.Closed) baglanti.Open();
                    try
                    {
                        DateTime now = DateTime.Now;
                        // One stock row per work order: an insert the first time, then the count
                        // is added. Example: 12 plus 5 gives 17.
                        var komut =
                            new SqlCommand
                            {
                                CommandText =
                                "declare @urunkodu nvarchar(MAX) " +
                                         "set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri = @pIsEmri) " +
                                         "declare @isemri nvarchar(30) set @isemri=@pIsEmri " +
                                            "declare @adett int " +
                                            "set @adett=@pUretimAdedi " +
                                            "declare @egervarsa nvarchar(30) set @egervarsa=(Select IsEmri from Serigrafi_Stok WHERE IsEmri=@isemri) " +
                                            "IF(@egervarsa is null) begin " +
                                            "INSERT INTO Serigrafi_Stok (Kullanici,Tarih, IsEmri,UrunKodu, Adet) VALUES (@pKullanici" +
                                            ",convert(varchar, getdate(), 113),@isemri,@urunkodu,@adett) " + "end " +
                                            "ELSE IF(@egervarsa=@isemri) " +
                                            "begin " + "UPDATE Serigrafi_Stok SET Adet=(Adet+@adett) where IsEmri=@isemri end ",
                                Connection = baglanti
                            };
                        komut.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                        komut.Parameters.AddWithValue("@pUretimAdedi", uretimadedi.Text);
                        komut.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                        // The result is not checked, so a run that changes no row shows no
                        // message.
                        komut.ExecuteNonQuery();
                        baglanti.Close();

                        var baglantilog = new SqlConnection("Data Source=" + AnaForm.DATABASENAME +
                                                     ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" +
                                                     AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (baglantilog.State == ConnectionState.Open) baglantilog.Close();

                        var komutlog = new SqlCommand();
                        komutlog.CommandText =
                            "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Serigrafi_Stoka veri eklendi. İş Emri = ' + @pIsEmri" +
                            ",convert(varchar, getdate(), 113))";
                        komutlog.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                        komutlog.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                        komutlog.Connection = baglantilog;
                        if (baglantilog.State == ConnectionState.Closed) baglantilog.Open();
                        komutlog.ExecuteNonQuery();
                        baglantilog.Close();
                    }
                    catch (Exception hata)
                    {
                        // The chain goes on after this message: deduction, queues and the pending
                        // decrement still run.
                        MessageBox.Show(@"Veri eklenirken sürdürülen Stok ekleme/güncelleme işleminde hata oluştu.",
                            @"Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        var baglantilog = new SqlConnection("Data Source=" + AnaForm.DATABASENAME +
                                                     ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" +
                                                     AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (baglantilog.State == ConnectionState.Open) baglantilog.Close();

                        var komutlog = new SqlCommand();
                        komutlog.CommandText =
                            "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Serigrafi_Stoka veri eklenirken / güncellenirken sorun oluştu. İş Emri = ' + @pIsEmri" +
                            ",convert(varchar, getdate(), 113))";
                        komutlog.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                        komutlog.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                        komutlog.Connection = baglantilog;
                        if (baglantilog.State == ConnectionState.Closed) baglantilog.Open();
                        komutlog.ExecuteNonQuery();
                        baglantilog.Close();
                    }

                    //ÖNCEKİ STOKTAN DÜŞME KODU
                    if (baglanti.State == ConnectionState.Closed) baglanti.Open();
                    // The deduction uses the produced count alone; the typed scrap does not reduce
                    // Rodaj_Stok here.
                    try
                    {
                        // Takes the pieces from Rodaj_Stok on the side chosen by the glass type.
                        // Rows at zero or below, whether before or after the update, are deleted.
                        // Example: 3 in stock and 5 produced gives -2, and the row is removed.
                        // Other glass types change nothing.
                        var komut = new SqlCommand
                        {
                            CommandText = "declare @isemri nvarchar(50) set @isemri = @pIsEmri " +
                                                "declare @srglimi nvarchar(50) set @srglimi = (Select top 1 Serigrafi From IsEmri Where IsEmri=@isemri and Serigrafi='Var') " +
                                                "declare @isemribul nvarchar(50) set @isemribul = (Select top 1 IsEmri From Rodaj_Stok Where IsEmri=@isemri and @srglimi is not null)" +
                                                "declare @adet int set @adet = @pUretimAdedi " +
                                                "declare @camtipibul nvarchar(50) set @camtipibul = (Select CamTipi From IsEmri Where IsEmri=@isemri) " +
                                                "declare @camtarafi nvarchar(50) " +
                                                "if(@camtipibul='LAMİNE CAM')	begin set @camtarafi = 'Küçük Cam (İç)'	end " +
                                                "if(@camtipibul='Temperli Cam') begin set @camtarafi = 'Temper Camı' end " +
                                                "if(@camtipibul='DÜZ LAMİNE CAM') begin set @camtarafi = 'Düz Cam' end " +
                                                "if(@camtipibul='Düz Temperli Cam') begin set @camtarafi = 'Düz Cam' end " +
                                                "declare @camtarafibul nvarchar(50) set @camtarafibul = (Select top 1 CamTarafi From Rodaj_Stok Where IsEmri=@isemri and CamTarafi=@camtarafi) " +
                                                "declare @adetbul int set @adetbul = (Select top 1 Adet From Rodaj_Stok Where IsEmri=@isemri and CamTarafi=@camtarafibul) " +
                                                "if(@isemribul is not null and @adetbul>0 and @camtarafibul is not null) begin UPDATE Rodaj_Stok SET Adet = Adet - @adet Where IsEmri=@isemri and CamTarafi=@camtarafibul end " +
                                                "if(@isemribul is not null and @adetbul<=0 and @camtarafibul is not null) begin DELETE FROM Rodaj_Stok Where IsEmri=@isemri and CamTarafi=@camtarafibul end " +
                                                "declare @newadet int set @newadet = (Select top 1 Adet From Rodaj_Stok Where IsEmri=@isemri and CamTarafi=@camtarafibul) " +
                                                "if(@isemribul is not null and @newadet<=0 and @camtarafibul is not null) begin DELETE FROM Rodaj_Stok Where IsEmri=@isemri and CamTarafi=@camtarafibul end",
                                                Connection = baglanti
                        };
                        komut.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                        komut.Parameters.AddWithValue("@pUretimAdedi", uretimadedi.Text);
                        komut.ExecuteNonQuery();
                        baglanti.Close();
                    }
                    catch (Exception)
                    {
                        // Only a message here, with no log row.
                        MessageBox.Show(@"Bir Önceki Prosesin Stoğundan silinirken hata oluştu.", @"Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }


                    //DİĞER PROSESLER
                    if (baglanti.State == ConnectionState.Closed) baglanti.Open();
                    // Must come before the pending decrement, which may delete the row that
                    // Oncelik is copied from. Errors are swallowed.
                    try
                    {
                        // Each ...Varmi below selects the constant 1 under the alias IsEmri, so it
                        // serves only as a presence flag for queue rows of the order.
                        DateTime now = DateTime.Now;
                        // Per glass type: LAMİNE CAM is queued to LFirin, DÜZ LAMİNE CAM to Pvb,
                        // Temperli Cam to Temper on 'Küçük Cam (İç)', and Düz Temperli Cam to
                        // Temper on 'Düz Cam'. An existing row is added to, a new row is inserted
                        // when none exists, and a per-user row is added when rows exist but none
                        // belongs to this user.
                        var komut =
                            new SqlCommand
                            {
                                CommandText =
                                    "declare @urunkodu nvarchar(MAX) set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri = @pIsEmri) " +
                                    "declare @isemri nvarchar(50) set @isemri = @pIsEmri " +
                                    "declare @adet int set @adet = @pUretimAdedi " +
                                    "declare @kullanici nvarchar(50) set @kullanici = @pKullanici " +
                                    "declare @camtarafi nvarchar(50) set @camtarafi = 'Düz Cam' " +
                                    "declare @oncelik nvarchar(50) set @oncelik = (Select top 1 Oncelik From Serigrafi_Yapilacaklar Where IsEmri=@isemri) " +
                                    "declare @LFirinicinmi nvarchar(50) set @LFirinicinmi = (Select top 1 CamTipi From IsEmri Where IsEmri=@isemri and CamTipi='LAMİNE CAM') " +
                                    "declare @LFirinVarmi nvarchar(50) set @LFirinVarmi = (Select top 1 1IsEmri From LFirin_Yapilacaklar Where IsEmri=@isemri) " +
                                    "declare @LFirinkullanici nvarchar(50) set @LFirinkullanici = (Select top 1 Kullanici From LFirin_Yapilacaklar Where IsEmri = @isemri and Kullanici=@kullanici) " +
                                    "declare @Tempericinmi nvarchar(50) set @Tempericinmi = (Select top 1 CamTipi From IsEmri Where IsEmri=@isemri and CamTipi='Temperli Cam') " +
                                    "declare @TemperVarmi nvarchar(50) set @TemperVarmi = (Select top 1 1IsEmri From Temper_Yapilacaklar Where IsEmri=@isemri) " +
                                    "declare @Temperkullanici nvarchar(50) set @Temperkullanici = (Select top 1 Kullanici From Temper_Yapilacaklar Where IsEmri = @isemri and Kullanici=@kullanici) " +
                                    "declare @Pvbicinmi nvarchar(50) set @Pvbicinmi = (Select top 1 CamTipi From IsEmri Where IsEmri=@isemri and CamTipi='DÜZ LAMİNE CAM') " +
                                    "declare @PvbVarmi nvarchar(50) set @PvbVarmi = (Select top 1 1IsEmri From Pvb_Yapilacaklar Where IsEmri=@isemri) " +
                                    "declare @Pvbkullanici nvarchar(50) set @Pvbkullanici = (Select top 1 Kullanici From Pvb_Yapilacaklar Where IsEmri = @isemri and Kullanici=@kullanici) " +
                                    "declare @DzTmpricinmi nvarchar(50) set @DzTmpricinmi = (Select top 1 CamTipi From IsEmri Where IsEmri=@isemri and CamTipi='Düz Temperli Cam') " +
                                    "declare @DzTmprVarmi nvarchar(50) set @DzTmprVarmi = (Select top 1 1IsEmri From Temper_Yapilacaklar Where IsEmri=@isemri) " +
                                    "declare @DzTmprkullanici nvarchar(50) set @DzTmprkullanici = (Select top 1 Kullanici From Temper_Yapilacaklar Where IsEmri = @isemri and Kullanici=@kullanici) " +
                                    "if(@LFirinicinmi is not null) begin " +
                                    "if(@LFirinVarmi is not null) begin UPDATE LFirin_Yapilacaklar SET Adet=(Adet + @adet) Where IsEmri=@isemri and CamTarafi='Küçük Cam (İç)' end " +
                                    "if(@LFirinVarmi is null) begin INSERT INTO LFirin_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri, UrunKodu, Adet, CamTarafi) VALUES" +
                                    " (@kullanici,convert(varchar, getdate(), 113),@oncelik,@isemri,@urunkodu,@adet,'Küçük Cam (İç)') end " +
                                    "if(@LFirinVarmi is not null and @LFirinkullanici is null) begin INSERT INTO LFirin_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri,UrunKodu, Adet, CamTarafi)" +
                                    " VALUES (@kullanici,convert(varchar, getdate(), 113),@oncelik,@isemri,@urunkodu,@adet,'Küçük Cam (İç)') end end " +
                                    "if(@Pvbicinmi is not null) begin if(@PvbVarmi is not null) begin UPDATE Pvb_Yapilacaklar SET Adet=(Adet + @adet) Where IsEmri=@isemri and @camtarafi='Düz Cam' end " +
                                    "if(@PvbVarmi is null) begin INSERT INTO Pvb_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri,UrunKodu, Adet, CamTarafi)" +
                                    " VALUES (@kullanici,convert(varchar, getdate(), 113),@oncelik,@isemri,@urunkodu,@adet,@camtarafi) end " +
                                    "if(@LFirinVarmi is not null and @LFirinkullanici is null) begin INSERT INTO Pvb_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri,UrunKodu, Adet, CamTarafi) " +
                                    "VALUES (@kullanici,convert(varchar, getdate(), 113),@oncelik,@isemri,@urunkodu,@adet,@camtarafi) end end " +
                                    "if(@Tempericinmi is not null) begin if(@TemperVarmi is not null) begin UPDATE Temper_Yapilacaklar SET Adet=(Adet + @adet) Where IsEmri=@isemri and CamTarafi='Küçük Cam (İç)' end " +
                                    "if(@TemperVarmi is null) begin INSERT INTO Temper_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri,UrunKodu, Adet, CamTarafi)" +
                                    " VALUES (@kullanici,convert(varchar, getdate(), 113),@oncelik,@isemri,@urunkodu,@adet,'Küçük Cam (İç)') end " +
                                    "if(@TemperVarmi is not null and @Temperkullanici is null) begin INSERT INTO Temper_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri,UrunKodu, Adet, CamTarafi) " +
                                    "VALUES (@kullanici,convert(varchar, getdate(), 113),@oncelik,@isemri,@urunkodu,@adet,'Küçük Cam (İç)') end end " +
                                    "if(@DzTmpricinmi is not null) begin if(@DzTmprVarmi is not null) begin UPDATE Temper_Yapilacaklar SET Adet=(Adet + @adet) Where IsEmri=@isemri and @camtarafi='Düz Cam' end " +
                                    "if(@DzTmprVarmi is null) begin INSERT INTO Temper_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri,UrunKodu, Adet, CamTarafi)" +
                                    " VALUES (@kullanici,convert(varchar, getdate(), 113),@oncelik,@isemri,@urunkodu,@adet,@camtarafi) end " +
                                    "if(@DzTmprVarmi is not null and @DzTmprkullanici is null) begin INSERT INTO Temper_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri,UrunKodu, Adet, CamTarafi)" +
                                    " VALUES (@kullanici,convert(varchar, getdate(), 113),@oncelik,@isemri,@urunkodu,@adet,@camtarafi) end end",
                                Connection = baglanti
                            };
                        // The queue batch gets the typed text as the work order and looks
                        // @urunkodu and @oncelik up from it.
                        komut.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                        komut.Parameters.AddWithValue("@pUretimAdedi", uretimadedi.Text);
                        komut.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                        // A glass type outside the matched ones queues nothing, and no error is
                        // raised.
                        komut.ExecuteNonQuery();
                        baglanti.Close();
                    }
                    catch (Exception)
                    {
                    }

                    if (baglanti.State == ConnectionState.Closed) baglanti.Open();
                    try
                    {
                        // An empty scrap box counts as zero, and the number is built into the SQL
                        // text.
                        int firegelen;
                        // Non-numeric scrap throws here, and the empty catch below skips the
                        // decrement without a message.
                        if (string.IsNullOrWhiteSpace(fireadedi.Text)) firegelen = 0;
                        else firegelen = Convert.ToInt32(fireadedi.Text);
                        DateTime now1 = DateTime.Now;
                        // Pending amount minus produced and scrapped pieces, only when that total
                        // does not exceed the pending amount. Example: 10 pending, 6 and 2 leaves
                        // 2; 6 and 4 leaves 0, and the row is deleted.
                        var komut =
                            new SqlCommand
                            {
                                CommandText =
                                    "declare @isemri nvarchar(50) set @isemri=@pIsEmri " +
                                    "declare @adet int set @adet=CONVERT(int, @pUretimAdedi)+" + firegelen +
                                    " declare @varmi nvarchar(50) set @varmi=(Select top 1 IsEmri from Serigrafi_Yapilacaklar Where IsEmri=@isemri) " +
                                    "declare @adetvarmi int set @adetvarmi=(Select top 1 Adet From Serigrafi_Yapilacaklar Where IsEmri=@isemri) " +
                                    "declare @print nvarchar(50) set @print='Sipariş Miktarından fazla bir miktar girdiniz!'" +
                                    "if(@varmi is not null and @adetvarmi>0 and @adet!>@adetvarmi) " +
                                    "begin " + "UPDATE Serigrafi_Yapilacaklar SET Adet=(Adet-@adet) WHERE IsEmri=@isemri " +
                                    "end " + "if(@varmi is not null and @adetvarmi<1 and @adetvarmi>-1) " + "begin " +
                                    "DELETE FROM Serigrafi_Yapilacaklar Where IsEmri=@isemri " + "end " +
                                    "if(@varmi is not null and @adetvarmi<0) " + "begin " + "print @print " + "end " +
                                    "declare @sondurumadetvarmi int set @sondurumadetvarmi=(Select top 1 Adet From Serigrafi_Yapilacaklar Where IsEmri=@isemri) " +
                                    "if(@varmi is not null and @sondurumadetvarmi=0) " + "begin " +
                                    "DELETE FROM Serigrafi_Yapilacaklar Where IsEmri=@isemri " + "end",
                                Connection = baglanti
                            };
                        komut.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                        komut.Parameters.AddWithValue("@pUretimAdedi", uretimadedi.Text);
                        // With !> a total equal to the pending amount passes. Example: 10 pending,
                        // 9 produced and 2 scrapped gives 11, so nothing changes and no error is
                        // raised.
                        komut.ExecuteNonQuery();
                        baglanti.Close();
                    }
                    catch (Exception)
                    {
                    }

                    //EKLEME SONRASI TEXT'LERİ TEMİZLEME

                    uretimadedi.Text = null;
                    // These boxes are cleared only after a write attempt. A blocked entry goes to
                    // the else below and keeps its values.
                    fireadedi.Text = null;
                    firekodu.Text = null;
                    Boyapartino.Text = null;
                    Baskikalinligi.Text = null;
                    isemri.Text = null;
                    isemri.Focus();

                    // Today's production only, from today's date up to tomorrow's, newest ID
                    // first.
                    var adaptor =
                        new SqlDataAdapter(
                            "SELECT Serigrafi_Uretim.Kullanici,Serigrafi_Uretim.ID,Serigrafi_Uretim.Tarih,Serigrafi_Uretim.IsEmri, IsEmri.UrunKodu, Serigrafi_Uretim.BaskiRengi, Serigrafi_Uretim.BaskiKalinlik,Serigrafi_Uretim.BoyaPartiNO,Serigrafi_Uretim.Uretim_Adedi,Serigrafi_Uretim.Fire_Adedi,Serigrafi_Uretim.Fire_Kodu,Serigrafi_Uretim.UretimM2,Serigrafi_Uretim.FireM2 FROM IsEmri RIGHT JOIN Serigrafi_Uretim ON IsEmri.IsEmri = Serigrafi_Uretim.IsEmri WHERE Serigrafi_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) " +
                                "AND Serigrafi_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY  ID DESC",
                            baglanti);
                    // The grids are reloaded only on this path; a blocked entry does not refresh
                    // them.
                    var fieldlar = new DataSet();
                    adaptor.Fill(fieldlar, "Serigrafi_Uretim");
                    dataGridView1.DataSource = fieldlar.Tables["Serigrafi_Uretim"];
                    baglanti.Close();
                    // The last row, the new-entry row, is skipped. Rows with any scrapped pieces
                    // are shown red.
                    for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                    {
                        Application.DoEvents();
                        var dataGridViewCellStyle = new DataGridViewCellStyle();
                        // A DBNull scrap cell throws here, outside any try.
                        if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                        {
                            dataGridViewCellStyle.BackColor = Color.FromArgb(255, 0, 0);
                        }

                        dataGridView1.Rows[i].DefaultCellStyle =
                            dataGridViewCellStyle;
                    }

                    //STOK
                    var Adaptor2 =
                        new SqlDataAdapter(
                            "SELECT Serigrafi_Stok.Kullanici,Serigrafi_Stok.Tarih,Serigrafi_Stok.IsEmri,IsEmri.UrunKodu,Serigrafi_Stok.Adet FROM IsEmri RIGHT JOIN Serigrafi_Stok ON IsEmri.IsEmri = Serigrafi_Stok.IsEmri",
                            baglanti);
                    var fieldlar2 = new DataSet();
                    // Opened by hand, so it stays open through Fill until the close below.
                    baglanti.Open();
                    Adaptor2.Fill(fieldlar2, "Serigrafi_Stok");
                    // The stock grid shows all stock rows, not only the one this entry changed.
                    dataGridView4.DataSource = fieldlar2.Tables["Serigrafi_Stok"];
                    baglanti.Close();

                    //YAPILACAKLAR

                    var Adaptor3 =
                        new SqlDataAdapter(
                            "SELECT Serigrafi_Yapilacaklar.Kullanici,Serigrafi_Yapilacaklar.Tarih,Serigrafi_Yapilacaklar.Oncelik,Serigrafi_Yapilacaklar.IsEmri,IsEmri.UrunKodu,Serigrafi_Yapilacaklar.Serigrafi_Rengi,Serigrafi_Yapilacaklar.Adet FROM IsEmri RIGHT JOIN Serigrafi_Yapilacaklar ON IsEmri.IsEmri = Serigrafi_Yapilacaklar.IsEmri Where (Serigrafi_Yapilacaklar.CamTarafi='Küçük Cam (İç)' or Serigrafi_Yapilacaklar.CamTarafi='Düz Cam' or Serigrafi_Yapilacaklar.CamTarafi='Temper Camı') and IsEmri.Serigrafi='Var'" +
                            "and Serigrafi_Yapilacaklar.IsEmri NOT LIKE 'D%'",
                            baglanti);
                    var fieldlar3 = new DataSet();
                    baglanti.Open();
                    Adaptor3.Fill(fieldlar3, "Serigrafi_Yapilacaklar");
                    // The to-do grid is reloaded, so automatic mode next reads the current pending
                    // rows.
                    dataGridView5.DataSource = fieldlar3.Tables["Serigrafi_Yapilacaklar"];
                    baglanti.Close();
                    // The colours are the same as in automatic mode; a null Oncelik reads as an
                    // empty string and stays uncoloured.
                    for (int i = 0; i < dataGridView5.Rows.Count - 1; i++)
                    {
                        Application.DoEvents();
                        var dataGridViewCellStyle = new DataGridViewCellStyle();
                        // Oncelik starting with "1" is orange, starting with "2" is yellow, ending
                        // with "l" is red; the first match wins.
                        if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("1"))
                        {
                            dataGridViewCellStyle.BackColor = Color.Orange;
                        }
                        else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value)
                            .StartsWith("2"))
                        {
                            dataGridViewCellStyle.BackColor = Color.Yellow;
                        }
                        else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).EndsWith("l"))
                        {
                            dataGridViewCellStyle.BackColor = Color.Red;
                        }

                        dataGridView5.Rows[i].DefaultCellStyle =
                            dataGridViewCellStyle;
                    }
                }
                else hatali = false;
            }
        }
    }
}
