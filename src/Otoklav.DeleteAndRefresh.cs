/*
 * Deletes selected production records on the Otoklav form and keeps the related tables and grids
 * in step. Each selected row is removed from otoklav_Uretim, a LOGGER entry is written, and the
 * matching otoklav_Stok quantity is reduced or removed. Admins delete directly. Other users must
 * first pass a PermissionForm dialog, after which a copy of the same per-row steps runs. After the
 * loop the production and stock grids are reloaded and production rows with scrap are painted red.
 * UpdateTimer, switched on and off by button13, reloads five grids on every tick with the process
 * account, and the other handlers switch input-mode controls, swap login panels and show help.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class Otoklav : Form
	{
        #region Form Kodu (Initial)

        #region To be happened on Form Load
        /// <summary>
        /// Sets the starting control state from the two mode controls. With otomatik checked,
        /// isemri and button2 are disabled and checkBox1 is disabled and hidden. With elilegiris
        /// checked, all three are enabled and shown. If neither is checked, the designer state
        /// stays. Both CheckedChanged handlers below repeat this exact logic, so the three copies
        /// must be changed together.
        /// </summary>
        private void Otoklav_Load(object sender, EventArgs e)
        {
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
        }
        #endregion
        #region Delete Button
        /// <summary>
        /// Deletes every highlighted row of dataGridView1, and AnaForm.activeadmin picks the path.
        /// Admins go straight to the loop. Others must confirm through PermissionForm, and only
        /// then run a copy of the same loop with different message and log texts. Both paths reuse
        /// one connection for all rows and reload dataGridView1 and dataGridView4 at the end, so a
        /// change to one path normally needs the same change in the other.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            #region Admin Role
            if (AnaForm.activeadmin == true)
            {
                #region Selecting data by highlitening and then deleting it from database
                // Built from the admin database account held in AnaForm. This single connection
                // serves the delete, the stock update and both reloads, and it is opened and
                // closed several times during one click.
                SqlConnection sqlconn = new SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                
                // Only rows selected as whole rows appear in SelectedRows. With none selected the
                // loop body never runs and the handler only reloads the grids.
                foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                {
                    // Cell indexes follow the column order of the SELECT that fills this grid: 0
                    // Kullanici, 1 ID, 2 Tarih, 3 IsEmri, 4 UrunKodu, 5 Yeniden_Islem_Adedi, 6
                    // Uretim_Adedi. Reordering that SELECT shifts these positions and makes the
                    // delete, log and stock steps read the wrong values.
                    int selected = Convert.ToInt32(row.Cells[1].Value);
                    string isemriadminuzerindensil = Convert.ToString(row.Cells[3].Value);
                    // Set only after the DELETE has run. It steers the exception filters below and
                    // gates the stock step, so stock is adjusted only for a row whose production
                    // record is gone.
                    bool silindi = false;
                    // A failed step for an earlier row can leave the connection open, so it is
                    // opened only when closed, because calling Open on an already open
                    // SqlConnection throws.
                    if (sqlconn.State == ConnectionState.Closed)
                    {
                        sqlconn.Open();
                    }
                    // A failure here is shown and logged, but the loop does not stop. The stock
                    // step below is skipped for a row whose delete failed. A failed log entry
                    // after a successful delete is ignored.
                    try
                    {
                        SqlCommand okuma1 = new SqlCommand();
                        okuma1.CommandText = "DELETE FROM otoklav_Uretim WHERE ID=@ID";
                        okuma1.Parameters.AddWithValue("@ID", selected);
                        okuma1.Connection = sqlconn;
                        okuma1.ExecuteNonQuery();
                        silindi = true;
                        // Closed straight after the delete, before the message box waits for the
                        // user; the stock step for this row opens it again.
                        sqlconn.Close();
                        MessageBox.Show("Deleted with Admin Login", "Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        #region Logger
                        // This connection opens the Yonerge catalog. The INSERT uses a three-part
                        // name, so the row still lands in LOGGER of the Mirotec Glass Factory
                        // database.
                        SqlConnection sqlconnloginaddaction = new SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (sqlconnloginaddaction.State == ConnectionState.Open)
                        {
                            sqlconnloginaddaction.Close();
                        }
                        SqlCommand cmdloginaddaction = new SqlCommand();
                        // The description is built in SQL by appending the work-order number to a
                        // fixed text. The time is stored as text with CONVERT style 113, which
                        // gives day, month name, year and a time down to milliseconds.
                        cmdloginaddaction.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Admin girişiyle Otoklav_Uretimden veri silindi. İşEmri=' + @IsEmri,convert(varchar, getdate(), 113))";
                        // kullanici is a form field filled elsewhere; a null value is written as
                        // an empty string, so the insert never fails on a missing user.
                        cmdloginaddaction.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                        cmdloginaddaction.Parameters.AddWithValue("@IsEmri", isemriadminuzerindensil);
                        cmdloginaddaction.Connection = sqlconnloginaddaction;
                        if (sqlconnloginaddaction.State == ConnectionState.Closed)
                        {
                            sqlconnloginaddaction.Open();
                        }
                        cmdloginaddaction.ExecuteNonQuery();
                        sqlconnloginaddaction.Close();
                        #endregion
                    }
                    catch (Exception) when (silindi)
                    {
                        // The record is already deleted; only the log entry failed.
                    }
                    catch (Exception)
                    {
                        // Reached only when the DELETE itself failed, because the filtered catch
                        // above takes every exception raised once silindi is true.
                        MessageBox.Show("Veri silinirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        #region Logger
                        SqlConnection sqlconnloginaddaction = new SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (sqlconnloginaddaction.State == ConnectionState.Open)
                        {
                            sqlconnloginaddaction.Close();
                        }
                        SqlCommand cmdloginaddaction = new SqlCommand();
                        // This failure entry names the work order that could not be deleted, using
                        // the same cell 3 value as the success entry.
                        cmdloginaddaction.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Admin girişiyle Otoklav_Uretimden veri silinirken sorun oluştu. Silinmeye çalışılan veri İşEmri=' + @IsEmri,convert(varchar, getdate(), 113))";
                        cmdloginaddaction.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                        cmdloginaddaction.Parameters.AddWithValue("@IsEmri", isemriadminuzerindensil);
                        cmdloginaddaction.Connection = sqlconnloginaddaction;
                        if (sqlconnloginaddaction.State == ConnectionState.Closed)
                        {
                            sqlconnloginaddaction.Open();
                        }
                        cmdloginaddaction.ExecuteNonQuery();
                        sqlconnloginaddaction.Close();
                        #endregion
                    }
                    #endregion

                    #region Delete Row from otoklav_Stok (if exists)
                    if (!silindi) continue;
                    // The work order is read again from cell 3, and the quantity to give back
                    // comes from cell 6, the Uretim_Adedi column of the reload query.
                    string isemrikisilt = Convert.ToString(row.Cells[3].Value);
                    int adetsilt = Convert.ToInt32(row.Cells[6].Value);
                    if (sqlconn.State == ConnectionState.Closed)
                    {
                        sqlconn.Open();
                    }
                    try
                    {
                        SqlCommand cmd2 = new SqlCommand();
                        // One batch looks up the stock row for the work order and compares its
                        // Adet with the deleted quantity. If stock is greater, the quantity is
                        // subtracted (10 in stock, deleting 4 leaves 6). If they are equal, the
                        // stock row is removed (10 and 10). If stock is smaller, only PRINT runs
                        // (10 and 15). PRINT does not surface as an exception from
                        // ExecuteNonQuery, so nothing changes and no error is shown. With no stock
                        // row, @adett is NULL, every comparison is unknown and nothing happens.
                        cmd2.CommandText = "declare @print nvarchar(max) set @print='HATA - Üretilen Miktardan Fazla Bir Miktar Girdiniz. 10 Cam üretilmişse, 15 Cam girişi yapıyorsun gibi...' declare @isemrii nvarchar(40) set @isemrii = (Select IsEmri from otoklav_stok where IsEmri=@IsEmri) declare @adett nvarchar(40) set @adett = (Select adet from otoklav_stok where IsEmri=@isemrii) declare @secilenadet int set @secilenadet = @Adet if(@adett>@secilenadet) begin update otoklav_stok set Adet=Adet-@secilenadet where IsEmri=@isemrii end if(@adett=@secilenadet) begin delete from otoklav_stok where IsEmri=@isemrii end if(@adett<@secilenadet) begin print @print end";
                        cmd2.Parameters.AddWithValue("@IsEmri", isemrikisilt);
                        cmd2.Parameters.AddWithValue("@Adet", adetsilt);
                        cmd2.Connection = sqlconn;
                        // If more than one stock row carries this work order, the scalar subquery
                        // raises an error here and the catch below reports it. The production
                        // delete already done stays done.
                        cmd2.ExecuteNonQuery();
                        // Closed only on success. After a failure the connection stays open, which
                        // the state checks at the next row and before the reload allow for.
                        sqlconn.Close();
                    }
                    catch (Exception)
                    {
                        // Only the stock adjustment failed at this point; the production record is
                        // already deleted and is not restored.
                        MessageBox.Show("Üretim formuna bağlı olarak, otoklav_Stok'tan silinmeye/güncellenmeye çalışılan veride hata meydana geldi.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        #region Logger
                        SqlConnection sqlconnloginaddaction = new SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (sqlconnloginaddaction.State == ConnectionState.Open)
                        {
                            sqlconnloginaddaction.Close();
                        }
                        SqlCommand cmdloginaddaction = new SqlCommand();
                        // This entry has no work-order parameter, so the log does not say which
                        // order's stock failed.
                        cmdloginaddaction.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Otoklav_Stok - Otoklav_Uretime göre silinme/güncellenme işlemi yapılırken sorun oluştu.',convert(varchar, getdate(), 113))";
                        cmdloginaddaction.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                        cmdloginaddaction.Connection = sqlconnloginaddaction;
                        if (sqlconnloginaddaction.State == ConnectionState.Closed)
                        {
                            sqlconnloginaddaction.Open();
                        }
                        cmdloginaddaction.ExecuteNonQuery();
                        sqlconnloginaddaction.Close();
                        #endregion
                    }
                    #endregion

                }
                #region Reload DataGridView
                // Reloads today's production into dataGridView1 so the deleted rows disappear. The
                // same query text is used in the non-admin path and in UpdateTimer_Tick, and the
                // cell indexes read in the loop depend on its column order.
                SqlDataAdapter adapter;
                DataSet ds;
                // The date window runs from today's date, with the time dropped by the CONVERT to
                // DATE, up to tomorrow's date, newest ID first. The RIGHT JOIN keeps production
                // rows whose work order is missing from IsEmri, with UrunKodu left empty.
                adapter = new SqlDataAdapter("SELECT otoklav_Uretim.Kullanici,otoklav_Uretim.ID,otoklav_Uretim.Tarih,otoklav_Uretim.IsEmri, IsEmri.UrunKodu,otoklav_Uretim.Yeniden_Islem_Adedi,otoklav_Uretim.Uretim_Adedi,otoklav_Uretim.Fire_Adedi,otoklav_Uretim.Fire_Kodu,otoklav_Uretim.UretimM2,otoklav_Uretim.FireM2 FROM IsEmri RIGHT JOIN otoklav_Uretim ON IsEmri.IsEmri = otoklav_Uretim.IsEmri WHERE otoklav_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND otoklav_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", sqlconn);
                ds = new DataSet();
                // The connection may still be open if a step in the loop failed, so it is opened
                // here only when closed.
                if (sqlconn.State == ConnectionState.Closed)
                {
                    sqlconn.Open();
                }
                adapter.Fill(ds, "otoklav_Uretim");
                // Binding a new table replaces the grid rows and their styles, so the colouring
                // has to run again after this line.
                dataGridView1.DataSource = ds.Tables["otoklav_Uretim"];
                sqlconn.Close();
                #endregion

                #region Color the row to 'RED' if Fire_Qty is higher than 0
                // The Count - 1 bound leaves the last grid row out. Every other row gets a fresh
                // style, so a row whose Fire_Adedi dropped back to 0 also loses its red. For
                // example, Fire_Adedi 2 turns the row red, while 0 keeps the default colour.
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {
                    Application.DoEvents();
                    #region Color the row to Fire QTY
                    DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
                    if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                    {
                        cellStyle.BackColor = System.Drawing.Color.Red;
                    }
                    dataGridView1.Rows[i].DefaultCellStyle = cellStyle;
                    #endregion
                }
                #endregion

                #region DatagridView also refreshed if it comes to 'Otoklav_Qty'
                SqlDataAdapter SMT_Qty_adapter;
                DataSet SMT_Qty_ds;
                // Reloads the whole stock table, with no date filter, so that the quantity change
                // made in the loop shows in dataGridView4.
                SMT_Qty_adapter = new SqlDataAdapter("SELECT otoklav_Stok.Kullanici,otoklav_Stok.Tarih,otoklav_Stok.IsEmri,IsEmri.UrunKodu,otoklav_Stok.Adet FROM IsEmri RIGHT JOIN otoklav_Stok ON IsEmri.IsEmri = otoklav_Stok.IsEmri", sqlconn);
                SMT_Qty_ds = new DataSet();
                // No state check is needed here: the reload above always ends with Close, so the
                // connection is closed at this point.
                sqlconn.Open();
                SMT_Qty_adapter.Fill(SMT_Qty_ds, "otoklav_Stok");
                dataGridView4.DataSource = SMT_Qty_ds.Tables["otoklav_Stok"];
                sqlconn.Close();
                #endregion
            }
            #endregion

            #region Non-Admin Role
            else if (AnaForm.activeadmin == false)
            {
                #region Show interface to get the Admin Role Database Username & Password
                // ShowDialog is modal, so the code below runs only after the dialog has closed.
                PermissionForm iz = new PermissionForm();
                iz.ShowDialog();
                string yetkiliAdi = iz.ya;
                string yetkiliSifresi = iz.yp;
                // AnaForm.IsConfirmed is read after the dialog closes. If it is not true, nothing
                // is deleted, nothing is logged and the grids are not reloaded.
                if (AnaForm.IsConfirmed == true)
                {
                    iz.Close();
                    // Built from the same AnaForm account as the admin path; the dialog only
                    // decides whether the loop runs at all.
                    SqlConnection sqlconn = new SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                    #region Selecting data by highlitening and then deleting it from database
                    // Repeats the admin steps for each selected row: delete by ID, log the result,
                    // then adjust otoklav_Stok only when silindi is true. Only the message and log
                    // texts differ.
                    foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                    {
                        int selected = Convert.ToInt32(row.Cells[1].Value);
                        string isemriadminuzerindensil = Convert.ToString(row.Cells[3].Value);
                        // As in the admin path, this flag separates a failed delete from a failure
                        // that happens after the delete succeeded.
                        bool silindi = false;
                        // Opened only when closed, since a failed step for an earlier row may have
                        // left it open.
                        if (sqlconn.State == ConnectionState.Closed)
                        {
                            sqlconn.Open();
                        }
                        try
                        {
                            SqlCommand okuma1 = new SqlCommand();
                            okuma1.CommandText = "DELETE FROM otoklav_Uretim WHERE ID=@ID";
                            okuma1.Parameters.AddWithValue("@ID", selected);
                            okuma1.Connection = sqlconn;
                            okuma1.ExecuteNonQuery();
                            silindi = true;
                            sqlconn.Close();
                            MessageBox.Show("Deleted with Admin Authentication", "Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            #region Logger
                            SqlConnection sqlconnloginaddaction = new SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (sqlconnloginaddaction.State == ConnectionState.Open)
                            {
                                sqlconnloginaddaction.Close();
                            }
                            SqlCommand cmdloginaddaction = new SqlCommand();
                            // The success entry names this path differently from the admin-login
                            // entry, so the log shows which route removed the record.
                            cmdloginaddaction.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Admin Authentication ile Otoklav_Uretimden veri silindi. Silinen İş Emri=' + @IsEmri,convert(varchar, getdate(), 113))";
                            cmdloginaddaction.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                            cmdloginaddaction.Parameters.AddWithValue("@IsEmri", isemriadminuzerindensil);
                            cmdloginaddaction.Connection = sqlconnloginaddaction;
                            if (sqlconnloginaddaction.State == ConnectionState.Closed)
                            {
                                sqlconnloginaddaction.Open();
                            }
                            cmdloginaddaction.ExecuteNonQuery();
                            sqlconnloginaddaction.Close();
                            #endregion
                        }
                        catch (Exception) when (silindi)
                        {
                            // The record is already deleted; only the log entry failed.
                        }
                        catch (Exception)
                        {
                            // Reached only when the DELETE failed; the filtered catch above takes
                            // any later exception for this row.
                            MessageBox.Show("Error code : 202                                                Veri eklenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            #region Logger
                            SqlConnection sqlconnloginaddaction = new SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (sqlconnloginaddaction.State == ConnectionState.Open)
                            {
                                sqlconnloginaddaction.Close();
                            }
                            SqlCommand cmdloginaddaction = new SqlCommand();
                            cmdloginaddaction.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Admin Authentication ile Otoklav_Uretimden veri silinirken sorun oluştu. İşEmri=' + @IsEmri,convert(varchar, getdate(), 113))";
                            cmdloginaddaction.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                            cmdloginaddaction.Parameters.AddWithValue("@IsEmri", isemriadminuzerindensil);
                            cmdloginaddaction.Connection = sqlconnloginaddaction;
                            if (sqlconnloginaddaction.State == ConnectionState.Closed)
                            {
                                sqlconnloginaddaction.Open();
                            }
                            cmdloginaddaction.ExecuteNonQuery();
                            sqlconnloginaddaction.Close();
                            #endregion
                        }
                        #endregion

                        #region Delete Row from otoklav_Stok (if exists)
                        if (!silindi) continue;
                        string isemrikisilt = Convert.ToString(row.Cells[3].Value);
                        // Cell 6 is Uretim_Adedi in the reload query, the quantity handed back to
                        // stock.
                        int adetsilt = Convert.ToInt32(row.Cells[6].Value);
                        if (sqlconn.State == ConnectionState.Closed)
                        {
                            sqlconn.Open();
                        }
                        try
                        {
                            SqlCommand cmd2 = new SqlCommand();
                            // Same stock batch as the admin path. It subtracts when stock exceeds
                            // the deleted quantity, removes the stock row when they are equal, and
                            // only prints when stock is smaller or missing.
                            cmd2.CommandText = "declare @print nvarchar(max) set @print='HATA - Üretilen Miktardan Fazla Bir Miktar Girdiniz. 10 Cam üretilmişse, 15 Cam girişi yapıyorsun gibi...' declare @isemrii nvarchar(40) set @isemrii = (Select IsEmri from otoklav_stok where IsEmri=@IsEmri) declare @adett nvarchar(40) set @adett = (Select adet from otoklav_stok where IsEmri=@isemrii) declare @secilenadet int set @secilenadet = @Adet if(@adett>@secilenadet) begin update otoklav_stok set Adet=Adet-@secilenadet where IsEmri=@isemrii end if(@adett=@secilenadet) begin delete from otoklav_stok where IsEmri=@isemrii end if(@adett<@secilenadet) begin print @print end";
                            cmd2.Parameters.AddWithValue("@IsEmri", isemrikisilt);
                            cmd2.Parameters.AddWithValue("@Adet", adetsilt);
                            cmd2.Connection = sqlconn;
                            cmd2.ExecuteNonQuery();
                            sqlconn.Close();
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Üretim formuna bağlı olarak, otoklav_Stok'tan silinmeye/güncellenmeye çalışılan veride hata meydana geldi.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            #region Logger
                            SqlConnection sqlconnloginaddaction = new SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (sqlconnloginaddaction.State == ConnectionState.Open)
                            {
                                sqlconnloginaddaction.Close();
                            }
                            SqlCommand cmdloginaddaction = new SqlCommand();
                            // As in the admin path, this entry records no work-order number.
                            cmdloginaddaction.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Otoklav_Uretime bagli olarak Otoklav stoktan silinmeye/güncellenmeye çalışılan veride hata meydana geldi.',convert(varchar, getdate(), 113))";
                            cmdloginaddaction.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                            cmdloginaddaction.Connection = sqlconnloginaddaction;
                            if (sqlconnloginaddaction.State == ConnectionState.Closed)
                            {
                                sqlconnloginaddaction.Open();
                            }
                            cmdloginaddaction.ExecuteNonQuery();
                            sqlconnloginaddaction.Close();
                            #endregion
                        }
                        #endregion
                    }
                    #region Reload DataGridView
                    // Same reload as the admin path. The connection may still be open after a
                    // failed stock step, which the state check below allows for.
                    SqlDataAdapter adapter;
                    DataSet ds;
                    adapter = new SqlDataAdapter("SELECT otoklav_Uretim.Kullanici,otoklav_Uretim.ID,otoklav_Uretim.Tarih,otoklav_Uretim.IsEmri, IsEmri.UrunKodu,otoklav_Uretim.Yeniden_Islem_Adedi,otoklav_Uretim.Uretim_Adedi,otoklav_Uretim.Fire_Adedi,otoklav_Uretim.Fire_Kodu,otoklav_Uretim.UretimM2,otoklav_Uretim.FireM2 FROM IsEmri RIGHT JOIN otoklav_Uretim ON IsEmri.IsEmri = otoklav_Uretim.IsEmri WHERE otoklav_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND otoklav_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", sqlconn);
                    ds = new DataSet();
                    if (sqlconn.State == ConnectionState.Closed)
                    {
                        sqlconn.Open();
                    }
                    adapter.Fill(ds, "otoklav_Uretim");
                    dataGridView1.DataSource = ds.Tables["otoklav_Uretim"];
                    sqlconn.Close();
                    #endregion

                    #region Color the row to 'RED' if Fire_Qty is higher than 0
                    // Same red colouring as the admin path; the last grid row is left out and
                    // every other row's style is replaced.
                    for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                    {
                        Application.DoEvents();
                        #region Color the row to Fire QTY
                        DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
                        if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                        {
                            cellStyle.BackColor = System.Drawing.Color.Red;
                        }
                        dataGridView1.Rows[i].DefaultCellStyle = cellStyle;
                        #endregion
                    }
                    #endregion

                    #region DatagridView also refreshed if it comes to 'Otoklav_Qty'
                    SqlDataAdapter SMT_Qty_adapter;
                    DataSet SMT_Qty_ds;
                    SMT_Qty_adapter = new SqlDataAdapter("SELECT otoklav_Stok.Kullanici,otoklav_Stok.Tarih,otoklav_Stok.IsEmri,IsEmri.UrunKodu,otoklav_Stok.Adet FROM IsEmri RIGHT JOIN otoklav_Stok ON IsEmri.IsEmri = otoklav_Stok.IsEmri", sqlconn);
                    SMT_Qty_ds = new DataSet();
                    // The reload just above ends with Close, so the connection is closed here.
                    sqlconn.Open();
                    SMT_Qty_adapter.Fill(SMT_Qty_ds, "otoklav_Stok");
                    dataGridView4.DataSource = SMT_Qty_ds.Tables["otoklav_Stok"];
                    sqlconn.Close();
                    #endregion
                }
                #endregion

                #endregion
            }
            #endregion
        }
        #endregion
        #region Load To-Do List Button
        /// <summary>
        /// Loads the to-do list into dataGridView5 with the process account from AnaForm instead of
        /// the admin account, sorted by Oncelik ascending, then colours each row by its Oncelik
        /// text. The same load and colouring also run on every UpdateTimer tick.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            #region DatagridView include the priority so instructed for have been conformed one
            SqlConnection sqlconnprocessuser = new SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            SqlDataAdapter adapter;
            DataSet ds;
            // The RIGHT JOIN keeps to-do rows whose work order is not in IsEmri, leaving UrunKodu
            // empty.
            adapter = new SqlDataAdapter("SELECT Otoklav_Yapilacaklar.Kullanici,Otoklav_Yapilacaklar.Tarih,Otoklav_Yapilacaklar.Oncelik,Otoklav_Yapilacaklar.IsEmri,IsEmri.UrunKodu,Otoklav_Yapilacaklar.Adet FROM IsEmri RIGHT JOIN Otoklav_Yapilacaklar ON IsEmri.IsEmri = Otoklav_Yapilacaklar.IsEmri ORDER BY Oncelik ASC", sqlconnprocessuser);
            ds = new DataSet();
            sqlconnprocessuser.Open();
            adapter.Fill(ds, "Otoklav_Yapilacaklar");
            dataGridView5.DataSource = ds.Tables["Otoklav_Yapilacaklar"];
            sqlconnprocessuser.Close();

            // The tests run in order and stop at the first match. Text starting with "1" is
            // orange, text starting with "2" is yellow, otherwise text ending in a lower-case "l"
            // is red, and anything else keeps the default. For example, "10" starts with "1" and
            // is orange. A NULL Oncelik becomes an empty string and stays uncoloured.
            for (int i = 0; i < dataGridView5.Rows.Count - 1; i++)
            {
                Application.DoEvents();
                #region Color the row by priority
                DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
                if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("1"))
                {
                    cellStyle.BackColor = System.Drawing.Color.Orange;
                }
                else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("2"))
                {
                    cellStyle.BackColor = System.Drawing.Color.Yellow;
                }
                else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).EndsWith("l"))
                {
                    cellStyle.BackColor = System.Drawing.Color.Red;
                }
                dataGridView5.Rows[i].DefaultCellStyle = cellStyle;
                #endregion
            }
            #endregion
        }
        #endregion
        #region Initializate DataGridViews
        /// <summary>
        /// Runs on each UpdateTimer tick and reloads five grids one after another: today's
        /// production (dataGridView1), stock (dataGridView4), otoklav_Yonerge (dataGridView3),
        /// otoklav_MesajIstekBildiri (dataGridView2) and the to-do list (dataGridView5). Nothing is
        /// caught here, so a failing query ends the tick before the later grids are reloaded.
        /// </summary>
        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
            #region DataGridView for 'otoklav_Uretim'
            // One connection with the process account serves the production, stock and to-do
            // loads. Each load opens and closes it, so the loads run strictly one after another.
            SqlConnection sqlconnprocessuser = new SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            SqlDataAdapter adapter;
            DataSet ds;
            // Same query as the reload after a delete; changing one without the other makes the
            // grid columns differ between a tick and a delete.
            adapter = new SqlDataAdapter("SELECT otoklav_Uretim.Kullanici,otoklav_Uretim.ID,otoklav_Uretim.Tarih,otoklav_Uretim.IsEmri, IsEmri.UrunKodu,otoklav_Uretim.Yeniden_Islem_Adedi,otoklav_Uretim.Uretim_Adedi,otoklav_Uretim.Fire_Adedi,otoklav_Uretim.Fire_Kodu,otoklav_Uretim.UretimM2,otoklav_Uretim.FireM2 FROM IsEmri RIGHT JOIN otoklav_Uretim ON IsEmri.IsEmri = otoklav_Uretim.IsEmri WHERE otoklav_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND otoklav_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", sqlconnprocessuser);
            ds = new DataSet();
            sqlconnprocessuser.Open();
            adapter.Fill(ds, "otoklav_Uretim");
            dataGridView1.DataSource = ds.Tables["otoklav_Uretim"];
            sqlconnprocessuser.Close();

            #region Color the row to 'RED' if Fire_Qty is higher than 0
            // Styles are rebuilt on every tick, because each rebinding drops the previous row
            // colours.
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                Application.DoEvents();
                #region Color the row to Fire QTY
                DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
                if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                {
                    cellStyle.BackColor = System.Drawing.Color.Red;
                }
                dataGridView1.Rows[i].DefaultCellStyle = cellStyle;
                #endregion
            }
            #endregion
            #endregion

            #region DatagridView also refreshed if it comes to 'Otoklav_Qty'
            SqlDataAdapter SMT_Qty_adapter;
            DataSet SMT_Qty_ds;
            // Stock is loaded without a filter or ORDER BY, so row order is whatever the server
            // returns.
            SMT_Qty_adapter = new SqlDataAdapter("SELECT otoklav_Stok.Kullanici,otoklav_Stok.Tarih,otoklav_Stok.IsEmri,IsEmri.UrunKodu,otoklav_Stok.Adet FROM IsEmri RIGHT JOIN otoklav_Stok ON IsEmri.IsEmri = otoklav_Stok.IsEmri", sqlconnprocessuser);
            SMT_Qty_ds = new DataSet();
            sqlconnprocessuser.Open();
            SMT_Qty_adapter.Fill(SMT_Qty_ds, "otoklav_Stok");
            dataGridView4.DataSource = SMT_Qty_ds.Tables["otoklav_Stok"];
            sqlconnprocessuser.Close();
            #endregion

            #region DatagridView also refreshed if it comes to 'Otoklav_Yonerge'
            // otoklav_Yonerge is read from the Yonerge catalog, so this load needs a connection
            // with that Initial Catalog. SELECT * binds every column of the table as it stands.
            SqlConnection sqlconnprocessuser1 = new SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            SqlDataAdapter user1;
            DataSet ds1;
            user1 = new SqlDataAdapter("SELECT * FROM otoklav_Yonerge", sqlconnprocessuser1);
            ds1 = new DataSet();
            sqlconnprocessuser1.Open();
            user1.Fill(ds1, "otoklav_Yonerge");
            dataGridView3.DataSource = ds1.Tables["otoklav_Yonerge"];
            sqlconnprocessuser1.Close();
            #endregion

            #region DatagridView also refreshed if it comes to 'Otoklav_Mesaj'
            SqlConnection sqlconnprocessuser2 = new SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            SqlDataAdapter user2;
            DataSet ds2;
            // SELECT * means a column added to otoklav_MesajIstekBildiri appears in dataGridView2
            // on the next tick.
            user2 = new SqlDataAdapter("SELECT * FROM otoklav_MesajIstekBildiri", sqlconnprocessuser2);
            ds2 = new DataSet();
            sqlconnprocessuser2.Open();
            user2.Fill(ds2, "otoklav_MesajIstekBildiri");
            dataGridView2.DataSource = ds2.Tables["otoklav_MesajIstekBildiri"];
            sqlconnprocessuser2.Close();
            #endregion

            #region DatagridView also refreshed if it comes to 'Otoklav_Yapilacaklar'
            SqlDataAdapter adapter2;
            DataSet ds22;
            // Same to-do query as button11_Click. It reuses the process connection, which the
            // stock load left closed.
            adapter2 = new SqlDataAdapter("SELECT Otoklav_Yapilacaklar.Kullanici,Otoklav_Yapilacaklar.Tarih,Otoklav_Yapilacaklar.Oncelik,Otoklav_Yapilacaklar.IsEmri,IsEmri.UrunKodu,Otoklav_Yapilacaklar.Adet FROM IsEmri RIGHT JOIN Otoklav_Yapilacaklar ON IsEmri.IsEmri = Otoklav_Yapilacaklar.IsEmri ORDER BY Oncelik ASC", sqlconnprocessuser);
            ds22 = new DataSet();
            sqlconnprocessuser.Open();
            adapter2.Fill(ds22, "Otoklav_Yapilacaklar");
            dataGridView5.DataSource = ds22.Tables["Otoklav_Yapilacaklar"];
            sqlconnprocessuser.Close();

            // Same priority colours as button11_Click: text starting with "1" is orange, text
            // starting with "2" is yellow, otherwise text ending in "l" is red.
            for (int j = 0; j < dataGridView5.Rows.Count - 1; j++)
            {
                Application.DoEvents();
                #region Color the row by priority
                DataGridViewCellStyle cellStyle2 = new DataGridViewCellStyle();
                if (Convert.ToString(dataGridView5.Rows[j].Cells["Oncelik"].Value).StartsWith("1"))
                {
                    cellStyle2.BackColor = System.Drawing.Color.Orange;
                }
                else if (Convert.ToString(dataGridView5.Rows[j].Cells["Oncelik"].Value).StartsWith("2"))
                {
                    cellStyle2.BackColor = System.Drawing.Color.Yellow;
                }
                else if (Convert.ToString(dataGridView5.Rows[j].Cells["Oncelik"].Value).EndsWith("l"))
                {
                    cellStyle2.BackColor = System.Drawing.Color.Red;
                }
                dataGridView5.Rows[j].DefaultCellStyle = cellStyle2;
                #endregion
            }
            #endregion
        }
        #endregion
        #region Toggle Automatic Table Refresh
        /// <summary>
        /// The button caption is the only record of the timer state. The caption "Otomatik Tablo
        /// Yenilemeyi Kapat" stops UpdateTimer and switches to "Otomatik Tablo Yenilemeyi Aç", and
        /// the other caption does the reverse. A caption matching neither text makes the click do
        /// nothing, so the designer caption must equal one of the two.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            if(button13.Text == "Otomatik Tablo Yenilemeyi Kapat")
            {
                UpdateTimer.Stop();
                button13.Text = "Otomatik Tablo Yenilemeyi Aç";
            }
            else if(button13.Text == "Otomatik Tablo Yenilemeyi Aç")
            {
                UpdateTimer.Start();
                button13.Text = "Otomatik Tablo Yenilemeyi Kapat";
            }
        }
        #endregion

        /// <summary>
        /// Makes the authorized-login controls visible and usable, and hides and disables the
        /// user-login group, so only one login panel can be used at a time.
        /// </summary>
        private void button15_Click_1(object sender, EventArgs e)
        {
            #region Show authorized login
            loginprofiley.Visible = true;
            ygirisi.Visible = true;
            yetkilika.Enabled = true;
            yetkilika.Visible = true;
            yetkilipw.Enabled = true;
            yetkilipw.Visible = true;
            loginyetkili.Enabled = true;
            loginyetkili.Visible = true;
            #endregion
            
            #region Hide user login
            loginprofile.Visible = false;
            kgirisi.Visible = false;
            ka.Enabled = false;
            ka.Visible = false;
            pw.Enabled = false;
            pw.Visible = false;
            loginuser.Enabled = false;
            loginuser.Visible = false;
            #endregion
            }

        /// <summary>
        /// Applies the same rule as Otoklav_Load. When both controls are checked, otomatik wins
        /// because it is tested first.
        /// </summary>
        private void otomatik_CheckedChanged(object sender, EventArgs e)
        {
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
        }

        /// <summary>
        /// Identical to otomatik_CheckedChanged, so the result depends only on the final Checked
        /// values and not on which control raised the event.
        /// </summary>
        private void elilegiris_CheckedChanged(object sender, EventArgs e)
        {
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
        }

        /// <summary>
        /// MessageBox.Show is modal, so HelpViewerForm opens only after the text box is closed.
        /// AnaForm.WmpCode is set before the viewer is created, and each help button sets its own
        /// code. The viewer is shown non-modally, so several can be open at once.
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {
            MessageBox.Show("'İş Emirleri' sekmesindeki verilen iş emirlerine göre giriş yapılır.\n\nOtomatik --\n----------------------\n\n'İş Emri otomatik girilir, \nVarsa 'Yeniden İşlem Adedi' en az 1 hane, \n'Üretim Adedi' en az 1 hane, \nVarsa 'Fire Adedi' en az 1 hane \nVe Fire Adedi girilmişse Fire Kodu seçimi de yapılmalıdır.\n\n 'Yapılacak İşler' sekmesindeki tablodan veri girişi yapılacak olan ürün seçilir, ardından üretim adedi, varsa fire adedi ve fire kodu girişi yapılır. Daha sonra 'Ekle' butonun basılır. \n\nEl İle --\n----------------------\n\n'İş Emri otomatik olarak girilir. \nVarsa 'Yeniden İşlem Adedi' en az 1 hane, \n'Üretim Adedi' en az 1 hane, \nVarsa 'Fire Adedi' en az 1 hane \nVe Fire Adedi girilmişse Fire Kodu seçimi de yapılmalıdır.\n\nTüm veriler doğru girildikten sonra Ekle butonuna tıklayarak veri girişini yapabilirsiniz.", "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Information);
            #region How to Use Pop Up
            AnaForm.WmpCode = "kesim1";
            HelpViewerForm wmp = new HelpViewerForm();
            wmp.Show();
            #endregion
        }

        private void button17_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Sol Aşağıda bulunan Bakım / Arıza Grubundaki 'Bakım / Arıza Nedeni' kısmı doldurulduktan sonra, 'Başla' butonuna tıklayarak Bakım / Arıza kaydı oluşturabilirsiniz.", "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Information);
            #region How to Use Pop Up
            // Set before HelpViewerForm is created, as in the other help buttons, with this
            // button's own code.
            AnaForm.WmpCode = "2";
            HelpViewerForm wmp = new HelpViewerForm();
            wmp.Show();
            #endregion
        }

        private void button18_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Çalışan Kişiler kısmına isimler alt alta olacak şekilde yazılmalıdır. \n\n Yazılacak bir not varsa yazılmalıdır. \n\n Gün içerisinde Çalışan Kişileri ve Notlarınızı yazıp 'Kaydet' butonuna tıklayarak sürekli olarak güncelleyebilirsiniz.", "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Information);
            #region How to Use Pop Up
            // Set before the viewer is created; each click opens a new, separate viewer window.
            AnaForm.WmpCode = "3";
            HelpViewerForm wmp = new HelpViewerForm();
            wmp.Show();
            #endregion
        }

        private void button19_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Veri girişi yapıldığında otomatik olarak 'İş Emri' sekmesindeki tablodan girilen iş emrini düşer/eksiltir/siler. \n\nOtomatik olarak silmediyse, \n1) Sol aşağıdaki 'Tabloyu Aç / Yenile' butonuna tıklayın.\n2) Silmek istediğiniz veriyi tablo üzerinde seçin. \n3) Sağ aşağıdaki 'Tamamlandı' butonuna tıklayarak seçili olan veriyi silin.", "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Information);
            #region How to Use Pop Up
            // Set before HelpViewerForm is created, with the code for this button.
            AnaForm.WmpCode = "4";
            HelpViewerForm wmp = new HelpViewerForm();
            wmp.Show();
            #endregion
        }

        /// <summary>
        /// Shows only the text; unlike the other help buttons, it sets no WmpCode and opens no
        /// viewer.
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {
            MessageBox.Show("'Stok Durumum' sekmesindeki tablo, size üretimini yaptığınız ve henüz sizde bulunan ürünü gösterir. Bir sonraki proses bu ürünü aldığında sizin tablonuzdan otomatik olarak eksiltilir veya silinir. \n\nStok Durumunuzda herhani bir hata var ise yetkili kişiye bildirin.", "Nasıl Kullanılır?", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
