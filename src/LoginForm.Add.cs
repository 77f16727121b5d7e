/*
 * Records a PVB production entry and moves the affected pieces through the factory's SQL Server
 * tables. The work order comes either from the selected rows of the PVB to-do grid or from a work
 * order typed into the form. For each work order it reads the ordered, remaining and already
 * produced quantities, refuses output plus scrap above the remaining amount, and logs
 * overproduction. It then writes the production row and, only if that insert returns, runs the
 * stock, earlier-step, vacuum-queue and to-do updates as separate batches with no shared
 * transaction. The form's text boxes are the shared state: every step rereads them, one step
 * rewrites blank output as "0", and they are cleared near the end. Write steps share one
 * connection that each step reopens when needed, while lookups and LOGGER entries open short-lived
 * connections of their own.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class LoginForm : Form
    {
        /// <summary>
        /// Handles the add button for two entry modes: rows picked from the PVB to-do grid
        /// (dataGridView5) when otomatik is checked, or a work order typed into isemri when
        /// elilegiris is checked. If neither is checked, nothing runs. Both paths follow the same
        /// order: check quantities, insert the production row, add to Pvb_Stok, take from the
        /// earlier step's stock, queue Vakum_Yapilacaklar, reduce Pvb_Yapilacaklar, clear inputs
        /// and reload the grids.
        /// </summary>
        private void EkleButon_Click_1(object sender, EventArgs e)
        {
            // camtipi is read once at the start, before the fields are cleared further down. Only
            // the typed-entry insert sends it; the grid path takes the glass type from
            // CamOzellikleri instead.
            string camtipi = duzlamine.Text;
            // The typed path is an else-if, so when both otomatik and elilegiris are checked only
            // this grid path runs. When neither is checked, the click does nothing at all, not
            // even a grid reload.
            if (otomatik.Checked == true)
            {
                // Each selected row runs the whole sequence on its own, with the same input boxes;
                // they are cleared and the grids reloaded after the loop.
                SqlConnection connection2 = new SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                // With no row selected the loop body never runs, but the inputs are still cleared
                // and all three grids reloaded below. dataGridView5 is rebound only after the
                // loop, so the selection being walked here is not replaced while rows are still
                // being processed.
                foreach (DataGridViewRow selectdatagrid in dataGridView5.SelectedRows)
                {
                    if (selectdatagrid.Selected == true)
                    {
                        // Clearing isemri here makes the grid selection the only source of the
                        // work order on this path.
                        isemri.Text = null;
                        // Cell 3 holds IsEmri and cell 4 holds ID, in the column order of the
                        // Pvb_Yapilacaklar grid query further down. Reordering that SELECT moves
                        // these indexes.
                        string selectisemri = Convert.ToString(selectdatagrid.Cells[3].Value);
                        // This path never shows the user the cell 4 value. It only goes into the
                        // Monitor line further down, and every query and update keys on the work
                        // order text from cell 3. In the to-do grid query at the end of this
                        // handler, position 4 holds IsEmri.UrunKodu.
                        string selectid = Convert.ToString(selectdatagrid.Cells[4].Value);

                        // The 99999 starting values stand in when no row is found. The limit
                        // checks then pass unless the entered quantity is at least that large.
                        int iemriadedi = 99999;
                        int yapilacaksiparisadedi = 99999;
                        // The sum starts at 0, so a work order with no earlier production rows
                        // totals 0. The overproduction warning below then cannot fire for it.
                        int toplamuretilenadet = 0;
                        // problemvarmi is declared inside the loop, so it starts false for every
                        // selected row. A row refused by the limit check does not block the rows
                        // after it.
                        bool problemvarmi = false;
                        SqlConnection DbConnection = new SqlConnection();
                        // Each lookup builds its own connection to the Mirotec Glass Factory
                        // catalog with the process account from AnaForm. connection2 uses the same
                        // server, catalog and account but is kept for the write steps and grid
                        // reloads.
                        DbConnection.ConnectionString = @"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                        SqlCommand DbCommand = new SqlCommand();
                        DbCommand.CommandText = "SELECT * FROM IsEmri Where IsEmri=@pIsEmri";
                        DbCommand.Parameters.AddWithValue("@pIsEmri", selectisemri);
                        DbCommand.Connection = DbConnection;
                        DbCommand.CommandType = CommandType.Text;
                        // This Open, and the two lookups after it, sit outside any try. If the
                        // server cannot be reached, the exception leaves the handler before any
                        // check or save, and no message from this code is shown.
                        DbConnection.Open();
                        SqlDataReader dr = DbCommand.ExecuteReader();
                        // Column 2 of IsEmri is read by position, as the ordered quantity. If
                        // several rows match, the last one read wins.
                        while (dr.Read()) { iemriadedi = Convert.ToInt32(dr[2]); }
                        DbConnection.Close();

                        SqlConnection DbConnectiond = new SqlConnection();
                        DbConnectiond.ConnectionString = @"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                        SqlCommand DbCommandd = new SqlCommand();
                        // Pvb_Yapilacaklar is this step's to-do list. Its remaining quantity
                        // becomes the upper limit that output plus scrap is compared against in
                        // the check below.
                        DbCommandd.CommandText = "SELECT * FROM Pvb_Yapilacaklar Where IsEmri=@pIsEmri";
                        DbCommandd.Parameters.AddWithValue("@pIsEmri", selectisemri);
                        DbCommandd.Connection = DbConnectiond;
                        DbCommandd.CommandType = CommandType.Text;
                        DbConnectiond.Open();
                        SqlDataReader dd = DbCommandd.ExecuteReader();
                        // Column 6 of Pvb_Yapilacaklar is read by position as the remaining
                        // quantity to be made at this step. A change to the table's column order
                        // changes what is compared.
                        while (dd.Read()) { yapilacaksiparisadedi = Convert.ToInt32(dd[6]); }
                        DbConnectiond.Close();

                        SqlConnection DbConnection3 = new SqlConnection();
                        DbConnection3.ConnectionString = @"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                        SqlCommand DbCommand3 = new SqlCommand();
                        // Every entry saved through this handler adds one Pvb_Uretim row for its
                        // work order. Summing the matching rows therefore gives everything
                        // recorded for the order so far.
                        DbCommand3.CommandText = "SELECT * FROM Pvb_Uretim Where IsEmri=@pIsEmri";
                        DbCommand3.Parameters.AddWithValue("@pIsEmri", selectisemri);
                        DbCommand3.Connection = DbConnection3;
                        DbCommand3.CommandType = CommandType.Text;
                        DbConnection3.Open();
                        SqlDataReader dr3 = DbCommand3.ExecuteReader();
                        // Column 9 of Pvb_Uretim is summed over every earlier production row for
                        // this work order, matching Uretim_Adedi's position in the insert's column
                        // list. The row being entered now is not included yet.
                        while (dr3.Read()) { toplamuretilenadet = toplamuretilenadet + Convert.ToInt32(dr3[9]); }
                        DbConnection3.Close();

                        //Yapılmak İstenilenden Fazla Üretim Yapmaya Çalıştığında Uyarı Ver
                        if (!String.IsNullOrWhiteSpace(uretimadedi.Text) && Convert.ToInt32(uretimadedi.Text) + (int.TryParse(fireadedi.Text, out int girilenFire) ? girilenFire : 0) > yapilacaksiparisadedi)
                        {
                            // This is the only check that stops the save; a blank count skips it.
                            // Output plus scrap is compared, as the to-do step takes off both;
                            // blank or non-numeric scrap counts 0 here. Other non-numeric output
                            // throws in Convert.ToInt32 above, with no catch at that point, so the
                            // handler ends before anything is written.
                            problemvarmi = true;
                            MessageBox.Show("Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = " + yapilacaksiparisadedi, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        //Çok Fazla Üretim Yapınca Log Raporuna kaydet ve toplam adedi kullanıcıya göster
                        if (toplamuretilenadet > iemriadedi)
                        {
                            // Work orders starting with "D" skip the warning box but are still
                            // logged below.
                            if (!selectisemri.StartsWith("D"))
                            {
                                // For example, with an order quantity of 100 and earlier entries
                                // of 60 and 50, the total of 110 exceeds 100, so the box and the
                                // log entry follow. A total of exactly 100 triggers neither.
                                MessageBox.Show("Toplamda üretilmesi gerekenden fazla üretim yapıldı. Lütfen yetkililere bu durumu bildirin.\n\n İş Emri adedi (Toplamda üretilmesi gereken adet) = " + iemriadedi + "\n\n Toplamda üretilen adet = " + toplamuretilenadet, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                            // The log connection opens the Yonerge catalog with the other account,
                            // and the INSERT names the LOGGER table with a three-part name. That
                            // account therefore needs rights in both databases.
                            SqlConnection connection7 = new SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            // The two quantities are ints built into the SQL text. Only the user
                            // goes in as a parameter.
                            string logsorgu = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Toplamda üretilmesi gerekenden fazla üretim yapıldı. İş Emri adedi =  " + iemriadedi + "  Toplamda üretilen adet = " + toplamuretilenadet + "',convert(varchar, getdate(), 113))";
                            SqlCommand MyCommand7 = new SqlCommand(logsorgu, connection7);
                            MyCommand7.Parameters.AddWithValue("@pKullanici", Convert.ToString(kullanici));
                            if (connection7.State == System.Data.ConnectionState.Open) { connection7.Close(); }
                            connection7.Open();
                            // This log insert is outside any try. If it throws, the exception
                            // leaves the handler: this row is not saved, later selected rows are
                            // not processed, and the inputs and grids are left as they were.
                            MyCommand7.ExecuteNonQuery();
                            connection7.Close();
                        }

                        //problemvarmi false ise bütün işlemleri gerçekleştir
                        if (problemvarmi == false)
                        {
                            // connection2 is opened and closed around each step, and every step
                            // reopens it if it is closed. That lets each step after the production
                            // row run even when an earlier one failed with the connection left open
                            // or closed.
                            if (connection2.State == System.Data.ConnectionState.Closed) { connection2.Open(); }
                            // The flag is set only after the Pvb_Uretim insert returns. If
                            // something later in the same try throws, such as the success log, the
                            // error box and failure log still appear, but the flag stays true and
                            // the stock and queue steps still run.
                            bool uretimEklendi = false;

                            try
                            {
                                // These doubles only feed the m² expressions built into the SQL
                                // text. The stored Uretim_Adedi and Fire_Adedi come from the text
                                // parameters instead.
                                double fireadedivarmi, uretimadedivarmi;
                                // A blank or single-space scrap count counts as 0 for the m²
                                // figure. The raw text is still sent as @pFire below.
                                if (fireadedi.Text == "" || fireadedi.Text == " ")
                                {
                                    fireadedivarmi = 0;
                                }
                                else
                                {
                                    // Non-numeric scrap throws here, inside the try. The catch
                                    // then logs the failure, and the flag check after it skips
                                    // every stock and queue step for this row. The earlier limit
                                    // check let such text through because TryParse turned it into
                                    // 0.
                                    fireadedivarmi = Convert.ToDouble(fireadedi.Text);
                                }
                                if (uretimadedi.Text == "" || uretimadedi.Text == " ")
                                {
                                    // Writing "0" back into the textbox means later steps that
                                    // read uretimadedi.Text get a number instead of empty text.
                                    uretimadedi.Text = "0";
                                    uretimadedivarmi = 0;
                                }
                                else
                                {
                                    // Text that reached this else already passed Convert.ToInt32
                                    // in the limit check, except whitespace of two or more
                                    // characters. That text skips the limit check, is not matched
                                    // by the blank tests above, and throws here, which ends this
                                    // row through the catch.
                                    uretimadedivarmi = Convert.ToDouble(uretimadedi.Text);
                                }
                                SqlCommand cmd = new SqlCommand();
                                // The area per piece comes from the outer pane size in mm:
                                // DisCam_Boy*DisCam_En/1000000. For example, 2000×1000 gives 2 m²,
                                // and 5 pieces give UretimM2 = 10. If the product code has no
                                // CamOzellikleri row, both m² values are NULL.
                                cmd.CommandText = "declare @isemri nvarchar(max) set @isemri = @pIsEmri " +
                                    "declare @urunkodu nvarchar(max) set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri=@isemri) " +
                                    "declare @iccam_en float set @iccam_en = (Select IcCam_En From CamOzellikleri Where CamKodu=@urunkodu) " +
                                    "declare @iccam_boy float set @iccam_boy = (Select IcCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) " +
                                    "declare @discam_en float set @discam_en = (Select DisCam_En From CamOzellikleri Where CamKodu=@urunkodu) " +
                                    "declare @discam_boy float set @discam_boy = (Select DisCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) " +
                                    "declare @m2 float set @m2 = ((@discam_boy*@discam_en)/1000000) " +
                                    "declare @toplamuretimm2 float set @toplamuretimm2 = (" + uretimadedivarmi + "*@m2) " +
                                    "declare @toplamfirem2 float set @toplamfirem2 = (" + fireadedivarmi + "*@m2) " +
                                    "declare @camtipi nvarchar(50) set @camtipi = (Select CamTipi From CamOzellikleri Where CamKodu=@urunkodu) " +
                                    "INSERT INTO Pvb_Uretim (Kullanici ,Tarih, IsEmri, UrunKodu, PVB_En, Renk_Bandi, PVB_PartiNO, Cam_Tipi, Uretim_Adedi, Fire_Adedi, Fire_Kodu,UretimM2,FireM2) VALUES" +
                                    " (@pKullanici," +
                                    "convert(varchar, getdate(), 113)," +
                                    "@isemri,@urunkodu, @pPvbEn, @pRenkBandi, @pPartiNo,@camtipi,@pUretim, @pFire, @pFireKodu,@toplamuretimm2,@toplamfirem2)";
                                // The same work order text becomes @isemri, which is stored as
                                // IsEmri and used to find UrunKodu. The stored product code
                                // therefore follows the IsEmri table, not any grid cell.
                                cmd.Parameters.AddWithValue("@pIsEmri", selectisemri);
                                cmd.Parameters.AddWithValue("@pKullanici", Convert.ToString(kullanici));
                                // PVB width, colour band and batch number are stored exactly as
                                // typed. The grid path has no required-field check, so any of them
                                // may be empty text here.
                                cmd.Parameters.AddWithValue("@pPvbEn", pvben.Text);
                                cmd.Parameters.AddWithValue("@pRenkBandi", renkbandi.Text);
                                cmd.Parameters.AddWithValue("@pPartiNo", pvbpartino.Text);
                                cmd.Parameters.AddWithValue("@pUretim", uretimadedi.Text);
                                cmd.Parameters.AddWithValue("@pFire", fireadedi.Text);
                                // Fire_Kodu comes straight from firekodu. On this path nothing
                                // requires a scrap code to go with a scrap count; only the typed
                                // path checks that pairing before saving.
                                cmd.Parameters.AddWithValue("@pFireKodu", firekodu.Text);
                                cmd.Connection = connection2;
                                // This insert must finish before the stock and queue updates. If
                                // it throws, the catch logs the failure, and the stock and queue
                                // steps after that catch are skipped for this row.
                                cmd.ExecuteNonQuery();
                                uretimEklendi = true;
                                connection2.Close();
                                // The box is shown once per saved row, so selecting three rows
                                // shows it three times before the grids reload.
                                MessageBox.Show("Veri Tabloya Eklendi.");

                                // The success entry goes to LOGGER only after connection2 has been
                                // closed. It uses its own connection, opened on the Yonerge
                                // catalog with the AnaForm.DATABASEID account.
                                SqlConnection connection7 = new SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                                string logsorgu = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,@pAciklama,convert(varchar, getdate(), 113))";
                                SqlCommand MyCommand7 = new SqlCommand(logsorgu, connection7);
                                MyCommand7.Parameters.AddWithValue("@pKullanici", Convert.ToString(kullanici));
                                MyCommand7.Parameters.AddWithValue("@pAciklama", "Pvb_Uretime veri girişi yapıldı. İş Emri=" + selectisemri);
                                if (connection7.State == System.Data.ConnectionState.Open) { connection7.Close(); }
                                connection7.Open();
                                MyCommand7.ExecuteNonQuery();
                                connection7.Close();

                                // connection2 was closed right after the production insert, so it
                                // is reopened here for the Monitor line.
                                if (connection2.State == System.Data.ConnectionState.Closed) { connection2.Open(); }
                                // A failed Monitor insert is ignored on purpose, so it never
                                // blocks the stock updates.
                                try
                                {
                                    SqlCommand cmd3 = new SqlCommand();
                                    cmd3.CommandText = "INSERT INTO Monitor(Monitor) Values(@pMonitor)";
                                    // The monitor text is built in C# from the user, the work
                                    // order, the cell 4 value and the two counts as typed. Blank
                                    // scrap therefore shows as nothing after its label.
                                    cmd3.Parameters.AddWithValue("@pMonitor", "Pvb (" + kullanici + ") - " + selectisemri + " / " + selectid + " / Üretim ad. : " + uretimadedi.Text + " / Fire ad. : " + fireadedi.Text);
                                    cmd3.Connection = connection2;
                                    cmd3.ExecuteNonQuery();
                                    // connection2 is closed here only when the Monitor insert
                                    // works. After a swallowed failure it stays open, and the next
                                    // step's state check then skips reopening it.
                                    connection2.Close();
                                }
                                catch
                                {

                                }
                            }
                            catch (Exception)
                            {
                                // If this failure log also throws, the exception is not caught and
                                // leaves the handler. The remaining selected rows are not
                                // processed, and the inputs and grids are not refreshed.
                                MessageBox.Show("Veri eklenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                SqlConnection connection7 = new SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                                string logsorgu = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,@pAciklama,convert(varchar, getdate(), 113))";
                                SqlCommand MyCommand7 = new SqlCommand(logsorgu, connection7);
                                MyCommand7.Parameters.AddWithValue("@pKullanici", Convert.ToString(kullanici));
                                MyCommand7.Parameters.AddWithValue("@pAciklama", "Pvb_Uretime veri eklenirken sorun oluştu.. İş Emri=" + selectisemri);
                                if (connection7.State == System.Data.ConnectionState.Open) { connection7.Close(); }
                                connection7.Open();
                                MyCommand7.ExecuteNonQuery();
                                connection7.Close();
                            }
                            // continue moves on to the next selected row. connection2 is closed
                            // first because a failure inside the insert step can leave it open.
                            if (!uretimEklendi) { connection2.Close(); continue; }
                            if (connection2.State == System.Data.ConnectionState.Closed) { connection2.Open(); }

                            try
                            {
                                SqlCommand cmd4 = new SqlCommand();
                                // This is an upsert keyed on IsEmri. It adds the output to an
                                // existing Pvb_Stok row or creates one.
                                cmd4.CommandText = "declare @urunkodu nvarchar(MAX) set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri = @pIsEmri) " +
                                    "declare @isemri nvarchar(30) set @isemri=@pIsEmri " +
                                    "declare @adett int set @adett=@pUretim " +
                                    "declare @egervarsa nvarchar(30) set @egervarsa=(Select IsEmri from Pvb_Stok WHERE IsEmri=@isemri) IF(@egervarsa=@isemri) " +
                                    "begin UPDATE Pvb_Stok SET Adet=(Adet+@adett) where IsEmri=@isemri end " +
                                    "IF(@egervarsa is null) begin INSERT INTO Pvb_Stok (Kullanici,Tarih, IsEmri,UrunKodu, Adet) VALUES (@pKullanici" +
                                    ",convert(varchar, getdate(), 113)" +
                                    ",@isemri,@urunkodu,@adett) end";
                                cmd4.Parameters.AddWithValue("@pIsEmri", selectisemri);
                                // The output text goes in as @pUretim and is assigned to an int
                                // variable inside the batch. Text that SQL Server cannot convert
                                // makes the batch fail, and the catch below reports and logs it.
                                cmd4.Parameters.AddWithValue("@pUretim", uretimadedi.Text);
                                cmd4.Parameters.AddWithValue("@pKullanici", Convert.ToString(kullanici));
                                cmd4.Connection = connection2;
                                // The scalar subquery for @egervarsa expects at most one Pvb_Stok
                                // row per IsEmri. For example, an existing Adet of 20 and output 5
                                // become 25, while an order with no stock row gets a new row with
                                // Adet 5.
                                cmd4.ExecuteNonQuery();
                                connection2.Close();

                                SqlConnection connection7 = new SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                                string logsorgu = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,@pAciklama,convert(varchar, getdate(), 113))";
                                SqlCommand MyCommand7 = new SqlCommand(logsorgu, connection7);
                                MyCommand7.Parameters.AddWithValue("@pKullanici", Convert.ToString(kullanici));
                                MyCommand7.Parameters.AddWithValue("@pAciklama", "Pvb_Stoka veri eklendi. İş Emri = " + selectisemri);
                                if (connection7.State == System.Data.ConnectionState.Open) { connection7.Close(); }
                                connection7.Open();
                                MyCommand7.ExecuteNonQuery();
                                connection7.Close();
                            }
                            catch (Exception)
                            {
                                // A stock failure does not stop the row. Unlike a failed
                                // production insert, the earlier-step stock, vacuum queue and
                                // to-do steps below still run for it.
                                MessageBox.Show("Veri eklenirken sürdürülen Stok ekleme/güncelleme işleminde hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                SqlConnection connection7 = new SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                                string logsorgu = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,@pAciklama,convert(varchar, getdate(), 113))";
                                SqlCommand MyCommand7 = new SqlCommand(logsorgu, connection7);
                                MyCommand7.Parameters.AddWithValue("@pKullanici", Convert.ToString(kullanici));
                                MyCommand7.Parameters.AddWithValue("@pAciklama", "Pvb_Stoka veri eklenirken / güncellenirken sorun oluştu. İş Emri = " + selectisemri);
                                if (connection7.State == System.Data.ConnectionState.Open) { connection7.Close(); }
                                connection7.Open();
                                MyCommand7.ExecuteNonQuery();
                                connection7.Close();
                            }
                            if (connection2.State == System.Data.ConnectionState.Closed) { connection2.Open(); }

                            try
                            {
                                SqlCommand cmd5 = new SqlCommand();
                                // The source stock is chosen by IsEmri.CamTipi: flat laminated
                                // takes from Rodaj, laminated from LFirin, tempered from Temper.
                                // Flat laminated with screen printing ("Var") also takes from
                                // Serigrafi. A row already at 0 or below is deleted, and a row
                                // that reaches 0 or below after subtracting is deleted too, so no
                                // empty stock rows remain. Only output is subtracted here, not
                                // scrap.
                                cmd5.CommandText = "declare @tb1t nvarchar(MAX) set @tb1t=@pIsEmri " +
                                    "declare @ww NVARCHAR(MAX) set @ww = (select CamTipi from IsEmri where IsEmri=@tb1t) " +
                                    "declare @ww2 nvarchar(max) set @ww2 = (select IsEmri from IsEmri Where IsEmri=@tb1t and CamTipi='Düz Lamine Cam' and Serigrafi='Var') " +
                                    "if(@ww='Düz Lamine Cam') " +
                                    "begin declare @radet int set @radet = @pUretim " +
                                    "declare @radetbul int set @radetbul = (Select top 1 Adet From Rodaj_Stok Where IsEmri=@tb1t) " +
                                    "if(@radetbul>0) begin UPDATE Rodaj_Stok Set Adet = Adet - @radet Where IsEmri=@tb1t end " +
                                    "if(@radetbul<=0) begin DELETE FROM Rodaj_Stok Where IsEmri=@tb1t end " +
                                    "declare @radetbulnow int set @radetbulnow = (Select top 1 Adet From Rodaj_Stok Where IsEmri=@tb1t) " +
                                    "if(@radetbulnow<=0) begin DELETE FROM Rodaj_Stok Where IsEmri=@tb1t end end " +

                                    "if(@ww='lamine cam') " +
                                    "begin declare @ladet int set @ladet = @pUretim " +
                                    "declare @ladetbul int set @ladetbul = (Select top 1 Adet From LFirin_Stok Where IsEmri=@tb1t) " +
                                    "if(@ladetbul>0) begin UPDATE LFirin_Stok SET Adet = Adet - @ladet Where IsEmri=@tb1t end " +
                                    "if(@ladetbul<=0) begin DELETE FROM LFirin_Stok Where IsEmri=@tb1t  end " +
                                    "declare @ladetbulnow int set @ladetbulnow = (Select top 1 Adet From LFirin_Stok Where IsEmri=@tb1t) " +
                                    "if(@ladetbulnow<=0) begin DELETE FROM LFirin_Stok Where IsEmri=@tb1t  end end " +

                                    "if(@ww='temperli cam') " +
                                    "begin declare @tadet int set @tadet = @pUretim " +
                                    "declare @tadetbul int set @tadetbul = (Select top 1 Adet From Temper_Stok Where IsEmri=@tb1t) " +
                                    "if(@tadetbul>0) begin UPDATE Temper_Stok SET Adet = Adet - @tadet Where IsEmri=@tb1t end " +
                                    "if(@tadetbul<=0) begin DELETE FROM Temper_Stok Where IsEmri=@tb1t end " +
                                    "declare @tadetbulnow int set @tadetbulnow = (Select top 1 Adet From Temper_Stok Where IsEmri=@tb1t) " +
                                    "if(@tadetbulnow<=0) begin DELETE FROM Temper_Stok Where IsEmri=@tb1t  end end " +

                                    "if(@ww2 is not null) " +
                                    "begin declare @sadet int set @sadet = @pUretim " +
                                    "declare @sadetbul int set @sadetbul = (Select top 1 Adet From Serigrafi_Stok Where IsEmri=@tb1t) " +
                                    "if(@sadetbul>0) begin UPDATE Serigrafi_Stok SET Adet = Adet - @sadet Where IsEmri=@tb1t end " +
                                    "if(@sadetbul<=0) begin DELETE FROM Serigrafi_Stok Where IsEmri=@tb1t end " +
                                    "declare @sadetbulnow int set @sadetbulnow = (Select top 1 Adet From Serigrafi_Stok Where IsEmri=@tb1t) " +
                                    "if(@sadetbulnow<=0) begin DELETE FROM Serigrafi_Stok Where IsEmri=@tb1t end end";
                                // For a "Düz Lamine Cam" order with Rodaj_Stok Adet 5, output 5
                                // sets it to 0 and the recheck deletes the row, while output 3
                                // leaves 2. With no Rodaj_Stok row, @radetbul is NULL, both
                                // comparisons are unknown, and nothing changes.
                                cmd5.Parameters.AddWithValue("@pIsEmri", selectisemri);
                                // Blank output was already turned into "0" in the box, so the
                                // batch still runs with a zero subtraction. It still deletes a
                                // matching row whose Adet is already 0 or below.
                                cmd5.Parameters.AddWithValue("@pUretim", uretimadedi.Text);
                                cmd5.Connection = connection2;
                                // A CamTipi matching none of the three tested texts changes no
                                // earlier-step stock, because the Serigrafi branch also requires
                                // "Düz Lamine Cam".
                                cmd5.ExecuteNonQuery();
                                connection2.Close();
                            }
                            catch (Exception)
                            {
                                // This failure is only shown, not logged, unlike the production
                                // and stock steps.
                                MessageBox.Show("Bir Önceki Proses (Rodaj, Temper, Lamine Fırın, Serigrafi) stoğundan silinirken veya güncellenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            if (connection2.State == System.Data.ConnectionState.Closed) { connection2.Open(); }

                            try
                            {
                                SqlCommand cmd2 = new SqlCommand();
                                // Output is queued for the vacuum step. The priority (Oncelik) is
                                // copied from this order's Pvb_Yapilacaklar row, so this step has
                                // to run before cmd6 can delete that row.
                                cmd2.CommandText = "declare @urunkodu nvarchar(MAX) set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri = @pIsEmri) " +
                                    "declare @isemri nvarchar(50) set @isemri = @pIsEmri " +
                                    "declare @adet int set @adet = @pUretim " +
                                    "declare @isemribul nvarchar(50) set @isemribul=(Select IsEmri From Vakum_Yapilacaklar Where IsEmri=@isemri) " +
                                    "declare @stokkoduT nvarchar(50) set @stokkoduT = (Select top 1 Oncelik From Pvb_Yapilacaklar Where IsEmri=@isemri) " +
                                    "if(@isemribul is null) " +
                                    "begin INSERT INTO Vakum_Yapilacaklar(Kullanici,Tarih,Oncelik,IsEmri,UrunKodu,Adet) VALUES(@pKullanici" +
                                    ",convert(varchar, getdate(), 113),@stokkoduT,@isemri,@urunkodu,@adet) end " +
                                    "else " +
                                    "if(@isemribul is not null) " +
                                    "begin UPDATE Vakum_Yapilacaklar SET Adet=Adet+@adet Where IsEmri=@isemri end";
                                // For example, an existing Vakum_Yapilacaklar row with Adet 4 and
                                // output 6 becomes 10. With no row, a new one gets Adet 6 and the
                                // priority from Pvb_Yapilacaklar, or a NULL Oncelik if this order
                                // has no to-do row.
                                cmd2.Parameters.AddWithValue("@pIsEmri", selectisemri);
                                cmd2.Parameters.AddWithValue("@pUretim", uretimadedi.Text);
                                cmd2.Parameters.AddWithValue("@pKullanici", Convert.ToString(kullanici));
                                cmd2.Connection = connection2;
                                cmd2.ExecuteNonQuery();
                                connection2.Close();
                            }
                            catch (Exception)
                            {
                                // As with the earlier-stock step, this failure is shown but not
                                // written to LOGGER. The to-do reduction below still runs for this
                                // row.
                                MessageBox.Show("Sonraki Proses Yapılacaklara Eklenirken Sorun Oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            if (connection2.State == System.Data.ConnectionState.Closed) { connection2.Open(); }

                            try
                            {
                                // As in the double parse above, whitespace-only scrap text counts
                                // as zero here.
                                int fireadedivarmim;
                                if (string.IsNullOrWhiteSpace(fireadedi.Text))
                                {
                                    fireadedivarmim = 0;
                                }
                                else
                                {
                                    fireadedivarmim = Convert.ToInt32(fireadedi.Text);
                                }
                                SqlCommand cmd6 = new SqlCommand();
                                // Output plus scrap is taken off the remaining to-do amount. For
                                // example, Adet 10 with 6 made and 1 scrapped leaves 3, and
                                // exactly 0 deletes the row. If output plus scrap is more than
                                // Adet, nothing is subtracted.
                                cmd6.CommandText = "declare @isemri nvarchar(50) set @isemri = @pIsEmri " +
                                    "declare @adet int set @adet = @pUretim + " + fireadedivarmim + " " +
                                    "declare @varmi nvarchar(50) set @varmi = (Select top 1 IsEmri from Pvb_Yapilacaklar Where IsEmri = @isemri) " +
                                    "declare @adetvarmi int set @adetvarmi = (Select top 1 Adet From Pvb_Yapilacaklar Where IsEmri = @isemri) " +
                                    "declare @print nvarchar(50) set @print = 'Sipariş Miktarından fazla bir miktar girdiniz!' " +
                                    "if (@varmi is not null and @adetvarmi > 0 and @adet!> @adetvarmi) begin " +
                                    "UPDATE Pvb_Yapilacaklar SET Adet = (Adet - @adet) WHERE IsEmri = @isemri end " +
                                    "if (@varmi is not null and @adetvarmi < 1 and @adetvarmi> -1) begin " +
                                    "DELETE FROM Pvb_Yapilacaklar Where IsEmri = @isemri end " +
                                    "if (@varmi is not null and @adetvarmi < 0) begin print @print end " +
                                    "declare @sondurumadetvarmi int set @sondurumadetvarmi = (Select top 1 Adet From Pvb_Yapilacaklar Where IsEmri = @isemri) " +
                                    "if (@varmi is not null and @sondurumadetvarmi = 0) begin DELETE FROM Pvb_Yapilacaklar Where IsEmri = @isemri end";
                                // The scrap count is an int placed in the SQL text, while the
                                // output stays a text parameter. T-SQL converts @pUretim to int
                                // for the addition because int has the higher type precedence, so
                                // output "6" and scrap 1 give @adet 7.
                                cmd6.Parameters.AddWithValue("@pIsEmri", selectisemri);
                                cmd6.Parameters.AddWithValue("@pUretim", uretimadedi.Text);
                                cmd6.Connection = connection2;
                                // More cases: an Adet of exactly 0 is deleted by the second test,
                                // and a missing row leaves @varmi NULL so nothing happens. A
                                // negative Adet keeps its row and only runs PRINT, which arrives
                                // as an info message; no InfoMessage handler is attached to
                                // connection2 here.
                                cmd6.ExecuteNonQuery();
                                connection2.Close();
                            }
                            catch (Exception)
                            {
                                MessageBox.Show("Proses_Yapilacaklar dan Veri Silinirken hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                }
                // Once, after every selected row, whether the last was saved or refused.
                // The inputs are cleared only after every row has been tried, even if
                // some steps failed.
                uretimadedi.Text = null;
                fireadedi.Text = null;
                firekodu.Text = null;
                duzlamine.Text = null;
                pvbpartino.Text = null;
                renkbandi.Text = null;
                pvben.Text = null;
                isemri.Text = null;
                isemri.Focus();

                // The production grid shows only rows dated today. It uses a RIGHT
                // JOIN so production rows with no matching IsEmri still appear.
                SqlDataAdapter adapter = new SqlDataAdapter("SELECT Pvb_Uretim.Kullanici,Pvb_Uretim.ID,Pvb_Uretim.Tarih,Pvb_Uretim.IsEmri, IsEmri.UrunKodu, Pvb_Uretim.PVB_En, Pvb_Uretim.Renk_Bandi" +
                    ",Pvb_Uretim.PVB_PartiNO,Pvb_Uretim.Cam_Tipi,Pvb_Uretim.Uretim_Adedi,Pvb_Uretim.Fire_Adedi,Pvb_Uretim.Fire_Kodu,Pvb_Uretim.UretimM2,Pvb_Uretim.FireM2 FROM IsEmri RIGHT JOIN Pvb_Uretim ON IsEmri.IsEmri = Pvb_Uretim.IsEmri" +
                    " WHERE Pvb_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Pvb_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", connection2);
                DataSet ds = new DataSet();
                // SqlDataAdapter.Fill opens and closes the connection itself when it
                // is closed, so this call needs no explicit Open.
                adapter.Fill(ds, "Pvb_Uretim");
                // The grid binds to the DataTable named Pvb_Uretim, the name passed to Fill, so
                // that name and the one given to Fill have to stay the same.
                dataGridView1.DataSource = ds.Tables["Pvb_Uretim"];
                connection2.Close();

                // Count - 1 skips the grid's new-row placeholder. Any row with scrap
                // of 1 or more is shown in red.
                for (int i = 0; i < dataGridView1.Rows.Count - 1; ++i)
                {
                    // DoEvents keeps the form responsive while rows are coloured, but
                    // it also lets other UI events run in the middle of this handler.
                    Application.DoEvents();
                    // A new style object is made for every row, so a colour set on one row never
                    // carries over to another.
                    DataGridViewCellStyle bgc = new DataGridViewCellStyle();
                    if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                    {
                        bgc.BackColor = Color.Red;
                    }
                    // Rows with no scrap get the fresh empty style, which clears any red left from
                    // an earlier reload of the same grid.
                    dataGridView1.Rows[i].DefaultCellStyle = bgc;
                }

                // Pvb_Stok is listed in full, with no date filter. The product code comes from
                // IsEmri through the RIGHT JOIN, so a stock row with no work order shows an empty
                // UrunKodu.
                SqlDataAdapter adapter3 = new SqlDataAdapter("SELECT Pvb_Stok.Kullanici,Pvb_Stok.Tarih,Pvb_Stok.IsEmri,IsEmri.UrunKodu,Pvb_Stok.Adet FROM IsEmri RIGHT JOIN Pvb_Stok ON IsEmri.IsEmri = Pvb_Stok.IsEmri", connection2);
                DataSet ds3 = new DataSet();
                // connection2 is opened by hand before this Fill, so Fill leaves it open and the
                // Close after it is what shuts it.
                connection2.Open();
                adapter3.Fill(ds3, "Pvb_Stok");
                dataGridView4.DataSource = ds3.Tables["Pvb_Stok"];
                connection2.Close();

                // This column list fixes what the grid path reads before saving: IsEmri at index 3
                // and IsEmri.UrunKodu at index 4. Adding or moving a column here shifts those cell
                // reads.
                SqlDataAdapter adapter4 = new SqlDataAdapter("SELECT Pvb_Yapilacaklar.Kullanici,Pvb_Yapilacaklar.Tarih,Pvb_Yapilacaklar.Oncelik,Pvb_Yapilacaklar.IsEmri, IsEmri.UrunKodu, Pvb_Yapilacaklar.CamTarafi, Pvb_Yapilacaklar.Adet FROM IsEmri RIGHT JOIN Pvb_Yapilacaklar ON IsEmri.IsEmri = Pvb_Yapilacaklar.IsEmri ORDER BY Oncelik ASC", connection2);
                DataSet ds4 = new DataSet();
                connection2.Open();
                adapter4.Fill(ds4, "Pvb_Yapilacaklar");
                // Rebinding dataGridView5 replaces the rows the user had selected, so no selection
                // remains after the click. Orders whose to-do row was deleted no longer appear.
                dataGridView5.DataSource = ds4.Tables["Pvb_Yapilacaklar"];
                connection2.Close();

                // Rows are coloured by Oncelik text: starting with "1" is orange,
                // starting with "2" is yellow, and ending in "l" is red. The first
                // rule that matches wins.
                for (int i = 0; i < dataGridView5.Rows.Count - 1; ++i)
                {
                    Application.DoEvents();
                    DataGridViewCellStyle bgc = new DataGridViewCellStyle();
                    if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("1"))
                    {
                        bgc.BackColor = Color.Orange;
                    }
                    else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("2"))
                    {
                        bgc.BackColor = Color.Yellow;
                    }
                    else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).EndsWith("l"))
                    {
                        bgc.BackColor = Color.Red;
                    }
                    // Rows that match none of the three Oncelik rules get an empty style, which
                    // removes colours kept from an earlier binding.
                    dataGridView5.Rows[i].DefaultCellStyle = bgc;
                }
            }

            else if (elilegiris.Checked)
            {
                // Required-field check for the typed path. The work order needs at least 3
                // characters and output is required. A scrap count and a scrap code must be given
                // together or left out together. && binds before ||, which gives exactly these
                // four conditions.
                if (isemri.TextLength < 3 || uretimadedi.TextLength < 1 || fireadedi.TextLength > 0 && firekodu.Text == "" || fireadedi.TextLength == 0 && firekodu.Text != "")
                {
                    // A refusal here touches no table and leaves every box filled, so the user can
                    // correct the entry and click again.
                    MessageBox.Show("Lütfen tabloya girilmesi gereken verileri boş bırakmayınız.", "Veri Girişi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // This path handles one work order per click. connection2 serves all of its
                    // write steps and the grid reloads that follow.
                    SqlConnection connection2 = new SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                    int iemriadedi = 99999;
                    int yapilacaksiparisadedi = 99999;
                    int toplamuretilenadet = 0;
                    bool problemvarmi = false;
                    SqlConnection DbConnection = new SqlConnection();
                    DbConnection.ConnectionString = @"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                    SqlCommand DbCommand = new SqlCommand();
                    DbCommand.CommandText = "SELECT * FROM IsEmri Where IsEmri=@pIsEmri";
                    // From here on, the typed path repeats the grid path's checks and steps, using
                    // isemri.Text as the work order.
                    DbCommand.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                    DbCommand.Connection = DbConnection;
                    DbCommand.CommandType = CommandType.Text;
                    // As on the grid path, these lookup connections open outside any try. If the
                    // server cannot be reached, the click ends with an unhandled exception before
                    // the checks.
                    DbConnection.Open();
                    SqlDataReader dr = DbCommand.ExecuteReader();
                    // When checkBox1 is checked, the typed text is a product code. This lookup
                    // then finds an IsEmri row only if some work order has that same text;
                    // otherwise iemriadedi stays 99999.
                    while (dr.Read()) { iemriadedi = Convert.ToInt32(dr[2]); }
                    DbConnection.Close();

                    SqlConnection DbConnectiond = new SqlConnection();
                    DbConnectiond.ConnectionString = @"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                    SqlCommand DbCommandd = new SqlCommand();
                    DbCommandd.CommandText = "SELECT * FROM Pvb_Yapilacaklar Where IsEmri=@pIsEmri";
                    DbCommandd.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                    DbCommandd.Connection = DbConnectiond;
                    DbCommandd.CommandType = CommandType.Text;
                    DbConnectiond.Open();
                    SqlDataReader dd = DbCommandd.ExecuteReader();
                    // A work order missing from Pvb_Yapilacaklar keeps the 99999 limit. That lets
                    // the typed path record output for orders that are not on this step's to-do
                    // list.
                    while (dd.Read()) { yapilacaksiparisadedi = Convert.ToInt32(dd[6]); }
                    DbConnectiond.Close();

                    SqlConnection DbConnection3 = new SqlConnection();
                    DbConnection3.ConnectionString = @"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                    SqlCommand DbCommand3 = new SqlCommand();
                    DbCommand3.CommandText = "SELECT * FROM Pvb_Uretim Where IsEmri=@pIsEmri";
                    DbCommand3.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                    DbCommand3.Connection = DbConnection3;
                    DbCommand3.CommandType = CommandType.Text;
                    DbConnection3.Open();
                    SqlDataReader dr3 = DbCommand3.ExecuteReader();
                    while (dr3.Read()) { toplamuretilenadet = toplamuretilenadet + Convert.ToInt32(dr3[9]); }
                    DbConnection3.Close();

                    //Yapılmak İstenilenden Fazla Üretim Yapmaya Çalıştığında Uyarı Ver
                    // Output plus scrap, as on the grid path.
                    if (!String.IsNullOrWhiteSpace(uretimadedi.Text) && Convert.ToInt32(uretimadedi.Text) + (int.TryParse(fireadedi.Text, out int girilenFire) ? girilenFire : 0) > yapilacaksiparisadedi)
                    {
                        // Unlike the grid path, a refusal here leaves the boxes filled and the
                        // grids unchanged. The clearing and the reload both sit inside the
                        // problemvarmi block below.
                        problemvarmi = true;
                        MessageBox.Show("Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = " + yapilacaksiparisadedi, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    //Çok Fazla Üretim Yapınca Log Raporuna kaydet ve toplam adedi kullanıcıya göster
                    if (toplamuretilenadet > iemriadedi)
                    {
                        // The "D" test looks at the raw typed text, so a leading space or a
                        // lowercase first letter changes whether the box is shown. The log entry
                        // is written either way.
                        if (!isemri.Text.StartsWith("D"))
                        {
                            MessageBox.Show("Toplamda üretilmesi gerekenden fazla üretim yapıldı. Lütfen yetkililere bu durumu bildirin.\n\n İş Emri adedi (Toplamda üretilmesi gereken adet) = " + iemriadedi + "\n\n Toplamda üretilen adet = " + toplamuretilenadet, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        SqlConnection connection7 = new SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        string logsorgu = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Toplamda üretilmesi gerekenden fazla üretim yapıldı. İş Emri adedi =  " + iemriadedi + "  Toplamda üretilen adet = " + toplamuretilenadet + "',convert(varchar, getdate(), 113))";
                        SqlCommand MyCommand7 = new SqlCommand(logsorgu, connection7);
                        MyCommand7.Parameters.AddWithValue("@pKullanici", Convert.ToString(kullanici));
                        if (connection7.State == System.Data.ConnectionState.Open) { connection7.Close(); }
                        connection7.Open();
                        // As on the grid path, an exception from this log insert is not caught and
                        // ends the click before anything is saved.
                        MyCommand7.ExecuteNonQuery();
                        connection7.Close();
                    }

                    //problemvarmi false ise bütün işlemleri gerçekleştir
                    if (problemvarmi == false)
                    {
                        if (connection2.State == System.Data.ConnectionState.Closed) { connection2.Open(); }
                        bool uretimEklendi = false;

                        try
                        {
                            double fireadedivarmi, uretimadedivarmi;
                            if (fireadedi.Text == "" || fireadedi.Text == " ")
                            {
                                fireadedivarmi = 0;
                            }
                            else
                            {
                                fireadedivarmi = Convert.ToDouble(fireadedi.Text);
                            }
                            // The required-field check rejects empty output, so this branch is
                            // reached only by a single space. That space is then replaced with
                            // "0".
                            if (uretimadedi.Text == "" || uretimadedi.Text == " ")
                            {
                                uretimadedi.Text = "0";
                                uretimadedivarmi = 0;
                            }
                            else
                            {
                                // Whitespace of two or more characters passes the length check and
                                // skips the limit check, but it throws here. The catch then logs
                                // it and the return after it ends the click.
                                uretimadedivarmi = Convert.ToDouble(uretimadedi.Text);
                            }
                            SqlCommand cmd = new SqlCommand();
                            // Unchecked, the text is a work order and the product code is looked
                            // up from IsEmri. Checked, the typed text is used as the product code
                            // itself and is also stored as IsEmri. Both variants store the camtipi
                            // entered on the form, not the one from CamOzellikleri.
                            if (checkBox1.Checked == false)
                            {
                                cmd.CommandText = "declare @isemri nvarchar(max) set @isemri = @pIsEmri " +
                                    "declare @urunkodu nvarchar(max) set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri=@isemri) " +
                                    "declare @iccam_en float set @iccam_en = (Select IcCam_En From CamOzellikleri Where CamKodu=@urunkodu) " +
                                    "declare @iccam_boy float set @iccam_boy = (Select IcCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) " +
                                    "declare @discam_en float set @discam_en = (Select DisCam_En From CamOzellikleri Where CamKodu=@urunkodu) " +
                                    "declare @discam_boy float set @discam_boy = (Select DisCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) " +
                                    "declare @m2 float set @m2 = ((@discam_boy*@discam_en)/1000000) " +
                                    "declare @toplamuretimm2 float set @toplamuretimm2 = (" + uretimadedivarmi + "*@m2) " +
                                    "declare @toplamfirem2 float set @toplamfirem2 = (" + fireadedivarmi + "*@m2) " +
                                    "declare @camtipi nvarchar(50) set @camtipi = (Select CamTipi From CamOzellikleri Where CamKodu=@urunkodu) " +
                                    "INSERT INTO Pvb_Uretim (Kullanici ,Tarih, IsEmri, UrunKodu, PVB_En, Renk_Bandi, PVB_PartiNO, Cam_Tipi, Uretim_Adedi, Fire_Adedi, Fire_Kodu,UretimM2,FireM2) VALUES" +
                                    " (@pKullanici," +
                                    "convert(varchar, getdate(), 113)," +
                                    "@isemri,@urunkodu, @pPvbEn, @pRenkBandi, @pPartiNo,@pCamTipi,@pUretim, @pFire, @pFireKodu,@toplamuretimm2,@toplamfirem2)";
                            }
                            else if (checkBox1.Checked == true)
                            {
                                cmd.CommandText = "declare @urunkodu nvarchar(max) set @urunkodu = @pIsEmri " +
                                    "declare @iccam_en float set @iccam_en = (Select IcCam_En From CamOzellikleri Where CamKodu=@urunkodu) " +
                                    "declare @iccam_boy float set @iccam_boy = (Select IcCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) " +
                                    "declare @discam_en float set @discam_en = (Select DisCam_En From CamOzellikleri Where CamKodu=@urunkodu) " +
                                    "declare @discam_boy float set @discam_boy = (Select DisCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) " +
                                    "declare @m2 float set @m2 = ((@discam_boy*@discam_en)/1000000) " +
                                    "declare @toplamuretimm2 float set @toplamuretimm2 = (" + uretimadedivarmi + "*@m2) " +
                                    "declare @toplamfirem2 float set @toplamfirem2 = (" + fireadedivarmi + "*@m2) " +
                                    "declare @camtipi nvarchar(50) set @camtipi = (Select CamTipi From CamOzellikleri Where CamKodu=@urunkodu) " +
                                    "INSERT INTO Pvb_Uretim (Kullanici ,Tarih, IsEmri,UrunKodu, PVB_En, Renk_Bandi, PVB_PartiNO, Cam_Tipi, Uretim_Adedi, Fire_Adedi, Fire_Kodu,UretimM2,FireM2) VALUES" +
                                    " (@pKullanici," +
                                    "convert(varchar, getdate(), 113)," +
                                    "@urunkodu,@urunkodu, @pPvbEn, @pRenkBandi, @pPartiNo,@pCamTipi,@pUretim, @pFire, @pFireKodu,@toplamuretimm2,@toplamfirem2)";
                            }
                            // @pIsEmri is sent in both variants. When checkBox1 is checked, the
                            // batch uses it only as the product code and writes it into both
                            // columns.
                            cmd.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                            cmd.Parameters.AddWithValue("@pKullanici", Convert.ToString(kullanici));
                            cmd.Parameters.AddWithValue("@pPvbEn", pvben.Text);
                            cmd.Parameters.AddWithValue("@pRenkBandi", renkbandi.Text);
                            cmd.Parameters.AddWithValue("@pPartiNo", pvbpartino.Text);
                            cmd.Parameters.AddWithValue("@pCamTipi", camtipi);
                            cmd.Parameters.AddWithValue("@pUretim", uretimadedi.Text);
                            cmd.Parameters.AddWithValue("@pFire", fireadedi.Text);
                            cmd.Parameters.AddWithValue("@pFireKodu", firekodu.Text);
                            cmd.Connection = connection2;
                            // If this insert throws, the catch below shows and logs the failure.
                            // The return after it then ends the click with the inputs still filled
                            // and the grids unchanged.
                            cmd.ExecuteNonQuery();
                            uretimEklendi = true;
                            connection2.Close();
                            MessageBox.Show("Veri Tabloya Eklendi.");

                            SqlConnection connection7 = new SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            string logsorgu = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,@pAciklama,convert(varchar, getdate(), 113))";
                            SqlCommand MyCommand7 = new SqlCommand(logsorgu, connection7);
                            MyCommand7.Parameters.AddWithValue("@pKullanici", Convert.ToString(kullanici));
                            MyCommand7.Parameters.AddWithValue("@pAciklama", "Pvb_Uretime veri girişi yapıldı. İş Emri=" + isemri.Text);
                            if (connection7.State == System.Data.ConnectionState.Open) { connection7.Close(); }
                            connection7.Open();
                            MyCommand7.ExecuteNonQuery();
                            connection7.Close();

                            if (connection2.State == System.Data.ConnectionState.Closed) { connection2.Open(); }
                            try
                            {
                                SqlCommand cmd3 = new SqlCommand();
                                // The product code is added to the monitor line. ISNULL keeps the
                                // line when the work order has no IsEmri row.
                                cmd3.CommandText = "declare @urunkodu nvarchar(max) set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri=@pIsEmri) " +
                                    "INSERT INTO Monitor(Monitor) Values(@pMonitorBas+ISNULL(@urunkodu,'')+@pMonitorSon)";
                                cmd3.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                                // @pMonitorBas and @pMonitorSon surround the product code looked
                                // up in SQL. The stored line reads as user and work order, then
                                // product code, then the output and scrap counts as typed.
                                cmd3.Parameters.AddWithValue("@pMonitorBas", "Pvb (" + kullanici + ") - " + isemri.Text + " / ");
                                cmd3.Parameters.AddWithValue("@pMonitorSon", " / Üretim ad. : " + uretimadedi.Text + " / Fire ad. : " + fireadedi.Text);
                                cmd3.Connection = connection2;
                                cmd3.ExecuteNonQuery();
                                // After a swallowed Monitor failure connection2 may remain open.
                                // The stock step below checks its state before opening, so it does
                                // not try to open the connection twice.
                                connection2.Close();
                            }
                            catch
                            {

                            }
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Veri eklenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            SqlConnection connection7 = new SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            string logsorgu = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,@pAciklama,convert(varchar, getdate(), 113))";
                            SqlCommand MyCommand7 = new SqlCommand(logsorgu, connection7);
                            MyCommand7.Parameters.AddWithValue("@pKullanici", Convert.ToString(kullanici));
                            MyCommand7.Parameters.AddWithValue("@pAciklama", "Pvb_Uretime veri eklenirken sorun oluştu.. İş Emri=" + isemri.Text);
                            if (connection7.State == System.Data.ConnectionState.Open) { connection7.Close(); }
                            connection7.Open();
                            MyCommand7.ExecuteNonQuery();
                            connection7.Close();
                        }
                        // return ends the whole click here, not just one entry. Nothing further
                        // runs, so the boxes keep their values for a retry and the grids keep
                        // their old contents.
                        if (!uretimEklendi) { connection2.Close(); return; }
                        if (connection2.State == System.Data.ConnectionState.Closed) { connection2.Open(); }

                        try
                        {
                            SqlCommand cmd4 = new SqlCommand();
                            // Same Pvb_Stok upsert as the grid path.
                            cmd4.CommandText = "declare @urunkodu nvarchar(MAX) set @urunkodu = (Select Urunkodu From IsEmri Where IsEmri = @pIsEmri) " +
                                "declare @isemri nvarchar(30) set @isemri=@pIsEmri " +
                                "declare @adett int set @adett=@pUretim " +
                                "declare @egervarsa nvarchar(30) set @egervarsa=(Select IsEmri from Pvb_Stok WHERE IsEmri=@isemri) IF(@egervarsa=@isemri) " +
                                "begin UPDATE Pvb_Stok SET Adet=(Adet+@adett) where IsEmri=@isemri end " +
                                "IF(@egervarsa is null) begin INSERT INTO Pvb_Stok (Kullanici,Tarih, IsEmri,UrunKodu, Adet) VALUES (@pKullanici" +
                                ",convert(varchar, getdate(), 113)" +
                                ",@isemri,@urunkodu,@adett) end";
                            // When checkBox1 is checked, isemri.Text is a product code, so the
                            // Pvb_Stok row is keyed on that code. Its UrunKodu comes from IsEmri
                            // only if a work order has the same text.
                            cmd4.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                            // Output typed as a single space was replaced with "0" before the
                            // insert, so @pUretim carries a number here and the upsert adds zero.
                            cmd4.Parameters.AddWithValue("@pUretim", uretimadedi.Text);
                            cmd4.Parameters.AddWithValue("@pKullanici", Convert.ToString(kullanici));
                            cmd4.Connection = connection2;
                            cmd4.ExecuteNonQuery();
                            connection2.Close();

                            SqlConnection connection7 = new SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            string logsorgu = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,@pAciklama,convert(varchar, getdate(), 113))";
                            SqlCommand MyCommand7 = new SqlCommand(logsorgu, connection7);
                            MyCommand7.Parameters.AddWithValue("@pKullanici", Convert.ToString(kullanici));
                            MyCommand7.Parameters.AddWithValue("@pAciklama", "Pvb_Stoka veri eklendi. İş Emri = " + isemri.Text);
                            if (connection7.State == System.Data.ConnectionState.Open) { connection7.Close(); }
                            connection7.Open();
                            MyCommand7.ExecuteNonQuery();
                            connection7.Close();
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Veri eklenirken sürdürülen Stok ekleme/güncelleme işleminde hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            SqlConnection connection7 = new SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            string logsorgu = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,@pAciklama,convert(varchar, getdate(), 113))";
                            SqlCommand MyCommand7 = new SqlCommand(logsorgu, connection7);
                            MyCommand7.Parameters.AddWithValue("@pKullanici", Convert.ToString(kullanici));
                            MyCommand7.Parameters.AddWithValue("@pAciklama", "Pvb_Stoka veri eklenirken / güncellenirken sorun oluştu. İş Emri = " + isemri.Text);
                            if (connection7.State == System.Data.ConnectionState.Open) { connection7.Close(); }
                            connection7.Open();
                            MyCommand7.ExecuteNonQuery();
                            connection7.Close();
                        }

                        if (connection2.State == System.Data.ConnectionState.Closed) { connection2.Open(); }
                        try
                        {
                            SqlCommand cmd5 = new SqlCommand();
                            // Same earlier-step stock subtraction as the grid path.
                            cmd5.CommandText = "declare @tb1t nvarchar(MAX) set @tb1t=@pIsEmri " +
                                "declare @ww NVARCHAR(MAX) set @ww = (select CamTipi from IsEmri where IsEmri=@tb1t) " +
                                "declare @ww2 nvarchar(max) set @ww2 = (select IsEmri from IsEmri Where IsEmri=@tb1t and CamTipi='Düz Lamine Cam' and Serigrafi='Var') " +
                                "if(@ww='Düz Lamine Cam') " +
                                "begin declare @radet int set @radet = @pUretim " +
                                "declare @radetbul int set @radetbul = (Select top 1 Adet From Rodaj_Stok Where IsEmri=@tb1t) " +
                                "if(@radetbul>0) begin UPDATE Rodaj_Stok Set Adet = Adet - @radet Where IsEmri=@tb1t end " +
                                "if(@radetbul<=0) begin DELETE FROM Rodaj_Stok Where IsEmri=@tb1t end " +
                                "declare @radetbulnow int set @radetbulnow = (Select top 1 Adet From Rodaj_Stok Where IsEmri=@tb1t) " +
                                "if(@radetbulnow<=0) begin DELETE FROM Rodaj_Stok Where IsEmri=@tb1t end end " +

                                "if(@ww='lamine cam') " +
                                "begin declare @ladet int set @ladet = @pUretim " +
                                "declare @ladetbul int set @ladetbul = (Select top 1 Adet From LFirin_Stok Where IsEmri=@tb1t) " +
                                "if(@ladetbul>0) begin UPDATE LFirin_Stok SET Adet = Adet - @ladet Where IsEmri=@tb1t end " +
                                "if(@ladetbul<=0) begin DELETE FROM LFirin_Stok Where IsEmri=@tb1t  end " +
                                "declare @ladetbulnow int set @ladetbulnow = (Select top 1 Adet From LFirin_Stok Where IsEmri=@tb1t) " +
                                "if(@ladetbulnow<=0) begin DELETE FROM LFirin_Stok Where IsEmri=@tb1t  end end " +

                                "if(@ww='temperli cam') " +
                                "begin declare @tadet int set @tadet = @pUretim " +
                                "declare @tadetbul int set @tadetbul = (Select top 1 Adet From Temper_Stok Where IsEmri=@tb1t) " +
                                "if(@tadetbul>0) begin UPDATE Temper_Stok SET Adet = Adet - @tadet Where IsEmri=@tb1t end " +
                                "if(@tadetbul<=0) begin DELETE FROM Temper_Stok Where IsEmri=@tb1t end " +
                                "declare @tadetbulnow int set @tadetbulnow = (Select top 1 Adet From Temper_Stok Where IsEmri=@tb1t) " +
                                "if(@tadetbulnow<=0) begin DELETE FROM Temper_Stok Where IsEmri=@tb1t  end end " +

                                "if(@ww2 is not null) " +
                                "begin declare @sadet int set @sadet = @pUretim " +
                                "declare @sadetbul int set @sadetbul = (Select top 1 Adet From Serigrafi_Stok Where IsEmri=@tb1t) " +
                                "if(@sadetbul>0) begin UPDATE Serigrafi_Stok SET Adet = Adet - @sadet Where IsEmri=@tb1t end " +
                                "if(@sadetbul<=0) begin DELETE FROM Serigrafi_Stok Where IsEmri=@tb1t end " +
                                "declare @sadetbulnow int set @sadetbulnow = (Select top 1 Adet From Serigrafi_Stok Where IsEmri=@tb1t) " +
                                "if(@sadetbulnow<=0) begin DELETE FROM Serigrafi_Stok Where IsEmri=@tb1t end end";
                            // With checkBox1 checked, the IsEmri lookups for CamTipi and Serigrafi
                            // find a row only if a work order has the typed text. Otherwise no
                            // earlier-step stock changes.
                            cmd5.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                            cmd5.Parameters.AddWithValue("@pUretim", uretimadedi.Text);
                            cmd5.Connection = connection2;
                            cmd5.ExecuteNonQuery();
                            connection2.Close();
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Bir Önceki Proses (Rodaj, Temper, Lamine Fırın, Serigrafi) stoğundan silinirken veya güncellenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        if (connection2.State == System.Data.ConnectionState.Closed) { connection2.Open(); }

                        try
                        {
                            SqlCommand cmd2 = new SqlCommand();
                            // Same vacuum queue step as the grid path. It has to come before the
                            // Pvb_Yapilacaklar cleanup below so the priority can still be read.
                            cmd2.CommandText = "declare @urunkodu nvarchar(MAX) set @urunkodu = (Select Urunkodu From IsEmri Where IsEmri = @pIsEmri) " +
                                "declare @isemri nvarchar(50) set @isemri = @pIsEmri " +
                                "declare @adet int set @adet = @pUretim " +
                                "declare @isemribul nvarchar(50) set @isemribul=(Select IsEmri From Vakum_Yapilacaklar Where IsEmri=@isemri) " +
                                "declare @stokkoduT nvarchar(50) set @stokkoduT = (Select top 1 Oncelik From Pvb_Yapilacaklar Where IsEmri=@isemri) " +
                                "if(@isemribul is null) " +
                                "begin INSERT INTO Vakum_Yapilacaklar(Kullanici,Tarih,Oncelik,IsEmri,UrunKodu,Adet) VALUES(@pKullanici" +
                                ",convert(varchar, getdate(), 113),@stokkoduT,@isemri,@urunkodu,@adet) end " +
                                "else " +
                                "if(@isemribul is not null) " +
                                "begin UPDATE Vakum_Yapilacaklar SET Adet=Adet+@adet Where IsEmri=@isemri end";
                            // The priority comes from the to-do row for the typed text. A work
                            // order that is not on the to-do list gets a NULL Oncelik when a new
                            // queue row is created.
                            cmd2.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                            cmd2.Parameters.AddWithValue("@pUretim", uretimadedi.Text);
                            cmd2.Parameters.AddWithValue("@pKullanici", Convert.ToString(kullanici));
                            cmd2.Connection = connection2;
                            cmd2.ExecuteNonQuery();
                            connection2.Close();
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Sonraki Proses Yapılacaklara veri eklerken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        if (connection2.State == System.Data.ConnectionState.Closed) { connection2.Open(); }

                        try
                        {
                            int fireadedivarmim;
                            if (string.IsNullOrWhiteSpace(fireadedi.Text))
                            {
                                fireadedivarmim = 0;
                            }
                            else
                            {
                                fireadedivarmim = Convert.ToInt32(fireadedi.Text);
                            }
                            SqlCommand cmd6 = new SqlCommand();
                            // Same to-do reduction as the grid path: output plus scrap, and
                            // delete at zero.
                            cmd6.CommandText = "declare @isemri nvarchar(50) set @isemri = @pIsEmri " +
                                "declare @adet int set @adet = @pUretim + " + fireadedivarmim + " " +
                                "declare @varmi nvarchar(50) set @varmi = (Select top 1 IsEmri from Pvb_Yapilacaklar Where IsEmri = @isemri) " +
                                "declare @adetvarmi int set @adetvarmi = (Select top 1 Adet From Pvb_Yapilacaklar Where IsEmri = @isemri) " +
                                "declare @print nvarchar(50) set @print = 'Sipariş Miktarından fazla bir miktar girdiniz!' " +
                                "if (@varmi is not null and @adetvarmi > 0 and @adet!> @adetvarmi) begin " +
                                "UPDATE Pvb_Yapilacaklar SET Adet = (Adet - @adet) WHERE IsEmri = @isemri end " +
                                "if (@varmi is not null and @adetvarmi < 1 and @adetvarmi> -1) begin " +
                                "DELETE FROM Pvb_Yapilacaklar Where IsEmri = @isemri end " +
                                "if (@varmi is not null and @adetvarmi < 0) begin print @print end " +
                                "declare @sondurumadetvarmi int set @sondurumadetvarmi = (Select top 1 Adet From Pvb_Yapilacaklar Where IsEmri = @isemri) " +
                                "if (@varmi is not null and @sondurumadetvarmi = 0) begin DELETE FROM Pvb_Yapilacaklar Where IsEmri = @isemri end";
                            // For example, a typed order with 4 left, output 3 and scrap 1 gives
                            // @adet 4, which is not greater than 4. Adet becomes 0 and the final
                            // check deletes the row.
                            cmd6.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                            cmd6.Parameters.AddWithValue("@pUretim", uretimadedi.Text);
                            cmd6.Connection = connection2;
                            cmd6.ExecuteNonQuery();
                            connection2.Close();
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Proses_Yapilacaklar dan Veri Silinirken hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        uretimadedi.Text = null;
                        fireadedi.Text = null;
                        firekodu.Text = null;
                        duzlamine.Text = null;
                        pvbpartino.Text = null;
                        renkbandi.Text = null;
                        pvben.Text = null;
                        isemri.Text = null;
                        isemri.Focus();

                        // Same grid reload and colouring as the grid path.
                        SqlDataAdapter adapter = new SqlDataAdapter("SELECT Pvb_Uretim.Kullanici,Pvb_Uretim.ID,Pvb_Uretim.Tarih,Pvb_Uretim.IsEmri, IsEmri.UrunKodu, Pvb_Uretim.PVB_En, Pvb_Uretim.Renk_Bandi" +
                            ",Pvb_Uretim.PVB_PartiNO,Pvb_Uretim.Cam_Tipi,Pvb_Uretim.Uretim_Adedi,Pvb_Uretim.Fire_Adedi,Pvb_Uretim.Fire_Kodu,Pvb_Uretim.UretimM2,Pvb_Uretim.FireM2 FROM IsEmri RIGHT JOIN Pvb_Uretim ON IsEmri.IsEmri = Pvb_Uretim.IsEmri" +
                            " WHERE Pvb_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Pvb_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", connection2);
                        DataSet ds = new DataSet();
                        adapter.Fill(ds, "Pvb_Uretim");
                        dataGridView1.DataSource = ds.Tables["Pvb_Uretim"];
                        connection2.Close();

                        for (int i = 0; i < dataGridView1.Rows.Count - 1; ++i)
                        {
                            Application.DoEvents();
                            DataGridViewCellStyle bgc = new DataGridViewCellStyle();
                            // A row with Fire_Adedi 2 turns red, while a row with 0 keeps the
                            // empty style, as after a grid-path save.
                            if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                            {
                                bgc.BackColor = Color.Red;
                            }
                            dataGridView1.Rows[i].DefaultCellStyle = bgc;
                        }

                        SqlDataAdapter adapter3 = new SqlDataAdapter("SELECT Pvb_Stok.Kullanici,Pvb_Stok.Tarih,Pvb_Stok.IsEmri,IsEmri.UrunKodu,Pvb_Stok.Adet FROM IsEmri RIGHT JOIN Pvb_Stok ON IsEmri.IsEmri = Pvb_Stok.IsEmri", connection2);
                        DataSet ds3 = new DataSet();
                        connection2.Open();
                        adapter3.Fill(ds3, "Pvb_Stok");
                        dataGridView4.DataSource = ds3.Tables["Pvb_Stok"];
                        connection2.Close();

                        SqlDataAdapter adapter4 = new SqlDataAdapter("SELECT Pvb_Yapilacaklar.Kullanici,Pvb_Yapilacaklar.Tarih,Pvb_Yapilacaklar.Oncelik,Pvb_Yapilacaklar.IsEmri, IsEmri.UrunKodu, Pvb_Yapilacaklar.CamTarafi, Pvb_Yapilacaklar.Adet FROM IsEmri RIGHT JOIN Pvb_Yapilacaklar ON IsEmri.IsEmri = Pvb_Yapilacaklar.IsEmri ORDER BY Oncelik ASC", connection2);
                        DataSet ds4 = new DataSet();
                        connection2.Open();
                        adapter4.Fill(ds4, "Pvb_Yapilacaklar");
                        // After this rebind, orders whose remaining Adet reached 0 are gone from
                        // the to-do grid, because the reduction step deleted their rows.
                        dataGridView5.DataSource = ds4.Tables["Pvb_Yapilacaklar"];
                        connection2.Close();

                        for (int i = 0; i < dataGridView5.Rows.Count - 1; ++i)
                        {
                            Application.DoEvents();
                            DataGridViewCellStyle bgc = new DataGridViewCellStyle();
                            // An Oncelik of "12" is orange and "2" is yellow. Only values starting
                            // with neither digit are tested for a trailing "l", so "1l" stays
                            // orange.
                            if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("1"))
                            {
                                bgc.BackColor = Color.Orange;
                            }
                            else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("2"))
                            {
                                bgc.BackColor = Color.Yellow;
                            }
                            else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).EndsWith("l"))
                            {
                                bgc.BackColor = Color.Red;
                            }
                            dataGridView5.Rows[i].DefaultCellStyle = bgc;
                        }
                    }
                }
            }
        }
    }
}
