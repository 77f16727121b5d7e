/*
 * Handles a button on the Serigrafi form. It writes the values in the form's edit boxes onto every
 * production row selected in dataGridView1, and copies the job order and quantity onto the
 * matching stock rows. It adds a LOGGER entry after each step and then reloads both grids. An
 * admin session (AnaForm.activeadmin) goes ahead at once. Otherwise PermissionForm is shown
 * modally, and the work runs only if AnaForm.IsConfirmed is set once the dialog closes. For each
 * selected row, the production update runs first, and an `updated` flag lets the stock update run
 * only when that update returned without throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class Serigrafi : Form
    {
        /// <summary>
        /// Both branches run the same sequence; only the authorization step, the success box text
        /// and the log texts differ. With no rows selected the loop body never runs, but the grids
        /// are still reloaded.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (AnaForm.activeadmin)
            {
                // One connection serves every row's production and stock updates and the reload.
                // Each step closes it and the next step reopens it.
                SqlConnection sqlConnection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                // Every selected row receives the same edit-box values, so selecting three rows
                // writes the same IsEmri, counts and codes to all three.
                foreach (DataGridViewRow selectedRow in dataGridView1.SelectedRows)
                {
                    // Cells[1] is ID and Cells[3] is IsEmri because the reload query below selects
                    // Kullanici, ID, Tarih, IsEmri in that order. Changing that SELECT's column
                    // order shifts these indexes.
                    int num = Convert.ToInt32(selectedRow.Cells[1].Value);
                    // Reset for each row. It records whether the production update returned, and
                    // so decides whether this row's stock update runs.
                    bool updated = false;
                    // The state check is needed because a throwing ExecuteNonQuery skips the Close
                    // below and leaves the connection open. Calling Open on an already open
                    // SqlConnection throws.
                    if (sqlConnection.State == ConnectionState.Closed)
                    {
                        sqlConnection.Open();
                    }
                    try
                    {
                        SqlCommand sqlCommand = new SqlCommand();
                        // The ID comes from Convert.ToInt32, so it is joined into the text as a
                        // number while the edited values go through parameters. The update stamp
                        // uses the server's getdate() converted with style 113, not the client
                        // clock.
                        sqlCommand.CommandText = "UPDATE Serigrafi_Uretim SET Guncellenme_Tarihi=convert(varchar, getdate(), 113), Kullanici=@Kullanici ,IsEmri=@IsEmri, BaskiKalinlik=@BaskiKalinlik, BoyaPartiNO=@BoyaPartiNO, Uretim_Adedi=@Uretim_Adedi, Fire_Adedi=@Fire_Adedi, Fire_Kodu=@Fire_Kodu WHERE ID=" + num;
                        sqlCommand.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                        // The text box contents are sent as strings, and the server converts them
                        // to the column types. Text it cannot convert makes ExecuteNonQuery throw,
                        // which lands in the catch below.
                        sqlCommand.Parameters.AddWithValue("@IsEmri", isemri.Text);
                        sqlCommand.Parameters.AddWithValue("@BaskiKalinlik", Baskikalinligi.Text);
                        sqlCommand.Parameters.AddWithValue("@BoyaPartiNO", Boyapartino.Text);
                        sqlCommand.Parameters.AddWithValue("@Uretim_Adedi", uretimadedi.Text);
                        sqlCommand.Parameters.AddWithValue("@Fire_Adedi", fireadedi.Text);
                        sqlCommand.Parameters.AddWithValue("@Fire_Kodu", firekodu.Text);
                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.ExecuteNonQuery();
                        // The flag is set before the log insert. If logging then fails, the catch
                        // shows the update-error box and writes a failure entry, but the stock
                        // update still runs for this row.
                        updated = true;
                        sqlConnection.Close();
                        // One message box appears for each row that updates successfully.
                        MessageBox.Show("Updated with Admin Login", "Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // The catalog here is Yonerge, but the INSERT names [Mirotec Glass
                        // Factory].[dbo].[LOGGER] in three parts. The log row therefore lands in
                        // that table whatever the connection's default catalog is.
                        SqlConnection sqlConnection2 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (sqlConnection2.State == ConnectionState.Open)
                        {
                            sqlConnection2.Close();
                        }
                        SqlCommand sqlCommand2 = new SqlCommand();
                        // This production entry has fixed text with no job order. The non-admin
                        // branch and the stock entries add @IsEmri to their text.
                        sqlCommand2.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Serigrafi_Uretimde Admin Login ile veri güncellendi.',convert(varchar, getdate(), 113))";
                        sqlCommand2.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                        sqlCommand2.Connection = sqlConnection2;
                        if (sqlConnection2.State == ConnectionState.Closed)
                        {
                            sqlConnection2.Open();
                        }
                        sqlCommand2.ExecuteNonQuery();
                        sqlConnection2.Close();
                    }
                    catch (Exception)
                    {
                        // A failed production update skips the stock update that follows for this
                        // row, so its stock stays as it was. If the failure log insert also
                        // throws, that exception leaves the handler and the remaining rows and the
                        // reload are skipped.
                        MessageBox.Show("Veri Güncellenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        SqlConnection sqlConnection2 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (sqlConnection2.State == ConnectionState.Open)
                        {
                            sqlConnection2.Close();
                        }
                        SqlCommand sqlCommand2 = new SqlCommand();
                        sqlCommand2.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Serigrafi_Uretimde Admin Login ile veri güncellenirken sorun oluştu.',convert(varchar, getdate(), 113))";
                        sqlCommand2.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                        sqlCommand2.Connection = sqlConnection2;
                        if (sqlConnection2.State == ConnectionState.Closed)
                        {
                            sqlConnection2.Open();
                        }
                        sqlCommand2.ExecuteNonQuery();
                        sqlConnection2.Close();
                    }
                    if (!updated)
                    {
                        continue;
                    }
                    // The old job order is read from the grid row as it was last loaded, not
                    // re-read from the database. It is the key that finds the stock rows to
                    // rewrite.
                    string text = Convert.ToString(selectedRow.Cells[3].Value);
                    // The connection was closed after the production update, or after its failure
                    // in the catch, so it is reopened here.
                    if (sqlConnection.State == ConnectionState.Closed)
                    {
                        sqlConnection.Open();
                    }
                    try
                    {
                        SqlCommand sqlCommand3 = new SqlCommand();
                        // Every stock row whose IsEmri equals the old value is rewritten, and Adet
                        // is replaced by the production count rather than added to it. Example: a
                        // row with IsEmri A, isemri box B and uretimadedi 50 turns all stock rows
                        // keyed A into B with Adet 50. If no stock row has A, nothing changes and
                        // the success entry is still logged.
                        sqlCommand3.CommandText = "UPDATE Serigrafi_Stok SET IsEmri=@IsEmri, Adet=@Adet WHERE IsEmri=@EskiIsEmri";
                        sqlCommand3.Parameters.AddWithValue("@IsEmri", isemri.Text);
                        sqlCommand3.Parameters.AddWithValue("@Adet", uretimadedi.Text);
                        sqlCommand3.Parameters.AddWithValue("@EskiIsEmri", text);
                        sqlCommand3.Connection = sqlConnection;
                        sqlCommand3.ExecuteNonQuery();
                        sqlConnection.Close();
                        SqlConnection sqlConnection3 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (sqlConnection3.State == ConnectionState.Open)
                        {
                            sqlConnection3.Close();
                        }
                        SqlCommand sqlCommand4 = new SqlCommand();
                        // The job order is appended to the message in SQL with +, so the entry
                        // holds the fixed text followed by the new job order from the isemri box.
                        sqlCommand4.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Serigrafi_Stok Güncellendi. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
                        sqlCommand4.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                        sqlCommand4.Parameters.AddWithValue("@IsEmri", isemri.Text);
                        sqlCommand4.Connection = sqlConnection3;
                        if (sqlConnection3.State == ConnectionState.Closed)
                        {
                            sqlConnection3.Open();
                        }
                        sqlCommand4.ExecuteNonQuery();
                        sqlConnection3.Close();
                    }
                    catch (Exception)
                    {
                        // A stock failure is reported for this row only. The loop goes on to the
                        // next row, and this row's production values stay updated.
                        MessageBox.Show("Stok Güncellenirken Sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        SqlConnection sqlConnection3 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (sqlConnection3.State == ConnectionState.Open)
                        {
                            sqlConnection3.Close();
                        }
                        SqlCommand sqlCommand4 = new SqlCommand();
                        sqlCommand4.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Serigrafi_Stok güncellenirken sorun oluştu. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
                        sqlCommand4.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                        sqlCommand4.Parameters.AddWithValue("@IsEmri", isemri.Text);
                        sqlCommand4.Connection = sqlConnection3;
                        if (sqlConnection3.State == ConnectionState.Closed)
                        {
                            sqlConnection3.Open();
                        }
                        sqlCommand4.ExecuteNonQuery();
                        sqlConnection3.Close();
                    }
                }
                // The reload shows only today's production rows, newest ID first. Tarih must be
                // later than today's date at midnight and earlier than tomorrow's, so a row
                // stamped exactly at today's midnight is left out. RIGHT JOIN keeps production
                // rows with no matching IsEmri record, with UrunKodu null.
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("SELECT Serigrafi_Uretim.Kullanici,Serigrafi_Uretim.ID,Serigrafi_Uretim.Tarih,Serigrafi_Uretim.IsEmri, IsEmri.UrunKodu, Serigrafi_Uretim.BaskiRengi, Serigrafi_Uretim.BaskiKalinlik,Serigrafi_Uretim.BoyaPartiNO,Serigrafi_Uretim.Uretim_Adedi,Serigrafi_Uretim.Fire_Adedi,Serigrafi_Uretim.Fire_Kodu,Serigrafi_Uretim.UretimM2,Serigrafi_Uretim.FireM2 FROM IsEmri RIGHT JOIN Serigrafi_Uretim ON IsEmri.IsEmri = Serigrafi_Uretim.IsEmri WHERE Serigrafi_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Serigrafi_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", sqlConnection);
                DataSet dataSet = new DataSet();
                // Fill opens the closed connection itself and closes it again when it finishes.
                sqlDataAdapter.Fill(dataSet, "Serigrafi_Uretim");
                dataGridView1.DataSource = dataSet.Tables["Serigrafi_Uretim"];
                sqlConnection.Close();
                // Stopping at Count - 1 leaves the last grid row unstyled. When the grid allows
                // adding rows, that row is the blank new-record row.
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {
                    // DoEvents lets the form process pending messages between rows while a long
                    // grid is restyled.
                    Application.DoEvents();
                    // A fresh style for each row clears any earlier colouring. A row with
                    // Fire_Adedi 2 turns red; a row with 0 gets the default style.
                    DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
                    if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                    {
                        dataGridViewCellStyle.BackColor = Color.Red;
                    }
                    dataGridView1.Rows[i].DefaultCellStyle = dataGridViewCellStyle;
                }
                // The stock grid lists every stock row, with no date filter, joined to IsEmri for
                // the product code.
                SqlDataAdapter sqlDataAdapter2 = new SqlDataAdapter("SELECT Serigrafi_Stok.Kullanici,Serigrafi_Stok.Tarih,Serigrafi_Stok.IsEmri,IsEmri.UrunKodu,Serigrafi_Stok.Adet FROM IsEmri RIGHT JOIN Serigrafi_Stok ON IsEmri.IsEmri = Serigrafi_Stok.IsEmri", sqlConnection);
                DataSet dataSet2 = new DataSet();
                // Opened explicitly here, so Fill leaves it open and the Close below ends it.
                sqlConnection.Open();
                sqlDataAdapter2.Fill(dataSet2, "Serigrafi_Stok");
                dataGridView4.DataSource = dataSet2.Tables["Serigrafi_Stok"];
                sqlConnection.Close();
            }
            else if (!AnaForm.activeadmin)
            {
                // ShowDialog blocks until the permission form closes. The result is read from the
                // static AnaForm.IsConfirmed, not from the dialog's return value.
                PermissionForm permissionForm = new PermissionForm();
                permissionForm.ShowDialog();
                // If confirmation is not given, nothing is updated, logged or reloaded.
                if (AnaForm.IsConfirmed)
                {
                    // From here the steps mirror the admin branch, with sqlConnection4 as the
                    // shared connection.
                    SqlConnection sqlConnection4 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                    foreach (DataGridViewRow selectedRow2 in dataGridView1.SelectedRows)
                    {
                        // As in the admin branch, Cells[1] holds the ID because of the reload
                        // query's column order.
                        int num2 = Convert.ToInt32(selectedRow2.Cells[1].Value);
                        bool updated = false;
                        // This guards the case where an earlier row's throwing ExecuteNonQuery
                        // left the connection open.
                        if (sqlConnection4.State == ConnectionState.Closed)
                        {
                            sqlConnection4.Open();
                        }
                        try
                        {
                            SqlCommand sqlCommand5 = new SqlCommand();
                            sqlCommand5.CommandText = "UPDATE Serigrafi_Uretim SET Guncellenme_Tarihi=convert(varchar, getdate(), 113), Kullanici=@Kullanici ,IsEmri=@IsEmri, BaskiKalinlik=@BaskiKalinlik, BoyaPartiNO=@BoyaPartiNO, Uretim_Adedi=@Uretim_Adedi, Fire_Adedi=@Fire_Adedi, Fire_Kodu=@Fire_Kodu WHERE ID=" + num2;
                            sqlCommand5.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                            sqlCommand5.Parameters.AddWithValue("@IsEmri", isemri.Text);
                            sqlCommand5.Parameters.AddWithValue("@BaskiKalinlik", Baskikalinligi.Text);
                            sqlCommand5.Parameters.AddWithValue("@BoyaPartiNO", Boyapartino.Text);
                            sqlCommand5.Parameters.AddWithValue("@Uretim_Adedi", uretimadedi.Text);
                            sqlCommand5.Parameters.AddWithValue("@Fire_Adedi", fireadedi.Text);
                            sqlCommand5.Parameters.AddWithValue("@Fire_Kodu", firekodu.Text);
                            sqlCommand5.Connection = sqlConnection4;
                            sqlCommand5.ExecuteNonQuery();
                            // Set before logging, so a log failure still lets the stock update run
                            // even though the error box is shown.
                            updated = true;
                            sqlConnection4.Close();
                            MessageBox.Show("Updated with Admin Authentication", "Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            SqlConnection sqlConnection5 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (sqlConnection5.State == ConnectionState.Open)
                            {
                                sqlConnection5.Close();
                            }
                            SqlCommand sqlCommand6 = new SqlCommand();
                            // Unlike the admin branch's production entry, this one appends the new
                            // job order to the log text.
                            sqlCommand6.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Admin Authentication ile Serigrafi_Uretim güncellendi. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
                            sqlCommand6.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                            sqlCommand6.Parameters.AddWithValue("@IsEmri", isemri.Text);
                            sqlCommand6.Connection = sqlConnection5;
                            if (sqlConnection5.State == ConnectionState.Closed)
                            {
                                sqlConnection5.Open();
                            }
                            sqlCommand6.ExecuteNonQuery();
                            sqlConnection5.Close();
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Veri Güncellenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            SqlConnection sqlConnection5 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (sqlConnection5.State == ConnectionState.Open)
                            {
                                sqlConnection5.Close();
                            }
                            SqlCommand sqlCommand6 = new SqlCommand();
                            // The failure entry records the job order from the isemri box, which
                            // is the value that was being written.
                            sqlCommand6.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Admin Authentication ile Serigrafi_Uretim güncellenirken sorun oluştu. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
                            sqlCommand6.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                            sqlCommand6.Parameters.AddWithValue("@IsEmri", isemri.Text);
                            sqlCommand6.Connection = sqlConnection5;
                            if (sqlConnection5.State == ConnectionState.Closed)
                            {
                                sqlConnection5.Open();
                            }
                            sqlCommand6.ExecuteNonQuery();
                            sqlConnection5.Close();
                        }
                        if (!updated)
                        {
                            continue;
                        }
                        // The same old-key lookup as in the admin branch: Cells[3] holds the job
                        // order loaded into the grid before the edit.
                        string text2 = Convert.ToString(selectedRow2.Cells[3].Value);
                        if (sqlConnection4.State == ConnectionState.Closed)
                        {
                            sqlConnection4.Open();
                        }
                        try
                        {
                            SqlCommand sqlCommand7 = new SqlCommand();
                            // All stock rows keyed by the old job order take the new job order,
                            // and their Adet is replaced by uretimadedi.
                            sqlCommand7.CommandText = "UPDATE Serigrafi_Stok SET IsEmri=@IsEmri, Adet=@Adet WHERE IsEmri=@EskiIsEmri";
                            sqlCommand7.Parameters.AddWithValue("@IsEmri", isemri.Text);
                            sqlCommand7.Parameters.AddWithValue("@Adet", uretimadedi.Text);
                            sqlCommand7.Parameters.AddWithValue("@EskiIsEmri", text2);
                            sqlCommand7.Connection = sqlConnection4;
                            sqlCommand7.ExecuteNonQuery();
                            sqlConnection4.Close();
                            SqlConnection sqlConnection6 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (sqlConnection6.State == ConnectionState.Open)
                            {
                                sqlConnection6.Close();
                            }
                            SqlCommand sqlCommand8 = new SqlCommand();
                            sqlCommand8.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Serigrafi_Stok güncellendi. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
                            sqlCommand8.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                            sqlCommand8.Parameters.AddWithValue("@IsEmri", isemri.Text);
                            sqlCommand8.Connection = sqlConnection6;
                            if (sqlConnection6.State == ConnectionState.Closed)
                            {
                                sqlConnection6.Open();
                            }
                            sqlCommand8.ExecuteNonQuery();
                            sqlConnection6.Close();
                        }
                        catch (Exception)
                        {
                            // The loop continues with the next row after this error; the
                            // production row already holds its new values.
                            MessageBox.Show("Stok Güncellenirken sorun oluştu", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            SqlConnection sqlConnection6 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (sqlConnection6.State == ConnectionState.Open)
                            {
                                sqlConnection6.Close();
                            }
                            SqlCommand sqlCommand8 = new SqlCommand();
                            sqlCommand8.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Serigrafi_Stok güncellenirken sorun oluştu. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
                            sqlCommand8.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                            sqlCommand8.Parameters.AddWithValue("@IsEmri", isemri.Text);
                            sqlCommand8.Connection = sqlConnection6;
                            if (sqlConnection6.State == ConnectionState.Closed)
                            {
                                sqlConnection6.Open();
                            }
                            sqlCommand8.ExecuteNonQuery();
                            sqlConnection6.Close();
                        }
                    }
                    // Same query as the admin reload: today's production rows only, newest ID
                    // first, with UrunKodu null where IsEmri has no match.
                    SqlDataAdapter sqlDataAdapter3 = new SqlDataAdapter("SELECT Serigrafi_Uretim.Kullanici,Serigrafi_Uretim.ID,Serigrafi_Uretim.Tarih,Serigrafi_Uretim.IsEmri, IsEmri.UrunKodu, Serigrafi_Uretim.BaskiRengi, Serigrafi_Uretim.BaskiKalinlik,Serigrafi_Uretim.BoyaPartiNO,Serigrafi_Uretim.Uretim_Adedi,Serigrafi_Uretim.Fire_Adedi,Serigrafi_Uretim.Fire_Kodu,Serigrafi_Uretim.UretimM2,Serigrafi_Uretim.FireM2 FROM IsEmri RIGHT JOIN Serigrafi_Uretim ON IsEmri.IsEmri = Serigrafi_Uretim.IsEmri WHERE Serigrafi_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Serigrafi_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", sqlConnection4);
                    DataSet dataSet3 = new DataSet();
                    // Fill opens and closes the closed connection on its own.
                    sqlDataAdapter3.Fill(dataSet3, "Serigrafi_Uretim");
                    dataGridView1.DataSource = dataSet3.Tables["Serigrafi_Uretim"];
                    sqlConnection4.Close();
                    // As above, the last grid row is skipped and each other row gets a new style,
                    // red when Fire_Adedi is at least 1.
                    for (int j = 0; j < dataGridView1.Rows.Count - 1; j++)
                    {
                        Application.DoEvents();
                        DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
                        if (Convert.ToInt32(dataGridView1.Rows[j].Cells["Fire_Adedi"].Value) >= 1)
                        {
                            dataGridViewCellStyle2.BackColor = Color.Red;
                        }
                        dataGridView1.Rows[j].DefaultCellStyle = dataGridViewCellStyle2;
                    }
                    SqlDataAdapter sqlDataAdapter4 = new SqlDataAdapter("SELECT Serigrafi_Stok.Kullanici,Serigrafi_Stok.Tarih,Serigrafi_Stok.IsEmri,IsEmri.UrunKodu,Serigrafi_Stok.Adet FROM IsEmri RIGHT JOIN Serigrafi_Stok ON IsEmri.IsEmri = Serigrafi_Stok.IsEmri", sqlConnection4);
                    DataSet dataSet4 = new DataSet();
                    // Opened explicitly, so the connection stays open through Fill until the Close
                    // that follows.
                    sqlConnection4.Open();
                    sqlDataAdapter4.Fill(dataSet4, "Serigrafi_Stok");
                    dataGridView4.DataSource = dataSet4.Tables["Serigrafi_Stok"];
                    sqlConnection4.Close();
                }
            }
        }
    }
}
