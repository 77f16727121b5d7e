/*
 * Applies the values in the form's edit fields to every production row selected in dataGridView1,
 * rewrites the matching stock rows, then reloads both grids. The work runs directly when
 * AnaForm.activeadmin is set. Otherwise it runs only after PermissionForm has been shown and
 * AnaForm.IsConfirmed is true, and both branches follow the same sequence. For each selected row
 * the production UPDATE runs first, and the stock UPDATE follows only if it succeeded, because a
 * failure jumps to the next row. Each success or failure writes an audit row into LOGGER through a
 * separate short-lived connection. After the loop, today's production rows are reloaded, rows with
 * scrap are painted red, and the stock list is refreshed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class LamineFirin : Form
    {
           /// <summary>
           /// Every selected row receives the same field values. Selecting three rows and saving
           /// gives all three the same shift, wagon, work order and counts; only the ID in the
           /// WHERE clause differs between them.
           /// </summary>
           private void button2_Click(object sender, EventArgs e)
        {

            // Admin sessions skip the permission dialog; the else branch repeats this block after
            // an extra confirmation step.
            if (AnaForm.activeadmin)
            {
                // One connection to the production catalog is reused for both UPDATEs and both
                // reloads. It is closed after each command and reopened on demand by the State
                // checks below.
                SqlConnection vtbaglanti1= new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
             
                DataSet dr1 = null;
                DataSet dr4 = null;


                // With no rows selected the loop does nothing, and only the two grids are
                // reloaded.
                foreach (DataGridViewRow r in dataGridView1.SelectedRows)
                {

                    // Cell 1 is the ID column in the order the reload query below produces
                    // (Kullanici, ID, Tarih, ...). This conversion sits outside the try block, so
                    // a non-numeric cell raises an exception that is not caught here.
                    int increment = Convert.ToInt32(r.Cells[1].Value);

                    // The check matters because a failed ExecuteNonQuery leaves the connection
                    // open, since the catch never closes it. Calling Open on an already open
                    // SqlConnection throws InvalidOperationException.
                    if (vtbaglanti1.State == ConnectionState.Closed) { vtbaglanti1.Open(); }

                    try
                    {
                        SqlCommand komut = new SqlCommand();
                        // Guncellenme_Tarihi is stamped on the server with CONVERT style 113: day,
                        // month name, year and time with milliseconds. The other values are passed
                        // as the text boxes' strings, so if a column is numeric, text that cannot
                        // convert fails the UPDATE and lands in the catch.
                        komut.CommandText = "UPDATE LFirin_Uretim SET Kullanici=@Kullanici, Guncellenme_Tarihi=convert(varchar, getdate(), 113), Vardiya=@Vardiya, VagonNO=@VagonNO, IsEmri=@IsEmri, Sol=@Sol, Orta=@Orta, Sag=@Sag, Saat=@Saat, Uretim_Adedi=@Uretim_Adedi, Fire_Adedi=@Fire_Adedi, Fire_Kodu=@Fire_Kodu WHERE ID=@ID";
                        // A null kullanici is sent as an empty string. AddWithValue with null
                        // gives a parameter with no value, and SqlCommand rejects a query whose
                        // parameter is not supplied.
                        komut.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                        komut.Parameters.AddWithValue("@Vardiya", comboBox1.Text);
                        komut.Parameters.AddWithValue("@VagonNO", vagon.Text);
                        komut.Parameters.AddWithValue("@IsEmri", isemri.Text);
                        komut.Parameters.AddWithValue("@Sol", sol.Text);
                        komut.Parameters.AddWithValue("@Orta", orta.Text);
                        komut.Parameters.AddWithValue("@Sag", sag.Text);
                        komut.Parameters.AddWithValue("@Saat", saat.Text);
                        komut.Parameters.AddWithValue("@Uretim_Adedi", uretimadedi.Text);
                        komut.Parameters.AddWithValue("@Fire_Adedi", fireadedi.Text);
                        komut.Parameters.AddWithValue("@Fire_Kodu", firekodu.Text);
                        // Only this parameter comes from the selected row; it is the key that
                        // picks the single row to change.
                        komut.Parameters.AddWithValue("@ID", increment);

                        komut.Connection = vtbaglanti1;
                        komut.ExecuteNonQuery();
                        // Closed right after the UPDATE, so the State check before the stock step
                        // reopens it.
                        vtbaglanti1.Close();


                        // The confirmation dialog appears once per successfully updated row, so
                        // updating four rows shows it four times.
                        MessageBox.Show("Updated with Admin Login", "Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // The audit insert opens its own connection to the Yonerge catalog. The
                        // three-part table name in the INSERT still writes the row into LOGGER of
                        // the production catalog.
                        SqlConnection vtbaglantihassas4 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (vtbaglantihassas4.State == ConnectionState.Open) { vtbaglantihassas4.Close(); }
                        SqlCommand loggerkmt = new SqlCommand();
                        // This log row records only the user and a fixed message, not the work
                        // order. Its Tarih uses the same style-113 server time as the update.
                        loggerkmt.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'LFırın_Uretimde Admin Login ile veri güncellendi.',convert(varchar, getdate(), 113))";
                        loggerkmt.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                        loggerkmt.Connection = vtbaglantihassas4;
                        if (vtbaglantihassas4.State == ConnectionState.Closed) { vtbaglantihassas4.Open(); }
                        loggerkmt.ExecuteNonQuery();
                        vtbaglantihassas4.Close();

                    }
                    catch (Exception)
                    {
                        // Reached when the production UPDATE or its audit insert throws. If only
                        // the audit insert throws after a successful UPDATE, the row is still
                        // reported and logged as failed.
                        MessageBox.Show("Veri güncellenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        SqlConnection vtbaglantihassas6 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (vtbaglantihassas6.State == ConnectionState.Open) { vtbaglantihassas6.Close(); }
                        SqlCommand loggerkmt2 = new SqlCommand();
                        loggerkmt2.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'LFırın_Uretimde Admin Login ile veri güncellenirken sorun oluştu.',convert(varchar, getdate(), 113))";
                        loggerkmt2.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                        loggerkmt2.Connection = vtbaglantihassas6;
                        if (vtbaglantihassas6.State == ConnectionState.Closed) { vtbaglantihassas6.Open(); }
                        loggerkmt2.ExecuteNonQuery();
                        vtbaglantihassas6.Close();
                        // continue rather than break, so one failing row does not stop the
                        // remaining selected rows from being processed.
                        continue;
                    }


                    // The work order the row had before editing is read from the grid (cell 5, the
                    // IsEmri column in the reload query's order), because the UPDATE above may
                    // already have replaced it in the database. It is the key used to find the
                    // stock rows.
                    string isemriduzelt = Convert.ToString(r.Cells[5].Value);


                    // The production UPDATE closed the connection on success, so it has to be
                    // reopened here.
                    if (vtbaglanti1.State == ConnectionState.Closed) { vtbaglanti1.Open(); }

                    // Runs only when the production update above succeeded, so the stock does not
                    // change while its production row does not.
                    try
                    {
                        SqlCommand komut4 = new SqlCommand();
                        // Every stock row carrying the old work order is rewritten, and Adet is
                        // replaced, not added to. Example: with old order "A", form order "B" and
                        // a production count of 40, each stock row with IsEmri "A" becomes "B"
                        // with Adet 40. If no stock row has the old order, nothing changes, no
                        // error is raised, and the success log is still written.
                        komut4.CommandText = "UPDATE LFirin_Stok SET IsEmri=@IsEmri, Adet=@Adet WHERE IsEmri=@EskiIsEmri";
                        komut4.Parameters.AddWithValue("@IsEmri", isemri.Text);
                        komut4.Parameters.AddWithValue("@Adet", uretimadedi.Text);
                        komut4.Parameters.AddWithValue("@EskiIsEmri", isemriduzelt);
                        komut4.Connection = vtbaglanti1;
                        komut4.ExecuteNonQuery();
                        vtbaglanti1.Close();

                        // Unlike the production log above, this audit message appends the new work
                        // order, using SQL string concatenation with the @IsEmri parameter.
                        SqlConnection vtbaglantihassas5 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (vtbaglantihassas5.State == ConnectionState.Open) { vtbaglantihassas5.Close(); }
                        SqlCommand loggerkmt1 = new SqlCommand();
                        loggerkmt1.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'LFırın_Stok Güncellendi. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
                        loggerkmt1.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                        loggerkmt1.Parameters.AddWithValue("@IsEmri", isemri.Text);
                        loggerkmt1.Connection = vtbaglantihassas5;
                        if (vtbaglantihassas5.State == ConnectionState.Closed) { vtbaglantihassas5.Open(); }
                        loggerkmt1.ExecuteNonQuery();
                        vtbaglantihassas5.Close();





                    }

                    catch (Exception)
                    {
                        // Shown when the stock UPDATE or its audit insert throws. The production
                        // row stays updated, because the two UPDATEs are separate commands with no
                        // shared transaction.
                        MessageBox.Show("Stok Güncellenirken hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        SqlConnection vtbaglantihassas7 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (vtbaglantihassas7.State == ConnectionState.Open) { vtbaglantihassas7.Close(); }
                        SqlCommand loggerkmt3 = new SqlCommand();
                        loggerkmt3.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'LFırın_Stok güncellenirken sorun oluştu. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
                        loggerkmt3.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                        loggerkmt3.Parameters.AddWithValue("@IsEmri", isemri.Text);
                        loggerkmt3.Connection = vtbaglantihassas7;
                        if (vtbaglantihassas7.State == ConnectionState.Closed) { vtbaglantihassas7.Open(); }
                        loggerkmt3.ExecuteNonQuery();
                        vtbaglantihassas7.Close();
                    }

                }
                // Reloads only rows whose Tarih falls strictly between today's midnight and
                // tomorrow's midnight on the server clock, newest ID first. The RIGHT JOIN keeps
                // production rows that have no matching work order, leaving UrunKodu null for
                // them.
                SqlDataAdapter adapter3 = new SqlDataAdapter("SELECT LFirin_Uretim.Kullanici,LFirin_Uretim.ID,LFirin_Uretim.Tarih,LFirin_Uretim.Vardiya,LFirin_Uretim.VagonNO,LFirin_Uretim.IsEmri, IsEmri.UrunKodu,LFirin_Uretim.Sol,LFirin_Uretim.Orta,LFirin_Uretim.Sag,LFirin_Uretim.Saat,LFirin_Uretim.Durum,LFirin_Uretim.Uretim_Adedi,LFirin_Uretim.Fire_Adedi,LFirin_Uretim.Fire_Kodu,LFirin_Uretim.UretimM2,LFirin_Uretim.FireM2 FROM IsEmri RIGHT JOIN LFirin_Uretim ON IsEmri.IsEmri = LFirin_Uretim.IsEmri WHERE LFirin_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND LFirin_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", vtbaglanti1);


                dr1 = new DataSet();
                // The connection is closed at this point. SqlDataAdapter.Fill opens it itself and
                // closes it again when done, so the Close below only acts if the connection was
                // already open.
                adapter3.Fill(dr1, "LFirin_Uretim");
                dataGridView1.DataSource = dr1.Tables["LFirin_Uretim"];
                vtbaglanti1.Close();
                // The bound stops one short of Rows.Count, so the last grid row is never styled.
                for (var i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {
                    // Pumps pending window messages for every row, so the form repaints during a
                    // long restyle and can also handle other input before styling finishes.
                    Application.DoEvents();
                    // Each row gets a fresh style rather than an edited one. A row whose scrap
                    // count was changed back to 0 therefore loses its earlier red background.
                    DataGridViewCellStyle style = new DataGridViewCellStyle();
                    // Marks any row with one or more scrap pieces: Fire_Adedi 1 turns red,
                    // Fire_Adedi 0 keeps the default colours.
                    if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                    {
                        style.BackColor = Color.Red;
                    }
                    dataGridView1.Rows[i].DefaultCellStyle = style;

                }
                // The stock list is reloaded in full, with no date filter. The RIGHT JOIN keeps
                // stock rows whose work order has no match in IsEmri.
                SqlDataAdapter adapter4 = new SqlDataAdapter("SELECT LFirin_Stok.Kullanici,LFirin_Stok.Tarih,LFirin_Stok.IsEmri,IsEmri.UrunKodu, LFirin_Stok.Adet FROM IsEmri RIGHT JOIN LFirin_Stok ON IsEmri.IsEmri = LFirin_Stok.IsEmri", vtbaglanti1);
                dr4 = new DataSet();
                // Opened explicitly here, unlike before the Fill above. Fill then leaves it open,
                // so the next Close is what releases it.
                vtbaglanti1.Open();
                adapter4.Fill(dr4, "LFirin_Stok");
                dataGridView4.DataSource = dr4.Tables["LFirin_Stok"];
                vtbaglanti1.Close();

            }
            else
            {
                // ShowDialog blocks until the permission form closes. The outcome is read from the
                // static AnaForm.IsConfirmed, not from the dialog's return value.
                PermissionForm izinDL = new PermissionForm();
                izinDL.ShowDialog();
                

               string ya= izinDL.ya;
                string yp = izinDL.yp;

                // When confirmation is not given, nothing is updated and neither grid is reloaded.
                if (AnaForm.IsConfirmed)
                {

                    // From here on the flow repeats the admin branch. Only the message texts
                    // differ, and these audit messages also record the new work order.
                    SqlConnection vtbaglanti1 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");




                    DataSet dr1 = null;
                    DataSet dr4 = null;


                    // As above, all selected rows receive the same field values, keyed only by
                    // each row's own ID.
                    foreach (DataGridViewRow r in dataGridView1.SelectedRows)
                    {

                        int increment = Convert.ToInt32(r.Cells[1].Value);

                        // Same reason as in the admin branch: a failed command leaves the
                        // connection open, and Open on an open connection throws.
                        if (vtbaglanti1.State == ConnectionState.Closed) { vtbaglanti1.Open(); }

                        try
                        {
                            SqlCommand komut = new SqlCommand();
                            komut.CommandText = "UPDATE LFirin_Uretim SET Kullanici=@Kullanici, Guncellenme_Tarihi=convert(varchar, getdate(), 113), Vardiya=@Vardiya, VagonNO=@VagonNO, IsEmri=@IsEmri, Sol=@Sol, Orta=@Orta, Sag=@Sag, Saat=@Saat, Uretim_Adedi=@Uretim_Adedi, Fire_Adedi=@Fire_Adedi, Fire_Kodu=@Fire_Kodu WHERE ID=@ID";
                            komut.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                            komut.Parameters.AddWithValue("@Vardiya", comboBox1.Text);
                            komut.Parameters.AddWithValue("@VagonNO", vagon.Text);
                            komut.Parameters.AddWithValue("@IsEmri", isemri.Text);
                            komut.Parameters.AddWithValue("@Sol", sol.Text);
                            komut.Parameters.AddWithValue("@Orta", orta.Text);
                            komut.Parameters.AddWithValue("@Sag", sag.Text);
                            komut.Parameters.AddWithValue("@Saat", saat.Text);
                            komut.Parameters.AddWithValue("@Uretim_Adedi", uretimadedi.Text);
                            komut.Parameters.AddWithValue("@Fire_Adedi", fireadedi.Text);
                            komut.Parameters.AddWithValue("@Fire_Kodu", firekodu.Text);
                            komut.Parameters.AddWithValue("@ID", increment);

                            komut.Connection = vtbaglanti1;
                            komut.ExecuteNonQuery();
                            vtbaglanti1.Close();


                            // Shown once per updated row, as in the admin branch.
                            MessageBox.Show("Updated with Admin Authentication", "Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            SqlConnection vtbaglantihassas2 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (vtbaglantihassas2.State == ConnectionState.Open) { vtbaglantihassas2.Close(); }
                            SqlCommand loggerkmt = new SqlCommand();
                            // The audit message concatenates the new work order from the form, not
                            // the row's previous one.
                            loggerkmt.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Admin Authentication ile LFırın_Uretim güncellendi. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
                            loggerkmt.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                            loggerkmt.Parameters.AddWithValue("@IsEmri", isemri.Text);
                            loggerkmt.Connection = vtbaglantihassas2;
                            if (vtbaglantihassas2.State == ConnectionState.Closed) { vtbaglantihassas2.Open(); }
                            loggerkmt.ExecuteNonQuery();
                            vtbaglantihassas2.Close();

                        }
                        catch (Exception)
                        {
                            // Also reached if only the audit insert fails after a successful
                            // UPDATE, which then reports the row as failed.
                            MessageBox.Show("Veri Güncellenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);


                            SqlConnection vtbaglantihassas3 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (vtbaglantihassas3.State == ConnectionState.Open) { vtbaglantihassas3.Close(); }
                            SqlCommand loggerkmt1 = new SqlCommand();
                            loggerkmt1.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Admin Authentication ile LFırın_Uretim güncellenirken sorun oluştu. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
                            loggerkmt1.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                            loggerkmt1.Parameters.AddWithValue("@IsEmri", isemri.Text);
                            loggerkmt1.Connection = vtbaglantihassas3;
                            if (vtbaglantihassas3.State == ConnectionState.Closed) { vtbaglantihassas3.Open(); }
                            loggerkmt1.ExecuteNonQuery();
                            vtbaglantihassas3.Close();
                            // A failure skips only this row's stock update; the remaining selected
                            // rows are still processed.
                            continue;


                        }

                        // The old work order is taken from cell 5 before the stock rewrite, so the
                        // stock rows can still be found under the value they had before this edit.
                        string isemriduzelt = Convert.ToString(r.Cells[5].Value);





                        // Reopens the connection the successful production UPDATE closed.
                        if (vtbaglanti1.State == ConnectionState.Closed) { vtbaglanti1.Open(); }

                        try
                        {
                            SqlCommand komut4 = new SqlCommand();
                            // Same replace-not-add rule as the admin branch: stock rows matching
                            // the old work order get the new order, and the production count
                            // becomes Adet.
                            komut4.CommandText = "UPDATE LFirin_Stok SET IsEmri=@IsEmri, Adet=@Adet WHERE IsEmri=@EskiIsEmri";
                            komut4.Parameters.AddWithValue("@IsEmri", isemri.Text);
                            komut4.Parameters.AddWithValue("@Adet", uretimadedi.Text);
                            komut4.Parameters.AddWithValue("@EskiIsEmri", isemriduzelt);
                            komut4.Connection = vtbaglanti1;
                            komut4.ExecuteNonQuery();
                            vtbaglanti1.Close();

                            SqlConnection vtbaglantihassas4 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (vtbaglantihassas4.State == ConnectionState.Open) { vtbaglantihassas4.Close(); }
                            SqlCommand loggerkmt2 = new SqlCommand();
                            loggerkmt2.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'LFırın_Stok güncellendi. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
                            loggerkmt2.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                            loggerkmt2.Parameters.AddWithValue("@IsEmri", isemri.Text);
                            loggerkmt2.Connection = vtbaglantihassas4;
                            if (vtbaglantihassas4.State == ConnectionState.Closed) { vtbaglantihassas4.Open(); }
                            loggerkmt2.ExecuteNonQuery();
                            vtbaglantihassas4.Close();




                        }

                        catch (Exception)
                        {
                            // The production change for this row stays saved even though the stock
                            // update failed.
                            MessageBox.Show("Stok Güncellenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            SqlConnection vtbaglantihassas5 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                            if (vtbaglantihassas5.State == ConnectionState.Open) { vtbaglantihassas5.Close(); }
                            SqlCommand loggerkmt3 = new SqlCommand();
                            loggerkmt3.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'LFırın_Stok güncellenirken sorun oluştu. İş Emri = ' + @IsEmri,convert(varchar, getdate(), 113))";
                            loggerkmt3.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                            loggerkmt3.Parameters.AddWithValue("@IsEmri", isemri.Text);
                            loggerkmt3.Connection = vtbaglantihassas5;
                            if (vtbaglantihassas5.State == ConnectionState.Closed) { vtbaglantihassas5.Open(); }
                            loggerkmt3.ExecuteNonQuery();
                            vtbaglantihassas5.Close();
                        }

                    }

                    // The reload runs once after all selected rows, whatever their outcome, with
                    // the same today-only, newest-first filter as the admin branch.
                    SqlDataAdapter adapter3 = new SqlDataAdapter("SELECT LFirin_Uretim.Kullanici,LFirin_Uretim.ID,LFirin_Uretim.Tarih,LFirin_Uretim.Vardiya,LFirin_Uretim.VagonNO,LFirin_Uretim.IsEmri, IsEmri.UrunKodu,LFirin_Uretim.Sol,LFirin_Uretim.Orta,LFirin_Uretim.Sag,LFirin_Uretim.Saat,LFirin_Uretim.Durum,LFirin_Uretim.Uretim_Adedi,LFirin_Uretim.Fire_Adedi,LFirin_Uretim.Fire_Kodu,LFirin_Uretim.UretimM2,LFirin_Uretim.FireM2 FROM IsEmri RIGHT JOIN LFirin_Uretim ON IsEmri.IsEmri = LFirin_Uretim.IsEmri WHERE LFirin_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND LFirin_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", vtbaglanti1);



                    dr1 = new DataSet();
                    adapter3.Fill(dr1, "LFirin_Uretim");
                    dataGridView1.DataSource = dr1.Tables["LFirin_Uretim"];
                    vtbaglanti1.Close();

                    // Same red marking for rows with one or more scrap pieces, again leaving the
                    // last grid row unstyled.
                    for (var i = 0; i < dataGridView1.Rows.Count - 1; i++)
                    {
                        Application.DoEvents();
                        DataGridViewCellStyle style = new DataGridViewCellStyle();
                        if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                        {
                            style.BackColor = Color.Red;
                        }
                        dataGridView1.Rows[i].DefaultCellStyle = style;

                    }
                    // The full stock list is refreshed without a date filter, as in the admin
                    // branch.
                    SqlDataAdapter adapter4 = new SqlDataAdapter("SELECT LFirin_Stok.Kullanici,LFirin_Stok.Tarih,LFirin_Stok.IsEmri,IsEmri.UrunKodu, LFirin_Stok.Adet FROM IsEmri RIGHT JOIN LFirin_Stok ON IsEmri.IsEmri = LFirin_Stok.IsEmri", vtbaglanti1);
                    dr4 = new DataSet();
                    vtbaglanti1.Open();
                    adapter4.Fill(dr4, "LFirin_Stok");
                    dataGridView4.DataSource = dr4.Tables["LFirin_Stok"];
                    vtbaglanti1.Close();
                }
            }
        }
    }
}
