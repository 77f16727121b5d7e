/*
 * Deletes cutting-production records chosen in dataGridView1 and reloads the form's grids, either
 * after a delete or when a date filter is picked. For each selected row the delete handler reads
 * the order, glass side and produced count from fixed cell positions. It runs one T-SQL batch that
 * lowers the matching Kesim_Stok quantity and another that lowers Rodaj_Yapilacaklar, deletes the
 * Kesim_Uretim row by ID and writes LOGGER rows. It then reloads dataGridView1 with today's
 * records and dataGridView4 with all stock. The radio-button click handlers reload dataGridView1
 * for today, yesterday or all dates and paint rows that have scrap red. Admin sessions use one
 * credential pair from AnaForm; other sessions must first be confirmed through PermissionForm and
 * use a second pair.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class Kesim : Form
    {
        /// <summary>
        /// Deletes every selected cutting record and takes its quantities back out of Kesim_Stok
        /// and Rodaj_Yapilacaklar. Each record is handled on its own: a failure in one step is
        /// reported and logged, and the loop goes on with the next step and the next row; a failed
        /// delete skips the steps after it. Nothing here is wrapped in a transaction, so one
        /// record can be partly undone.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // Admin sessions go straight to the delete loop. Any other session takes the else
            // branch, where PermissionForm must confirm the user before anything is deleted.
            if (AnaForm.activeadmin == true) { //ADMIN SITUATION
                #region ADMIN SITUATION 

                //Kesim_Stok
                SqlConnection myConnection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false" + ";User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW);
                // These are declared outside the loop and overwritten for each selected row. They
                // are read only within the same iteration.
                int id;
                string isemribilgisi;
                foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                {
                    string isemri;
                    int uadedi, fadedi;
                    string camtarafi;

                    // In the column order of the reload query below, index 1 is ID, 3 IsEmri, 5
                    // CamTarafi, 8 Uretim_Adedi and 9 Fire_Adedi. These index reads depend on the
                    // grid keeping that order.
                    isemri = Convert.ToString(row.Cells[3].Value);
                    // Produced and scrap counts are both taken from the record. Only the produced
                    // count is removed from stock, as only it was added, so a record of 8 produced
                    // and 2 scrap lowers Adet by 8.
                    uadedi = Convert.ToInt32(row.Cells[8].Value);
                    fadedi = Convert.ToInt32(row.Cells[9].Value);
                    camtarafi = Convert.ToString(row.Cells[5].Value);

                    // The state check is needed because a step that throws skips its Close call
                    // and leaves the connection open. Opening an already open connection would
                    // throw.
                    if (myConnection.State == System.Data.ConnectionState.Closed)
                        myConnection.Open();

                    try
                    {
                        SqlCommand stokDuzelt = new SqlCommand();
                        // The batch looks up the Kesim_Stok row for this order and side. Only when
                        // its Adet is above zero does it subtract the produced count. A result
                        // below zero is put back, and a result of exactly zero deletes the row.
                        // With 8 produced: Adet 10 becomes 2; Adet 8 becomes 0 and the row is
                        // deleted; Adet 5 drops to -3 and is restored to 5. With no matching row,
                        // @adetbul is NULL, neither test passes and nothing changes.
                        stokDuzelt.CommandText = "declare @print nvarchar(max) set @print='HATA - Üretilen Miktardan Fazla Bir Miktar Girdiniz. 10 Cam üretilmişse, 15 Cam girişi yapıyorsun gibi...' declare @isemri nvarchar(50) set @isemri = @pIsEmri declare @adet int set @adet = " + uadedi + " declare @camtarafi nvarchar(50) set @camtarafi = @pCamTarafi declare @isemribul nvarchar(50) set @isemribul = (Select top 1 IsEmri From Kesim_Stok Where IsEmri=@isemri) declare @camtarafibul nvarchar(50) set @camtarafibul = (Select top 1 CamTarafi From Kesim_Stok Where IsEmri=@isemri and CamTarafi=@camtarafi) declare @adetbul int set @adetbul = (Select top 1 Adet from Kesim_Stok Where IsEmri=@isemri and CamTarafi=@camtarafibul) if(@adetbul>0) begin UPDATE Kesim_Stok SET Adet=@adetbul-@adet Where IsEmri=@isemri and CamTarafi=@camtarafibul declare @adetbulsondurum int set @adetbulsondurum = (Select top 1 Adet from Kesim_Stok Where IsEmri=@isemri and CamTarafi=@camtarafibul) if(@adetbulsondurum<0) begin UPDATE Kesim_Stok SET Adet=@adetbulsondurum+@adet Where IsEmri=@isemri and CamTarafi=@camtarafibul end print @print end set @adetbulsondurum = (Select top 1 Adet from Kesim_Stok Where IsEmri=@isemri and CamTarafi=@camtarafibul) if(@adetbulsondurum=0) begin DELETE FROM Kesim_Stok Where IsEmri=@isemri and CamTarafi=@camtarafibul end";
                        // Order and side go in as parameters. The produced count is written into
                        // the batch text as an int literal.
                        stokDuzelt.Parameters.AddWithValue("@pIsEmri", isemri);
                        stokDuzelt.Parameters.AddWithValue("@pCamTarafi", camtarafi);
                        stokDuzelt.Connection = myConnection;
                        stokDuzelt.ExecuteNonQuery();
                        // Close is reached only after the batch succeeds. After a failure, the
                        // state checks before the later steps pick up the still-open connection.
                        myConnection.Close();
                    }
                    catch (Exception ee)
                    {
                        MessageBox.Show("Üretim formuna bağlı olarak, Kesim_Stok'tan silinmeye/güncellenmeye çalışılan veride hata meydana geldi.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // The log connection opens the Yonerge catalog, but the INSERT names
                        // [Mirotec Glass Factory].[dbo].[LOGGER] with three parts. The row
                        // therefore lands in the factory database whatever the catalog is.
                        SqlConnection logBaglanti = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false" + ";User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW);
                        if (logBaglanti.State == ConnectionState.Open)
                        {
                            logBaglanti.Close();
                        }
                        SqlCommand logKomut = new SqlCommand();
                        // The LOGGER row stores the user and the server time as text, formatted
                        // with CONVERT style 113 (day, month name, year and time with
                        // milliseconds).
                        logKomut.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Kesim_Stok - Kesim_Uretime göre silinme/güncellenme işlemi yapılırken sorun oluştu.',convert(varchar, getdate(), 113))";
                        // A null user name is replaced by an empty string. SqlClient does not send
                        // a parameter whose value is a null reference, so the INSERT would fail
                        // with a missing parameter.
                        logKomut.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                        logKomut.Connection = logBaglanti;
                        if (logBaglanti.State == ConnectionState.Closed)
                        {
                            logBaglanti.Open();
                        }
                        logKomut.ExecuteNonQuery();
                        logBaglanti.Close();
                    }

                    // On the admin path the edging list is adjusted before the Kesim_Uretim
                    // delete. It therefore runs whether or not that delete later succeeds.
                    if (myConnection.State == System.Data.ConnectionState.Closed)
                        myConnection.Open();

                    try
                    {
                        SqlCommand cmdd = new SqlCommand();
                        // This is the same rule as the Kesim_Stok batch, applied to the edging
                        // to-do list with the same produced amount.
                        cmdd.CommandText = "declare @print nvarchar(max) set @print='HATA - Üretilen Miktardan Fazla Bir Miktar Girdiniz. 10 Cam üretilmişse, 15 Cam girişi yapıyorsun gibi...' declare @isemri nvarchar(50) set @isemri = @pIsEmri declare @adet int set @adet = " + uadedi + " declare @camtarafi nvarchar(50) set @camtarafi = @pCamTarafi declare @isemribul nvarchar(50) set @isemribul = (Select top 1 IsEmri From Rodaj_Yapilacaklar Where IsEmri=@isemri) declare @camtarafibul nvarchar(50) set @camtarafibul = (Select top 1 CamTarafi From Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi) declare @adetbul int set @adetbul = (Select top 1 Adet from Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafibul) if(@adetbul>0) begin UPDATE Rodaj_Yapilacaklar SET Adet=@adetbul-@adet Where IsEmri=@isemri and CamTarafi=@camtarafibul declare @adetbulsondurum int set @adetbulsondurum = (Select top 1 Adet from Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafibul) if(@adetbulsondurum<0) begin UPDATE Rodaj_Yapilacaklar SET Adet=@adetbulsondurum+@adet Where IsEmri=@isemri and CamTarafi=@camtarafibul end print @print end set @adetbulsondurum = (Select top 1 Adet from Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafibul) if(@adetbulsondurum=0) begin DELETE FROM Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafibul end";
                        cmdd.Parameters.AddWithValue("@pIsEmri", isemri);
                        cmdd.Parameters.AddWithValue("@pCamTarafi", camtarafi);
                        cmdd.Connection = myConnection;
                        cmdd.ExecuteNonQuery();
                        myConnection.Close();
                    }
                    catch (Exception ee)
                    {
                        // Unlike the Kesim_Stok step, this failure shows the full exception text
                        // and writes no LOGGER row.
                        MessageBox.Show("Üretim formuna bağlı olarak, Rodaj_Yapilacaklar'dan silinmeye/güncellenmeye çalışılan veride hata meydana geldi.\n\n\n" + ee.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    // The ID chosen here is the only key of the delete. The order number is read
                    // again only to be written into the log message.
                    id = Convert.ToInt32(row.Cells[1].Value);
                    isemribilgisi = Convert.ToString(row.Cells[3].Value);
                    // The flag separates failures before the delete from failures after it. The
                    // first catch below takes only exceptions thrown once the delete has run, such
                    // as from the message box or the log insert. The second catch reports a delete
                    // failure.
                    bool silindi = false;
                    if (myConnection.State == System.Data.ConnectionState.Closed)
                        myConnection.Open();
                    SqlCommand cmd = new SqlCommand();
                    try
                    {
                        // The delete's affected-row count is not read. An ID that no longer exists
                        // deletes nothing and is still treated as a success.
                        cmd.CommandText = "DELETE FROM Kesim_Uretim WHERE ID='" + id + "'";
                        cmd.Connection = myConnection;
                        cmd.ExecuteNonQuery();
                        // The flag is set straight after ExecuteNonQuery, before Close, the
                        // message box and the log insert. Any exception from those later calls
                        // therefore goes to the quiet catch.
                        silindi = true;
                        myConnection.Close();
                        MessageBox.Show("Deleted with Admin Login", "Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        SqlConnection logBaglanti = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false" + ";User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW);
                        if (logBaglanti.State == ConnectionState.Open)
                        {
                            logBaglanti.Close();
                        }
                        SqlCommand logKomut = new SqlCommand();
                        // The order number is joined onto the fixed text inside SQL with +. It is
                        // passed as a parameter rather than written into the statement.
                        logKomut.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Admin girişiyle Kesim_Uretimden veri silindi. İşEmri=' + @isemribilgisi,convert(varchar, getdate(), 113))";
                        logKomut.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                        logKomut.Parameters.AddWithValue("@isemribilgisi", isemribilgisi);
                        logKomut.Connection = logBaglanti;
                        if (logBaglanti.State == ConnectionState.Closed)
                        {
                            logBaglanti.Open();
                        }
                        logKomut.ExecuteNonQuery();
                        logBaglanti.Close();
                    }
                    catch (Exception) when (silindi)
                    {
                        // The record is already deleted; only the log entry failed.
                    }
                    catch (Exception ee)
                    {
                        // A failed delete is reported, logged with the order number it tried to
                        // remove, and the loop moves on to the next selected row.
                        MessageBox.Show("Veri silinirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        SqlConnection logBaglanti = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false" + ";User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW);
                        if (logBaglanti.State == ConnectionState.Open)
                        {
                            logBaglanti.Close();
                        }
                        SqlCommand logKomut = new SqlCommand();
                        logKomut.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Admin girişiyle Kesim_Uretimden veri silinirken sorun oluştu. Silinmeye çalışılan veri İşEmri=' + @isemribilgisi,convert(varchar, getdate(), 113))";
                        logKomut.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                        logKomut.Parameters.AddWithValue("@isemribilgisi", isemribilgisi);
                        logKomut.Connection = logBaglanti;
                        if (logBaglanti.State == ConnectionState.Closed)
                        {
                            logBaglanti.Open();
                        }
                        logKomut.ExecuteNonQuery();
                        logBaglanti.Close();
                    }
                }
                //Refreshing datagridview1
                SqlDataAdapter sda = new SqlDataAdapter("SELECT Kesim_Uretim.Kullanici,Kesim_Uretim.ID,Kesim_Uretim.Tarih,Kesim_Uretim.IsEmri, IsEmri.UrunKodu, Kesim_Uretim.CamTarafi,Kesim_Uretim.LotNO,Kesim_Uretim.Plaka_Adedi,Kesim_Uretim.Uretim_Adedi,Kesim_Uretim.Fire_Adedi,Kesim_Uretim.Fire_Kodu,Kesim_Uretim.UretimM2,Kesim_Uretim.FireM2 FROM IsEmri RIGHT JOIN Kesim_Uretim ON IsEmri.IsEmri = Kesim_Uretim.IsEmri WHERE Kesim_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Kesim_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", myConnection);
                DataSet ds = new DataSet();
                if (myConnection.State == System.Data.ConnectionState.Closed)
                    myConnection.Open();
                sda.Fill(ds, "Kesim_Uretim");
                dataGridView1.DataSource = ds.Tables["Kesim_Uretim"];
                myConnection.Close();

                // The loop stops one short of Rows.Count, so the last grid row gets no style; on a
                // grid that allows adding rows, this is the new-row line. DoEvents lets the window
                // repaint and handle input between rows.
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {
                    Application.DoEvents();
                    // Each row gets a new style object. Rows without scrap therefore lose any red
                    // background left from an earlier paint.
                    DataGridViewCellStyle style = new DataGridViewCellStyle();
                    // Fire_Adedi must not be NULL here, because Convert.ToInt32 throws on DBNull.
                    // A row with 1 or more scrap pieces is painted red; 0 leaves the default
                    // colour.
                    if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                    {
                        style.BackColor = Color.Red;
                    }
                    dataGridView1.Rows[i].DefaultCellStyle = style;
                }


                //Refreshing datagridview4
                SqlDataAdapter sdaa = new SqlDataAdapter("SELECT Kesim_Stok.Kullanici,Kesim_Stok.Tarih,Kesim_Stok.IsEmri,IsEmri.UrunKodu,Kesim_Stok.CamTarafi,Kesim_Stok.Adet FROM IsEmri RIGHT JOIN Kesim_Stok ON IsEmri.IsEmri = Kesim_Stok.IsEmri", myConnection);
                DataSet dss = new DataSet();
                // The connection was closed just above, so it is opened here without a state
                // check.
                myConnection.Open();
                sdaa.Fill(dss, "Kesim_Stok");
                dataGridView4.DataSource = dss.Tables["Kesim_Stok"];
                myConnection.Close();
                #endregion
            }
            else if (AnaForm.activeadmin == false)
            { //NON-ADMIN SITUATION
                #region NON-ADMIN SITUATION
                // ShowDialog blocks until the permission dialog closes; its two fields are read
                // only after that. Whether to go on is decided by AnaForm.IsConfirmed, not by the
                // dialog result.
                PermissionForm iz = new PermissionForm();
                iz.ShowDialog();
                string tmptext = iz.ya;
                string passwordincome = iz.yp;
                // When confirmation is not given, the handler ends without touching any table or
                // grid and shows no message.
                if (AnaForm.IsConfirmed == true)
                {
                    iz.Close();
                    // The non-admin path connects with the second credential pair from AnaForm.
                    // Its log connections below use the same pair.
                    SqlConnection myConnection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false" + ";User ID=" + AnaForm.DATABASEPROSESID + ";Password=" + AnaForm.DATABASEPROSESPW);
                    int id;
                    string isemribilgisi;
                    foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                    {
                        string isemri;
                        int uadedi, fadedi;
                        string camtarafi;

                        isemri = Convert.ToString(row.Cells[3].Value);
                        // The cell positions and the stock batch match the admin path; only the
                        // order of the later steps differs.
                        uadedi = Convert.ToInt32(row.Cells[8].Value);
                        fadedi = Convert.ToInt32(row.Cells[9].Value);
                        camtarafi = Convert.ToString(row.Cells[5].Value);

                        if (myConnection.State == System.Data.ConnectionState.Closed)
                            myConnection.Open();

                        try
                        {
                            SqlCommand stokDuzelt = new SqlCommand();
                            // As on the admin path, only the produced count is removed from
                            // Kesim_Stok. Example: 8 produced and 2 scrap lowers Adet by 8.
                            // The limit, restore and delete-at-zero rules are the same.
                            stokDuzelt.CommandText = "declare @print nvarchar(max) set @print='HATA - Üretilen Miktardan Fazla Bir Miktar Girdiniz. 10 Cam üretilmişse, 15 Cam girişi yapıyorsun gibi...' declare @isemri nvarchar(50) set @isemri = @pIsEmri declare @adet int set @adet = " + uadedi + " declare @camtarafi nvarchar(50) set @camtarafi = @pCamTarafi declare @isemribul nvarchar(50) set @isemribul = (Select top 1 IsEmri From Kesim_Stok Where IsEmri=@isemri) declare @camtarafibul nvarchar(50) set @camtarafibul = (Select top 1 CamTarafi From Kesim_Stok Where IsEmri=@isemri and CamTarafi=@camtarafi) declare @adetbul int set @adetbul = (Select top 1 Adet from Kesim_Stok Where IsEmri=@isemri and CamTarafi=@camtarafibul) if(@adetbul>0) begin UPDATE Kesim_Stok SET Adet=@adetbul-@adet Where IsEmri=@isemri and CamTarafi=@camtarafibul declare @adetbulsondurum int set @adetbulsondurum = (Select top 1 Adet from Kesim_Stok Where IsEmri=@isemri and CamTarafi=@camtarafibul) if(@adetbulsondurum<0) begin UPDATE Kesim_Stok SET Adet=@adetbulsondurum+@adet Where IsEmri=@isemri and CamTarafi=@camtarafibul end print @print end set @adetbulsondurum = (Select top 1 Adet from Kesim_Stok Where IsEmri=@isemri and CamTarafi=@camtarafibul) if(@adetbulsondurum=0) begin DELETE FROM Kesim_Stok Where IsEmri=@isemri and CamTarafi=@camtarafibul end";
                            stokDuzelt.Parameters.AddWithValue("@pIsEmri", isemri);
                            stokDuzelt.Parameters.AddWithValue("@pCamTarafi", camtarafi);
                            stokDuzelt.Connection = myConnection;
                            stokDuzelt.ExecuteNonQuery();
                            myConnection.Close();
                        }
                        catch (Exception ee)
                        {
                            MessageBox.Show("Üretim formuna bağlı olarak, Kesim_Stok'tan silinmeye/güncellenmeye çalışılan veride hata meydana geldi.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // The LOGGER insert matches the admin path's, but opens its connection
                            // with the second credential pair.
                            SqlConnection logBaglanti = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false" + ";User ID=" + AnaForm.DATABASEPROSESID + ";Password=" + AnaForm.DATABASEPROSESPW);
                            if (logBaglanti.State == ConnectionState.Open)
                            {
                                logBaglanti.Close();
                            }
                            SqlCommand logKomut = new SqlCommand();
                            logKomut.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Kesim_Stok - Kesim_Uretime göre silinme/güncellenme işlemi yapılırken sorun oluştu.',convert(varchar, getdate(), 113))";
                            logKomut.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                            logKomut.Connection = logBaglanti;
                            if (logBaglanti.State == ConnectionState.Closed)
                            {
                                logBaglanti.Open();
                            }
                            logKomut.ExecuteNonQuery();
                            logBaglanti.Close();
                        }

                        // On this path the record is deleted before the edging list is adjusted.
                        // The Rodaj step is skipped when the delete fails.
                        id = Convert.ToInt32(row.Cells[1].Value);
                        isemribilgisi = Convert.ToString(row.Cells[3].Value);
                        bool silindi = false;
                        if (myConnection.State == System.Data.ConnectionState.Closed)
                            myConnection.Open();
                        SqlCommand cmd = new SqlCommand();
                        try
                        {
                            // The record is deleted here, after the stock change and before the
                            // edging-list change. This order is what lets the loop skip the Rodaj
                            // step.
                            cmd.CommandText = "DELETE FROM Kesim_Uretim WHERE ID='" + id + "'";
                            cmd.Connection = myConnection;
                            cmd.ExecuteNonQuery();
                            silindi = true;
                            myConnection.Close();
                            MessageBox.Show("Deleted with Admin Login", "Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            SqlConnection logBaglanti = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false" + ";User ID=" + AnaForm.DATABASEPROSESID + ";Password=" + AnaForm.DATABASEPROSESPW);
                            if (logBaglanti.State == ConnectionState.Open)
                            {
                                logBaglanti.Close();
                            }
                            SqlCommand logKomut = new SqlCommand();
                            logKomut.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Admin Authentication ile Kesim_Uretimden veri silindi. İşEmri=' + @isemribilgisi,convert(varchar, getdate(), 113))";
                            logKomut.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                            logKomut.Parameters.AddWithValue("@isemribilgisi", isemribilgisi);
                            logKomut.Connection = logBaglanti;
                            if (logBaglanti.State == ConnectionState.Closed)
                            {
                                logBaglanti.Open();
                            }
                            logKomut.ExecuteNonQuery();
                            logBaglanti.Close();
                        }
                        catch (Exception) when (silindi)
                        {
                            // The record is already deleted; only the log entry failed.
                        }
                        catch (Exception ee)
                        {
                            MessageBox.Show("Veri silinirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            SqlConnection logBaglanti = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false" + ";User ID=" + AnaForm.DATABASEPROSESID + ";Password=" + AnaForm.DATABASEPROSESPW);
                            if (logBaglanti.State == ConnectionState.Open)
                            {
                                logBaglanti.Close();
                            }
                            SqlCommand logKomut = new SqlCommand();
                            logKomut.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Admin Authentication ile Kesim_Uretimden veri silinirken sorun oluştu. Silinmeye çalışılan veri İşEmri=' + @isemribilgisi,convert(varchar, getdate(), 113))";
                            logKomut.Parameters.AddWithValue("@kullanici", kullanici ?? "");
                            logKomut.Parameters.AddWithValue("@isemribilgisi", isemribilgisi);
                            logKomut.Connection = logBaglanti;
                            if (logBaglanti.State == ConnectionState.Closed)
                            {
                                logBaglanti.Open();
                            }
                            logKomut.ExecuteNonQuery();
                            logBaglanti.Close();
                        }
                        // The quiet catch leaves the flag true. A failed log insert or message box
                        // after a good delete therefore still lets the Rodaj step run.
                        if (!silindi) continue;
                        if (myConnection.State == System.Data.ConnectionState.Closed)
                            myConnection.Open();
                        try
                        {
                            SqlCommand cmdd = new SqlCommand();
                            // The produced count is removed here too, as on the admin path.
                            cmdd.CommandText = "declare @print nvarchar(max) set @print='HATA - Üretilen Miktardan Fazla Bir Miktar Girdiniz. 10 Cam üretilmişse, 15 Cam girişi yapıyorsun gibi...' declare @isemri nvarchar(50) set @isemri = @pIsEmri declare @adet int set @adet = " + uadedi + " declare @camtarafi nvarchar(50) set @camtarafi = @pCamTarafi declare @isemribul nvarchar(50) set @isemribul = (Select top 1 IsEmri From Rodaj_Yapilacaklar Where IsEmri=@isemri) declare @camtarafibul nvarchar(50) set @camtarafibul = (Select top 1 CamTarafi From Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi) declare @adetbul int set @adetbul = (Select top 1 Adet from Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafibul) if(@adetbul>0) begin UPDATE Rodaj_Yapilacaklar SET Adet=@adetbul-@adet Where IsEmri=@isemri and CamTarafi=@camtarafibul declare @adetbulsondurum int set @adetbulsondurum = (Select top 1 Adet from Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafibul) if(@adetbulsondurum<0) begin UPDATE Rodaj_Yapilacaklar SET Adet=@adetbulsondurum+@adet Where IsEmri=@isemri and CamTarafi=@camtarafibul end print @print end set @adetbulsondurum = (Select top 1 Adet from Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafibul) if(@adetbulsondurum=0) begin DELETE FROM Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafibul end";
                            cmdd.Parameters.AddWithValue("@pIsEmri", isemri);
                            cmdd.Parameters.AddWithValue("@pCamTarafi", camtarafi);
                            cmdd.Connection = myConnection;
                            cmdd.ExecuteNonQuery();
                            myConnection.Close();
                        }
                        catch (Exception ee)
                        {
                            // As on the admin path, this failure shows the exception text and
                            // writes no LOGGER row.
                            MessageBox.Show("Üretim formuna bağlı olarak, Rodaj_Yapilacaklar'dan silinmeye/güncellenmeye çalışılan veride hata meydana geldi.\n\n\n" + ee.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }

                    //Refreshing datagridview1
                    SqlDataAdapter sda = new SqlDataAdapter("SELECT Kesim_Uretim.Kullanici,Kesim_Uretim.ID,Kesim_Uretim.Tarih,Kesim_Uretim.IsEmri, IsEmri.UrunKodu, Kesim_Uretim.CamTarafi,Kesim_Uretim.LotNO,Kesim_Uretim.Plaka_Adedi,Kesim_Uretim.Uretim_Adedi,Kesim_Uretim.Fire_Adedi,Kesim_Uretim.Fire_Kodu,Kesim_Uretim.UretimM2,Kesim_Uretim.FireM2 FROM IsEmri RIGHT JOIN Kesim_Uretim ON IsEmri.IsEmri = Kesim_Uretim.IsEmri WHERE Kesim_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Kesim_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", myConnection);
                    DataSet ds = new DataSet();
                    if (myConnection.State == System.Data.ConnectionState.Closed)
                        myConnection.Open();
                    sda.Fill(ds, "Kesim_Uretim");
                    dataGridView1.DataSource = ds.Tables["Kesim_Uretim"];
                    myConnection.Close();
                    for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                    {
                        Application.DoEvents();
                        DataGridViewCellStyle style = new DataGridViewCellStyle();
                        if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                        {
                            style.BackColor = Color.Red;
                        }
                        dataGridView1.Rows[i].DefaultCellStyle = style;
                    }

                    //Refreshing datagridview4
                    SqlDataAdapter sdaa = new SqlDataAdapter("SELECT Kesim_Stok.Kullanici,Kesim_Stok.Tarih,Kesim_Stok.IsEmri,IsEmri.UrunKodu,Kesim_Stok.CamTarafi,Kesim_Stok.Adet FROM IsEmri RIGHT JOIN Kesim_Stok ON IsEmri.IsEmri = Kesim_Stok.IsEmri", myConnection);
                    DataSet dss = new DataSet();
                    // The connection was closed after the first reload, so it is opened without a
                    // state check.
                    myConnection.Open();
                    sdaa.Fill(dss, "Kesim_Stok");
                    dataGridView4.DataSource = dss.Tables["Kesim_Stok"];
                    myConnection.Close();
                }
            }
            #endregion
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void checkBox1_CheckStateChanged(object sender, EventArgs e)
        {


        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radioButton1_Click(object sender, EventArgs e)
        {
            // This connection is new and therefore closed, so it is opened below without a state
            // check.
            SqlConnection myConnection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false" + ";User ID=" + AnaForm.DATABASEPROSESID + ";Password=" + AnaForm.DATABASEPROSESPW);
            // Shows only today's records: Tarih after today's midnight and before tomorrow's.
            SqlDataAdapter sda = new SqlDataAdapter("SELECT Kesim_Uretim.Kullanici,Kesim_Uretim.ID,Kesim_Uretim.Tarih,Kesim_Uretim.IsEmri, IsEmri.UrunKodu, Kesim_Uretim.CamTarafi,Kesim_Uretim.LotNO,Kesim_Uretim.Plaka_Adedi,Kesim_Uretim.Uretim_Adedi,Kesim_Uretim.Fire_Adedi,Kesim_Uretim.Fire_Kodu,Kesim_Uretim.UretimM2,Kesim_Uretim.FireM2 FROM IsEmri RIGHT JOIN Kesim_Uretim ON IsEmri.IsEmri = Kesim_Uretim.IsEmri WHERE Kesim_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Kesim_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", myConnection);
            DataSet ds = new DataSet();
            myConnection.Open();
            sda.Fill(ds, "Kesim_Uretim");
            dataGridView1.DataSource = ds.Tables["Kesim_Uretim"];
            myConnection.Close();

            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                Application.DoEvents();
                // DoEvents can run another click that binds a different table to the grid. When
                // that happens, the loop stops instead of styling the new rows by the old indices.
                if (dataGridView1.DataSource != ds.Tables["Kesim_Uretim"]) break;
                DataGridViewCellStyle style = new DataGridViewCellStyle();
                if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                {
                    style.BackColor = Color.Red;
                }
                dataGridView1.Rows[i].DefaultCellStyle = style;
            }

        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radioButton2_Click(object sender, EventArgs e)
        {
            SqlConnection myConnection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false" + ";User ID=" + AnaForm.DATABASEPROSESID + ";Password=" + AnaForm.DATABASEPROSESPW);
            // Shows yesterday's records: Tarih after yesterday's midnight and before today's. A
            // reload on any day at 09:00 lists all rows from the day before.
            SqlDataAdapter sda = new SqlDataAdapter("SELECT Kesim_Uretim.Kullanici,Kesim_Uretim.ID,Kesim_Uretim.Tarih,Kesim_Uretim.IsEmri, IsEmri.UrunKodu, Kesim_Uretim.CamTarafi,Kesim_Uretim.LotNO,Kesim_Uretim.Plaka_Adedi,Kesim_Uretim.Uretim_Adedi,Kesim_Uretim.Fire_Adedi,Kesim_Uretim.Fire_Kodu,Kesim_Uretim.UretimM2,Kesim_Uretim.FireM2 FROM IsEmri RIGHT JOIN Kesim_Uretim ON IsEmri.IsEmri = Kesim_Uretim.IsEmri WHERE Kesim_Uretim.Tarih>CONVERT(DATE,GETDATE()-1,104) AND Kesim_Uretim.Tarih<CONVERT(DATE,GETDATE(),104) ORDER BY ID DESC", myConnection);
            DataSet ds = new DataSet();
            myConnection.Open();
            sda.Fill(ds, "Kesim_Uretim");
            dataGridView1.DataSource = ds.Tables["Kesim_Uretim"];
            myConnection.Close();

            // The painting loop matches today's filter: it skips the last row, handles messages
            // between rows and stops if the grid has been rebound.
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                Application.DoEvents();
                if (dataGridView1.DataSource != ds.Tables["Kesim_Uretim"]) break;
                DataGridViewCellStyle style = new DataGridViewCellStyle();
                if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                {
                    style.BackColor = Color.Red;
                }
                dataGridView1.Rows[i].DefaultCellStyle = style;
            }
        }

        private void radioButton3_Click(object sender, EventArgs e)
        {
            SqlConnection myConnection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false" + ";User ID=" + AnaForm.DATABASEPROSESID + ";Password=" + AnaForm.DATABASEPROSESPW);
            // Shows every record with no date filter, newest ID first. The painting loop therefore
            // covers the whole table, handling messages after each row.
            SqlDataAdapter sda = new SqlDataAdapter("SELECT Kesim_Uretim.Kullanici,Kesim_Uretim.ID,Kesim_Uretim.Tarih,Kesim_Uretim.IsEmri, IsEmri.UrunKodu, Kesim_Uretim.CamTarafi,Kesim_Uretim.LotNO,Kesim_Uretim.Plaka_Adedi,Kesim_Uretim.Uretim_Adedi,Kesim_Uretim.Fire_Adedi,Kesim_Uretim.Fire_Kodu,Kesim_Uretim.UretimM2,Kesim_Uretim.FireM2 FROM IsEmri RIGHT JOIN Kesim_Uretim ON IsEmri.IsEmri = Kesim_Uretim.IsEmri ORDER BY ID DESC", myConnection);
            DataSet ds = new DataSet();
            myConnection.Open();
            sda.Fill(ds, "Kesim_Uretim");
            dataGridView1.DataSource = ds.Tables["Kesim_Uretim"];
            myConnection.Close();

            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                Application.DoEvents();
                // This check keeps a long loop over the full table from styling a grid that
                // another click has already reloaded.
                if (dataGridView1.DataSource != ds.Tables["Kesim_Uretim"]) break;
                DataGridViewCellStyle style = new DataGridViewCellStyle();
                if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                {
                    style.BackColor = Color.Red;
                }
                dataGridView1.Rows[i].DefaultCellStyle = style;
            }
        }
    }
}
