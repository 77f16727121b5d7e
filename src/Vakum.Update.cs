/*
 * Applies the values typed into isemri, uretimadedi, fireadedi and firekodu, together with
 * kullanici, to every row selected in dataGridView1. For each row it updates the vakum_Uretim row
 * by ID. Only if that update ran, it then updates the vakum_Stok rows that carry the row's earlier
 * IsEmri value. Each step writes a success or failure entry to the LOGGER table through a separate
 * connection. Both grids are then reloaded from the database. The whole path runs only when
 * AnaForm.activeadmin is set or PermissionForm leaves AnaForm.IsConfirmed true, and one shared
 * connection, con, is opened and closed around each command.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class Vakum : Form
    {
        /// <summary>
        /// The same update-and-reload sequence appears in two branches: it runs directly when
        /// AnaForm.activeadmin is set, or after PermissionForm is shown when the flag is not set.
        /// If neither branch proceeds, nothing is written and the grids keep their current data.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (AnaForm.activeadmin)
            {
                // This one connection serves every selected row and both reload queries. Each
                // successful command closes it, and the next step reopens it after checking State,
                // so it is closed between rows when the commands succeed.
                SqlConnection con = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                // Every selected row receives the same text box values. Selecting three rows
                // writes the same work order, production count, scrap count and scrap code into
                // all three, and a message box appears once for each row.
                foreach (DataGridViewRow item in dataGridView1.SelectedRows)
                {
                    // Cell 1 is ID in the column order of the reload query below (Kullanici, ID,
                    // Tarih, IsEmri, ...), so this index depends on that SELECT keeping ID second.
                    int index = Convert.ToInt32(item.Cells[1].Value);
                    // This is set only once the vakum_Uretim UPDATE has returned, and it is read
                    // after the try/catch to decide whether the stock update runs for this row.
                    bool updated = false;
                    if (con.State == System.Data.ConnectionState.Closed)
                    {
                        con.Open();
                    }  
                    try
                    {
                        SqlCommand command = new SqlCommand();
                        // Guncellenme_Tarihi is written as text in CONVERT style 113: day,
                        // abbreviated month, year, then a 24-hour time with milliseconds.
                        command.CommandText = "UPDATE vakum_Uretim SET Kullanici=@Kullanici ,Guncellenme_Tarihi=convert(varchar, getdate(), 113), IsEmri=@IsEmri, Uretim_Adedi=@UretimAdedi, Fire_Adedi=@FireAdedi, Fire_Kodu=@FireKodu WHERE ID=@ID";
                        // A null kullanici is sent as an empty string. AddWithValue with a plain
                        // null would leave the parameter without a value, and ExecuteNonQuery
                        // would then throw.
                        command.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                        // The text box contents are sent as strings, so the server converts the
                        // counts to the column types. Text it cannot convert makes ExecuteNonQuery
                        // throw, and control moves to the catch below.
                        command.Parameters.AddWithValue("@IsEmri", isemri.Text);
                        command.Parameters.AddWithValue("@UretimAdedi", uretimadedi.Text);
                        command.Parameters.AddWithValue("@FireAdedi", fireadedi.Text);
                        command.Parameters.AddWithValue("@FireKodu", firekodu.Text);
                        command.Parameters.AddWithValue("@ID", index);
                        command.Connection = con;
                        command.ExecuteNonQuery();
                        // An ID that matches no row still returns without error, so updated
                        // becomes true and the stock step runs anyway.
                        updated = true;
                        con.Close();
                        MessageBox.Show("Updated with Admin Login", "Table", MessageBoxButtons.OK,
                       MessageBoxIcon.Information);
                        // The connection opens the Yonerge catalog, but the INSERT below names the
                        // LOGGER table with a three-part name, so the row goes into Mirotec Glass
                        // Factory whatever catalog is connected.
                        SqlConnection log = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (log.State == ConnectionState.Open)
                        {
                            log.Close();
                        }
                        SqlCommand Command = new SqlCommand();
                        // Only the user name is a parameter here. The description is a fixed
                        // literal, and Tarih uses the same style-113 text as the update.
                        Command.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Vakum_Uretimde Admin Login ile veri güncellendi.',convert(varchar, getdate(), 113))";
                        Command.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                        Command.Connection = log;
                        if (log.State == System.Data.ConnectionState.Closed)
                        {
                            log.Open();
                        }
                        // If this log insert throws after the UPDATE succeeded, the catch still
                        // runs: it shows the error box and logs a failure even though the row
                        // changed. Because updated is already true, the stock step still runs.
                        Command.ExecuteNonQuery();
                        log.Close();
                    }
                    catch (Exception)
                    {
                        // This catch is reached when opening con, the UPDATE or the success log
                        // fails. con can be left open here, which is why each later Open is
                        // guarded by a State check.
                        MessageBox.Show("Veri güncellenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        SqlConnection log = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (log.State == ConnectionState.Open)
                        {
                            log.Close();
                        }
                        SqlCommand Command = new SqlCommand();
                        // Unlike the other failure entries, this description does not include the
                        // work order.
                        Command.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Vakum_Uretimde Admin Login ile veri güncellenirken sorun oluştu.',convert(varchar, getdate(), 113))";
                        Command.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                        Command.Connection = log;
                        if (log.State == System.Data.ConnectionState.Closed)
                        {
                            log.Open();
                        }
                        Command.ExecuteNonQuery();
                        log.Close();
                    }
                    // This value comes from the grid, which still holds the data loaded before
                    // this click. So it is the row's old IsEmri even when the UPDATE just changed
                    // it. Example: a row showing IsEmri A, edited to B, gives block A, and the
                    // stock UPDATE below rewrites the stock rows for A to B.
                    string block = Convert.ToString(item.Cells[3].Value);
                    // This runs only when the production UPDATE succeeded, so the stock row is not
                    // changed while its production row is not.
                    if (!updated)
                    {
                        continue;
                    }
                    if (con.State == System.Data.ConnectionState.Closed)
                    {
                        con.Open();
                    }
                    try
                    {
                        SqlCommand command = new SqlCommand();
                        // The match is on IsEmri rather than an ID, so every vakum_Stok row with
                        // the old work order is changed. If there is none, the statement affects
                        // nothing and raises no error. Adet takes the same production count
                        // written to vakum_Uretim.
                        command.CommandText = "UPDATE vakum_Stok SET IsEmri=@IsEmri, Adet=@Adet WHERE IsEmri=@Block";
                        command.Parameters.AddWithValue("@IsEmri", isemri.Text);
                        command.Parameters.AddWithValue("@Adet", uretimadedi.Text);
                        command.Parameters.AddWithValue("@Block", block);
                        command.Connection = con;
                        command.ExecuteNonQuery();
                        con.Close();
                        SqlConnection log = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (log.State == ConnectionState.Open)
                        {
                            log.Close();
                        }
                        SqlCommand Command = new SqlCommand();
                        // The server appends the work order to the fixed description inside the
                        // VALUES list, so the entry reads the literal text followed by the new
                        // isemri value.
                        Command.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Vakum_Stok Güncellendi. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
                        Command.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                        Command.Parameters.AddWithValue("@IsEmri", isemri.Text);
                        Command.Connection = log;
                        if (log.State == System.Data.ConnectionState.Closed)
                        {
                            log.Open();
                        }
                        Command.ExecuteNonQuery();
                        log.Close();
                    }
                    catch (Exception)
                    {
                        // The vakum_Uretim row has already been changed when this runs, so for
                        // this row the two tables can now disagree.
                        MessageBox.Show("Stok Güncellenirken hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        SqlConnection log = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (log.State == ConnectionState.Open)
                        {
                            log.Close();
                        }
                        SqlCommand Command = new SqlCommand();
                        Command.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Vakum_Stok güncellenirken sorun oluştu. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
                        Command.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                        Command.Parameters.AddWithValue("@IsEmri", isemri.Text);
                        Command.Connection = log;
                        if (log.State == System.Data.ConnectionState.Closed)
                        {
                            log.Open();
                        }
                        Command.ExecuteNonQuery();
                        log.Close();
                    }
                }
                // This reloads only today's rows. Tarih must be strictly after today's midnight
                // and strictly before tomorrow's, so a row stamped exactly at midnight is left
                // out. The RIGHT JOIN keeps vakum_Uretim rows with no matching IsEmri and shows an
                // empty UrunKodu for them. Fill opens the closed connection itself and closes it
                // again when done.
                SqlDataAdapter dataAdapter4 = new SqlDataAdapter("SELECT vakum_Uretim.Kullanici,vakum_Uretim.ID,vakum_Uretim.Tarih,vakum_Uretim.IsEmri, IsEmri.UrunKodu,vakum_Uretim.Uretim_Adedi,vakum_Uretim.Fire_Adedi,vakum_Uretim.Fire_Kodu,vakum_Uretim.UretimM2,vakum_Uretim.FireM2 FROM IsEmri RIGHT JOIN vakum_Uretim ON IsEmri.IsEmri = vakum_Uretim.IsEmri WHERE vakum_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND vakum_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", con);
                DataSet data4 = new DataSet();
                dataAdapter4.Fill(data4, "vakum_Uretim");
                // Rebinding replaces all grid rows, which drops the selection the loop above
                // worked through.
                dataGridView1.DataSource = data4.Tables["vakum_Uretim"];
                con.Close();
                // The loop stops one short of Rows.Count, so the last grid row never gets a style.
                for (int i = 0; i < this.dataGridView1.Rows.Count-1; i++)
                {
                    // Calling DoEvents lets the form handle pending messages between rows, so the
                    // window keeps repainting while many rows are styled.
                    Application.DoEvents();
                    // A fresh style for each row clears any red left from an earlier reload on a
                    // row whose scrap count is now zero.
                    DataGridViewCellStyle style = new DataGridViewCellStyle();
                    // A scrap count of 0 keeps the default colours, and 2 turns the row red. A
                    // DBNull value makes Convert.ToInt32 throw here.
                    if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                    {
                        style.BackColor = Color.Red;
                    }
                    dataGridView1.Rows[i].DefaultCellStyle = style;
                }
                // This loads every vakum_Stok row with no date filter, unlike the production
                // query. Because con is opened explicitly before Fill, Fill leaves it open, and
                // the Close after it is what closes it.
                SqlDataAdapter dataAdapter12 = new SqlDataAdapter("SELECT vakum_Stok.Kullanici,vakum_Stok.Tarih,vakum_Stok.IsEmri,IsEmri.UrunKodu,vakum_Stok.Adet FROM IsEmri RIGHT JOIN vakum_Stok ON IsEmri.IsEmri = vakum_Stok.IsEmri", con);
                DataSet data12 = new DataSet();
                con.Open();
                dataAdapter12.Fill(data12, "vakum_Stok");
                dataGridView4.DataSource = data12.Tables["vakum_Stok"];
                con.Close();
            }
            // The flag is tested again instead of using else. When activeadmin was true, the first
            // branch has already run and this one is skipped.
            if (!AnaForm.activeadmin)
            {
                // ShowDialog blocks until PermissionForm closes. Its outcome is read only through
                // AnaForm.IsConfirmed, not through the dialog's return value.
                PermissionForm frm2 = new PermissionForm();
                frm2.ShowDialog();
                // When IsConfirmed is false, nothing is updated, no log entry is written and the
                // grids are not reloaded.
                if (AnaForm.IsConfirmed)
                {
                    SqlConnection con = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                    foreach (DataGridViewRow item in dataGridView1.SelectedRows)
                    {
                        // As in the first branch, cell 1 holds the ID because of the reload
                        // query's column order.
                        int index = Convert.ToInt32(item.Cells[1].Value);
                        bool updated = false;
                        if (con.State == System.Data.ConnectionState.Closed)
                        {
                            con.Open();
                        }
                        try
                        {
                            SqlCommand command = new SqlCommand();
                            // This uses the same statement and parameters as the first branch;
                            // only the message text and the log descriptions differ.
                            command.CommandText = "UPDATE vakum_Uretim SET Kullanici=@Kullanici ,Guncellenme_Tarihi=convert(varchar, getdate(), 113), IsEmri=@IsEmri, Uretim_Adedi=@UretimAdedi, Fire_Adedi=@FireAdedi, Fire_Kodu=@FireKodu WHERE ID=@ID";
                            command.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                            command.Parameters.AddWithValue("@IsEmri", isemri.Text);
                            command.Parameters.AddWithValue("@UretimAdedi", uretimadedi.Text);
                            command.Parameters.AddWithValue("@FireAdedi", fireadedi.Text);
                            command.Parameters.AddWithValue("@FireKodu", firekodu.Text);
                            command.Parameters.AddWithValue("@ID", index);
                            command.Connection = con;
                            command.ExecuteNonQuery();
                            // As above, this flag controls the stock step below. A failure in the
                            // success log after this point still leaves it true.
                            updated = true;
                            con.Close();
                            MessageBox.Show("Updated with Admin Authentication", "Table", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                            SqlConnection log = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (log.State == ConnectionState.Open)
                            {
                                log.Close();
                            }
                            SqlCommand Command = new SqlCommand();
                            // This success entry adds the new work order, which the first branch's
                            // production success entry does not include.
                            Command.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Admin Authentication ile Vakum_Uretim güncellendi. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
                            Command.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                            Command.Parameters.AddWithValue("@IsEmri", isemri.Text);
                            Command.Connection = log;
                            if (log.State == System.Data.ConnectionState.Closed)
                            {
                                log.Open();
                            }
                            Command.ExecuteNonQuery();
                            log.Close();
                        }
                        catch (Exception)
                        {
                            // con can be left open here, and the State check before the stock step
                            // then skips Open.
                            MessageBox.Show("Veri Güncellenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            SqlConnection log = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (log.State == ConnectionState.Open)
                            {
                                log.Close();
                            }
                            SqlCommand Command = new SqlCommand();
                            Command.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Admin Authentication ile Vakum_Uretim güncellenirken sorun oluştu. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
                            Command.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                            Command.Parameters.AddWithValue("@IsEmri", isemri.Text);
                            Command.Connection = log;
                            if (log.State == System.Data.ConnectionState.Closed)
                            {
                                log.Open();
                            }
                            Command.ExecuteNonQuery();
                            log.Close();
                        }
                        // This is the old IsEmri from the grid, which has not been reloaded yet,
                        // and it locates the stock rows to rewrite.
                        string block = Convert.ToString(item.Cells[3].Value);
                        if (!updated)
                        {
                            continue;
                        }
                        if (con.State == System.Data.ConnectionState.Closed)
                        {
                            con.Open();
                        }
                        try
                        {
                            SqlCommand command = new SqlCommand();
                            // Every vakum_Stok row with the old work order receives the new IsEmri
                            // and the production count as Adet.
                            command.CommandText = "UPDATE vakum_Stok SET IsEmri=@IsEmri, Adet=@Adet WHERE IsEmri=@Block";
                            command.Parameters.AddWithValue("@IsEmri", isemri.Text);
                            command.Parameters.AddWithValue("@Adet", uretimadedi.Text);
                            command.Parameters.AddWithValue("@Block", block);
                            command.Connection = con;
                            command.ExecuteNonQuery();
                            con.Close();
                            SqlConnection log = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (log.State == ConnectionState.Open)
                            {
                                log.Close();
                            }
                            SqlCommand Command = new SqlCommand();
                            Command.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Vakum_Stok güncellendi. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
                            Command.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                            Command.Parameters.AddWithValue("@IsEmri", isemri.Text);
                            Command.Connection = log;
                            if (log.State == System.Data.ConnectionState.Closed)
                            {
                                log.Open();
                            }
                            Command.ExecuteNonQuery();
                            log.Close();
                        }
                        catch (Exception)
                        {
                            // The production row is already updated at this point, so the stock
                            // and production data can differ for this work order.
                            MessageBox.Show("Stok Güncellenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            SqlConnection log = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (log.State == ConnectionState.Open)
                            {
                                log.Close();
                            }
                            SqlCommand Command = new SqlCommand();
                            Command.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Vakum_Stok güncellenirken sorun oluştu. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
                            Command.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                            Command.Parameters.AddWithValue("@IsEmri", isemri.Text);
                            Command.Connection = log;
                            if (log.State == System.Data.ConnectionState.Closed)
                            {
                                log.Open();
                            }
                            Command.ExecuteNonQuery();
                            log.Close();
                        }
                    }
                    // This runs the same today-only reload as the first branch; Fill opens and
                    // closes con itself.
                    SqlDataAdapter dataAdapter4 = new SqlDataAdapter("SELECT vakum_Uretim.Kullanici,vakum_Uretim.ID,vakum_Uretim.Tarih,vakum_Uretim.IsEmri, IsEmri.UrunKodu,vakum_Uretim.Uretim_Adedi,vakum_Uretim.Fire_Adedi,vakum_Uretim.Fire_Kodu,vakum_Uretim.UretimM2,vakum_Uretim.FireM2 FROM IsEmri RIGHT JOIN vakum_Uretim ON IsEmri.IsEmri = vakum_Uretim.IsEmri WHERE vakum_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND vakum_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", con);
                    DataSet data4 = new DataSet();
                    dataAdapter4.Fill(data4, "vakum_Uretim");
                    dataGridView1.DataSource = data4.Tables["vakum_Uretim"];
                    con.Close();
                    // The same rule applies as in the first branch: a scrap count of one or more
                    // paints the row red, and the last grid row is skipped.
                    for (int i = 0; i < this.dataGridView1.Rows.Count-1; i++)
                    {
                        Application.DoEvents();
                        DataGridViewCellStyle style = new DataGridViewCellStyle();
                        if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                        {
                            style.BackColor = Color.Red;
                        }
                        dataGridView1.Rows[i].DefaultCellStyle = style;
                    }
                    // This reloads all stock rows. con is opened explicitly here, so the Close
                    // that follows is needed to leave it closed.
                    SqlDataAdapter dataAdapter12 = new SqlDataAdapter("SELECT vakum_Stok.Kullanici,vakum_Stok.Tarih,vakum_Stok.IsEmri,IsEmri.UrunKodu,vakum_Stok.Adet FROM IsEmri RIGHT JOIN vakum_Stok ON IsEmri.IsEmri = vakum_Stok.IsEmri", con);
                    DataSet data12 = new DataSet();
                    con.Open();
                    dataAdapter12.Fill(data12, "vakum_Stok");
                    dataGridView4.DataSource = data12.Tables["vakum_Stok"];
                    con.Close();
                }
            }
        }
    }
}
