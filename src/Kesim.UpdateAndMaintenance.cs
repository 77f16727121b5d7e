/*
 * Handles the edit, maintenance and product-detail buttons of the Kesim form against SQL Server.
 * The edit handler rewrites each selected production row of dataGridView1 from the form's text
 * boxes, then renames and recounts the matching Kesim_Stok rows, then reloads today's production
 * and all stock into the two grids; a non-admin must first pass PermissionForm. Maintenance is a
 * two-step sequence: button4 inserts an open Kesim_BakimAriza row and keeps its ID in
 * bakimKayitID, and button1 stamps that row's end time and unlocks the controls again. Each write,
 * successful or failed, is followed by an insert into the LOGGER table. Choosing a product in
 * comboBox2 fills the detail boxes from CamOzellikleri, and button7 opens a drawing form for it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Data.Odbc;
using System.Drawing.Printing;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class Kesim : Form
    {
        private object bakimKayitID;
        /// <summary>
        /// Saves the edit boxes into every selected production row through one of two gates: an
        /// active admin goes straight through, while anyone else must confirm through
        /// PermissionForm. Both gates run the same per-row sequence, which is the production update
        /// followed by the stock update only if the first one ran. Both end by rebinding
        /// dataGridView1 and dataGridView4. If confirmation fails, nothing is written and the grids
        /// are not reloaded.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (AnaForm.activeadmin == true)
                {
                    // One connection object serves the whole loop and the reload after it. Each
                    // step reopens it when it finds it closed, because every successful update
                    // closes it again.
                    SqlConnection ConnString = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW);
                // With no rows selected the loop does nothing, but the grids are still reloaded
                // below.
                foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                    {
                        // Cell 1 is the ID column and cell 3 the IsEmri column in the column order
                        // of the SELECT used to rebind the grid below, so reordering that SELECT
                        // changes what these indexes read.
                        int id = Convert.ToInt32(row.Cells[1].Value);
                        // Gate for the stock step: it turns true only after the Kesim_Uretim
                        // update has run, so a row whose update threw keeps its stock untouched.
                        bool uretimGuncellendi = false;

                        if (ConnString.State == ConnectionState.Closed)
                        {
                            // Reopened at the start of each row because the previous row's
                            // successful update closed it.
                            ConnString .Open();
                        }

                        try {
                     
                            { 
                            SqlCommand myCommand = new SqlCommand();
                                {
                                    // Every listed column takes the current box values, so all
                                    // selected rows receive the same values and only the ID
                                    // differs. Guncellenme_Tarihi is written by the server as a
                                    // style 113 string (dd mon yyyy hh:mi:ss:mmm, 24-hour), not as
                                    // a client timestamp.
                                    myCommand.CommandText = "UPDATE Kesim_Uretim SET Kullanici=@Kullanici ,Guncellenme_Tarihi=convert(varchar, getdate(), 113), IsEmri=@IsEmri, LotNO=@LotNO, Plaka_Adedi=@PlakaAdedi, Uretim_Adedi=@UretimAdedi, Fire_Adedi=@FireAdedi, Fire_Kodu=@FireKodu WHERE ID=" + id + "";
                                    // A null kullanici is stored as an empty string.
                                    myCommand.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                                    myCommand.Parameters.AddWithValue("@IsEmri", isemri.Text);
                                    myCommand.Parameters.AddWithValue("@LotNO", LotNO.Text);
                                    // The counts are passed as the raw box text, typed as strings
                                    // by AddWithValue; any conversion to the column types happens
                                    // on the server.
                                    myCommand.Parameters.AddWithValue("@PlakaAdedi", plakaadedi.Text);
                                    myCommand.Parameters.AddWithValue("@UretimAdedi", uretimadedi.Text);
                                    myCommand.Parameters.AddWithValue("@FireAdedi", fireadedi.Text);
                                    myCommand.Parameters.AddWithValue("@FireKodu", firekodu.Text);
                                    myCommand.Connection = ConnString;
                                    // The affected-row count is not checked, so an ID that matches
                                    // no row updates nothing and the success message still
                                    // appears.
                                    myCommand.ExecuteNonQuery();
                                    ConnString.Close();
                                    // Set before the message and the log insert. An exception
                                    // thrown by either of them still runs the catch's failure
                                    // message and log, but the flag stays true and the stock step
                                    // runs.
                                    uretimGuncellendi = true;
                                    MessageBox.Show("Updated with Admin Login", "Table", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                    // Log connections use catalog Yonerge, but the INSERT names
                                    // [Mirotec Glass Factory].[dbo].[LOGGER] in three parts. The
                                    // log rows therefore land in the production database, and the
                                    // login needs insert rights there.
                                    SqlConnection LoginConnString = new SqlConnection("Data Source="+AnaForm.DATABASENAME+";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW);
                                    if (LoginConnString.State == System.Data.ConnectionState.Open)
                                    {
                                        LoginConnString.Close();
                                    }

                                SqlCommand Log = new SqlCommand();
                                    {
                                        // The description is a fixed literal here; later log
                                        // inserts pass it as @Aciklama so the work order can be
                                        // appended.
                                        Log.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Kesim_Uretimde Admin Login ile veri güncellendi.',convert(varchar, getdate(), 113))";
                                        Log.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                                        Log.Connection = LoginConnString;
                                        if (LoginConnString.State == ConnectionState.Closed)
                                        {
                                            LoginConnString.Open();
                                        }
                                        Log.ExecuteNonQuery();
                                        LoginConnString.Close();
                                    }
                                }
                            }
                    }
            
                catch (Exception) { MessageBox.Show("Veri güncellenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        // The failure log is written over a connection built here, because the
                        // try's log connection is scoped to that block.
                        SqlConnection LoginConnString = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW);
                        if (LoginConnString.State == System.Data.ConnectionState.Open)
                                {
                                    LoginConnString.Close();
                                }

                            SqlCommand Log = new SqlCommand();
                                {
                                    Log.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Kesim_Uretimde Admin Login ile veri güncellenirken sorun oluştu.',convert(varchar, getdate(), 113))";
                                    Log.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                                    Log.Connection = LoginConnString;
                                    if (LoginConnString.State == ConnectionState.Closed)
                                    {
                                        LoginConnString.Open();
                                    }
                                    Log.ExecuteNonQuery();
                                    LoginConnString.Close();
                                }
                            }

                    // Skips the stock step for a row whose production update threw.
                    if (!uretimGuncellendi) continue;
                    // Read from the grid before it is rebound, so this is still the work order the
                    // row had before the update above, and it is the key for finding the stock
                    // rows. Example: a row showing IE-1 edited to IE-2 changes every Kesim_Stok
                    // row with IsEmri IE-1 to IE-2.
                    string IEKodu = Convert.ToString(row.Cells[3].Value);
                        if (ConnString.State == ConnectionState.Closed)
                        {
                            ConnString .Open();
                        }
                        try
                        {
                            { 
                                SqlCommand myCommand = new SqlCommand();
                                {
                                    // Matches by work order, not by ID. All stock rows carrying
                                    // the old work order get the new work order, the current user,
                                    // and Adet set to the production count from uretimadedi. With
                                    // no match it changes nothing and raises no error.
                                    myCommand.CommandText = "UPDATE Kesim_Stok SET Kullanici=@Kullanici ,IsEmri=@IsEmri, Adet=@Adet WHERE IsEmri=@EskiIsEmri";
                                    myCommand.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                                    myCommand.Parameters.AddWithValue("@IsEmri", isemri.Text);
                                    myCommand.Parameters.AddWithValue("@Adet", uretimadedi.Text);
                                    myCommand.Parameters.AddWithValue("@EskiIsEmri", IEKodu ?? "");
                                    myCommand.Connection = ConnString;
                                    myCommand.ExecuteNonQuery();
                                    ConnString.Close();

                                    SqlConnection LoginConnString = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW);
                                    if (LoginConnString.State == System.Data.ConnectionState.Open)
                                    {
                                        LoginConnString.Close();
                                    }

                                SqlCommand Log = new SqlCommand();
                                    {
                                        Log.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,@Aciklama,convert(varchar, getdate(), 113))";
                                        Log.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                                        // The work order appended is the new one from the box, not
                                        // the old value in IEKodu.
                                        Log.Parameters.AddWithValue("@Aciklama", "Kesim_Stok Güncellendi. İş Emri = " + isemri.Text);
                                        Log.Connection = LoginConnString;
                                        if (LoginConnString.State == ConnectionState.Closed)
                                        {
                                            LoginConnString.Open();
                                        }
                                        Log.ExecuteNonQuery();
                                        LoginConnString.Close();
                                    }
                            }
                        }
                        }   

                        catch (Exception) { MessageBox.Show("Stok güncellenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        // The stock failure is logged with the new work order from the box; the
                        // old one in IEKodu is not recorded.
                        SqlConnection LoginConnString = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW);
                        if (LoginConnString.State == System.Data.ConnectionState.Open)
                                {
                                    LoginConnString.Close();
                                }

                            SqlCommand Log = new SqlCommand();
                                {
                                    Log.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,@Aciklama,convert(varchar, getdate(), 113))";
                                    Log.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                                    Log.Parameters.AddWithValue("@Aciklama", "Kesim_Stok güncellenirken sorun oluştu. İş Emri = " + isemri.Text);
                                    Log.Connection = LoginConnString;
                                    if (LoginConnString.State == ConnectionState.Closed)
                                    {
                                        LoginConnString.Open();
                                    }
                                    Log.ExecuteNonQuery();
                                    LoginConnString.Close();
                                }
                            }
                }

            // Reloads only today's production: Tarih must be after the start of the current server
            // day and before the start of the next one. Example: at 14:30 the window runs from
            // 00:00 today to 00:00 tomorrow, with both ends excluded. The RIGHT JOIN keeps
            // production rows whose work order has no IsEmri row, leaving UrunKodu null.
            SqlDataAdapter ADListele = new SqlDataAdapter("SELECT Kesim_Uretim.Kullanici,Kesim_Uretim.ID,Kesim_Uretim.Tarih,Kesim_Uretim.IsEmri, IsEmri.UrunKodu, Kesim_Uretim.CamTarafi,Kesim_Uretim.LotNO,Kesim_Uretim.Plaka_Adedi,Kesim_Uretim.Uretim_Adedi,Kesim_Uretim.Fire_Adedi,Kesim_Uretim.Fire_Kodu,Kesim_Uretim.UretimM2,Kesim_Uretim.FireM2 FROM IsEmri RIGHT JOIN Kesim_Uretim ON IsEmri.IsEmri = Kesim_Uretim.IsEmri WHERE Kesim_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Kesim_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", ConnString);
                DataSet DSListele = new DataSet();
                // Fill opens the connection itself when it is closed and leaves it as it found it,
                // so this works whether or not the loop left ConnString open.
                ADListele.Fill(DSListele, "Kesim_Uretim");
                dataGridView1.DataSource = DSListele.Tables["Kesim_Uretim"];
                ConnString.Close();
                // Restyles each row but the last one, since Rows.Count - 1 leaves the final grid
                // row out of the check.
                for (int i = 0; i < dataGridView1.Rows.Count - 1; ++i)
                {
                    // Lets the UI process pending messages between rows while a long grid is
                    // styled.
                    Application.DoEvents();
                    // A new style per row resets rows that were red before. Example: Fire_Adedi 0
                    // keeps the default colors, while 1 or 3 paints the row red.
                    DataGridViewCellStyle style = new DataGridViewCellStyle();
                    if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                        style.BackColor = Color.Red;
                    dataGridView1.Rows[i].DefaultCellStyle = style;
                }

                // Stock is reloaded in full with no date filter, again keeping rows whose work
                // order is missing from IsEmri.
                SqlDataAdapter ADStok = new SqlDataAdapter("SELECT Kesim_Stok.Kullanici,Kesim_Stok.Tarih,Kesim_Stok.IsEmri,IsEmri.UrunKodu,Kesim_Stok.CamTarafi,Kesim_Stok.Adet FROM IsEmri RIGHT JOIN Kesim_Stok ON IsEmri.IsEmri = Kesim_Stok.IsEmri", ConnString);
                DataSet DSStok = new DataSet();
                // Opened explicitly here, so Fill leaves it open and the Close after it is what
                // releases it.
                ConnString.Open();
                ADStok.Fill(DSStok, "Kesim_Stok");
                dataGridView4.DataSource = DSStok.Tables["Kesim_Stok"];
                ConnString.Close();
            }
            else if (AnaForm.activeadmin == false)
                {
                    // Shown modally, so the code below runs only after the dialog closes. The
                    // outcome is read from the static AnaForm.IsConfirmed rather than from
                    // ShowDialog's return value.
                    PermissionForm IzinPencere = new PermissionForm();
                    IzinPencere.ShowDialog();
                    _ = IzinPencere.ya;
                    _ = IzinPencere.yp;
                        // When this is false the handler ends with no write, no log and no reload.
                        if (AnaForm.IsConfirmed == true)
                        {
                            SqlConnection ConnString = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW);
                            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                            {
                            int id = Convert.ToInt32(row.Cells[1].Value);
                            bool uretimGuncellendi = false;

                                if (ConnString.State == ConnectionState.Closed)
                                {
                                    ConnString .Open();
                                }

                                try {
                            
                                    { 
                                        SqlCommand myCommand = new SqlCommand();
                                        {
                                            // Same update as the admin path except that Kullanici
                                            // is not set, so the row keeps the user recorded
                                            // before.
                                            myCommand.CommandText = "UPDATE Kesim_Uretim SET Guncellenme_Tarihi=convert(varchar, getdate(), 113), IsEmri=@IsEmri, LotNO=@LotNO, Plaka_Adedi=@PlakaAdedi, Uretim_Adedi=@UretimAdedi, Fire_Adedi=@FireAdedi, Fire_Kodu=@FireKodu WHERE ID=" + id + "";
                                            myCommand.Parameters.AddWithValue("@IsEmri", isemri.Text);
                                            myCommand.Parameters.AddWithValue("@LotNO", LotNO.Text);
                                            myCommand.Parameters.AddWithValue("@PlakaAdedi", plakaadedi.Text);
                                            myCommand.Parameters.AddWithValue("@UretimAdedi", uretimadedi.Text);
                                            myCommand.Parameters.AddWithValue("@FireAdedi", fireadedi.Text);
                                            myCommand.Parameters.AddWithValue("@FireKodu", firekodu.Text);
                                            myCommand.Connection = ConnString;
                                            myCommand.ExecuteNonQuery();
                                            ConnString.Close();
                                            uretimGuncellendi = true;

                                        MessageBox.Show("Updated with Admin Authentication", "Table", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                        SqlConnection LoginConnString = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW);
                                            if (LoginConnString.State == System.Data.ConnectionState.Open)
                                            {
                                                LoginConnString.Close();
                                            }

                                        SqlCommand Log = new SqlCommand();
                                            {
                                                Log.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,@Aciklama,convert(varchar, getdate(), 113))";
                                                Log.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                                                // This path's success and failure log entries append
                                                // the new work order from the box to the
                                                // description.
                                                Log.Parameters.AddWithValue("@Aciklama", "Admin Authentication ile Kesim_Uretim güncellendi. İş Emri = " + isemri.Text);
                                                Log.Connection = LoginConnString;
                                                if (LoginConnString.State == ConnectionState.Closed)
                                                {
                                                    LoginConnString.Open();
                                                }
                                                Log.ExecuteNonQuery();
                                                LoginConnString.Close();
                                            }
                                        }
                                        }
                                    }

                                        catch (Exception) { MessageBox.Show("Veri güncellenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                SqlConnection LoginConnString = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW);
                                if (LoginConnString.State == System.Data.ConnectionState.Open)
                                        {
                                            LoginConnString.Close();
                                        }

                                    SqlCommand Log = new SqlCommand();
                                        {
                                            Log.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,@Aciklama,convert(varchar, getdate(), 113))";
                                            Log.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                                            Log.Parameters.AddWithValue("@Aciklama", "Admin Authentication ile Kesim_Uretim güncellenirken sorun oluştu. İş Emri = " + isemri.Text);
                                            Log.Connection = LoginConnString;
                                            if (LoginConnString.State == ConnectionState.Closed)
                                            {
                                                LoginConnString.Open();
                                            }
                                            Log.ExecuteNonQuery();
                                            LoginConnString.Close();
                                        }
                                    }

                        // As in the admin path, only rows whose production update ran reach the
                        // stock step.
                        if (!uretimGuncellendi) continue;
                        string IEKodu = Convert.ToString(row.Cells[3].Value);
                                if (ConnString.State == ConnectionState.Closed)
                                {
                                    ConnString .Open();
                                }
                                try 
                                {   
                                    { 
                                        SqlCommand myCommand = new SqlCommand();
                                        {
                                            // Same stock update as the admin path, and Kullanici
                                            // is written here even though the production row's was
                                            // not.
                                            myCommand.CommandText = "UPDATE Kesim_Stok SET Kullanici=@Kullanici ,IsEmri=@IsEmri, Adet=@Adet WHERE IsEmri=@EskiIsEmri";
                                            myCommand.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                                            myCommand.Parameters.AddWithValue("@IsEmri", isemri.Text);
                                            myCommand.Parameters.AddWithValue("@Adet", uretimadedi.Text);
                                            myCommand.Parameters.AddWithValue("@EskiIsEmri", IEKodu ?? "");
                                            myCommand.Connection = ConnString;
                                            myCommand.ExecuteNonQuery();
                                            ConnString.Close();

                                        SqlConnection LoginConnString = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW);
                                            if (LoginConnString.State == System.Data.ConnectionState.Open)
                                            {
                                                LoginConnString.Close();
                                            }

                                            SqlCommand Log = new SqlCommand();
                                            {
                                                Log.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,@Aciklama,convert(varchar, getdate(), 113))";
                                                Log.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                                                Log.Parameters.AddWithValue("@Aciklama", "Kesim_Stok güncellendi. İş Emri = " + isemri.Text);
                                                Log.Connection = LoginConnString;
                                                if (LoginConnString.State == ConnectionState.Closed)
                                                {
                                                    LoginConnString.Open();
                                                }
                                                Log.ExecuteNonQuery();
                                                LoginConnString.Close();
                                            }
                                    }
                                }
                                }

                                catch (Exception) { MessageBox.Show("Stok güncellenirken hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                SqlConnection LoginConnString = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW);
                                if (LoginConnString.State == System.Data.ConnectionState.Open)
                                        {
                                            LoginConnString.Close();
                                        }

                                    SqlCommand Log = new SqlCommand();
                                        {
                                            Log.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,@Aciklama,convert(varchar, getdate(), 113))";
                                            Log.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                                            Log.Parameters.AddWithValue("@Aciklama", "Kesim_Stok güncellenirken sorun oluştu. İş Emri = " + isemri.Text);
                                            Log.Connection = LoginConnString;
                                            if (LoginConnString.State == ConnectionState.Closed)
                                            {
                                                LoginConnString.Open();
                                            }
                                            Log.ExecuteNonQuery();
                                            LoginConnString.Close();
                                        }
                                    }
                            }
                    // Same reload of today's production and all stock as the admin path, run only
                    // after a confirmed edit.
                    SqlDataAdapter ADListele = new SqlDataAdapter("SELECT Kesim_Uretim.Kullanici,Kesim_Uretim.ID,Kesim_Uretim.Tarih,Kesim_Uretim.IsEmri, IsEmri.UrunKodu, Kesim_Uretim.CamTarafi,Kesim_Uretim.LotNO,Kesim_Uretim.Plaka_Adedi,Kesim_Uretim.Uretim_Adedi,Kesim_Uretim.Fire_Adedi,Kesim_Uretim.Fire_Kodu,Kesim_Uretim.UretimM2,Kesim_Uretim.FireM2 FROM IsEmri RIGHT JOIN Kesim_Uretim ON IsEmri.IsEmri = Kesim_Uretim.IsEmri WHERE Kesim_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Kesim_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", ConnString);
                    DataSet DSListele = new DataSet();
                    ADListele.Fill(DSListele, "Kesim_Uretim");
                    dataGridView1.DataSource = DSListele.Tables["Kesim_Uretim"];
                    ConnString.Close();
                        for (int i = 0; i < dataGridView1.Rows.Count - 1; ++i)
                        {
                            Application.DoEvents();
                            DataGridViewCellStyle style = new DataGridViewCellStyle();
                            if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                                style.BackColor = Color.Red;
                            dataGridView1.Rows[i].DefaultCellStyle = style;
                        }

                        SqlDataAdapter ADStok = new SqlDataAdapter("SELECT Kesim_Stok.Kullanici,Kesim_Stok.Tarih,Kesim_Stok.IsEmri,IsEmri.UrunKodu,Kesim_Stok.CamTarafi,Kesim_Stok.Adet FROM IsEmri RIGHT JOIN Kesim_Stok ON IsEmri.IsEmri = Kesim_Stok.IsEmri", ConnString);
                        DataSet DSStok = new DataSet();
                        ConnString.Open();
                        ADStok.Fill(DSStok, "Kesim_Stok");
                        dataGridView4.DataSource = DSStok.Tables["Kesim_Stok"];
                        ConnString.Close();
                    }
            }
           }
        /// <summary>
        /// Opens a maintenance or fault record for Kesim-1 once a reason of at least 10 characters
        /// is entered, then locks the production box and the reason field until button1_Click
        /// closes the record. Example: a 9-character reason gets the length message and writes
        /// nothing, while 10 characters proceeds.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            // Counted on every click, including clicks rejected by the checks below; button1_Click
            // sets it back to 1.
            bakimbaslasayac++;

            if (richTextBox1.TextLength == 0)
            {
                MessageBox.Show("Bakım / Arıza Nedenini Boş Bırakmayınız!");
            }
            else if (richTextBox1.TextLength < 10)
            {
                MessageBox.Show("Bakım / Arıza Nedeni - 10 karakterden az olamaz.");
            }
            else
            {
                // Shows the client's start time in local long formats. The stored Baslangic comes
                // from the server clock, so the two can differ.
                textBox5.Text = DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString();

                // Maintenance writes use the DATABASEPROSESID/DATABASEPROSESPW login, while the
                // log inserts below use DATABASEID/DATABASEPW.
                SqlConnection Bkm = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID=" + AnaForm.DATABASEPROSESID + ";Password=" + AnaForm.DATABASEPROSESPW);
                {
                        SqlCommand MCmd = new SqlCommand();
                        {
                    if (Bkm.State == ConnectionState.Closed)
                    {
                        Bkm.Open();
                    }

                    try {
                    
                        // The batch inserts and then selects SCOPE_IDENTITY(), which gives the
                        // identity created by this insert in this scope. ExecuteScalar therefore
                        // returns this row's ID even if other sessions insert at the same moment.
                        // Bitis starts as an empty string until button1_Click writes the end time.
                        MCmd.CommandText = "INSERT INTO Kesim_BakimAriza (Proses, Bakim_Nedeni, Baslangic, Bitis) VALUES('Kesim-1',@BakimNedeni,convert(varchar, getdate(), 113),''); SELECT SCOPE_IDENTITY()";
                        MCmd.Parameters.AddWithValue("@BakimNedeni", richTextBox1.Text);
                        MCmd.Connection = Bkm;
                        // Stored for button1_Click. If ExecuteScalar throws, the field keeps its
                        // previous value and the controls stay as they were.
                        bakimKayitID = MCmd.ExecuteScalar();
                        // The controls are locked only once the record is written.
                        button1.Enabled = true;
                        button4.Enabled = false;
                        richTextBox1.Enabled = false;
                        UretimBox.Enabled = false;
                        Bkm.Close();
                        // Appears only after the insert and the control changes succeeded. An
                        // exception in the log insert after it still shows the failure message as
                        // well.
                        MessageBox.Show("Bakım Başladı.");

                        SqlConnection LoginConnString = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW);
                        if (LoginConnString.State == System.Data.ConnectionState.Open)
                        {
                            LoginConnString.Close();
                        }

                        SqlCommand Log = new SqlCommand();
                        {
                            Log.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Bakım / Arıza başlatıldı.',convert(varchar, getdate(), 113))";
                            Log.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                            Log.Connection = LoginConnString;
                            if (LoginConnString.State == ConnectionState.Closed)
                            {
                                LoginConnString.Open();
                            }
                            Log.ExecuteNonQuery();
                            LoginConnString.Close();
                        }

                        }

                    catch (Exception) { MessageBox.Show("Bakım/Arıza eklenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        SqlConnection LoginConnString = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW);
                        if (LoginConnString.State == System.Data.ConnectionState.Open)
                        {
                            LoginConnString.Close();
                        }

                        SqlCommand Log = new SqlCommand();
                        {
                            Log.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Bakım / Arıza başlatılırken sorun oluştu.',convert(varchar, getdate(), 113))";
                            Log.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                            Log.Connection = LoginConnString;
                            if (LoginConnString.State == ConnectionState.Closed)
                            {
                                LoginConnString.Open();
                            }
                            Log.ExecuteNonQuery();
                            LoginConnString.Close();
                        }
                        }
                    }
                }
            }   
        }

        /// <summary>
        /// Closes the maintenance record opened by button4_Click by writing the server time into
        /// Bitis and logs the outcome. It then restores the form to its pre-maintenance state
        /// whether or not the update worked.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            SqlConnection Bkm = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID=" + AnaForm.DATABASEPROSESID + ";Password=" + AnaForm.DATABASEPROSESPW);
            {
                SqlCommand MCmd = new SqlCommand();
                {
                    if (Bkm.State == ConnectionState.Closed)
                    {
                        Bkm.Open();
                    }

                    try { 

                        // The row opened by button4 is closed by its stored ID. IDENT_CURRENT,
                        // the last identity created in the table by any session, is used only
                        // when no ID was stored.
                        MCmd.CommandText = "UPDATE Kesim_BakimAriza SET Bitis = convert(varchar, getdate(), 113) where ID = COALESCE(@ID, IDENT_CURRENT ('Kesim_BakimAriza'))";
                        // A null field becomes DBNull, which makes COALESCE pick IDENT_CURRENT,
                        // while a stored ID is sent as is. Example: after button4 stored 57, this
                        // updates row 57 regardless of later inserts by other sessions.
                        MCmd.Parameters.AddWithValue("@ID", bakimKayitID ?? DBNull.Value);
                        MCmd.Connection = Bkm;
                        MCmd.ExecuteNonQuery();
                        // Cleared only after a successful update, so a failed close keeps the ID
                        // until the next button4_Click overwrites it.
                        bakimKayitID = null;
                        Bkm.Close();
                        MessageBox.Show("Bakım / Arıza Kaydı Oluşturuldu.");

                        SqlConnection LoginConnString = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW);
                        if (LoginConnString.State == System.Data.ConnectionState.Open)
                        {
                            LoginConnString.Close();
                        }

                        SqlCommand Log = new SqlCommand();
                        {
                            Log.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Bakım / Arıza bitirildi.',convert(varchar, getdate(), 113))";
                            Log.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                            Log.Connection = LoginConnString;
                            if (LoginConnString.State == ConnectionState.Closed)
                            {
                                LoginConnString.Open();
                            }
                            Log.ExecuteNonQuery();
                            LoginConnString.Close();
                        }
                        }

                    catch (Exception) { MessageBox.Show("Bakım/Arıza güncellenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        SqlConnection LoginConnString = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW);
                        if (LoginConnString.State == System.Data.ConnectionState.Open)
                        {
                            LoginConnString.Close();
                        }

                        SqlCommand Log = new SqlCommand();
                        {
                            Log.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Bakım / Arıza bitirilme tuşuna basıldığı esnada sorun oluştu.',convert(varchar, getdate(), 113))";
                            Log.Parameters.AddWithValue("@Kullanici", kullanici ?? "");
                            Log.Connection = LoginConnString;
                            if (LoginConnString.State == ConnectionState.Closed)
                            {
                                LoginConnString.Open();
                            }
                            Log.ExecuteNonQuery();
                            LoginConnString.Close();
                        }
                        }
                    }
            }

            // This reset sits outside the try, so it runs after success and after failure alike.
            // The reason box is emptied and re-enabled, button4 is available again and button1 is
            // disabled.
            textBox5.Text = null;
            // Back to 1, not 0; button4_Click increments it on each click.
            bakimbaslasayac = 1;
            button4.Enabled = true;
            button1.Enabled = false;
            richTextBox1.Enabled = true;
            richTextBox1.Text = null;
            UretimBox.Enabled = true;
        }

        private void tabPage3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens TeknikResimFormu for the product code shown in comboBox2, refusing an empty code
        /// with a message.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            if (comboBox2.Text != null)
            {
                if (String.IsNullOrEmpty(comboBox2.Text))
                {
                    MessageBox.Show("Ürün Kodu Seçiniz.");
                }

                else
                {
                    // The code is handed over through the static AnaForm.dosyaismi, set before the
                    // form is created. Each click opens a new non-modal window, so several can be
                    // open at once.
                    AnaForm.dosyaismi = comboBox2.Text;
                    TeknikResimFormu trf = new TeknikResimFormu();
                    trf.Show();
                }
            }
        }

        /// <summary>
        /// Fills the detail text boxes and labels for the product selected in comboBox2 from its
        /// CamOzellikleri row, one query per value.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Opened and closed by detay on each call, so the connection is not left open between
            // the lookups.
            SqlConnection baglanti = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            // One lookup per detail of the chosen product in CamOzellikleri.
            string detay(string kolon)
            {
                // The column name is spliced into the SQL text, so detay must only receive the
                // fixed column names below; the product code goes in as @veri. Each call is a full
                // round trip, 16 per selection.
                SqlCommand sorgu = new SqlCommand("select " + kolon + " from CamOzellikleri where CamKodu=@veri", baglanti);
                sorgu.Parameters.AddWithValue("@veri", comboBox2.Text);
                baglanti.Open();
                SqlDataReader okuyucu = sorgu.ExecuteReader();
                // Only the first matching row is read. No row gives an empty string, and a NULL
                // column also ends up empty because DBNull converts to an empty string.
                string deger = okuyucu.Read() ? okuyucu[kolon].ToString() : "";
                baglanti.Close();
                return deger;
            }
            // Units are appended to the raw values, so a missing row shows just mm. Example:
            // DisCam_mm 4 shows 4mm.
            textBox8.Text = detay("DisCam_mm") + "mm";
            textBox9.Text = detay("DisCam_Renk");
            // Example: DisCam_En 1000 and DisCam_Boy 2000 show 1000mm X 2000mm.
            textBox10.Text = detay("DisCam_En") + "mm X " + detay("DisCam_Boy") + "mm";
            textBox13.Text = detay("IcCam_mm") + "mm";
            textBox12.Text = detay("IcCam_Renk");
            textBox11.Text = detay("IcCam_En") + "mm X " + detay("IcCam_Boy") + "mm";
            textBox14.Text = detay("Bombe");
            // Three values share one box: Pvb_renk, then Pvb_boy with mm, then Pvb_mm as stored,
            // separated by two spaces.
            textBox17.Text = detay("Pvb_renk") + "  " + detay("Pvb_boy") + "mm  " + detay("Pvb_mm");
            // The four Srg columns fill labels rather than text boxes, each with mm appended.
            label21.Text = detay("Srg_Alt") + "mm";
            label10.Text = detay("Srg_Ust") + "mm";
            label11.Text = detay("Srg_Sol") + "mm";
            label20.Text = detay("Srg_Sag") + "mm";
        }

        private void richTextBox2_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
