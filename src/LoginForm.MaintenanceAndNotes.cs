/*
 * Handles the login form's buttons for a maintenance/fault record on process 'Pvb-1', a daily
 * staff-and-note entry, opening the technical drawing form, and a one-second timer. Each database
 * action builds its own SqlConnection from static AnaForm settings, runs one parameterized
 * statement, and then writes a row to the LOGGER table describing success or failure.
 * button4_Click_1 must run before button1_Click_1: the start inserts a row with an empty end time
 * and enables the end button, and the end fills in the newest such row. Form state is shared
 * through static AnaForm fields (dosyaismi, button5sayac, saniye, dakika, saat) and the instance
 * counter bakimbaslasayac.
 */
using System;
using System.Windows.Forms;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class LoginForm : Form
    {
        /// <summary>
        /// Puts the selected product code into the static AnaForm.dosyaismi before creating and
        /// showing TeknikResimFormu.
        /// </summary>
        private void button7_Click_1(object sender, EventArgs e)
        {
            if (comboBox2.Text != null)
            {
                // IsNullOrEmpty rejects only an empty selection, so a code made of spaces passes
                // and is sent on.
                if (string.IsNullOrEmpty(comboBox2.Text))
                {
                    MessageBox.Show("Ürün Kodu Seçiniz.");
                }
                else
                {
                    AnaForm.dosyaismi = comboBox2.Text;
                    TeknikResimFormu teknikresim = new TeknikResimFormu();
                    teknikresim.Show();
                }
            }
        }

        /// <summary>
        /// Starts a maintenance record after checking that the reason text is at least 10
        /// characters long.
        /// </summary>
        private void button4_Click_1(object sender, EventArgs e)
        {
            // Counts every click, including ones rejected below; button1_Click_1 sets it back to
            // 1.
            bakimbaslasayac++;
            // Length 0 gets its own message, lengths 1 to 9 the other one; for example 9
            // characters are rejected and 10 are accepted.
            if(richTextBox1.TextLength == 0)
            {
                MessageBox.Show("Bakım / Arıza Nedenini Boş Bırakmayınız!");
            }
            else if(richTextBox1.TextLength < 10)
            {
                MessageBox.Show("Bakım / Arıza Nedeni - 10 karakterden az olamaz.");
            }
            else
            {
                // Shows the client's local start time; the stored Baslangic comes from the
                // server's getdate(), so the two clocks can differ.
                textBox5.Text = DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString();

                // Uses the process login (DATABASEPROSESID/PW), not the general DATABASEID/PW used
                // for logging.
                System.Data.SqlClient.SqlConnection sqlConnection1 = new System.Data.SqlClient.SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
            
                try
                {
                    
                    // Bitis is stored as an empty string, which is the marker button1_Click_1
                    // searches for to find the open record; Baslangic is text in style 113 (day
                    // month year hh:mi:ss:mmm).
                    cmd.CommandText = "INSERT INTO Pvb_BakimAriza (Proses, Bakim_Nedeni, Baslangic, Bitis) VALUES('Pvb-1',@BakimNedeni,convert(varchar, getdate(), 113),'')";
                    cmd.Parameters.AddWithValue("@BakimNedeni", this.richTextBox1.Text ?? string.Empty);
                    cmd.Connection = sqlConnection1;

                    // A newly built connection is closed, so Open always runs here.
                    if (sqlConnection1.State == System.Data.ConnectionState.Closed) sqlConnection1.Open();
                    cmd.ExecuteNonQuery();

                    // The buttons are switched only after the insert succeeded, so a failed start
                    // leaves the start button available.
                    button1.Enabled = true;
                    button4.Enabled = false;
                    richTextBox1.Enabled = false;
                    UretimBox.Enabled = false;

                    sqlConnection1.Close();
                    // The log insert below is in the same try, so if it fails the user sees this
                    // message and then the warning from the catch.
                    MessageBox.Show("Bakım Başladı.");


                    // Although this connection names the Yonerge catalog, the three-part table
                    // name sends the log row to the LOGGER table in Mirotec Glass Factory.
                    System.Data.SqlClient.SqlConnection sqlConnection2 = new System.Data.SqlClient.SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                    // A new connection is never open, so this Close never runs; the Open further
                    // down is what connects.
                    if (sqlConnection2.State == System.Data.ConnectionState.Open) sqlConnection2.Close();
                    System.Data.SqlClient.SqlCommand cmd1 = new System.Data.SqlClient.SqlCommand();

                    cmd1.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Bakım / Arıza başlatıldı.',convert(varchar, getdate(), 113))";
                    cmd1.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                    cmd1.Connection = sqlConnection2;
                    if (sqlConnection2.State == System.Data.ConnectionState.Closed) sqlConnection2.Open();
                    cmd1.ExecuteNonQuery(); 
                    sqlConnection2.Close();
                }
                catch (Exception)
                {

                    // Any exception from the insert or the success log lands here and is logged
                    // with its own description; exceptions from this logging are not caught.
                    MessageBox.Show("Bakım / Arıza başlatılırken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    System.Data.SqlClient.SqlConnection sqlConnection3 = new System.Data.SqlClient.SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                    if (sqlConnection3.State == System.Data.ConnectionState.Open) sqlConnection3.Close();
                    System.Data.SqlClient.SqlCommand cmd3 = new System.Data.SqlClient.SqlCommand();

                    cmd3.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Bakım / Arıza başlatılırken sorun oluştu.',convert(varchar, getdate(), 113))";
                    cmd3.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                    cmd3.Connection = sqlConnection3;
                    if (sqlConnection3.State == System.Data.ConnectionState.Closed) sqlConnection3.Open();
                    cmd3.ExecuteNonQuery();
                    sqlConnection3.Close();

                }
            }
        }

        /// <summary>
        /// Ends the maintenance record started by button4_Click_1 and resets the form for the next
        /// start.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {

            System.Data.SqlClient.SqlConnection sqlConnection1 = new System.Data.SqlClient.SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();

            // The connection opens outside the try, so a failure to connect is not handled by the
            // catch below.
            if (sqlConnection1.State == System.Data.ConnectionState.Closed) sqlConnection1.Open();

            try
            {
                
                // Closes the newest Pvb-1 row that is still open.
                cmd.CommandText = "UPDATE Pvb_BakimAriza SET Bitis = convert(varchar, getdate(), 113) where ID = (SELECT MAX(ID) FROM Pvb_BakimAriza WHERE Proses = 'Pvb-1' AND Bitis = '')";
                cmd.Connection = sqlConnection1;

                // When no Pvb-1 row has an empty Bitis, MAX(ID) is NULL, no row matches and no
                // exception occurs, so the success message is still shown.
                cmd.ExecuteNonQuery();

                sqlConnection1.Close();
                MessageBox.Show("Bakım / Arıza Kaydı Oluşturuldu.");


                System.Data.SqlClient.SqlConnection sqlConnection2 = new System.Data.SqlClient.SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                if (sqlConnection2.State == System.Data.ConnectionState.Open) sqlConnection2.Close();
                System.Data.SqlClient.SqlCommand cmd1 = new System.Data.SqlClient.SqlCommand();

                cmd1.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Bakım / Arıza bitirildi.',convert(varchar, getdate(), 113))";
                cmd1.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                cmd1.Connection = sqlConnection2;
                if (sqlConnection2.State == System.Data.ConnectionState.Closed) sqlConnection2.Open();
                cmd1.ExecuteNonQuery();

                sqlConnection2.Close();
            }
            catch (Exception)
            {

                MessageBox.Show("Bakım / Arıza kaydı oluşturulurken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                System.Data.SqlClient.SqlConnection sqlConnection3 = new System.Data.SqlClient.SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                if (sqlConnection3.State == System.Data.ConnectionState.Open) sqlConnection3.Close();
                System.Data.SqlClient.SqlCommand cmd3 = new System.Data.SqlClient.SqlCommand();

                cmd3.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Bakım / Arıza bitirilme tuşuna basıldığı esnada sorun oluştu.',convert(varchar, getdate(), 113))";
                cmd3.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                cmd3.Connection = sqlConnection3;
                if (sqlConnection3.State == System.Data.ConnectionState.Closed) sqlConnection3.Open();
                cmd3.ExecuteNonQuery();
                sqlConnection3.Close();
            }
            // These resets run after success and after a caught failure alike, so the form returns
            // to the start state either way.
            textBox5.Text = null;
            // Reset to 1 rather than 0, matching the count of one start.
            bakimbaslasayac = 1;
            button4.Enabled = true;
            button1.Enabled = false;
            richTextBox1.Enabled = true;
            richTextBox1.Text = null;
            UretimBox.Enabled = true;
        }

        /// <summary>
        /// Saves the working staff and note for the day once the staff text has at least 10
        /// characters, and starts the timer that later clears the counter.
        /// </summary>
        private void button5_Click_1(object sender, EventArgs e)
        {

            // Only the staff box is checked; the note in textBox19 may be empty.
            if (textBox18.TextLength < 10)
            {
                MessageBox.Show("Çalışan Kişiler - 10 karakterden az olamaz.");
            }
            else
            {
                // Counts accepted saves since the last timer reset; it decides below which message
                // and log text are used.
                AnaForm.button5sayac++;
                // A 1000 ms interval makes each tick one second for timer1_Tick_1.
                this.timer1.Interval = 1000;
                this.timer1.Start();

                // Unlike the maintenance writes, this uses the general login, and it opens outside
                // the try.
                System.Data.SqlClient.SqlConnection sqlConnection1 = new System.Data.SqlClient.SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                if (sqlConnection1.State == System.Data.ConnectionState.Closed) sqlConnection1.Open();

                try
                {
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();

                    // The batch compares today's date with the date of the row holding the table's
                    // latest identity value. A later day inserts a new row, and the same day
                    // overwrites that row's staff and note and stamps GuncellemeTarihi. When the
                    // table is empty, @sontarih is NULL and a new row is inserted.
                    cmd.CommandText = "declare @suan datetime set @suan = (select convert(date, GETDATE(), 101)) declare @sontarih datetime set @sontarih = (select convert(date, tarih, 101) from Pvb_CalisanKisilerNot where ID = IDENT_CURRENT('Pvb_CalisanKisilerNot')) if(@sontarih is null or @suan>@sontarih) begin INSERT INTO Pvb_CalisanKisilerNot(Tarih, CalisanKisi, Nott) values(convert(varchar, getdate(), 113),@CalisanKisi, @Nott) end if(@suan=@sontarih) begin UPDATE Pvb_CalisanKisilerNot SET GuncellemeTarihi = convert(varchar, getdate(), 113), CalisanKisi=@CalisanKisi, Nott=@Nott WHERE ID = IDENT_CURRENT ('Pvb_CalisanKisilerNot') end";
                    cmd.Parameters.AddWithValue("@CalisanKisi", this.textBox18.Text ?? string.Empty);
                    cmd.Parameters.AddWithValue("@Nott", this.textBox19.Text ?? string.Empty);
                    cmd.Connection = sqlConnection1;

                    // Whether the batch inserted or updated depends only on the dates in the
                    // table.
                    cmd.ExecuteNonQuery();

                    sqlConnection1.Close();
                    // The message and log text follow the client-side counter, not the SQL branch;
                    // if the table already holds a row for today, a counter of 1 still reports a
                    // first entry although the batch updated that row.
                    if (AnaForm.button5sayac == 1)
                    {
                        MessageBox.Show("Sisteme günün ilk girişi yapıldı.", "Çalışan Kişiler ve Not", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        System.Data.SqlClient.SqlConnection sqlConnection2 = new System.Data.SqlClient.SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (sqlConnection2.State == System.Data.ConnectionState.Open) sqlConnection2.Close();
                        System.Data.SqlClient.SqlCommand cmd1 = new System.Data.SqlClient.SqlCommand();

                        cmd1.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Pvb ÇalışanKişiler günün ilk girişi yapıldı.',convert(varchar, getdate(), 113))";
                        cmd1.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                        cmd1.Connection = sqlConnection2;
                        if (sqlConnection2.State == System.Data.ConnectionState.Closed) sqlConnection2.Open();
                        cmd1.ExecuteNonQuery();

                        sqlConnection2.Close();
                    }
                    else if (AnaForm.button5sayac >= 2)//zaten girilmiş. Son-1 girile. Update.
                    {
                        MessageBox.Show("Son girilen veri güncellendi.", "Çalışan Kişiler ve Not", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        System.Data.SqlClient.SqlConnection sqlConnection3 = new System.Data.SqlClient.SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                        if (sqlConnection3.State == System.Data.ConnectionState.Open) sqlConnection3.Close();
                        System.Data.SqlClient.SqlCommand cmd3 = new System.Data.SqlClient.SqlCommand();

                        cmd3.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Pvb ÇalışanKişiler güncellendi.',convert(varchar, getdate(), 113))";
                        cmd3.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                        cmd3.Connection = sqlConnection3;
                        if (sqlConnection3.State == System.Data.ConnectionState.Closed) sqlConnection3.Open();
                        cmd3.ExecuteNonQuery();
                        sqlConnection3.Close();


                    }
                }
                catch (Exception)
                {

                    MessageBox.Show("Çalışan kişiler ve Not eklenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    System.Data.SqlClient.SqlConnection sqlConnection4 = new System.Data.SqlClient.SqlConnection(@"Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");
                    if (sqlConnection4.State == System.Data.ConnectionState.Open) sqlConnection4.Close();
                    System.Data.SqlClient.SqlCommand cmd4 = new System.Data.SqlClient.SqlCommand();

                    cmd4.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@Kullanici,'Pvbde - Çalışan Kişiler ve Not eklerken sorun oluştu.',convert(varchar, getdate(), 113))";
                    cmd4.Parameters.AddWithValue("@Kullanici", kullanici ?? string.Empty);
                    cmd4.Connection = sqlConnection4;
                    if (sqlConnection4.State == System.Data.ConnectionState.Closed) sqlConnection4.Open();
                    cmd4.ExecuteNonQuery();
                    sqlConnection4.Close();
                }
            }
        }

        /// <summary>
        /// Keeps an elapsed time in static seconds, minutes and hours and clears it, with the save
        /// counter, once 10 hours are reached.
        /// </summary>
        private void timer1_Tick_1(object sender, EventArgs e)
        {
            AnaForm.saniye++;
            // The check runs before the roll-over below, so the stop comes one tick after saat
            // reaches 10: 60×60×10 ticks reach saat 10, and tick 36001 stops the timer.
            if (AnaForm.saat == 10)
            {
                timer1.Stop();
                // Zeroing button5sayac makes the next staff save count as the first one again.
                AnaForm.saniye = 0; AnaForm.dakika = 0; AnaForm.saat = 0; AnaForm.button5sayac = 0;
            }
            // 60 seconds roll into one minute; for example, tick 60 gives dakika 1 and saniye 0.
            if (AnaForm.saniye == 60)
            {
                AnaForm.dakika++;
                AnaForm.saniye = 0;

                // The hour roll-over is checked only on the tick that adds a minute, so 60 minutes
                // become one hour.
                if (AnaForm.dakika == 60)
                {
                    AnaForm.saat++;
                    AnaForm.dakika = 0;
                }
            }
        }
    }
}
