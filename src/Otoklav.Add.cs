/*
 * Handles a click that records Otoklav production, once per selected row of the to-do grid when
 * otomatik is checked, or once for the typed work order when elilegiris is checked; with neither
 * checked nothing happens. Each entry first reads the ordered quantity, the remaining to-do count
 * and the past production total, refuses produced plus scrap above the to-do count, and logs when
 * past production already exceeds the order. An accepted entry then inserts into otoklav_Uretim,
 * upserts otoklav_Stok, subtracts from Vakum_Stok and reduces Otoklav_Yapilacaklar, in that order,
 * writing LOGGER and Monitor rows along the way. Finally the inputs are cleared and the three
 * grids reloaded and recoloured.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class Otoklav : Form
    {

        // Otoklava giris yapmak icin kullanilacak form

        private void EkleButon_Click(object sender, EventArgs e)
        {

            // Automatic mode takes the work order and product code from the selected rows of the
            // to-do grid. Manual mode uses the typed text.
            if (otomatik.Checked == true)
            {

                // Each selected row is processed as a full separate entry, using the same input
                // boxes.
                // One connection, shared by the write steps of every selected row and by the
                // refresh after them.
                SqlConnection objCon = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                // SelectedRows is read once here, and the grid is rebound only after the loop
                // ends, so the rows stay in place while they are processed. With no row selected
                // the loop body never runs, yet the input boxes are still cleared and every grid
                // is still reloaded below.
                foreach (DataGridViewRow row in dataGridView5.SelectedRows)
                {
                    if (row.Selected)
                    {
                        // The manual work order box is emptied on every pass, and nothing in this
                        // branch reads it back. The other boxes keep their values, so every
                        // selected row gets the same counts. If the production box was blank, the
                        // first row writes "0" into it and the later rows then read "0".
                        isemri.Text = null;
                        // Cell 3 of the to-do grid is the work order and cell 4 the product code,
                        // following the column order of the Otoklav_Yapilacaklar query below.
                        string isemric = Convert.ToString(row.Cells[3].Value);
                        // uruncodec feeds only the Monitor text; the production and stock writes
                        // look the product code up in IsEmri by work order instead.
                        // Convert.ToString turns an empty or DBNull cell, which a RIGHT JOIN row
                        // without an IsEmri match gives, into an empty string.
                        string uruncodec = Convert.ToString(row.Cells[4].Value);

                        #region is emri adedi kontrolu
                        // 99999 is the fallback when the work order has no IsEmri row, so the
                        // over-production check below cannot trigger for unknown orders.
                        int adet = 99999;
                        // Same fallback for the to-do amount. With no Otoklav_Yapilacaklar row,
                        // any entry up to 99999 passes the limit check.
                        int adet2 = 99999;
                        // Running total of earlier production for this work order, summed from
                        // Otoklav_Uretim below. It starts at zero, so an order with no past rows
                        // totals 0 and never triggers the over-production warning.
                        int toplamuretilenadet = 0;
                        // Refusal flag for this row. Only the to-do limit check sets it, and it is
                        // declared inside the loop, so every selected row starts unrefused and one
                        // refused row does not block the next one.
                        bool a = false;
                        // Each of the three lookups opens its own connection and closes it after
                        // reading; closing the connection also ends its reader. They run outside
                        // any try block, so a failed open or query ends the handler before
                        // anything is written for this row, while rows already processed keep
                        // their writes.
                        SqlConnection SqlCon = new SqlConnection();
                        SqlCon.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                        SqlCommand SqlCom = new SqlCommand();
                        // SELECT * ties the read below to the table's column positions, so adding
                        // or reordering columns in IsEmri changes which value reader[2] returns.
                        SqlCom.CommandText = "SELECT * FROM IsEmri Where IsEmri=@isemriDegeri";
                        SqlCom.Parameters.AddWithValue("@isemriDegeri", isemric);
                        SqlCom.Connection = SqlCon;
                        SqlCom.CommandType = CommandType.Text;
                        SqlCon.Open();
                        // A NULL in the column being read makes Convert.ToInt32 throw
                        // InvalidCastException, which, outside any try, ends the handler for this
                        // and every later row.
                        SqlDataReader reader = SqlCom.ExecuteReader();
                        while (reader.Read())
                        {
                            // Column index 2 of IsEmri is read as the ordered quantity. If several
                            // rows match, the last one read wins.
                            adet = Convert.ToInt32(reader[2]);
                        }
                        SqlCon.Close();
                        SqlConnection SqlCon2 = new SqlConnection();
                        SqlCon2.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                        SqlCommand SqlCom2 = new SqlCommand();
                        // reader2[6] follows the column order of the Otoklav_Yapilacaklar table
                        // itself, not the column list of the refresh query at the end of this
                        // handler.
                        SqlCom2.CommandText = "SELECT * FROM Otoklav_Yapilacaklar Where IsEmri=@isemriDegeri";
                        SqlCom2.Parameters.AddWithValue("@isemriDegeri", isemric);
                        SqlCom2.Connection = SqlCon2;
                        SqlCom2.CommandType = CommandType.Text;
                        SqlCon2.Open();
                        SqlDataReader reader2 = SqlCom2.ExecuteReader();
                        while (reader2.Read())
                        {
                            // Column index 6 of Otoklav_Yapilacaklar is read as the remaining
                            // to-do count. If several rows match, the last one read wins.
                            adet2 = Convert.ToInt32(reader2[6]);
                        }
                        SqlCon2.Close();
                        SqlConnection SqlCon3 = new SqlConnection();
                        SqlCon3.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                        SqlCommand SqlCom3 = new SqlCommand();
                        // Every earlier production row of the work order is read only to add up
                        // one column. The resulting sum is compared with adet below for a warning
                        // and a log row only; it never blocks the entry.
                        SqlCom3.CommandText = "SELECT * FROM Otoklav_Uretim Where IsEmri=@isemriDegeri";
                        SqlCom3.Parameters.AddWithValue("@isemriDegeri", isemric);
                        SqlCom3.Connection = SqlCon3;
                        SqlCom3.CommandType = CommandType.Text;
                        SqlCon3.Open();
                        SqlDataReader reader3 = SqlCom3.ExecuteReader();
                        while (reader3.Read())
                        {
                            // Sums column index 6 over every earlier Otoklav_Uretim row for this
                            // order. The entry being added now is not included yet.
                            toplamuretilenadet += Convert.ToInt32(reader3[6]);
                        }
                        // At this point the three values are ready for the checks. Example: order
                        // quantity 100, to-do count 10 and past production 90 let an entry of up
                        // to 10 pieces through and raise no over-production warning.
                        SqlCon3.Close();
                        // Runs before the blank handling further down. A blank text skips the
                        // check; any other production text must already parse as an integer
                        // here. Produced plus scrap is compared, as the to-do step takes off
                        // both; blank or non-numeric scrap counts 0 here.
                        if (!String.IsNullOrWhiteSpace(uretimadedi.Text) && Convert.ToInt32(uretimadedi.Text) + (int.TryParse(fireadedi.Text, out int girilenFire) ? girilenFire : 0) > adet2)
                        {
                            // Worked example: remaining 10, produced 8 and scrap 3 give 11 > 10,
                            // so the row is refused; produced 8 with scrap text "x" counts the
                            // scrap as 0 and passes this check. A total equal to the remaining
                            // count is allowed, which matches the !> test in the to-do step
                            // further down.
                            a = true;
                            // The refusal is per row: with several rows selected, the others are
                            // still checked and written, and this message appears once for each
                            // refused row. The over-production check that follows still runs for a
                            // refused row.
                            MessageBox.Show("Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = " + adet2.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        // is emrine gelen adet kontrolu
                        if (toplamuretilenadet > adet)
                        {

                            // Work orders starting with "D" skip the warning box but still get the
                            // log row below.
                            if (!isemric.StartsWith("D"))
                            {
                                // This part runs whether or not the entry was refused, since it
                                // looks only at past totals. Example: order quantity 100 with 105
                                // already recorded shows this box and writes a LOGGER row; whether
                                // the new entry is written then depends on a alone.
                                MessageBox.Show("Toplamda üretilmesi gerekenden fazla üretim yapıldı. Lütfen yetkililere bu durumu bildirin.\n\n İş Emri adedi (Toplamda üretilmesi gereken adet) = " + adet.ToString() + "\n\n Toplamda üretilen adet = " + toplamuretilenadet.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            // LOGGER rows go through a Yonerge connection opened with the main
                            // account fields, not the process account fields used for the factory
                            // lookups and writes.
                            SqlConnection SqlCon5 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (SqlCon5.State == ConnectionState.Open)
                            {
                                SqlCon5.Close();
                            }
                            SqlCommand SqlCom5 = new SqlCommand();
                            // The connection opens the Yonerge catalog with the main account, but
                            // the table is named with its full three-part name, so the row lands
                            // in the factory database's LOGGER table. That account therefore needs
                            // insert rights there.
                            SqlCom5.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Toplamda üretilmesi gerekenden fazla üretim yapıldı. İş Emri adedi =  " + adet.ToString() + "  Toplamda üretilen adet = " + toplamuretilenadet.ToString() + "',convert(varchar, getdate(), 113))";
                            // A null user name is sent as an empty string, so the parameter always
                            // carries a value and the insert does not fail on a parameter without
                            // one.
                            SqlCom5.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                            SqlCom5.Connection = SqlCon5;
                            if (SqlCon5.State == ConnectionState.Closed)
                            {
                                SqlCon5.Open();
                            }
                            // This insert is outside any try, so if it fails the handler ends
                            // before this row's own writes, before the remaining rows and before
                            // the grids are refreshed.
                            SqlCom5.ExecuteNonQuery();
                            SqlCon5.Close();
                        }


                        #endregion is emri adedi kontrolu


                        // Every write step below runs only when the to-do limit check passed.
                        if (!a)
                        {
                            // objCon is shared by all four write steps and by the final refresh.
                            // Each step reopens it only when it is closed, which lets a step run
                            // even after an earlier step failed and left the connection open.
                            if (objCon.State == ConnectionState.Closed)
                            {
                                objCon.Open(); //Opening connection
                            }

                            #region Otoklav_Uretim Database Processes

                            // Tabloya Veri ekleme
                            try
                            {
                                double fireadettoplam;
                                if (fireadedi.Text == "" || fireadedi.Text == " ")
                                {
                                    fireadettoplam = 0;
                                }
                                else
                                {
                                    // The scrap value is kept as a double for the square-metre
                                    // sums only; the scrap column itself receives the raw box text
                                    // through @fireadedi.
                                    fireadettoplam = Convert.ToDouble(fireadedi.Text);
                                }
                                double uretimadettoplam;
                                if (uretimadedi.Text == "" || uretimadedi.Text == " ")
                                {
                                    // Writes "0" back into the box so the @uretimadedi parameters
                                    // in this and the later steps send 0 instead of an empty
                                    // string.
                                    uretimadedi.Text = "0";
                                    uretimadettoplam = 0;
                                }
                                else
                                {
                                    // Example: production "10" and scrap "2" give 10.0 and 2.0,
                                    // which are joined into the batch below as the factors for
                                    // UretimM2 and FireM2.
                                    uretimadettoplam = Convert.ToDouble(uretimadedi.Text);
                                }
                                DateTime datetime = System.DateTime.Now;
                                SqlCommand objCmd10 = new SqlCommand();
                                // Square metres per piece come from the outer glass width and
                                // height in millimetres divided by 1,000,000. Example: 1000 x 500
                                // gives 0.5 m2 per piece, so 10 produced gives 5 m2 and 2 scrap
                                // gives 1 m2. If the product code has no CamOzellikleri row, @m2
                                // is NULL and both M2 columns are stored as NULL. The counts are
                                // written into the SQL text itself rather than passed as
                                // parameters.
                                objCmd10.CommandText = "declare @isemri nvarchar(max) " +
                                    "set @isemri = @isemriDegeri " +
                                    "declare @urunkodu nvarchar(max) " +
                                    "set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri=@isemri) " +
                                    "declare @iccam_en float " +
                                    "set @iccam_en = (Select IcCam_En From CamOzellikleri Where CamKodu=@urunkodu) " +
                                    "declare @iccam_boy float " +
                                    "set @iccam_boy = (Select IcCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) " +
                                    "declare @discam_en float " +
                                    "set @discam_en = (Select DisCam_En From CamOzellikleri Where CamKodu=@urunkodu) " +
                                    "declare @discam_boy float " +
                                    "set @discam_boy = (Select DisCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) " +
                                    "declare @m2 float " +
                                    "set @m2 = ((@discam_boy*@discam_en)/1000000) " +
                                    "declare @toplamuretimm2 float " +
                                    "set @toplamuretimm2 = (" + uretimadettoplam + "*@m2) " +
                                    "declare @toplamfirem2 float " +
                                    "set @toplamfirem2 = (" + fireadettoplam + "*@m2) " +
                                    "INSERT INTO otoklav_Uretim " +
                                    "(Kullanici,Tarih, IsEmri, UrunKodu, Yeniden_Islem_Adedi, Uretim_Adedi, Fire_Adedi, Fire_Kodu,UretimM2,FireM2) " +
                                    "VALUES " +
                                    "(@kullanici,convert(varchar, getdate(), 113),@isemriDegeri,@urunkodu, @yenidenislem, @uretimadedi, @fireadedi, @firekodu,@toplamuretimm2,@toplamfirem2)";
                                // The remaining parameters carry the box texts as they are, so SQL
                                // Server converts them to the column types on insert when those
                                // differ; @urunkodu is not a parameter but a batch variable filled
                                // from IsEmri.
                                objCmd10.Parameters.AddWithValue("@isemriDegeri", isemric);
                                objCmd10.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                                objCmd10.Parameters.AddWithValue("@yenidenislem", yenidenislem.Text);
                                // The box is read at this moment, so it already holds "0" if it
                                // was blank when the entry started.
                                objCmd10.Parameters.AddWithValue("@uretimadedi", uretimadedi.Text);
                                objCmd10.Parameters.AddWithValue("@fireadedi", fireadedi.Text);
                                objCmd10.Parameters.AddWithValue("@firekodu", firekodu.Text);
                                objCmd10.Connection = objCon;
                                // If this insert fails, nothing has been written for the row yet;
                                // the catch then shows a message, logs the failure and moves on to
                                // the next selected row.
                                objCmd10.ExecuteNonQuery(); //Executing the query
                                // The connection is closed after each step and reopened by the
                                // state checks, so every step opens its own session.
                                objCon.Close();
                                // Shown once for each row that was stored, so three selected rows
                                // that all pass give three message boxes.
                                MessageBox.Show("Veri Tabloya Eklendi.");
                                // This LOGGER insert sits inside the same try as the production
                                // insert. If it fails, the production row is already stored, but
                                // the catch still reports a problem and skips the stock,
                                // Vakum_Stok and to-do steps for this row.
                                SqlConnection SqlCon5 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                                if (SqlCon5.State == ConnectionState.Open)
                                {
                                    SqlCon5.Close();
                                }
                                SqlCommand SqlCom5 = new SqlCommand();
                                // The work order text is joined on the server, so for work order
                                // W1 the description ends with "İş Emri=W1 " including the
                                // trailing space.
                                SqlCom5.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Otoklav_Uretime veri girişi yapıldı. İş Emri=' + @isemriDegeri + ' ',convert(varchar, getdate(), 113))";
                                SqlCom5.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                                SqlCom5.Parameters.AddWithValue("@isemriDegeri", isemric);
                                SqlCom5.Connection = SqlCon5;
                                if (SqlCon5.State == ConnectionState.Closed)
                                {
                                    SqlCon5.Open();
                                }
                                SqlCom5.ExecuteNonQuery();
                                SqlCon5.Close();
                                // Reopened for the Monitor insert, because the production step
                                // closed the connection right after its command.
                                if (objCon.State == ConnectionState.Closed)
                                {
                                    objCon.Open(); //Opening connection
                                }
                                // Monitor databaseye Kullanici verisi gonder.
                                try
                                {
                                    // The empty catch drops any Monitor failure without a message.
                                    // The connection then stays open, and the stock step's state
                                    // check reuses it instead of calling Open on an open
                                    // connection.
                                    SqlCommand objCmd6 = new SqlCommand();
                                    // The Monitor text is built on the server from the parameters.
                                    // Example: user u1, order W1, code P1, production 5 and scrap
                                    // 0 give "Otoklav (u1) - W1 / P1 / Üretim ad. : 5 / Fire ad. :
                                    // 0"; a blank scrap box leaves nothing after the last colon.
                                    objCmd6.CommandText = "INSERT INTO Monitor(Monitor) Values('Otoklav (' + @kullanici + ') - ' + @isemriDegeri + ' / ' + @urunkodu + ' / Üretim ad. : ' + @uretimadedi + ' / Fire ad. : ' + @fireadedi)";
                                    objCmd6.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                                    objCmd6.Parameters.AddWithValue("@isemriDegeri", isemric);
                                    // The product code comes from the grid cell here. Manual mode
                                    // looks it up in IsEmri instead.
                                    objCmd6.Parameters.AddWithValue("@urunkodu", uruncodec);
                                    objCmd6.Parameters.AddWithValue("@uretimadedi", uretimadedi.Text);
                                    objCmd6.Parameters.AddWithValue("@fireadedi", fireadedi.Text);
                                    objCmd6.Connection = objCon;
                                    objCmd6.ExecuteNonQuery(); //Executing the query
                                    objCon.Close();
                                }
                                catch
                                {

                                }
                            }

                            catch (Exception)
                            {
                                // Reached when parsing, the production insert or its LOGGER row
                                // failed; a Monitor failure never gets here. It closes objCon and
                                // uses continue, so the stock, Vakum_Stok and to-do steps are
                                // skipped for this row only, while later rows still run.
                                MessageBox.Show("Veri eklenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                // This LOGGER insert has no guard of its own, so a failure here
                                // ends the handler, skipping the remaining rows, the clearing and
                                // the refresh.
                                SqlConnection SqlCon5 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                                if (SqlCon5.State == ConnectionState.Open)
                                {
                                    SqlCon5.Close();
                                }
                                SqlCommand SqlCom5 = new SqlCommand();
                                SqlCom5.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Otoklav_Uretime veri eklerken sorun oluştu.',convert(varchar, getdate(), 113))";
                                SqlCom5.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                                SqlCom5.Connection = SqlCon5;
                                if (SqlCon5.State == ConnectionState.Closed)
                                {
                                    SqlCon5.Open();
                                }
                                SqlCom5.ExecuteNonQuery();
                                SqlCon5.Close();
                                objCon.Close();
                                continue;
                            }

                            #endregion otoklav_Uretim Database Processes



                            #region Otoklav_Stok Database Processes

                            // Stok Tablosuna Veri Ekleme
                            if (objCon.State == ConnectionState.Closed)
                            {
                                // The stock step runs only after the production step succeeded,
                                // because the production step's failure path leaves the row
                                // through continue.
                                objCon.Open(); //Opening connection
                            }
                            try
                            {

                                DateTime datetime = System.DateTime.Now;

                                // Example: the first entry of 5 for an order inserts a stock row
                                // with Adet 5, and a later entry of 3 finds that row and raises
                                // Adet to 8.
                                SqlCommand objCmd10 = new SqlCommand();
                                // Upsert on otoklav_Stok. The first entry for a work order inserts
                                // a row, and later entries add to Adet. The work order is held as
                                // nvarchar(20), so longer values are cut before the lookup and
                                // before the insert.
                                objCmd10.CommandText = "declare @urunkodu nvarchar(MAX) " +
                                    "set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri = @isemriDegeri) " +
                                    "declare  @isemriara nvarchar(20) " +
                                    "set @isemriara=@isemriDegeri " +
                                    "declare  @adet nvarchar(20) " +
                                    "set @adet=@uretimadedi " +
                                    "declare  @isemribul nvarchar(20) " +
                                    "set @isemribul=(Select TOP 1 IsEmri From otoklav_Stok Where IsEmri=@isemriara) " +
                                    "IF(@isemribul is null) " +
                                    "begin INSERT INTO otoklav_Stok (Kullanici,Tarih, IsEmri ,UrunKodu,Adet) VALUES (@kullanici,convert(varchar, getdate(), 113),@isemriara,@urunkodu,@adet) " +
                                    "end " +
                                    "IF(@isemribul=@isemriara) " +
                                    "begin UPDATE otoklav_Stok SET Adet=(Adet+@adet) where IsEmri=@isemriara " +
                                    "end ";
                                objCmd10.Parameters.AddWithValue("@isemriDegeri", isemric);
                                objCmd10.Parameters.AddWithValue("@uretimadedi", uretimadedi.Text);
                                objCmd10.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                                objCmd10.Connection = objCon;
                                objCmd10.ExecuteNonQuery(); //Executing the query
                                objCon.Close();

                                // A failure of this LOGGER insert goes to the catch below, which
                                // then shows the stock error even though the stock change has
                                // already been made.
                                SqlConnection SqlCon5 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                                if (SqlCon5.State == ConnectionState.Open)
                                {
                                    SqlCon5.Close();
                                }
                                SqlCommand SqlCom5 = new SqlCommand();
                                SqlCom5.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Otoklav_Stoka veri eklendi. İş Emri = ' + @isemriDegeri,convert(varchar, getdate(), 113))";
                                SqlCom5.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                                SqlCom5.Parameters.AddWithValue("@isemriDegeri", isemric);
                                SqlCom5.Connection = SqlCon5;
                                if (SqlCon5.State == ConnectionState.Closed)
                                {
                                    SqlCon5.Open();
                                }
                                SqlCom5.ExecuteNonQuery();
                                SqlCon5.Close();

                            }

                            catch (Exception)
                            {
                                // Unlike the production step, this catch neither closes objCon nor
                                // skips ahead, so the Vakum_Stok and to-do steps still run; the
                                // state check that follows reuses the connection if the failed
                                // command left it open.
                                MessageBox.Show("Veri eklenirken sürdürülen Stok ekleme/güncelleme işleminde hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                SqlConnection SqlCon5 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                                if (SqlCon5.State == ConnectionState.Open)
                                {
                                    SqlCon5.Close();
                                }
                                SqlCommand SqlCom5 = new SqlCommand();
                                SqlCom5.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Otoklav_Stoka veri eklenirken/güncellenirken sorun oluştu.',convert(varchar, getdate(), 113))";
                                SqlCom5.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                                SqlCom5.Connection = SqlCon5;
                                if (SqlCon5.State == ConnectionState.Closed)
                                {
                                    SqlCon5.Open();
                                }
                                SqlCom5.ExecuteNonQuery();
                                SqlCon5.Close();
                            }

                            #endregion otoklav_Stok Database Processes

                            #region ---------------------------------------ÖNCEKİ PROSESTEN SİLME İŞLEMİ------------------

                            // Runs whatever the outcome of the stock step, so previous-stage stock
                            // can drop without a matching stock row.
                            if (objCon.State == ConnectionState.Closed)
                            {
                                objCon.Open(); //Opening connection
                            }
                            try
                            {
                                // The lookups here have no TOP 1, so if Vakum_Stok held two rows
                                // for one work order the scalar subquery raises an error, and the
                                // catch below shows its message with nothing changed.
                                SqlCommand objCmd10 = new SqlCommand();
                                // Takes the produced count off the previous stage's stock
                                // (Vakum_Stok). A row already at zero or below is deleted, and a
                                // row that reaches zero or below after the subtraction is deleted
                                // too. Example: stock 5, produced 3 leaves 2; produced 5 leaves 0
                                // and the row is deleted. With no Vakum_Stok row both lookups are
                                // NULL, every IF is false, and nothing changes.
                                objCmd10.CommandText = "declare @isemri nvarchar(50) set @isemri = @isemriDegeri declare @isemribul nvarchar(50) set @isemribul = (Select IsEmri From Vakum_Stok Where IsEmri=@isemri) declare @adet int set @adet = @uretimadedi declare @adetbul int set @adetbul = (Select Adet From Vakum_Stok Where IsEmri=@isemri) if(@adetbul>0) begin UPDATE Vakum_Stok Set Adet=Adet-@adet Where IsEmri=@isemri end if(@adetbul<=0) begin DELETE FROM Vakum_Stok Where IsEmri=@isemri end declare @adetbulnow int set @adetbulnow = (Select Adet From Vakum_Stok Where IsEmri=@isemri) if(@adetbulnow<=0) begin DELETE FROM Vakum_Stok Where IsEmri=@isemri end"; // eğer adet 1 düşüldükten sonra 0 ya da altına düşerse siler
                                objCmd10.Parameters.AddWithValue("@isemriDegeri", isemric);
                                objCmd10.Parameters.AddWithValue("@uretimadedi", uretimadedi.Text);
                                objCmd10.Connection = objCon;
                                // Example: Vakum_Stok Adet 3 and production 5 leave -2, and the
                                // last check deletes the row; a row already at 0 or below before
                                // the entry is deleted without any subtraction.
                                objCmd10.ExecuteNonQuery(); //Executing the query
                                objCon.Close();
                            }

                            catch (Exception)
                            {
                                // There is no objCon.Close here; the to-do step's state check
                                // picks up a connection left open by a failure.
                                MessageBox.Show("Önceki Prosesten Veri Silinirken hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            #endregion

                            #region ---------------------------------------PROSES YAPILACAKLARDAN SİLME İŞLEMİ------------------

                            if (objCon.State == ConnectionState.Closed)
                            {
                                objCon.Open(); //Opening connection
                            }
                            try
                            {
                                // Blank or whitespace-only scrap maps to zero here, as at the
                                // first step.
                                int firecount;
                                if (string.IsNullOrWhiteSpace(fireadedi.Text))
                                {
                                    firecount = 0;
                                }
                                else
                                {
                                    firecount = Convert.ToInt32(fireadedi.Text);
                                }
                                SqlCommand objCmd10 = new SqlCommand();
                                // Reduces the to-do count by produced plus scrap, and only while
                                // the remaining count is above zero and the total does not exceed
                                // it. Example: remaining 10, produced 7, scrap 1 gives 2 left.
                                // Produced 8 and scrap 2 gives 0, and the final check deletes the
                                // row. Produced 9 and scrap 3 is more than the remaining count, so
                                // nothing changes. A negative remaining count only raises a server
                                // PRINT, which this call never shows to the user.
                                objCmd10.CommandText = "declare @isemri nvarchar(50) set @isemri=@isemriDegeri declare @adet int set @adet=@uretimadedi+@firecount declare @varmi nvarchar(50) set @varmi=(Select top 1 IsEmri from Otoklav_Yapilacaklar Where IsEmri=@isemri) declare @adetvarmi int set @adetvarmi=(Select top 1 Adet From Otoklav_Yapilacaklar Where IsEmri=@isemri) declare @print nvarchar(50) set @print='Sipariş Miktarından fazla bir miktar girdiniz!' if(@varmi is not null and @adetvarmi>0 and @adet!>@adetvarmi) begin UPDATE Otoklav_Yapilacaklar SET Adet=(Adet-@adet) WHERE IsEmri=@isemri end if(@varmi is not null and @adetvarmi<1 and @adetvarmi>-1) begin DELETE FROM Otoklav_Yapilacaklar Where IsEmri=@isemri end if(@varmi is not null and @adetvarmi<0) begin print @print end declare @sondurumadetvarmi int set @sondurumadetvarmi=(Select top 1 Adet From Otoklav_Yapilacaklar Where IsEmri=@isemri) if(@varmi is not null and @sondurumadetvarmi=0) begin DELETE FROM Otoklav_Yapilacaklar Where IsEmri=@isemri end"; // eğer adet 0 ya da altına düşerse siler
                                objCmd10.Parameters.AddWithValue("@isemriDegeri", isemric);
                                objCmd10.Parameters.AddWithValue("@uretimadedi", uretimadedi.Text);
                                // @uretimadedi is text and @firecount an int, and int has the
                                // higher type precedence in SQL Server, so the batch adds them as
                                // numbers. Example: "7" plus 1 gives 8, not "71".
                                objCmd10.Parameters.AddWithValue("@firecount", firecount);
                                objCmd10.Connection = objCon;
                                // With no to-do row for the order, @varmi is NULL, every IF in the
                                // batch is false and nothing changes, which matches the 99999
                                // fallback used by the earlier limit check.
                                objCmd10.ExecuteNonQuery(); //Executing the query
                                objCon.Close();
                            }

                            catch (Exception)
                            {
                                // This catch does close objCon, which the refresh below relies on,
                                // because the refresh calls Open without checking the state.
                                MessageBox.Show("Proses_Yapilacaklar dan Veri Silinirken hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                objCon.Close();
                            }

                            #endregion
                        }
                        else
                        {
                            a = false;
                        }
                    }
                }
                // Once, after every selected row, whether the last was saved or refused.
                #region ----------------------------VERI GIRIS KISMINDAKILERI TEMIZLEME--------------------
                uretimadedi.Text = null;
                fireadedi.Text = null;
                firekodu.Text = null;
                yenidenislem.Text = null;
                isemri.Text = null;
                isemri.Focus();
                #endregion

                // One data set per grid; each fill below gives its grid a fresh table as
                // DataSource.
                DataSet myDataSet10, myDataSet11, myDataSet12;
                #region otoklav_Uretim tablosundaki Verilerin Gosterilmesi

                // Shows only today's entries: Tarih after today's midnight and before
                // tomorrow's. The RIGHT JOIN keeps entries with no IsEmri row, with
                // UrunKodu empty.
                SqlDataAdapter objAdapter10 = new SqlDataAdapter("SELECT otoklav_Uretim.Kullanici,otoklav_Uretim.ID,otoklav_Uretim.Tarih,otoklav_Uretim.IsEmri, IsEmri.UrunKodu,otoklav_Uretim.Yeniden_Islem_Adedi,otoklav_Uretim.Uretim_Adedi,otoklav_Uretim.Fire_Adedi,otoklav_Uretim.Fire_Kodu,otoklav_Uretim.UretimM2,otoklav_Uretim.FireM2 FROM IsEmri RIGHT JOIN otoklav_Uretim ON IsEmri.IsEmri = otoklav_Uretim.IsEmri WHERE otoklav_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND otoklav_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", objCon);//otoklav_Uretim tablosundaki veriyi altta bulunan datagridviewe gonderiyor

                myDataSet10 = new DataSet();
                // Open is called without a state check, so objCon must be closed here. Every write
                // step closes it on success, and the to-do step, the last one, also closes it on
                // failure.
                objCon.Open();
                objAdapter10.Fill(myDataSet10, "otoklav_Uretim");
                // Rebinding replaces all rows, so the colouring loop below has to run again after
                // every fill.
                dataGridView1.DataSource = myDataSet10.Tables["otoklav_Uretim"];
                objCon.Close();

                // Count - 1 skips the grid's trailing new-row placeholder. DoEvents
                // pumps messages on every row, so other clicks can run while the loop
                // is going.
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)//görmek için hücre rengini ayarlayan kod
                {
                    Application.DoEvents();
                    System.Windows.Forms.DataGridViewCellStyle yourCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
                    // Any row with at least one scrap piece is painted red.
                    if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                    {
                        yourCellStyle.BackColor = Color.Red;
                    }
                    // A fresh style is assigned to every row, red or not, so no row keeps a colour
                    // from an earlier fill.
                    dataGridView1.Rows[i].DefaultCellStyle = yourCellStyle;
                }
                #endregion

                #region otoklav_Stok tablosundaki Verilerin Gosterilmesi
                // All stock rows are listed, with no date filter.
                SqlDataAdapter objAdapter11 = new SqlDataAdapter("SELECT otoklav_Stok.Kullanici,otoklav_Stok.Tarih,otoklav_Stok.IsEmri,IsEmri.UrunKodu,otoklav_Stok.Adet FROM IsEmri RIGHT JOIN otoklav_Stok ON IsEmri.IsEmri = otoklav_Stok.IsEmri", objCon);//Tabloda Bulunan Bilgileri Datagridviewde gosterme

                myDataSet11 = new DataSet();
                objCon.Open();
                objAdapter11.Fill(myDataSet11, "otoklav_Stok");
                dataGridView4.DataSource = myDataSet11.Tables["otoklav_Stok"];
                objCon.Close();
                #endregion

                #region Otoklav_Yapilacaklar tablosundaki verilerin Gosterilmesi
                // Sorted by priority text. The colouring below depends on the first or
                // last character of that text.
                SqlDataAdapter objAdapter12 = new SqlDataAdapter("SELECT Otoklav_Yapilacaklar.Kullanici,Otoklav_Yapilacaklar.Tarih,Otoklav_Yapilacaklar.Oncelik,Otoklav_Yapilacaklar.IsEmri,IsEmri.UrunKodu,Otoklav_Yapilacaklar.Adet FROM IsEmri RIGHT JOIN Otoklav_Yapilacaklar ON IsEmri.IsEmri = Otoklav_Yapilacaklar.IsEmri ORDER BY Oncelik ASC", objCon);

                myDataSet12 = new DataSet();
                objCon.Open();
                objAdapter12.Fill(myDataSet12, "Otoklav_Yapilacaklar");
                dataGridView5.DataSource = myDataSet12.Tables["Otoklav_Yapilacaklar"];
                objCon.Close();

                for (int i = 0; i < dataGridView5.Rows.Count - 1; i++)//görmek için hücre rengini ayarlayan kod
                {
                    Application.DoEvents();
                    System.Windows.Forms.DataGridViewCellStyle yourCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
                    // The first match wins: a priority starting with "1" is orange,
                    // one starting with "2" is yellow, and otherwise one ending in "l"
                    // is red. Every other row gets a fresh default style, which clears
                    // any colour left from an earlier fill.
                    if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("1"))
                    {
                        // Example: an Oncelik of "12" is orange because the "1" test comes first,
                        // and "21" is yellow.
                        yourCellStyle.BackColor = Color.Orange;
                    }
                    else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("2"))
                    {
                        yourCellStyle.BackColor = Color.Yellow;
                    }
                    else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).EndsWith("l"))
                    {
                        yourCellStyle.BackColor = Color.Red;
                    }
                    dataGridView5.Rows[i].DefaultCellStyle = yourCellStyle;
                }
                #endregion
            }
            else if (elilegiris.Checked == true)
            {
                #region  ----------------------------Hata Kontrolu ve Mesaj----------------------------
                // && binds tighter than ||. The entry is rejected when the work order has two
                // characters or fewer, or when exactly one of scrap count and scrap code is filled
                // in.
                if (isemri.TextLength <= 2 || fireadedi.TextLength > 0 && firekodu.Text == "" || fireadedi.TextLength == 0 && firekodu.Text != "")
                {
                    // Examples: work order "AB" is rejected; a scrap count of 3 with an empty
                    // scrap code is rejected, and so is a code without a count; both empty pass. A
                    // single space in the scrap box has length 1, so it also needs a code.
                    MessageBox.Show("Lütfen tabloya girilmesi gereken verileri boş bırakmayınız.", "Veri Girişi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Nothing is read or written when validation fails.
                    return;
                }
                #endregion

                // objCon serves the write steps and the refresh in this branch, as in automatic
                // mode; the three lookups below open their own connections.
                SqlConnection objCon = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");

                #region is emri adedi kontrolu
                // Same fallbacks and starting values as in automatic mode, now applied to the
                // typed text.
                int adet = 99999;
                int adet2 = 99999;
                int toplamuretilenadet = 0;
                bool a = false;
                SqlConnection SqlCon = new SqlConnection();
                SqlCon.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                SqlCommand SqlCom = new SqlCommand();
                SqlCom.CommandText = "SELECT * FROM IsEmri Where IsEmri=@isemriDegeri";
                // The typed text is used exactly as entered. With checkBox1 checked it is a
                // product code, so this IsEmri lookup finds a row only if the same text also
                // exists as a work order; otherwise adet stays 99999.
                SqlCom.Parameters.AddWithValue("@isemriDegeri", isemri.Text);
                SqlCom.Connection = SqlCon;
                SqlCom.CommandType = CommandType.Text;
                SqlCon.Open();
                SqlDataReader reader = SqlCom.ExecuteReader();
                while (reader.Read())
                {
                    adet = Convert.ToInt32(reader[2]);
                }
                SqlCon.Close();
                SqlConnection SqlCon2 = new SqlConnection();
                SqlCon2.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                SqlCommand SqlCom2 = new SqlCommand();
                SqlCom2.CommandText = "SELECT * FROM Otoklav_Yapilacaklar Where IsEmri=@isemriDegeri";
                SqlCom2.Parameters.AddWithValue("@isemriDegeri", isemri.Text);
                SqlCom2.Connection = SqlCon2;
                SqlCom2.CommandType = CommandType.Text;
                SqlCon2.Open();
                SqlDataReader reader2 = SqlCom2.ExecuteReader();
                while (reader2.Read())
                {
                    // With no Otoklav_Yapilacaklar row for the typed text, the limit stays 99999
                    // and the to-do step at the end leaves that table unchanged.
                    adet2 = Convert.ToInt32(reader2[6]);
                }
                SqlCon2.Close();
                SqlConnection SqlCon3 = new SqlConnection();
                SqlCon3.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                SqlCommand SqlCom3 = new SqlCommand();
                SqlCom3.CommandText = "SELECT * FROM Otoklav_Uretim Where IsEmri=@isemriDegeri";
                SqlCom3.Parameters.AddWithValue("@isemriDegeri", isemri.Text);
                SqlCom3.Connection = SqlCon3;
                SqlCom3.CommandType = CommandType.Text;
                SqlCon3.Open();
                SqlDataReader reader3 = SqlCom3.ExecuteReader();
                while (reader3.Read())
                {
                    // Production rows stored with checkBox1 checked carry the product code in
                    // IsEmri, so they count toward that same text here as well.
                    toplamuretilenadet += Convert.ToInt32(reader3[6]);
                }
                SqlCon3.Close();
                // Same produced-plus-scrap check as in automatic mode, skipped for a blank
                // production text.
                if (!String.IsNullOrWhiteSpace(uretimadedi.Text) && Convert.ToInt32(uretimadedi.Text) + (int.TryParse(fireadedi.Text, out int girilenFire) ? girilenFire : 0) > adet2)
                {
                    // A refusal here skips every write, the clearing and the refresh, so the typed
                    // values stay in the boxes.
                    a = true;
                    MessageBox.Show("Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = " + adet2.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // is emrine gelen adet kontrolu
                if (toplamuretilenadet > adet)
                {

                    // Orders starting with "D" skip the warning box but are still logged.
                    if (!isemri.Text.StartsWith("D"))
                    {
                        MessageBox.Show("Toplamda üretilmesi gerekenden fazla üretim yapıldı. Lütfen yetkililere bu durumu bildirin.\n\n İş Emri adedi (Toplamda üretilmesi gereken adet) = " + adet.ToString() + "\n\n Toplamda üretilen adet = " + toplamuretilenadet.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    SqlConnection SqlCon5 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                    if (SqlCon5.State == ConnectionState.Open)
                    {
                        SqlCon5.Close();
                    }
                    SqlCommand SqlCom5 = new SqlCommand();
                    SqlCom5.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Toplamda üretilmesi gerekenden fazla üretim yapıldı. İş Emri adedi =  " + adet.ToString() + "  Toplamda üretilen adet = " + toplamuretilenadet.ToString() + "',convert(varchar, getdate(), 113))";
                    SqlCom5.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                    SqlCom5.Connection = SqlCon5;
                    if (SqlCon5.State == ConnectionState.Closed)
                    {
                        SqlCon5.Open();
                    }
                    SqlCom5.ExecuteNonQuery();
                    SqlCon5.Close();
                }


                #endregion is emri adedi kontrolu
                // Manual mode applies the same write sequence as automatic mode, now keyed on the
                // typed text.
                if (!a)
                {
                    if (objCon.State == ConnectionState.Closed)
                    {
                        objCon.Open(); //Opening connection
                    }
                    // Declared inside the accepted path, because in this branch only an accepted
                    // entry reaches the refresh.
                    DataSet myDataSet10, myDataSet11, myDataSet12;

                    #region Otoklav_Uretim Database Processes

                    // Tabloya Veri ekleme
                    try
                    {
                        double fireadettoplam;
                        if (fireadedi.Text == "" || fireadedi.Text == " ")
                        {
                            fireadettoplam = 0;
                        }
                        else
                        {
                            fireadettoplam = Convert.ToDouble(fireadedi.Text);
                        }
                        double uretimadettoplam;
                        if (uretimadedi.Text == "" || uretimadedi.Text == " ")
                        {
                            uretimadedi.Text = "0";
                            uretimadettoplam = 0;
                        }
                        else
                        {
                            uretimadettoplam = Convert.ToDouble(uretimadedi.Text);
                        }
                        DateTime datetime = System.DateTime.Now;
                        SqlCommand objCmd10 = new SqlCommand();
                        // Unchecked: the typed text is a work order, and its product code is
                        // looked up in IsEmri.
                        if (checkBox1.Checked == false)
                        {
                            // Same batch as the automatic path, so a typed work order with no
                            // IsEmri row is stored with a NULL UrunKodu and NULL square metres.
                            objCmd10.CommandText = "declare @isemri nvarchar(max) " +
                            "set @isemri = @isemriDegeri " +
                            "declare @urunkodu nvarchar(max) " +
                            "set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri=@isemri) " +
                            "declare @iccam_en float " +
                            "set @iccam_en = (Select IcCam_En From CamOzellikleri Where CamKodu=@urunkodu) " +
                            "declare @iccam_boy float " +
                            "set @iccam_boy = (Select IcCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) " +
                            "declare @discam_en float " +
                            "set @discam_en = (Select DisCam_En From CamOzellikleri Where CamKodu=@urunkodu) " +
                            "declare @discam_boy float " +
                            "set @discam_boy = (Select DisCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) " +
                            "declare @m2 float " +
                            "set @m2 = ((@discam_boy*@discam_en)/1000000) " +
                            "declare @toplamuretimm2 float " +
                            "set @toplamuretimm2 = (" + uretimadettoplam + "*@m2) " +
                            "declare @toplamfirem2 float " +
                            "set @toplamfirem2 = (" + fireadettoplam + "*@m2) " +
                            "INSERT INTO otoklav_Uretim " +
                            "(Kullanici,Tarih, IsEmri, UrunKodu, Yeniden_Islem_Adedi, Uretim_Adedi, Fire_Adedi, Fire_Kodu,UretimM2,FireM2) " +
                            "VALUES " +
                            "(@kullanici,convert(varchar, getdate(), 113),@isemriDegeri,@urunkodu, @yenidenislem, @uretimadedi, @fireadedi, @firekodu,@toplamuretimm2,@toplamfirem2)";
                        }
                        else if (checkBox1.Checked == true)
                        {
                            // Checked: the typed text is used directly as the product code for the
                            // square-metre lookup, and it is stored in both IsEmri and UrunKodu.
                            objCmd10.CommandText = "declare @urunkodu nvarchar(max) " +
                            "set @urunkodu = @isemriDegeri " +
                            "declare @iccam_en float " +
                            "set @iccam_en = (Select IcCam_En From CamOzellikleri Where CamKodu=@urunkodu) " +
                            "declare @iccam_boy float " +
                            "set @iccam_boy = (Select IcCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) " +
                            "declare @discam_en float " +
                            "set @discam_en = (Select DisCam_En From CamOzellikleri Where CamKodu=@urunkodu) " +
                            "declare @discam_boy float " +
                            "set @discam_boy = (Select DisCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) " +
                            "declare @m2 float " +
                            "set @m2 = ((@discam_boy*@discam_en)/1000000) " +
                            "declare @toplamuretimm2 float " +
                            "set @toplamuretimm2 = (" + uretimadettoplam + "*@m2) " +
                            "declare @toplamfirem2 float " +
                            "set @toplamfirem2 = (" + fireadettoplam + "*@m2) " +
                            "INSERT INTO otoklav_Uretim " +
                            "(Kullanici,Tarih, IsEmri,UrunKodu, Yeniden_Islem_Adedi, Uretim_Adedi, Fire_Adedi, Fire_Kodu,UretimM2,FireM2) " +
                            "VALUES " +
                            "(@kullanici,convert(varchar, getdate(), 113),@isemriDegeri,@isemriDegeri, @yenidenislem, @uretimadedi, @fireadedi, @firekodu,@toplamuretimm2,@toplamfirem2)";
                        }
                        // Both command texts use the same parameters, so this one list serves
                        // either state of checkBox1.
                        objCmd10.Parameters.AddWithValue("@isemriDegeri", isemri.Text);
                        objCmd10.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                        objCmd10.Parameters.AddWithValue("@yenidenislem", yenidenislem.Text);
                        objCmd10.Parameters.AddWithValue("@uretimadedi", uretimadedi.Text);
                        objCmd10.Parameters.AddWithValue("@fireadedi", fireadedi.Text);
                        objCmd10.Parameters.AddWithValue("@firekodu", firekodu.Text);
                        objCmd10.Connection = objCon;
                        objCmd10.ExecuteNonQuery(); //Executing the query
                        objCon.Close();
                        MessageBox.Show("Veri Tabloya Eklendi.");
                        // As in automatic mode, a failure of this LOGGER insert sends control to
                        // the catch, which returns although the production row is already stored.
                        SqlConnection SqlCon5 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (SqlCon5.State == ConnectionState.Open)
                        {
                            SqlCon5.Close();
                        }
                        SqlCommand SqlCom5 = new SqlCommand();
                        SqlCom5.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Otoklav_Uretime veri girişi yapıldı. İş Emri=' + @isemriDegeri + ' ',convert(varchar, getdate(), 113))";
                        SqlCom5.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                        SqlCom5.Parameters.AddWithValue("@isemriDegeri", isemri.Text);
                        SqlCom5.Connection = SqlCon5;
                        if (SqlCon5.State == ConnectionState.Closed)
                        {
                            SqlCon5.Open();
                        }
                        SqlCom5.ExecuteNonQuery();
                        SqlCon5.Close();
                        // Reopened for the Monitor insert, since the production step closed the
                        // connection.
                        if (objCon.State == ConnectionState.Closed)
                        {
                            objCon.Open(); //Opening connection
                        }
                        // Monitor databaseye Kullanici verisi gonder.
                        try
                        {
                            SqlCommand objCmd6 = new SqlCommand();
                            // ISNULL falls back to the typed text. Without it, string
                            // concatenation with a NULL product code would make the whole Monitor
                            // text NULL.
                            objCmd6.CommandText = "declare @urunkodu nvarchar(max) set @urunkodu = ISNULL((Select TOP 1 UrunKodu From IsEmri Where IsEmri=@isemriDegeri), @isemriDegeri) " +
                                "INSERT INTO Monitor(Monitor) Values('Otoklav (' + @kullanici + ') - ' + @isemriDegeri + ' / ' + @urunkodu + ' / Üretim ad. : ' + @uretimadedi + ' / Fire ad. : ' + @fireadedi)";
                            // No @urunkodu parameter is added; the batch fills that variable
                            // itself. Example: with checkBox1 checked and text P1 that has no
                            // IsEmri row, the message shows "P1 / P1".
                            objCmd6.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                            objCmd6.Parameters.AddWithValue("@isemriDegeri", isemri.Text);
                            objCmd6.Parameters.AddWithValue("@uretimadedi", uretimadedi.Text);
                            objCmd6.Parameters.AddWithValue("@fireadedi", fireadedi.Text);
                            objCmd6.Connection = objCon;
                            objCmd6.ExecuteNonQuery(); //Executing the query
                            objCon.Close();
                        }
                        catch
                        {

                        }
                    }

                    catch (Exception)
                    {
                        MessageBox.Show("Veri eklenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        SqlConnection SqlCon5 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (SqlCon5.State == ConnectionState.Open)
                        {
                            SqlCon5.Close();
                        }
                        SqlCommand SqlCom5 = new SqlCommand();
                        SqlCom5.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Otoklav_Uretime veri eklerken sorun oluştu.',convert(varchar, getdate(), 113))";
                        SqlCom5.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                        SqlCom5.Connection = SqlCon5;
                        if (SqlCon5.State == ConnectionState.Closed)
                        {
                            SqlCon5.Open();
                        }
                        SqlCom5.ExecuteNonQuery();
                        SqlCon5.Close();
                        objCon.Close();
                        // return ends the click here: the stock, Vakum_Stok and to-do steps, the
                        // clearing and the refresh are all skipped, so the boxes keep what was
                        // typed, except a blank production box already set to "0".
                        return;
                    }

                    #endregion otoklav_Uretim Database Processes



                    #region Otoklav_Stok Database Processes

                    // Stok Tablosuna Veri Ekleme
                    if (objCon.State == ConnectionState.Closed)
                    {
                        objCon.Open(); //Opening connection
                    }
                    try
                    {

                        DateTime datetime = System.DateTime.Now;

                        SqlCommand objCmd10 = new SqlCommand();
                        // This lookup does not look at checkBox1. When the typed text is a product
                        // code with no IsEmri row, the stock row gets a NULL UrunKodu.
                        objCmd10.CommandText = "declare @urunkodu nvarchar(MAX) " +
                            "set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri = @isemriDegeri) " +
                            "declare  @isemriara nvarchar(20) " +
                            "set @isemriara=@isemriDegeri " +
                            "declare  @adet nvarchar(20) " +
                            "set @adet=@uretimadedi " +
                            "declare  @isemribul nvarchar(20) " +
                            "set @isemribul=(Select TOP 1 IsEmri From otoklav_Stok Where IsEmri=@isemriara) " +
                            "IF(@isemribul is null) " +
                            "begin INSERT INTO otoklav_Stok (Kullanici,Tarih, IsEmri,UrunKodu ,Adet) VALUES (@kullanici,convert(varchar, getdate(), 113),@isemriara,@urunkodu,@adet) " +
                            "end " +
                            "IF(@isemribul=@isemriara) " +
                            "begin UPDATE otoklav_Stok SET Adet=(Adet+@adet) where IsEmri=@isemriara " +
                            "end ";
                        objCmd10.Parameters.AddWithValue("@isemriDegeri", isemri.Text);
                        objCmd10.Parameters.AddWithValue("@uretimadedi", uretimadedi.Text);
                        objCmd10.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                        objCmd10.Connection = objCon;
                        objCmd10.ExecuteNonQuery(); //Executing the query
                        objCon.Close();

                        SqlConnection SqlCon5 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (SqlCon5.State == ConnectionState.Open)
                        {
                            SqlCon5.Close();
                        }
                        SqlCommand SqlCom5 = new SqlCommand();
                        SqlCom5.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Otoklav_Stoka veri eklendi. İş Emri = ' + @isemriDegeri,convert(varchar, getdate(), 113))";
                        SqlCom5.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                        SqlCom5.Parameters.AddWithValue("@isemriDegeri", isemri.Text);
                        SqlCom5.Connection = SqlCon5;
                        if (SqlCon5.State == ConnectionState.Closed)
                        {
                            SqlCon5.Open();
                        }
                        SqlCom5.ExecuteNonQuery();
                        SqlCon5.Close();

                    }

                    catch (Exception)
                    {
                        // As in automatic mode, this catch lets the Vakum_Stok and to-do steps
                        // still run.
                        MessageBox.Show("Veri eklenirken sürdürülen Stok ekleme/güncelleme işleminde hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        SqlConnection SqlCon5 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (SqlCon5.State == ConnectionState.Open)
                        {
                            SqlCon5.Close();
                        }
                        SqlCommand SqlCom5 = new SqlCommand();
                        SqlCom5.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Otoklav_Stoka veri eklenirken/güncellenirken sorun oluştu.',convert(varchar, getdate(), 113))";
                        SqlCom5.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                        SqlCom5.Connection = SqlCon5;
                        if (SqlCon5.State == ConnectionState.Closed)
                        {
                            SqlCon5.Open();
                        }
                        SqlCom5.ExecuteNonQuery();
                        SqlCon5.Close();
                    }

                    #endregion otoklav_Stok Database Processes

                    #region ---------------------------------------ÖNCEKİ PROSESTEN SİLME İŞLEMİ------------------

                    if (objCon.State == ConnectionState.Closed)
                    {
                        objCon.Open(); //Opening connection
                    }
                    try
                    {
                        SqlCommand objCmd10 = new SqlCommand();
                        // Same previous-stage subtraction as in automatic mode. Nothing changes
                        // when Vakum_Stok has no row for the typed text.
                        objCmd10.CommandText = "declare @isemri nvarchar(50) set @isemri = @isemriDegeri declare @isemribul nvarchar(50) set @isemribul = (Select IsEmri From Vakum_Stok Where IsEmri=@isemri) declare @adet int set @adet = @uretimadedi declare @adetbul int set @adetbul = (Select Adet From Vakum_Stok Where IsEmri=@isemri) if(@adetbul>0) begin UPDATE Vakum_Stok Set Adet=Adet-@adet Where IsEmri=@isemri end if(@adetbul<=0) begin DELETE FROM Vakum_Stok Where IsEmri=@isemri end declare @adetbulnow int set @adetbulnow = (Select Adet From Vakum_Stok Where IsEmri=@isemri) if(@adetbulnow<=0) begin DELETE FROM Vakum_Stok Where IsEmri=@isemri end"; // eğer adet 1 düşüldükten sonra 0 ya da altına düşerse siler
                        // With checkBox1 checked the typed product code is matched against
                        // Vakum_Stok.IsEmri, so a row changes only if that table holds exactly the
                        // same text.
                        objCmd10.Parameters.AddWithValue("@isemriDegeri", isemri.Text);
                        objCmd10.Parameters.AddWithValue("@uretimadedi", uretimadedi.Text);
                        objCmd10.Connection = objCon;
                        objCmd10.ExecuteNonQuery(); //Executing the query
                        objCon.Close();
                    }

                    catch (Exception)
                    {
                        MessageBox.Show("Önceki Prosesten Veri Silinirken hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    #endregion

                    #region ---------------------------------------PROSES YAPILACAKLARDAN SİLME İŞLEMİ------------------

                    if (objCon.State == ConnectionState.Closed)
                    {
                        objCon.Open(); //Opening connection
                    }
                    try
                    {
                        int firecount;
                        if (string.IsNullOrWhiteSpace(fireadedi.Text))
                        {
                            firecount = 0;
                        }
                        else
                        {
                            firecount = Convert.ToInt32(fireadedi.Text);
                        }
                        SqlCommand objCmd10 = new SqlCommand();
                        // Same to-do reduction by produced plus scrap. An entry larger than the
                        // remaining count leaves the row unchanged.
                        objCmd10.CommandText = "declare @isemri nvarchar(50) set @isemri=@isemriDegeri declare @adet int set @adet=@uretimadedi+@firecount declare @varmi nvarchar(50) set @varmi=(Select top 1 IsEmri from Otoklav_Yapilacaklar Where IsEmri=@isemri) declare @adetvarmi int set @adetvarmi=(Select top 1 Adet From Otoklav_Yapilacaklar Where IsEmri=@isemri) declare @print nvarchar(50) set @print='Sipariş Miktarından fazla bir miktar girdiniz!' if(@varmi is not null and @adetvarmi>0 and @adet!>@adetvarmi) begin UPDATE Otoklav_Yapilacaklar SET Adet=(Adet-@adet) WHERE IsEmri=@isemri end if(@varmi is not null and @adetvarmi<1 and @adetvarmi>-1) begin DELETE FROM Otoklav_Yapilacaklar Where IsEmri=@isemri end if(@varmi is not null and @adetvarmi<0) begin print @print end declare @sondurumadetvarmi int set @sondurumadetvarmi=(Select top 1 Adet From Otoklav_Yapilacaklar Where IsEmri=@isemri) if(@varmi is not null and @sondurumadetvarmi=0) begin DELETE FROM Otoklav_Yapilacaklar Where IsEmri=@isemri end"; // eğer adet 0 ya da altına düşerse siler
                        objCmd10.Parameters.AddWithValue("@isemriDegeri", isemri.Text);
                        objCmd10.Parameters.AddWithValue("@uretimadedi", uretimadedi.Text);
                        // Example: production 4 and a blank scrap box send "4" and 0, and the
                        // batch subtracts 4 from the remaining count.
                        objCmd10.Parameters.AddWithValue("@firecount", firecount);
                        objCmd10.Connection = objCon;
                        objCmd10.ExecuteNonQuery(); //Executing the query
                        objCon.Close();
                    }

                    catch (Exception)
                    {
                        MessageBox.Show("Proses_Yapilacaklar dan Veri Silinirken hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        objCon.Close();
                    }

                    #endregion

                    #region ----------------------------VERI GIRIS KISMINDAKILERI TEMIZLEME--------------------
                    // Clears the inputs and returns focus to the work order box for the next
                    // entry.
                    uretimadedi.Text = null;
                    fireadedi.Text = null;
                    firekodu.Text = null;
                    yenidenislem.Text = null;
                    isemri.Text = null;
                    isemri.Focus();
                    #endregion

                    #region otoklav_Uretim tablosundaki Verilerin Gosterilmesi

                    // Same today-only query as in automatic mode. Rows stored with checkBox1
                    // checked show an empty UrunKodu unless a work order has the same text.
                    SqlDataAdapter objAdapter10 = new SqlDataAdapter("SELECT otoklav_Uretim.Kullanici,otoklav_Uretim.ID,otoklav_Uretim.Tarih,otoklav_Uretim.IsEmri, IsEmri.UrunKodu,otoklav_Uretim.Yeniden_Islem_Adedi,otoklav_Uretim.Uretim_Adedi,otoklav_Uretim.Fire_Adedi,otoklav_Uretim.Fire_Kodu,otoklav_Uretim.UretimM2,otoklav_Uretim.FireM2 FROM IsEmri RIGHT JOIN otoklav_Uretim ON IsEmri.IsEmri = otoklav_Uretim.IsEmri WHERE otoklav_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND otoklav_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", objCon);//otoklav_Uretim tablosundaki veriyi altta bulunan datagridviewe gonderiyor

                    myDataSet10 = new DataSet();
                    objCon.Open();
                    objAdapter10.Fill(myDataSet10, "otoklav_Uretim");
                    dataGridView1.DataSource = myDataSet10.Tables["otoklav_Uretim"];
                    objCon.Close();

                    // Count - 1 skips the new-row placeholder. Rows with one or more scrap pieces
                    // turn red.
                    for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)//görmek için hücre rengini ayarlayan kod
                    {
                        Application.DoEvents();
                        System.Windows.Forms.DataGridViewCellStyle yourCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
                        if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                        {
                            yourCellStyle.BackColor = Color.Red;
                        }
                        dataGridView1.Rows[i].DefaultCellStyle = yourCellStyle;
                    }
                    #endregion

                    #region otoklav_Stok tablosundaki Verilerin Gosterilmesi
                    // Stock rows keyed by a product code likewise show an empty UrunKodu unless a
                    // work order has the same text.
                    SqlDataAdapter objAdapter11 = new SqlDataAdapter("SELECT otoklav_Stok.Kullanici,otoklav_Stok.Tarih,otoklav_Stok.IsEmri,IsEmri.UrunKodu,otoklav_Stok.Adet FROM IsEmri RIGHT JOIN otoklav_Stok ON IsEmri.IsEmri = otoklav_Stok.IsEmri", objCon);//Tabloda Bulunan Bilgileri Datagridviewde gosterme

                    myDataSet11 = new DataSet();
                    objCon.Open();
                    objAdapter11.Fill(myDataSet11, "otoklav_Stok");
                    dataGridView4.DataSource = myDataSet11.Tables["otoklav_Stok"];
                    objCon.Close();
                    #endregion

                    #region Otoklav_Yapilacaklar tablosundaki verilerin Gosterilmesi
                    SqlDataAdapter objAdapter12 = new SqlDataAdapter("SELECT Otoklav_Yapilacaklar.Kullanici,Otoklav_Yapilacaklar.Tarih,Otoklav_Yapilacaklar.Oncelik,Otoklav_Yapilacaklar.IsEmri,IsEmri.UrunKodu,Otoklav_Yapilacaklar.Adet FROM IsEmri RIGHT JOIN Otoklav_Yapilacaklar ON IsEmri.IsEmri = Otoklav_Yapilacaklar.IsEmri ORDER BY Oncelik ASC", objCon);

                    myDataSet12 = new DataSet();
                    objCon.Open();
                    objAdapter12.Fill(myDataSet12, "Otoklav_Yapilacaklar");
                    dataGridView5.DataSource = myDataSet12.Tables["Otoklav_Yapilacaklar"];
                    objCon.Close();

                    // Same priority colouring as in automatic mode. The first matching rule wins.
                    for (int i = 0; i < dataGridView5.Rows.Count - 1; i++)//görmek için hücre rengini ayarlayan kod
                    {
                        Application.DoEvents();
                        System.Windows.Forms.DataGridViewCellStyle yourCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
                        if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("1"))
                        {
                            yourCellStyle.BackColor = Color.Orange;
                        }
                        else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("2"))
                        {
                            yourCellStyle.BackColor = Color.Yellow;
                        }
                        else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).EndsWith("l"))
                        {
                            yourCellStyle.BackColor = Color.Red;
                        }
                        dataGridView5.Rows[i].DefaultCellStyle = yourCellStyle;
                    }
                    #endregion
                }
                else
                {
                    a = false;
                }
            }

        }
    }
}
