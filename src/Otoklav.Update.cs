/*
 * Writes the contents of the isemri, uretimadedi, fireadedi and firekodu text boxes onto each
 * otoklav_Uretim row selected in dataGridView1. It then rewrites the matching otoklav_Stok row so
 * its IsEmri and Adet follow the edit. Each write is followed by an INSERT into the LOGGER table
 * that records success or failure under the user in kullanici. The work runs only when
 * AnaForm.activeadmin is set or when PermissionForm leaves AnaForm.IsConfirmed true; both branches
 * run the same database steps and differ only in message and log text. Afterwards today's
 * production rows are reloaded into dataGridView1 and colored by scrap count, and all stock rows
 * are reloaded into dataGridView4.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace VeltaFen._2_MirotecGlassProgram.Forms;

public partial class Otoklav : Form
{
	/// <summary>
	/// The two branches are separate copies of one sequence: one for an admin already logged in,
	/// one for a single confirmation through PermissionForm. A change to the SQL, the parameters or
	/// the reload has to be made in both copies to keep them in step.
	/// </summary>
	private void button2_Click(object sender, EventArgs e)
	{
		if (AnaForm.activeadmin)
		{
			// One connection serves every selected row and both reload queries. Each step opens it
			// if it is closed and closes it after its command, so it is closed again at the end of
			// every loop pass, which the unchecked Open calls in the reload depend on.
			SqlConnection connection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
			DataSet productionSet;
			DataSet stockSet;
			// Every selected row receives the same text box values, so selecting three rows sets
			// all three to one work order and one set of counts.
			foreach (DataGridViewRow selectedRow in dataGridView1.SelectedRows)
			{
				// In the column order of the reload query below, cell 1 is ID and cell 3 is
				// IsEmri. This conversion runs outside the try, so a value that cannot be
				// converted ends the handler with an exception instead of showing the error box.
				int id = Convert.ToInt32(selectedRow.Cells[1].Value);
				// Set only once the production UPDATE has run. It gates the stock step, so a
				// failed production update leaves otoklav_Stok untouched.
				bool updated = false;
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
				}
				try
				{
					SqlCommand updateCommand = new SqlCommand();
					// Guncellenme_Tarihi is written as text from convert(varchar, getdate(), 113),
					// which is the server clock in style 113 (day, month name, year, time with
					// milliseconds) and not a client time. Rows are matched by ID only, so an ID
					// with no row changes nothing and still counts as updated.
					updateCommand.CommandText = "UPDATE otoklav_Uretim SET Kullanici=@Kullanici ,Guncellenme_Tarihi=convert(varchar, getdate(), 113), IsEmri=@IsEmri, Uretim_Adedi=@UretimAdedi, Fire_Adedi=@FireAdedi, Fire_Kodu=@FireKodu WHERE ID=@ID";
					updateCommand.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
					updateCommand.Parameters.AddWithValue("@IsEmri", isemri.Text);
					// The counts are sent as the raw text box strings. Any conversion to the
					// column types happens on the server, and a failure there arrives as an
					// exception handled by the catch below.
					updateCommand.Parameters.AddWithValue("@UretimAdedi", uretimadedi.Text);
					updateCommand.Parameters.AddWithValue("@FireAdedi", fireadedi.Text);
					updateCommand.Parameters.AddWithValue("@FireKodu", firekodu.Text);
					updateCommand.Parameters.AddWithValue("@ID", id);
					updateCommand.Connection = connection;
					updateCommand.ExecuteNonQuery();
					// Because updated is set before the log insert, a failure while logging still
					// runs the catch, which shows the update-error box and writes an error log
					// row. The stock step below then runs anyway.
					updated = true;
					connection.Close();
					MessageBox.Show("Updated with Admin Login", "Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					// The log connection opens the Yonerge catalog, but the INSERT names the table
					// by three-part name, so the row goes to the LOGGER table in Mirotec Glass
					// Factory.
					SqlConnection logConnection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
					if (logConnection.State == ConnectionState.Open)
					{
						logConnection.Close();
					}
					SqlCommand logCommand = new SqlCommand();
					// In this branch the description is a fixed string, so these log rows do not
					// record which work order was changed.
					logCommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Otoklav_Uretimde Admin Login ile veri güncellendi.',convert(varchar, getdate(), 113))";
					logCommand.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
					logCommand.Connection = logConnection;
					if (logConnection.State == ConnectionState.Closed)
					{
						logConnection.Open();
					}
					logCommand.ExecuteNonQuery();
					logConnection.Close();
				}
				catch (Exception)
				{
					// Errors from any statement in the try land here, whether from the production
					// UPDATE or from the log INSERT after it. The error-log insert below is not
					// wrapped in its own try, so if it throws, the exception leaves the handler.
					MessageBox.Show("Veri güncellenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					// Closing here keeps the shared connection closed for the state check before
					// the stock step and for the reload.
					connection.Close();
					SqlConnection errorLogConnection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
					if (errorLogConnection.State == ConnectionState.Open)
					{
						errorLogConnection.Close();
					}
					SqlCommand errorLogCommand = new SqlCommand();
					errorLogCommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Otoklav_Uretimde Admin Login ile veri güncellenirken sorun oluştu.',convert(varchar, getdate(), 113))";
					errorLogCommand.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
					errorLogCommand.Connection = errorLogConnection;
					if (errorLogConnection.State == ConnectionState.Closed)
					{
						errorLogConnection.Open();
					}
					errorLogCommand.ExecuteNonQuery();
					errorLogConnection.Close();
				}
				// A row whose production update failed skips the stock step, and the loop moves on
				// to the next selected row.
				if (!updated) continue;
				// The grid is rebound only after the loop, so this cell still holds the pre-edit
				// work order, which is the key for finding the stock row. Example: the row shows
				// A100 and the text box holds A200, so the stock row with IsEmri A100 becomes
				// A200.
				string oldWorkOrder = Convert.ToString(selectedRow.Cells[3].Value);
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
				}
				try
				{
					SqlCommand stockCommand = new SqlCommand();
					// Every otoklav_Stok row with the old work order is overwritten, and Adet is
					// set to the production count from uretimadedi rather than added to. If no
					// stock row carries the old value, no rows change and the success log is still
					// written.
					stockCommand.CommandText = "UPDATE otoklav_Stok SET IsEmri=@IsEmri, Adet=@Adet WHERE IsEmri=@EskiIsEmri";
					stockCommand.Parameters.AddWithValue("@IsEmri", isemri.Text);
					stockCommand.Parameters.AddWithValue("@Adet", uretimadedi.Text);
					stockCommand.Parameters.AddWithValue("@EskiIsEmri", oldWorkOrder);
					stockCommand.Connection = connection;
					stockCommand.ExecuteNonQuery();
					connection.Close();
					SqlConnection stockLogConnection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
					if (stockLogConnection.State == ConnectionState.Open)
					{
						stockLogConnection.Close();
					}
					SqlCommand stockLogCommand = new SqlCommand();
					stockLogCommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,@Aciklama,convert(varchar, getdate(), 113))";
					stockLogCommand.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
					// The logged work order is the new value from the text box, not the old one
					// used in the WHERE clause.
					stockLogCommand.Parameters.AddWithValue("@Aciklama", "Otoklav_Stok Güncellendi. İş Emri = " + isemri.Text);
					stockLogCommand.Connection = stockLogConnection;
					if (stockLogConnection.State == ConnectionState.Closed)
					{
						stockLogConnection.Open();
					}
					stockLogCommand.ExecuteNonQuery();
					stockLogConnection.Close();
				}
				catch (Exception)
				{
					// Only the stock step failed here; the production row is already changed and
					// its success log row already written.
					MessageBox.Show("Stok Güncellenirken hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					connection.Close();
					SqlConnection stockErrorLogConnection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
					if (stockErrorLogConnection.State == ConnectionState.Open)
					{
						stockErrorLogConnection.Close();
					}
					SqlCommand stockErrorLogCommand = new SqlCommand();
					stockErrorLogCommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,@Aciklama,convert(varchar, getdate(), 113))";
					stockErrorLogCommand.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
					stockErrorLogCommand.Parameters.AddWithValue("@Aciklama", "Otoklav_Stok güncellenirken sorun oluştu. İş Emri = " + isemri.Text);
					stockErrorLogCommand.Connection = stockErrorLogConnection;
					if (stockErrorLogConnection.State == ConnectionState.Closed)
					{
						stockErrorLogConnection.Open();
					}
					stockErrorLogCommand.ExecuteNonQuery();
					stockErrorLogConnection.Close();
				}
			}
			// Loads only rows whose Tarih falls after midnight of the server's current date and
			// before midnight of the next day. The RIGHT JOIN keeps production rows that have no
			// matching IsEmri row, leaving UrunKodu null for them.
			SqlDataAdapter productionAdapter = new SqlDataAdapter("SELECT otoklav_Uretim.Kullanici,otoklav_Uretim.ID,otoklav_Uretim.Tarih,otoklav_Uretim.IsEmri, IsEmri.UrunKodu,otoklav_Uretim.Yeniden_Islem_Adedi,otoklav_Uretim.Uretim_Adedi,otoklav_Uretim.Fire_Adedi,otoklav_Uretim.Fire_Kodu,otoklav_Uretim.UretimM2,otoklav_Uretim.FireM2 FROM IsEmri RIGHT JOIN otoklav_Uretim ON IsEmri.IsEmri = otoklav_Uretim.IsEmri WHERE otoklav_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND otoklav_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", connection);
			productionSet = new DataSet();
			// This Open has no state check and relies on the loop having closed the connection on
			// every path. With no rows selected, the connection was never opened.
			connection.Open();
			productionAdapter.Fill(productionSet, "otoklav_Uretim");
			dataGridView1.DataSource = productionSet.Tables["otoklav_Uretim"];
			connection.Close();
			// The loop stops one short of Rows.Count, so the last grid row is never restyled.
			for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
			{
				// Lets the UI process pending messages between rows while the grid is being
				// colored.
				Application.DoEvents();
				DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();
				// Example: Fire_Adedi 2 turns the row red, while 0 gives a fresh style with no
				// back color, which clears red left from an earlier pass. A DBNull or non-numeric
				// value here throws out of the handler.
				if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
				{
					rowStyle.BackColor = Color.Red;
				}
				dataGridView1.Rows[i].DefaultCellStyle = rowStyle;
			}
			// The stock reload has no date filter and loads every otoklav_Stok row, again through
			// a RIGHT JOIN so that unmatched work orders still appear.
			SqlDataAdapter stockAdapter = new SqlDataAdapter("SELECT otoklav_Stok.Kullanici,otoklav_Stok.Tarih,otoklav_Stok.IsEmri,IsEmri.UrunKodu,otoklav_Stok.Adet FROM IsEmri RIGHT JOIN otoklav_Stok ON IsEmri.IsEmri = otoklav_Stok.IsEmri", connection);
			stockSet = new DataSet();
			connection.Open();
			stockAdapter.Fill(stockSet, "otoklav_Stok");
			dataGridView4.DataSource = stockSet.Tables["otoklav_Stok"];
			connection.Close();
			// Returning here keeps the admin path from falling through to the confirmation dialog
			// below.
			return;
		}
		if (AnaForm.activeadmin)
		{
			return;
		}
		// The dialog is modal, and its outcome is read from the static AnaForm.IsConfirmed rather
		// than from the ShowDialog result. When that flag is false, nothing is written or
		// reloaded.
		PermissionForm permissionForm = new PermissionForm();
		permissionForm.ShowDialog();
		if (AnaForm.IsConfirmed)
		{
			SqlConnection connection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
			DataSet productionSet;
			DataSet stockSet;
			foreach (DataGridViewRow selectedRow in dataGridView1.SelectedRows)
			{
				int id = Convert.ToInt32(selectedRow.Cells[1].Value);
				bool updated = false;
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
				}
				try
				{
					SqlCommand updateCommand = new SqlCommand();
					updateCommand.CommandText = "UPDATE otoklav_Uretim SET Kullanici=@Kullanici ,Guncellenme_Tarihi=convert(varchar, getdate(), 113), IsEmri=@IsEmri, Uretim_Adedi=@UretimAdedi, Fire_Adedi=@FireAdedi, Fire_Kodu=@FireKodu WHERE ID=@ID";
					updateCommand.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
					updateCommand.Parameters.AddWithValue("@IsEmri", isemri.Text);
					updateCommand.Parameters.AddWithValue("@UretimAdedi", uretimadedi.Text);
					updateCommand.Parameters.AddWithValue("@FireAdedi", fireadedi.Text);
					updateCommand.Parameters.AddWithValue("@FireKodu", firekodu.Text);
					updateCommand.Parameters.AddWithValue("@ID", id);
					updateCommand.Connection = connection;
					updateCommand.ExecuteNonQuery();
					// The same rule applies as in the admin branch: this is set before logging, so
					// a logging failure still lets the stock step run.
					updated = true;
					connection.Close();
					MessageBox.Show("Updated with Admin Authentication", "Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					SqlConnection logConnection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
					if (logConnection.State == ConnectionState.Open)
					{
						logConnection.Close();
					}
					SqlCommand logCommand = new SqlCommand();
					logCommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,@Aciklama,convert(varchar, getdate(), 113))";
					logCommand.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
					// Unlike the admin-login branch, the log descriptions in this branch include
					// the new work order from isemri.
					logCommand.Parameters.AddWithValue("@Aciklama", "Admin Authentication ile Otoklav_Uretim güncellendi. İş Emri = " + isemri.Text);
					logCommand.Connection = logConnection;
					if (logConnection.State == ConnectionState.Closed)
					{
						logConnection.Open();
					}
					logCommand.ExecuteNonQuery();
					logConnection.Close();
				}
				catch (Exception)
				{
					MessageBox.Show("Veri Güncellenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					connection.Close();
					SqlConnection errorLogConnection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
					if (errorLogConnection.State == ConnectionState.Open)
					{
						errorLogConnection.Close();
					}
					SqlCommand errorLogCommand = new SqlCommand();
					errorLogCommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,@Aciklama,convert(varchar, getdate(), 113))";
					errorLogCommand.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
					errorLogCommand.Parameters.AddWithValue("@Aciklama", "Admin Authentication ile Otoklav_Uretim güncellenirken sorun oluştu. İş Emri = " + isemri.Text);
					errorLogCommand.Connection = errorLogConnection;
					if (errorLogConnection.State == ConnectionState.Closed)
					{
						errorLogConnection.Open();
					}
					errorLogCommand.ExecuteNonQuery();
					errorLogConnection.Close();
				}
				if (!updated) continue;
				// As in the admin branch, this is the pre-edit work order, because dataGridView1
				// is not rebound until after the loop.
				string oldWorkOrder = Convert.ToString(selectedRow.Cells[3].Value);
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
				}
				try
				{
					SqlCommand stockCommand = new SqlCommand();
					stockCommand.CommandText = "UPDATE otoklav_Stok SET IsEmri=@IsEmri, Adet=@Adet WHERE IsEmri=@EskiIsEmri";
					stockCommand.Parameters.AddWithValue("@IsEmri", isemri.Text);
					stockCommand.Parameters.AddWithValue("@Adet", uretimadedi.Text);
					stockCommand.Parameters.AddWithValue("@EskiIsEmri", oldWorkOrder);
					stockCommand.Connection = connection;
					stockCommand.ExecuteNonQuery();
					connection.Close();
					SqlConnection stockLogConnection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
					if (stockLogConnection.State == ConnectionState.Open)
					{
						stockLogConnection.Close();
					}
					SqlCommand stockLogCommand = new SqlCommand();
					stockLogCommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,@Aciklama,convert(varchar, getdate(), 113))";
					stockLogCommand.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
					stockLogCommand.Parameters.AddWithValue("@Aciklama", "Otoklav_Stok güncellendi. İş Emri = " + isemri.Text);
					stockLogCommand.Connection = stockLogConnection;
					if (stockLogConnection.State == ConnectionState.Closed)
					{
						stockLogConnection.Open();
					}
					stockLogCommand.ExecuteNonQuery();
					stockLogConnection.Close();
				}
				catch (Exception)
				{
					MessageBox.Show("Stok Güncellenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					connection.Close();
					SqlConnection stockErrorLogConnection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
					if (stockErrorLogConnection.State == ConnectionState.Open)
					{
						stockErrorLogConnection.Close();
					}
					SqlCommand stockErrorLogCommand = new SqlCommand();
					stockErrorLogCommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,@Aciklama,convert(varchar, getdate(), 113))";
					stockErrorLogCommand.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
					stockErrorLogCommand.Parameters.AddWithValue("@Aciklama", "Otoklav_Stok güncellenirken sorun oluştu. İş Emri = " + isemri.Text);
					stockErrorLogCommand.Connection = stockErrorLogConnection;
					if (stockErrorLogConnection.State == ConnectionState.Closed)
					{
						stockErrorLogConnection.Open();
					}
					stockErrorLogCommand.ExecuteNonQuery();
					stockErrorLogConnection.Close();
				}
			}
			// Same today-only production reload as the admin branch, bound to dataGridView1 once
			// the loop has closed the connection.
			SqlDataAdapter productionAdapter = new SqlDataAdapter("SELECT otoklav_Uretim.Kullanici,otoklav_Uretim.ID,otoklav_Uretim.Tarih,otoklav_Uretim.IsEmri, IsEmri.UrunKodu,otoklav_Uretim.Yeniden_Islem_Adedi,otoklav_Uretim.Uretim_Adedi,otoklav_Uretim.Fire_Adedi,otoklav_Uretim.Fire_Kodu,otoklav_Uretim.UretimM2,otoklav_Uretim.FireM2 FROM IsEmri RIGHT JOIN otoklav_Uretim ON IsEmri.IsEmri = otoklav_Uretim.IsEmri WHERE otoklav_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND otoklav_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", connection);
			productionSet = new DataSet();
			connection.Open();
			productionAdapter.Fill(productionSet, "otoklav_Uretim");
			dataGridView1.DataSource = productionSet.Tables["otoklav_Uretim"];
			connection.Close();
			// Same coloring rule as the admin branch, again leaving the last row unstyled.
			for (int j = 0; j < dataGridView1.Rows.Count - 1; j++)
			{
				Application.DoEvents();
				DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();
				if (Convert.ToInt32(dataGridView1.Rows[j].Cells["Fire_Adedi"].Value) >= 1)
				{
					rowStyle.BackColor = Color.Red;
				}
				dataGridView1.Rows[j].DefaultCellStyle = rowStyle;
			}
			// Every stock row is reloaded with no filter, so dataGridView4 shows the IsEmri and
			// Adet values written in the loop above.
			SqlDataAdapter stockAdapter = new SqlDataAdapter("SELECT otoklav_Stok.Kullanici,otoklav_Stok.Tarih,otoklav_Stok.IsEmri,IsEmri.UrunKodu,otoklav_Stok.Adet FROM IsEmri RIGHT JOIN otoklav_Stok ON IsEmri.IsEmri = otoklav_Stok.IsEmri", connection);
			stockSet = new DataSet();
			connection.Open();
			stockAdapter.Fill(stockSet, "otoklav_Stok");
			dataGridView4.DataSource = stockSet.Tables["otoklav_Stok"];
			connection.Close();
		}
	}
}
