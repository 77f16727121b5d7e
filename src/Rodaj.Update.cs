/*
 * Pushes the values in the form's input fields onto every selected row of the production grid,
 * copies the change into the stock table, and records each outcome in a log table. The button
 * handler is the entry point. An active admin session goes straight to the update loop; otherwise
 * a permission dialog must confirm first, and then the same loop runs. For each row, the
 * production update must succeed before the stock update is tried, and every success or failure
 * writes one log row over its own short-lived connection. Both grids are then reloaded from the
 * database so they show what the server stored.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class Rodaj : Form
    {
        /// <summary>
        /// The two branches run the same steps. They differ only in how permission is obtained, in
        /// the message box text and in the wording of the log entries. With no rows selected, the
        /// loop body never runs, but both grids are still reloaded.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // AnaForm.activeadmin is shared static state. When it is set, no dialog is shown and
            // the updates start at once.
            if (AnaForm.activeadmin)
            {
                // One connection serves every row's production and stock updates and the final
                // grid reloads. It is opened and closed many times rather than held open. The
                // server name and credentials come from static fields on AnaForm.
                SqlConnection sqlConnection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                // Each selected row receives the same values from the form's text fields.
                // Selecting three rows writes identical IsEmri, CamTarafi and counts to all three;
                // only the ID in the WHERE clause differs.
                foreach (DataGridViewRow selectedRow in dataGridView1.SelectedRows)
                {
                    // In the reload query below, column 1 is ID and column 3 is IsEmri. This
                    // conversion sits outside the try blocks, so a value that cannot be converted
                    // to an int ends the handler before anything is logged for that row.
                    int iD = Convert.ToInt32(selectedRow.Cells[1].Value);
                    // The flag is reset for each row. It gates the stock update, so stock is only
                    // touched after this row's production update ran.
                    bool updated = false;
                    // This state check matters because a failed update below skips its Close and
                    // leaves the connection open. Calling Open on an already open SqlConnection
                    // throws.
                    if (sqlConnection.State == ConnectionState.Closed)
                    {
                        sqlConnection.Open();
                    }
                    // A failure here is reported and logged, and the stock update below is skipped
                    // for the same row.
                    try
                    {
                        SqlCommand sqlCommand = new SqlCommand();
                        // Guncellenme_Tarihi is set from the server's getdate(), formatted as text
                        // with style 113, so the client clock plays no part. The form values are
                        // sent as parameters, and the integer ID is appended to the command text.
                        sqlCommand.CommandText = "UPDATE Rodaj_Uretim SET Guncellenme_Tarihi=convert(varchar, getdate(), 113), Kullanici=@Kullanici ,IsEmri=@IsEmri,CamTarafi=@CamTarafi, RodajTipi=@RodajTipi, Uretim_Adedi=@UretimAdedi, Fire_Adedi=@FireAdedi, Fire_Kodu=@FireKodu WHERE ID=" + iD;
                        // A null kullanici is sent as an empty string, since a parameter whose
                        // value is null counts as not supplied when the command runs.
                        sqlCommand.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                        sqlCommand.Parameters.AddWithValue("@IsEmri", isemri.Text);
                        sqlCommand.Parameters.AddWithValue("@CamTarafi", Camtarafi.Text);
                        sqlCommand.Parameters.AddWithValue("@RodajTipi", RodajTipi.Text);
                        // The counts are sent as the raw text of the boxes, typed as nvarchar by
                        // AddWithValue. If the server cannot convert that text to the column's
                        // type, ExecuteNonQuery throws and the catch below logs a failure.
                        sqlCommand.Parameters.AddWithValue("@UretimAdedi", uretimadedi.Text);
                        sqlCommand.Parameters.AddWithValue("@FireAdedi", fireadedi.Text);
                        sqlCommand.Parameters.AddWithValue("@FireKodu", firekodu.Text);
                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.ExecuteNonQuery();
                        // The flag is set before the success message and the log insert. If either
                        // of those throws, the catch still writes a failure entry, but the stock
                        // update for this row goes ahead.
                        updated = true;
                        sqlConnection.Close();
                        // One message box appears for each updated row, so a multi-row selection
                        // shows it once per row.
                        MessageBox.Show("Updated with Admin Login", "Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // The catalog named here differs from the target table. The insert names
                        // [Mirotec Glass Factory] in full, so the log row lands there either way.
                        SqlConnection sqlConnection2 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (sqlConnection2.State == ConnectionState.Open)
                        {
                            sqlConnection2.Close();
                        }
                        SqlCommand sqlCommand2 = new SqlCommand();
                        // The log text is fixed here, and only the user name is a parameter. Tarih
                        // is again the server time formatted with style 113.
                        sqlCommand2.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Rodaj_Uretimde Admin Login ile veri güncellendi.',convert(varchar, getdate(), 113))";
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
                        // The failure log uses a connection of its own, so it does not depend on
                        // the state of the connection the failed update used. If this insert also
                        // throws, the exception leaves the handler.
                        MessageBox.Show("Veri güncellenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        SqlConnection sqlConnection3 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (sqlConnection3.State == ConnectionState.Open)
                        {
                            sqlConnection3.Close();
                        }
                        SqlCommand sqlCommand3 = new SqlCommand();
                        sqlCommand3.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Rodaj_Uretimde Admin Login ile veri güncellenirken sorun oluştu.',convert(varchar, getdate(), 113))";
                        sqlCommand3.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                        sqlCommand3.Connection = sqlConnection3;
                        if (sqlConnection3.State == ConnectionState.Closed)
                        {
                            sqlConnection3.Open();
                        }
                        sqlCommand3.ExecuteNonQuery();
                        sqlConnection3.Close();
                    }
                    // For such a row the stock log is skipped too, so the log holds only the
                    // production failure. The next selected row starts with a fresh flag.
                    if (!updated) continue;
                    // Cell 3 still holds the IsEmri loaded before this click, because the grid is
                    // not reloaded until after the loop. That old value is the key for finding the
                    // stock rows, since the new IsEmri may differ. A DBNull cell converts to an
                    // empty string.
                    string value = Convert.ToString(selectedRow.Cells[3].Value);
                    // The production update closed the connection, so it is reopened here.
                    if (sqlConnection.State == ConnectionState.Closed)
                    {
                        sqlConnection.Open();
                    }
                    try
                    {
                        SqlCommand sqlCommand4 = new SqlCommand();
                        // The WHERE clause matches the old IsEmri, so every stock row with that
                        // value is rewritten. If none match, nothing changes and no exception is
                        // raised, so the success log below is still written. Adet takes the
                        // production count from uretimadedi.
                        sqlCommand4.CommandText = "UPDATE Rodaj_Stok SET IsEmri=@IsEmri, CamTarafi=@CamTarafi, Adet=@Adet WHERE IsEmri=@EskiIsEmri";
                        sqlCommand4.Parameters.AddWithValue("@IsEmri", isemri.Text);
                        sqlCommand4.Parameters.AddWithValue("@CamTarafi", Camtarafi.Text);
                        sqlCommand4.Parameters.AddWithValue("@Adet", uretimadedi.Text);
                        sqlCommand4.Parameters.AddWithValue("@EskiIsEmri", value ?? string.Empty);
                        sqlCommand4.Connection = sqlConnection;
                        sqlCommand4.ExecuteNonQuery();
                        // The shared connection is closed before logging because the log insert
                        // runs over a separate connection.
                        sqlConnection.Close();
                        SqlConnection sqlConnection4 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (sqlConnection4.State == ConnectionState.Open)
                        {
                            sqlConnection4.Close();
                        }
                        SqlCommand sqlCommand5 = new SqlCommand();
                        // Unlike the production log in this branch, this entry appends the new
                        // IsEmri to the fixed text on the server side.
                        sqlCommand5.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Rodaj_Stok Güncellendi. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
                        sqlCommand5.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                        sqlCommand5.Parameters.AddWithValue("@IsEmri", isemri.Text);
                        sqlCommand5.Connection = sqlConnection4;
                        if (sqlConnection4.State == ConnectionState.Closed)
                        {
                            sqlConnection4.Open();
                        }
                        sqlCommand5.ExecuteNonQuery();
                        sqlConnection4.Close();
                    }
                    catch (Exception)
                    {
                        // Stock failures are reported and logged the same way as production
                        // failures, naming the new IsEmri. The production change already written
                        // for this row is not undone.
                        MessageBox.Show("Stok Güncellenirken hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        SqlConnection sqlConnection5 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (sqlConnection5.State == ConnectionState.Open)
                        {
                            sqlConnection5.Close();
                        }
                        SqlCommand sqlCommand6 = new SqlCommand();
                        sqlCommand6.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Rodaj_Stok güncellenirken sorun oluştu. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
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
                }
                // Reloads only today's production rows. Tarih must lie strictly between today and
                // tomorrow, both converted to DATE with no time part. For a click at 14:30, the
                // window runs from that day's midnight to the next midnight, excluding both ends.
                // The RIGHT JOIN keeps production rows with no matching IsEmri entry, leaving
                // UrunKodu null. The highest IDs come first.
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("SELECT Rodaj_Uretim.Kullanici,Rodaj_Uretim.ID,Rodaj_Uretim.Tarih,Rodaj_Uretim.IsEmri, IsEmri.UrunKodu, Rodaj_Uretim.CamTarafi, Rodaj_Uretim.RodajTipi,Rodaj_Uretim.Uretim_Adedi,Rodaj_Uretim.Fire_Adedi,Rodaj_Uretim.Fire_Kodu,Rodaj_Uretim.UretimM2,Rodaj_Uretim.FireM2 FROM IsEmri RIGHT JOIN Rodaj_Uretim ON IsEmri.IsEmri = Rodaj_Uretim.IsEmri WHERE Rodaj_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Rodaj_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", sqlConnection);
                DataSet dataSet = new DataSet();
                if (sqlConnection.State == ConnectionState.Closed)
                {
                    sqlConnection.Open();
                }
                // Fill is handed an already open connection, so it leaves the connection open, and
                // the Close below is needed.
                sqlDataAdapter.Fill(dataSet, "Rodaj_Uretim");
                // The grid rebuilds its rows from the new table, so row colors are applied afresh
                // by the loop that follows.
                dataGridView1.DataSource = dataSet.Tables["Rodaj_Uretim"];
                sqlConnection.Close();
                // The loop stops at Rows.Count - 1, so the grid's last row is never styled. When
                // the grid allows adding rows, that last row is the empty new-row line.
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {
                    // DoEvents lets the window process pending messages between rows, so the form
                    // keeps repainting during a long loop.
                    Application.DoEvents();
                    // Each row gets a fresh style, so a row with a count below 1 gets the default
                    // background back. For example, Fire_Adedi 0 leaves the row plain, while 2
                    // turns it red.
                    DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
                    // The cell is read by column name, so this depends on the reload query
                    // returning a column named Fire_Adedi.
                    if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                    {
                        dataGridViewCellStyle.BackColor = Color.Red;
                    }
                    dataGridView1.Rows[i].DefaultCellStyle = dataGridViewCellStyle;
                }
                // Stock is reloaded in full, with no date filter. The RIGHT JOIN keeps stock rows
                // whose IsEmri has no match in the IsEmri table.
                SqlDataAdapter sqlDataAdapter2 = new SqlDataAdapter("SELECT Rodaj_Stok.Kullanici,Rodaj_Stok.Tarih,Rodaj_Stok.IsEmri, IsEmri.UrunKodu, Rodaj_Stok.CamTarafi, Rodaj_Stok.Adet FROM IsEmri RIGHT JOIN Rodaj_Stok ON IsEmri.IsEmri = Rodaj_Stok.IsEmri", sqlConnection);
                DataSet dataSet2 = new DataSet();
                // The connection was closed just above, so this Open needs no state check.
                sqlConnection.Open();
                sqlDataAdapter2.Fill(dataSet2, "Rodaj_Stok");
                dataGridView4.DataSource = dataSet2.Tables["Rodaj_Stok"];
                sqlConnection.Close();
            }
            else if (!AnaForm.activeadmin)
            {
                // ShowDialog blocks until the permission form closes. The handler then reads
                // AnaForm.IsConfirmed as the result.
                PermissionForm permissionForm = new PermissionForm();
                permissionForm.ShowDialog();
                // When the flag is not set, the handler ends without touching the database or the
                // grids.
                if (AnaForm.IsConfirmed)
                {
                    // As in the admin branch, one reused connection carries the row updates and
                    // the final reloads.
                    SqlConnection sqlConnection6 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                    foreach (DataGridViewRow selectedRow2 in dataGridView1.SelectedRows)
                    {
                        // The ID comes from cell 1 and, later, the old IsEmri from cell 3, the
                        // same as in the admin branch.
                        int iD2 = Convert.ToInt32(selectedRow2.Cells[1].Value);
                        bool updated = false;
                        // A failed production update in an earlier pass leaves this connection
                        // open, so the state check prevents a second Open.
                        if (sqlConnection6.State == ConnectionState.Closed)
                        {
                            sqlConnection6.Open();
                        }
                        try
                        {
                            SqlCommand sqlCommand7 = new SqlCommand();
                            sqlCommand7.CommandText = "UPDATE Rodaj_Uretim SET Guncellenme_Tarihi=convert(varchar, getdate(), 113), Kullanici=@Kullanici ,IsEmri=@IsEmri,CamTarafi=@CamTarafi, RodajTipi=@RodajTipi, Uretim_Adedi=@UretimAdedi, Fire_Adedi=@FireAdedi, Fire_Kodu=@FireKodu WHERE ID=" + iD2;
                            sqlCommand7.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                            sqlCommand7.Parameters.AddWithValue("@IsEmri", isemri.Text);
                            sqlCommand7.Parameters.AddWithValue("@CamTarafi", Camtarafi.Text);
                            sqlCommand7.Parameters.AddWithValue("@RodajTipi", RodajTipi.Text);
                            sqlCommand7.Parameters.AddWithValue("@UretimAdedi", uretimadedi.Text);
                            sqlCommand7.Parameters.AddWithValue("@FireAdedi", fireadedi.Text);
                            sqlCommand7.Parameters.AddWithValue("@FireKodu", firekodu.Text);
                            sqlCommand7.Connection = sqlConnection6;
                            sqlCommand7.ExecuteNonQuery();
                            // The flag is set before the message and log insert. A failure in
                            // those still logs an error entry but lets the stock update run.
                            updated = true;
                            sqlConnection6.Close();
                            MessageBox.Show("Updated with Admin Authentication", "Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            SqlConnection sqlConnection7 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (sqlConnection7.State == ConnectionState.Open)
                            {
                                sqlConnection7.Close();
                            }
                            SqlCommand sqlCommand8 = new SqlCommand();
                            // Log entries in this branch carry the new IsEmri from the form,
                            // appended to the fixed text on the server.
                            sqlCommand8.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Admin Authentication ile Rodaj_Uretim güncellendi. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
                            sqlCommand8.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                            sqlCommand8.Parameters.AddWithValue("@IsEmri", isemri.Text);
                            sqlCommand8.Connection = sqlConnection7;
                            if (sqlConnection7.State == ConnectionState.Closed)
                            {
                                sqlConnection7.Open();
                            }
                            sqlCommand8.ExecuteNonQuery();
                            sqlConnection7.Close();
                        }
                        catch (Exception)
                        {
                            // Failures here are shown, then logged over a separate connection,
                            // naming the new IsEmri.
                            MessageBox.Show("Veri Güncellenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            SqlConnection sqlConnection8 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (sqlConnection8.State == ConnectionState.Open)
                            {
                                sqlConnection8.Close();
                            }
                            SqlCommand sqlCommand9 = new SqlCommand();
                            sqlCommand9.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Admin Authentication ile Rodaj_Uretim güncellenirken sorun oluştu. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
                            sqlCommand9.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                            sqlCommand9.Parameters.AddWithValue("@IsEmri", isemri.Text);
                            sqlCommand9.Connection = sqlConnection8;
                            if (sqlConnection8.State == ConnectionState.Closed)
                            {
                                sqlConnection8.Open();
                            }
                            sqlCommand9.ExecuteNonQuery();
                            sqlConnection8.Close();
                        }
                        // Stock is only touched for rows whose production update set the flag.
                        // Failed rows stop after their failure log.
                        if (!updated) continue;
                        // This key is read before the stock update and is not refreshed by the
                        // production update, so it matches the stock rows as they were.
                        string value2 = Convert.ToString(selectedRow2.Cells[3].Value);
                        if (sqlConnection6.State == ConnectionState.Closed)
                        {
                            sqlConnection6.Open();
                        }
                        try
                        {
                            SqlCommand sqlCommand10 = new SqlCommand();
                            // All stock rows keyed by the old IsEmri take the new IsEmri,
                            // CamTarafi and the production count. No matching rows is not an error
                            // here either.
                            sqlCommand10.CommandText = "UPDATE Rodaj_Stok SET IsEmri=@IsEmri, CamTarafi=@CamTarafi, Adet=@Adet WHERE IsEmri=@EskiIsEmri";
                            sqlCommand10.Parameters.AddWithValue("@IsEmri", isemri.Text);
                            sqlCommand10.Parameters.AddWithValue("@CamTarafi", Camtarafi.Text);
                            sqlCommand10.Parameters.AddWithValue("@Adet", uretimadedi.Text);
                            sqlCommand10.Parameters.AddWithValue("@EskiIsEmri", value2 ?? string.Empty);
                            sqlCommand10.Connection = sqlConnection6;
                            sqlCommand10.ExecuteNonQuery();
                            sqlConnection6.Close();
                            SqlConnection sqlConnection9 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (sqlConnection9.State == ConnectionState.Open)
                            {
                                sqlConnection9.Close();
                            }
                            SqlCommand sqlCommand11 = new SqlCommand();
                            // The success entry is written even when the WHERE clause matched no
                            // stock rows.
                            sqlCommand11.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Rodaj_Stok güncellendi. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
                            sqlCommand11.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                            sqlCommand11.Parameters.AddWithValue("@IsEmri", isemri.Text);
                            sqlCommand11.Connection = sqlConnection9;
                            if (sqlConnection9.State == ConnectionState.Closed)
                            {
                                sqlConnection9.Open();
                            }
                            sqlCommand11.ExecuteNonQuery();
                            sqlConnection9.Close();
                        }
                        catch (Exception)
                        {
                            // The production change already written for this row stays in place
                            // when the stock update fails.
                            MessageBox.Show("Stok Güncellenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            SqlConnection sqlConnection10 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (sqlConnection10.State == ConnectionState.Open)
                            {
                                sqlConnection10.Close();
                            }
                            SqlCommand sqlCommand12 = new SqlCommand();
                            sqlCommand12.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Rodaj_Stok güncellenirken sorun oluştu. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
                            sqlCommand12.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                            sqlCommand12.Parameters.AddWithValue("@IsEmri", isemri.Text);
                            sqlCommand12.Connection = sqlConnection10;
                            if (sqlConnection10.State == ConnectionState.Closed)
                            {
                                sqlConnection10.Open();
                            }
                            sqlCommand12.ExecuteNonQuery();
                            sqlConnection10.Close();
                        }
                    }
                    // The same today-only reload and red marking as the admin branch, run over
                    // this branch's connection.
                    SqlDataAdapter sqlDataAdapter3 = new SqlDataAdapter("SELECT Rodaj_Uretim.Kullanici,Rodaj_Uretim.ID,Rodaj_Uretim.Tarih,Rodaj_Uretim.IsEmri, IsEmri.UrunKodu, Rodaj_Uretim.CamTarafi, Rodaj_Uretim.RodajTipi,Rodaj_Uretim.Uretim_Adedi,Rodaj_Uretim.Fire_Adedi,Rodaj_Uretim.Fire_Kodu,Rodaj_Uretim.UretimM2,Rodaj_Uretim.FireM2 FROM IsEmri RIGHT JOIN Rodaj_Uretim ON IsEmri.IsEmri = Rodaj_Uretim.IsEmri WHERE Rodaj_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Rodaj_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", sqlConnection6);
                    DataSet dataSet3 = new DataSet();
                    if (sqlConnection6.State == ConnectionState.Closed)
                    {
                        sqlConnection6.Open();
                    }
                    sqlDataAdapter3.Fill(dataSet3, "Rodaj_Uretim");
                    dataGridView1.DataSource = dataSet3.Tables["Rodaj_Uretim"];
                    sqlConnection6.Close();
                    // The last grid row is excluded from coloring, as in the admin branch.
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
                    // The full stock table is reloaded so the second grid shows the IsEmri and
                    // counts just written.
                    SqlDataAdapter sqlDataAdapter4 = new SqlDataAdapter("SELECT Rodaj_Stok.Kullanici,Rodaj_Stok.Tarih,Rodaj_Stok.IsEmri, IsEmri.UrunKodu, Rodaj_Stok.CamTarafi, Rodaj_Stok.Adet FROM IsEmri RIGHT JOIN Rodaj_Stok ON IsEmri.IsEmri = Rodaj_Stok.IsEmri", sqlConnection6);
                    DataSet dataSet4 = new DataSet();
                    // Closed by the previous reload, so Open succeeds without a state check.
                    sqlConnection6.Open();
                    sqlDataAdapter4.Fill(dataSet4, "Rodaj_Stok");
                    dataGridView4.DataSource = dataSet4.Tables["Rodaj_Stok"];
                    sqlConnection6.Close();
                }
            }
        }
    }
}
