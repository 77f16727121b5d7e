/*
 * Records a vacuum-stage production entry and carries its counts into the related stock and queue
 * tables. Two modes are chosen by the otomatik and elilegiris controls: one pass for each selected
 * row of the vacuum queue grid, or one pass for the work order typed into isemri. Each pass first
 * reads three values: the order total from IsEmri, the remaining queue count from
 * Vakum_Yapilacaklar, and the earlier production sum from Vakum_Uretim. It refuses the entry when
 * produced plus scrap exceeds the remaining count. An accepted entry then runs, in a fixed order,
 * a vakum_Uretim insert, a vakum_Stok update, a Pvb_Stok subtraction, an Otoklav_Yapilacaklar
 * update and a Vakum_Yapilacaklar reduction, sharing one connection and writing LOGGER rows
 * through a second login on the Yonerge catalog. Afterwards the inputs are cleared and the
 * production, stock and queue grids are reloaded and coloured.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class Vakum : Form
    {
        #region Button_Ekle_Click_Region
        /// <summary>
        /// Handler for the add button. otomatik is tested before elilegiris, so with both checked
        /// the grid mode runs, and with neither checked the click does nothing. The lookups and the
        /// quantity check before each save sit outside any try block, so an exception there ends
        /// the handler with nothing of that entry written.
        /// </summary>
        private void EkleButon_Click(object sender, EventArgs e)
        {
            #region ButtonClickDatabaseConnections
            // Grid mode takes the work order from each selected queue row and does not run the
            // manual mode's input validation. An empty produced box therefore skips the quantity
            // comparison as blank and is later saved as 0, so an entry with only a scrap count
            // still goes through.
            if (otomatik.Checked == true)
            {
                // Each selected queue row is processed on its own with the same produced and scrap
                // inputs. Selecting two rows therefore records the same counts against both work
                // orders.
                //Veri ekleme işlemlerini ve baglantı işlemlerini tanımlayalım
                SqlConnection baglanti = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + "Mirotec Glass Factory" + ";Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                // baglanti is built once before this loop and reused by every selected row. Each
                // write step opens it only when it is Closed and closes it after its command
                // succeeds, so a step that throws can hand the connection on, still open, to the
                // next step or the next row.
                foreach (DataGridViewRow item in dataGridView5.SelectedRows)
                {
                    if (item.Selected == true)
                    {
                        // The typed work order box is cleared here because the work order comes
                        // from the grid row in this mode.
                        isemri.Text = null;
                        // Cell 3 holds the work order and cell 4 the stock code. The stock code is
                        // used only in the Monitor text.
                        string isemrikodu = Convert.ToString(item.Cells[3].Value);
                        string stokkoduT = Convert.ToString(item.Cells[4].Value);
                        // These start at 99999 so that, when no matching row is found, the limits
                        // below are high and the checks let the entry through instead of rejecting
                        // it.
                        int isemriadediint = 99999;
                        int uretimadediint = 99999;
                        // uretimadedii becomes the sum of earlier production for this work order.
                        // Unlike the two limits above it has no high default, so a work order with
                        // no earlier rows sums to 0 and the overall warning cannot fire for it.
                        int uretimadedii = 0;

                        // mukerrer is set by the quantity check below; while it is true, none of
                        // the write steps run for this row.
                        bool mukerrer = false;

                        // Each of the three lookups uses its own new connection, opened for one
                        // reader and closed after it. All three finish before any write starts, so
                        // the limits reflect the tables as they stood before this entry.
                        SqlConnection conn = new
                SqlConnection();
                        conn.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + "Mirotec Glass Factory" + ";Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                            SqlCommand cmdd = new SqlCommand();

                            // SELECT * is read by position below, so the meaning of index 2
                            // depends on the column order of the IsEmri table.
                            cmdd.CommandText = "SELECT * FROM IsEmri Where IsEmri=@pIsEmri";
                            cmdd.Parameters.AddWithValue("@pIsEmri", isemrikodu);
                            cmdd.Connection = conn;
                            cmdd.CommandType = CommandType.Text;
                            conn.Open();
                            SqlDataReader drre = cmdd.ExecuteReader();
                            // A NULL in the quantity column would make Convert.ToInt32 throw
                            // inside this loop. The lookup is outside any try block, so the
                            // handler stops before this row writes anything and the remaining
                            // selected rows are not processed.
                            while (drre.Read())
                            {
                                // Column 2 of IsEmri is taken as the total quantity of the work
                                // order. If several rows match, the last row read wins.
                                isemriadediint = Convert.ToInt32(drre[2]);

                            }
                            conn.Close();

                            SqlConnection yapilacakConn = new
                                SqlConnection();
                            yapilacakConn.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + "Mirotec Glass Factory" + ";Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                            SqlCommand cmd = new SqlCommand();

                            // Index 6 of SELECT * is read by position, so it depends on the column
                            // order of Vakum_Yapilacaklar, the same table that fills the queue
                            // grid.
                            cmd.CommandText = "SELECT * FROM Vakum_Yapilacaklar Where IsEmri=@pIsEmri";
                            cmd.Parameters.AddWithValue("@pIsEmri", isemrikodu);
                            cmd.Connection = yapilacakConn;
                            cmd.CommandType = CommandType.Text;
                            yapilacakConn.Open();
                            SqlDataReader drr = cmd.ExecuteReader();
                            while (drr.Read())
                            {
                                // Column 6 of Vakum_Yapilacaklar is taken as the quantity still
                                // waiting at the vacuum stage. If several rows match, the last row
                                // read wins.
                                uretimadediint = Convert.ToInt32(drr[6]);

                            }
                            // With no queue row for the work order, uretimadediint keeps 99999.
                            // The check below then refuses only entries whose produced plus scrap
                            // exceeds 99999.
                            yapilacakConn.Close();

                            SqlConnection uretimConn = new
                                SqlConnection();
                            uretimConn.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + "Mirotec Glass Factory" + ";Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                            SqlCommand cmmd = new SqlCommand();

                            // Every earlier production row of the work order is summed, from every
                            // day, not only the rows shown in today's production grid.
                            cmmd.CommandText = "SELECT * FROM Vakum_Uretim Where IsEmri=@pIsEmri";
                            cmmd.Parameters.AddWithValue("@pIsEmri", isemrikodu);
                            cmmd.Connection = uretimConn;
                            cmmd.CommandType = CommandType.Text;
                            uretimConn.Open();
                            SqlDataReader uretimOkuyucu = cmmd.ExecuteReader();
                            while (uretimOkuyucu.Read())
                            {
                                // This sums column 5 over every earlier Vakum_Uretim row of this
                                // work order. The sum is read before the new entry is saved, so it
                                // excludes the amount being entered now.
                                uretimadedii = uretimadedii + Convert.ToInt32(uretimOkuyucu[5]);

                            }
                            // The check that follows parses the produced box with Convert.ToInt32
                            // outside any try block. Non-numeric or decimal text such as 2.5
                            // throws there and ends the handler before anything is saved. A blank
                            // or whitespace-only box skips the comparison entirely.
                            uretimConn.Close();



                            // This is the only check that stops the save. It compares this entry's
                            // produced plus scrap count (blank or non-numeric scrap as 0) with the
                            // remaining vacuum queue quantity. For example, with 10 waiting, 6
                            // produced with 5 scrap is rejected and 6 with 4 is accepted.
                            if (!String.IsNullOrWhiteSpace(uretimadedi.Text) && Convert.ToInt32(uretimadedi.Text) + (int.TryParse(fireadedi.Text, out int girilenFire) ? girilenFire : 0) > uretimadediint)
                            {
                                // Only this row is refused. Other selected rows still go through
                                // their own lookups and checks, and the overproduction warning
                                // below still runs for this row.
                                mukerrer = true;
                                // The number in this message is the remaining queue count read
                                // above, not the order total.
                                MessageBox.Show("Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = " + uretimadediint, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            // The overall total check only warns and logs. It leaves mukerrer
                            // unchanged, so the save still goes ahead.
                            if (uretimadedii > isemriadediint)
                            {
                                // Work orders whose code starts with "D" get no message box, but
                                // the overproduction is still written to LOGGER below.
                                if (!isemrikodu.StartsWith("D"))
                                {
                                    // Because uretimadedii leaves out the entry being made, the
                                    // warning lags one entry behind. With an order of 100 and 100
                                    // already recorded, an entry of 5 passes without it; the next
                                    // entry then sees 105 > 100 and gets the message.
                                    MessageBox.Show("Toplamda üretilmesi gerekenden fazla üretim yapıldı. Lütfen yetkililere bu durumu bildirin." +
                                                "\n\n İş Emri adedi (Toplamda üretilmesi gereken adet) = " + isemriadediint +
                                                "\n\n Toplamda üretilen adet = " + uretimadedii,
                                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                // The connection opens the Yonerge catalog with the other
                                // credential pair. The INSERT reaches LOGGER through the
                                // three-part name, so that login needs rights on both databases.
                                SqlConnection fazlaUretimLogBaglanti = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + "Yonerge" + ";Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                                if (fazlaUretimLogBaglanti.State == ConnectionState.Open)
                                {
                                    fazlaUretimLogBaglanti.Close();
                                }
                                SqlCommand fazlaUretimLog = new SqlCommand();

                                // Only the user name is a parameter. Both counts are ints
                                // formatted into the literal. Tarih is the server clock converted
                                // with style 113 (day, month name, year and time to milliseconds),
                                // not the client's clock.
                                fazlaUretimLog.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Toplamda üretilmesi gerekenden fazla üretim yapıldı. İş Emri adedi =  " + isemriadediint + "  Toplamda üretilen adet = " + uretimadedii + "',convert(varchar, getdate(), 113))";
                                // A null user name would leave the parameter without a value,
                                // which SqlClient rejects as not supplied. The ?? sends an empty
                                // string instead; the same pattern is used for every @pKullanici
                                // below.
                                fazlaUretimLog.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                                fazlaUretimLog.Connection = fazlaUretimLogBaglanti; if (fazlaUretimLogBaglanti.State == ConnectionState.Closed)
                                { fazlaUretimLogBaglanti.Open(); }
                                // This log row is written before the save decision is acted on. It
                                // appears even when the current entry is refused, and again on
                                // every later entry while the earlier total stays above the order
                                // quantity.
                                fazlaUretimLog.ExecuteNonQuery();
                                fazlaUretimLogBaglanti.Close();
                            }

                        // Each block below runs in its own try and opens and closes the shared
                        // connection itself. A failed production row skips the later blocks; a
                        // failure in a later block is reported and the blocks after it still
                        // run, so the tables can be left partly updated.
                        if (mukerrer == false)
                        {
                            // The shared connection is opened before the try so the production
                            // insert can use it. Every later block repeats the Closed test,
                            // because a failure in an earlier block may leave it open.
                            if (baglanti.State == ConnectionState.Closed)
                            { baglanti.Open(); }

                            // uretimEklendi records whether the production row reached the table.
                            // The catch below uses it to decide whether to skip this row. A
                            // failure after the insert, such as in the success log, still lets the
                            // stock and queue steps run.
                            bool uretimEklendi = false;
                            #region datagridview
                            // The produced and scrap texts are parsed here and passed twice: as
                            // numbers for the square-metre calculation and as raw text for the
                            // stored count columns.
                            try
                            {
                                double fireadet;

                                if (fireadedi.Text == "" || fireadedi.Text == " ")
                                {
                                    fireadet = 0;
                                }
                                else
                                {
                                    fireadet = Convert.ToDouble(fireadedi.Text);
                                }
                                double uretimadet;
                                if (uretimadedi.Text == "" || uretimadedi.Text == " ")
                                {
                                    // An empty produced box is rewritten to "0", so every later
                                    // command that sends uretimadedi.Text gets a numeric string.
                                    uretimadedi.Text = "0";
                                    uretimadet = 0;
                                }
                                else
                                {
                                    uretimadet = Convert.ToDouble(uretimadedi.Text);
                                }


                                DateTime Tarih = DateTime.Now;
                                // The batch changes data only through its final INSERT. An error
                                // anywhere in it, such as a lookup that returns more than one
                                // CamOzellikleri row, leaves no vakum_Uretim row and uretimEklendi
                                // stays false.
                                SqlCommand ekle = new SqlCommand();
                                // Area per piece is outer glass length times width divided by
                                // 1,000,000. For example, 2000 × 1000 gives 2, and 5 produced
                                // gives UretimM2 = 10. If the product has no CamOzellikleri row,
                                // the area and both M2 values are NULL.
                                ekle.CommandText = "" +
                                    "declare @isemri nvarchar(max) set @isemri = @pIsEmri " +
                                    "declare @urunkodu nvarchar(max) set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri=@isemri) " +
                                    "declare @iccam_en float set @iccam_en = (Select IcCam_En From CamOzellikleri Where CamKodu=@urunkodu) " +
                                    "declare @iccam_boy float set @iccam_boy = (Select IcCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) " +
                                    "declare @discam_en float set @discam_en = (Select DisCam_En From CamOzellikleri Where CamKodu=@urunkodu) " +
                                    "declare @discam_boy float set @discam_boy = (Select DisCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) " +
                                    "declare @m2 float set @m2 = ((@discam_boy*@discam_en)/1000000) " +
                                    "declare @toplamuretimm2 float set @toplamuretimm2 = (@pUretimAdet*@m2) " +
                                    "declare @toplamfirem2 float set @toplamfirem2 = (@pFireAdet*@m2) " +
                                    "INSERT INTO vakum_Uretim (Kullanici,Tarih, IsEmri, UrunKodu, Uretim_Adedi, Fire_Adedi, Fire_Kodu,UretimM2,FireM2) VALUES (@pKullanici,convert(varchar, getdate(), 113),@isemri,@urunkodu, @pUretimAdedi, @pFireAdedi, @pFireKodu,@toplamuretimm2,@toplamfirem2)";
                                // The product code is resolved on the server from IsEmri by this
                                // work order, so the insert does not depend on what the grid row
                                // shows in its product column.
                                ekle.Parameters.AddWithValue("@pIsEmri", isemrikodu);
                                ekle.Parameters.AddWithValue("@pUretimAdet", uretimadet);
                                ekle.Parameters.AddWithValue("@pFireAdet", fireadet);
                                ekle.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                                // The produced text is never empty here, because an empty box was
                                // rewritten to "0" above. The scrap text is sent as typed, so an
                                // empty scrap box arrives as empty text, not as 0.
                                ekle.Parameters.AddWithValue("@pUretimAdedi", uretimadedi.Text);
                                ekle.Parameters.AddWithValue("@pFireAdedi", fireadedi.Text);
                                // firekodu.Text is stored as typed. In grid mode nothing ties it
                                // to the scrap count, unlike the manual mode's validation, so a
                                // scrap count can be saved with an empty code.
                                ekle.Parameters.AddWithValue("@pFireKodu", firekodu.Text);
                                ekle.Connection = baglanti;

                                // If this insert throws, control jumps to the catch with
                                // uretimEklendi still false. The confirmation message, the LOGGER
                                // row and the Monitor line are then not produced for this row.
                                ekle.ExecuteNonQuery();
                                uretimEklendi = true;
                                baglanti.Close();
                                // The confirmation appears once the production row is written,
                                // before the stock and queue updates that follow. Those updates
                                // can still fail afterwards.
                                MessageBox.Show("Veri Tabloya Eklendi.");

                                // The log goes through a separate connection on the Yonerge
                                // catalog with the DATABASEID login, not the process login used
                                // for the production tables.
                                SqlConnection baglantisidbd = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + "Yonerge" + ";Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                                if (baglantisidbd.State == ConnectionState.Open)
                                {
                                    baglantisidbd.Close();
                                }
                                SqlCommand loggidbd = new SqlCommand();

                                // The log text is joined on the server from @pIsEmri, so the work
                                // order appears in the message while staying a parameter.
                                loggidbd.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Vakum_Uretime veri girişi yapıldı. İş Emri=' + @pIsEmri + ' ',convert(varchar, getdate(), 113))";
                                loggidbd.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                                loggidbd.Parameters.AddWithValue("@pIsEmri", isemrikodu);
                                loggidbd.Connection = baglantisidbd; if (baglantisidbd.State == ConnectionState.Closed)
                                { baglantisidbd.Open(); }
                                // If this log insert throws, the outer catch shows the insert
                                // error even though the production row is already stored. Because
                                // uretimEklendi is true, the row is not skipped and the stock and
                                // queue steps still run.
                                loggidbd.ExecuteNonQuery();
                                baglantisidbd.Close();

                                if (baglanti.State == ConnectionState.Closed)
                                { baglanti.Open(); }

                                // A failed Monitor insert is ignored on purpose, so the feed row
                                // never blocks the production flow.
                                try
                                {
                                    // Every Monitor parameter is a string, so the server builds
                                    // the line by plain concatenation with no number conversion.
                                    SqlCommand monitorEkle = new SqlCommand();
                                    monitorEkle.CommandText = "INSERT INTO Monitor(Monitor) Values('Vakum (' + @pKullanici + ') - ' + @pIsEmri + ' / ' + @pStokKodu + ' / Üretim ad. : ' + @pUretimAdedi + ' / Fire ad. : ' + @pFireAdedi)";
                                    monitorEkle.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                                    monitorEkle.Parameters.AddWithValue("@pIsEmri", isemrikodu);
                                    monitorEkle.Parameters.AddWithValue("@pStokKodu", stokkoduT);
                                    monitorEkle.Parameters.AddWithValue("@pUretimAdedi", uretimadedi.Text);
                                    monitorEkle.Parameters.AddWithValue("@pFireAdedi", fireadedi.Text);
                                    monitorEkle.Connection = baglanti;

                                    monitorEkle.ExecuteNonQuery();
                                    // If the Monitor insert throws, this Close is skipped and
                                    // baglanti stays open. The stock step then finds it open and
                                    // uses it as it is.
                                    baglanti.Close();
                                }
                                catch
                                {
                                }
                            }
                            catch (Exception error)
                            {
                                // This catch receives failures of the production insert, of the
                                // success log and of reopening baglanti before Monitor. All of
                                // them show the same message.
                                MessageBox.Show("Veri eklenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                // The failure is logged through the Yonerge connection with the
                                // DATABASEID login, like the success log.
                                SqlConnection baglantisidb2bd = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + "Yonerge" + ";Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                                if (baglantisidb2bd.State == ConnectionState.Open)
                                {
                                    baglantisidb2bd.Close();
                                }
                                SqlCommand loggidb2d = new SqlCommand();

                                loggidb2d.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Vakum_Uretime veri eklerken sorun oluştu.',convert(varchar, getdate(), 113))";
                                loggidb2d.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                                loggidb2d.Connection = baglantisidb2bd; if (baglantisidb2bd.State == ConnectionState.Closed)
                                { baglantisidb2bd.Open(); }
                                // An exception from this logging insert is not caught. It ends the
                                // handler, so the remaining selected rows, the input clearing and
                                // the grid reload do not run.
                                loggidb2d.ExecuteNonQuery();
                                baglantisidb2bd.Close();
                                // The connection is closed before continue, so the next selected
                                // row starts its production step from a Closed connection.
                                if (!uretimEklendi) { baglanti.Close(); continue; }
                            }
                            #endregion
                            #region VAKUM_STOK_EKLE/GUNCELLE
                            // Vacuum stock is kept at one row per work order. The first entry
                            // inserts that row and later entries add their produced count to it.
                            // For example, 4 then 6 gives Adet = 10.
                            if (baglanti.State == ConnectionState.Closed)
                            { baglanti.Open(); }
                            // This block runs for each row whose production insert succeeded, even
                            // if the success log or Monitor step failed before it.
                            try
                            {
                                DateTime Tarih = DateTime.Now;
                                // @isemriara and @isemribul are nvarchar(20), so a longer work
                                // order code is cut to 20 characters when assigned. The vakum_Stok
                                // lookup and insert then use the shortened code.
                                SqlCommand otmtkekle = new SqlCommand();
                                otmtkekle.CommandText = ""
                                               + "declare @urunkodu nvarchar(MAX) "
                                               + "set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri = @pIsEmri) "
                                               + "declare @isemriara nvarchar(20) "
                                               + "set @isemriara=@pIsEmri "
                                               + "declare @adet nvarchar(20) "
                                               + "set @adet=@pUretimAdedi "
                                               + "declare @isemribul nvarchar(20) "
                                                + "set @isemribul=(Select TOP 1 IsEmri From vakum_Stok Where IsEmri=@isemriara) "
                                                + "IF(@isemribul is null) "
                                                + "begin "
                                               + "INSERT INTO vakum_Stok (Kullanici,Tarih, IsEmri, UrunKodu, Adet) VALUES (@pKullanici,convert(varchar, getdate(), 113),@isemriara,@urunkodu,@adet) "
                                               +"end "
                                               + "IF(@isemribul=@isemriara) "
                                               +"begin "
                                               + "UPDATE vakum_Stok SET Adet=(Adet+@adet) where IsEmri=@isemriara "
                                               +"end "
                                               +"";
                                // Only the produced count goes into vacuum stock; scrap is not
                                // added.
                                otmtkekle.Parameters.AddWithValue("@pIsEmri", isemrikodu);
                                otmtkekle.Parameters.AddWithValue("@pUretimAdedi", uretimadedi.Text);
                                otmtkekle.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                                otmtkekle.Connection = baglanti;

                                otmtkekle.ExecuteNonQuery();
                                // The success log is written only after the stock command has
                                // returned. If the log itself fails, the catch below reports and
                                // logs a stock error although the stock row was already changed.
                                baglanti.Close();
                                SqlConnection baglantisidbd = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + "Yonerge" + ";Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                                if (baglantisidbd.State == ConnectionState.Open)
                                {
                                    baglantisidbd.Close();
                                }
                                SqlCommand loggidbd = new SqlCommand();

                                loggidbd.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Vakum_Stoka veri eklendi. İş Emri = ' + @pIsEmri,convert(varchar, getdate(), 113))";
                                loggidbd.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                                loggidbd.Parameters.AddWithValue("@pIsEmri", isemrikodu);
                                loggidbd.Connection = baglantisidbd; if (baglantisidbd.State == ConnectionState.Closed)
                                { baglantisidbd.Open(); }
                                loggidbd.ExecuteNonQuery();
                                baglantisidbd.Close();
                            }
                            catch (Exception error)
                            {
                                // A stock failure is reported and logged but does not stop the
                                // PVB, autoclave and queue steps that follow.
                                MessageBox.Show("Veri eklenirken sürdürülen Stok ekleme/güncelleme işleminde hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                SqlConnection baglantisidb2bd = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + "Yonerge" + ";Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                                if (baglantisidb2bd.State == ConnectionState.Open)
                                {
                                    baglantisidb2bd.Close();
                                }
                                SqlCommand loggidb2d = new SqlCommand();

                                loggidb2d.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Vakum_Stoka veri eklenirken/güncellenirken sorun oluştu.',convert(varchar, getdate(), 113))";
                                loggidb2d.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                                loggidb2d.Connection = baglantisidb2bd; if (baglantisidb2bd.State == ConnectionState.Closed)
                                { baglantisidb2bd.Open(); }
                                loggidb2d.ExecuteNonQuery();
                                baglantisidb2bd.Close();
                            }

                            // The connection is opened again for the PVB step. After a failure in
                            // the stock block it may already be open, and the test then leaves it
                            // as it is.
                            if (baglanti.State == ConnectionState.Closed)
                            { baglanti.Open(); }
                            #endregion
                            #region PVB_STOK_CIKART
                            // The produced count is taken from the previous stage's PVB stock. For
                            // example, stock 10 with 4 produced leaves 6. Stock 3 with 5 produced
                            // gives -2, and the second check then deletes the row. A row already
                            // at zero or below is deleted without subtracting. If no row exists,
                            // nothing happens.
                            try
                            {
                                // Both Pvb_Stok lookups are scalar subqueries. If the table holds
                                // two rows for one work order, the server raises an error, nothing
                                // is subtracted, and the catch shows its message.
                                SqlCommand itemsil = new SqlCommand();
                                itemsil.CommandText = "" +
                                    "declare @isemri nvarchar(50) " +
                                    "set @isemri = @pIsEmri " +
                                    "declare @isemribul nvarchar(50) " +
                                    "set @isemribul = (Select IsEmri From Pvb_Stok Where IsEmri=@isemri) " +
                                    "declare @adet int " +
                                    "set @adet = @pUretimAdedi " +
                                    "declare @adetbul int " +
                                    "set @adetbul = (Select Adet From Pvb_Stok Where IsEmri=@isemri) " +
                                    "if(@adetbul>0) " +
                                    "begin " +
                                    "UPDATE Pvb_Stok " +
                                    "Set Adet=Adet-@adet " +
                                    "Where IsEmri=@isemri end " +
                                    "if(@adetbul<=0) " +
                                    "begin " +
                                    "DELETE FROM Pvb_Stok " +
                                    "Where IsEmri=@isemri end " +
                                    "declare @adetbulnow int " +
                                    "set @adetbulnow = (Select Adet From Pvb_Stok Where IsEmri=@isemri) " +
                                    "if(@adetbulnow<=0) " +
                                    "begin " +
                                    "DELETE FROM Pvb_Stok " +
                                    "Where IsEmri=@isemri " +
                                    "end";
                                // Only the produced count is subtracted here; scrap does not
                                // reduce PVB stock.
                                itemsil.Parameters.AddWithValue("@pIsEmri", isemrikodu);
                                itemsil.Parameters.AddWithValue("@pUretimAdedi", uretimadedi.Text);
                                itemsil.Connection = baglanti;

                                itemsil.ExecuteNonQuery();
                                baglanti.Close();
                            }
                            catch (Exception error)
                            {
                                // A PVB failure only shows a message. Unlike the production and
                                // stock steps, no LOGGER row is written.
                                MessageBox.Show("Önceki Prosesten Veri Silinirken hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            if (baglanti.State == ConnectionState.Closed)
                            { baglanti.Open(); }
                            #endregion
                            #region OTOKLAV_YAPILACAKLARE_EKLE
                            // This step must run before the vacuum queue is reduced. It copies
                            // Oncelik from the Vakum_Yapilacaklar row, which the next step may
                            // delete. The autoclave queue gets a new row for a new work order, or
                            // the produced count is added to the existing row.
                            try
                            {
                                // @stokkoduT receives the Oncelik value of the vacuum queue row.
                                // If the work order has no vacuum queue row, a new autoclave row
                                // is inserted with a NULL Oncelik.
                                SqlCommand otklekle = new SqlCommand();
                                otklekle.CommandText = "" +
                                    "declare @urunkodu nvarchar(MAX) " +
                                    "set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri = @pIsEmri) " +
                                    "declare @isemri nvarchar(50) " +
                                    "set @isemri = @pIsEmri " +
                                    "declare @adet int " +
                                    "set @adet = @pUretimAdedi " +
                                    "declare @isemribul nvarchar(50) " +
                                    "set @isemribul=(Select IsEmri From Otoklav_Yapilacaklar Where IsEmri=@isemri) " +
                                    "declare @stokkoduT nvarchar(50) " +
                                    "set @stokkoduT = (Select top 1 Oncelik From Vakum_Yapilacaklar Where IsEmri=@isemri) " +
                                    "if(@isemribul is null) " +
                                    "INSERT INTO Otoklav_Yapilacaklar(Kullanici,Tarih,Oncelik,IsEmri,UrunKodu,Adet) VALUES(@pKullanici,convert(varchar, getdate(), 113),@stokkoduT,@isemri,@urunkodu,@adet) " +
                                    "else if(@isemribul is not null) UPDATE Otoklav_Yapilacaklar " +
                                    "SET Adet=Adet+@adet " +
                                    "Where IsEmri=@isemri";
                                // Only the produced count is queued for the autoclave. For
                                // example, 6 produced with 2 scrap adds 6 here, while the next
                                // step takes 8 off the vacuum queue.
                                otklekle.Parameters.AddWithValue("@pIsEmri", isemrikodu);
                                otklekle.Parameters.AddWithValue("@pUretimAdedi", uretimadedi.Text);
                                otklekle.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                                otklekle.Connection = baglanti;

                                otklekle.ExecuteNonQuery();
                                baglanti.Close();
                            }
                            catch (Exception error)
                            {
                                // This step shares its error text with the queue reduction below,
                                // so the user sees the same message for a failure in either step.
                                MessageBox.Show("Proses_Yapilacaklar dan Veri Silinirken hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            if (baglanti.State == ConnectionState.Closed)
                            { baglanti.Open(); }
                            #endregion
                            #region EKLENEN_ISEMRI_ADEDIN_YAPILACAKTAN_CIKAR
                            // The queue is reduced by produced plus scrap, because scrapped pieces
                            // also leave the vacuum queue. For example, with 10 waiting, 6 + 2
                            // leaves 2. With 6 + 5 = 11, the row is left unchanged because 11 is
                            // greater than 10.
                            try
                            {
                                int fireSayisi;
                                if (String.IsNullOrWhiteSpace(fireadedi.Text))
                                {
                                    fireSayisi = 0;
                                }
                                else
                                {
                                    // Scrap is parsed as an integer here; blank or whitespace-only
                                    // text counts as zero above.
                                    fireSayisi = Convert.ToInt32(fireadedi.Text);
                                }
                                // In the batch below, !> is the T-SQL "not greater than" operator,
                                // so the update runs when produced plus scrap is at most the
                                // remaining count.
                                SqlCommand items = new SqlCommand();
                                // A row that reaches exactly 0 is deleted, either as it stood
                                // before the update or after the subtraction. A negative remaining
                                // quantity only triggers a server PRINT, which the client never
                                // shows.
                                items.CommandText = "" +
                                    "declare @isemri nvarchar(50) " +
                                    "set @isemri=@pIsEmri " +
                                    "declare @adet int " +
                                    "set @adet=@pUretimAdedi+@pFire " +
                                    "declare @varmi nvarchar(50) " +
                                    "set @varmi=(Select top 1 IsEmri from Vakum_Yapilacaklar Where IsEmri=@isemri) " +
                                    "declare @adetvarmi int " +
                                    "set @adetvarmi=(Select top 1 Adet From Vakum_Yapilacaklar Where IsEmri=@isemri) " +
                                    "declare @print nvarchar(50) " +
                                    "set @print='Sipariş Miktarından fazla bir miktar girdiniz!' " +
                                    "if(@varmi is not null and @adetvarmi>0 and @adet!>@adetvarmi) " +
                                    "begin " +
                                    "UPDATE Vakum_Yapilacaklar " +
                                    "SET Adet=(Adet-@adet) " +
                                    "WHERE IsEmri=@isemri " +
                                    "end " +
                                    "if(@varmi is not null and @adetvarmi<1 and @adetvarmi>-1) " +
                                    "begin " +
                                    "DELETE FROM Vakum_Yapilacaklar " +
                                    "Where IsEmri=@isemri " +
                                    "end " +
                                    "if(@varmi is not null and @adetvarmi<0) " +
                                    "begin " +
                                    "print @print " +
                                    "end " +
                                    "declare @sondurumadetvarmi int " +
                                    "set @sondurumadetvarmi=(Select top 1 Adet From Vakum_Yapilacaklar Where IsEmri=@isemri) " +
                                    "if(@varmi is not null and @sondurumadetvarmi=0) " +
                                    "begin " +
                                    "DELETE FROM Vakum_Yapilacaklar " +
                                    "Where IsEmri=@isemri " +
                                    "end";
                                items.Parameters.AddWithValue("@pIsEmri", isemrikodu);
                                items.Parameters.AddWithValue("@pUretimAdedi", uretimadedi.Text);
                                // @pFire is sent as an int, so the server adds it to the produced
                                // text as numbers. For example, "6" plus 2 gives 8, not "62".
                                items.Parameters.AddWithValue("@pFire", fireSayisi);
                                items.Connection = baglanti;

                                items.ExecuteNonQuery();
                                baglanti.Close();
                            }
                            catch (Exception error)
                            {
                                // After a failure here the vacuum queue may lag behind the
                                // production row, the stock and the autoclave queue, which already
                                // hold this entry.
                                MessageBox.Show("Proses_Yapilacaklar dan Veri Silinirken hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            #endregion
                        }

                        else
                        {
                            // The flag is reset so the next selected row is checked afresh.
                            mukerrer = false;
                        }
                    }

                }
                // Once, after every selected row, whether the last was saved or refused.
                #region SonEklemeHazirligi
                // The inputs are cleared only after all steps have run, whether each
                // step succeeded or not. Focus returns to the work order box for the
                // next entry.
                uretimadedi.Text = null;
                fireadedi.Text = null;
                firekodu.Text = null;
                isemri.Text = null;
                isemri.Focus();
                #endregion
                #region DataGridViewDegerCekme
                // The grid shows only today's rows, from midnight today up to midnight
                // tomorrow. The RIGHT JOIN keeps production rows even when no matching
                // IsEmri row exists.
                SqlDataAdapter vakum_uretim = new SqlDataAdapter("SELECT vakum_Uretim.Kullanici,vakum_Uretim.ID,vakum_Uretim.Tarih,vakum_Uretim.IsEmri, IsEmri.UrunKodu,vakum_Uretim.Uretim_Adedi,vakum_Uretim.Fire_Adedi,vakum_Uretim.Fire_Kodu,vakum_Uretim.UretimM2,vakum_Uretim.FireM2 FROM IsEmri RIGHT JOIN vakum_Uretim ON IsEmri.IsEmri = vakum_Uretim.IsEmri WHERE vakum_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND vakum_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", baglanti);
                DataSet vm_db = new DataSet();
                // Fill opens baglanti if it is Closed and closes it again afterwards. If an
                // earlier failure left it open, Fill leaves it open and the Close below ends it.
                vakum_uretim.Fill(vm_db, "vakum_Uretim");
                this.dataGridView1.DataSource = vm_db.Tables["vakum_Uretim"];

                // The connection is closed here so the next two adapters can open it explicitly.
                baglanti.Close();

                // Count - 1 skips the grid's trailing new-row placeholder. Any row
                // with at least one scrap piece is painted red.
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {
                    // DoEvents keeps the form responsive while rows are styled one by
                    // one.
                    Application.DoEvents();
                    // A new style is made for each row, so a row without scrap gets the default
                    // back instead of keeping an earlier colour.
                    DataGridViewCellStyle style1 = new DataGridViewCellStyle();
                    // A NULL Fire_Adedi would make Convert.ToInt32 throw here, which stops the
                    // colouring and the loading of the stock and queue grids below.
                    if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                    {
                        style1.BackColor = Color.Red;
                    }
                    dataGridView1.Rows[i].DefaultCellStyle = style1;
                }
                // The stock grid loads every vakum_Stok row, with no date filter. The RIGHT JOIN
                // keeps stock rows whose work order has no IsEmri row.
                SqlDataAdapter vakum_stok = new SqlDataAdapter("SELECT vakum_Stok.Kullanici,vakum_Stok.Tarih,vakum_Stok.IsEmri,IsEmri.UrunKodu,vakum_Stok.Adet FROM IsEmri RIGHT JOIN vakum_Stok ON IsEmri.IsEmri = vakum_Stok.IsEmri", baglanti);
                DataSet vstok_db = new DataSet();
                // The connection is opened before Fill, so Fill leaves it open and the Close after
                // it ends the session.
                baglanti.Open();
                vakum_stok.Fill(vstok_db, "vakum_Stok");
                this.dataGridView4.DataSource = vstok_db.Tables["vakum_Stok"];
                baglanti.Close();

                // The queue grid loads every Vakum_Yapilacaklar row, ordered by Oncelik, including
                // rows whose work order has no IsEmri row.
                SqlDataAdapter vkm_yapilacaklar = new SqlDataAdapter("SELECT Vakum_Yapilacaklar.Kullanici,Vakum_Yapilacaklar.Tarih,Vakum_Yapilacaklar.Oncelik,Vakum_Yapilacaklar.IsEmri,IsEmri.UrunKodu,Vakum_Yapilacaklar.Adet FROM IsEmri RIGHT JOIN Vakum_Yapilacaklar ON IsEmri.IsEmri = Vakum_Yapilacaklar.IsEmri ORDER BY Oncelik ASC", baglanti);
                DataSet ppvkyc_db = new DataSet();
                baglanti.Open();
                vkm_yapilacaklar.Fill(ppvkyc_db, "Vakum_Yapilacaklar");
                // The queue grid is rebound only after the loop over its selected rows has
                // finished, so the loop's rows do not change under it.
                this.dataGridView5.DataSource = ppvkyc_db.Tables["Vakum_Yapilacaklar"];
                baglanti.Close();

                // The priority colours are tested in order: values starting with "1"
                // are orange, values starting with "2" are yellow, and values ending
                // with "l" are red. Any other value gets the default style.
                for (int i = 0; i < dataGridView5.Rows.Count - 1; i++)
                {
                    Application.DoEvents();
                    DataGridViewCellStyle style1 = new DataGridViewCellStyle();
                    // An empty Oncelik matches none of the three tests and keeps the default
                    // style.
                    if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("1"))
                    {
                        style1.BackColor = Color.Orange;
                    }
                    else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("2"))
                    {
                        style1.BackColor = Color.Yellow;
                    }
                    else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).EndsWith("l"))
                    {
                        style1.BackColor = Color.Red;
                    }
                    dataGridView5.Rows[i].DefaultCellStyle = style1;
                }
                #endregion
            }
            else if (elilegiris.Checked == true)
            {


                // Manual entry needs a work order longer than 2 characters. Scrap count and scrap
                // code must be both filled or both empty. For example, 3 scrap with no code is
                // refused.
                if (isemri.TextLength <= 2 || (fireadedi.TextLength > 0 && firekodu.Text == "" || (fireadedi.TextLength == 0 && firekodu.Text != "")))
                {
                    // Whitespace counts as text here. A scrap box holding only a space has length
                    // 1 and then needs a scrap code, and a two-character work order is refused.
                    MessageBox.Show("Lütfen tabloya girilmesi gereken verileri boş bırakmayınız.", "Veri Girişi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // The return comes before any database access, so the typed values stay in
                    // place for correction.
                    return;
                }
                SqlConnection baglanti = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + "Mirotec Glass Factory" + ";Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                // These defaults match the grid mode. A typed work order with no queue row
                // therefore passes the quantity check against 99999, and the queue step later
                // finds no row to reduce.
                int isemriadediint = 99999;
                int uretimadediint = 99999;
                int uretimadedii = 0;

                bool mukerrer = false;

                SqlConnection conn = new
        SqlConnection();
                conn.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + "Mirotec Glass Factory" + ";Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                SqlCommand cmdd = new SqlCommand();

                cmdd.CommandText = "SELECT * FROM IsEmri Where IsEmri=@pIsEmri";
                // The typed text is used as entered, without trimming, for every lookup and write
                // in this mode.
                cmdd.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                cmdd.Connection = conn;
                cmdd.CommandType = CommandType.Text;
                conn.Open();
                SqlDataReader drre = cmdd.ExecuteReader();
                while (drre.Read())
                {
                    isemriadediint = Convert.ToInt32(drre[2]);

                }
                conn.Close();

                SqlConnection yapilacakConn = new
                    SqlConnection();
                yapilacakConn.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + "Mirotec Glass Factory" + ";Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                SqlCommand cmd = new SqlCommand();

                cmd.CommandText = "SELECT * FROM Vakum_Yapilacaklar Where IsEmri=@pIsEmri";
                cmd.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                cmd.Connection = yapilacakConn;
                cmd.CommandType = CommandType.Text;
                yapilacakConn.Open();
                SqlDataReader drr = cmd.ExecuteReader();
                while (drr.Read())
                {
                    uretimadediint = Convert.ToInt32(drr[6]);

                }
                yapilacakConn.Close();

                SqlConnection uretimConn = new
                    SqlConnection();
                uretimConn.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + "Mirotec Glass Factory" + ";Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                SqlCommand cmmd = new SqlCommand();

                cmmd.CommandText = "SELECT * FROM Vakum_Uretim Where IsEmri=@pIsEmri";
                cmmd.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                cmmd.Connection = uretimConn;
                cmmd.CommandType = CommandType.Text;
                uretimConn.Open();
                SqlDataReader uretimOkuyucu = cmmd.ExecuteReader();
                while (uretimOkuyucu.Read())
                {
                    uretimadedii = uretimadedii + Convert.ToInt32(uretimOkuyucu[5]);

                }
                uretimConn.Close();



                // This is the same blocking check as in the grid mode, against the remaining
                // quantity for the typed work order.
                if (!String.IsNullOrWhiteSpace(uretimadedi.Text) && Convert.ToInt32(uretimadedi.Text) + (int.TryParse(fireadedi.Text, out int girilenFire) ? girilenFire : 0) > uretimadediint)
                {
                    // A refused manual entry keeps every typed value, because the clearing and
                    // reload below run only when mukerrer stays false.
                    mukerrer = true;
                    MessageBox.Show("Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = " + uretimadediint, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // This check only warns and logs; codes starting with "D" skip the message box but
                // are still logged.
                if (uretimadedii > isemriadediint)
                {
                    // StartsWith is case-sensitive here, so a typed code starting with a lowercase
                    // "d" still gets the message box.
                    if (!isemri.Text.StartsWith("D"))
                    {
                        MessageBox.Show("Toplamda üretilmesi gerekenden fazla üretim yapıldı. Lütfen yetkililere bu durumu bildirin." +
                            "\n\n İş Emri adedi (Toplamda üretilmesi gereken adet) = " + isemriadediint +
                            "\n\n Toplamda üretilen adet = " + uretimadedii,
                "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    SqlConnection fazlaUretimLogBaglanti = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + "Yonerge" + ";Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                    if (fazlaUretimLogBaglanti.State == ConnectionState.Open)
                    {
                        fazlaUretimLogBaglanti.Close();
                    }
                    SqlCommand fazlaUretimLog = new SqlCommand();

                    fazlaUretimLog.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Toplamda üretilmesi gerekenden fazla üretim yapıldı. İş Emri adedi =  " + isemriadediint + "  Toplamda üretilen adet = " + uretimadedii + "',convert(varchar, getdate(), 113))";
                    fazlaUretimLog.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                    fazlaUretimLog.Connection = fazlaUretimLogBaglanti; if (fazlaUretimLogBaglanti.State == ConnectionState.Closed)
                    { fazlaUretimLogBaglanti.Open(); }
                    fazlaUretimLog.ExecuteNonQuery();
                    fazlaUretimLogBaglanti.Close();
                }
                // The manual path repeats the same sequence of steps: production row, vacuum
                // stock, PVB stock, autoclave queue, vacuum queue.
                if (mukerrer == false)
                {
                    if (baglanti.State == ConnectionState.Closed)
                    { baglanti.Open(); }

                    // Here uretimEklendi is tested after the catch rather than inside it. A failed
                    // production insert still ends the handler, now by return.
                    bool uretimEklendi = false;
                    #region Manuel_Eleman_Girisi
                    try
                    {
                        double fireadet;

                        if (fireadedi.Text == "" || fireadedi.Text == " ")
                        {
                            fireadet = 0;
                        }
                        else
                        {
                            fireadet = Convert.ToDouble(fireadedi.Text);
                        }
                        double uretimadet;
                        if (uretimadedi.Text == "" || uretimadedi.Text == " ")
                        {
                            uretimadedi.Text = "0";
                            uretimadet = 0;
                        }
                        else
                        {
                            uretimadet = Convert.ToDouble(uretimadedi.Text);
                        }
                        DateTime Tarih = DateTime.Now;
                        SqlCommand ekle = new SqlCommand();
                        // Without checkBox1, the product code comes from the IsEmri row of the
                        // typed work order.
                        if (!checkBox1.Checked)
                        {
                            // Without checkBox1, a typed work order with no IsEmri row gives a
                            // NULL product code. The area and both M2 values are then NULL, but
                            // the row is still inserted.
                            ekle.CommandText = "declare @isemri nvarchar(max) set @isemri = @pIsEmri " +
                                "declare @urunkodu nvarchar(max) set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri=@isemri) " +
                            "declare @iccam_en float set @iccam_en = (Select IcCam_En From CamOzellikleri Where CamKodu=@urunkodu) " +
                            "declare @iccam_boy float set @iccam_boy = (Select IcCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) " +
                            "declare @discam_en float set @discam_en = (Select DisCam_En From CamOzellikleri Where CamKodu=@urunkodu) " +
                            "declare @discam_boy float set @discam_boy = (Select DisCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) " +
                            "declare @m2 float set @m2 = ((@discam_boy*@discam_en)/1000000) " +
                            "declare @toplamuretimm2 float set @toplamuretimm2 = (@pUretimAdet*@m2) " +
                            "declare @toplamfirem2 float set @toplamfirem2 = (@pFireAdet*@m2) " +
                            "INSERT INTO vakum_Uretim (Kullanici,Tarih, IsEmri, UrunKodu, Uretim_Adedi, Fire_Adedi, Fire_Kodu,UretimM2,FireM2) VALUES (@pKullanici,convert(varchar, getdate(), 113),@isemri, @urunkodu, @pUretimAdedi, @pFireAdedi, @pFireKodu,@toplamuretimm2,@toplamfirem2)";
                        }
                        else if (checkBox1.Checked)
                        {
                            // With checkBox1, the typed text is used directly as the product code
                            // and is stored as both IsEmri and UrunKodu. The area is looked up
                            // with that text.
                            ekle.CommandText = "declare @urunkodu nvarchar(max) set @urunkodu = @pIsEmri " +
            "declare @iccam_en float set @iccam_en = (Select IcCam_En From CamOzellikleri Where CamKodu=@urunkodu) " +
            "declare @iccam_boy float set @iccam_boy = (Select IcCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) " +
            "declare @discam_en float set @discam_en = (Select DisCam_En From CamOzellikleri Where CamKodu=@urunkodu) " +
            "declare @discam_boy float set @discam_boy = (Select DisCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) " +
            "declare @m2 float set @m2 = ((@discam_boy*@discam_en)/1000000) " +
            "declare @toplamuretimm2 float set @toplamuretimm2 = (@pUretimAdet*@m2) " +
            "declare @toplamfirem2 float set @toplamfirem2 = (@pFireAdet*@m2) " +
            "INSERT INTO vakum_Uretim (Kullanici,Tarih, IsEmri, UrunKodu, Uretim_Adedi, Fire_Adedi, Fire_Kodu,UretimM2,FireM2) VALUES (@pKullanici,convert(varchar, getdate(), 113),@pIsEmri,@pIsEmri, @pUretimAdedi, @pFireAdedi, @pFireKodu,@toplamuretimm2,@toplamfirem2)";
                        }
                        ekle.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                        ekle.Parameters.AddWithValue("@pUretimAdet", uretimadet);
                        ekle.Parameters.AddWithValue("@pFireAdet", fireadet);
                        ekle.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                        ekle.Parameters.AddWithValue("@pUretimAdedi", uretimadedi.Text);
                        ekle.Parameters.AddWithValue("@pFireAdedi", fireadedi.Text);
                        ekle.Parameters.AddWithValue("@pFireKodu", firekodu.Text);
                        ekle.Connection = baglanti;

                        ekle.ExecuteNonQuery();
                        uretimEklendi = true;
                        baglanti.Close();
                        // The success message appears before the LOGGER and Monitor inserts. A
                        // failure in the log then brings up the error message after it, although
                        // the row is stored.
                        MessageBox.Show("Veri Tabloya Eklendi.");
                        SqlConnection baglantisidbd = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + "Yonerge" + ";Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (baglantisidbd.State == ConnectionState.Open)
                        {
                            baglantisidbd.Close();
                        }
                        SqlCommand loggidbd = new SqlCommand();

                        loggidbd.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Vakum_Uretime veri girişi yapıldı. İş Emri=' + @pIsEmri + ' ',convert(varchar, getdate(), 113))";
                        loggidbd.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                        loggidbd.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                        loggidbd.Connection = baglantisidbd; if (baglantisidbd.State == ConnectionState.Closed)
                        { baglantisidbd.Open(); }
                        loggidbd.ExecuteNonQuery();
                        baglantisidbd.Close();
                        if (baglanti.State == ConnectionState.Closed)
                        { baglanti.Open(); }
                        // A failed Monitor insert is ignored, as in the grid mode.
                        try
                        {
                            SqlCommand monitorEkle = new SqlCommand();
                            monitorEkle.CommandText = "INSERT INTO Monitor(Monitor) Values('Vakum (' + @pKullanici + ') - ' + @pIsEmri + ' / '+@urunkodu+' / Üretim ad. : ' + @pUretimAdedi + ' / Fire ad. : ' + @pFireAdedi)";
                            monitorEkle.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                            monitorEkle.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                            monitorEkle.Parameters.AddWithValue("@pUretimAdedi", uretimadedi.Text);
                            monitorEkle.Parameters.AddWithValue("@pFireAdedi", fireadedi.Text);
                            monitorEkle.Connection = baglanti;
                            // The line names the product as @urunkodu, which this command must be given.
                            var komutUrunKodu = new SqlCommand("SELECT UrunKodu FROM IsEmri WHERE IsEmri=@pIsEmri", baglanti);
                            // ExecuteScalar returns null when IsEmri has no such row, and
                            // Convert.ToString turns that into an empty string. With checkBox1 the
                            // typed product code usually matches no work order, so the Monitor
                            // line then shows no product.
                            komutUrunKodu.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                            // The product parameter is added before ExecuteNonQuery, so the lookup
                            // runs on the same open baglanti just ahead of the Monitor insert.
                            monitorEkle.Parameters.AddWithValue("@urunkodu", Convert.ToString(komutUrunKodu.ExecuteScalar()));

                            monitorEkle.ExecuteNonQuery();
                            // If either Monitor command throws, this Close is skipped and the
                            // stock step finds baglanti open.
                            baglanti.Close();
                        }
                        catch
                        {
                        }
                    }
                    catch (Exception error)
                    {
                        // As in grid mode, this catch covers the production insert, the success
                        // log and the reopen before Monitor. uretimEklendi, tested after it,
                        // decides whether to go on.
                        MessageBox.Show("Veri eklenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        SqlConnection baglantisidb2bd = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + "Yonerge" + ";Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (baglantisidb2bd.State == ConnectionState.Open)
                        {
                            baglantisidb2bd.Close();
                        }
                        SqlCommand loggidb2d = new SqlCommand();

                        loggidb2d.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Vakum_Uretime veri eklerken sorun oluştu.',convert(varchar, getdate(), 113))";
                        loggidb2d.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                        loggidb2d.Connection = baglantisidb2bd; if (baglantisidb2bd.State == ConnectionState.Closed)
                        { baglantisidb2bd.Open(); }
                        loggidb2d.ExecuteNonQuery();
                        baglantisidb2bd.Close();
                    }
                    #endregion
                    // Returning here skips the input clearing and the grid reload, so the typed
                    // values remain for a retry after a failed insert.
                    if (!uretimEklendi) { baglanti.Close(); return; }
                    #region VAKUM_STOK_EKLE/GUNCELLE
                    // Vacuum stock is kept at one row per work order: insert on the first entry,
                    // add on later ones.
                    if (baglanti.State == ConnectionState.Closed)
                    { baglanti.Open(); }
                    try
                    {
                        DateTime Tarih = DateTime.Now;
                        // With checkBox1 this step still looks up UrunKodu in IsEmri by the typed
                        // text. Unless that text also names a work order, the vakum_Stok row gets
                        // a NULL product code.
                        SqlCommand otmtkekle = new SqlCommand();
                        otmtkekle.CommandText = ""
                                       + "declare @urunkodu nvarchar(MAX) "
                                       + "set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri = @pIsEmri) "
                                       + "declare @isemriara nvarchar(20) "
                                       + "set @isemriara=@pIsEmri "
                                       + "declare @adet nvarchar(20) "
                                       + "set @adet=@pUretimAdedi "
                                       + "declare @isemribul nvarchar(20) "
                                        + "set @isemribul=(Select TOP 1 IsEmri From vakum_Stok Where IsEmri=@isemriara) "
                                        + "IF(@isemribul is null) "
                                        + "begin "
                                       + "INSERT INTO vakum_Stok (Kullanici,Tarih, IsEmri ,UrunKodu ,Adet) VALUES (@pKullanici,convert(varchar, getdate(), 113),@isemriara,@urunkodu,@adet) "
                                       + "end "
                                        + "IF(@isemribul=@isemriara) "
                                       + "begin "
                                       + "UPDATE vakum_Stok SET Adet=(Adet+@adet) where IsEmri=@isemriara "
                                       + "end "
                                       + "";
                        // The stock row is keyed by the typed text. With checkBox1 that is the
                        // product code, so stock for such entries collects under that code.
                        otmtkekle.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                        otmtkekle.Parameters.AddWithValue("@pUretimAdedi", uretimadedi.Text);
                        otmtkekle.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                        otmtkekle.Connection = baglanti;

                        otmtkekle.ExecuteNonQuery();
                        baglanti.Close();
                        SqlConnection baglantisidbd = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + "Yonerge" + ";Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (baglantisidbd.State == ConnectionState.Open)
                        {
                            baglantisidbd.Close();
                        }
                        SqlCommand loggidbd = new SqlCommand();

                        loggidbd.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Vakum_Stoka veri eklendi. İş Emri = ' + @pIsEmri,convert(varchar, getdate(), 113))";
                        loggidbd.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                        loggidbd.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                        loggidbd.Connection = baglantisidbd; if (baglantisidbd.State == ConnectionState.Closed)
                        { baglantisidbd.Open(); }
                        loggidbd.ExecuteNonQuery();
                        baglantisidbd.Close();
                    }
                    catch (Exception error)
                    {
                        // A stock failure is reported and logged, and the PVB, autoclave and queue
                        // steps still run.
                        MessageBox.Show("Veri eklenirken sürdürülen Stok ekleme/güncelleme işleminde hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        SqlConnection baglantisidb2bd = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + "Yonerge" + ";Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (baglantisidb2bd.State == ConnectionState.Open)
                        {
                            baglantisidb2bd.Close();
                        }
                        SqlCommand loggidb2d = new SqlCommand();

                        loggidb2d.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Vakum_Stoka veri eklenirken/güncellenirken sorun oluştu.',convert(varchar, getdate(), 113))";
                        loggidb2d.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                        loggidb2d.Connection = baglantisidb2bd; if (baglantisidb2bd.State == ConnectionState.Closed)
                        { baglantisidb2bd.Open(); }
                        loggidb2d.ExecuteNonQuery();
                        baglantisidb2bd.Close();
                    }

                    // The connection is reopened only when Closed; a failure in the stock block
                    // may have left it open.
                    if (baglanti.State == ConnectionState.Closed)
                    { baglanti.Open(); }
                    #endregion
                    #region PVB_STOK_CIKART
                    // PVB stock is reduced by the produced count. Rows that reach zero or below
                    // are deleted, and a missing row changes nothing.
                    try
                    {
                        // This is the same subtraction as in grid mode. For example, stock 3 with
                        // 3 produced reaches 0, and the second check deletes the row.
                        SqlCommand itemsil = new SqlCommand();
                        itemsil.CommandText = "" +
                            "declare @isemri nvarchar(50) " +
                            "set @isemri = @pIsEmri " +
                            "declare @isemribul nvarchar(50) " +
                            "set @isemribul = (Select IsEmri From Pvb_Stok Where IsEmri=@isemri) " +
                            "declare @adet int " +
                            "set @adet = @pUretimAdedi " +
                            "declare @adetbul int " +
                            "set @adetbul = (Select Adet From Pvb_Stok Where IsEmri=@isemri) " +
                            "if(@adetbul>0) " +
                            "begin " +
                            "UPDATE Pvb_Stok " +
                            "Set Adet=Adet-@adet " +
                            "Where IsEmri=@isemri end " +
                            "if(@adetbul<=0) " +
                            "begin " +
                            "DELETE FROM Pvb_Stok " +
                            "Where IsEmri=@isemri end " +
                            "declare @adetbulnow int " +
                            "set @adetbulnow = (Select Adet From Pvb_Stok Where IsEmri=@isemri) " +
                            "if(@adetbulnow<=0) " +
                            "begin " +
                            "DELETE FROM Pvb_Stok " +
                            "Where IsEmri=@isemri " +
                            "end";
                        // Only the produced text is passed; scrap does not reduce PVB stock in
                        // this mode either.
                        itemsil.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                        itemsil.Parameters.AddWithValue("@pUretimAdedi", uretimadedi.Text);
                        itemsil.Connection = baglanti;

                        itemsil.ExecuteNonQuery();
                        baglanti.Close();
                    }
                    catch (Exception error)
                    {
                        // As in grid mode, a PVB failure only shows a message and writes no LOGGER
                        // row.
                        MessageBox.Show("Önceki Prosesten Veri Silinirken hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (baglanti.State == ConnectionState.Closed)
                    { baglanti.Open(); }
                    #endregion
                    #region OTOKLAV_YAPILACAKLARE_EKLE
                    // This must precede the vacuum queue reduction, since it reads Oncelik from
                    // the row that may be deleted next.
                    try
                    {
                        // A typed work order with no vacuum queue row still gets an autoclave row,
                        // inserted with a NULL Oncelik and the produced count.
                        SqlCommand otklekle = new SqlCommand();
                        otklekle.CommandText = "" +
                            "declare @urunkodu nvarchar(MAX) " +
                            "set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri = @pIsEmri) " +
                            "declare @isemri nvarchar(50) " +
                            "set @isemri = @pIsEmri " +
                            "declare @adet int " +
                            "set @adet = @pUretimAdedi " +
                            "declare @isemribul nvarchar(50) " +
                            "set @isemribul=(Select IsEmri From Otoklav_Yapilacaklar Where IsEmri=@isemri) " +
                            "declare @stokkoduT nvarchar(50) " +
                            "set @stokkoduT = (Select top 1 Oncelik From Vakum_Yapilacaklar Where IsEmri=@isemri) " +
                            "if(@isemribul is null) " +
                            "INSERT INTO Otoklav_Yapilacaklar(Kullanici,Tarih,Oncelik,IsEmri,UrunKodu,Adet) VALUES(@pKullanici,convert(varchar, getdate(), 113),@stokkoduT,@isemri,@urunkodu,@adet) " +
                            "else if(@isemribul is not null) UPDATE Otoklav_Yapilacaklar " +
                            "SET Adet=Adet+@adet " +
                            "Where IsEmri=@isemri";
                        // The typed text keys the autoclave queue. With checkBox1 the product code
                        // lookup from IsEmri may return NULL, as in the stock step.
                        otklekle.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                        otklekle.Parameters.AddWithValue("@pUretimAdedi", uretimadedi.Text);
                        otklekle.Parameters.AddWithValue("@pKullanici", kullanici ?? "");
                        otklekle.Connection = baglanti;

                        otklekle.ExecuteNonQuery();
                        baglanti.Close();
                    }
                    catch (Exception error)
                    {
                        // This message text is the same as the queue step's, so the two failures
                        // cannot be told apart on screen.
                        MessageBox.Show("Proses_Yapilacaklar dan Veri Silinirken hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (baglanti.State == ConnectionState.Closed)
                    { baglanti.Open(); }
                    #endregion
                    #region EKLENEN_ISEMRI_ADEDIN_YAPILACAKTAN_CIKAR
                    // Produced plus scrap is taken off the vacuum queue only if it does not exceed
                    // the remaining count. A row at exactly 0 is then removed.
                    try
                    {
                        int fireSayisi;
                        if (String.IsNullOrWhiteSpace(fireadedi.Text))
                        {
                            fireSayisi = 0;
                        }
                        else
                        {
                            fireSayisi = Convert.ToInt32(fireadedi.Text);
                        }
                        SqlCommand items = new SqlCommand();
                        items.CommandText = "" +
                            "declare @isemri nvarchar(50) " +
                            "set @isemri=@pIsEmri " +
                            "declare @adet int " +
                            "set @adet=@pUretimAdedi+@pFire " +
                            "declare @varmi nvarchar(50) " +
                            "set @varmi=(Select top 1 IsEmri from Vakum_Yapilacaklar Where IsEmri=@isemri) " +
                            "declare @adetvarmi int " +
                            "set @adetvarmi=(Select top 1 Adet From Vakum_Yapilacaklar Where IsEmri=@isemri) " +
                            "declare @print nvarchar(50) " +
                            "set @print='Sipariş Miktarından fazla bir miktar girdiniz!' " +
                            "if(@varmi is not null and @adetvarmi>0 and @adet!>@adetvarmi) " +
                            "begin " +
                            "UPDATE Vakum_Yapilacaklar " +
                            "SET Adet=(Adet-@adet) " +
                            "WHERE IsEmri=@isemri " +
                            "end " +
                            "if(@varmi is not null and @adetvarmi<1 and @adetvarmi>-1) " +
                            "begin " +
                            "DELETE FROM Vakum_Yapilacaklar " +
                            "Where IsEmri=@isemri " +
                            "end " +
                            "if(@varmi is not null and @adetvarmi<0) " +
                            "begin " +
                            "print @print " +
                            "end " +
                            "declare @sondurumadetvarmi int " +
                            "set @sondurumadetvarmi=(Select top 1 Adet From Vakum_Yapilacaklar Where IsEmri=@isemri) " +
                            "if(@varmi is not null and @sondurumadetvarmi=0) " +
                            "begin " +
                            "DELETE FROM Vakum_Yapilacaklar " +
                            "Where IsEmri=@isemri " +
                            "end";
                        items.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                        items.Parameters.AddWithValue("@pUretimAdedi", uretimadedi.Text);
                        // Scrap goes as an int, so it is added to the produced text as a number on
                        // the server.
                        items.Parameters.AddWithValue("@pFire", fireSayisi);
                        items.Connection = baglanti;

                        items.ExecuteNonQuery();
                        baglanti.Close();
                    }
                    catch (Exception error)
                    {
                        // After a failure here, the vacuum queue may lag behind the tables already
                        // updated for this entry.
                        MessageBox.Show("Proses_Yapilacaklar dan Veri Silinirken hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    #endregion
                    #region SonEklemeHazirligi
                    // The inputs are cleared after all steps, whether each succeeded or not.
                    uretimadedi.Text = null;
                    // The clearing and reload stay inside the save branch. A failed production
                    // insert returns before reaching here, so only an accepted entry clears the
                    // form.
                    fireadedi.Text = null;
                    firekodu.Text = null;
                    isemri.Text = null;
                    isemri.Focus();
                    #endregion
                    #region DataGridViewDegerCekme
                    // Only today's production rows are shown, newest ID first.
                    SqlDataAdapter vakum_uretim = new SqlDataAdapter("SELECT vakum_Uretim.Kullanici,vakum_Uretim.ID,vakum_Uretim.Tarih,vakum_Uretim.IsEmri, IsEmri.UrunKodu,vakum_Uretim.Uretim_Adedi,vakum_Uretim.Fire_Adedi,vakum_Uretim.Fire_Kodu,vakum_Uretim.UretimM2,vakum_Uretim.FireM2 FROM IsEmri RIGHT JOIN vakum_Uretim ON IsEmri.IsEmri = vakum_Uretim.IsEmri WHERE vakum_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND vakum_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", baglanti);
                    DataSet vm_db = new DataSet();
                    // Fill reuses baglanti as it finds it: it opens and closes it itself when
                    // Closed, or leaves it open for the Close below.
                    vakum_uretim.Fill(vm_db, "vakum_Uretim");
                    this.dataGridView1.DataSource = vm_db.Tables["vakum_Uretim"];

                    baglanti.Close();

                    // The last grid row is the new-row placeholder and is skipped. Rows with scrap
                    // are red.
                    for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                    {
                        Application.DoEvents();
                        DataGridViewCellStyle style1 = new DataGridViewCellStyle();
                        // A NULL Fire_Adedi would make Convert.ToInt32 throw here and stop the
                        // remaining grid loads.
                        if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                        {
                            style1.BackColor = Color.Red;
                        }
                        dataGridView1.Rows[i].DefaultCellStyle = style1;
                    }
                    // As in grid mode, the stock grid loads every vakum_Stok row with no date
                    // filter.
                    SqlDataAdapter vakum_stok = new SqlDataAdapter("SELECT vakum_Stok.Kullanici,vakum_Stok.Tarih,vakum_Stok.IsEmri,IsEmri.UrunKodu,vakum_Stok.Adet FROM IsEmri RIGHT JOIN vakum_Stok ON IsEmri.IsEmri = vakum_Stok.IsEmri", baglanti);
                    DataSet vstok_db = new DataSet();
                    baglanti.Open();
                    vakum_stok.Fill(vstok_db, "vakum_Stok");
                    this.dataGridView4.DataSource = vstok_db.Tables["vakum_Stok"];
                    baglanti.Close();

                    // The queue grid reloads every Vakum_Yapilacaklar row ordered by Oncelik, so
                    // the typed work order's reduced or deleted row shows at once.
                    SqlDataAdapter vkm_yapilacaklar = new SqlDataAdapter("SELECT Vakum_Yapilacaklar.Kullanici,Vakum_Yapilacaklar.Tarih,Vakum_Yapilacaklar.Oncelik,Vakum_Yapilacaklar.IsEmri,IsEmri.UrunKodu,Vakum_Yapilacaklar.Adet FROM IsEmri RIGHT JOIN Vakum_Yapilacaklar ON IsEmri.IsEmri = Vakum_Yapilacaklar.IsEmri ORDER BY Oncelik ASC", baglanti);
                    DataSet ppvkyc_db = new DataSet();
                    baglanti.Open();
                    vkm_yapilacaklar.Fill(ppvkyc_db, "Vakum_Yapilacaklar");
                    this.dataGridView5.DataSource = ppvkyc_db.Tables["Vakum_Yapilacaklar"];
                    baglanti.Close();

                    // Priorities starting with "1" are orange, those starting with "2" yellow, and
                    // those ending in "l" red.
                    for (int i = 0; i < dataGridView5.Rows.Count - 1; i++)
                    {
                        Application.DoEvents();
                        DataGridViewCellStyle style1 = new DataGridViewCellStyle();
                        // The colour tests run in the same order as in grid mode; an empty Oncelik
                        // keeps the default style.
                        if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("1"))
                        {
                            style1.BackColor = Color.Orange;
                        }
                        else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("2"))
                        {
                            style1.BackColor = Color.Yellow;
                        }
                        else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).EndsWith("l"))
                        {
                            style1.BackColor = Color.Red;
                        }
                        dataGridView5.Rows[i].DefaultCellStyle = style1;
                    }
                    #endregion
                }

                else
                {
                    // The flag is reset after a rejected entry.
                    mukerrer = false;
                }
            }
            #endregion
        }
        #endregion
    }
}
