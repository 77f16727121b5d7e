/*
 * Deletes the production records selected in dataGridView1 and subtracts each record's produced
 * count from stock and from a next-step queue. For every selected row it deletes the Rodaj_Uretim
 * record by ID and writes a LOGGER entry. Only when that delete succeeded does it reduce or remove
 * the matching Rodaj_Stok row and one queue row, picked by glass side, Serigrafi and CamTipi. All
 * steps for all rows share one connection, which each step opens if it is closed and closes on
 * success; each log entry uses its own new connection. When AnaForm.activeadmin is set the work
 * runs at once; otherwise a PermissionForm must leave AnaForm.IsConfirmed true. Both paths end by
 * reloading today's production into dataGridView1, colouring rows that have scrap, and reloading
 * all stock into dataGridView4.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Media;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class Rodaj : Form
    {
        /// <summary>
        /// Both branches run the same per-row sequence (delete, log, stock adjustment, queue
        /// adjustment) followed by the same grid reload, so a change to one branch usually needs
        /// the same change in the other.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // AnaForm.activeadmin is a static flag read when the button is clicked; when it is
            // true the deletion runs with no prompt, and the else-if below handles false.
            if (AnaForm.activeadmin == true)
            {
                // This one connection serves every step for every selected row. Each step opens it
                // only when it is closed and closes it when done, so the state checks before each
                // step are what keep the sequence working.
                SqlConnection s = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");

                // When no row is selected the loop body never runs and the method only reloads
                // both grids. Cell values are read from these row objects before the grid is
                // rebound at the end, so the rebinding has to stay after the loop.
                foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                {
                    // These indexes match the column order of the refresh SELECT below: 1 is ID, 3
                    // is IsEmri, 5 is CamTarafi, 7 is Uretim_Adedi and 8 is Fire_Adedi. Reordering
                    // that SELECT shifts every index read here.
                    int id = Convert.ToInt32(row.Cells[1].Value);
                    // The work order is read before the delete so that both the success entry and
                    // the failure entry in LOGGER can name it.
                    string isemri2 = Convert.ToString(row.Cells[3].Value);
                    // silindi records that the DELETE has run. The filtered catch below uses it to
                    // tell a logging failure after a successful delete apart from a failure of the
                    // delete itself.
                    bool silindi = false;
                    if (s.State == ConnectionState.Closed)
                    {
                        // The connection is opened once per row because each step below closes it
                        // when it succeeds.
                        s.Open();
                    }
                    try
                    {
                        SqlCommand cmd = new SqlCommand();
                        // The ID is an int, so the quoted literal holds only digits and a sign. An
                        // ID that matches no row makes ExecuteNonQuery return 0 without throwing,
                        // so that case is still treated as deleted.
                        cmd.CommandText = "DELETE FROM Rodaj_Uretim WHERE ID='" + id + "'";
                        cmd.Connection = s;
                        cmd.ExecuteNonQuery();
                        // This is set right after ExecuteNonQuery returns, so any exception from
                        // here on is handled by the filtered catch as a logging failure.
                        silindi = true;
                        // The connection is closed here and reopened before the stock step, which
                        // checks its state first.
                        s.Close();
                        // This box appears once per deleted row, so selecting several rows shows
                        // several boxes in turn.
                        MessageBox.Show("Deleted with Admin Login", "Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The log has its own connection whose initial catalog is Yonerge. The
                        // INSERT names LOGGER with a three-part name in the catalog used for
                        // production, so the entry is written there.
                        SqlConnection logs = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (logs.State == ConnectionState.Open)
                        {
                            logs.Close();
                        }
                        SqlCommand loggu = new SqlCommand();
                        // The user and the work order go in as parameters, and the description is
                        // built on the server by joining a fixed phrase with @isemri. Tarih is the
                        // server's current time turned into varchar with CONVERT style 113, not
                        // the client clock.
                        loggu.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Admin girişiyle Rodaj_Uretimden veri silindi. İşEmri=' + @isemri,convert(varchar, getdate(), 113))";
                        // kullanici is a field of this form; a null user is logged as an empty
                        // string rather than passed to the parameter as null.
                        loggu.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                        loggu.Parameters.AddWithValue("@isemri", isemri2);
                        loggu.Connection = logs;
                        if (logs.State == ConnectionState.Closed)
                        {
                            logs.Open();
                        }
                        // If this insert throws, silindi is already true, so the exception is
                        // swallowed below and the stock step still runs for this row.
                        loggu.ExecuteNonQuery();
                        logs.Close();
                    }
                    catch (Exception) when (silindi)
                    {
                        // The record is already deleted; only the log entry failed.
                    }
                    catch (Exception hata)
                    {
                        // This handler is reached only when the DELETE threw before silindi was
                        // set. The user is warned and a failure entry with the work order is
                        // written.
                        MessageBox.Show("Veri silinirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        SqlConnection logs = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (logs.State == ConnectionState.Open)
                        {
                            logs.Close();
                        }
                        SqlCommand loggu = new SqlCommand();
                        // The failure entry records the work order of the row that could not be
                        // deleted, again passed through @isemri.
                        loggu.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Admin girişiyle Rodaj_Uretimden veri silinirken sorun oluştu. Silinmeye çalışılan veri İşEmri=' + @isemri,convert(varchar, getdate(), 113))";
                        loggu.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                        loggu.Parameters.AddWithValue("@isemri", isemri2);
                        loggu.Connection = logs;
                        if (logs.State == ConnectionState.Closed)
                        {
                            logs.Open();
                        }
                        loggu.ExecuteNonQuery();
                        logs.Close();
                        // continue skips the stock and queue adjustments for this row, so stock is
                        // reduced only for records whose delete did not throw. The loop then moves
                        // on to the next selected row.
                        continue;
                    }
                    // Stock and queue adjustments run only after the delete has succeeded, and
                    // read their values from the grid row and not from the database.
                    string isemri = Convert.ToString(row.Cells[3].Value);
                    // adet is the produced count from Uretim_Adedi, and it is the amount both
                    // adjustment scripts subtract.
                    int adet = Convert.ToInt32(row.Cells[7].Value);
                    int fireadet = Convert.ToInt32(row.Cells[8].Value);
                    // The glass side of the deleted row picks which Rodaj_Stok row to reduce and,
                    // in the second script, which queue branch applies.
                    string secilenuretimcamtarafi = Convert.ToString(row.Cells[5].Value);
                    // The delete step closed the connection on success, so it is normally closed
                    // here and is reopened for the stock batch.
                    if (s.State == ConnectionState.Closed)
                    {
                        s.Open();
                    }
                    try
                    {
                        SqlCommand kap = new SqlCommand();
                        // The batch first looks up the work order and glass side in Rodaj_Stok. If
                        // no stock row has that IsEmri, @isemri stays NULL, the outer IF is not
                        // true and nothing changes. Otherwise stock Adet is compared with the
                        // produced count. Stock 10 and count 4 updates Adet to 6. Stock 4 and
                        // count 4 deletes the row. Stock 3 and count 4 only PRINTs a message.
                        kap.CommandText = "declare @isemriaranan nvarchar(30) " +
                            "set @isemriaranan = @pIsEmri " +
                              "declare @isemri nvarchar(30) " +
                              "set @isemri = (Select TOP 1 IsEmri From Rodaj_Stok Where IsEmri = @isemriaranan) " +
                             "declare @secilencamtarafiuretim nvarchar(30) " +
                             "set @secilencamtarafiuretim = @pCamTarafi " +
                             "declare @camtarafi nvarchar(30) " +
                             "set @camtarafi = (Select TOP 1 CamTarafi From Rodaj_Stok Where IsEmri = @isemriaranan and CamTarafi=@secilencamtarafiuretim) " +
                             "declare @buyuk nvarchar(30) " +
                             "set @buyuk = (Select TOP 1 CamTarafi From Rodaj_Stok Where IsEmri = @isemriaranan and CamTarafi='Büyük Cam (Dış)') " +
                             "declare @kucuk nvarchar(30) " +
                             "set @kucuk = (Select TOP 1 CamTarafi From Rodaj_Stok Where IsEmri = @isemriaranan and CamTarafi='Küçük Cam (İç)') " +
                             "declare @secilenadet int " +
                             "set @secilenadet = " + adet + " " +
                             "declare @adet int " +
                             "set @adet = (Select Adet From Rodaj_Stok Where IsEmri=@isemriaranan and CamTarafi=@camtarafi) " +
                             "if(@isemri=@isemriaranan) " +
                                   "begin " +
                                   "if(@adet>@secilenadet) " +
                                   "begin " +
                                   "update rodaj_stok " +
                                   "set Adet=Adet-@secilenadet " +
                                   "where IsEmri=@isemri and @secilencamtarafiuretim=CamTarafi " +
                                   "end " +
                                   "if(@adet=@secilenadet) " +
                                   "begin " +
                                   "DELETE FROM rodaj_stok where IsEmri=@isemri and @secilencamtarafiuretim=CamTarafi " +
                                   "end " +
                                   "if(@adet<@secilenadet) " +
                                   "begin " +
                                   "print 'FAZLA MİKTAR GİRDİNİZ.' " +
                                   "end " +
                                   "end";
                        // The work order and glass side are sent as parameters, while the count is
                        // built into the batch text as an integer literal.
                        kap.Parameters.AddWithValue("@pIsEmri", isemri);
                        kap.Parameters.AddWithValue("@pCamTarafi", secilenuretimcamtarafi);
                        kap.Connection = s;
                        // A PRINT from the batch arrives as an informational message, not an
                        // exception. The over-quantity case therefore ends with no dialog and no
                        // stock change.
                        kap.ExecuteNonQuery();
                        // Closing here means the queue step below has to reopen the connection.
                        s.Close();
                    }
                    catch (Exception hata)
                    {
                        // A failure in the stock step is shown and logged, but there is no
                        // continue, so the queue adjustment below still runs for the same row.
                        MessageBox.Show("Üretim formuna bağlı olarak, Rodaj_Stok'tan silinmeye/güncellenmeye çalışılan veride hata meydana geldi.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        SqlConnection logs = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (logs.State == ConnectionState.Open)
                        {
                            logs.Close();
                        }
                        SqlCommand loggu = new SqlCommand();
                        // This entry takes no work-order parameter; only the user, a fixed
                        // description and the server time are recorded.
                        loggu.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Rodaj_Stok - Rodaj_Uretime göre silinme/güncellenme işlemi yapılırken sorun oluştu.',convert(varchar, getdate(), 113))";
                        loggu.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                        loggu.Connection = logs;
                        if (logs.State == ConnectionState.Closed)
                        {
                            logs.Open();
                        }
                        loggu.ExecuteNonQuery();
                        logs.Close();
                    }
                    // The state check covers both outcomes of the stock step: it closed the
                    // connection on success, or left it open if it threw before Close.
                    if (s.State == ConnectionState.Closed)
                    {
                        s.Open();
                    }
                    try
                    {
                        SqlCommand kap = new SqlCommand();
                        // @urunkodu comes from IsEmri, and Serigrafi and CamTipi come from
                        // CamOzellikleri for that product code. Together with the glass side they
                        // choose the branch. Küçük Cam (İç) with Serigrafi 'Var' goes to
                        // Serigrafi_Yapilacaklar, and Takım or Düz Cam with 'düz lamine cam' goes
                        // to Pvb_Yapilacaklar. Laminated sides go to LFirin_Yapilacaklar and
                        // tempered sides to Temper_Yapilacaklar. Values that match no branch
                        // change no queue.
                        kap.CommandText = "declare @isemri nvarchar(50) " +
                            "set @isemri = @pIsEmri " +
                            "declare @adet int " +
                            "set @adet = " + adet + " " +
                            "declare @camtarafi nvarchar(50) " +
                            "set @camtarafi = @pCamTarafi " +
                            "declare @urunkodu nvarchar(50) " +
                            "set @urunkodu = (Select top 1 UrunKodu From IsEmri Where IsEmri = @isemri) " +
                            "declare @serigrafi nvarchar(50) " +
                            "set @serigrafi = (Select top 1 Serigrafi From CamOzellikleri Where CamKodu=@urunkodu) " +
                            "declare @camtipi nvarchar(50) " +
                            "set @camtipi = (Select top 1 CamTipi From CamOzellikleri Where CamKodu=@urunkodu) " +
                            "declare @adetbul int " +
                            "declare @nowadet int " +
                            "if(@camtarafi='Küçük Cam (İç)' and @serigrafi='Var') " +
                            "begin " +
                            "set @adetbul = (Select Adet From Serigrafi_Yapilacaklar Where IsEmri=@isemri) " +
                            "if(@adet<@adetbul) " +
                            "begin " +
                            "Update Serigrafi_Yapilacaklar Set Adet=Adet-@adet Where IsEmri=@isemri " +
                            "end " +
                            "if(@adet>=@adetbul) " +
                            "begin " +
                            "Delete Serigrafi_Yapilacaklar Where IsEmri=@isemri " +
                            "end " +
                            "set @nowadet = (Select Adet From Serigrafi_Yapilacaklar Where IsEmri=@isemri) " +
                            "if(@adet>0 and @nowadet>=@adetbul) " +
                            "begin " +
                            "Delete Serigrafi_Yapilacaklar Where IsEmri=@isemri " +
                            "end " +
                            "end " +

                            "if(@camtarafi='Küçük Cam (İç)' and @serigrafi='Yok' and @camtipi='lamine cam') " +
                            "begin " +
                            "set @adetbul = (Select Adet From LFirin_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi) " +
                            "if(@adet<@adetbul) " +
                            "begin " +
                            "Update LFirin_Yapilacaklar Set Adet=Adet-@adet Where IsEmri=@isemri and CamTarafi=@camtarafi " +
                            "end " +
                            "if(@adet>=@adetbul) " +
                            "begin " +
                            "Delete LFirin_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi " +
                            "end " +
                            "set @nowadet = (Select Adet From LFirin_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi) " +
                            "if(@adet>0 and @nowadet>=@adetbul) " +
                            "begin " +
                            "Delete LFirin_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi " +
                            "end " +
                            "end " +

                            "if((@camtarafi='Takım (İç + Dış)' or @camtarafi='Düz Cam') and @serigrafi='Yok' and @camtipi='düz lamine cam') " +
                            "begin " +
                            "set @adetbul = (Select Adet From Pvb_Yapilacaklar Where IsEmri=@isemri) " +
                            "if(@adet<@adetbul) " +
                            "begin " +
                            "Update Pvb_Yapilacaklar Set Adet=Adet-@adet Where IsEmri=@isemri " +
                            "end " +
                            "if(@adet>=@adetbul) " +
                            "begin " +
                            "Delete Pvb_Yapilacaklar Where IsEmri=@isemri " +
                            "end " +
                            "set @nowadet = (Select Adet From Pvb_Yapilacaklar Where IsEmri=@isemri) " +
                            "if(@adet>0 and @nowadet>=@adetbul) " +
                            "begin " +
                            "Delete Pvb_Yapilacaklar Where IsEmri=@isemri " +
                            "end " +
                            "end " +

                            "if(@camtarafi='Küçük Cam (İç)' and @serigrafi='Yok' and (@camtipi='temperli cam' or @camtipi='temperli LAMİNE cam')) " +
                            "begin " +
                            "set @adetbul = (Select Adet From Temper_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi) " +
                            "if(@adet<@adetbul) " +
                            "begin " +
                            "Update Temper_Yapilacaklar Set Adet=Adet-@adet Where IsEmri=@isemri and CamTarafi=@camtarafi " +
                            "end " +
                            "if(@adet>=@adetbul) " +
                            "begin " +
                            "Delete Temper_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi " +
                            "end " +
                            "set @nowadet = (Select Adet From Temper_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi) " +
                            "if(@adet>0 and @nowadet>=@adetbul) " +
                            "begin " +
                            "Delete Temper_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi " +
                            "end " +
                            "end " +

                            "if(@camtarafi='Büyük Cam (Dış)' and @camtipi='lamine cam') " +
                            "begin " +
                            "set @adetbul = (Select Adet From LFirin_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi) " +
                            "if(@adet<@adetbul) " +
                            "begin " +
                            "Update LFirin_Yapilacaklar Set Adet=Adet-@adet Where IsEmri=@isemri and CamTarafi=@camtarafi " +
                            "end " +
                            "if(@adet>=@adetbul) " +
                            "begin " +
                            "Delete LFirin_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi " +
                            "end " +
                            "set @nowadet = (Select Adet From LFirin_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi) " +
                            "if(@adet>0 and @nowadet>=@adetbul) " +
                            "begin " +
                            "Delete LFirin_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi " +
                            "end " +
                            "end " +

                            "if(@camtarafi='Büyük Cam (Dış)' and (@camtipi='temperli cam' or @camtipi='temperli lamine cam')) " +
                            "begin " +
                            "set @adetbul = (Select Adet From Temper_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi) " +
                            "if(@adet<@adetbul) " +
                            "begin " +
                            "Update Temper_Yapilacaklar Set Adet=Adet-@adet Where IsEmri=@isemri and CamTarafi=@camtarafi " +
                            "end " +
                            "if(@adet>=@adetbul) " +
                            "begin " +
                            "Delete Temper_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi " +
                            "end " +
                            "set @nowadet = (Select Adet From Temper_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi) " +
                            "if(@adet>0 and @nowadet>=@adetbul) " +
                            "begin " +
                            "Delete Temper_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi " +
                            "end " +
                            "end";
                        // Each branch reads the queued Adet into @adetbul. It subtracts @adet when
                        // @adet is smaller and deletes the queue row when @adet is equal or
                        // larger. It then rereads the row and deletes it if @adet is positive and
                        // the remaining count is still at least @adetbul. Example: 10 queued and 4
                        // deleted updates the row to 6; 6 is below 10, so the row stays. With 10
                        // queued and 12 deleted, the row is removed at once.
                        kap.Parameters.AddWithValue("@pIsEmri", isemri);
                        kap.Parameters.AddWithValue("@pCamTarafi", secilenuretimcamtarafi);
                        // Serigrafi_Yapilacaklar and Pvb_Yapilacaklar rows are matched by IsEmri
                        // alone, while LFirin_Yapilacaklar and Temper_Yapilacaklar rows are
                        // matched by IsEmri and CamTarafi. If no queue row exists, @adetbul is
                        // NULL, both comparisons are unknown and nothing is changed.
                        kap.Connection = s;
                        // The Büyük Cam (Dış) branches test only the glass type and not Serigrafi,
                        // so an outer glass can reach a queue whatever its Serigrafi value.
                        kap.ExecuteNonQuery();
                        s.Close();
                    }
                    catch (Exception e2)
                    {
                        // Queue failures are shown with the full exception text but are not
                        // written to LOGGER. The loop then continues with the next row.
                        MessageBox.Show("Üretim formuna bağlı olarak, Sonraki Yapılacaklar silinmeye/güncellenmeye çalışılan veride hata meydana geldi." + e2.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                // The grid is rebound to today's production only. When Tarih carries a time of
                // day, it must be strictly after midnight today and before midnight tomorrow, so a
                // record stamped exactly 00:00:00 is left out. The RIGHT JOIN keeps production
                // rows whose work order has no IsEmri record, showing a null UrunKodu. Rows come
                // newest ID first.
                SqlDataAdapter dataap = new SqlDataAdapter("SELECT Rodaj_Uretim.Kullanici,Rodaj_Uretim.ID,Rodaj_Uretim.Tarih,Rodaj_Uretim.IsEmri, IsEmri.UrunKodu, Rodaj_Uretim.CamTarafi, Rodaj_Uretim.RodajTipi,Rodaj_Uretim.Uretim_Adedi,Rodaj_Uretim.Fire_Adedi,Rodaj_Uretim.Fire_Kodu,Rodaj_Uretim.UretimM2,Rodaj_Uretim.FireM2 FROM IsEmri RIGHT JOIN Rodaj_Uretim ON IsEmri.IsEmri = Rodaj_Uretim.IsEmri WHERE Rodaj_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Rodaj_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", s);
                DataSet data = new DataSet();
                if (s.State == ConnectionState.Closed)
                {
                    s.Open();
                }
                // The table name given to Fill is the key used on the next line to pick the table
                // out of the DataSet.
                dataap.Fill(data, "Rodaj_Uretim");
                // Rebinding replaces the grid's rows, which is why the colouring below runs after
                // this line and has to be redone on each refresh.
                dataGridView1.DataSource = data.Tables["Rodaj_Uretim"];
                s.Close();

                // Stopping at Rows.Count - 1 leaves out the last grid row, which is the blank
                // new-row line when the grid allows adding rows.
                int i = 0;
                while (i < dataGridView1.Rows.Count - 1)
                {
                    // DoEvents lets the form handle pending messages such as repaints and clicks
                    // between rows while the loop runs.
                    Application.DoEvents();
                    DataGridViewCellStyle stil = new DataGridViewCellStyle();
                    // The cell is found by column name, so this check does not depend on the
                    // indexes used in the loop above. Each row gets a fresh style: Fire_Adedi 2
                    // turns it red, and 0 gives a default style that clears any earlier colour.
                    if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                    {
                        stil.BackColor = Color.Red;
                    }
                    dataGridView1.Rows[i].DefaultCellStyle = stil;
                    ++i;
                }

                // The stock grid is reloaded from all of Rodaj_Stok with no date filter, so it
                // shows every adjustment made in the loop.
                SqlDataAdapter dataape = new SqlDataAdapter("SELECT Rodaj_Stok.Kullanici,Rodaj_Stok.Tarih,Rodaj_Stok.IsEmri, IsEmri.UrunKodu, Rodaj_Stok.CamTarafi, Rodaj_Stok.Adet FROM IsEmri RIGHT JOIN Rodaj_Stok ON IsEmri.IsEmri = Rodaj_Stok.IsEmri", s);
                DataSet datae = new DataSet();
                // The connection was closed just above, so it is opened here without a state
                // check.
                s.Open();
                dataape.Fill(datae, "Rodaj_Stok");
                // dataGridView4 shows stock, and binding it after the loop means it reflects every
                // row's adjustment.
                dataGridView4.DataSource = datae.Tables["Rodaj_Stok"];
                s.Close();
            }
            else if (AnaForm.activeadmin == false)
            {
                // Without an active admin, a PermissionForm is shown modally, and execution
                // continues only after it closes.
                PermissionForm izinali = new PermissionForm();
                izinali.ShowDialog();
                var adminauthyes = izinali.ya;
                var adminauthno = izinali.yp;
                // Permission depends on the static AnaForm.IsConfirmed as it stands after the
                // dialog closes. When it is not true, the method ends without deleting or
                // refreshing anything.
                if (AnaForm.IsConfirmed == true)
                {
                    izinali.Close();
                    // From here the steps follow the admin branch: one shared connection, then a
                    // per-row delete, log, stock adjustment and queue adjustment, then a refresh
                    // of both grids.
                    SqlConnection s = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");

                    foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                    {
                        // These are the same cell indexes as in the admin branch and are tied to
                        // the column order of the refresh SELECT below.
                        int id = Convert.ToInt32(row.Cells[1].Value);
                        string isemri2 = Convert.ToString(row.Cells[3].Value);
                        // silindi plays the same role as in the admin branch, steering the
                        // filtered catch after a successful delete.
                        bool silindi = false;
                        if (s.State == ConnectionState.Closed)
                        {
                            s.Open();
                        }
                        try
                        {
                            SqlCommand cmd = new SqlCommand();
                            // The row is deleted by ID as in the admin branch; an ID that matches
                            // nothing affects no row and still counts as deleted.
                            cmd.CommandText = "DELETE FROM Rodaj_Uretim WHERE ID='" + id + "'";
                            cmd.Connection = s;
                            cmd.ExecuteNonQuery();
                            silindi = true;
                            s.Close();
                            // The confirmation text and the log phrase here name admin
                            // authentication, which is how entries from this branch can be told
                            // apart in LOGGER.
                            MessageBox.Show("Deleted with Admin Authentication", "Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            SqlConnection logs = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (logs.State == ConnectionState.Open)
                            {
                                logs.Close();
                            }
                            SqlCommand loggu = new SqlCommand();
                            loggu.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Admin Authentication ile Rodaj_Uretimden veri silindi. Silinen İş Emri=' + @isemri,convert(varchar, getdate(), 113))";
                            // A null user is logged as an empty string, as in the admin branch.
                            loggu.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                            loggu.Parameters.AddWithValue("@isemri", isemri2);
                            loggu.Connection = logs;
                            if (logs.State == ConnectionState.Closed)
                            {
                                logs.Open();
                            }
                            loggu.ExecuteNonQuery();
                            logs.Close();
                        }
                        catch (Exception) when (silindi)
                        {
                            // The record is already deleted; only the log entry failed.
                        }
                        catch (Exception hata)
                        {
                            // A failed delete is warned about with an error code in the message,
                            // logged with its work order, and then the continue below skips this
                            // row's adjustments.
                            MessageBox.Show("Error code : 202                                                Veri eklenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            SqlConnection logs = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (logs.State == ConnectionState.Open)
                            {
                                logs.Close();
                            }
                            SqlCommand loggu = new SqlCommand();
                            loggu.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Admin Authentication ile Rodaj_Uretimden veri silinirken sorun oluştu. İşEmri=' + @isemri,convert(varchar, getdate(), 113))";
                            loggu.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                            loggu.Parameters.AddWithValue("@isemri", isemri2);
                            loggu.Connection = logs;
                            if (logs.State == ConnectionState.Closed)
                            {
                                logs.Open();
                            }
                            loggu.ExecuteNonQuery();
                            logs.Close();
                            continue;
                        }
                        // The values for the adjustments are read from the grid row only after the
                        // delete has succeeded.
                        string isemri = Convert.ToString(row.Cells[3].Value);
                        int adet = Convert.ToInt32(row.Cells[7].Value);
                        int fireadet = Convert.ToInt32(row.Cells[8].Value);
                        string secilenuretimcamtarafi = Convert.ToString(row.Cells[5].Value);
                        if (s.State == ConnectionState.Closed)
                        {
                            s.Open();
                        }
                        try
                        {
                            SqlCommand kap = new SqlCommand();
                            // This is the same stock batch as in the admin branch: the Rodaj_Stok
                            // row is reduced, removed or left alone depending on whether its Adet
                            // is above, equal to or below the produced count.
                            kap.CommandText = "declare @isemriaranan nvarchar(30) " +
                                "set @isemriaranan = @pIsEmri " +
                                  "declare @isemri nvarchar(30) " +
                                  "set @isemri = (Select TOP 1 IsEmri From Rodaj_Stok Where IsEmri = @isemriaranan) " +
                                 "declare @secilencamtarafiuretim nvarchar(30) " +
                                 "set @secilencamtarafiuretim = @pCamTarafi " +
                                 "declare @camtarafi nvarchar(30) " +
                                 "set @camtarafi = (Select TOP 1 CamTarafi From Rodaj_Stok Where IsEmri = @isemriaranan and CamTarafi=@secilencamtarafiuretim) " +
                                 "declare @buyuk nvarchar(30) " +
                                 "set @buyuk = (Select TOP 1 CamTarafi From Rodaj_Stok Where IsEmri = @isemriaranan and CamTarafi='Büyük Cam (Dış)') " +
                                 "declare @kucuk nvarchar(30) " +
                                 "set @kucuk = (Select TOP 1 CamTarafi From Rodaj_Stok Where IsEmri = @isemriaranan and CamTarafi='Küçük Cam (İç)') " +
                                 "declare @secilenadet int " +
                                 "set @secilenadet = " + adet + " " +
                                 "declare @adet int " +
                                 "set @adet = (Select Adet From Rodaj_Stok Where IsEmri=@isemriaranan and CamTarafi=@camtarafi) " +
                                 "if(@isemri=@isemriaranan) " +
                                       "begin " +
                                       "if(@adet>@secilenadet) " +
                                       "begin " +
                                       "update rodaj_stok " +
                                       "set Adet=Adet-@secilenadet " +
                                       "where IsEmri=@isemri and @secilencamtarafiuretim=CamTarafi " +
                                       "end " +
                                       "if(@adet=@secilenadet) " +
                                       "begin " +
                                       "DELETE FROM rodaj_stok where IsEmri=@isemri and @secilencamtarafiuretim=CamTarafi " +
                                       "end " +
                                       "if(@adet<@secilenadet) " +
                                       "begin " +
                                       "print 'FAZLA MİKTAR GİRDİNİZ.' " +
                                       "end " +
                                       "end";
                            kap.Parameters.AddWithValue("@pIsEmri", isemri);
                            kap.Parameters.AddWithValue("@pCamTarafi", secilenuretimcamtarafi);
                            kap.Connection = s;
                            // An over-quantity PRINT again raises no exception, so no warning
                            // appears and stock stays as it was.
                            kap.ExecuteNonQuery();
                            s.Close();
                        }
                        catch (Exception hata)
                        {
                            // A stock failure is shown and logged without a work order, and the
                            // queue step below still runs.
                            MessageBox.Show("Üretim formuna bağlı olarak, Rodaj_Stok'tan silinmeye/güncellenmeye çalışılan veride hata meydana geldi.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            SqlConnection logs = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (logs.State == ConnectionState.Open)
                            {
                                logs.Close();
                            }
                            SqlCommand loggu = new SqlCommand();
                            loggu.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Rodaj_Uretime bagli olarak Rodaj stoktan silinmeye/güncellenmeye çalışılan veride hata meydana geldi.',convert(varchar, getdate(), 113))";
                            loggu.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                            loggu.Connection = logs;
                            if (logs.State == ConnectionState.Closed)
                            {
                                logs.Open();
                            }
                            loggu.ExecuteNonQuery();
                            logs.Close();
                        }
                        // The connection is reopened whether the stock step closed it or left it
                        // open after an exception.
                        if (s.State == ConnectionState.Closed)
                        {
                            s.Open();
                        }
                        try
                        {
                            SqlCommand kap = new SqlCommand();
                            // The branch conditions follow the admin branch. The Pvb branch here
                            // compares CamTipi with 'DÜZ lamine cam'; whether that also matches
                            // other casings depends on the column's collation.
                            kap.CommandText = "declare @isemri nvarchar(50) " +
                                "set @isemri = @pIsEmri " +
                                "declare @adet int " +
                                "set @adet = " + adet + " " +
                                "declare @camtarafi nvarchar(50) " +
                                "set @camtarafi = @pCamTarafi " +
                                "declare @urunkodu nvarchar(50) " +
                                "set @urunkodu = (Select top 1 UrunKodu From IsEmri Where IsEmri = @isemri) " +
                                "declare @serigrafi nvarchar(50) " +
                                "set @serigrafi = (Select top 1 Serigrafi From CamOzellikleri Where CamKodu=@urunkodu) " +
                                "declare @camtipi nvarchar(50) " +
                                "set @camtipi = (Select top 1 CamTipi From CamOzellikleri Where CamKodu=@urunkodu) " +
                                "declare @adetbul int " +
                                "declare @nowadet int " +
                                "if(@camtarafi='Küçük Cam (İç)' and @serigrafi='Var') " +
                                "begin " +
                                "set @adetbul = (Select Adet From Serigrafi_Yapilacaklar Where IsEmri=@isemri) " +
                                "if(@adet<@adetbul) " +
                                "begin " +
                                "Update Serigrafi_Yapilacaklar Set Adet=Adet-@adet Where IsEmri=@isemri " +
                                "end " +
                                "if(@adet>=@adetbul) " +
                                "begin " +
                                "Delete Serigrafi_Yapilacaklar Where IsEmri=@isemri " +
                                "end " +
                                "set @nowadet = (Select Adet From Serigrafi_Yapilacaklar Where IsEmri=@isemri) " +
                                "if(@adet>0 and @nowadet>=@adetbul) " +
                                "begin " +
                                "Delete Serigrafi_Yapilacaklar Where IsEmri=@isemri " +
                                "end " +
                                "end " +

                                "if(@camtarafi='Küçük Cam (İç)' and @serigrafi='Yok' and @camtipi='lamine cam') " +
                                "begin " +
                                "set @adetbul = (Select Adet From LFirin_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi) " +
                                "if(@adet<@adetbul) " +
                                "begin " +
                                "Update LFirin_Yapilacaklar Set Adet=Adet-@adet Where IsEmri=@isemri and CamTarafi=@camtarafi " +
                                "end " +
                                "if(@adet>=@adetbul) " +
                                "begin " +
                                "Delete LFirin_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi " +
                                "end " +
                                "set @nowadet = (Select Adet From LFirin_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi) " +
                                "if(@adet>0 and @nowadet>=@adetbul) " +
                                "begin " +
                                "Delete LFirin_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi " +
                                "end " +
                                "end " +

                                "if((@camtarafi='Takım (İç + Dış)' or @camtarafi='Düz Cam') and @serigrafi='Yok' and @camtipi='DÜZ lamine cam') " +
                                "begin " +
                                "set @adetbul = (Select Adet From Pvb_Yapilacaklar Where IsEmri=@isemri) " +
                                "if(@adet<@adetbul) " +
                                "begin " +
                                "Update Pvb_Yapilacaklar Set Adet=Adet-@adet Where IsEmri=@isemri " +
                                "end " +
                                "if(@adet>=@adetbul) " +
                                "begin " +
                                "Delete Pvb_Yapilacaklar Where IsEmri=@isemri " +
                                "end " +
                                "set @nowadet = (Select Adet From Pvb_Yapilacaklar Where IsEmri=@isemri) " +
                                "if(@adet>0 and @nowadet>=@adetbul) " +
                                "begin " +
                                "Delete Pvb_Yapilacaklar Where IsEmri=@isemri " +
                                "end " +
                                "end " +

                                "if(@camtarafi='Küçük Cam (İç)' and @serigrafi='Yok' and (@camtipi='temperli cam' or @camtipi='temperli lamine cam')) " +
                                "begin " +
                                "set @adetbul = (Select Adet From Temper_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi) " +
                                "if(@adet<@adetbul) " +
                                "begin " +
                                "Update Temper_Yapilacaklar Set Adet=Adet-@adet Where IsEmri=@isemri and CamTarafi=@camtarafi " +
                                "end " +
                                "if(@adet>=@adetbul) " +
                                "begin " +
                                "Delete Temper_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi " +
                                "end " +
                                "set @nowadet = (Select Adet From Temper_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi) " +
                                "if(@adet>0 and @nowadet>=@adetbul) " +
                                "begin " +
                                "Delete Temper_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi " +
                                "end " +
                                "end " +

                                "if(@camtarafi='Büyük Cam (Dış)' and @camtipi='lamine cam') " +
                                "begin " +
                                "set @adetbul = (Select Adet From LFirin_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi) " +
                                "if(@adet<@adetbul) " +
                                "begin " +
                                "Update LFirin_Yapilacaklar Set Adet=Adet-@adet Where IsEmri=@isemri and CamTarafi=@camtarafi " +
                                "end " +
                                "if(@adet>=@adetbul) " +
                                "begin " +
                                "Delete LFirin_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi " +
                                "end " +
                                "set @nowadet = (Select Adet From LFirin_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi) " +
                                "if(@adet>0 and @nowadet>=@adetbul) " +
                                "begin " +
                                "Delete LFirin_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi " +
                                "end " +
                                "end " +

                                "if(@camtarafi='Büyük Cam (Dış)' and (@camtipi='temperli cam' or @camtipi='temperli lamine cam')) " +
                                "begin " +
                                "set @adetbul = (Select Adet From Temper_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi) " +
                                "if(@adet<@adetbul) " +
                                "begin " +
                                "Update Temper_Yapilacaklar Set Adet=Adet-@adet Where IsEmri=@isemri and CamTarafi=@camtarafi " +
                                "end " +
                                "if(@adet>=@adetbul) " +
                                "begin " +
                                "Delete Temper_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi " +
                                "end " +
                                "set @nowadet = (Select Adet From Temper_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi) " +
                                "if(@adet>0 and @nowadet>=@adetbul) " +
                                "begin " +
                                "Delete Temper_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi " +
                                "end " +
                                "end";
                            kap.Parameters.AddWithValue("@pIsEmri", isemri);
                            kap.Parameters.AddWithValue("@pCamTarafi", secilenuretimcamtarafi);
                            kap.Connection = s;
                            // As in the admin branch, a missing queue row leaves @adetbul NULL and
                            // no queue is changed.
                            kap.ExecuteNonQuery();
                            s.Close();
                        }
                        catch (Exception e2)
                        {
                            // Queue errors on this path are shown with the exception text and not
                            // logged, and the loop moves on.
                            MessageBox.Show("Üretim formuna bağlı olarak, Sonraki Yapılacaklar silinmeye/güncellenmeye çalışılan veride hata meydana geldi." + e2.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    // This is the same today-only production query as the admin branch, newest ID
                    // first.
                    SqlDataAdapter dataap = new SqlDataAdapter("SELECT Rodaj_Uretim.Kullanici,Rodaj_Uretim.ID,Rodaj_Uretim.Tarih,Rodaj_Uretim.IsEmri, IsEmri.UrunKodu, Rodaj_Uretim.CamTarafi, Rodaj_Uretim.RodajTipi,Rodaj_Uretim.Uretim_Adedi,Rodaj_Uretim.Fire_Adedi,Rodaj_Uretim.Fire_Kodu,Rodaj_Uretim.UretimM2,Rodaj_Uretim.FireM2 FROM IsEmri RIGHT JOIN Rodaj_Uretim ON IsEmri.IsEmri = Rodaj_Uretim.IsEmri WHERE Rodaj_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Rodaj_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", s);
                    DataSet data = new DataSet();
                    // No Open comes before this Fill; SqlDataAdapter.Fill opens a closed
                    // connection itself and closes it again, so the Close below finds it already
                    // closed.
                    dataap.Fill(data, "Rodaj_Uretim");
                    dataGridView1.DataSource = data.Tables["Rodaj_Uretim"];
                    s.Close();

                    int i = 0;
                    // The colouring rule is the same as in the admin branch: red when Fire_Adedi
                    // is 1 or more, with the last grid row left out.
                    while (i < dataGridView1.Rows.Count - 1)
                    {
                        Application.DoEvents();
                        DataGridViewCellStyle stil = new DataGridViewCellStyle();
                        if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                        {
                            stil.BackColor = Color.Red;
                        }
                        dataGridView1.Rows[i].DefaultCellStyle = stil;
                        ++i;
                    }

                    // The stock grid is reloaded from all of Rodaj_Stok, unfiltered, after every
                    // row has been adjusted.
                    SqlDataAdapter dataape = new SqlDataAdapter("SELECT Rodaj_Stok.Kullanici,Rodaj_Stok.Tarih,Rodaj_Stok.IsEmri, IsEmri.UrunKodu, Rodaj_Stok.CamTarafi, Rodaj_Stok.Adet FROM IsEmri RIGHT JOIN Rodaj_Stok ON IsEmri.IsEmri = Rodaj_Stok.IsEmri", s);
                    DataSet datae = new DataSet();
                    // The connection is closed at this point after the Fill above, so it is opened
                    // directly.
                    s.Open();
                    dataape.Fill(datae, "Rodaj_Stok");
                    dataGridView4.DataSource = datae.Tables["Rodaj_Stok"];
                    s.Close();
                }
            }
        }
    }
}
