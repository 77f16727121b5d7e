/*
 * Click handlers for the Rodaj form's maintenance and fault log, the daily worker-and-note entry,
 * messages, directive and message grids, drawing lookup and supervisor login. Each handler builds
 * its own SqlConnection from AnaForm's shared server name and credential fields, then runs one
 * query or command. Maintenance works as a pair: button4 inserts a Rodaj_BakimAriza row with an
 * empty Bitis, and button1 later stamps the newest such row. The supervisor login fills the grids
 * and combo boxes and sets kullanici, which the LOGGER audit inserts use; those inserts name their
 * table with a three-part name, so they work from either catalog.
 */
#region Using

using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

#endregion

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class Rodaj : Form
    {
        /// <summary>
        /// Starts a maintenance or fault record from the reason typed in richTextBox1, then locks
        /// the inputs so only button1 can finish it.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            // The counter is bumped before validation, so a click rejected below still increments
            // bakimbaslasayac.
            bakimbaslasayac++;
            // An empty reason and a short one get different messages; a 9-character reason is
            // rejected by the second check, and 10 characters pass.
            if (richTextBox1.TextLength == 0)
            {
                MessageBox.Show("Bakım / Arıza Nedenini Boş Bırakmayınız!");
                return;
            }

            if (richTextBox1.TextLength < 10)
            {
                MessageBox.Show("Bakım / Arıza Nedeni - 10 karakterden az olamaz.");
                return;
            }

            // textBox5 shows the local machine's clock, while the stored start time comes from the
            // server's getdate() below, so the two can differ.
            textBox5.Text = DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString();
            var cn = new SqlConnection("Data Source=" + AnaForm.DATABASENAME +
                                       ";Initial Catalog=Mirotec Glass Factory;" +
                                       "Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID +
                                       "';Password='" + AnaForm.DATABASEPROSESPW + "'");

            var cmd = new SqlCommand();
            // The connection is opened outside the try, so a failure to connect is not handled by
            // the catch below.
            if (cn.State == ConnectionState.Closed) cn.Open();

            try
            {
                // Bitis is written as an empty string, not NULL; button1_Click finds the open
                // record by matching Bitis = '', so both must keep the same marker.
                cmd.CommandText = "INSERT INTO Rodaj_BakimAriza (Proses, Bakim_Nedeni, Baslangic, Bitis) VALUES('Rodaj-1'," +
                                  "@neden,convert(varchar, getdate(), 113),'')";
                cmd.Parameters.AddWithValue("@neden", richTextBox1.Text);
                cmd.Connection = cn;

                cmd.ExecuteNonQuery();
                // These state changes run only after the insert succeeds: they switch the form
                // into the maintenance-in-progress state until button1 resets it.
                button1.Enabled = true;
                button4.Enabled = false;
                richTextBox1.Enabled = false;
                UretimBox.Enabled = false;
                cn.Close();

                MessageBox.Show("Bakım Başladı.");
                // The audit row goes through a separate connection with the non-process
                // credentials; the three-part table name sends it to LOGGER regardless of this
                // connection's catalog.
                var cnn = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;" +
                                            "Integrated Security=false;User ID='" + AnaForm.DATABASEID +
                                            "';Password='" + AnaForm.DATABASEPW + "'");
                if (cnn.State == ConnectionState.Open) cnn.Close();
                var cmmd = new SqlCommand();

                // Because this log insert is inside the try, if it fails the catch runs after the
                // maintenance row has been saved and the buttons already switched.
                cmmd.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(" +
                                   "@kullanici,'Bakım / Arıza başlatıldı.',convert(varchar, getdate(), 113))";
                cmmd.Parameters.AddWithValue("@kullanici", kullanici ?? string.Empty);
                cmmd.Connection = cnn;
                if (cnn.State == ConnectionState.Closed) cnn.Open();
                cmmd.ExecuteNonQuery();
                cnn.Close();
            }
            catch (Exception exc)
            {
                // The failure is also written to LOGGER; an exception from this insert is not
                // caught and leaves the handler.
                MessageBox.Show("Bakım/Arıza eklenirken sorun oluştu.", "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                var cnn = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;" +
                                            "Integrated Security=false;User ID='" + AnaForm.DATABASEID +
                                            "';Password='" + AnaForm.DATABASEPW + "'");
                if (cnn.State == ConnectionState.Open) cnn.Close();
                var cmmd = new SqlCommand();

                cmmd.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(" +
                                   "@kullanici,'Bakım / Arıza başlatılırken sorun oluştu.',convert(varchar, getdate(), 113))";
                cmmd.Parameters.AddWithValue("@kullanici", kullanici ?? string.Empty);
                cmmd.Connection = cnn;
                if (cnn.State == ConnectionState.Closed) cnn.Open();
                cmmd.ExecuteNonQuery();
                cnn.Close();
            }
        }

        /// <summary>
        /// Closes the open maintenance record and returns the form to its idle state.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            var cn = new SqlConnection("Data Source=" + AnaForm.DATABASENAME +
                                       ";Initial Catalog=Mirotec Glass Factory;" +
                                       "Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID +
                                       "';Password='" + AnaForm.DATABASEPROSESPW + "'");

            var cmd = new SqlCommand();
            if (cn.State == ConnectionState.Closed) cn.Open();

            try
            {
                // Targets only the newest Rodaj-1 row whose Bitis is still empty. If none exists,
                // MAX returns NULL, no row matches, and the update changes nothing without raising
                // an error, so the success message still appears.
                cmd.CommandText =
                    "UPDATE Rodaj_BakimAriza SET Bitis = convert(varchar, getdate(), 113) where ID = (SELECT MAX(ID) FROM Rodaj_BakimAriza WHERE Proses = 'Rodaj-1' AND Bitis = '')";
                cmd.Connection = cn;

                cmd.ExecuteNonQuery();
                cn.Close();

                // Shown whenever the update ran without an exception, including when it affected
                // zero rows.
                MessageBox.Show("Bakım / Arıza Kaydı Oluşturuldu.");

                var cnn = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;" +
                                            "Integrated Security=false;User ID='" + AnaForm.DATABASEID +
                                            "';Password='" + AnaForm.DATABASEPW + "'");
                if (cnn.State == ConnectionState.Open) cnn.Close();
                var cmmd = new SqlCommand();

                cmmd.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(" +
                                   "@kullanici," +
                                   "'Bakım / Arıza bitirildi.',convert(varchar, getdate(), 113))";
                cmmd.Parameters.AddWithValue("@kullanici", kullanici ?? string.Empty);
                cmmd.Connection = cnn;
                if (cnn.State == ConnectionState.Closed) cnn.Open();
                cmmd.ExecuteNonQuery();
                cnn.Close();
            }
            catch (Exception exc)
            {
                MessageBox.Show("Bakım/Arıza güncellenirken sorun oluştu.", "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                var cnn = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;" +
                                            "Integrated Security=false;User ID='" + AnaForm.DATABASEID +
                                            "';Password='" + AnaForm.DATABASEPW + "'");
                if (cnn.State == ConnectionState.Open) cnn.Close();
                var cmmd = new SqlCommand();

                cmmd.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(" +
                                   "@kullanici," +
                                   "'Bakım / Arıza bitirilme tuşuna basıldığı esnada sorun oluştu.',convert(varchar, getdate(), 113))";
                cmmd.Parameters.AddWithValue("@kullanici", kullanici ?? string.Empty);
                cmmd.Connection = cnn;
                if (cnn.State == ConnectionState.Closed) cnn.Open();
                cmmd.ExecuteNonQuery();
                cnn.Close();
            }

            // This reset runs after both the success and failure paths, so the form always returns
            // to the idle state and bakimbaslasayac is set back to 1.
            textBox5.Text = null;
            bakimbaslasayac = 1;
            button4.Enabled = true;
            button1.Enabled = false;
            richTextBox1.Enabled = true;
            richTextBox1.Text = null;
            UretimBox.Enabled = true;
        }

        /// <summary>
        /// Saves the day's worker list and note, inserting a new row once per day and overwriting
        /// that row on later saves the same day.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            // Only textBox18 is length-checked; the note in textBox19 may be empty.
            if(textBox18.TextLength < 10)
            {
                MessageBox.Show("Çalışan Kişiler - 10 karakterden az olamaz.");
                return;
            }

            // button5sayac is a shared field on AnaForm, so its count persists beyond this form
            // instance and drives which message appears below.
            AnaForm.button5sayac++;
            // timer1 is started on every valid click, even if the save below fails.
            timer1.Interval = 1000;
            timer1.Start();
            var cn = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;" +
                                       "Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" +
                                       AnaForm.DATABASEPW + "'");
            if (cn.State == ConnectionState.Closed) cn.Open();
            try
            {
                var cmd = new SqlCommand();

                // The batch compares today's date with the date of the row holding the table's
                // last identity value (IDENT_CURRENT). If the table has no such row or that date
                // is earlier, it inserts; if it is today, it updates that row and stamps
                // GuncellemeTarihi. For example, last row yesterday inserts, and last row today
                // updates. A last row dated after today matches neither branch and nothing is
                // written.
                cmd.CommandText =
                    "declare @suan datetime set @suan = (select convert(date, GETDATE(), 101)) declare @sontarih datetime set @sontarih = (select convert(date, tarih, 101) from Rodaj_CalisanKisilerNot where ID = IDENT_CURRENT('Rodaj_CalisanKisilerNot')) if(@sontarih is null or @suan>@sontarih) begin INSERT INTO Rodaj_CalisanKisilerNot(Tarih, CalisanKisi, Nott) values(convert(varchar, getdate(), 113)," +
                    "@calisanKisi, @nott" +
                    ") end if(@suan=@sontarih) begin UPDATE Rodaj_CalisanKisilerNot SET GuncellemeTarihi = convert(varchar, getdate(), 113), CalisanKisi=" +
                    "@calisanKisi" +
                    ", Nott=@nott" +
                    " WHERE ID = IDENT_CURRENT ('Rodaj_CalisanKisilerNot') end\r\n";
                cmd.Parameters.AddWithValue("@calisanKisi", textBox18.Text);
                cmd.Parameters.AddWithValue("@nott", textBox19.Text);


                cmd.Connection = cn;

                cmd.ExecuteNonQuery();
                cn.Close();
                // The message and log text follow the client-side counter, not which branch the
                // SQL batch took: the counter reading 1 after the increment gives the first-entry
                // text, and 2 or more gives the update text.
                if (AnaForm.button5sayac == 1)
                {
                    MessageBox.Show("Sisteme günün ilk girişi yapıldı.", "Çalışan Kişiler ve Not", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    var cnn = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;" +
                                           "Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                    if (cnn.State == ConnectionState.Open) cnn.Close();
                    var cmmd = new SqlCommand();

                    cmmd.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Rodaj ÇalışanKişiler günün ilk girişi yapıldı.',convert(varchar, getdate(), 113))";
                    cmmd.Parameters.AddWithValue("@kullanici", kullanici ?? string.Empty);
                    cmmd.Connection = cnn;
                    if (cnn.State == ConnectionState.Closed) cnn.Open();
                    cmmd.ExecuteNonQuery();
                    cnn.Close();
                }
                else if (AnaForm.button5sayac >= 2)
                {
                    // The second and later saves in this counter's lifetime report an update and
                    // log it with their own text.
                    MessageBox.Show("Son girilen veri güncellendi.", "Çalışan Kişiler ve Not", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    var cnn = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;" +
                                           "Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                    if (cnn.State == ConnectionState.Open) cnn.Close();
                    var cmmd = new SqlCommand();

                    cmmd.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@kullanici,'Rodaj ÇalışanKişiler güncellendi.',convert(varchar, getdate(), 113))";
                    cmmd.Parameters.AddWithValue("@kullanici", kullanici ?? string.Empty);
                    cmmd.Connection = cnn;
                    if (cnn.State == ConnectionState.Closed) cnn.Open();
                    cmmd.ExecuteNonQuery();
                    cnn.Close();
                }
            }
            catch (Exception exc)
            {
                // Reached for failures in the command or in either success-path log insert, since
                // both are inside the try.
                MessageBox.Show("Çalışan Kişiler ve Not eklenirken sorun oluştu.", "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                var cnn = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;" +
                                            "Integrated Security=false;User ID='" + AnaForm.DATABASEID +
                                            "';Password='" + AnaForm.DATABASEPW + "'");
                if (cnn.State == ConnectionState.Open) cnn.Close();
                var cmmd = new SqlCommand();

                cmmd.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(" +
                                   "@kullanici," +
                                   "'Rodajda - Çalışan Kişiler ve Not eklerken sorun oluştu.',convert(varchar, getdate(), 113))";
                cmmd.Parameters.AddWithValue("@kullanici", kullanici ?? string.Empty);
                cmmd.Connection = cnn;
                if (cnn.State == ConnectionState.Closed) cnn.Open();
                cmmd.ExecuteNonQuery();
                cnn.Close();
            }
        }

        /// <summary>
        ///     Günlük İletilen Yönergeler
        /// </summary>
        private void radioButton4_Click(object sender, EventArgs e)
        {
            var cn = new SqlConnection("Data Source=" + AnaForm.DATABASENAME +
                                       ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" +
                                       AnaForm.DATABASEPROSESID + "';" +
                                       "Password='" + AnaForm.DATABASEPROSESPW + "'");
            // Converting GETDATE() to DATE drops the time, giving today's midnight and tomorrow's
            // midnight as bounds. The strict > excludes a row stamped exactly at today's 00:00:00.
            var da = new SqlDataAdapter("SELECT * From Rodaj_Yonerge WHERE Tarih>CONVERT(DATE,GETDATE(),104) AND " +
                                        "Tarih<CONVERT(DATE,GETDATE()+1,104)", cn);
            var ds = new DataSet();
            cn.Open();
            da.Fill(ds, "Rodaj_Yonerge");
            dataGridView3.DataSource = ds.Tables["Rodaj_Yonerge"];
            cn.Close();
        }

        private void radioButton6_Click(object sender, EventArgs e)
        {
            var cn = new SqlConnection("Data Source=" + AnaForm.DATABASENAME +
                                       ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" +
                                       AnaForm.DATABASEPROSESID + "';" +
                                       "Password='" + AnaForm.DATABASEPROSESPW + "'");
            // Loads every directive with no date filter, replacing the grid's data source.
            var da = new SqlDataAdapter("SELECT * From Rodaj_Yonerge", cn);
            var ds = new DataSet();
            cn.Open();
            da.Fill(ds, "Rodaj_Yonerge");
            dataGridView3.DataSource = ds.Tables["Rodaj_Yonerge"];
            cn.Close();
        }

        /// <summary>
        ///     Günlük Mesaj / İstek / Bildirim
        /// </summary>
        private void radioButton5_Click(object sender, EventArgs e)
        {
            var cn = new SqlConnection("Data Source=" + AnaForm.DATABASENAME +
                                       ";Initial Catalog=Mirotec Glass Factory;" +
                                       "Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" +
                                       AnaForm.DATABASEPROSESPW + "'");
            // Uses the same today-only window as the directive filter, with the same strict lower
            // bound, against the messages table in the other catalog.
            var da = new SqlDataAdapter(
                "SELECT * From Rodaj_MesajIstekBildiri WHERE Tarih>CONVERT(DATE,GETDATE(),104) AND " +
                "Tarih<CONVERT(DATE,GETDATE()+1,104)", cn);
            var ds = new DataSet();
            cn.Open();
            da.Fill(ds, "Rodaj_MesajIstekBildiri");
            dataGridView2.DataSource = ds.Tables["Rodaj_MesajIstekBildiri"];
            cn.Close();
        }

        /// <summary>
        ///     Tüm Mesaj / İstek / Bildirim
        /// </summary>
        private void radioButton7_Click(object sender, EventArgs e)
        {
            var cn = new SqlConnection("Data Source=" + AnaForm.DATABASENAME +
                                       ";Initial Catalog=Mirotec Glass Factory;" +
                                       "Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" +
                                       AnaForm.DATABASEPROSESPW + "'");
            // Unfiltered counterpart of the daily message view, bound to the same grid.
            var da = new SqlDataAdapter("SELECT * From Rodaj_MesajIstekBildiri", cn);
            var ds = new DataSet();
            cn.Open();
            da.Fill(ds, "Rodaj_MesajIstekBildiri");
            dataGridView2.DataSource = ds.Tables["Rodaj_MesajIstekBildiri"];
            cn.Close();
        }

        /// <summary>
        /// Sends a message tagged with section 'Rodaj-1', then reloads the message grid and
        /// re-colours the production grid.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            var cn = new SqlConnection("Data Source=" + AnaForm.DATABASENAME +
                                       ";Initial Catalog=Mirotec Glass Factory;" +
                                       "Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" +
                                       AnaForm.DATABASEPROSESPW + "'");

            if (cn.State == ConnectionState.Closed) cn.Open();
            try
            {
                var cmd = new SqlCommand();

                // Tarih comes from the server clock in style 113 text; only the message body comes
                // from the form, through a parameter.
                cmd.CommandText = "INSERT INTO Rodaj_MesajIstekBildiri (Tarih,Bolum,Mesaj) VALUES (convert(varchar, getdate(), 113),'Rodaj-1'," +
                                  "@mesaj)";
                cmd.Parameters.AddWithValue("@mesaj", textBox6.Text);
                cmd.Connection = cn;


                cmd.ExecuteNonQuery();
                cn.Close();
                MessageBox.Show("Mesaj/İstek/Bildiri Gönderildi.");
            }
            catch (Exception exc)
            {
                MessageBox.Show("Mesaj/İstek/Bildiri eklenirken sorun oluştu.", "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
            }

            // This reload runs whether or not the insert succeeded. cn is closed by now, but
            // SqlDataAdapter.Fill opens a closed connection itself and closes it again afterwards.
            var dac = new SqlDataAdapter("SELECT * FROM Rodaj_MesajIstekBildiri", cn);
            var ds = new DataSet();
            dac.Fill(ds, "Rodaj_MesajIstekBildiri");
            dataGridView2.DataSource = ds.Tables["Rodaj_MesajIstekBildiri"];
            cn.Close();

            // The loop stops one short of Rows.Count, so the last grid row keeps its current
            // style. DoEvents lets the UI process pending messages between rows.
            for (var i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                Application.DoEvents();
                var cs = new DataGridViewCellStyle();
                // A fresh default style is assigned to each row, so a row whose Fire_Adedi dropped
                // back to 0 loses an earlier red background; Convert.ToInt32 turns a null cell
                // value into 0.
                if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                    cs.BackColor = Color.Red;
                dataGridView1.Rows[i].DefaultCellStyle = cs;
            }
        }

        /// <summary>
        /// Opens the technical drawing form for the product code chosen in comboBox2.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            if (comboBox2.Text != null)
            {
                if (string.IsNullOrEmpty(comboBox2.Text))
                {
                    MessageBox.Show("Ürün Kodu Seçiniz.");
                    return;
                }
                // The code is stored in the shared AnaForm field before the form is created, so it
                // is already set when TeknikResimFormu is constructed and shown.
                AnaForm.dosyaismi = comboBox2.Text;
                var temf = new TeknikResimFormu();
                temf.Show();
            }
        }

        /// <summary>
        /// Checks the supervisor credentials, then either unlocks the form and loads its data or
        /// logs a failed attempt; in both cases it refills comboBox2 at the end.
        /// </summary>
        private void loginyetkili_Click(object sender, EventArgs e)
        {
            SqlConnection loginAdminSql;
            // Any row matching the user name, password and yetki='admin' counts as success; only
            // the first row is read.
            const string loginAdminSqlQuery = "SELECT * FROM UserLogInfo where UserName=@user and UserPassword=@pass and yetki='admin'";
            loginAdminSql = new SqlConnection("Data Source=" + AnaForm.DATABASENAME +
                                 ";Initial Catalog=User;Integrated Security=false;User ID='" +
                                 AnaForm.DATABASEID + "';" +
                                 "Password='" + AnaForm.DATABASEPW + "'");
            var cmd = new SqlCommand(loginAdminSqlQuery, loginAdminSql);
            cmd.Parameters.AddWithValue("@user", SupervisorUserNameBox.Text);
            cmd.Parameters.AddWithValue("@pass", SupervisorPasswordBox.Text);


            loginAdminSql.Open();
            var dr = cmd.ExecuteReader();
            // Success path: hides every login control, enables the work panels, loads all grids
            // and combo boxes, and records the login.
            if (dr.Read())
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

                // butoniptalet and radioButton3 are switched here and nowhere else in this code.
                butoniptalet = 1;
                radioButton3.Enabled = true;

                UretimBox.Enabled = true;
                BakimBox.Enabled = true;
                DetayBox.Enabled = true;
                IletisimPanel.Enabled = true;
                button6.Enabled = true;

                var cn = new SqlConnection("Data Source=" + AnaForm.DATABASENAME +
                                           ";Initial Catalog=Mirotec Glass Factory;" +
                                           "Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID +
                                           "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                // The RIGHT JOIN keeps every production row from today, even one with no matching
                // work order, in which case UrunKodu is null. ID DESC puts the newest entries
                // first.
                var da = new SqlDataAdapter(
                    "SELECT Rodaj_Uretim.Kullanici,Rodaj_Uretim.ID,Rodaj_Uretim.Tarih,Rodaj_Uretim.IsEmri, IsEmri.UrunKodu, Rodaj_Uretim.CamTarafi, Rodaj_Uretim.RodajTipi,Rodaj_Uretim.Uretim_Adedi,Rodaj_Uretim.Fire_Adedi,Rodaj_Uretim.Fire_Kodu,Rodaj_Uretim.UretimM2,Rodaj_Uretim.FireM2" +
                    " FROM IsEmri RIGHT JOIN Rodaj_Uretim ON IsEmri.IsEmri = Rodaj_Uretim.IsEmri WHERE Rodaj_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND " +
                    "Rodaj_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC",
                    cn);
                var ds = new DataSet();
                cn.Open();
                da.Fill(ds, "Rodaj_Uretim");
                dataGridView1.DataSource = ds.Tables["Rodaj_Uretim"];
                cn.Close();


                // Same red-highlighting pass as in button6_Click, so rows with at least one
                // Fire_Adedi stand out right after login.
                for (var i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {
                    Application.DoEvents();
                    var cs = new DataGridViewCellStyle();
                    if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                        cs.BackColor = Color.Red;
                    dataGridView1.Rows[i].DefaultCellStyle = cs;
                }

                var cnn = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;" +
                                            "Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID +
                                            "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                // Unlike the radio-button views, the grids loaded at login show all directives and
                // messages, not just today's.
                var daa = new SqlDataAdapter("SELECT * FROM Rodaj_Yonerge", cnn);
                var dss = new DataSet();
                cnn.Open();
                daa.Fill(dss, "Rodaj_Yonerge");
                dataGridView3.DataSource = dss.Tables["Rodaj_Yonerge"];
                cnn.Close();

                var cn2 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME +
                                            ";Initial Catalog=Mirotec Glass Factory;" +
                                            "Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID +
                                            "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                var da2 = new SqlDataAdapter("SELECT * FROM Rodaj_MesajIstekBildiri", cn2);
                var ds2 = new DataSet();
                cn2.Open();
                da2.Fill(ds2, "Rodaj_MesajIstekBildiri");
                dataGridView2.DataSource = ds2.Tables["Rodaj_MesajIstekBildiri"];
                cn2.Close();

                var cn32 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME +
                                             ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;" +
                                             "User ID='" + AnaForm.DATABASEPROSESID + "';Password='" +
                                             AnaForm.DATABASEPROSESPW + "'");
                // Stock rows are joined the same way, so stock without a matching work order still
                // appears with a null product code.
                var da32 = new SqlDataAdapter(
                    "SELECT Rodaj_Stok.Kullanici,Rodaj_Stok.Tarih,Rodaj_Stok.IsEmri, IsEmri.UrunKodu, Rodaj_Stok.CamTarafi, Rodaj_Stok.Adet" +
                    " FROM IsEmri RIGHT JOIN Rodaj_Stok ON IsEmri.IsEmri = Rodaj_Stok.IsEmri", cn32);
                var ds32 = new DataSet();
                cn32.Open();
                da32.Fill(ds32, "Rodaj_Stok");
                dataGridView4.DataSource = ds32.Tables["Rodaj_Stok"];
                cn32.Close();

                var connection = new SqlConnection();
                connection.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;" +
                                              "Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                var command = new SqlCommand();
                // Only error codes flagged with Rodaj=1 are offered in firekodu.
                command.CommandText = "SELECT * FROM HataKodlari WHERE Rodaj=1";
                command.Connection = connection;
                command.CommandType = CommandType.Text;

                connection.Open();
                var reader = command.ExecuteReader();

                while (reader.Read())
                {
                    // Each item is text of the form "code - name : description". Items are
                    // appended without clearing, unlike comboBox2 below, so each further
                    // successful login adds another copy of every entry.
                    firekodu.Items.Add(reader["HataKodu"] + " - " + reader["HataAdi"] + " : " + reader["HataAciklama"]);
                }
                connection.Close();

                var connection1 = new SqlConnection();
                connection1.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;" +
                                              "Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                var command1 = new SqlCommand();

                // DISTINCT leaves each RodajTipi value once per query, but the list is also not
                // cleared, so repeated logins duplicate it.
                command1.CommandText = "SELECT DISTINCT RodajTipi FROM CamOzellikleri";
                command1.Connection = connection1;
                command1.CommandType = CommandType.Text;

                connection1.Open();
                var dr1 = command1.ExecuteReader();

                while (dr1.Read())
                {
                    RodajTipi.Items.Add(dr1["RodajTipi"]);
                }
                connection1.Close();

                // activeadmin lives on AnaForm, so the admin state is visible to the rest of the
                // program after this form's login.
                AnaForm.activeadmin = true;

                // kullanici is assigned before the log insert so the audit row records the
                // supervisor's name; the other handlers' LOGGER inserts use it too.
                kullanici = SupervisorUserNameBox.Text;
                var cn1 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME +
                                            ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" +
                                            AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                if (cn1.State == ConnectionState.Open) cn1.Close();
                var cmd1 = new SqlCommand();

                cmd1.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(" +
                                   "@kullanici,'Yönetici olarak Rodaj prosesine giriş yapıldı.',convert(varchar, getdate(), 113))";
                cmd1.Parameters.AddWithValue("@kullanici", kullanici ?? string.Empty);
                cmd1.Connection = cn1;
                if (cn1.State == ConnectionState.Closed) cn1.Open();
                cmd1.ExecuteNonQuery();
                cn1.Close();

            }
            else
            {

                // On failure the work panels are disabled, but the login controls stay visible so
                // the user can try again.
                MessageBox.Show("Kullanıcı Adı veya Şifre Yanlış!", "Kullanıcı Girişi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                UretimBox.Enabled = false;
                BakimBox.Enabled = false;
                DetayBox.Enabled = false;
                IletisimPanel.Enabled = false;
                // The typed name is kept even though login failed, so the failed-attempt row and
                // any later log rows carry it.
                kullanici = SupervisorUserNameBox.Text;

                var cn1 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME +
                                            ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" +
                                            AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                if (cn1.State == ConnectionState.Open) cn1.Close();
                var cmd1 = new SqlCommand();

                cmd1.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(" +
                                   "@kullanici,'Yönetici olarak Rodaj prosesine hatalı giriş yapıldı.',convert(varchar, getdate(), 113))";
                cmd1.Parameters.AddWithValue("@kullanici", kullanici ?? string.Empty);
                cmd1.Connection = cn1;
                if (cn1.State == ConnectionState.Closed) cn1.Open();
                cmd1.ExecuteNonQuery();
                cn1.Close();
            }



            // Closing this connection also closes the reader opened on it. The credential boxes
            // are cleared after either outcome.
            loginAdminSql.Close();
            SupervisorUserNameBox.Text = null;
            SupervisorPasswordBox.Text = null;

            // This lookup runs after both success and failure, so comboBox2 is filled even when
            // the login was rejected.
            var connectionEditor = new SqlConnection();
            connectionEditor.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;" +
                                          "Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
            var commandEditor = new SqlCommand();
            commandEditor.CommandText = "SELECT * FROM CamOzellikleri";
            commandEditor.Connection = connectionEditor;
            commandEditor.CommandType = CommandType.Text;

            connectionEditor.Open();
            // Cleared before refilling, so repeated logins do not duplicate the codes in
            // comboBox2.
            comboBox2.Items.Clear();
            var drEditor = commandEditor.ExecuteReader();

            while (drEditor.Read())
            {
                comboBox2.Items.Add(drEditor["CamKodu"]);
            }
            connectionEditor.Close();

        }
    }
}
