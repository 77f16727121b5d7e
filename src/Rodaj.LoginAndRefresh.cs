/*
 * Runs the grinding station screen: a worker logs in against the shared user database, and on
 * success the form loads its grids, lists and lookup values from the factory and guidance
 * databases and writes an audit row. Connection strings are rebuilt in each handler from the
 * database name and credentials held as static fields on AnaForm, and every query opens and closes
 * its own connection. A refresh timer and a button reload the grids, re-colouring rows by scrap
 * count or by priority. The other handlers switch between the user and supervisor login panels,
 * count elapsed time in AnaForm's shared counters, fill the glass detail boxes for a chosen code,
 * and toggle automatic versus manual entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
	public partial class Rodaj : Form
	{
		/// <summary>
		/// Checks the typed user name and password against UserLogInfo, restricted to rows whose
		/// bolum is 'rodaj', so accounts of other sections fail here. Success hides the login
		/// controls, enables the work panels, loads four grids and two pick lists, and logs the
		/// entry. Failure shows a message, disables the panels and logs the failed attempt. Both
		/// paths then clear the credential boxes and reload the glass code list.
		/// </summary>
		private void login_Click(object sender, EventArgs e)
		{
			SqlConnection sqlConnection2 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=User;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
			// Values go in as parameters, so the typed text is never spliced into the SQL. At
			// least one matching row counts as a valid login.
			SqlCommand sqlCommand = new SqlCommand("SELECT * FROM UserLogInfo where UserName=@user and UserPassword=@pass and bolum='rodaj'", sqlConnection2);
			sqlCommand.Parameters.AddWithValue("@user", UserNameBox.Text);
			sqlCommand.Parameters.AddWithValue("@pass", UserPasswordBox.Text);
			sqlConnection2.Open();
			// The reader stays open on sqlConnection2 until that connection is closed after both
			// branches have run.
			if (sqlCommand.ExecuteReader().Read())
			{
				LoginScreen.Enabled = false;
				LoginScreen.Visible = false;
				loginprofile.Enabled = false;
				loginprofile.Visible = false;
				kgirisi.Enabled = false;
				kgirisi.Visible = false;
				UserNameBox.Enabled = false;
				UserNameBox.Visible = false;
				UserPasswordBox.Enabled = false;
				UserPasswordBox.Visible = false;
				loginuser.Enabled = false;
				loginuser.Visible = false;
				radioButton3.Enabled = false;
				// Marks the session as an ordinary user rather than a supervisor, in AnaForm's
				// shared state.
				AnaForm.activeadmin = false;
				butoniptalet = 1;
				UretimBox.Enabled = true;
				BakimBox.Enabled = true;
				DetayBox.Enabled = true;
				IletisimPanel.Enabled = true;
				button6.Enabled = true;
				// Production grid query. The RIGHT JOIN keeps every Rodaj_Uretim row even when no
				// IsEmri row matches, leaving UrunKodu empty. The date filter keeps rows strictly
				// after today's midnight and before tomorrow's, so a row stamped exactly 00:00:00
				// today is left out. Newest IDs come first.
				SqlConnection sqlConnection3 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
				SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("SELECT Rodaj_Uretim.Kullanici,Rodaj_Uretim.ID,Rodaj_Uretim.Tarih,Rodaj_Uretim.IsEmri, IsEmri.UrunKodu, Rodaj_Uretim.CamTarafi, Rodaj_Uretim.RodajTipi,Rodaj_Uretim.Uretim_Adedi,Rodaj_Uretim.Fire_Adedi,Rodaj_Uretim.Fire_Kodu,Rodaj_Uretim.UretimM2,Rodaj_Uretim.FireM2 FROM IsEmri RIGHT JOIN Rodaj_Uretim ON IsEmri.IsEmri = Rodaj_Uretim.IsEmri WHERE Rodaj_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Rodaj_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", sqlConnection3);
				DataSet dataSet = new DataSet();
				sqlConnection3.Open();
				sqlDataAdapter.Fill(dataSet, "Rodaj_Uretim");
				dataGridView1.DataSource = dataSet.Tables["Rodaj_Uretim"];
				sqlConnection3.Close();
				// The loop stops one short of Rows.Count, which leaves out the grid's trailing
				// new-row entry when user row adding is on.
				for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
				{
					// Handles pending window messages between rows so the form keeps repainting
					// while a long grid is styled. Other event handlers can also run during the
					// loop.
					System.Windows.Forms.Application.DoEvents();
					// A fresh style is assigned to every row, so a row that no longer has scrap
					// loses an earlier red background.
					DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
					// Rows with one or more scrapped pieces are shown in red. For example, a
					// Fire_Adedi of 2 gives red and 0 gives the default colour.
					if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
					{
						dataGridViewCellStyle.BackColor = Color.Red;
					}
					dataGridView1.Rows[i].DefaultCellStyle = dataGridViewCellStyle;
				}
				// Stock grid. It reuses sqlConnection3, which was closed above and is opened again
				// for this fill.
				SqlDataAdapter sqlDataAdapter2 = new SqlDataAdapter("SELECT Rodaj_Stok.Kullanici,Rodaj_Stok.Tarih,Rodaj_Stok.IsEmri, IsEmri.UrunKodu, Rodaj_Stok.CamTarafi, Rodaj_Stok.Adet FROM IsEmri RIGHT JOIN Rodaj_Stok ON IsEmri.IsEmri = Rodaj_Stok.IsEmri", sqlConnection3);
				DataSet dataSet2 = new DataSet();
				sqlConnection3.Open();
				sqlDataAdapter2.Fill(dataSet2, "Rodaj_Stok");
				dataGridView4.DataSource = dataSet2.Tables["Rodaj_Stok"];
				sqlConnection3.Close();
				// Guidance rows come from the separate Yonerge database.
				SqlConnection sqlConnection4 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
				SqlDataAdapter sqlDataAdapter3 = new SqlDataAdapter("SELECT * FROM Rodaj_Yonerge", sqlConnection4);
				DataSet dataSet3 = new DataSet();
				sqlConnection4.Open();
				sqlDataAdapter3.Fill(dataSet3, "Rodaj_Yonerge");
				dataGridView3.DataSource = dataSet3.Tables["Rodaj_Yonerge"];
				sqlConnection4.Close();
				SqlConnection sqlConnection5 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
				SqlDataAdapter sqlDataAdapter4 = new SqlDataAdapter("SELECT * FROM Rodaj_MesajIstekBildiri", sqlConnection5);
				DataSet dataSet4 = new DataSet();
				sqlConnection5.Open();
				sqlDataAdapter4.Fill(dataSet4, "Rodaj_MesajIstekBildiri");
				dataGridView2.DataSource = dataSet4.Tables["Rodaj_MesajIstekBildiri"];
				sqlConnection5.Close();
				SqlConnection sqlConnection8 = new SqlConnection();
				sqlConnection8.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
				SqlCommand dbCommand = new SqlCommand
				{
					CommandText = "SELECT * FROM HataKodlari WHERE Rodaj=1",
					Connection = sqlConnection8,
					CommandType = CommandType.Text
				};
				sqlConnection8.Open();
				SqlDataReader sqlDataReader = dbCommand.ExecuteReader();
				while (sqlDataReader.Read())
				{
					// Each scrap code entry is shown as "code - name : description". For example,
					// HataKodu 12, HataAdi A and HataAciklama B give "12 - A : B". Only codes
					// flagged for this station (Rodaj=1) are listed.
					firekodu.Items.Add((object)(sqlDataReader["HataKodu"]?.ToString() + " - " + sqlDataReader["HataAdi"]?.ToString() + " : " + sqlDataReader["HataAciklama"]?.ToString()));
				}
				sqlConnection8.Close();
				SqlConnection sqlConnection10 = new SqlConnection();
				sqlConnection10.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
				SqlCommand sqlCommand3 = new SqlCommand();
				// DISTINCT gives one list entry per grinding type, however many glass rows share
				// it.
				sqlCommand3.CommandText = "SELECT DISTINCT RodajTipi FROM CamOzellikleri";
				sqlCommand3.Connection = sqlConnection10;
				sqlCommand3.CommandType = CommandType.Text;
				sqlConnection10.Open();
				SqlDataReader sqlDataReader3 = sqlCommand3.ExecuteReader();
				while (sqlDataReader3.Read())
				{
					RodajTipi.Items.Add(sqlDataReader3["RodajTipi"]);
				}
				sqlConnection10.Close();
				// Keeps the logged-in name for later audit inserts before the name box is cleared.
				kullanici = UserNameBox.Text;
				// This connection uses AnaForm's DATABASEID and DATABASEPW rather than the process
				// credentials used elsewhere in this handler.
				SqlConnection sqlConnection12 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
				if (sqlConnection12.State == ConnectionState.Open)
				{
					sqlConnection12.Close();
				}
				SqlCommand sqlCommand5 = new SqlCommand();
				// The table name is fully qualified, so the audit row lands in the factory
				// database's LOGGER table although the connection's initial catalog is Yonerge.
				// The date is stored as text in style 113 (day, month name, year, time with
				// milliseconds).
				sqlCommand5.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Kullanıcı olarak Rodaj prosesine giriş yapıldı.',convert(varchar, getdate(), 113))";
				// A null user name is sent as a database NULL rather than leaving the parameter
				// without a value.
				sqlCommand5.Parameters.AddWithValue("@kullanici", (object)kullanici ?? DBNull.Value);
				sqlCommand5.Connection = sqlConnection12;
				if (sqlConnection12.State == ConnectionState.Closed)
				{
					sqlConnection12.Open();
				}
				sqlCommand5.ExecuteNonQuery();
				sqlConnection12.Close();
			}
			else
			{
				MessageBox.Show("Kullanıcı Adı veya Şifre Yanlış!", "Kullanıcı Girişi", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				// A failed attempt locks the work panels again, even if an earlier login had
				// enabled them.
				UretimBox.Enabled = false;
				BakimBox.Enabled = false;
				DetayBox.Enabled = false;
				IletisimPanel.Enabled = false;
				// The failed attempt is logged under whatever name was typed. The password is not
				// written to the log.
				kullanici = UserNameBox.Text;
				SqlConnection sqlConnection14 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
				if (sqlConnection14.State == ConnectionState.Open)
				{
					sqlConnection14.Close();
				}
				SqlCommand sqlCommand7 = new SqlCommand();
				sqlCommand7.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Kullanıcı olarak Rodaj prosesine hatalı giriş yapıldı.',convert(varchar, getdate(), 113))";
				sqlCommand7.Parameters.AddWithValue("@kullanici", (object)kullanici ?? DBNull.Value);
				sqlCommand7.Connection = sqlConnection14;
				if (sqlConnection14.State == ConnectionState.Closed)
				{
					sqlConnection14.Open();
				}
				sqlCommand7.ExecuteNonQuery();
				sqlConnection14.Close();
			}
			// This also ends the login reader opened above.
			sqlConnection2.Close();
			// Runs on both paths, so typed credentials never stay in the boxes after an attempt.
			UserNameBox.Text = null;
			UserPasswordBox.Text = null;
			// Runs whether or not the login succeeded, so the glass code list is filled even after
			// a failed attempt.
			SqlConnection sqlConnection16 = new SqlConnection();
			sqlConnection16.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
			SqlCommand sqlCommand9 = new SqlCommand();
			sqlCommand9.CommandText = "SELECT * FROM CamOzellikleri";
			sqlCommand9.Connection = sqlConnection16;
			sqlCommand9.CommandType = CommandType.Text;
			sqlConnection16.Open();
			// The list is cleared first, so repeated attempts do not duplicate the codes.
			comboBox2.Items.Clear();
			SqlDataReader sqlDataReader4 = sqlCommand9.ExecuteReader();
			while (sqlDataReader4.Read())
			{
				comboBox2.Items.Add(sqlDataReader4["CamKodu"]);
			}
			sqlConnection16.Close();
		}

		/// <summary>
		/// Fills the read-only detail boxes for the glass code shown in comboBox2. It runs one
		/// single-column query per property, reopening the same connection each time. Where a query
		/// finds no row, a box set directly keeps its previous text, while a combined box is built
		/// from empty parts.
		/// </summary>
		private void comboBox2_SelectedValueChanged(object sender, EventArgs e)
		{
			SqlConnection sqlConnection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
			sqlConnection.Open();
			SqlCommand sqlCommand = new SqlCommand("select DisCam_mm from CamOzellikleri where CamKodu=@veri", sqlConnection);
			sqlCommand.Parameters.AddWithValue("@veri", comboBox2.Text);
			SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
			if (sqlDataReader.Read())
			{
				// Thickness gets an "mm" suffix. For example, 4 becomes "4mm".
				textBox8.Text = sqlDataReader["DisCam_mm"].ToString() + "mm";
			}
			sqlConnection.Close();
			sqlConnection.Open();
			SqlCommand sqlCommand2 = new SqlCommand("select DisCam_Renk from CamOzellikleri where CamKodu=@veri", sqlConnection);
			sqlCommand2.Parameters.AddWithValue("@veri", comboBox2.Text);
			SqlDataReader sqlDataReader2 = sqlCommand2.ExecuteReader();
			if (sqlDataReader2.Read())
			{
				textBox9.Text = sqlDataReader2["DisCam_Renk"].ToString();
			}
			sqlConnection.Close();
			// Width and height are read into locals and joined below into one box.
			string text = "";
			sqlConnection.Open();
			SqlCommand sqlCommand3 = new SqlCommand("select DisCam_En from CamOzellikleri where CamKodu=@veri", sqlConnection);
			sqlCommand3.Parameters.AddWithValue("@veri", comboBox2.Text);
			SqlDataReader sqlDataReader3 = sqlCommand3.ExecuteReader();
			if (sqlDataReader3.Read())
			{
				text = sqlDataReader3["DisCam_En"].ToString();
			}
			sqlConnection.Close();
			string text2 = "";
			sqlConnection.Open();
			SqlCommand sqlCommand4 = new SqlCommand("select DisCam_Boy from CamOzellikleri where CamKodu=@veri", sqlConnection);
			sqlCommand4.Parameters.AddWithValue("@veri", comboBox2.Text);
			SqlDataReader sqlDataReader4 = sqlCommand4.ExecuteReader();
			if (sqlDataReader4.Read())
			{
				text2 = sqlDataReader4["DisCam_Boy"].ToString();
			}
			sqlConnection.Close();
			// For example, a width of 1200 and a height of 800 give "1200mm X 800mm". With no
			// matching row the result is "mm X mm".
			textBox10.Text = text + "mm X " + text2 + "mm";
			sqlConnection.Open();
			SqlCommand sqlCommand5 = new SqlCommand("select IcCam_mm from CamOzellikleri where CamKodu=@veri", sqlConnection);
			sqlCommand5.Parameters.AddWithValue("@veri", comboBox2.Text);
			SqlDataReader sqlDataReader5 = sqlCommand5.ExecuteReader();
			if (sqlDataReader5.Read())
			{
				textBox13.Text = sqlDataReader5["IcCam_mm"].ToString() + "mm";
			}
			sqlConnection.Close();
			sqlConnection.Open();
			SqlCommand sqlCommand6 = new SqlCommand("select IcCam_Renk from CamOzellikleri where CamKodu=@veri", sqlConnection);
			sqlCommand6.Parameters.AddWithValue("@veri", comboBox2.Text);
			SqlDataReader sqlDataReader6 = sqlCommand6.ExecuteReader();
			if (sqlDataReader6.Read())
			{
				textBox12.Text = sqlDataReader6["IcCam_Renk"].ToString();
			}
			sqlConnection.Close();
			// The same read-then-join pattern repeats for the inner pane.
			string text3 = "";
			sqlConnection.Open();
			SqlCommand sqlCommand7 = new SqlCommand("select IcCam_En from CamOzellikleri where CamKodu=@veri", sqlConnection);
			sqlCommand7.Parameters.AddWithValue("@veri", comboBox2.Text);
			SqlDataReader sqlDataReader7 = sqlCommand7.ExecuteReader();
			if (sqlDataReader7.Read())
			{
				text3 = sqlDataReader7["IcCam_En"].ToString();
			}
			sqlConnection.Close();
			string text4 = "";
			sqlConnection.Open();
			SqlCommand sqlCommand8 = new SqlCommand("select IcCam_Boy from CamOzellikleri where CamKodu=@veri", sqlConnection);
			sqlCommand8.Parameters.AddWithValue("@veri", comboBox2.Text);
			SqlDataReader sqlDataReader8 = sqlCommand8.ExecuteReader();
			if (sqlDataReader8.Read())
			{
				text4 = sqlDataReader8["IcCam_Boy"].ToString();
			}
			sqlConnection.Close();
			// The inner pane's size goes in textBox11 in the same "width mm X height mm" form.
			textBox11.Text = text3 + "mm X " + text4 + "mm";
			sqlConnection.Open();
			SqlCommand sqlCommand9 = new SqlCommand("select Bombe from CamOzellikleri where CamKodu=@veri", sqlConnection);
			sqlCommand9.Parameters.AddWithValue("@veri", comboBox2.Text);
			SqlDataReader sqlDataReader9 = sqlCommand9.ExecuteReader();
			if (sqlDataReader9.Read())
			{
				textBox14.Text = sqlDataReader9["Bombe"].ToString();
			}
			sqlConnection.Close();
			// The colour, length and thickness are gathered for one combined box.
			string text5 = "";
			sqlConnection.Open();
			SqlCommand sqlCommand10 = new SqlCommand("select Pvb_renk from CamOzellikleri where CamKodu=@veri", sqlConnection);
			sqlCommand10.Parameters.AddWithValue("@veri", comboBox2.Text);
			SqlDataReader sqlDataReader10 = sqlCommand10.ExecuteReader();
			if (sqlDataReader10.Read())
			{
				text5 = sqlDataReader10["Pvb_renk"].ToString();
			}
			sqlConnection.Close();
			string text6 = "";
			sqlConnection.Open();
			SqlCommand sqlCommand11 = new SqlCommand("select Pvb_boy from CamOzellikleri where CamKodu=@veri", sqlConnection);
			sqlCommand11.Parameters.AddWithValue("@veri", comboBox2.Text);
			SqlDataReader sqlDataReader11 = sqlCommand11.ExecuteReader();
			if (sqlDataReader11.Read())
			{
				text6 = sqlDataReader11["Pvb_boy"].ToString();
			}
			sqlConnection.Close();
			string text7 = "";
			sqlConnection.Open();
			SqlCommand sqlCommand12 = new SqlCommand("select Pvb_mm from CamOzellikleri where CamKodu=@veri", sqlConnection);
			sqlCommand12.Parameters.AddWithValue("@veri", comboBox2.Text);
			SqlDataReader sqlDataReader12 = sqlCommand12.ExecuteReader();
			if (sqlDataReader12.Read())
			{
				text7 = sqlDataReader12["Pvb_mm"].ToString();
			}
			sqlConnection.Close();
			// For example, a colour of C, a length of 1500 and a thickness of 0.76 give "C  1500mm
			// 0.76". Only the length gets an "mm" suffix, and the parts are separated by two
			// spaces.
			textBox17.Text = text5 + "  " + text6 + "mm  " + text7;
			sqlConnection.Open();
			SqlCommand sqlCommand13 = new SqlCommand("select Srg_Alt from CamOzellikleri where CamKodu=@veri", sqlConnection);
			sqlCommand13.Parameters.AddWithValue("@veri", comboBox2.Text);
			SqlDataReader sqlDataReader13 = sqlCommand13.ExecuteReader();
			if (sqlDataReader13.Read())
			{
				// The four values for the bottom, top, left and right sides go into labels, not
				// text boxes, each with an "mm" suffix.
				label21.Text = sqlDataReader13["Srg_Alt"].ToString() + "mm";
			}
			sqlConnection.Close();
			sqlConnection.Open();
			SqlCommand sqlCommand14 = new SqlCommand("select Srg_Ust from CamOzellikleri where CamKodu=@veri", sqlConnection);
			sqlCommand14.Parameters.AddWithValue("@veri", comboBox2.Text);
			SqlDataReader sqlDataReader14 = sqlCommand14.ExecuteReader();
			if (sqlDataReader14.Read())
			{
				label10.Text = sqlDataReader14["Srg_Ust"].ToString() + "mm";
			}
			sqlConnection.Close();
			sqlConnection.Open();
			SqlCommand sqlCommand15 = new SqlCommand("select Srg_Sol from CamOzellikleri where CamKodu=@veri", sqlConnection);
			sqlCommand15.Parameters.AddWithValue("@veri", comboBox2.Text);
			SqlDataReader sqlDataReader15 = sqlCommand15.ExecuteReader();
			if (sqlDataReader15.Read())
			{
				label11.Text = sqlDataReader15["Srg_Sol"].ToString() + "mm";
			}
			sqlConnection.Close();
			sqlConnection.Open();
			SqlCommand sqlCommand16 = new SqlCommand("select Srg_Sag from CamOzellikleri where CamKodu=@veri", sqlConnection);
			sqlCommand16.Parameters.AddWithValue("@veri", comboBox2.Text);
			SqlDataReader sqlDataReader16 = sqlCommand16.ExecuteReader();
			if (sqlDataReader16.Read())
			{
				label20.Text = sqlDataReader16["Srg_Sag"].ToString() + "mm";
			}
			sqlConnection.Close();
		}

		/// <summary>
		/// Switches from the supervisor login panel back to the ordinary user panel by hiding and
		/// disabling the supervisor controls and showing and enabling the user ones.
		/// </summary>
		private void button14_Click(object sender, EventArgs e)
		{
			loginprofiley.Visible = false;
			SupervisorLoginButton.Visible = false;
			SupervisorUserNameBox.Enabled = false;
			SupervisorUserNameBox.Visible = false;
			SupervisorPasswordBox.Enabled = false;
			SupervisorPasswordBox.Visible = false;
			loginyetkili.Enabled = false;
			loginyetkili.Visible = false;
			loginprofile.Visible = true;
			kgirisi.Visible = true;
			UserNameBox.Enabled = true;
			UserNameBox.Visible = true;
			UserPasswordBox.Enabled = true;
			UserPasswordBox.Visible = true;
			loginuser.Enabled = true;
			loginuser.Visible = true;
		}

		/// <summary>
		/// Does the reverse of button14_Click and shows the supervisor login controls in place of
		/// the user ones.
		/// </summary>
		private void button15_Click(object sender, EventArgs e)
		{
			loginprofiley.Visible = true;
			SupervisorLoginButton.Visible = true;
			SupervisorUserNameBox.Enabled = true;
			SupervisorUserNameBox.Visible = true;
			SupervisorPasswordBox.Enabled = true;
			SupervisorPasswordBox.Visible = true;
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
		/// Treats each tick as one second and rolls the counts into minutes and hours in AnaForm's
		/// shared static counters. When the hour count reaches 10 it stops the timer and resets all
		/// counters, including AnaForm.button5sayac.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			AnaForm.saniye++;
			// The limit is checked before the seconds are advanced, so the stop happens one tick
			// later. For example, at 9:59:59 the next tick makes saniye 60, which rolls over to
			// 10:00:00, and the tick after that sees saat == 10 and resets.
			if (AnaForm.saat == 10)
			{
				timer1.Stop();
				AnaForm.saniye = 0;
				AnaForm.dakika = 0;
				AnaForm.saat = 0;
				AnaForm.button5sayac = 0;
			}
			// Once the reset has run, saniye is 0, so no rollover happens on that tick.
			if (AnaForm.saniye == 60)
			{
				AnaForm.dakika++;
				AnaForm.saniye = 0;
				if (AnaForm.dakika == 60)
				{
					AnaForm.saat++;
					AnaForm.dakika = 0;
				}
			}
		}

		private void radioButton3_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Loads the to-do grid on demand, sorted by priority, and colours its rows. It uses the
		/// same query and colouring as the automatic refresh.
		/// </summary>
		private void button11_Click(object sender, EventArgs e)
		{
			SqlConnection sqlConnection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
			SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("SELECT Rodaj_Yapilacaklar.Kullanici,Rodaj_Yapilacaklar.Tarih,Rodaj_Yapilacaklar.Oncelik,Rodaj_Yapilacaklar.IsEmri,IsEmri.UrunKodu,Rodaj_Yapilacaklar.CamTarafi,IsEmri.RodajTipi,Rodaj_Yapilacaklar.Adet FROM IsEmri RIGHT JOIN Rodaj_Yapilacaklar ON IsEmri.IsEmri = Rodaj_Yapilacaklar.IsEmri ORDER BY Rodaj_Yapilacaklar.Oncelik ASC", sqlConnection);
			DataSet dataSet = new DataSet();
			sqlConnection.Open();
			sqlDataAdapter.Fill(dataSet, "Rodaj_Yapilacaklar");
			dataGridView5.DataSource = dataSet.Tables["Rodaj_Yapilacaklar"];
			sqlConnection.Close();
			// Any exception from the colouring loop is caught and ignored. The grid stays bound,
			// and rows after the failing one keep their old style.
			try
			{
				for (int i = 0; i < dataGridView5.Rows.Count - 1; i++)
				{
					System.Windows.Forms.Application.DoEvents();
					DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
					// The order of checks decides the colour. A priority starting with "1" is
					// orange, one starting with "2" is yellow, and failing those, one ending in
					// "l" is red. For example, "10" is orange and "2l" is yellow. A null value
					// becomes an empty string and gets the default style.
					if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("1"))
					{
						dataGridViewCellStyle.BackColor = Color.Orange;
					}
					else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("2"))
					{
						dataGridViewCellStyle.BackColor = Color.Yellow;
					}
					else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).EndsWith("l"))
					{
						dataGridViewCellStyle.BackColor = Color.Red;
					}
					dataGridView5.Rows[i].DefaultCellStyle = dataGridViewCellStyle;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Reloads the production, guidance, message, stock and to-do grids on every tick. Unlike
		/// button11, this handler has no try/catch around its colouring loops.
		/// </summary>
		private void UpdateTimer_Tick(object sender, EventArgs e)
		{
			SqlConnection sqlConnection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
			SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("SELECT Rodaj_Uretim.Kullanici,Rodaj_Uretim.ID,Rodaj_Uretim.Tarih,Rodaj_Uretim.IsEmri, IsEmri.UrunKodu, Rodaj_Uretim.CamTarafi, Rodaj_Uretim.RodajTipi,Rodaj_Uretim.Uretim_Adedi,Rodaj_Uretim.Fire_Adedi,Rodaj_Uretim.Fire_Kodu,Rodaj_Uretim.UretimM2,Rodaj_Uretim.FireM2 FROM IsEmri RIGHT JOIN Rodaj_Uretim ON IsEmri.IsEmri = Rodaj_Uretim.IsEmri WHERE Rodaj_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Rodaj_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", sqlConnection);
			DataSet dataSet = new DataSet();
			sqlConnection.Open();
			sqlDataAdapter.Fill(dataSet, "Rodaj_Uretim");
			dataGridView1.DataSource = dataSet.Tables["Rodaj_Uretim"];
			sqlConnection.Close();
			for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
			{
				System.Windows.Forms.Application.DoEvents();
				DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
				if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
				{
					dataGridViewCellStyle.BackColor = Color.Red;
				}
				dataGridView1.Rows[i].DefaultCellStyle = dataGridViewCellStyle;
			}
			SqlConnection sqlConnection2 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
			SqlDataAdapter sqlDataAdapter2 = new SqlDataAdapter("SELECT * FROM Rodaj_Yonerge", sqlConnection2);
			DataSet dataSet2 = new DataSet();
			sqlConnection2.Open();
			sqlDataAdapter2.Fill(dataSet2, "Rodaj_Yonerge");
			dataGridView3.DataSource = dataSet2.Tables["Rodaj_Yonerge"];
			sqlConnection2.Close();
			SqlConnection sqlConnection3 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
			SqlDataAdapter sqlDataAdapter3 = new SqlDataAdapter("SELECT * FROM Rodaj_MesajIstekBildiri", sqlConnection3);
			DataSet dataSet3 = new DataSet();
			sqlConnection3.Open();
			sqlDataAdapter3.Fill(dataSet3, "Rodaj_MesajIstekBildiri");
			dataGridView2.DataSource = dataSet3.Tables["Rodaj_MesajIstekBildiri"];
			sqlConnection3.Close();
			// The stock and to-do fills reuse the first connection, reopening it for each adapter.
			SqlDataAdapter sqlDataAdapter4 = new SqlDataAdapter("SELECT Rodaj_Stok.Kullanici,Rodaj_Stok.Tarih,Rodaj_Stok.IsEmri, IsEmri.UrunKodu, Rodaj_Stok.CamTarafi, Rodaj_Stok.Adet FROM IsEmri RIGHT JOIN Rodaj_Stok ON IsEmri.IsEmri = Rodaj_Stok.IsEmri", sqlConnection);
			DataSet dataSet4 = new DataSet();
			sqlConnection.Open();
			sqlDataAdapter4.Fill(dataSet4, "Rodaj_Stok");
			dataGridView4.DataSource = dataSet4.Tables["Rodaj_Stok"];
			sqlConnection.Close();
			SqlDataAdapter sqlDataAdapter5 = new SqlDataAdapter("SELECT Rodaj_Yapilacaklar.Kullanici,Rodaj_Yapilacaklar.Tarih,Rodaj_Yapilacaklar.Oncelik,Rodaj_Yapilacaklar.IsEmri,IsEmri.UrunKodu,Rodaj_Yapilacaklar.CamTarafi,IsEmri.RodajTipi,Rodaj_Yapilacaklar.Adet FROM IsEmri RIGHT JOIN Rodaj_Yapilacaklar ON IsEmri.IsEmri = Rodaj_Yapilacaklar.IsEmri ORDER BY Rodaj_Yapilacaklar.Oncelik ASC", sqlConnection);
			DataSet dataSet5 = new DataSet();
			sqlConnection.Open();
			sqlDataAdapter5.Fill(dataSet5, "Rodaj_Yapilacaklar");
			dataGridView5.DataSource = dataSet5.Tables["Rodaj_Yapilacaklar"];
			sqlConnection.Close();
			for (int i = 0; i < dataGridView5.Rows.Count - 1; i++)
			{
				System.Windows.Forms.Application.DoEvents();
				DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
				if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("1"))
				{
					dataGridViewCellStyle.BackColor = Color.Orange;
				}
				else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).StartsWith("2"))
				{
					dataGridViewCellStyle.BackColor = Color.Yellow;
				}
				else if (Convert.ToString(dataGridView5.Rows[i].Cells["Oncelik"].Value).EndsWith("l"))
				{
					dataGridViewCellStyle.BackColor = Color.Red;
				}
				dataGridView5.Rows[i].DefaultCellStyle = dataGridViewCellStyle;
			}
		}

		/// <summary>
		/// The button's own caption holds the on/off state. Only these two exact captions switch
		/// the timer, and any other text leaves both the timer and the caption as they are.
		/// </summary>
		private void button13_Click(object sender, EventArgs e)
		{
			if (button13.Text == "Otomatik Tablo Yenilemeyi Kapat")
			{
				UpdateTimer.Stop();
				button13.Text = "Otomatik Tablo Yenilemeyi Aç";
			}
			else if (button13.Text == "Otomatik Tablo Yenilemeyi Aç")
			{
				UpdateTimer.Start();
				button13.Text = "Otomatik Tablo Yenilemeyi Kapat";
			}
		}

		private void button15_Click_1(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Sets the entry controls to match whichever entry mode is selected when the form loads.
		/// If neither radio button is checked, the controls keep their designer state.
		/// </summary>
		private void Rodaj_Load(object sender, EventArgs e)
		{
			// In automatic mode the work order, glass side and grinding type controls are disabled
			// and checkBox1 is hidden.
			if (otomatik.Checked)
			{
				isemri.Enabled = false;
				Camtarafi.Enabled = false;
				RodajTipi.Enabled = false;
				checkBox1.Visible = false;
				checkBox1.Enabled = false;
			}
			else if (elilegiris.Checked)
			{
				isemri.Enabled = true;
				Camtarafi.Enabled = true;
				RodajTipi.Enabled = true;
				checkBox1.Visible = true;
				checkBox1.Enabled = true;
			}
		}

		/// <summary>
		/// Runs on each change of the automatic option. Besides the controls Rodaj_Load sets, the
		/// automatic branch also disables label25, label26, textBox1 and textBox2. The manual
		/// branch re-enables the same controls as Rodaj_Load.
		/// </summary>
		private void otomatik_CheckedChanged(object sender, EventArgs e)
		{
			if (otomatik.Checked)
			{
				isemri.Enabled = false;
				Camtarafi.Enabled = false;
				RodajTipi.Enabled = false;
				label25.Enabled = false;
				label26.Enabled = false;
				textBox1.Enabled = false;
				textBox2.Enabled = false;
				checkBox1.Visible = false;
				checkBox1.Enabled = false;
			}
			else if (elilegiris.Checked)
			{
				isemri.Enabled = true;
				Camtarafi.Enabled = true;
				RodajTipi.Enabled = true;
				checkBox1.Visible = true;
				checkBox1.Enabled = true;
			}
		}
	}
}
