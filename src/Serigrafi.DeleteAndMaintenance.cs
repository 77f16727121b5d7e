/*
 * Deletes selected screen-printing production records, undoes their effect on the stock and on the
 * next process's queue, and opens a maintenance or fault stop for the line. For each selected row
 * of dataGridView1, the delete handler removes the Serigrafi_Uretim record by ID. Only if that
 * succeeds does it subtract the row's produced count from Serigrafi_Stok and from the queue table
 * chosen for the product. It then reloads today's production into dataGridView1 and the stock into
 * dataGridView4. Connection details come from static AnaForm fields, and the form's kullanici
 * value is written to LOGGER as each step succeeds or fails.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using VeltaFen._2_MirotecGlassProgram.Forms;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class Serigrafi : Form
    {
        /// <summary>
        /// Runs one of two delete sequences that match step for step: directly when
        /// AnaForm.activeadmin is set, otherwise after PermissionForm is shown modally and
        /// AnaForm.IsConfirmed comes back true. With no selected rows the loop does nothing and
        /// only the grids are reloaded. If confirmation is not given, nothing changes and the grids
        /// keep their old contents.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // Admin path: no extra confirmation is asked before deleting.
            if (AnaForm.activeadmin)
            {
                // A single connection serves the delete, stock and queue steps of every row and
                // the reload at the end. Each step opens it again if an earlier step closed it.
                SqlConnection myConnectionDGV = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + "Mirotec Glass Factory" + ";Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                foreach (DataGridViewRow row in this.dataGridView1.SelectedRows)
                {
                    // Column 1 is the Serigrafi_Uretim ID and column 3 the work order, matching
                    // the column order of the reload query below (Kullanici, ID, Tarih, IsEmri,
                    // ...). A value that does not convert throws here, outside any try, and ends
                    // the handler.
                    int ID = Convert.ToInt32(row.Cells[1].Value);
                    // Read before the delete, so both the success log and the failure log can name
                    // the order.
                    String isemrialinan = Convert.ToString(row.Cells[3].Value);
                    // Set only after the delete returns. It decides which catch takes an exception
                    // and whether the stock and queue steps run for this row.
                    bool silindi = false;
                    // A step that throws skips its Close, so the connection can still be open from
                    // an earlier row. Calling Open on an open SqlConnection throws, which this
                    // check avoids.
                    if (myConnectionDGV.State == ConnectionState.Closed)
                    {
                        myConnectionDGV.Open();
                    }
                    try
                    {
                        SqlCommand cmdDB = new SqlCommand();
                        // ID passed through Convert.ToInt32, so only its digits reach the
                        // statement. A row already gone affects zero rows without an error, and
                        // silindi still becomes true.
                        cmdDB.CommandText = "DELETE FROM Serigrafi_Uretim WHERE ID='" + ID.ToString() + "'";
                        cmdDB.Connection = myConnectionDGV;
                        cmdDB.ExecuteNonQuery();
                        silindi = true;
                        // Closed before the dialog, so the connection is not held open while the
                        // message waits for the user.
                        myConnectionDGV.Close();
                        // Shown once for each deleted row, so deleting five selected rows takes
                        // five confirmations.
                        MessageBox.Show("Deleted with Admin Login", "Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        //Logger
                        SqlConnection myConnectionLogger = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + "Yonerge" + ";Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (myConnectionLogger.State == ConnectionState.Open)
                        {
                            myConnectionLogger.Close();
                        }
                        // The LOGGER table is named by its full catalog, schema and table path, so
                        // the row lands in the production catalog's LOGGER even though this
                        // connection's initial catalog is Yonerge.
                        SqlCommand cmdDBlog = new SqlCommand();
                        // The order number is a parameter, joined to the fixed text on the server.
                        // The time is stored as text in style 113: day, month name, year, then
                        // 24-hour time with milliseconds.
                        cmdDBlog.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Admin girişiyle Serigrafi_Uretimden veri silindi. İşEmri=' + @isemri,convert(varchar, getdate(), 113))";
                        // A null user name is sent as an empty string, so the parameter always
                        // carries a value.
                        cmdDBlog.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                        cmdDBlog.Parameters.AddWithValue("@isemri", isemrialinan ?? "");
                        cmdDBlog.Connection = myConnectionLogger;
                        if (myConnectionLogger.State == ConnectionState.Closed)
                        {
                            myConnectionLogger.Open();
                        }
                        // If this insert throws, silindi is already true, so the filtered catch
                        // below swallows it and the stock and queue steps still run.
                        cmdDBlog.ExecuteNonQuery();
                        myConnectionLogger.Close();
                    }
                    catch (Exception) when (silindi)
                    {
                        // The record is already deleted; only the log entry failed.
                    }
                    catch (Exception ex)
                    {
                        // A failed delete is shown and logged with the order number, then the loop
                        // skips the stock and queue steps for the same row.
                        MessageBox.Show("Veri silinirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        //Logger
                        SqlConnection myConnectionLoggerEx = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + "Yonerge" + ";Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (myConnectionLoggerEx.State == ConnectionState.Open)
                        {
                            myConnectionLoggerEx.Close();
                        }

                        // The failure entry repeats the order number read before the delete, so
                        // the failed attempt can be matched to its row in LOGGER.
                        SqlCommand cmdDBlogEx = new SqlCommand();
                        cmdDBlogEx.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Admin girişiyle Serigrafi_Uretimden veri silinirken sorun oluştu. Silinmeye çalışılan veri İşEmri=' + @isemri,convert(varchar, getdate(), 113))";
                        cmdDBlogEx.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                        cmdDBlogEx.Parameters.AddWithValue("@isemri", isemrialinan ?? "");
                        cmdDBlogEx.Connection = myConnectionLoggerEx;
                        if (myConnectionLoggerEx.State == ConnectionState.Closed)
                        {
                            myConnectionLoggerEx.Open();
                        }
                        cmdDBlogEx.ExecuteNonQuery();
                        myConnectionLoggerEx.Close();
                    }

                    // The stock and queue adjustments below run only when the delete above
                    // succeeded. The quantities are read from the grid row, which still holds the
                    // values shown before the delete.
                    if (!silindi)
                    {
                        continue;
                    }
                    // Columns 8 and 9 are Uretim_Adedi and Fire_Adedi in the reload query's order.
                    // Only the produced count goes into the statements below.
                    string isemri = Convert.ToString(row.Cells[3].Value);
                    int uretim_adedi = Convert.ToInt32(row.Cells[8].Value);
                    int fire_adedi = Convert.ToInt32(row.Cells[9].Value);

                    //Serigrafi_Stok'da aynı işemrinden varsa adedine bak eğer gelen üretim adedi daha azsa update et adetden çıkart.
                    //eğer gelen adet aynıysa direk olarak sil.
                    if (myConnectionDGV.State == ConnectionState.Closed)
                    {
                        myConnectionDGV.Open();
                    }
                    try
                    {
                        SqlCommand cmdDBSS = new SqlCommand();
                        // Looks up the stock row for the order and compares its Adet with the
                        // produced count. For example, stock 10 with 4 produced leaves 6, and
                        // stock 4 with 4 produced deletes the row. Stock 3 with 4 produced only
                        // runs PRINT, which raises no exception, so nothing is shown here and the
                        // stock stays 3. With no stock row the variables stay NULL, every
                        // comparison is unknown and nothing changes. Two stock rows for one order
                        // make the subquery fail and land in the catch.
                        cmdDBSS.CommandText = "declare @print nvarchar(max) set @print='HATA - Üretilen Miktardan Fazla Bir Miktar Girdiniz. 10 Cam üretilmişse, 15 Cam girişi yapıyorsun gibi...' declare @isemrii nvarchar(40) set @isemrii = (Select IsEmri from serigrafi_stok where IsEmri=@prmIsEmri) declare @adett nvarchar(40) set @adett = (Select adet from serigrafi_stok where IsEmri=@isemrii) declare @secilenadet int set @secilenadet = " + uretim_adedi.ToString() + " if(@adett>@secilenadet) begin update serigrafi_stok set Adet=Adet-@secilenadet where IsEmri=@isemrii end if(@adett=@secilenadet) begin delete from serigrafi_stok where IsEmri=@isemrii end if(@adett<@secilenadet) begin print @print end";
                        // The order number travels as a parameter, while the produced count, an
                        // int, is joined into the text.
                        cmdDBSS.Parameters.AddWithValue("@prmIsEmri", isemri ?? "");
                        cmdDBSS.Connection = myConnectionDGV;
                        cmdDBSS.ExecuteNonQuery();
                        myConnectionDGV.Close();
                    }
                    catch (Exception Exss)
                    {
                        MessageBox.Show("Üretim formuna bağlı olarak, Serigrafi_Stok'tan silinmeye/güncellenmeye çalışılan veride hata meydana geldi.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        SqlConnection myConnectionLoggerEx = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + "Yonerge" + ";Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'"); //Logger
                        if (myConnectionLoggerEx.State == ConnectionState.Open)
                        {
                            myConnectionLoggerEx.Close();
                        }
                        SqlCommand cmdDBlogEx = new SqlCommand(); //Logger
                        // This entry carries no order number, so it shows that a stock step failed
                        // but not for which row.
                        cmdDBlogEx.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Serigrafi_Stok - Serigrafi_Uretime göre silinme/güncellenme işlemi yapılırken sorun oluştu.',convert(varchar, getdate(), 113))";
                        cmdDBlogEx.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                        cmdDBlogEx.Connection = myConnectionLoggerEx;
                        if (myConnectionLoggerEx.State == ConnectionState.Closed)
                        {
                            myConnectionLoggerEx.Open();
                        }
                        cmdDBlogEx.ExecuteNonQuery();
                        myConnectionLoggerEx.Close();
                    }
                    //Serigrafi_Stok'dan Veri Girişi Yapan Kodlar Buraya Kadar

                    //Serigrafi Üretim'den silinen camın gideceği Prosesteki adedi de sil gelen miktara göre
                    if (myConnectionDGV.State == ConnectionState.Closed)
                    {
                        myConnectionDGV.Open();
                    }
                    try
                    {
                        SqlCommand cmdDBSSProses = new SqlCommand();
                        // The queue is reduced by the produced count, as only it was queued, e.g.
                        // 8 produced and 2 scrapped gives @adet = 8. The target table comes from
                        // the product's CamTipi in CamOzellikleri, and only when its Serigrafi
                        // column is 'Var'.
                        // LAMİNE CAM goes to LFirin_Yapilacaklar and Temperli Cam to
                        // Temper_Yapilacaklar, both on the 'Küçük Cam (İç)' side only. Düz Cam
                        // goes to Pvb_Yapilacaklar on every row of the order. Any other type, or a
                        // missing product, changes nothing. If the queue has no row, @adetbul is
                        // NULL and neither branch runs.
                        cmdDBSSProses.CommandText = "declare @isemri nvarchar(50) set @isemri = @prmIsEmri declare @adet int set @adet = " + uretim_adedi.ToString() + " declare @camtarafi nvarchar(50) set @camtarafi = 'Küçük Cam (İç)' declare @neresi nvarchar(50) set @neresi = (Select CamTarafi From Rodaj_Uretim Where IsEmri=@isemri and CamTarafi=@camtarafi) declare @urunkodu nvarchar(50) set @urunkodu=(Select UrunKodu From IsEmri Where IsEmri=@isemri) declare @serigrafi nvarchar(8) set @serigrafi = (Select Serigrafi From CamOzellikleri Where CamKodu=@urunkodu) declare @camtipi nvarchar(50) set @camtipi = (Select CamTipi From CamOzellikleri Where CamKodu=@urunkodu) declare @adetbul int declare @nowadet int " +
                            " if(@camtipi='LAMİNE CAM' and @serigrafi='Var') begin " +
                            " set @adetbul = " +
                            " (Select Adet From LFirin_Yapilacaklar Where IsEmri=@isemri and CamTarafi='Küçük Cam (İç)') " +
                            " if(@adetbul>0) begin " +
                            " 	    Update LFirin_Yapilacaklar Set Adet=Adet-@adet Where IsEmri=@isemri and CamTarafi='Küçük Cam (İç)' end " +
                            " if(@adetbul<=0) begin Delete From LFirin_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi end " +
                            " set @nowadet = " +
                            " (Select  Adet From LFirin_Yapilacaklar Where IsEmri=@isemri and CamTarafi='Küçük Cam (İç)') " +
                            " if(@nowadet<=0) begin Delete From LFirin_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi end end " +

                            " if(@camtipi='Temperli Cam' and @serigrafi='Var') begin " +
                            " set @adetbul = " +
                            " (Select Adet From Temper_Yapilacaklar Where IsEmri=@isemri and CamTarafi='Küçük Cam (İç)') " +
                            " if(@adetbul>0) begin " +
                            " 	    Update Temper_Yapilacaklar Set Adet=Adet-@adet Where IsEmri=@isemri and CamTarafi='Küçük Cam (İç)' end " +
                            " if(@adetbul<=0) begin Delete From Temper_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi end " +
                            " set @nowadet = " +
                            " (Select  Adet From Temper_Yapilacaklar Where IsEmri=@isemri and CamTarafi='Küçük Cam (İç)') " +
                            " if(@nowadet<=0) begin Delete From Temper_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi end end " +

                            " if(@camtipi='Düz Cam' and @serigrafi='Var') begin " +
                            " set @adetbul = " +
                            " (Select Adet From Pvb_Yapilacaklar Where IsEmri=@isemri) " +
                            " if(@adetbul>0) begin " +
                            " 	    Update Pvb_Yapilacaklar Set Adet=Adet-@adet Where IsEmri=@isemri end " +
                            " if(@adetbul<=0) begin Delete From Pvb_Yapilacaklar Where IsEmri=@isemri end " +
                            " set @nowadet = " +
                            " (Select  Adet From Pvb_Yapilacaklar Where IsEmri=@isemri) " +
                            " if(@nowadet<=0) begin Delete From Pvb_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi end end";
                        // Worked example with @adet = 8: a queue Adet of 10 becomes 2 and stays. A
                        // queue of 5 becomes -3, so the @nowadet check deletes the row. A queue
                        // already at 0 or below is deleted by the @adetbul check without
                        // subtracting.
                        cmdDBSSProses.Parameters.AddWithValue("@prmIsEmri", isemri ?? "");
                        cmdDBSSProses.Connection = myConnectionDGV;
                        // Each IF block in the batch stands alone, but @camtipi holds a single
                        // value, so at most one of the three tables is touched for an order.
                        cmdDBSSProses.ExecuteNonQuery();
                        myConnectionDGV.Close();
                    }
                    catch (Exception ExProses)
                    {
                        // This failure is shown with the full exception text and is not written to
                        // LOGGER. The loop then goes on to the next selected row.
                        MessageBox.Show("Üretim formuna bağlı olarak, Sonraki Proses'ten silinmeye/güncellenmeye çalışılan veride hata meydana geldi." + ExProses.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                // Loads only records stamped strictly after today's midnight and before
                // tomorrow's, newest ID first. The RIGHT JOIN keeps production rows whose order
                // has no IsEmri record, leaving their UrunKodu empty.
                SqlDataAdapter da1 = new SqlDataAdapter("SELECT Serigrafi_Uretim.Kullanici,Serigrafi_Uretim.ID,Serigrafi_Uretim.Tarih,Serigrafi_Uretim.IsEmri, IsEmri.UrunKodu, Serigrafi_Uretim.BaskiRengi, Serigrafi_Uretim.BaskiKalinlik,Serigrafi_Uretim.BoyaPartiNO,Serigrafi_Uretim.Uretim_Adedi,Serigrafi_Uretim.Fire_Adedi,Serigrafi_Uretim.Fire_Kodu,Serigrafi_Uretim.UretimM2,Serigrafi_Uretim.FireM2 FROM IsEmri RIGHT JOIN Serigrafi_Uretim ON IsEmri.IsEmri = Serigrafi_Uretim.IsEmri WHERE Serigrafi_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Serigrafi_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", myConnectionDGV);

                DataSet ds = new DataSet();
                // Fill opens and closes the connection on its own when it finds it closed, so no
                // Open is needed before this call.
                da1.Fill(ds, "Serigrafi_Uretim");
                // Deleted rows disappear from the grid only here, when the refreshed table is
                // bound.
                dataGridView1.DataSource = ds.Tables["Serigrafi_Uretim"];
                myConnectionDGV.Close();

                // The loop stops at Rows.Count - 1, so the last grid row is not styled. Each row
                // gets a fresh style, so a row that no longer has scrap loses any red from before.
                for (int i = 0; i < this.dataGridView1.Rows.Count - 1; ++i)
                {
                    // Lets the window process pending messages between rows while the styles are
                    // set.
                    System.Windows.Forms.Application.DoEvents();
                    DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();
                    // Any scrap count of 1 or more turns the whole row red. For example,
                    // Fire_Adedi 2 gives red, while 0 keeps the default colours.
                    if (Convert.ToInt32(this.dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                    {
                        rowStyle.BackColor = Color.Red;
                    }
                    this.dataGridView1.Rows[i].DefaultCellStyle = rowStyle;
                }

                // The stock list is reloaded in full, with no date filter, so dataGridView4 shows
                // the amounts left after the subtractions above.
                SqlDataAdapter dass = new SqlDataAdapter("SELECT Serigrafi_Stok.Kullanici,Serigrafi_Stok.Tarih,Serigrafi_Stok.IsEmri,IsEmri.UrunKodu,Serigrafi_Stok.Adet FROM IsEmri RIGHT JOIN Serigrafi_Stok ON IsEmri.IsEmri = Serigrafi_Stok.IsEmri", myConnectionDGV);
                DataSet ss = new DataSet();
                // Opened explicitly here. Fill leaves a connection it found open still open, so
                // the Close below is what releases it.
                myConnectionDGV.Open();
                dass.Fill(ss, "Serigrafi_Stok");
                dataGridView4.DataSource = ss.Tables["Serigrafi_Stok"];
                myConnectionDGV.Close();
            }
            // This is a separate if, not an else. After the admin branch it runs only if
            // activeadmin is false by then, and the admin branch does not change it.
            if (AnaForm.activeadmin == false)
            {
                // ShowDialog blocks until the permission form closes. The outcome is read from the
                // static AnaForm.IsConfirmed, not from the form's return value.
                PermissionForm frm = new PermissionForm();
                frm.ShowDialog();
                string a = frm.ya;
                string b = frm.yp;
                // Any value other than true ends the handler with nothing deleted and no grid
                // reload.
                if (AnaForm.IsConfirmed == true)
                {
                    frm.Close();
                    // From here each step repeats the admin path row for row, with only the
                    // message and log wording differing.
                    SqlConnection myConnectionDGV = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + "Mirotec Glass Factory" + ";Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                    foreach (DataGridViewRow row in this.dataGridView1.SelectedRows)
                    {
                        // Same column positions as the admin path: 1 is the ID and 3 the order.
                        int ID = Convert.ToInt32(row.Cells[1].Value);
                        String isemrialinan = Convert.ToString(row.Cells[3].Value);
                        bool silindi = false;
                        if (myConnectionDGV.State == ConnectionState.Closed)
                        {
                            myConnectionDGV.Open();
                        }
                        try
                        {
                            SqlCommand cmdDB = new SqlCommand();
                            cmdDB.CommandText = "DELETE FROM Serigrafi_Uretim WHERE ID='" + ID.ToString() + "'";
                            cmdDB.Connection = myConnectionDGV;
                            cmdDB.ExecuteNonQuery();
                            // As in the admin path, the flag is set only once the delete has run,
                            // and it gates the stock and queue steps.
                            silindi = true;
                            myConnectionDGV.Close();
                            // Shown once for each deleted row, while the connection is already
                            // closed.
                            MessageBox.Show("Deleted with Admin Authentication", "Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            //Logger
                            SqlConnection myConnectionLogger = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + "Yonerge" + ";Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (myConnectionLogger.State == ConnectionState.Open)
                            {
                                myConnectionLogger.Close();
                            }
                            SqlCommand cmdDBlog = new SqlCommand();
                            cmdDBlog.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Admin Authentication ile Serigrafi_Uretimden veri silindi. Silinen İş Emri=' + @isemri,convert(varchar, getdate(), 113))";
                            cmdDBlog.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                            cmdDBlog.Parameters.AddWithValue("@isemri", isemrialinan ?? "");
                            cmdDBlog.Connection = myConnectionLogger;
                            if (myConnectionLogger.State == ConnectionState.Closed)
                            {
                                myConnectionLogger.Open();
                            }
                            // A failure here is caught by the filtered catch, because silindi is
                            // already true, so the row still goes on to the stock and queue steps.
                            cmdDBlog.ExecuteNonQuery();
                            myConnectionLogger.Close();
                        }
                        catch (Exception) when (silindi)
                        {
                            // The record is already deleted; only the log entry failed.
                        }
                        catch (Exception ex)
                        {
                            // Reached only when the delete itself threw. The row is then skipped
                            // by the continue below.
                            MessageBox.Show("Serigrafi Üretim'den silinirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            //Logger
                            SqlConnection myConnectionLoggerEx = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + "Yonerge" + ";Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (myConnectionLoggerEx.State == ConnectionState.Open)
                            {
                                myConnectionLoggerEx.Close();
                            }
                            SqlCommand cmdDBlogEx = new SqlCommand();
                            cmdDBlogEx.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Admin Authentication ile Serigrafi_Uretimden veri silinirken sorun oluştu. İşEmri=' + @isemri,convert(varchar, getdate(), 113))";
                            cmdDBlogEx.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                            cmdDBlogEx.Parameters.AddWithValue("@isemri", isemrialinan ?? "");
                            cmdDBlogEx.Connection = myConnectionLoggerEx;
                            if (myConnectionLoggerEx.State == ConnectionState.Closed)
                            {
                                myConnectionLoggerEx.Open();
                            }
                            cmdDBlogEx.ExecuteNonQuery();
                            myConnectionLoggerEx.Close();
                        }
                        // A row whose delete failed keeps its stock and queue untouched.
                        if (!silindi)
                        {
                            continue;
                        }
                        String isemri = Convert.ToString(row.Cells[3].Value);
                        // The produced count from column 8 drives both the stock and the queue
                        // subtraction for this row.
                        int uretim_adedi = Convert.ToInt32(row.Cells[8].Value);
                        int fire_adedi = Convert.ToInt32(row.Cells[9].Value);
                        if (myConnectionDGV.State == ConnectionState.Closed)
                        {
                            myConnectionDGV.Open();
                        }
                        try
                        {
                            SqlCommand cmd = new SqlCommand();
                            // Same stock rule as the admin path: subtract when the stock exceeds
                            // the produced count, delete the row when they are equal, and only
                            // PRINT when the stock is lower.
                            cmd.CommandText = "declare @print nvarchar(max) set @print='HATA - Üretilen Miktardan Fazla Bir Miktar Girdiniz. 10 Cam üretilmişse, 15 Cam girişi yapıyorsun gibi...' declare @isemrii nvarchar(40) set @isemrii = (Select IsEmri from serigrafi_stok where IsEmri=@prmIsEmri) declare @adett nvarchar(40) set @adett = (Select adet from serigrafi_stok where IsEmri=@isemrii) declare @secilenadet int set @secilenadet = " + uretim_adedi.ToString() + " if(@adett>@secilenadet) begin update serigrafi_stok set Adet=Adet-@secilenadet where IsEmri=@isemrii end if(@adett=@secilenadet) begin delete from serigrafi_stok where IsEmri=@isemrii end if(@adett<@secilenadet) begin print @print end";
                            cmd.Parameters.AddWithValue("@prmIsEmri", isemri ?? "");
                            cmd.Connection = myConnectionDGV;
                            cmd.ExecuteNonQuery();
                            myConnectionDGV.Close();
                        }
                        catch (Exception Ex)
                        {
                            MessageBox.Show("Serigrafi_Uretime bagli olarak Serigrafi stoktan silinmeye/güncellenmeye çalışılan veride hata meydana geldi.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            //Logger
                            SqlConnection myConnectionLoggerEx = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + "Yonerge" + ";Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (myConnectionLoggerEx.State == ConnectionState.Open)
                            {
                                myConnectionLoggerEx.Close();
                            }
                            SqlCommand cmdDBlogEx = new SqlCommand();
                            // Like the admin path's stock failure entry, this one names no order.
                            cmdDBlogEx.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Serigrafi_Uretime bagli olarak Serigrafi stoktan silinmeye/güncellenmeye çalışılan veride hata meydana geldi.',convert(varchar, getdate(), 113))";
                            cmdDBlogEx.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                            cmdDBlogEx.Connection = myConnectionLoggerEx;
                            if (myConnectionLoggerEx.State == ConnectionState.Closed)
                            {
                                myConnectionLoggerEx.Open();
                            }
                            cmdDBlogEx.ExecuteNonQuery();
                            myConnectionLoggerEx.Close();
                        }

                        //Serigrafi Üretim'den silinen camın gideceği Prosesteki adedi de sil gelen miktara göre
                        if (myConnectionDGV.State == ConnectionState.Closed)
                        {
                            myConnectionDGV.Open();
                        }

                        try
                        {
                            SqlCommand cmdDBSSProses = new SqlCommand();
                            // Same queue adjustment as the admin path, using the produced count,
                            // with the table chosen by CamTipi and Serigrafi = 'Var'.
                            cmdDBSSProses.CommandText = "declare @isemri nvarchar(50) set @isemri = @prmIsEmri declare @adet int set @adet = " + uretim_adedi.ToString() + " declare @camtarafi nvarchar(50) set @camtarafi = 'Küçük Cam (İç)' declare @neresi nvarchar(50) set @neresi = (Select CamTarafi From Rodaj_Uretim Where IsEmri=@isemri and CamTarafi=@camtarafi) declare @urunkodu nvarchar(50) set @urunkodu=(Select UrunKodu From IsEmri Where IsEmri=@isemri) declare @serigrafi nvarchar(8) set @serigrafi = (Select Serigrafi From CamOzellikleri Where CamKodu=@urunkodu) declare @camtipi nvarchar(50) set @camtipi = (Select CamTipi From CamOzellikleri Where CamKodu=@urunkodu) declare @adetbul int declare @nowadet int " +
                                " if(@camtipi='LAMİNE CAM' and @serigrafi='Var') begin " +
                                " set @adetbul = " +
                                " (Select Adet From LFirin_Yapilacaklar Where IsEmri=@isemri and CamTarafi='Küçük Cam (İç)') " +
                                " if(@adetbul>0) begin " +
                                " 	    Update LFirin_Yapilacaklar Set Adet=Adet-@adet Where IsEmri=@isemri and CamTarafi='Küçük Cam (İç)' end " +
                                " if(@adetbul<=0) begin Delete From LFirin_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi end " +
                                " set @nowadet = " +
                                " (Select  Adet From LFirin_Yapilacaklar Where IsEmri=@isemri and CamTarafi='Küçük Cam (İç)') " +
                                " if(@nowadet<=0) begin Delete From LFirin_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi end end " +

                                " if(@camtipi='Temperli Cam' and @serigrafi='Var') begin " +
                                " set @adetbul = " +
                                " (Select Adet From Temper_Yapilacaklar Where IsEmri=@isemri and CamTarafi='Küçük Cam (İç)') " +
                                " if(@adetbul>0) begin " +
                                " 	    Update Temper_Yapilacaklar Set Adet=Adet-@adet Where IsEmri=@isemri and CamTarafi='Küçük Cam (İç)' end " +
                                " if(@adetbul<=0) begin Delete From Temper_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi end " +
                                " set @nowadet = " +
                                " (Select  Adet From Temper_Yapilacaklar Where IsEmri=@isemri and CamTarafi='Küçük Cam (İç)') " +
                                " if(@nowadet<=0) begin Delete From Temper_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi end end " +

                                " if(@camtipi='Düz Cam' and @serigrafi='Var') begin " +
                                " set @adetbul = " +
                                " (Select Adet From Pvb_Yapilacaklar Where IsEmri=@isemri) " +
                                " if(@adetbul>0) begin " +
                                " 	    Update Pvb_Yapilacaklar Set Adet=Adet-@adet Where IsEmri=@isemri end " +
                                " if(@adetbul<=0) begin Delete From Pvb_Yapilacaklar Where IsEmri=@isemri end " +
                                " set @nowadet = " +
                                " (Select  Adet From Pvb_Yapilacaklar Where IsEmri=@isemri) " +
                                " if(@nowadet<=0) begin Delete From Pvb_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi end end";
                            // The same order number binds @prmIsEmri here as in the stock
                            // statement, so both steps act on one order.
                            cmdDBSSProses.Parameters.AddWithValue("@prmIsEmri", isemri ?? "");
                            cmdDBSSProses.Connection = myConnectionDGV;
                            cmdDBSSProses.ExecuteNonQuery();
                            myConnectionDGV.Close();
                        }
                        catch (Exception ExProses)
                        {
                            // Shown with the exception text and not logged. The loop continues
                            // with the next row.
                            MessageBox.Show("Üretim formuna bağlı olarak, Sonraki Proses'ten silinmeye/güncellenmeye çalışılan veride hata meydana geldi." + ExProses.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    // Same reload as the admin path. It also runs when no row was selected,
                    // refreshing the view only.
                    SqlDataAdapter da1 = new SqlDataAdapter("SELECT Serigrafi_Uretim.Kullanici,Serigrafi_Uretim.ID,Serigrafi_Uretim.Tarih,Serigrafi_Uretim.IsEmri, IsEmri.UrunKodu, Serigrafi_Uretim.BaskiRengi, Serigrafi_Uretim.BaskiKalinlik,Serigrafi_Uretim.BoyaPartiNO,Serigrafi_Uretim.Uretim_Adedi,Serigrafi_Uretim.Fire_Adedi,Serigrafi_Uretim.Fire_Kodu,Serigrafi_Uretim.UretimM2,Serigrafi_Uretim.FireM2 FROM IsEmri RIGHT JOIN Serigrafi_Uretim ON IsEmri.IsEmri = Serigrafi_Uretim.IsEmri WHERE Serigrafi_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Serigrafi_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", myConnectionDGV);

                    DataSet da = new DataSet();
                    da1.Fill(da, "Serigrafi_Uretim");
                    dataGridView1.DataSource = da.Tables["Serigrafi_Uretim"];
                    myConnectionDGV.Close();

                    // Same red marking as the admin path: a scrap count of 1 or more colours the
                    // row, and the last grid row is left unstyled.
                    for (int i = 0; i < this.dataGridView1.Rows.Count - 1; ++i)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();
                        if (Convert.ToInt32(this.dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                        {
                            rowStyle.BackColor = Color.Red;
                        }
                        this.dataGridView1.Rows[i].DefaultCellStyle = rowStyle;
                    }

                    // The stock grid is reloaded in full so it matches the subtractions just made.
                    SqlDataAdapter dass = new SqlDataAdapter("SELECT Serigrafi_Stok.Kullanici,Serigrafi_Stok.Tarih,Serigrafi_Stok.IsEmri,IsEmri.UrunKodu,Serigrafi_Stok.Adet FROM IsEmri RIGHT JOIN Serigrafi_Stok ON IsEmri.IsEmri = Serigrafi_Stok.IsEmri", myConnectionDGV);
                    DataSet ds = new DataSet();
                    myConnectionDGV.Open();
                    dass.Fill(ds, "Serigrafi_Stok");
                    dataGridView4.DataSource = ds.Tables["Serigrafi_Stok"];
                    myConnectionDGV.Close();
                }
            }
        }

        /// <summary>
        /// Starts a maintenance or fault stop. It checks the reason text, records an open stop for
        /// 'Serigrafi-1' with the server time as its start and an empty end, logs the start and
        /// locks the input controls. The reason box must hold at least 10 characters; otherwise
        /// only a message is shown and nothing is written.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            // Counted on every click, including clicks rejected by the checks below.
            bakimbaslasayac = bakimbaslasayac + 1;
            if (this.richTextBox1.TextLength == 0)
            {
                MessageBox.Show("Bakım / Arıza Nedenini Boş Bırakmayınız!");
            }
            else if (this.richTextBox1.TextLength < 10)
            {
                MessageBox.Show("Bakım / Arıza Nedeni - 10 karakterden az olamaz.");
            }
            else
            {
                // This display uses the client clock and the local culture's long formats. The
                // stored start time comes from the server's getdate instead, so the two can
                // differ.
                this.textBox5.Text = DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString();

                // Uses the process account from AnaForm, not the admin credentials used by the
                // delete handler.
                SqlConnection myConnection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + "Mirotec Glass Factory" + ";Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                SqlCommand cmd = new SqlCommand();
                // Open runs before the try, so a connection failure here is not handled by the
                // catch below and leaves the handler.
                if (myConnection.State == ConnectionState.Closed)
                {
                    myConnection.Open();
                }
                try
                {
                    // Bitis is written as an empty string, which leaves the stop open. Baslangic
                    // is server time stored as text in style 113.
                    cmd.CommandText = "INSERT INTO Serigrafi_BakimAriza (Proses, Bakim_Nedeni, Baslangic, Bitis) VALUES('Serigrafi-1',@bakimNedeni,convert(varchar, getdate(), 113),'')";
                    cmd.Parameters.AddWithValue("@bakimNedeni", richTextBox1.Text ?? "");
                    cmd.Connection = myConnection;
                    cmd.ExecuteNonQuery();
                    // The controls are switched only once the stop is recorded.
                    button1.Enabled = true;
                    // Disabling this button stops a second start while the stop is open.
                    button4.Enabled = false;
                    richTextBox1.Enabled = false;
                    // UretimBox and the reason box take no input until the controls are switched
                    // back.
                    UretimBox.Enabled = false;
                    myConnection.Close();
                    MessageBox.Show("Bakım Başladı.");

                    // The log insert shares this try. If it fails, the catch below runs even
                    // though the stop row and the control changes have already taken effect.
                    SqlConnection myConnectionLogger = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + "Yonerge" + ";Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                    if (myConnectionLogger.State == ConnectionState.Open)
                    {
                        myConnectionLogger.Close();
                    }
                    SqlCommand cmdDBlog = new SqlCommand();
                    cmdDBlog.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Bakım / Arıza başlatıldı.',convert(varchar, getdate(), 113))";
                    cmdDBlog.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                    cmdDBlog.Connection = myConnectionLogger;
                    if (myConnectionLogger.State == ConnectionState.Closed)
                    {
                        myConnectionLogger.Open();
                    }
                    cmdDBlog.ExecuteNonQuery();
                    myConnectionLogger.Close();
                }
                catch (Exception)
                {
                    // The same message appears whether the stop insert or the log insert threw.
                    MessageBox.Show("Bakım / Arıza eklenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    // Logger
                    SqlConnection myConnectionLoggerEx = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + "Yonerge" + ";Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                    if (myConnectionLoggerEx.State == ConnectionState.Open)
                    {
                        myConnectionLoggerEx.Close();
                    }
                    SqlCommand cmdDBlogEx = new SqlCommand();
                    // The failure entry has no details of the reason text, only the user and
                    // server time.
                    cmdDBlogEx.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Bakım / Arıza başlatılırken sorun oluştu.',convert(varchar, getdate(), 113))";
                    cmdDBlogEx.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                    cmdDBlogEx.Connection = myConnectionLoggerEx;
                    if (myConnectionLoggerEx.State == ConnectionState.Closed)
                    {
                        myConnectionLoggerEx.Open();
                    }
                    cmdDBlogEx.ExecuteNonQuery();
                    myConnectionLoggerEx.Close();
                }
            }
        }
    }
}
