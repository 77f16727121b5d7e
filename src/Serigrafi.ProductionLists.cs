/*
 * Lists screen-printing production records in dataGridView1 for one of three date ranges, chosen
 * by three radio buttons, and tints every listed row that recorded at least one reject in red. The
 * three click handlers run the same steps and differ only in the WHERE clause of their query:
 * today, yesterday, or all records. Each click opens its own connection, fills a fresh DataSet,
 * binds its table to the grid, and then styles the rows one by one.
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
        private void radioButton1_Click(object sender, EventArgs e)
        {
            // The server name and SQL login come from static fields on AnaForm, so they must be
            // set before any of these handlers runs.
            SqlConnection Baglanti = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            // The RIGHT JOIN keeps every Serigrafi_Uretim row even when no IsEmri row matches;
            // UrunKodu is then null. Both date bounds are strict: if today is the 10th, the query
            // keeps Tarih after 10th 00:00 and before 11th 00:00. Newest IDs come first.
            SqlDataAdapter ara = new SqlDataAdapter("SELECT Serigrafi_Uretim.Kullanici,Serigrafi_Uretim.ID,Serigrafi_Uretim.Tarih,Serigrafi_Uretim.IsEmri, IsEmri.UrunKodu, Serigrafi_Uretim.BaskiRengi, Serigrafi_Uretim.BaskiKalinlik,Serigrafi_Uretim.BoyaPartiNO,Serigrafi_Uretim.Uretim_Adedi,Serigrafi_Uretim.Fire_Adedi,Serigrafi_Uretim.Fire_Kodu,Serigrafi_Uretim.UretimM2,Serigrafi_Uretim.FireM2 FROM IsEmri RIGHT JOIN Serigrafi_Uretim ON IsEmri.IsEmri = Serigrafi_Uretim.IsEmri WHERE Serigrafi_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Serigrafi_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", Baglanti);
            DataSet bul = new DataSet();
            Baglanti.Open();
            ara.Fill(bul, "Serigrafi_Uretim");
            dataGridView1.DataSource = bul.Tables["Serigrafi_Uretim"];
            Baglanti.Close();
            // The last grid row is never styled because the loop stops at Rows.Count - 1.
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                // DoEvents lets the form handle clicks while rows are being coloured, so another
                // handler can rebind the grid in the middle of this loop.
                Application.DoEvents();
                // If another click has bound a different table, this loop stops rather than
                // styling rows that belong to that table.
                if (dataGridView1.DataSource != bul.Tables["Serigrafi_Uretim"])
                    break;
                // Each row gets a fresh style, so a row with no rejects is reset to the default
                // look. For example, Fire_Adedi 2 turns the row red, while Fire_Adedi 0 leaves it
                // plain.
                DataGridViewCellStyle stil = new DataGridViewCellStyle();
                if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                    stil.BackColor = Color.Red;
                dataGridView1.Rows[i].DefaultCellStyle = stil;
            }
        }

        private void radioButton2_Click(object sender, EventArgs e)
        {
            SqlConnection Baglanti = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            // The window is shifted back one day. If today is the 10th, the query keeps Tarih
            // after 9th 00:00 and before 10th 00:00.
            SqlDataAdapter ara = new SqlDataAdapter("SELECT Serigrafi_Uretim.Kullanici,Serigrafi_Uretim.ID,Serigrafi_Uretim.Tarih,Serigrafi_Uretim.IsEmri, IsEmri.UrunKodu, Serigrafi_Uretim.BaskiRengi, Serigrafi_Uretim.BaskiKalinlik,Serigrafi_Uretim.BoyaPartiNO,Serigrafi_Uretim.Uretim_Adedi,Serigrafi_Uretim.Fire_Adedi,Serigrafi_Uretim.Fire_Kodu,Serigrafi_Uretim.UretimM2,Serigrafi_Uretim.FireM2 FROM IsEmri RIGHT JOIN Serigrafi_Uretim ON IsEmri.IsEmri = Serigrafi_Uretim.IsEmri WHERE Serigrafi_Uretim.Tarih>CONVERT(DATE,GETDATE()-1,104) AND Serigrafi_Uretim.Tarih<CONVERT(DATE,GETDATE(),104) ORDER BY ID DESC", Baglanti);
            DataSet bul = new DataSet();
            Baglanti.Open();
            ara.Fill(bul, "Serigrafi_Uretim");
            dataGridView1.DataSource = bul.Tables["Serigrafi_Uretim"];
            Baglanti.Close();
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                Application.DoEvents();
                if (dataGridView1.DataSource != bul.Tables["Serigrafi_Uretim"])
                    break;
                DataGridViewCellStyle stil = new DataGridViewCellStyle();
                if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                    stil.BackColor = Color.Red;
                dataGridView1.Rows[i].DefaultCellStyle = stil;
            }
        }

        private void radioButton3_Click(object sender, EventArgs e)
        {
            SqlConnection Baglanti = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
            // With no WHERE clause, every production record is loaded, so the colouring loop here
            // runs the longest of the three.
            SqlDataAdapter ara = new SqlDataAdapter("SELECT Serigrafi_Uretim.Kullanici,Serigrafi_Uretim.ID,Serigrafi_Uretim.Tarih,Serigrafi_Uretim.IsEmri, IsEmri.UrunKodu, Serigrafi_Uretim.BaskiRengi, Serigrafi_Uretim.BaskiKalinlik,Serigrafi_Uretim.BoyaPartiNO,Serigrafi_Uretim.Uretim_Adedi,Serigrafi_Uretim.Fire_Adedi,Serigrafi_Uretim.Fire_Kodu,Serigrafi_Uretim.UretimM2,Serigrafi_Uretim.FireM2 FROM IsEmri RIGHT JOIN Serigrafi_Uretim ON IsEmri.IsEmri = Serigrafi_Uretim.IsEmri ORDER BY ID DESC", Baglanti);
            DataSet bul = new DataSet();
            Baglanti.Open();
            ara.Fill(bul, "Serigrafi_Uretim");
            dataGridView1.DataSource = bul.Tables["Serigrafi_Uretim"];
            Baglanti.Close();
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                Application.DoEvents();
                if (dataGridView1.DataSource != bul.Tables["Serigrafi_Uretim"])
                    break;
                DataGridViewCellStyle stil = new DataGridViewCellStyle();
                if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                    stil.BackColor = Color.Red;
                dataGridView1.Rows[i].DefaultCellStyle = stil;
            }
        }
    }
}
