/*
 * Edits the production rows selected in the grid and, for each one, the matching stock entry, then
 * reloads both grids. An admin session runs the edit at once; otherwise a permission dialog must
 * confirm it first. For each selected row the production update runs first, and the stock update
 * only follows if that succeeded. Each outcome, success or failure, is written as a log row
 * through a second connection. Both branches then rebind the production grid to today's rows,
 * colour the rows that have scrap in red, and rebind the stock grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Drawing.Imaging;
using System.Drawing.Printing;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class LoginForm : Form
    {
        /// <summary>
        /// Applies the values typed in the form's text boxes to every selected row, so selecting
        /// several rows writes identical values into all of them. One connection, con, serves the
        /// updates and the refresh queries; each log entry gets its own short-lived connection.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            // With an admin session active, the update runs without asking for confirmation.
            if (AnaForm.activeadmin)
            {
                // This connection is opened and closed several times per row, so every use checks
                // its State before opening it.
                SqlConnection con = new SqlConnection($"Data Source={AnaForm.DATABASENAME};Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='{AnaForm.DATABASEID}';Password='{AnaForm.DATABASEPW}'");
                // Rows are handled one after another. A failure on one row shows a message and
                // moves on to the next; it does not stop the loop.
                foreach (DataGridViewRow satir in dataGridView1.SelectedRows)
                {
                    // Column 1 holds ID when the grid is bound to the refresh query below, whose
                    // column order is Kullanici, ID, Tarih, IsEmri and so on.
                    int s = Convert.ToInt32(satir.Cells[1].Value);
                    // Stays false unless the production update's ExecuteNonQuery returns without
                    // throwing, and it decides whether the stock update runs.
                    bool guncellendi = false;
                    // If the previous row's command threw before con.Close(), the connection is
                    // still open. Calling Open on an open connection throws, so the check is
                    // needed.
                    if (con.State==ConnectionState.Closed)
                        con.Open();
                    try
                    {
                        SqlCommand cmd = new SqlCommand();
                        // The integer ID is added as text, and every edited field is a parameter.
                        // Guncellenme_Tarihi is stored as text in SQL Server style 113, which is
                        // day, month name, year, then time to the millisecond.
                        cmd.CommandText = "UPDATE Pvb_Uretim SET Kullanici=@Kullanici ,Guncellenme_Tarihi=convert(varchar, getdate(), 113), IsEmri=@IsEmri, PVB_En=@PVB_En,Renk_Bandi=@Renk_Bandi,PVB_PartiNO=@PVB_PartiNO,Cam_Tipi=@Cam_Tipi, Uretim_Adedi=@Uretim_Adedi, Fire_Adedi=@Fire_Adedi, Fire_Kodu=@Fire_Kodu WHERE ID=" + s.ToString();
                        // A null parameter value would count as a missing parameter, so an absent
                        // user name is sent as an empty string.
                        cmd.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                        // All field values are sent as strings, and the server converts them to
                        // the column types. A value it cannot convert makes ExecuteNonQuery throw,
                        // which leads to the catch below.
                        cmd.Parameters.AddWithValue("@IsEmri", isemri.Text);
                        cmd.Parameters.AddWithValue("@PVB_En", pvben.Text);
                        cmd.Parameters.AddWithValue("@Renk_Bandi", renkbandi.Text);
                        cmd.Parameters.AddWithValue("@PVB_PartiNO", pvbpartino.Text);
                        cmd.Parameters.AddWithValue("@Cam_Tipi", duzlamine.Text);
                        cmd.Parameters.AddWithValue("@Uretim_Adedi", uretimadedi.Text);
                        cmd.Parameters.AddWithValue("@Fire_Adedi", fireadedi.Text);
                        cmd.Parameters.AddWithValue("@Fire_Kodu", firekodu.Text);
                        cmd.Connection = con;
                        cmd.ExecuteNonQuery();
                        // Set only after the command returns, so an exception from ExecuteNonQuery
                        // leaves the flag false.
                        guncellendi = true;
                        con.Close();
                        // The confirmation box is shown once for each updated row, so selecting
                        // three rows shows it three times.
                        MessageBox.Show("Updated with Admin Login", "Table", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // The log connection opens a different catalog. The INSERT names its
                        // target with a three-part name, so the log row lands in LOGGER in the
                        // production catalog anyway.
                        using (SqlConnection connection = new SqlConnection($"Data Source={AnaForm.DATABASENAME};Initial Catalog=Yonerge;Integrated Security=false;User ID='{AnaForm.DATABASEID}';Password='{AnaForm.DATABASEPW}'"))
                        {
                            if (connection.State == ConnectionState.Open)
                                connection.Close();
                            SqlCommand command = new SqlCommand();
                            command.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Pvb_Uretimde Admin Login ile veri güncellendi.',convert(varchar, getdate(), 113))";
                            command.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                            command.Connection = connection;
                            if (connection.State == ConnectionState.Closed)
                                connection.Open();
                            command.ExecuteNonQuery();
                            connection.Close();
                        }


                    }
                    catch (Exception)
                    {
                        // A failed production update does not stop the loop, but the stock update
                        // for the same row is skipped.
                        MessageBox.Show("Veri Güncellenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Records the failed update in the same LOGGER table, using the same
                        // three-part name.
                        using (SqlConnection connection = new SqlConnection($"Data Source={AnaForm.DATABASENAME};Initial Catalog=Yonerge;Integrated Security=false;User ID='{AnaForm.DATABASEID}';Password='{AnaForm.DATABASEPW}'"))
                        {
                            if (connection.State == ConnectionState.Open)
                                connection.Close();
                            SqlCommand command = new SqlCommand();
                            command.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Pvb_Uretimde Admin Login ile veri güncellenirken sorun oluştu.',convert(varchar, getdate(), 113))";
                            command.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                            command.Connection = connection;
                            if (connection.State == ConnectionState.Closed)
                                connection.Open();
                            command.ExecuteNonQuery();
                            connection.Close();
                        }
                    }
                    // Skips the stock update for a row whose production update failed.
                    if (!guncellendi)
                        continue;
                    // Column 3 still holds the order number from before the edit, because the grid
                    // is not refreshed until every row is done. That old value is what finds the
                    // stock entry.
                    string isemri2 = Convert.ToString(satir.Cells[3].Value);
                    if (con.State == ConnectionState.Closed)
                        con.Open();
                    try
                    {
                        SqlCommand cmd3 = new SqlCommand();
                        // Every stock row carrying the old order number is moved to the new one.
                        // Adet is overwritten with the production count, not added to it. For
                        // example, old order A and new order B with count 40 sets every A row to B
                        // with Adet 40.
                        cmd3.CommandText = "UPDATE Pvb_Stok SET IsEmri=@IsEmri, Adet=@Adet WHERE IsEmri=@EskiIsEmri";
                        cmd3.Parameters.AddWithValue("@IsEmri", isemri.Text);
                        cmd3.Parameters.AddWithValue("@Adet", uretimadedi.Text);
                        cmd3.Parameters.AddWithValue("@EskiIsEmri", isemri2);
                        cmd3.Connection = con;
                        cmd3.ExecuteNonQuery();
                        con.Close();

                        using (SqlConnection connection = new SqlConnection($"Data Source={AnaForm.DATABASENAME};Initial Catalog=Yonerge;Integrated Security=false;User ID='{AnaForm.DATABASEID}';Password='{AnaForm.DATABASEPW}'"))
                        {
                            if (connection.State == ConnectionState.Open)
                                connection.Close();
                            SqlCommand command = new SqlCommand();
                            command.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Pvb_Stok Güncellendi. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
                            command.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                            command.Parameters.AddWithValue("@IsEmri", isemri.Text);
                            command.Connection = connection;
                            if (connection.State == ConnectionState.Closed)
                                connection.Open();
                            command.ExecuteNonQuery();
                            connection.Close();
                        }


                    }
                    catch (Exception)
                    {
                        // A stock failure is logged with the new order number taken from the form.
                        MessageBox.Show("Stok güncellenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        using (SqlConnection connection = new SqlConnection($"Data Source={AnaForm.DATABASENAME};Initial Catalog=Yonerge;Integrated Security=false;User ID='{AnaForm.DATABASEID}';Password='{AnaForm.DATABASEPW}'"))
                        {
                            if (connection.State == ConnectionState.Open)
                                connection.Close();
                            SqlCommand command = new SqlCommand();
                            command.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Pvb_Stok güncellenirken sorun oluştu. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
                            command.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                            command.Parameters.AddWithValue("@IsEmri", isemri.Text);
                            command.Connection = connection;
                            if (connection.State == ConnectionState.Closed)
                                connection.Open();
                            command.ExecuteNonQuery();
                            connection.Close();
                        }
                    }
                }

                // Shows only rows whose Tarih falls strictly after midnight today and before
                // midnight tomorrow on the server's clock. ORDER BY puts the newest ID first. The
                // RIGHT JOIN keeps production rows that have no matching order and leaves their
                // UrunKodu null.
                SqlDataAdapter da = new SqlDataAdapter("SELECT Pvb_Uretim.Kullanici,Pvb_Uretim.ID,Pvb_Uretim.Tarih,Pvb_Uretim.IsEmri, IsEmri.UrunKodu, Pvb_Uretim.PVB_En, Pvb_Uretim.Renk_Bandi,Pvb_Uretim.PVB_PartiNO,Pvb_Uretim.Cam_Tipi,Pvb_Uretim.Uretim_Adedi,Pvb_Uretim.Fire_Adedi,Pvb_Uretim.Fire_Kodu,Pvb_Uretim.UretimM2,Pvb_Uretim.FireM2 FROM IsEmri RIGHT JOIN Pvb_Uretim ON IsEmri.IsEmri = Pvb_Uretim.IsEmri WHERE Pvb_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Pvb_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", con);
                DataSet ds = new DataSet();
                // Fill opens con itself if it is closed, and leaves it as it found it. The Close
                // that follows ends the connection either way.
                da.Fill(ds, "Pvb_Uretim");
                dataGridView1.DataSource = ds.Tables["Pvb_Uretim"];
                con.Close();
                // Stops one row short of Rows.Count; when the grid allows adding rows, that last
                // row is the empty new-row entry.
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {
                    // Lets the window process pending messages between rows, so the form keeps
                    // repainting while large grids are styled.
                    Application.DoEvents();
                    System.Windows.Forms.DataGridViewCellStyle style2 = new System.Windows.Forms.DataGridViewCellStyle();
                    // Any scrap count of 1 or more turns the row red. For example, Fire_Adedi 2 is
                    // red and 0 keeps the default. A null value converts to 0; a DBNull makes the
                    // conversion throw.
                    if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                    {
                        style2.BackColor = Color.Red;
                    }
                    // Every row gets a fresh style, which also clears red left over from an
                    // earlier binding.
                    dataGridView1.Rows[i].DefaultCellStyle = style2;
                }
                // The stock view has no date filter and lists every stock row, again keeping those
                // with no matching order.
                SqlDataAdapter da4 = new SqlDataAdapter("SELECT Pvb_Stok.Kullanici,Pvb_Stok.Tarih,Pvb_Stok.IsEmri,IsEmri.UrunKodu,Pvb_Stok.Adet FROM IsEmri RIGHT JOIN Pvb_Stok ON IsEmri.IsEmri = Pvb_Stok.IsEmri", con);
                DataSet ds4 = new DataSet();
                // The connection is opened explicitly here, after the earlier Close, and closed
                // once the fill is done.
                con.Open();
                da4.Fill(ds4, "Pvb_Stok");
                dataGridView4.DataSource = ds4.Tables["Pvb_Stok"];
                con.Close();
            }
            else if (!AnaForm.activeadmin)
            {
                // ShowDialog blocks until the permission form closes. The result is read from
                // AnaForm.IsConfirmed, not from the dialog's return value.
                PermissionForm auth = new PermissionForm();
                auth.ShowDialog();
                // If the dialog left IsConfirmed false, the handler ends without touching the
                // database or the grids.
                if (AnaForm.IsConfirmed)
                {
                    // From here the steps match the admin branch: a shared connection, a
                    // production update per row, then a conditional stock update.
                    SqlConnection con = new SqlConnection($"Data Source={AnaForm.DATABASENAME};Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='{AnaForm.DATABASEID}';Password='{AnaForm.DATABASEPW}'");
                    foreach (DataGridViewRow satir in dataGridView1.SelectedRows)
                    {
                        // Reads ID from column 1, the same column mapping as in the admin branch.
                        int s = Convert.ToInt32(satir.Cells[1].Value);
                        bool guncellendi = false;
                        if (con.State == ConnectionState.Closed)
                            con.Open();
                        try
                        {
                            SqlCommand cmd = new SqlCommand();
                            // The same UPDATE as the admin branch; only the log texts and message
                            // boxes differ.
                            cmd.CommandText = "UPDATE Pvb_Uretim SET Kullanici=@Kullanici ,Guncellenme_Tarihi=convert(varchar, getdate(), 113), IsEmri=@IsEmri, PVB_En=@PVB_En,Renk_Bandi=@Renk_Bandi,PVB_PartiNO=@PVB_PartiNO,Cam_Tipi=@Cam_Tipi, Uretim_Adedi=@Uretim_Adedi, Fire_Adedi=@Fire_Adedi, Fire_Kodu=@Fire_Kodu WHERE ID=" + s.ToString();
                            cmd.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                            cmd.Parameters.AddWithValue("@IsEmri", isemri.Text);
                            cmd.Parameters.AddWithValue("@PVB_En", pvben.Text);
                            cmd.Parameters.AddWithValue("@Renk_Bandi", renkbandi.Text);
                            cmd.Parameters.AddWithValue("@PVB_PartiNO", pvbpartino.Text);
                            cmd.Parameters.AddWithValue("@Cam_Tipi", duzlamine.Text);
                            cmd.Parameters.AddWithValue("@Uretim_Adedi", uretimadedi.Text);
                            cmd.Parameters.AddWithValue("@Fire_Adedi", fireadedi.Text);
                            cmd.Parameters.AddWithValue("@Fire_Kodu", firekodu.Text);
                            cmd.Connection = con;
                            cmd.ExecuteNonQuery();
                            guncellendi = true;
                            con.Close();

                            MessageBox.Show("Updated with Admin Authentication", "Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            using (SqlConnection connection = new SqlConnection($"Data Source={AnaForm.DATABASENAME};Initial Catalog=Yonerge;Integrated Security=false;User ID='{AnaForm.DATABASEID}';Password='{AnaForm.DATABASEPW}'"))
                            {
                                if (connection.State == ConnectionState.Open)
                                    connection.Close();
                                SqlCommand command = new SqlCommand();
                                // Unlike the admin path, this success log also records the new
                                // order number.
                                command.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Admin Authentication ile Pvb_Uretim güncellendi. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
                                command.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                                command.Parameters.AddWithValue("@IsEmri", isemri.Text);
                                command.Connection = connection;
                                if (connection.State == ConnectionState.Closed)
                                    connection.Open();
                                command.ExecuteNonQuery();
                                connection.Close();
                            }

                        }
                        catch (Exception)
                        {
                            // The stock update below is skipped after this failure.
                            MessageBox.Show("Veri güncellenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            using (SqlConnection connection = new SqlConnection($"Data Source={AnaForm.DATABASENAME};Initial Catalog=Yonerge;Integrated Security=false;User ID='{AnaForm.DATABASEID}';Password='{AnaForm.DATABASEPW}'"))
                            {
                                if (connection.State == ConnectionState.Open)
                                    connection.Close();
                                SqlCommand command = new SqlCommand();
                                // The failure log also records the order number typed in the form.
                                command.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Admin Authentication ile Pvb_Uretim güncellenirken sorun oluştu. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
                                command.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                                command.Parameters.AddWithValue("@IsEmri", isemri.Text);
                                command.Connection = connection;
                                if (connection.State == ConnectionState.Closed)
                                    connection.Open();
                                command.ExecuteNonQuery();
                                connection.Close();
                            }
                        }
                        // A failed production update leaves the flag false, and the row's stock
                        // update is skipped.
                        if (!guncellendi)
                            continue;
                        // The old order number comes from the grid, which still shows the values
                        // from before the edit.
                        string isemri2 = Convert.ToString(satir.Cells[3].Value);
                        if (con.State == ConnectionState.Closed)
                            con.Open();
                        try
                        {
                            SqlCommand cmd3 = new SqlCommand();
                            // Moves every stock row with the old order number to the new one and
                            // replaces Adet with the production count.
                            cmd3.CommandText = "UPDATE Pvb_Stok SET IsEmri=@IsEmri, Adet=@Adet WHERE IsEmri=@EskiIsEmri";
                            cmd3.Parameters.AddWithValue("@IsEmri", isemri.Text);
                            cmd3.Parameters.AddWithValue("@Adet", uretimadedi.Text);
                            cmd3.Parameters.AddWithValue("@EskiIsEmri", isemri2);
                            cmd3.Connection = con;
                            cmd3.ExecuteNonQuery();
                            con.Close();

                            using (SqlConnection connection = new SqlConnection($"Data Source={AnaForm.DATABASENAME};Initial Catalog=Yonerge;Integrated Security=false;User ID='{AnaForm.DATABASEID}';Password='{AnaForm.DATABASEPW}'"))
                            {
                                if (connection.State == ConnectionState.Open)
                                    connection.Close();
                                SqlCommand command = new SqlCommand();
                                command.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Pvb_Stok güncellendi. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
                                command.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                                command.Parameters.AddWithValue("@IsEmri", isemri.Text);
                                command.Connection = connection;
                                if (connection.State == ConnectionState.Closed)
                                    connection.Open();
                                command.ExecuteNonQuery();
                                connection.Close();
                            }

                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Stok Güncellenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            using (SqlConnection connection = new SqlConnection($"Data Source={AnaForm.DATABASENAME};Initial Catalog=Yonerge;Integrated Security=false;User ID='{AnaForm.DATABASEID}';Password='{AnaForm.DATABASEPW}'"))
                            {
                                if (connection.State == ConnectionState.Open)
                                    connection.Close();
                                SqlCommand command = new SqlCommand();
                                // Logs the stock failure with the new order number from the form.
                                command.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Pvb_Stok güncellenirken sorun oluştu. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
                                command.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                                command.Parameters.AddWithValue("@IsEmri", isemri.Text);
                                command.Connection = connection;
                                if (connection.State == ConnectionState.Closed)
                                    connection.Open();
                                command.ExecuteNonQuery();
                                connection.Close();
                            }
                        }
                    }
                    // The refresh is the same as in the admin branch: today's rows by Tarih,
                    // newest ID first.
                    SqlDataAdapter da = new SqlDataAdapter("SELECT Pvb_Uretim.Kullanici,Pvb_Uretim.ID,Pvb_Uretim.Tarih,Pvb_Uretim.IsEmri, IsEmri.UrunKodu, Pvb_Uretim.PVB_En, Pvb_Uretim.Renk_Bandi,Pvb_Uretim.PVB_PartiNO,Pvb_Uretim.Cam_Tipi,Pvb_Uretim.Uretim_Adedi,Pvb_Uretim.Fire_Adedi,Pvb_Uretim.Fire_Kodu,Pvb_Uretim.UretimM2,Pvb_Uretim.FireM2 FROM IsEmri RIGHT JOIN Pvb_Uretim ON IsEmri.IsEmri = Pvb_Uretim.IsEmri WHERE Pvb_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Pvb_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", con);
                    DataSet ds = new DataSet();
                    da.Fill(ds, "Pvb_Uretim");
                    dataGridView1.DataSource = ds.Tables["Pvb_Uretim"];
                    con.Close();
                    // Colours rows with a scrap count of at least 1 red, leaving out the trailing
                    // new-row entry.
                    for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                    {
                        Application.DoEvents();
                        System.Windows.Forms.DataGridViewCellStyle style2 = new System.Windows.Forms.DataGridViewCellStyle();
                        if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                        {
                            style2.BackColor = Color.Red;
                        }
                        dataGridView1.Rows[i].DefaultCellStyle = style2;
                    }
                    SqlDataAdapter da4 = new SqlDataAdapter("SELECT Pvb_Stok.Kullanici,Pvb_Stok.Tarih,Pvb_Stok.IsEmri,IsEmri.UrunKodu,Pvb_Stok.Adet FROM IsEmri RIGHT JOIN Pvb_Stok ON IsEmri.IsEmri = Pvb_Stok.IsEmri", con);
                    DataSet ds4 = new DataSet();
                    // Reopens con for the stock query and closes it once the grid is bound.
                    con.Open();
                    da4.Fill(ds4, "Pvb_Stok");
                    dataGridView4.DataSource = ds4.Tables["Pvb_Stok"];
                    con.Close();
                }
            }
        }
    }
}
