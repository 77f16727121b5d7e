/*
 * Removes the production entries selected in the oven production grid, takes their quantities back
 * out of two follow-on tables, and then reloads the grids that show them. The delete handler has
 * two near-identical paths: it runs directly when AnaForm.activeadmin is set, or after a
 * PermissionForm dialog leaves AnaForm.IsConfirmed true. For each row it deletes from
 * LFirin_Uretim and writes an entry to LOGGER. When the delete succeeds, it also reduces
 * LFirin_Stok and Pvb_Yapilacaklar by the row's production count. A timer handler reloads five
 * grids from two catalogs, and the other handlers toggle that timer, switch the login panel to
 * admin fields, and enable or hide the manual work-order controls according to the entry mode.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.Data.SqlClient;
using System.IO.Ports;
using System.Diagnostics.PerformanceData;
using System.Security.Cryptography.X509Certificates;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;


namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class LamineFirin : Form

    {

        /// <summary>
        /// Deletes every selected production row. The cell positions used below (1 = ID, 5 =
        /// IsEmri, 12 = Uretim_Adedi) follow the column order of the SELECT that binds
        /// dataGridView1, so reordering that query's columns changes which values are deleted and
        /// subtracted.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // Admin sessions skip the permission dialog; the second block below runs the same
            // steps for non-admin users after confirmation.
            if (AnaForm.activeadmin == true)
            {
                // This single connection uses the admin credentials, not the process ones the
                // timer uses. It is shared by each row's delete, stock and Pvb steps and by the
                // reload afterwards, and each step opens it only when it finds it closed.
                SqlConnection connection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                // Every selected row goes through three separate steps: delete the production
                // entry, adjust LFirin_Stok, and adjust Pvb_Yapilacaklar. Each step has its own
                // try. A failed delete skips the other two steps for that row; a failure in a
                // later step does not stop the ones after it.
                foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                {
                    // Both values are read before any SQL runs, so the log entries can name the
                    // work order even when the delete fails.
                    int id = Convert.ToInt32(row.Cells[1].Value);
                    String workOrder = Convert.ToString(row.Cells[5].Value);
                    // deleted records whether the DELETE ran; it decides which catch handles an
                    // exception and whether the stock and Pvb steps run for this row.
                    bool deleted = false;
                    // Opened here, outside the try, and left for the stock and Pvb steps to reuse
                    // or reopen.
                    if (connection.State == System.Data.ConnectionState.Closed) { connection.Open(); }
                    try
                    {


                        const string deleteQuery = "DELETE FROM LFirin_Uretim WHERE ID=@id";

                        SqlCommand deleteCommand = new SqlCommand();
                        deleteCommand.CommandText = deleteQuery;
                        // The row ID is passed as a parameter, and every LFirin_Uretim row with
                        // that ID is removed.
                        deleteCommand.Parameters.AddWithValue("@id", id);
                        deleteCommand.Connection = connection;
                        deleteCommand.ExecuteNonQuery();
                        // Set immediately after the DELETE, so a later exception from the message
                        // box or the log insert falls into the silent catch instead of being
                        // reported as a failed delete.
                        deleted = true;
                        // Closed straight after the delete; the stock step reopens it.
                        connection.Close();

                        // The message box is modal, so the log insert waits until the user
                        // dismisses it.
                        MessageBox.Show("Deleted with Admin Login", "Table", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // The connection names the Yonerge catalog, but the INSERT uses a
                        // three-part name, so the row is written to LOGGER in the Mirotec Glass
                        // Factory database.
                        SqlConnection logConnection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (logConnection.State == System.Data.ConnectionState.Open) { logConnection.Close(); }
                        var logCommand = new SqlCommand();
                        // The log text is built in SQL by concatenating the fixed message with
                        // @isemri. Tarih receives getdate() converted to varchar with style 113,
                        // which gives day, month name, year and time with milliseconds.
                        string logInsert = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici";
                        string logMessage = ",'Admin girişiyle LFırın_Uretimden veri silindi. İşEmri=' + @isemri";
                        string logQuery = logInsert + logMessage + ",convert(varchar, getdate(), 113))";
                        logCommand.CommandText = logQuery;
                        // A null user name is stored as an empty string.
                        logCommand.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                        logCommand.Parameters.AddWithValue("@isemri", workOrder);
                        logCommand.Connection = logConnection;
                        // The log entry uses its own connection, opened only for this insert and
                        // closed right after it.
                        if (logConnection.State == System.Data.ConnectionState.Closed) { logConnection.Open(); }
                        logCommand.ExecuteNonQuery();
                        logConnection.Close();
                    }

                    catch (Exception) when (deleted)
                    {
                    }
                    catch (Exception)
                    {
                        // Reached only when the DELETE, or a step in the try before it, threw. It
                        // shows an error and writes a failure entry to LOGGER that names the work
                        // order.
                        MessageBox.Show("Veri silinirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        var errorLogConnection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (errorLogConnection.State == System.Data.ConnectionState.Open) { errorLogConnection.Close(); }
                        var errorLogCommand = new SqlCommand();
                        string errorLogInsert = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici";
                        string errorLogMessage = ",'Admin girişiyle LFırın_Uretimden veri silinirken sorun oluştu. Silinmeye çalışılan veri İşEmri=' + @isemri";
                        string errorLogQuery = errorLogInsert + errorLogMessage + ",convert(varchar, getdate(), 113))";
                        errorLogCommand.CommandText = errorLogQuery;
                        errorLogCommand.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                        errorLogCommand.Parameters.AddWithValue("@isemri", workOrder);
                        errorLogCommand.Connection = errorLogConnection;
                        if (errorLogConnection.State == System.Data.ConnectionState.Closed) { errorLogConnection.Open(); }
                        errorLogCommand.ExecuteNonQuery();
                        errorLogConnection.Close();

                    }

                    // A row whose delete failed leaves its stock and Pvb_Yapilacaklar quantities
                    // unchanged.
                    if (!deleted) { continue; }
                    String stockWorkOrder = Convert.ToString(row.Cells[5].Value);
                    // The row's production count (Uretim_Adedi) is the amount taken back from
                    // stock and from Pvb.
                    int stockQuantity = Convert.ToInt32(row.Cells[12].Value);
                    if (connection.State == System.Data.ConnectionState.Closed) { connection.Open(); }
                    try
                    {


                        var stockCommand = new SqlCommand();
                        // Finds the stock row for the work order and compares its Adet with the
                        // deleted quantity. @adett is nvarchar, so each comparison converts it to
                        // int. With Adet 10, deleting 4 leaves 6, deleting 10 removes the stock
                        // row, and deleting 15 only prints the message and leaves stock unchanged.
                        // If no stock row exists, both lookups return NULL and no branch runs.
                        stockCommand.CommandText = "declare @print nvarchar(max) set @print='" + "HATA - Üretilen Miktardan Fazla Bir Miktar Girdiniz. 10 Cam üretilmişse, 15 Cam girişi yapıyorsun gibi..." + "' declare @isemrii nvarchar(40) set @isemrii = " + "(Select IsEmri from lfirin_stok where IsEmri=@isemriParam) " + "declare @adett nvarchar(40) set @adett = " + "(Select adet from lfirin_stok where IsEmri=@isemrii) declare @secilenadet int set @secilenadet = @adetParam" + " if(@adett>@secilenadet) begin update lfirin_stok set Adet=Adet-@secilenadet where IsEmri=@isemrii end if(@adett=@secilenadet) begin delete from lfirin_stok where IsEmri=@isemrii end if(@adett<@secilenadet) begin print @print end";
                        stockCommand.Parameters.AddWithValue("@isemriParam", stockWorkOrder);
                        stockCommand.Parameters.AddWithValue("@adetParam", stockQuantity);
                        stockCommand.Connection = connection;
                        // PRINT sends an informational message, not an error, so the over-quantity
                        // case returns normally and never reaches the catch below.
                        stockCommand.ExecuteNonQuery();
                        connection.Close();
                    }
                    catch (Exception)
                    {
                        // Only a failure of the stock batch reaches this branch. The LOGGER entry
                        // it writes has a fixed text and records no work order.
                        MessageBox.Show("Üretim formuna bağlı olarak, LFirin_Stok'tan silinmeye/güncellenmeye çalışılan veride hata meydana geldi.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);


                        var stockLogConnection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (stockLogConnection.State == System.Data.ConnectionState.Open) { stockLogConnection.Close(); }
                        var stockLogCommand = new SqlCommand();
                        string stockLogInsert = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici";
                        // The message is a fixed string, so the user name is the only parameter.
                        string stockLogMessage = ",'LFırın_Stok - LFırın_Uretime göre silinme/güncellenme işlemi yapılırken sorun oluştu.',convert(varchar, getdate(), 113))";
                        string stockLogQuery = stockLogInsert + stockLogMessage;
                        stockLogCommand.CommandText = stockLogQuery;
                        stockLogCommand.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                        stockLogCommand.Connection = stockLogConnection;
                        if (stockLogConnection.State == System.Data.ConnectionState.Closed) { stockLogConnection.Open(); }
                        stockLogCommand.ExecuteNonQuery();
                        stockLogConnection.Close();
                    }
                    // The Pvb step reads the same two cells again, so it subtracts the same
                    // quantity from the same work order.
                    String pvbWorkOrder = Convert.ToString(row.Cells[5].Value);
                    int pvbQuantity = Convert.ToInt32(row.Cells[12].Value);
                    if (connection.State == System.Data.ConnectionState.Closed) { connection.Open(); }
                    try
                    {

                        var pvbCommand = new SqlCommand();
                        string pvbDeclareWorkOrder = "declare @isemri nvarchar(50) set @isemri = @isemriParam";
                        string pvbDeclareQuantity = " declare @adet int set @adet = @adetParam";
                        string pvbFindWorkOrder = "declare @varmi nvarchar(50) set @varmi = (Select IsEmri From Pvb_Yapilacaklar Where IsEmri=@isemri)";
                        string pvbFindQuantity = "declare @adetbul int set @adetbul = (Select Adet From Pvb_Yapilacaklar Where IsEmri=@isemri)";
                        // Acts only when the work order has a Pvb_Yapilacaklar row. A positive
                        // Adet is reduced by the deleted quantity and a zero or negative Adet is
                        // deleted; a second read then deletes the row if the subtraction brought
                        // it to zero or below. With Adet 5, deleting 3 leaves 2, while deleting 5
                        // or 8 ends with the row removed. A NULL Adet passes neither test, so the
                        // row stays.
                        pvbCommand.CommandText = pvbDeclareWorkOrder + pvbDeclareQuantity + " " + pvbFindWorkOrder
                        + " " + pvbFindQuantity + " if(@varmi is not null) begin if(@adetbul>0) begin " + "Update Pvb_Yapilacaklar Set " +
                        "Adet=Adet-@adet Where IsEmri=@isemri end if(@adetbul<=0) begin Delete From " +
                        "Pvb_Yapilacaklar Where IsEmri=@isemri end declare @nowadet int set @nowadet =" +
                        " (Select Adet From Pvb_Yapilacaklar Where IsEmri=@isemri) if(@nowadet<=0) " +
                         "begin Delete From Pvb_Yapilacaklar Where IsEmri=@isemri end end";
                        pvbCommand.Parameters.AddWithValue("@isemriParam", pvbWorkOrder);
                        pvbCommand.Parameters.AddWithValue("@adetParam", pvbQuantity);
                        pvbCommand.Connection = connection;
                        pvbCommand.ExecuteNonQuery();
                        connection.Close();
                    }

                    catch (Exception ex)
                    {

                        // The exception text is appended to the message, and this step writes no
                        // LOGGER entry.
                        MessageBox.Show("Üretim formuna bağlı olarak, Pvb_Yapilacaklar'dan silinmeye/güncellenmeye çalışılan veride hata meydana geldi." + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    }

                }




                // Reloads only today's production: Tarih must be later than today's midnight and
                // earlier than tomorrow's, with the newest ID first. The RIGHT JOIN keeps
                // production rows whose work order has no IsEmri record and shows UrunKodu as NULL
                // for them.
                SqlDataAdapter productionAdapter = new SqlDataAdapter("SELECT LFirin_Uretim.Kullanici,LFirin_Uretim.ID,LFirin_Uretim.Tarih,LFirin_Uretim.Vardiya,LFirin_Uretim.VagonNO,LFirin_Uretim.IsEmri, IsEmri.UrunKodu,LFirin_Uretim.Sol,LFirin_Uretim.Orta,LFirin_Uretim.Sag,LFirin_Uretim.Saat,LFirin_Uretim.Durum,LFirin_Uretim.Uretim_Adedi,LFirin_Uretim.Fire_Adedi,LFirin_Uretim.Fire_Kodu,LFirin_Uretim.UretimM2,LFirin_Uretim.FireM2 FROM IsEmri RIGHT JOIN LFirin_Uretim ON IsEmri.IsEmri = LFirin_Uretim.IsEmri WHERE LFirin_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND LFirin_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", connection);
                DataSet productionSet = new DataSet();

                // Fill opens the connection itself when it is closed and leaves it in the state it
                // found it. This works whether the loop left the connection open or closed,
                // including when no rows were selected.
                productionAdapter.Fill(productionSet, "LFirin_Uretim");
                // Binding a new table replaces the grid's rows, so the styles set earlier are gone
                // before the colouring loop below runs.
                dataGridView1.DataSource = productionSet.Tables["LFirin_Uretim"];
                connection.Close();
                // Stops one row before the end, which leaves out the new-entry row when the grid
                // allows adding rows. Each row gets a fresh style, which clears any earlier
                // colour.
                for (int i = 0; i <= dataGridView1.Rows.Count - 2; i++)
                {
                    // Lets pending window messages, timer ticks included, run between rows.
                    Application.DoEvents();
                    DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();
                    // Rows whose Fire_Adedi is 1 or more are painted red.
                    if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                        rowStyle.BackColor = Color.Red;
                    dataGridView1.Rows[i].DefaultCellStyle = rowStyle;
                }




                // The stock list has no date filter: every LFirin_Stok row is shown, with the
                // product code from IsEmri where a matching record exists.
                SqlDataAdapter stockAdapter = new SqlDataAdapter("SELECT LFirin_Stok.Kullanici,LFirin_Stok.Tarih,LFirin_Stok.IsEmri,IsEmri.UrunKodu, LFirin_Stok.Adet FROM IsEmri RIGHT JOIN LFirin_Stok ON IsEmri.IsEmri = LFirin_Stok.IsEmri", connection);
                DataSet stockSet = new DataSet();
                // Opened explicitly here, even though Fill would also open a closed connection.
                connection.Open();
                stockAdapter.Fill(stockSet, "LFirin_Stok");
                dataGridView4.DataSource = stockSet.Tables["LFirin_Stok"];
                connection.Close();


            }

            if (AnaForm.activeadmin == false)
            {
                // The dialog is modal, so the lines after it run only once it is dismissed.
                PermissionForm permissionForm = new PermissionForm();
                permissionForm.ShowDialog();
                string adminName = permissionForm.ya;
                string adminPassword = permissionForm.yp;
                // The go-ahead comes from the static AnaForm.IsConfirmed flag, not from the
                // dialog's result. When the flag is false, nothing is deleted or reloaded.
                if (AnaForm.IsConfirmed == true)
                {
                    permissionForm.Close();

                    // From here on, the steps match the admin path; only the message box and
                    // LOGGER texts differ.
                    SqlConnection connection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                    foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                    {
                        int id = Convert.ToInt32(row.Cells[1].Value);
                        String workOrder = Convert.ToString(row.Cells[5].Value);
                        bool deleted = false;
                        if (connection.State == System.Data.ConnectionState.Closed) { connection.Open(); }
                        try
                        {

                            const string deleteQuery = "DELETE FROM LFirin_Uretim WHERE ID=@id";

                            SqlCommand deleteCommand = new SqlCommand();
                            deleteCommand.CommandText = deleteQuery;
                            deleteCommand.Parameters.AddWithValue("@id", id);
                            deleteCommand.Connection = connection;
                            deleteCommand.ExecuteNonQuery();
                            // As in the admin path, this marks the DELETE as done so that a
                            // failing log insert is swallowed rather than reported.
                            deleted = true;
                            connection.Close();

                            MessageBox.Show("Deleted with Admin Authentication", "Table", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            SqlConnection logConnection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (logConnection.State == System.Data.ConnectionState.Open) { logConnection.Close(); }
                            var logCommand = new SqlCommand();
                            string logInsert = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici";
                            string logMessage = ",'Admin Authentication ile LFırın_Uretimden veri silindi. Silinen İş Emri=' + @isemri";
                            string logQuery = logInsert + logMessage + ",convert(varchar, getdate(), 113))";
                            logCommand.CommandText = logQuery;
                            logCommand.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                            logCommand.Parameters.AddWithValue("@isemri", workOrder);
                            logCommand.Connection = logConnection;
                            if (logConnection.State == System.Data.ConnectionState.Closed) { logConnection.Open(); }
                            logCommand.ExecuteNonQuery();
                            logConnection.Close();
                        }

                        catch (Exception) when (deleted)
                        {
                        }
                        catch (Exception)
                        {
                            // This is the same failure branch as the admin path: it shows a
                            // message box and writes a LOGGER entry that names the work order.
                            MessageBox.Show("Error code : 202                                                Veri eklenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                            var errorLogConnection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (errorLogConnection.State == System.Data.ConnectionState.Open) { errorLogConnection.Close(); }
                            var errorLogCommand = new SqlCommand();
                            string errorLogInsert = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici";
                            string errorLogMessage = ",'Admin Authentication ile LFırın_Uretimden veri silinirken sorun oluştu. İşEmri=' + @isemri";
                            string errorLogQuery = errorLogInsert + errorLogMessage + ",convert(varchar, getdate(), 113))";
                            errorLogCommand.CommandText = errorLogQuery;
                            errorLogCommand.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                            errorLogCommand.Parameters.AddWithValue("@isemri", workOrder);
                            errorLogCommand.Connection = errorLogConnection;
                            if (errorLogConnection.State == System.Data.ConnectionState.Closed) { errorLogConnection.Open(); }
                            errorLogCommand.ExecuteNonQuery();
                            errorLogConnection.Close();

                        }

                        // A failed delete leaves this row's stock and Pvb_Yapilacaklar untouched.
                        if (!deleted) { continue; }
                        String stockWorkOrder = Convert.ToString(row.Cells[5].Value);
                        int stockQuantity = Convert.ToInt32(row.Cells[12].Value);
                        if (connection.State == System.Data.ConnectionState.Closed) { connection.Open(); }
                        try
                        {

                            var stockCommand = new SqlCommand();
                            // This is the same stock batch as the admin path: it reduces Adet,
                            // deletes the row when the amounts are equal, or only PRINTs when the
                            // deleted count exceeds the stock.
                            stockCommand.CommandText = "declare @print nvarchar(max) set @print='" + "HATA - Üretilen Miktardan Fazla Bir Miktar Girdiniz. 10 Cam üretilmişse, 15 Cam girişi yapıyorsun gibi..." + "' declare @isemrii nvarchar(40) set @isemrii = " + "(Select IsEmri from lfirin_stok where IsEmri=@isemriParam) " + "declare @adett nvarchar(40) set @adett = " + "(Select adet from lfirin_stok where IsEmri=@isemrii) declare @secilenadet int set @secilenadet = @adetParam" + " if(@adett>@secilenadet) begin update lfirin_stok set Adet=Adet-@secilenadet where IsEmri=@isemrii end if(@adett=@secilenadet) begin delete from lfirin_stok where IsEmri=@isemrii end if(@adett<@secilenadet) begin print @print end";
                            stockCommand.Parameters.AddWithValue("@isemriParam", stockWorkOrder);
                            stockCommand.Parameters.AddWithValue("@adetParam", stockQuantity);
                            stockCommand.Connection = connection;
                            stockCommand.ExecuteNonQuery();
                            connection.Close();
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Üretim formuna bağlı olarak, LFirin_Stok'tan silinmeye/güncellenmeye çalışılan veride hata meydana geldi.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                            var stockLogConnection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (stockLogConnection.State == System.Data.ConnectionState.Open) { stockLogConnection.Close(); }
                            var stockLogCommand = new SqlCommand();
                            string stockLogInsert = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici";
                            string stockLogMessage = ",'LFırın_Uretime bagli olarak LFırın stoktan silinmeye/güncellenmeye çalışılan veride hata meydana geldi.',convert(varchar, getdate(), 113))";
                            string stockLogQuery = stockLogInsert + stockLogMessage;
                            stockLogCommand.CommandText = stockLogQuery;
                            stockLogCommand.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                            stockLogCommand.Connection = stockLogConnection;
                            if (stockLogConnection.State == System.Data.ConnectionState.Closed) { stockLogConnection.Open(); }
                            stockLogCommand.ExecuteNonQuery();
                            stockLogConnection.Close();
                        }
                        // When the stock step threw before its Close, the connection is still open
                        // and is reused as is; otherwise it is reopened here.
                        if (connection.State == System.Data.ConnectionState.Closed) { connection.Open(); }
                        try
                        {

                            var pvbCommand = new SqlCommand();
                            string pvbDeclareWorkOrder = "declare @isemri nvarchar(50) set @isemri = @isemriParam";
                            string pvbDeclareQuantity = " declare @adet int set @adet = @adetParam";
                            string pvbFindWorkOrder = "declare @varmi nvarchar(50) set @varmi = (Select IsEmri From Pvb_Yapilacaklar Where IsEmri=@isemri)";
                            string pvbFindQuantity = "declare @adetbul int set @adetbul = (Select Adet From Pvb_Yapilacaklar Where IsEmri=@isemri)";
                            pvbCommand.CommandText = pvbDeclareWorkOrder + pvbDeclareQuantity + " " + pvbFindWorkOrder
                            + " " + pvbFindQuantity + " if(@varmi is not null) begin if(@adetbul>0) begin " + "Update Pvb_Yapilacaklar Set " +
                            "Adet=Adet-@adet Where IsEmri=@isemri end if(@adetbul<=0) begin Delete From " +
                            "Pvb_Yapilacaklar Where IsEmri=@isemri end declare @nowadet int set @nowadet =" +
                            " (Select Adet From Pvb_Yapilacaklar Where IsEmri=@isemri) if(@nowadet<=0) " +
                             "begin Delete From Pvb_Yapilacaklar Where IsEmri=@isemri end end";
                            // Reuses the work order and quantity read for the stock step; they
                            // come from the same cells that the admin path reads a second time.
                            pvbCommand.Parameters.AddWithValue("@isemriParam", stockWorkOrder);
                            pvbCommand.Parameters.AddWithValue("@adetParam", stockQuantity);
                            pvbCommand.Connection = connection;
                            pvbCommand.ExecuteNonQuery();
                            connection.Close();
                        }

                        catch (Exception ex)
                        {

                            MessageBox.Show("Üretim formuna bağlı olarak, Pvb_Yapilacaklar'dan silinmeye/güncellenmeye çalışılan veride hata meydana geldi." + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        }

                    }


                    // Runs the same today-only reload as the admin path, once, after all selected
                    // rows have been processed.
                    SqlDataAdapter productionAdapter = new SqlDataAdapter("SELECT LFirin_Uretim.Kullanici,LFirin_Uretim.ID,LFirin_Uretim.Tarih,LFirin_Uretim.Vardiya,LFirin_Uretim.VagonNO,LFirin_Uretim.IsEmri, IsEmri.UrunKodu,LFirin_Uretim.Sol,LFirin_Uretim.Orta,LFirin_Uretim.Sag,LFirin_Uretim.Saat,LFirin_Uretim.Durum,LFirin_Uretim.Uretim_Adedi,LFirin_Uretim.Fire_Adedi,LFirin_Uretim.Fire_Kodu,LFirin_Uretim.UretimM2,LFirin_Uretim.FireM2 FROM IsEmri RIGHT JOIN LFirin_Uretim ON IsEmri.IsEmri = LFirin_Uretim.IsEmri WHERE LFirin_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND LFirin_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", connection);
                    DataSet productionSet = new DataSet();

                    productionAdapter.Fill(productionSet, "LFirin_Uretim");
                    dataGridView1.DataSource = productionSet.Tables["LFirin_Uretim"];
                    connection.Close();
                    // Applies the same red marking to rows with a Fire_Adedi of 1 or more.
                    for (int i = 0; i <= dataGridView1.Rows.Count - 2; i++)
                    {
                        Application.DoEvents();
                        DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();
                        if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                            rowStyle.BackColor = Color.Red;
                        dataGridView1.Rows[i].DefaultCellStyle = rowStyle;
                    }




                    // Reloads the full stock list, so subtracted or deleted stock shows at once.
                    SqlDataAdapter stockAdapter = new SqlDataAdapter("SELECT LFirin_Stok.Kullanici,LFirin_Stok.Tarih,LFirin_Stok.IsEmri,IsEmri.UrunKodu, LFirin_Stok.Adet FROM IsEmri RIGHT JOIN LFirin_Stok ON IsEmri.IsEmri = LFirin_Stok.IsEmri", connection);
                    DataSet stockSet = new DataSet();
                    connection.Open();
                    stockAdapter.Fill(stockSet, "LFirin_Stok");
                    dataGridView4.DataSource = stockSet.Tables["LFirin_Stok"];
                    connection.Close();

                }
            }
        }

        private void button11_Click(object sender, EventArgs e)
        {

        }

        private void button12_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty handler; the to-do reload is done in button13_Click_1.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Reloads only the to-do grid (dataGridView5) on demand, with the same query and colouring
        /// the timer uses.
        /// </summary>
        private void button13_Click_1(object sender, EventArgs e)
        {
            // Read-only refreshes use the process credentials (DATABASEPROSESID and
            // DATABASEPROSESPW), not the admin ones the delete uses.
            var connection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            // To-do items are sorted by Oncelik ascending. The RIGHT JOIN keeps items whose work
            // order has no IsEmri record.
            SqlDataAdapter todoAdapter = new SqlDataAdapter("SELECT LFirin_Yapilacaklar.Kullanici,LFirin_Yapilacaklar.Tarih,LFirin_Yapilacaklar.Oncelik,LFirin_Yapilacaklar.IsEmri, IsEmri.UrunKodu, LFirin_Yapilacaklar.CamTarafi, LFirin_Yapilacaklar.Adet FROM IsEmri RIGHT JOIN LFirin_Yapilacaklar ON IsEmri.IsEmri = LFirin_Yapilacaklar.IsEmri ORDER BY Oncelik ASC", connection);

            DataSet todoSet = new DataSet();

            connection.Open();
            todoAdapter.Fill(todoSet, "LFirin_Yapilacaklar");
            dataGridView5.DataSource = todoSet.Tables["LFirin_Yapilacaklar"];
            connection.Close();
            for (int i = 0; i <= dataGridView5.Rows.Count - 2; i++)
            {
                Application.DoEvents();
                DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();
                // The colour comes from the Oncelik text, and the checks run in order. A value
                // starting with "1" is orange and one starting with "2" is yellow, even if it also
                // ends in "l". Any other value ending in "l" is red, and everything else keeps the
                // default style.
                if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("1"))
                    rowStyle.BackColor = Color.Orange;
                else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("2"))
                    rowStyle.BackColor = Color.Yellow;
                else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).EndsWith("l"))
                    rowStyle.BackColor = Color.Red;
                dataGridView5.Rows[i].DefaultCellStyle = rowStyle;
            }
        }

        /// <summary>
        /// On each tick, reloads the production, stock, instruction, message and to-do grids in
        /// that order. Each load opens its connection just before Fill and closes it right after.
        /// </summary>
        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
            // This single connection serves the production, stock and to-do queries.
            SqlConnection connection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            SqlDataAdapter productionAdapter = new SqlDataAdapter("SELECT LFirin_Uretim.Kullanici,LFirin_Uretim.ID,LFirin_Uretim.Tarih,LFirin_Uretim.Vardiya,LFirin_Uretim.VagonNO,LFirin_Uretim.IsEmri, IsEmri.UrunKodu,LFirin_Uretim.Sol,LFirin_Uretim.Orta,LFirin_Uretim.Sag,LFirin_Uretim.Saat,LFirin_Uretim.Durum,LFirin_Uretim.Uretim_Adedi,LFirin_Uretim.Fire_Adedi,LFirin_Uretim.Fire_Kodu,LFirin_Uretim.UretimM2,LFirin_Uretim.FireM2 FROM IsEmri RIGHT JOIN LFirin_Uretim ON IsEmri.IsEmri = LFirin_Uretim.IsEmri WHERE LFirin_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND LFirin_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", connection);

            DataSet productionSet = new DataSet();

            connection.Open();
            productionAdapter.Fill(productionSet, "LFirin_Uretim");
            dataGridView1.DataSource = productionSet.Tables["LFirin_Uretim"];
            connection.Close();
            // Applies the same red marking for a Fire_Adedi of 1 or more as after a delete.
            for (int i = 0; i <= dataGridView1.Rows.Count - 2; i++)
            {
                Application.DoEvents();
                DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();
                if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                    rowStyle.BackColor = Color.Red;
                dataGridView1.Rows[i].DefaultCellStyle = rowStyle;
            }



            SqlDataAdapter stockAdapter = new SqlDataAdapter("SELECT LFirin_Stok.Kullanici,LFirin_Stok.Tarih,LFirin_Stok.IsEmri,IsEmri.UrunKodu, LFirin_Stok.Adet FROM IsEmri RIGHT JOIN LFirin_Stok ON IsEmri.IsEmri = LFirin_Stok.IsEmri", connection);
            DataSet stockSet = new DataSet();
            connection.Open();
            stockAdapter.Fill(stockSet, "LFirin_Stok");
            dataGridView4.DataSource = stockSet.Tables["LFirin_Stok"];
            connection.Close();

            // Instructions come from the Yonerge catalog, while messages and the to-do list come
            // from Mirotec Glass Factory.
            var guideConnection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            // Loads every column of LFirin_Yonerge as stored.
            SqlDataAdapter guideAdapter = new SqlDataAdapter("SELECT * FROM LFirin_Yonerge", guideConnection);

            DataSet guideSet = new DataSet();

            guideConnection.Open();
            guideAdapter.Fill(guideSet, "LFirin_Yonerge");
            // Each tick binds a new DataSet table to the grid, which replaces the rows shown
            // before.
            dataGridView3.DataSource = guideSet.Tables["LFirin_Yonerge"];
            guideConnection.Close();


            // A separate connection to the same catalog is used for the message table.
            var messageConnection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            SqlDataAdapter messageAdapter = new SqlDataAdapter("SELECT * FROM LFirin_MesajIstekBildiri", messageConnection);

            DataSet messageSet = new DataSet();

            messageConnection.Open();
            messageAdapter.Fill(messageSet, "LFirin_MesajIstekBildiri");
            dataGridView2.DataSource = messageSet.Tables["LFirin_MesajIstekBildiri"];
            messageConnection.Close();





            // The to-do query runs on the first connection again, which was closed after the stock
            // load and is reopened below.
            SqlDataAdapter todoAdapter = new SqlDataAdapter("SELECT LFirin_Yapilacaklar.Kullanici,LFirin_Yapilacaklar.Tarih,LFirin_Yapilacaklar.Oncelik,LFirin_Yapilacaklar.IsEmri, IsEmri.UrunKodu, LFirin_Yapilacaklar.CamTarafi, LFirin_Yapilacaklar.Adet FROM IsEmri RIGHT JOIN LFirin_Yapilacaklar ON IsEmri.IsEmri = LFirin_Yapilacaklar.IsEmri ORDER BY Oncelik ASC", connection);

            DataSet todoSet = new DataSet();


            connection.Open();
            todoAdapter.Fill(todoSet, "LFirin_Yapilacaklar");
            dataGridView5.DataSource = todoSet.Tables["LFirin_Yapilacaklar"];
            connection.Close();
            // Uses the same priority colouring as button13_Click_1.
            for (int i = 0; i <= dataGridView5.Rows.Count - 2; i++)
            {
                Application.DoEvents();
                DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();
                if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("1"))
                    rowStyle.BackColor = Color.Orange;
                else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("2"))
                    rowStyle.BackColor = Color.Yellow;
                else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).EndsWith("l"))
                    rowStyle.BackColor = Color.Red;
                dataGridView5.Rows[i].DefaultCellStyle = rowStyle;
            }

        }

        /// <summary>
        /// Starts or stops the refresh timer. The button's caption holds the state, so a caption
        /// equal to neither string makes clicks do nothing.
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {
            if (button16.Text == "Otomatik Tablo Yenilemeyi Kapat")
            {
                UpdateTimer.Stop();
                button16.Text = "Otomatik Tablo Yenilemeyi Aç";
            }
            else if (button16.Text == "Otomatik Tablo Yenilemeyi Aç")
            {
                // Nothing is reloaded here; the next reload comes from the timer's own tick.
                UpdateTimer.Start();
                button16.Text = "Otomatik Tablo Yenilemeyi Kapat";
            }
        }

        /// <summary>
        /// Switches the login area from user fields to admin fields: the admin name, password and
        /// login controls become visible and enabled, and the user ones are hidden and disabled. No
        /// credentials are checked here.
        /// </summary>
        private void button15_Click_1(object sender, EventArgs e)
        {
            loginprofiley.Visible = true;
            AdminLoginProfileButton.Visible = true;

            AdminNameBox.Enabled = true;
            AdminNameBox.Visible = true;
            AdminPasswordBox.Enabled = true;
            AdminPasswordBox.Visible = true;
            loginyetkili.Enabled = true;
            loginyetkili.Visible = true;

            loginprofile.Visible = false;
            kgirisi.Visible = false;
            UserNameBox.Enabled = false;
            UserNameBox.Visible = false;
            UserPasswordBox.Enabled = false;
            UserPasswordBox.Visible = false;
            loginuser.Enabled = false;
            loginuser.Visible = false;
        }

        /// <summary>
        /// Applies the entry-mode rule once at load; the two CheckedChanged handlers apply it again
        /// on every change.
        /// </summary>
        private void LamineFirin_Load(object sender, EventArgs e)
        {
            // Automatic mode disables the isemri box and button2 and hides checkBox1, while manual
            // entry (elilegiris) enables and shows them. With neither box checked, the controls
            // keep their current state.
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
        /// Identical to elilegiris_CheckedChanged, so whichever handler fires last leaves the
        /// controls matching the current checks.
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
        /// Applies the same rule as otomatik_CheckedChanged, so when one change unchecks one box
        /// and checks the other, both handlers give the same result.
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
    }

}
