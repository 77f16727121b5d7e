/*
 * Deletes selected vakum production rows, refreshes the form's grids, toggles automatic refresh,
 * switches the login panel to admin sign-in, sets the work-order entry mode and opens help. Each
 * deletion goes row by row through the selected rows. It removes the vakum_Uretim record, lowers
 * the matching vakum_stok and Otoklav_Yapilacaklar counts, and then reloads today's production
 * grid and the stock grid. UpdateTimer_Tick reloads five grids and recolours two of them, and
 * button13 starts or stops that timer by reading its own caption. Three handlers share one rule
 * that enables manual work-order entry only when elilegiris is checked.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class Vakum : Form
    {
        /// <summary>
        /// Deletes the selected production rows. Each row runs three separate steps, each in its
        /// own try: remove the vakum_Uretim record, take its count out of vakum_stok, then take it
        /// out of the Otoklav_Yapilacaklar queue. A failure in one step shows a message and the
        /// loop goes on with the next step and the next row; if the delete itself fails, that
        /// row's stock and queue steps are skipped. The first branch runs for an admin
        /// already signed in; the second asks for admin approval first. The two branches differ
        /// only in their message and log texts.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // activeadmin is a bool, so exactly one of the two branches runs. If the permission
            // dialog does not confirm, the else branch deletes nothing and reloads nothing.
            if (AnaForm.activeadmin == true)
            {
                //Veri silme
                SqlConnection silconnection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                // With no rows selected the loop body never runs, but the production and stock
                // grids below are still reloaded. Each row is handled on its own, so a failure on
                // one row does not undo or stop the rows before or after it.
                foreach (DataGridViewRow secilensatir in dataGridView1.SelectedRows)//seçilen bütün satırlar için
                {
                    //Veri silme
                    int deleteid = Convert.ToInt32(secilensatir.Cells[1].Value);
                    string deleteisemri2 = Convert.ToString(secilensatir.Cells[3].Value);
                    // silindi turns true only after ExecuteNonQuery returns. The two catch clauses
                    // and the skip below use it to tell a failed delete apart from a failed log
                    // write.
                    bool silindi = false;

                    // Every step closes silconnection after it succeeds, so the next step must
                    // reopen it. If a step throws before its Close, the connection stays open, and
                    // this state check stops a second Open from being called on it.
                    if (silconnection.State == ConnectionState.Closed)
                    {
                        silconnection.Open();
                    }
                    try
                    {
                        SqlCommand silcmd = new SqlCommand();
                        // deleteid comes from Convert.ToInt32, so only digits are placed between
                        // the quotes, and the server converts that text to compare it with ID. An
                        // ID that matches nothing deletes zero rows without error, and the row
                        // still counts as deleted.
                        silcmd.CommandText = "DELETE FROM vakum_Uretim WHERE ID='" + deleteid + "'";
                        silcmd.Connection = silconnection;
                        silcmd.ExecuteNonQuery();
                        silindi = true;
                        // The success message and the log entry come after this Close. A failure
                        // while logging is caught by the first handler below, so the stock and
                        // queue steps still run for the deleted row.
                        silconnection.Close();

                        // This box is modal and appears once for every row deleted, so deleting
                        // five rows means five OK clicks before the loop finishes.
                        MessageBox.Show("Deleted with Admin Login", "Table", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // The connection's default catalog is Yonerge, but the INSERT uses a
                        // three-part name. The log row therefore lands in the LOGGER table of the
                        // production catalog, and the login needs insert rights there.
                        SqlConnection LOGGERCONNECT = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (LOGGERCONNECT.State == ConnectionState.Open)
                        {
                            LOGGERCONNECT.Close();
                        }
                        SqlCommand LOGGERCMD = new SqlCommand();
                        // The description is built on the server by joining the fixed text to
                        // @isemri. Tarih is stored as text in style 113 (day, month name, year,
                        // time with milliseconds), not as a datetime value.
                        LOGGERCMD.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Admin girişiyle Vakum_Uretimden veri silindi. İşEmri=' + @isemri,convert(varchar, getdate(), 113))";
                        // The ?? "" keeps each parameter supplied with a value even when kullanici
                        // or the work-order cell is null, so a null user name is logged as an
                        // empty string.
                        LOGGERCMD.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                        LOGGERCMD.Parameters.AddWithValue("@isemri", deleteisemri2 ?? "");
                        LOGGERCMD.Connection = LOGGERCONNECT;
                        if (LOGGERCONNECT.State == ConnectionState.Closed)
                        {
                            LOGGERCONNECT.Open();
                        }
                        LOGGERCMD.ExecuteNonQuery();
                        LOGGERCONNECT.Close();
                    }
                    catch (Exception) when (silindi)
                    {
                        // The record is already deleted; only the log entry failed.
                    }
                    catch (Exception ex)
                    {
                        // This handler is reached only if opening the connection, the DELETE, or
                        // anything before silindi is set throws. silindi is still false here, so
                        // after this log entry the row's stock and queue steps are skipped.
                        MessageBox.Show("Veri silinirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        SqlConnection LOGGERCONNECT = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (LOGGERCONNECT.State == ConnectionState.Open)
                        {
                            LOGGERCONNECT.Close();
                        }
                        SqlCommand LOGGERCMD = new SqlCommand();
                        // The failure log names the work order that was meant to be deleted, so it
                        // can be matched with the row still visible in the grid.
                        LOGGERCMD.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Admin girişiyle Vakum_Uretimden veri silinirken sorun oluştu. Silinmeye çalışılan veri İşEmri=' + @isemri,convert(varchar, getdate(), 113))";
                        LOGGERCMD.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                        LOGGERCMD.Parameters.AddWithValue("@isemri", deleteisemri2 ?? "");
                        LOGGERCMD.Connection = LOGGERCONNECT;
                        if (LOGGERCONNECT.State == ConnectionState.Closed)
                        {
                            LOGGERCONNECT.Open();
                        }
                        LOGGERCMD.ExecuteNonQuery();
                        LOGGERCONNECT.Close();
                    }
                    // A row whose record was not deleted keeps its stock and queue counts.
                    if (silindi == false)
                    {
                        // Skipping here keeps stock and queue counts tied to records that were
                        // actually removed.
                        continue;
                    }

                    //Veri silerken stoktan düşme
                    string deleteisemri = Convert.ToString(secilensatir.Cells[3].Value);
                    // deleteadet is the row's Uretim_Adedi, the amount that goes back out of
                    // stock. It is written into the SQL text as an integer literal, while the work
                    // order is passed as a parameter.
                    int deleteadet = Convert.ToInt32(secilensatir.Cells[5].Value);

                    if (silconnection.State == ConnectionState.Closed)
                    {
                        silconnection.Open();
                    }
                    try
                    {
                        SqlCommand silcmd2 = new SqlCommand();
                        // The batch finds the stock row for the work order and compares its Adet
                        // with the deleted amount, converting the nvarchar copy to int for the
                        // comparison. Example: stock 10 and deleted 4 leaves 6. Stock 4 and
                        // deleted 4 removes the stock row. Stock 3 and deleted 5 changes nothing
                        // and only runs PRINT. With no stock row the variables are NULL, every
                        // comparison is unknown, and nothing changes.
                        silcmd2.CommandText = "declare @print nvarchar(max) set @print='HATA - Üretilen Miktardan Fazla Bir Miktar Girdiniz. 10 Cam üretilmişse, 15 Cam girişi yapıyorsun gibi...' declare @isemrii nvarchar(40) set @isemrii = (Select IsEmri from vakum_stok where IsEmri=@silinenisemri) declare @adett nvarchar(40) set @adett = " +
                            "(Select adet from vakum_stok where IsEmri=@isemrii) declare @secilenadet int set @secilenadet = " + deleteadet + " if(@adett>@secilenadet) begin update vakum_stok set Adet=Adet-@secilenadet where IsEmri=@isemrii end if(@adett=@secilenadet) begin delete from vakum_stok where IsEmri=@isemrii end if(@adett<@secilenadet) begin " +
                            "print @print end";
                        silcmd2.Parameters.AddWithValue("@silinenisemri", deleteisemri ?? "");
                        silcmd2.Connection = silconnection;
                        // A T-SQL PRINT is an informational message, not an error, so the
                        // too-large case above finishes without throwing and the catch below does
                        // not run.
                        silcmd2.ExecuteNonQuery();
                        silconnection.Close();
                    }
                    catch (Exception ex)
                    {
                        // This log entry carries only the user and a fixed text, not the work
                        // order, so the failing row must be found from the log time.
                        MessageBox.Show("Üretim formuna bağlı olarak, vakum_Stok'tan silinmeye/güncellenmeye çalışılan veride hata meydana geldi.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        //LOGGER
                        SqlConnection LOGGERCONNECT = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (LOGGERCONNECT.State == ConnectionState.Open)
                        {
                            LOGGERCONNECT.Close();
                        }
                        SqlCommand LOGGERCMD = new SqlCommand();
                        LOGGERCMD.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Vakum_Stok - Vakum_Uretime göre silinme/güncellenme işlemi yapılırken sorun oluştu.',convert(varchar, getdate(), 113))";
                        LOGGERCMD.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                        LOGGERCMD.Connection = LOGGERCONNECT;
                        if (LOGGERCONNECT.State == ConnectionState.Closed)
                        {
                            LOGGERCONNECT.Open();
                        }
                        LOGGERCMD.ExecuteNonQuery();
                        LOGGERCONNECT.Close();
                    }


                    //Veri silerken otoklav_yapılacaklar düşme 
                    string deleteisemri3 = Convert.ToString(secilensatir.Cells[3].Value);
                    int deleteadet2 = Convert.ToInt32(secilensatir.Cells[5].Value);

                    if (silconnection.State == ConnectionState.Closed)
                    {
                        silconnection.Open();
                    }
                    try
                    {
                        SqlCommand stokduseti = new SqlCommand();
                        // The batch acts only when the work order has a queue row. A positive Adet
                        // is reduced by the deleted amount; a zero or negative Adet removes the
                        // row. The count is then read again, and the row is removed if it fell to
                        // zero or below. Example: queue 5, deleted 2 leaves 3; queue 5, deleted 5
                        // goes to 0 and is removed; queue 3, deleted 5 goes to -2 and is removed.
                        stokduseti.CommandText = "declare @isemri nvarchar(50) set @isemri = @silinenisemri declare @adet int set @adet = " + deleteadet2 + " declare @adetbul int set @adetbul = (Select Adet from Otoklav_Yapilacaklar Where IsEmri=@isemri) declare @varmi nvarchar(50) set @varmi = (Select IsEmri From Otoklav_Yapilacaklar Where IsEmri=@isemri) if(@varmi is not null) begin if(@adetbul>0) begin Update Otoklav_Yapilacaklar Set Adet=Adet-@adet Where IsEmri=@isemri end if(@adetbul<=0) begin Delete From Otoklav_Yapilacaklar Where IsEmri=@isemri end declare @nowadet int set @nowadet = (Select Adet from Otoklav_Yapilacaklar Where IsEmri=@isemri) if(@nowadet<=0) begin Delete From Otoklav_Yapilacaklar Where IsEmri=@isemri end end";
                        stokduseti.Parameters.AddWithValue("@silinenisemri", deleteisemri3 ?? "");
                        stokduseti.Connection = silconnection;
                        stokduseti.ExecuteNonQuery();
                        silconnection.Close();

                    }
                    catch (Exception ex)
                    {
                        // Unlike the stock step, a queue failure shows the full exception text and
                        // writes no log entry.
                        MessageBox.Show("Üretim formuna bağlı olarak, vakum_yapilacaklar'tan silinmeye/güncellenmeye çalışılan veride hata meydana geldi." + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                }

                // The reload uses the same join as the timer. The RIGHT JOIN keeps every
                // production row even when IsEmri has no match (UrunKodu is then null). The Tarih
                // bounds keep only rows after today's midnight and before tomorrow's, so a row
                // stamped exactly at midnight is left out. SqlDataAdapter.Fill opens a closed
                // connection itself and closes it again.
                SqlDataAdapter cmdone = new SqlDataAdapter("SELECT vakum_Uretim.Kullanici,vakum_Uretim.ID,vakum_Uretim.Tarih,vakum_Uretim.IsEmri, IsEmri.UrunKodu,vakum_Uretim.Uretim_Adedi,vakum_Uretim.Fire_Adedi,vakum_Uretim.Fire_Kodu,vakum_Uretim.UretimM2,vakum_Uretim.FireM2 FROM IsEmri RIGHT JOIN vakum_Uretim ON IsEmri.IsEmri = vakum_Uretim.IsEmri WHERE vakum_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND vakum_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", silconnection);
                DataSet ds = new DataSet();
                cmdone.Fill(ds, "vakum_Uretim");

                // A new DataTable replaces the grid's source, so the grid rebuilds its rows and
                // the old selection and styles are gone. That is why the colouring loop below has
                // to run again.
                dataGridView1.DataSource = ds.Tables["vakum_Uretim"];

                silconnection.Close();

                //Veri silme sonrası aktif verileri tekrardan çekerek renklendirme
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {
                    // The loop stops one short of Rows.Count, so the last grid row is never
                    // styled, and with zero or one row the body does not run. DoEvents handles
                    // pending window messages once for each styled row.
                    System.Windows.Forms.Application.DoEvents();//--> Bu yöntemle, tablodaki boş kısayı staresToAdd=1 hata kodundan kaçınma

                    // A new, empty style is set on every row, so a row that no longer has waste
                    // loses an earlier red background. Example: Fire_Adedi 0 gives the default
                    // colour; Fire_Adedi 2 gives red.
                    DataGridViewCellStyle stil = new DataGridViewCellStyle();
                    if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                    {
                        stil.BackColor = System.Drawing.Color.Red;
                    }
                    dataGridView1.Rows[i].DefaultCellStyle = stil;
                }

                ////Veri silme sonrası aktif stok verilerini çekme
                SqlDataAdapter stokcmd = new SqlDataAdapter("SELECT vakum_Stok.Kullanici,vakum_Stok.Tarih,vakum_Stok.IsEmri,IsEmri.UrunKodu,vakum_Stok.Adet FROM IsEmri RIGHT JOIN vakum_Stok ON IsEmri.IsEmri = vakum_Stok.IsEmri", silconnection);
                DataSet dsstok = new DataSet();
                // The connection is opened here by hand, so Fill leaves it open, and the Close
                // further down is what releases it.
                silconnection.Open();
                stokcmd.Fill(dsstok, "vakum_Stok");

                dataGridView4.DataSource = dsstok.Tables["vakum_Stok"];

                silconnection.Close();
            }

            else if (AnaForm.activeadmin == false)
            {
                // ShowDialog blocks until the permission form closes. The values read from ya and
                // yp are not used further in this method.
                PermissionForm izinform = new PermissionForm();
                izinform.ShowDialog();
                string adminkullanici = izinform.ya;
                string adminpassword = izinform.yp;

                // Only the static AnaForm.IsConfirmed flag decides whether the delete runs after
                // the dialog closes. If it is false, the method ends with no deletion, no message
                // and no reload.
                if (AnaForm.IsConfirmed == true)
                {
                    // This Close runs after ShowDialog has returned, so it acts on a form that is
                    // no longer shown.
                    izinform.Close();

                    //Veri silme
                    SqlConnection silconnection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                    // This loop repeats the admin branch's per-row sequence exactly: delete, then
                    // stock, then queue, with the same skip when the delete did not happen. Only
                    // the message and log texts differ, so a change to one branch usually needs
                    // the same change here.
                    foreach (DataGridViewRow secilensatir in dataGridView1.SelectedRows)//seçilen bütün satırlar için
                    {
                        //Veri silme
                        int deleteid = Convert.ToInt32(secilensatir.Cells[1].Value);
                        string deleteisemri2 = Convert.ToString(secilensatir.Cells[3].Value);
                        bool silindi = false;

                        if (silconnection.State == ConnectionState.Closed)
                        {
                            silconnection.Open();
                        }
                        try
                        {
                            SqlCommand silcmd = new SqlCommand();
                            // The ID between the quotes is the integer read from Cells[1], just as
                            // in the admin branch.
                            silcmd.CommandText = "DELETE FROM vakum_Uretim WHERE ID='" + deleteid + "'";
                            silcmd.Connection = silconnection;
                            silcmd.ExecuteNonQuery();
                            silindi = true;
                            silconnection.Close();

                            // As in the admin branch, one modal box appears for each deleted row
                            // before its log entry is written.
                            MessageBox.Show("Deleted with Admin Authentication", "Table", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            SqlConnection LOGGERCONNECT = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (LOGGERCONNECT.State == ConnectionState.Open)
                            {
                                LOGGERCONNECT.Close();
                            }
                            SqlCommand LOGGERCMD = new SqlCommand();
                            // The log text marks these deletions as approved through the
                            // permission form, which sets them apart from direct admin deletions
                            // in LOGGER.
                            LOGGERCMD.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Admin Authentication ile Vakum_Uretimden veri silindi. Silinen İş Emri=' + @isemri,convert(varchar, getdate(), 113))";
                            LOGGERCMD.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                            LOGGERCMD.Parameters.AddWithValue("@isemri", deleteisemri2 ?? "");
                            LOGGERCMD.Connection = LOGGERCONNECT;
                            if (LOGGERCONNECT.State == ConnectionState.Closed)
                            {
                                LOGGERCONNECT.Open();
                            }
                            LOGGERCMD.ExecuteNonQuery();
                            LOGGERCONNECT.Close();
                        }
                        catch (Exception) when (silindi)
                        {
                            // The record is already deleted; only the log entry failed.
                        }
                        catch (Exception ex)
                        {
                            // Shown only when the delete itself failed; silindi is still false, so
                            // the continue below skips this row's stock and queue changes.
                            MessageBox.Show("Error code : 202                                                Veri eklenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            SqlConnection LOGGERCONNECT = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (LOGGERCONNECT.State == ConnectionState.Open)
                            {
                                LOGGERCONNECT.Close();
                            }
                            SqlCommand LOGGERCMD = new SqlCommand();
                            LOGGERCMD.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Admin Authentication ile Vakum_Uretimden veri silinirken sorun oluştu. İşEmri=' + @isemri,convert(varchar, getdate(), 113))";
                            LOGGERCMD.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                            LOGGERCMD.Parameters.AddWithValue("@isemri", deleteisemri2 ?? "");
                            LOGGERCMD.Connection = LOGGERCONNECT;
                            if (LOGGERCONNECT.State == ConnectionState.Closed)
                            {
                                LOGGERCONNECT.Open();
                            }
                            LOGGERCMD.ExecuteNonQuery();
                            LOGGERCONNECT.Close();
                        }
                        // A row whose record was not deleted keeps its stock and queue counts.
                        if (silindi == false)
                        {
                            continue;
                        }

                        //Veri silerken stoktan düşme
                        string deleteisemri = Convert.ToString(secilensatir.Cells[3].Value);
                        // The same Uretim_Adedi cell feeds both the stock step and the queue step,
                        // so both lower their counts by the same amount.
                        int deleteadet = Convert.ToInt32(secilensatir.Cells[5].Value);

                        if (silconnection.State == ConnectionState.Closed)
                        {
                            silconnection.Open();
                        }
                        try
                        {
                            SqlCommand silcmd2 = new SqlCommand();
                            // Same stock batch as the admin branch: reduce, remove at equality, or
                            // only PRINT when the deleted amount is larger than the stock.
                            silcmd2.CommandText = "declare @print nvarchar(max) set @print='HATA - Üretilen Miktardan Fazla Bir Miktar Girdiniz. 10 Cam üretilmişse, 15 Cam girişi yapıyorsun gibi...' declare @isemrii nvarchar(40) set @isemrii = (Select IsEmri from vakum_stok where IsEmri=@silinenisemri) declare @adett nvarchar(40) set @adett = " +
                                "(Select adet from vakum_stok where IsEmri=@isemrii) declare @secilenadet int set @secilenadet = " + deleteadet + " if(@adett>@secilenadet) begin update vakum_stok set Adet=Adet-@secilenadet where IsEmri=@isemrii end if(@adett=@secilenadet) begin delete from vakum_stok where IsEmri=@isemrii end if(@adett<@secilenadet) begin " +
                                "print @print end";
                            silcmd2.Parameters.AddWithValue("@silinenisemri", deleteisemri ?? "");
                            silcmd2.Connection = silconnection;
                            silcmd2.ExecuteNonQuery();
                            silconnection.Close();

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Üretim formuna bağlı olarak, vakum_Stok'tan silinmeye/güncellenmeye çalışılan veride hata meydana geldi.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            //LOGGER
                            SqlConnection LOGGERCONNECT = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (LOGGERCONNECT.State == ConnectionState.Open)
                            {
                                LOGGERCONNECT.Close();
                            }
                            SqlCommand LOGGERCMD = new SqlCommand();
                            LOGGERCMD.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Vakum_Uretime bagli olarak Vakum stoktan silinmeye/güncellenmeye çalışılan veride hata meydana geldi.',convert(varchar, getdate(), 113))";
                            LOGGERCMD.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                            LOGGERCMD.Connection = LOGGERCONNECT;
                            if (LOGGERCONNECT.State == ConnectionState.Closed)
                            {
                                LOGGERCONNECT.Open();
                            }
                            LOGGERCMD.ExecuteNonQuery();
                            LOGGERCONNECT.Close();
                        }


                        //Veri silerken otoklav_yapılacaklar düşme
                        string deleteisemri3 = Convert.ToString(secilensatir.Cells[3].Value);
                        int deleteadet2 = Convert.ToInt32(secilensatir.Cells[5].Value);

                        if (silconnection.State == ConnectionState.Closed)
                        {
                            silconnection.Open();
                        }
                        try
                        {
                            SqlCommand stokduseti = new SqlCommand();
                            // Same queue batch as the admin branch: a row taken to zero or below
                            // is removed, and a missing queue row is left alone.
                            stokduseti.CommandText = "declare @isemri nvarchar(50) set @isemri = @silinenisemri declare @adet int set @adet = " + deleteadet2 + " declare @adetbul int set @adetbul = (Select Adet from Otoklav_Yapilacaklar Where IsEmri=@isemri) declare @varmi nvarchar(50) set @varmi = (Select IsEmri From Otoklav_Yapilacaklar Where IsEmri=@isemri) if(@varmi is not null) begin if(@adetbul>0) begin Update Otoklav_Yapilacaklar Set Adet=Adet-@adet Where IsEmri=@isemri end if(@adetbul<=0) begin Delete From Otoklav_Yapilacaklar Where IsEmri=@isemri end declare @nowadet int set @nowadet = (Select Adet from Otoklav_Yapilacaklar Where IsEmri=@isemri) if(@nowadet<=0) begin Delete From Otoklav_Yapilacaklar Where IsEmri=@isemri end end";
                            stokduseti.Parameters.AddWithValue("@silinenisemri", deleteisemri3 ?? "");
                            stokduseti.Connection = silconnection;
                            stokduseti.ExecuteNonQuery();
                            silconnection.Close();

                        }
                        catch (Exception ex)
                        {

                            MessageBox.Show("Üretim formuna bağlı olarak, vakum_yapilacaklar'tan silinmeye/güncellenmeye çalışılan veride hata meydana geldi." + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                    }

                    // The reload runs once after the loop, not once per row, so the grid shows all
                    // of the deletions together.
                    SqlDataAdapter cmdone = new SqlDataAdapter("SELECT vakum_Uretim.Kullanici,vakum_Uretim.ID,vakum_Uretim.Tarih,vakum_Uretim.IsEmri, IsEmri.UrunKodu,vakum_Uretim.Uretim_Adedi,vakum_Uretim.Fire_Adedi,vakum_Uretim.Fire_Kodu,vakum_Uretim.UretimM2,vakum_Uretim.FireM2 FROM IsEmri RIGHT JOIN vakum_Uretim ON IsEmri.IsEmri = vakum_Uretim.IsEmri WHERE vakum_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND vakum_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", silconnection);
                    DataSet ds = new DataSet();
                    cmdone.Fill(ds, "vakum_Uretim");

                    dataGridView1.DataSource = ds.Tables["vakum_Uretim"];

                    silconnection.Close();

                    //Veri silme sonrası aktif verileri tekrardan çekerek renklendirme
                    for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                    {
                        System.Windows.Forms.Application.DoEvents();//--> Bu yöntemle, tablodaki boş kısayı staresToAdd=1 hata kodundan kaçınma

                        DataGridViewCellStyle stil = new DataGridViewCellStyle();
                        if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                        {
                            stil.BackColor = System.Drawing.Color.Red;
                        }
                        dataGridView1.Rows[i].DefaultCellStyle = stil;
                    }

                    ////Veri silme sonrası aktif stok verilerini çekme
                    SqlDataAdapter stokcmd = new SqlDataAdapter("SELECT vakum_Stok.Kullanici,vakum_Stok.Tarih,vakum_Stok.IsEmri,IsEmri.UrunKodu,vakum_Stok.Adet FROM IsEmri RIGHT JOIN vakum_Stok ON IsEmri.IsEmri = vakum_Stok.IsEmri", silconnection);
                    DataSet dsstok = new DataSet();
                    // Opened by hand before Fill, as in the admin branch, and closed after the
                    // grid is rebound.
                    silconnection.Open();
                    stokcmd.Fill(dsstok, "vakum_Stok");

                    dataGridView4.DataSource = dsstok.Tables["vakum_Stok"];

                    silconnection.Close();
                }
            }
        }

        /// <summary>
        /// Reloads only the Vakum_Yapilacaklar queue grid and recolours it; the timer below runs
        /// the same load as one of its steps.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            // Grid reads use the AnaForm.DATABASEPROSESID account, while deletions use
            // AnaForm.DATABASEID.
            SqlConnection connection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");

            // The queue is sorted by Oncelik in ascending order, and the RIGHT JOIN keeps queue
            // rows that have no matching work order.
            SqlDataAdapter cmd = new SqlDataAdapter("SELECT Vakum_Yapilacaklar.Kullanici,Vakum_Yapilacaklar.Tarih,Vakum_Yapilacaklar.Oncelik,Vakum_Yapilacaklar.IsEmri,IsEmri.UrunKodu,Vakum_Yapilacaklar.Adet FROM IsEmri RIGHT JOIN Vakum_Yapilacaklar ON IsEmri.IsEmri = Vakum_Yapilacaklar.IsEmri ORDER BY Oncelik ASC", connection);
            DataSet ds = new DataSet();
            connection.Open();
            cmd.Fill(ds, "Vakum_Yapilacaklar");

            dataGridView5.DataSource = ds.Tables["Vakum_Yapilacaklar"];

            connection.Close();

            //--                          RENKLENDİRME BAŞLANGIÇ                        --//
            for (int i = 0; i < dataGridView5.Rows.Count - 1; i++)
            {
                // The loop skips the last grid row, as in the production grid. Each row gets a new
                // style, so a priority that changed loses its old colour.
                System.Windows.Forms.Application.DoEvents();//--> Bu yöntemle, tablodaki boş kısayı staresToAdd=1 hata kodundan kaçınma

                DataGridViewCellStyle stil = new DataGridViewCellStyle();
                // The checks run in order, and the first match wins. Example: "1" or "12" gives
                // orange, "2" gives yellow, a value ending in "l" gives red, and anything else
                // keeps the default colour.
                if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("1"))
                {
                    stil.BackColor = System.Drawing.Color.Orange;
                }
                else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("2"))
                {
                    stil.BackColor = System.Drawing.Color.Yellow;
                }
                else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).EndsWith("l"))
                {
                    // Red is reached only when the value starts with neither "1" nor "2".
                    stil.BackColor = System.Drawing.Color.Red;
                }
                dataGridView5.Rows[i].DefaultCellStyle = stil;
            }
            //--                          RENKLENDİRME BİTİŞ                        --//
        }




        /// <summary>
        /// Reloads five grids in turn: today's production (dataGridView1), stock (dataGridView4),
        /// vakum_Yonerge guidance (dataGridView3), vakum_MesajIstekBildiri messages (dataGridView2)
        /// and the queue (dataGridView5). Production and queue rows are recoloured after loading.
        /// No handler catches errors here, so a failed open or query stops the remaining reloads
        /// for that tick.
        /// </summary>
        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
            //-----------------               ÜRETİM SQSEÿMESıNI YENÝLEME                --------------------//  
            SqlConnection connection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            // This query matches the one used after deletion, so a timer tick and a deletion show
            // the same day window.
            SqlDataAdapter cmdone = new SqlDataAdapter("SELECT vakum_Uretim.Kullanici,vakum_Uretim.ID,vakum_Uretim.Tarih,vakum_Uretim.IsEmri, IsEmri.UrunKodu,vakum_Uretim.Uretim_Adedi,vakum_Uretim.Fire_Adedi,vakum_Uretim.Fire_Kodu,vakum_Uretim.UretimM2,vakum_Uretim.FireM2 FROM IsEmri RIGHT JOIN vakum_Uretim ON IsEmri.IsEmri = vakum_Uretim.IsEmri WHERE vakum_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND vakum_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", connection);
            DataSet ds = new DataSet();
            connection.Open();
            cmdone.Fill(ds, "vakum_Uretim");

            dataGridView1.DataSource = ds.Tables["vakum_Uretim"];

            connection.Close();

            // Same red-for-waste rule as after deletion: Fire_Adedi of 1 or more turns the row
            // red, and the final grid row is skipped.
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                System.Windows.Forms.Application.DoEvents();//--> Bu yöntemle, tablodaki boş kısayı staresToAdd=1 hata kodundan kaçınma

                DataGridViewCellStyle stil = new DataGridViewCellStyle();
                if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                {
                    stil.BackColor = System.Drawing.Color.Red;
                }
                dataGridView1.Rows[i].DefaultCellStyle = stil;
            }
            //-----------------               ÜRETİM SQSEÿMESıNI YENÝLEME                --------------------//
            //-----------------               STOK SQSEÿMESıNI YENÝLEME                --------------------//       
            SqlDataAdapter cmdthree = new SqlDataAdapter("SELECT vakum_Stok.Kullanici,vakum_Stok.Tarih,vakum_Stok.IsEmri,IsEmri.UrunKodu,vakum_Stok.Adet FROM IsEmri RIGHT JOIN vakum_Stok ON IsEmri.IsEmri = vakum_Stok.IsEmri", connection);
            DataSet dsstok = new DataSet();
            // The one connection object is opened and closed around each Fill in turn, and is
            // reused again for the queue load further down.
            connection.Open();
            cmdthree.Fill(dsstok, "vakum_Stok");

            dataGridView4.DataSource = dsstok.Tables["vakum_Stok"];

            connection.Close();
            //-----------------               STOK SQSEÿMESıNI YENÝLEME                --------------------//

            //-----------------               YÖNERGELERİ YENİLEME                --------------------//

            SqlConnection connectiontwo = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");

            // SELECT * binds every column of vakum_Yonerge, so a change to that table's columns
            // also changes the grid's columns.
            SqlDataAdapter cmdtwo = new SqlDataAdapter("SELECT * FROM vakum_Yonerge", connectiontwo);
            DataSet dsyonerge = new DataSet();
            connectiontwo.Open();
            cmdtwo.Fill(dsyonerge, "vakum_Yonerge");

            dataGridView3.DataSource = dsyonerge.Tables["vakum_Yonerge"];

            connectiontwo.Close();

            //-----------------               YÖNERGELERİ YENİLEME                --------------------//

            //-----------------               MESAJ - İSTEK - BİLDİRİ YENİLEME                --------------------//

            SqlConnection connectionthree = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");

            // This connection uses the same catalog and process account as the production reads.
            // The messages table is loaded whole, with no filter or order.
            SqlDataAdapter cmdthree2 = new SqlDataAdapter("SELECT * FROM vakum_MesajIstekBildiri", connectionthree);
            DataSet dsmesaj = new DataSet();
            connectionthree.Open();
            cmdthree2.Fill(dsmesaj, "vakum_MesajIstekBildiri");

            dataGridView2.DataSource = dsmesaj.Tables["vakum_MesajIstekBildiri"];

            connectionthree.Close();

            //-----------------               MESAJ - İSTEK - BİLDİRİ YENİLEME                --------------------//



            //-----------------               Yapılacaklar tablosunu Yenileme                --------------------//




            SqlDataAdapter cmdasd = new SqlDataAdapter("SELECT Vakum_Yapilacaklar.Kullanici,Vakum_Yapilacaklar.Tarih,Vakum_Yapilacaklar.Oncelik,Vakum_Yapilacaklar.IsEmri,IsEmri.UrunKodu,Vakum_Yapilacaklar.Adet FROM IsEmri RIGHT JOIN Vakum_Yapilacaklar ON IsEmri.IsEmri = Vakum_Yapilacaklar.IsEmri ORDER BY Oncelik ASC", connection);
            DataSet dsx = new DataSet();
            // The connection was closed after the stock load, so it is opened again here before
            // the queue Fill.
            connection.Open();
            cmdasd.Fill(dsx, "Vakum_Yapilacaklar");

            dataGridView5.DataSource = dsx.Tables["Vakum_Yapilacaklar"];

            connection.Close();

            //--                          RENKLENDİRME BAŞLANGIÇ                        --//
            for (int i = 0; i < dataGridView5.Rows.Count - 1; i++)
            {
                // Same priority colours as button11: a leading "1" gives orange, a leading "2"
                // gives yellow, and a trailing "l" gives red.
                System.Windows.Forms.Application.DoEvents();//--> Bu yöntemle, tablodaki boş kısayı staresToAdd=1 hata kodundan kaçınma

                DataGridViewCellStyle stil = new DataGridViewCellStyle();
                if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("1"))
                {
                    stil.BackColor = System.Drawing.Color.Orange;
                }
                else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("2"))
                {
                    stil.BackColor = System.Drawing.Color.Yellow;
                }
                else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).EndsWith("l"))
                {
                    stil.BackColor = System.Drawing.Color.Red;
                }
                dataGridView5.Rows[i].DefaultCellStyle = stil;
            }
            //--                          RENKLENDİRME BİTİŞ                        --//

        }


        /// <summary>
        /// Starts or stops UpdateTimer, using the button's caption as the only record of the
        /// current state.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            // The caption must match one of the two strings exactly; any other text makes a click
            // do nothing, and a renamed caption breaks the toggle.
            if (button13.Text == "Otomatik Tablo Yenilemeyi Kapat")
            {
                ////otomatik tablo yenileme
                UpdateTimer.Stop();
                button13.Text = "Otomatik Tablo Yenilemeyi Aç";
            }
            else if (button13.Text == "Otomatik Tablo Yenilemeyi Aç")
            {
                ////otomatik tablo yenileme
                UpdateTimer.Start();
                button13.Text = "Otomatik Tablo Yenilemeyi Kapat";
            }

        }


        /// <summary>
        /// Shows and enables the admin name, password and login controls, and hides and disables
        /// the user login controls, so only one sign-in panel can be used at a time.
        /// </summary>
        private void button15_Click_1(object sender, EventArgs e)
        {
            loginprofiley.Visible = true;
            adminEntryButton.Visible = true;

            adminNameBox.Enabled = true;
            adminNameBox.Visible = true;
            adminPasswordBox.Enabled = true;
            adminPasswordBox.Visible = true;
            loginyetkili.Enabled = true;
            loginyetkili.Visible = true;

            loginprofile.Visible = false;
            kgirisi.Visible = false;

            userNameBox.Enabled = false;
            userNameBox.Visible = false;
            userPasswordBox.Enabled = false;
            userPasswordBox.Visible = false;
            loginuser.Enabled = false;
            loginuser.Visible = false;

        }


        /// <summary>
        /// Sets the starting entry mode. Automatic mode disables isemri and button2 and hides
        /// checkBox1; manual mode enables and shows them. If neither option is checked, the
        /// designer's states stay as they are.
        /// </summary>
        private void Vakum_Load(object sender, EventArgs e)
        {
            //------Giriş Türü Otomatik ve Elilegiriş butonu ------//

            if (otomatik.Checked == true)
            {
                isemri.Enabled = false;
                button2.Enabled = false;
                checkBox1.Enabled = false;
                checkBox1.Visible = false;
            }
            else if (elilegiris.Checked == true)
            {
                isemri.Enabled = true;
                button2.Enabled = true;
                checkBox1.Enabled = true;
                checkBox1.Visible = true;
            }

            //------Giriş Türü Otomatik ve Elilegirişbutonu ------//
        }

        /// <summary>
        /// Uses the same rule as Vakum_Load, so changing either option sets the controls the same
        /// way. If both are checked, otomatik wins because it is tested first.
        /// </summary>
        private void otomatik_CheckedChanged(object sender, EventArgs e)
        {
            //------Giriş Türü Otomatik ve Elilegiriş butonu ------//

            if (otomatik.Checked == true)
            {
                isemri.Enabled = false;
                button2.Enabled = false;
                checkBox1.Enabled = false;
                checkBox1.Visible = false;
            }
            else if (elilegiris.Checked == true)
            {
                isemri.Enabled = true;
                button2.Enabled = true;
                checkBox1.Enabled = true;
                checkBox1.Visible = true;
            }

            //------Giriş Türü Otomatik ve Elilegirişbutonu ------//
        }

        /// <summary>
        /// A copy of the otomatik handler. Both handlers read the two options rather than only the
        /// sender, so either one firing gives the same result.
        /// </summary>
        private void elilegiris_CheckedChanged(object sender, EventArgs e)
        {
            //------Giriş Türü Otomatik ve Elilegiriş butonu ------//

            if (otomatik.Checked == true)
            {
                isemri.Enabled = false;
                button2.Enabled = false;
                checkBox1.Enabled = false;
                checkBox1.Visible = false;
            }
            else if (elilegiris.Checked == true)
            {
                isemri.Enabled = true;
                button2.Enabled = true;
                checkBox1.Enabled = true;
                checkBox1.Visible = true;
            }

            //------Giriş Türü Otomatik ve Elilegirişbutonu ------//
        }

        /// <summary>
        /// Shows usage instructions for both entry modes, then opens the help viewer.
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {
            // MessageBox.Show is modal, so the help viewer opens only after this box is closed.
            MessageBox.Show("'İş Emirleri' sekmesindeki verilen iş emirlerine göre giriş yapılır.\n\nOtomatik --\n----------------------\n\n'İş Emri otomatik girilir, \n'Üretim Adedi' en az 1 hane, \nVarsa 'Fire Adedi' en az 1 hane \nVe Fire Adedi girilmişse Fire Kodu seçimi de yapılmalıdır.\n\n 'Yapılacak İşler' sekmesindeki tablodan veri girişi yapılacak olan ürün seçilir, ardından üretim adedi, varsa fire adedi ve fire kodu girişi yapılır. Daha sonra 'Ekle' butonun basılır. \n\nEl İle --\n----------------------\n\n'İş Emri otomatik olarak girilir., \n'Üretim Adedi' en az 1 hane, \nVarsa 'Fire Adedi' en az 1 hane \nVe Fire Adedi girilmişse Fire Kodu seçimi de yapılmalıdır.\n\nTüm veriler doğru girildikten sonra Ekle butonuna tıklayarak veri girişini yapabilirsiniz.", "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // The static code is set before HelpViewerForm is created and shown, and Show does not
            // block, so the form stays usable while the viewer is open.
            AnaForm.WmpCode = "vakum1";

            HelpViewerForm wm = new HelpViewerForm();
            wm.Show();
        }


    }

}
