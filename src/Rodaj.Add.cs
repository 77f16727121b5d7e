/*
 * Records a production entry for the grinding station and carries its effects through the factory
 * database. The click handler picks one of two paths by which check box is ticked. The automatic
 * path loops over the selected rows of the to-do grid and reuses the same count, scrap count and
 * scrap code fields for every row. The manual path first checks that the typed fields are complete
 * and then posts one entry for the typed order and side. Both paths read the planned, remaining
 * and already produced counts, may refuse the entry, and then run a fixed chain of SQL steps on
 * one shared connection: production insert, stock upsert, cutting-stock reduction, next-process
 * queues and the to-do decrement. Audit lines go to a LOGGER table through a second account, and
 * the production, stock and to-do grids are reloaded afterwards.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;


namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class Rodaj : Form
    {
        /// <summary>
        /// Posts one grinding entry. In automatic mode the order, product and side come from the
        /// selected to-do grid row; in manual mode they come from the text fields. Each posting
        /// checks the quantities, writes the production row, updates stock, reduces cutting stock,
        /// feeds the next-process queues, decrements the to-do list and reloads the grids.
        /// </summary>
        private void EkleButon_Click(object sender, EventArgs e)
        {
            // The automatic branch is tested first, so when both boxes are ticked the manual
            // branch never runs, and with neither ticked the click reads and writes nothing. Both
            // branches end with the same three grid reloads. Only the automatic branch also
            // reloads after a refused or failed entry, because its reload sits after the loop
            // instead of inside the saved path.
            if (otomatik.Checked)
            {
                // Every selected to-do row is posted with the same count and scrap fields. Those
                // fields are cleared after the loop.
                SqlConnection baglanti = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");
                // Rows are processed one after another in SelectedRows order. Everything that
                // decides a row's fate is declared inside the loop: the block flag, the counts and
                // the saved flag. A refused or failed row therefore does not affect later rows.
                // The count, scrap count and scrap code fields are shared by every row. For
                // example, a count of 5 with two rows selected writes two production rows of 5
                // each, unless one of them is refused.
                foreach (DataGridViewRow item in dataGridView5.SelectedRows)
                {
                    if (item.Selected == true)
                    {
                        // Clears the manual fields so they do not mix with values taken from the
                        // grid row.
                        isemri.Text = null;
                        Camtarafi.Text = null;

                        // Grid columns 3 to 6 are read as order number, product code, glass side
                        // and grinding type.
                        string iselectTaraf = Convert.ToString(item.Cells[3].Value);
                        string isecmricetvel = Convert.ToString(item.Cells[4].Value);
                        string camecetvel = Convert.ToString(item.Cells[5].Value);
                        // Convert.ToString returns an empty string for a null or DBNull cell, so
                        // none of these four values is ever a null string. The StartsWith tests on
                        // the order number below therefore cannot throw on an empty cell, and the
                        // parameters bind empty text rather than null.
                        string secilenuygulama = Convert.ToString(item.Cells[6].Value);

                        // 99999 is a sentinel for "no work order row found". If the order is
                        // missing, the total-overproduction checks further down can never trip.
                        int toplamcamadedi = 99999;
                        // Same sentinel for the inner-side to-do quantity. With no to-do row for
                        // that side, the over-quantity check below cannot block the entry.
                        int varolanadedik = 99999;
                        // The outer-side remaining count uses the same sentinel. An order with no
                        // outer to-do row therefore passes the outer check for any count up to
                        // 99999.
                        int varolanadedib = 99999;
                        // Running totals of earlier postings read from Rodaj_Uretim, all starting
                        // at zero: one for the whole order, one for the inner side and one for the
                        // outer side.
                        int uretilenadet = 0;
                        int uretilenadetk = 0;
                        int uretilenadetb = 0;

                        // Set only by the two side checks below. Those checks call Convert.ToInt32
                        // on the count before they test the side, so any non-blank count that is
                        // not a whole number throws there. That call is outside every try, so the
                        // handler ends before this row writes anything. Earlier selected rows stay
                        // saved, and later ones are not processed.
                        bool buyukmu = false;

                        // Each lookup uses its own short-lived connection on the process account,
                        // opened just before the read and closed after it, separate from the
                        // shared connection used for the writes. None of these opens is inside a
                        // try. A connection failure here leaves the handler before the row is
                        // written.
                        SqlConnection yapilacaklarbaglantisi = new SqlConnection();
                        yapilacaklarbaglantisi.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                        SqlCommand yapilacaklarkomutu = new SqlCommand();
                        // Reads the work-order row for the order. Its ordinal 2 becomes the
                        // planned total that the two overproduction warnings compare against.
                        yapilacaklarkomutu.CommandText = "SELECT * FROM IsEmri Where IsEmri=@pIsEmri";
                        yapilacaklarkomutu.Parameters.AddWithValue("@pIsEmri", iselectTaraf);
                        yapilacaklarkomutu.Connection = yapilacaklarbaglantisi;
                        yapilacaklarkomutu.CommandType = CommandType.Text;
                        yapilacaklarbaglantisi.Open();
                        SqlDataReader yapilacaklardatareadericetvel = yapilacaklarkomutu.ExecuteReader();
                        // The loop overwrites the value on each row read. With several matching
                        // work-order rows the last one wins, and with none the sentinel stays.
                        while (yapilacaklardatareadericetvel.Read())
                        {
                            toplamcamadedi = Convert.ToInt32(yapilacaklardatareadericetvel[2]);
                        }
                        yapilacaklarbaglantisi.Close();

                        SqlConnection yapilacaklarbaglantisik = new SqlConnection();
                        yapilacaklarbaglantisik.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                        SqlCommand yapilacaklarkomutuk = new SqlCommand();
                        // Column 7 of the to-do row is read as the remaining count. If several
                        // rows match, the last one read wins.
                        yapilacaklarkomutuk.CommandText = "SELECT * FROM Rodaj_Yapilacaklar Where IsEmri=@pIsEmri and CamTarafi='Küçük Cam (İç)'";
                        yapilacaklarkomutuk.Parameters.AddWithValue("@pIsEmri", iselectTaraf);
                        yapilacaklarkomutuk.Connection = yapilacaklarbaglantisik;
                        yapilacaklarkomutuk.CommandType = CommandType.Text;
                        // The remaining count is read at the start of each row's turn, after any
                        // earlier row's decrement has committed. With two selected rows for the
                        // same order and side, the second row is checked against what the first
                        // row left behind.
                        yapilacaklarbaglantisik.Open();
                        SqlDataReader yapilacaklardatareaderkcetvel = yapilacaklarkomutuk.ExecuteReader();
                        while (yapilacaklardatareaderkcetvel.Read())
                        {
                            // A to-do row replaces the sentinel. For example, a remaining count of
                            // 10 lets an entry of 10 through the inner check below and blocks 11.
                            varolanadedik = Convert.ToInt32(yapilacaklardatareaderkcetvel[7]);
                        }

                        yapilacaklarbaglantisik.Close();

                        SqlConnection yapilacaklarbaglantisib = new SqlConnection();
                        yapilacaklarbaglantisib.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                        SqlCommand yapilacaklarkomutub = new SqlCommand();
                        // Same lookup for the outer side. Only the outer check below reads its
                        // result.
                        yapilacaklarkomutub.CommandText = "SELECT * FROM Rodaj_Yapilacaklar Where IsEmri=@pIsEmri and CamTarafi='Büyük Cam (Dış)'";
                        yapilacaklarkomutub.Parameters.AddWithValue("@pIsEmri", iselectTaraf);
                        yapilacaklarkomutub.Connection = yapilacaklarbaglantisib;
                        yapilacaklarkomutub.CommandType = CommandType.Text;
                        yapilacaklarbaglantisib.Open();
                        SqlDataReader yapilacaklardatareaderbcetvel = yapilacaklarkomutub.ExecuteReader();
                        while (yapilacaklardatareaderbcetvel.Read())
                        {
                            // As for the inner side, the last matching outer row wins.
                            varolanadedib = Convert.ToInt32(yapilacaklardatareaderbcetvel[7]);
                        }

                        yapilacaklarbaglantisib.Close();

                        SqlConnection baglanti12 = new SqlConnection();
                        baglanti12.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                        SqlCommand uretimkomutuk = new SqlCommand();
                        // Sums every posting for the order across all sides; the total is not used
                        // in the checks below.
                        uretimkomutuk.CommandText = "SELECT * FROM Rodaj_Uretim Where IsEmri=@pIsEmri";
                        uretimkomutuk.Parameters.AddWithValue("@pIsEmri", iselectTaraf);
                        uretimkomutuk.Connection = baglanti12;
                        uretimkomutuk.CommandType = CommandType.Text;
                        baglanti12.Open();
                        SqlDataReader uretimdatareaderk = uretimkomutuk.ExecuteReader();
                        while (uretimdatareaderk.Read())
                        {
                            // Ordinal 7 of each production row is added to the total. For example,
                            // earlier postings of 4 and 6 give 10.
                            uretilenadet = uretilenadet + Convert.ToInt32(uretimdatareaderk[7]);
                        }
                        baglanti12.Close();

                        // Compares only against the to-do row of the side picked in the grid. For
                        // example, 12 entered against 10 remaining on the inner side sets the
                        // block flag.
                        if (!String.IsNullOrWhiteSpace(uretimadedi.Text) && Convert.ToInt32(uretimadedi.Text) > varolanadedik && camecetvel == "Küçük Cam (İç)")
                        {
                            // Orders starting with "D" are samples: neither flagged nor warned.
                            if (!iselectTaraf.StartsWith("D")) //Numune üretimi hariç tutldu kontrolden
                            {
                                buyukmu = true;
                                // The message shows the inner remaining count read above. Only
                                // this selected row is refused; later rows are checked against
                                // their own to-do rows with the same entered count.
                                MessageBox.Show("Küçük Cam (İç) - Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = " + varolanadedik.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                        }
                        // An entry is checked against only one side, because the selected side can
                        // match just one of these two labels.
                        if (!String.IsNullOrWhiteSpace(uretimadedi.Text) && Convert.ToInt32(uretimadedi.Text) > varolanadedib && camecetvel == "Büyük Cam (Dış)")
                        {
                            if (!iselectTaraf.StartsWith("D")) //Numune üretimi hariç tutldu kontrolden
                            {
                                // The outer check mirrors the inner one, including the exemption
                                // for orders starting with "D". A sample order can therefore post
                                // more than its outer to-do row holds, and the decrement step then
                                // leaves that to-do row untouched.
                                buyukmu = true;
                                MessageBox.Show("Büyük Cam (Dış) - Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = " + varolanadedib.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }

                        SqlConnection baglanti13 = new SqlConnection();
                        baglanti13.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                        SqlCommand uretimkomutu = new SqlCommand();
                        // Sums the inner postings for the overproduction warning. Like the outer
                        // sum below, it looks only at Rodaj_Uretim and never at the to-do table.
                        uretimkomutu.CommandText = "SELECT * FROM Rodaj_Uretim Where IsEmri=@pIsEmri and CamTarafi = 'Küçük Cam (İç)'";
                        uretimkomutu.Parameters.AddWithValue("@pIsEmri", iselectTaraf);
                        uretimkomutu.Connection = baglanti13;
                        uretimkomutu.CommandType = CommandType.Text;
                        baglanti13.Open();
                        SqlDataReader uretimdatareaderkcetvel = uretimkomutu.ExecuteReader();
                        while (uretimdatareaderkcetvel.Read())
                        {
                            // For example, earlier inner postings of 30 and 25 give 55. Against a
                            // planned count of 50, the inner warning below fires.
                            uretilenadetk = uretilenadetk + Convert.ToInt32(uretimdatareaderkcetvel[7]);
                        }

                        baglanti13.Close();

                        SqlConnection baglanti14 = new SqlConnection();
                        baglanti14.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                        SqlCommand uretimkomutub = new SqlCommand();
                        // Same sum for the outer side. It is compared with the same planned count
                        // as the inner side, not with half of it.
                        uretimkomutub.CommandText = "SELECT * FROM Rodaj_Uretim Where IsEmri=@pIsEmri and CamTarafi = 'Büyük Cam (Dış)'";
                        uretimkomutub.Parameters.AddWithValue("@pIsEmri", iselectTaraf);
                        uretimkomutub.Connection = baglanti14;
                        uretimkomutub.CommandType = CommandType.Text;
                        baglanti14.Open();
                        SqlDataReader uretimdatareaderbcetvel = uretimkomutub.ExecuteReader();
                        while (uretimdatareaderbcetvel.Read())
                        {
                            uretilenadetb = uretilenadetb + Convert.ToInt32(uretimdatareaderbcetvel[7]);
                        }
                        baglanti14.Close();

                        // These totals are read before the new entry is inserted, so they cover
                        // earlier postings only. Column 2 of IsEmri is taken as the planned piece
                        // count for each side separately.
                        if (uretilenadetk > toplamcamadedi)
                        {
                            // The warning does not set the block flag, so this row's entry is
                            // still saved after the operator closes the box. On this path, orders
                            // starting with "D" are not exempted from the message, unlike the side
                            // checks above and the manual path's warnings.
                            MessageBox.Show("Küçük Cam (İç) - Toplamda üretilmesi gerekenden fazla üretim yapıldı. Lütfen yetkililere bu durumu bildirin.\n\n İş Emri adedi (Toplamda üretilmesi gereken adet) = " + toplamcamadedi.ToString() + "\n\n Toplamda üretilen adet = " + uretilenadetk.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);


                            // Opens the Yonerge catalog with the general account, but the
                            // three-part table name writes the log row into the factory database.
                            SqlConnection baglantiy41 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");

                            if (baglantiy41.State == ConnectionState.Open)
                            {
                                baglantiy41.Close();
                            }

                            SqlCommand komuty41 = new SqlCommand();
                            // The counts are written into the SQL text, so the log message shows
                            // the numbers as they were at check time.
                            komuty41.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Küçük Cam (İç) - Toplamda üretilmesi gerekenden fazla üretim yapıldı. İş Emri adedi =  " + toplamcamadedi.ToString() + "  Toplamda üretilen adet = " + uretilenadetk.ToString() + "',convert(varchar, getdate(), 113))";
                            // Prefixing an empty string turns the user value into a string, and a
                            // null user is stored as an empty one.
                            komuty41.Parameters.AddWithValue("@pKullanici", "" + kullanici);
                            komuty41.Connection = baglantiy41;
                            if (baglantiy41.State == ConnectionState.Closed)
                            {
                                baglantiy41.Open();
                            }
                            // Nothing catches a failure of this log insert. A failure here leaves
                            // the handler before this row's production insert, with earlier
                            // selected rows already saved and the post-loop clearing and reload
                            // not run.
                            komuty41.ExecuteNonQuery();
                            baglantiy41.Close();
                        }
                        // Independent of the inner warning. Both can fire for one row, each with
                        // its own message box and its own log line.
                        if (uretilenadetb > toplamcamadedi)
                        {

                            MessageBox.Show("Büyük Cam (Dış) - Toplamda üretilmesi gerekenden fazla üretim yapıldı. Lütfen yetkililere bu durumu bildirin.\n\n İş Emri adedi (Toplamda üretilmesi gereken adet) = " + toplamcamadedi.ToString() + "\n\n Toplamda üretilen adet = " + uretilenadetb.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            SqlConnection baglantiy22 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");

                            if (baglantiy22.State == ConnectionState.Open)
                            {
                                baglantiy22.Close();
                            }

                            SqlCommand komuty22 = new SqlCommand();
                            // The outer warning's log text carries the outer sum and the planned
                            // count, spliced into the SQL the same way as the inner one.
                            komuty22.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Büyük Cam (Dış) - Toplamda üretilmesi gerekenden fazla üretim yapıldı. İş Emri adedi =  " + toplamcamadedi.ToString() + "  Toplamda üretilen adet = " + uretilenadetb.ToString() + "',convert(varchar, getdate(), 113))";
                            komuty22.Parameters.AddWithValue("@pKullanici", "" + kullanici);
                            komuty22.Connection = baglantiy22;
                            if (baglantiy22.State == ConnectionState.Closed)
                            {
                                baglantiy22.Open();
                            }
                            komuty22.ExecuteNonQuery();
                            baglantiy22.Close();
                        }

                        // Every write below, including stock, cutting stock, next-process queues
                        // and the to-do decrement, runs only when neither side check set the flag.
                        if (!buyukmu)
                        {
                            // The shared connection may be open or closed, depending on how the
                            // previous row or step ended. Opening an already open SqlConnection
                            // throws, so it is opened only when closed.
                            if (baglanti.State == ConnectionState.Closed)
                            {
                                baglanti.Open();
                            }
                            // Each block below has its own try. If the production insert fails,
                            // the stock, cutting-stock, queue and to-do steps are skipped for
                            // this row.
                            bool uretimEklendi = false;
                            try
                            {
                                // m2, burada double veriable ile böyle alınmalı
                                double firem2, uretimm2;

                                // A blank or single-space scrap field counts as zero square
                                // metres. The field text itself is still bound unchanged as
                                // @pFireAdedi.
                                if (fireadedi.Text == "" || fireadedi.Text == " ")
                                {
                                    firem2 = 0;
                                }
                                else
                                {
                                    firem2 = Convert.ToDouble(fireadedi.Text);
                                }

                                if (uretimadedi.Text == "" || uretimadedi.Text == " ")
                                {
                                    // A blank count is written back as "0", so every later step
                                    // binds @pAdet as "0" instead of an empty string.
                                    uretimadedi.Text = "0";
                                    uretimm2 = 0;
                                }
                                else
                                {

                                    // The piece count is parsed as a double only to feed the
                                    // square-metre multiplication in the SQL text below.
                                    uretimm2 = Convert.ToDouble(uretimadedi.Text);
                                }

                                // Every step builds a new command on the shared connection, and
                                // none of them sets a transaction. Each step therefore commits on
                                // its own. A failure part-way leaves the earlier steps in place
                                // and does not undo the production row.
                                SqlCommand komutu = new SqlCommand();
                                // Area per piece is width times length divided by 1,000,000,
                                // turning mm² into m². For example, 1000 × 500 gives 0.5 m², and
                                // 10 pieces give 5 m². The inner side reads the IcCam dimensions.
                                // The outer, tempered and flat sides read the DisCam dimensions.
                                // Any other side leaves @m2bul null, so both m² columns are stored
                                // as null.
                                komutu.CommandText = "declare @isemriara nvarchar(MAX) set @isemriara = @pIsEmri declare @urunkodu nvarchar(MAX) set @urunkodu = (Select UrunKodu From IsEmri Where Isemri=@isemriara)  declare @camtarafi nvarchar(MAX) set @camtarafi = @pCamTarafi declare @m2bul float declare @cam_en float declare @cam_boy float if(@camtarafi='Küçük Cam (İç)') begin set @cam_en = (Select IcCam_En From CamOzellikleri Where CamKodu=@urunkodu) set @cam_boy = (Select IcCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) set @m2bul = @cam_en*@cam_boy/1000000 end if(@camtarafi='Büyük Cam (Dış)' or @camtarafi='Temper Camı' or @camtarafi='Düz Cam') begin set @cam_en = (Select DisCam_En From CamOzellikleri Where CamKodu=@urunkodu) set @cam_boy = (Select DisCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) set @m2bul = @cam_en*@cam_boy/1000000 end declare @toplamuretimm2 float set @toplamuretimm2 = @m2bul*" + uretimm2 + " declare @toplamfirem2 float set @toplamfirem2 = @m2bul*" + firem2 + " INSERT INTO Rodaj_Uretim (Kullanici, Tarih, IsEmri, UrunKodu, CamTarafi, RodajTipi, Uretim_Adedi, Fire_Adedi, Fire_Kodu,UretimM2,FireM2) VALUES (@pKullanici,convert(varchar, getdate(), 113),@pIsEmri ,@pUrunKodu ,@pCamTarafi, @pRodajTipi, @pAdet, @pFireAdedi, @pFireKodu,@toplamuretimm2,@toplamfirem2)";
                                komutu.Parameters.AddWithValue("@pKullanici", "" + kullanici);
                                // The m2 lookup in the batch reads UrunKodu from IsEmri for this
                                // order number. If the order has no IsEmri row, or the product has
                                // no CamOzellikleri row, the per-piece area is null and both m2
                                // columns come out null, while the insert itself still runs.
                                komutu.Parameters.AddWithValue("@pIsEmri", iselectTaraf);
                                // The product code stored in the row is the grid cell value. It is
                                // not the IsEmri code that the batch uses for the m2 dimensions.
                                komutu.Parameters.AddWithValue("@pUrunKodu", isecmricetvel);
                                komutu.Parameters.AddWithValue("@pCamTarafi", camecetvel);
                                komutu.Parameters.AddWithValue("@pRodajTipi", secilenuygulama);
                                // The count is bound as text; SQL Server converts it when it is
                                // used in arithmetic.
                                komutu.Parameters.AddWithValue("@pAdet", uretimadedi.Text);
                                komutu.Parameters.AddWithValue("@pFireAdedi", fireadedi.Text);
                                // The scrap code is stored as typed. On this path nothing checks
                                // that it is filled when a scrap count is given; the manual path's
                                // opening check does that.
                                komutu.Parameters.AddWithValue("@pFireKodu", firekodu.Text);

                                komutu.Connection = baglanti;
                                komutu.ExecuteNonQuery();
                                // Set before the log and monitor writes. If the success log then
                                // throws, the catch below shows its error and writes the failure
                                // log. The stock, cutting-stock, queue and to-do steps still run,
                                // because the row is already saved.
                                uretimEklendi = true;
                                // Closed before the message box, so the shared connection is not
                                // held open while the box waits for the operator.
                                baglanti.Close();

                                MessageBox.Show("Veri Tabloya Eklendi.");
                                SqlConnection baglantiy42 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");

                                if (baglantiy42.State == ConnectionState.Open)
                                {
                                    baglantiy42.Close();
                                }

                                SqlCommand komuty42 = new SqlCommand();
                                // The log is written after the success message box, so it waits
                                // until the operator closes that box.
                                komuty42.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Rodaj_Uretime veri girişi yapıldı. İş Emri=' + @pIsEmri,convert(varchar, getdate(), 113))";
                                komuty42.Parameters.AddWithValue("@pKullanici", "" + kullanici);
                                // The order number is bound as a parameter and appended to the log
                                // text inside SQL. The overproduction logs above instead splice
                                // their counts into the command text.
                                komuty42.Parameters.AddWithValue("@pIsEmri", iselectTaraf);
                                komuty42.Connection = baglantiy42;
                                if (baglantiy42.State == ConnectionState.Closed)
                                {
                                    baglantiy42.Open();
                                }
                                komuty42.ExecuteNonQuery();
                                baglantiy42.Close();
                                // Reopened for the monitor line, because the production insert
                                // step closed it.
                                if (baglanti.State == ConnectionState.Closed)
                                {
                                    baglanti.Open();
                                }
                                // A failure writing the monitor line is swallowed on purpose. The
                                // production row is already saved and needs no error message.
                                try
                                {
                                    SqlCommand komutg = new SqlCommand();
                                    // The monitor line is built by string concatenation in SQL. A
                                    // null parameter, such as an empty product-code cell, makes
                                    // the whole text null.
                                    komutg.CommandText = "INSERT INTO Monitor(Monitor) Values('Rodaj (' + @pKullanici + ') - ' + @pIsEmri + ' / ' + @pUrunKodu + ' (' + @pCamTarafi + ') / Üretim ad. : ' + @pAdet + ' / Fire ad. : ' + @pFireAdedi)";
                                    komutg.Parameters.AddWithValue("@pKullanici", "" + kullanici);
                                    komutg.Parameters.AddWithValue("@pIsEmri", iselectTaraf);
                                    komutg.Parameters.AddWithValue("@pUrunKodu", isecmricetvel);
                                    komutg.Parameters.AddWithValue("@pCamTarafi", camecetvel);
                                    komutg.Parameters.AddWithValue("@pAdet", uretimadedi.Text);
                                    komutg.Parameters.AddWithValue("@pFireAdedi", fireadedi.Text);
                                    komutg.Connection = baglanti;
                                    komutg.ExecuteNonQuery();
                                    // This close sits inside the swallowed try. When the monitor
                                    // insert throws, the connection stays open, and the
                                    // Closed-state check before the stock step then skips its
                                    // Open.
                                    baglanti.Close();
                                }
                                catch { }

                            }
                            catch (Exception hata)
                            {
                                // The full exception text is shown to the operator on this
                                // automatic path only.
                                MessageBox.Show("Veri eklenirken sorun oluştu." + hata.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                SqlConnection baglantiy61 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");

                                if (baglantiy61.State == ConnectionState.Open)
                                {
                                    baglantiy61.Close();
                                }

                                SqlCommand komuty61 = new SqlCommand();
                                // The failure log records the order number only, not the exception
                                // text shown in the message box.
                                komuty61.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Rodaj_Uretime veri eklenirken sorun oluştu.. İş Emri=' + @pIsEmri,convert(varchar, getdate(), 113))";
                                komuty61.Parameters.AddWithValue("@pKullanici", "" + kullanici);
                                komuty61.Parameters.AddWithValue("@pIsEmri", iselectTaraf);
                                komuty61.Connection = baglantiy61;
                                if (baglantiy61.State == ConnectionState.Closed)
                                {
                                    baglantiy61.Open();
                                }
                                // This log insert is not guarded. If it also throws, the exception
                                // leaves the handler: later selected rows are not processed, and
                                // the field clearing and grid reload after the loop do not run.
                                komuty61.ExecuteNonQuery();
                                baglantiy61.Close();
                            }
                            // Closes the shared connection, which a failed insert leaves open, and
                            // moves on to the next selected row. The clearing and reload after the
                            // loop still run once the loop ends.
                            if (!uretimEklendi) { baglanti.Close(); continue; }

                            if (baglanti.State == ConnectionState.Closed)
                            {
                                baglanti.Open();
                            }
                            // Each following step has its own try, so a failure in one step is
                            // reported and the next step still runs. Only the production insert
                            // decides whether they run at all.
                            try
                            {
                                SqlCommand komutu = new SqlCommand();
                                // Stock upsert keyed on order and side. If no row exists for the
                                // order, a row is inserted for any side. If the order exists but
                                // this side has no row, only the outer and inner sides are
                                // inserted. An existing outer or inner row gets the count added,
                                // for example 8 + 4 = 12. Other sides with an existing order row
                                // change nothing.
                                komutu.CommandText = "declare @isemriara nvarchar(20) set @isemriara=@pIsEmri declare @adet nvarchar(20) set @adet=@pAdet declare @camtarafiara nvarchar(20) set @camtarafiara=@pCamTarafi declare @isemribul nvarchar(20) set @isemribul=(Select TOP 1 IsEmri From Rodaj_Stok Where IsEmri=@isemriara) declare @camtarafibul nvarchar(20) set @camtarafibul=(Select TOP 1 CamTarafi From Rodaj_Stok Where IsEmri=@isemriara and CamTarafi=@camtarafiara) declare @kullanici nvarchar(50) set @kullanici = @pKullanici IF(@isemribul is null) begin INSERT INTO Rodaj_Stok (Kullanici,Tarih, IsEmri, UrunKodu, CamTarafi ,Adet) VALUES (@kullanici,convert(varchar, getdate(), 113),@isemriara,@pUrunKodu,@camtarafiara,@adet) end IF(@isemribul=@isemriara and @camtarafibul is null and @camtarafiara='Büyük Cam (Dış)') begin INSERT INTO Rodaj_Stok (Kullanici,Tarih, IsEmri, UrunKodu ,CamTarafi ,Adet) VALUES (@kullanici,convert(varchar, getdate(), 113),@isemriara,@pUrunKodu,@camtarafiara,@adet) end ELSE IF(@isemribul=@isemriara and @camtarafibul='Büyük Cam (Dış)' and @camtarafiara='Büyük Cam (Dış)') begin UPDATE Rodaj_Stok SET Adet=(Adet+@adet) where IsEmri=@isemriara and CamTarafi='Büyük Cam (Dış)' end IF(@isemribul=@isemriara and @camtarafibul is null and @camtarafiara='Küçük Cam (İç)') begin INSERT INTO Rodaj_Stok (Kullanici,Tarih, IsEmri,UrunKodu, CamTarafi ,Adet) VALUES (@kullanici,convert(varchar, getdate(), 113),@isemriara,@pUrunKodu,@camtarafiara,@adet) end ELSE IF(@isemribul=@isemriara and @camtarafibul='Küçük Cam (İç)' and @camtarafiara='Küçük Cam (İç)') begin UPDATE Rodaj_Stok SET Adet=(Adet+@adet) where IsEmri=@isemriara and CamTarafi='Küçük Cam (İç)' end";
                                komutu.Parameters.AddWithValue("@pKullanici", "" + kullanici);
                                komutu.Parameters.AddWithValue("@pIsEmri", iselectTaraf);
                                komutu.Parameters.AddWithValue("@pUrunKodu", isecmricetvel);
                                komutu.Parameters.AddWithValue("@pCamTarafi", camecetvel);
                                komutu.Parameters.AddWithValue("@pAdet", uretimadedi.Text);
                                komutu.Connection = baglanti;
                                // The success log below is written whichever branch ran, including
                                // when none did. That happens, for example, for the tempered and
                                // flat sides of an order that already has a stock row.
                                komutu.ExecuteNonQuery();
                                baglanti.Close();

                                SqlConnection baglantiy62 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");

                                if (baglantiy62.State == ConnectionState.Open)
                                {
                                    baglantiy62.Close();
                                }

                                SqlCommand komuty62 = new SqlCommand();
                                komuty62.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Rodaj_Stoka veri eklendi. İş Emri = ' + @pIsEmri,convert(varchar, getdate(), 113))";
                                komuty62.Parameters.AddWithValue("@pKullanici", "" + kullanici);
                                komuty62.Parameters.AddWithValue("@pIsEmri", iselectTaraf);
                                komuty62.Connection = baglantiy62;
                                if (baglantiy62.State == ConnectionState.Closed)
                                {
                                    baglantiy62.Open();
                                }
                                komuty62.ExecuteNonQuery();
                                baglantiy62.Close();
                            }
                            catch (Exception hata)
                            {
                                // Shows the exception text and logs the failure. The
                                // cutting-stock, queue and to-do steps still run for this row.
                                MessageBox.Show("Veri eklenirken sürdürülen Stok ekleme/güncelleme işleminde hata oluştu." + hata.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                SqlConnection baglantiy61 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");

                                if (baglantiy61.State == ConnectionState.Open)
                                {
                                    baglantiy61.Close();
                                }

                                SqlCommand komuty61 = new SqlCommand();
                                komuty61.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Rodaj_Stoka veri eklenirken / güncellenirken sorun oluştu. İş Emri = ' + @pIsEmri,convert(varchar, getdate(), 113))";
                                komuty61.Parameters.AddWithValue("@pKullanici", "" + kullanici);
                                komuty61.Parameters.AddWithValue("@pIsEmri", iselectTaraf);
                                komuty61.Connection = baglantiy61;
                                if (baglantiy61.State == ConnectionState.Closed)
                                {
                                    baglantiy61.Open();
                                }
                                komuty61.ExecuteNonQuery();
                                baglantiy61.Close();
                            }

                            if (baglanti.State == ConnectionState.Closed)
                            {
                                baglanti.Open();
                            }
                            try
                            {
                                SqlCommand komutu = new SqlCommand();
                                // Takes the produced count out of the cutting stock for the same
                                // order and side. A stock row already at 0 is deleted instead of
                                // updated. After the subtraction, any row at or below zero is
                                // deleted. For example, 5 − 7 = −2 removes the row. No matching
                                // row means no change.
                                komutu.CommandText = "declare @isemri nvarchar(50) set @isemri = @pIsEmri declare @isemribul nvarchar(50) set @isemribul = (Select top 1 IsEmri From Kesim_Stok Where IsEmri=@isemri) declare @adet int set @adet = @pAdet declare @camtarafi nvarchar(50) set @camtarafi = @pCamTarafi declare @camtarafibul nvarchar(50) set @camtarafibul = (Select top 1 CamTarafi From Kesim_Stok Where IsEmri=@isemri and CamTarafi=@camtarafi) declare @newadet int declare @adetbul int set @adetbul = (Select top 1 Adet From Kesim_Stok Where IsEmri=@isemri and CamTarafi=@camtarafibul) if(@isemribul is not null and @adetbul>0 and @camtarafibul is not null) begin UPDATE Kesim_Stok SET Adet = Adet - @adet Where IsEmri=@isemri and CamTarafi=@camtarafibul end else if(@isemribul is not null and @adetbul=0 and @camtarafibul is not null) begin DELETE FROM Kesim_Stok Where IsEmri=@isemri and CamTarafi=@camtarafibul end set @newadet = (Select top 1 Adet From Kesim_Stok Where IsEmri=@isemri and CamTarafi=@camtarafibul) if(@isemribul is not null and @newadet<=0 and @camtarafibul is not null) begin DELETE FROM Kesim_Stok Where IsEmri=@isemri and CamTarafi=@camtarafibul end";
                                komutu.Parameters.AddWithValue("@pIsEmri", iselectTaraf);
                                komutu.Parameters.AddWithValue("@pCamTarafi", camecetvel);
                                // Inside the batch @adet is int, so the text count is converted on
                                // assignment. A blank count was replaced by "0", which leaves a
                                // positive stock row unchanged. With 5 in stock and 5 posted, the
                                // update gives 0 and the follow-up check deletes the row.
                                komutu.Parameters.AddWithValue("@pAdet", uretimadedi.Text);
                                komutu.Connection = baglanti;
                                komutu.ExecuteNonQuery();
                                baglanti.Close();
                            }
                            catch (Exception hata)
                            {
                                // Unlike the production and stock steps, this failure is shown but
                                // not logged. The queue steps still run.
                                MessageBox.Show("Önceki Prosesten Veri Silinirken hata oluştu." + hata.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                            if (baglanti.State == ConnectionState.Closed)
                            {
                                baglanti.Open();
                            }
                            try
                            {
                                SqlCommand komut = new SqlCommand();
                                // The laminating queue only receives the flat side ("Düz Cam") of
                                // orders whose glass type is the flat-laminate type and whose
                                // screen-print field is "Yok". A new row is inserted when this
                                // order has no row for the side, otherwise the count is added.
                                // Oncelik is copied from this station's to-do row for the same
                                // side.
                                komut.CommandText = "declare @uurunkodu nvarchar(MAX) set @uurunkodu = (Select UrunKodu From IsEmri Where IsEmri = @pIsEmri) declare @isemri nvarchar(50) set @isemri = @pIsEmri declare @adet int set @adet = @pAdet declare @varmi nvarchar(50) set @varmi = (Select top 1 IsEmri From Pvb_Yapilacaklar Where IsEmri=@isemri) declare @pvbmi nvarchar(50) set @pvbmi = (Select top 1 Camtipi From IsEmri Where IsEmri=@isemri and CamTipi='DÜZ LAMINE CAM') declare @camtarafi nvarchar(50) set @camtarafi = @pCamTarafi declare @camtarafibul nvarchar(50) set @camtarafibul = (Select top 1 CamTarafi From Pvb_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi) declare @stokkoduT nvarchar(50) set @stokkoduT = (Select top 1 Oncelik From Rodaj_Yapilacaklar Where CamTarafi=@camtarafi and IsEmri=@isemri) declare @srglimi nvarchar(50) set @srglimi = (Select Serigrafi From IsEmri Where IsEmri=@isemri and @pvbmi is not null and Serigrafi='Yok') if(@varmi is null and @pvbmi is not null and @camtarafibul is not null and @camtarafi='Düz Cam' and @srglimi is not null) begin INSERT INTO Pvb_Yapilacaklar (Kullanici, Tarih, Oncelik, IsEmri, UrunKodu, Adet,CamTarafi) VALUES (@pKullanici,convert(varchar, getdate(), 113), @stokkoduT, @isemri,@uurunkodu,@adet,@camtarafi) end else if(@varmi is null and @pvbmi is not null and @camtarafibul is null and @camtarafi='Düz Cam' and @srglimi is not null) begin INSERT INTO Pvb_Yapilacaklar (Kullanici, Tarih, Oncelik, IsEmri, UrunKodu,Adet,CamTarafi) VALUES (@pKullanici,convert(varchar, getdate(), 113), @stokkoduT, @isemri,@uurunkodu,@adet,@camtarafi) end else if(@varmi is not null and @pvbmi is not null and @camtarafibul is null and @camtarafi='Düz Cam' and @srglimi is not null) begin INSERT INTO Pvb_Yapilacaklar (Kullanici, Tarih, Oncelik, IsEmri, UrunKodu,Adet,CamTarafi) VALUES (@pKullanici,convert(varchar, getdate(), 113), @stokkoduT, @isemri,@uurunkodu,@adet,@camtarafi) end if(@varmi is not null and @pvbmi is not null and @camtarafibul is not null and @camtarafi='Düz Cam' and @srglimi is not null) begin UPDATE Pvb_Yapilacaklar SET Adet=(Adet + @adet) Where IsEmri=@isemri and CamTarafi=@camtarafi end";
                                komut.Parameters.AddWithValue("@pKullanici", "" + kullanici);
                                // For example, a qualifying flat-side posting of 5 inserts a row
                                // of 5. A later posting of 3 for the same order and side updates
                                // it to 8. If any tested condition fails, Pvb_Yapilacaklar is left
                                // unchanged.
                                komut.Parameters.AddWithValue("@pIsEmri", iselectTaraf);
                                komut.Parameters.AddWithValue("@pCamTarafi", camecetvel);
                                komut.Parameters.AddWithValue("@pAdet", uretimadedi.Text);
                                komut.Connection = baglanti;
                                // Each of the four queue commands decides in SQL whether this
                                // order and side belong in its queue. One posting can therefore
                                // feed several queues, or none.
                                komut.ExecuteNonQuery();
                                baglanti.Close();

                                SqlCommand komut2 = new SqlCommand();
                                // The screen-print queue is fed when the order's screen-print
                                // field is "Var" and the side is inner, tempered or flat. The
                                // first posting for an order and side inserts a row. Later
                                // postings add to that side's row only.
                                komut2.CommandText = "declare @uurunkodu nvarchar(MAX) set @uurunkodu = (Select UrunKodu From IsEmri Where IsEmri = @pIsEmri) declare @isemri nvarchar(50) set @isemri = @pIsEmri declare @adet int set @adet = @pAdet declare @varmi nvarchar(50) set @varmi = (Select top 1 IsEmri From Serigrafi_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@pCamTarafi) declare @Serigrafimi nvarchar(50) set @Serigrafimi = (Select top 1 Camtipi From IsEmri Where IsEmri=@isemri and Serigrafi='Var') declare @serigrafilimi nvarchar(50) set @serigrafilimi =(Select Serigrafi from Isemri Where IsEmri=@isemri and Serigrafi='Var') declare @ctarafi nvarchar(50) set @ctarafi = @pCamTarafi declare @stokkoduT nvarchar(50) set @stokkoduT = (Select top 1 Oncelik From Rodaj_Yapilacaklar Where CamTarafi=@ctarafi and IsEmri=@isemri) declare @urunkodu nvarchar(50) set @urunkodu = (Select top 1 UrunKodu From IsEmri Where IsEmri=@isemri) declare @serigrafirengi nvarchar(50) set @serigrafirengi=(Select top 1 Serigrafi_Rengi From CamOzellikleri Where CamKodu=@urunkodu) if(@varmi is null and @Serigrafimi is not null and (@ctarafi='Küçük Cam (İç)' or @ctarafi='Temper Camı' or @ctarafi='Düz Cam')) begin INSERT INTO Serigrafi_Yapilacaklar(Kullanici, Tarih ,Oncelik ,IsEmri, UrunKodu, Adet, CamTarafi,Serigrafi_Rengi) VALUES (@pKullanici,convert(varchar, getdate(), 113),@stokkoduT,@pIsEmri,@uurunkodu,@pAdet,@pCamTarafi,@serigrafirengi) end if(@varmi is not null and @Serigrafimi is not null and (@ctarafi='Küçük Cam (İç)' or @ctarafi='Temper Camı' or @ctarafi='Düz Cam')) begin UPDATE Serigrafi_Yapilacaklar SET Adet=(Adet + @adet) Where IsEmri=@isemri and CamTarafi=@ctarafi end";
                                // Besides the count, the inserted row stores Serigrafi_Rengi, read
                                // from CamOzellikleri by the order's IsEmri product code. The
                                // order counts as printed only when its IsEmri row has Serigrafi
                                // "Var" and a non-null Camtipi.
                                komut2.Parameters.AddWithValue("@pKullanici", "" + kullanici);
                                komut2.Parameters.AddWithValue("@pIsEmri", iselectTaraf);
                                komut2.Parameters.AddWithValue("@pCamTarafi", camecetvel);
                                komut2.Parameters.AddWithValue("@pAdet", uretimadedi.Text);
                                komut2.Connection = baglanti;
                                // Each step closes the shared connection after running, so it is
                                // reopened before every command.
                                baglanti.Open();
                                // For example, an inner posting of 4 and then one of 3 leave a
                                // single inner row of 7. A flat posting for the same order gets
                                // its own row. An outer-side posting never enters this queue
                                // through this command.
                                komut2.ExecuteNonQuery();
                                baglanti.Close();

                                SqlCommand komut3 = new SqlCommand();
                                // The tempering queue is fed only for tempered glass types.
                                // Without screen print ("Yok"), tempered and flat sides are merged
                                // per order and user. With a null print field, the outer and inner
                                // sides get their own rows per side and user. With any other print
                                // value, the outer side goes to tempering and the inner side goes to
                                // the screen-print queue instead. The queue row is inserted the first
                                // time and added to afterwards.
                                komut3.CommandText = "declare @uurunkodu nvarchar(MAX) set @uurunkodu = (Select UrunKodu From IsEmri Where IsEmri = @pIsEmri) declare @isemri nvarchar(50) set @isemri = @pIsEmri declare @kullanici nvarchar(50) set @kullanici = @pKullanici declare @adet int set @adet= @pAdet declare @varmi nvarchar(50) set @varmi = (Select top 1 IsEmri From Temper_Yapilacaklar Where IsEmri=@isemri) declare @Tempermi nvarchar(50) set @Tempermi = (Select top 1 Camtipi From IsEmri Where IsEmri=@isemri and (CamTipi='Temperli Cam' or CamTipi='Düz Temperli Cam' or CamTipi='TEMPERLI LAMINE CAM')) declare @ctarafi nvarchar(50) set @ctarafi = @pCamTarafi declare @serigrafilimi nvarchar(50) set @serigrafilimi = (Select top 1 Serigrafi from IsEmri Where IsEmri=@isemri and @Tempermi is not null) declare @ctarafivarmi nvarchar(50) set @ctarafivarmi = (Select CamTarafi From Temper_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@ctarafi and Kullanici=@kullanici) declare @kullanicivarmi nvarchar(50) set @kullanicivarmi = (Select top 1 Kullanici From Temper_Yapilacaklar Where IsEmri=@isemri and Kullanici = @kullanici) declare @stokkoduT nvarchar(50) set @stokkoduT = (Select top 1 Oncelik From Rodaj_Yapilacaklar Where CamTarafi=@ctarafi and IsEmri=@isemri) if((@varmi is null and @Tempermi is not null and @ctarafi='Temper Camı' and (@serigrafilimi='Yok')) or (@varmi is not null and @Tempermi is not null and @ctarafi='Temper Camı' and @kullanicivarmi is null) and (@serigrafilimi='Yok')) begin INSERT INTO Temper_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri, UrunKodu, Adet, CamTarafi) VALUES (@kullanici,convert(varchar, getdate(), 113),@stokkoduT,@isemri,@uurunkodu,@adet,@pCamTarafi) end if(@varmi is not null and @Tempermi is not null and @ctarafi='Temper Camı' and @kullanicivarmi is not null and @serigrafilimi='Yok') begin UPDATE Temper_Yapilacaklar SET Adet=(Adet + @adet) Where IsEmri=@isemri and Kullanici = @kullanici end if((@varmi is null and @Tempermi is not null and @ctarafi='Düz Cam' and (@serigrafilimi='Yok')) or (@varmi is not null and @Tempermi is not null and @ctarafi='Düz Cam' and @kullanicivarmi is null) and (@serigrafilimi='Yok')) begin INSERT INTO Temper_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri, UrunKodu, Adet, CamTarafi) VALUES (@kullanici,convert(varchar, getdate(), 113),@stokkoduT,@isemri,@uurunkodu,@adet,@pCamTarafi) end if(@varmi is not null and @Tempermi is not null and @ctarafi='Düz Cam' and @kullanicivarmi is not null and @serigrafilimi='Yok') begin UPDATE Temper_Yapilacaklar SET Adet=(Adet + @adet) Where IsEmri=@isemri and Kullanici = @kullanici end if(@serigrafilimi is null) begin if(@varmi is null and @Tempermi is not null and (@ctarafi='Büyük Cam (Dış)' or @ctarafi='Küçük Cam (İç)')) begin INSERT INTO Temper_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri, UrunKodu,Adet, CamTarafi) VALUES (@kullanici,convert(varchar, getdate(), 113),@stokkoduT,@isemri,@uurunkodu,@adet,@pCamTarafi) end if(@varmi is not null and @Tempermi is not null and (@ctarafi='Büyük Cam (Dış)' or @ctarafi='Küçük Cam (İç)') and @ctarafivarmi is null) begin INSERT INTO Temper_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri, UrunKodu, Adet, CamTarafi) VALUES (@kullanici,convert(varchar, getdate(), 113),@stokkoduT,@isemri,@uurunkodu,@adet,@pCamTarafi) end if(@varmi is not null and @Tempermi is not null and (@ctarafi='Büyük Cam (Dış)' or @ctarafi='Küçük Cam (İç)') and @ctarafivarmi is not null) begin UPDATE Temper_Yapilacaklar SET Adet=(Adet + @adet) Where IsEmri=@isemri and Kullanici = @kullanici and CamTarafi=@ctarafi end end if(@serigrafilimi is not null) begin if(@ctarafivarmi is null and @Tempermi is not null and @ctarafi='Büyük Cam (Dış)') begin INSERT INTO Temper_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri, UrunKodu, Adet, CamTarafi) VALUES (@kullanici,convert(varchar, getdate(), 113),@stokkoduT,@isemri,@uurunkodu,@adet,@pCamTarafi) end if(@ctarafivarmi is not null and @Tempermi is not null and @ctarafi='Büyük Cam (Dış)') begin UPDATE Temper_Yapilacaklar SET Adet=(Adet + @adet) Where IsEmri=@isemri and Kullanici = @kullanici and CamTarafi=@ctarafi end if(@varmi is null and @Tempermi is not null and @ctarafi='Küçük Cam (İç)') begin INSERT INTO Serigrafi_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri, UrunKodu, Adet, CamTarafi) VALUES (@kullanici,convert(varchar, getdate(), 113),@stokkoduT,@isemri,@uurunkodu,@adet,@pCamTarafi) end if(@varmi is not null and @Tempermi is not null and @ctarafi='Küçük Cam (İç)') begin UPDATE Serigrafi_Yapilacaklar SET Adet=(Adet + @adet) Where IsEmri=@isemri and Kullanici = @kullanici and CamTarafi=@ctarafi end end";
                                // The final block of this batch tests only that the print field is
                                // not null, so it also runs when the field is "Yok". In that block
                                // an outer side is queued for tempering per user and side. An
                                // inner side goes to Serigrafi_Yapilacaklar instead: a row is
                                // inserted when the order has no tempering row yet. Otherwise the
                                // user's existing screen-print row for that side is increased, if
                                // there is one.
                                komut3.Parameters.AddWithValue("@pKullanici", "" + kullanici);
                                komut3.Parameters.AddWithValue("@pIsEmri", iselectTaraf);
                                // For a tempered order with print "Yok", one user posting 4 on the
                                // tempered side and then 3 on the flat side ends with a single row
                                // of 7. That row keeps the tempered-side label, because the update
                                // filters only by order and user. With a null print field, an
                                // outer posting of 5 and then an inner posting of 5 by the same
                                // user give two rows, one per side.
                                komut3.Parameters.AddWithValue("@pCamTarafi", camecetvel);
                                komut3.Parameters.AddWithValue("@pAdet", uretimadedi.Text);
                                komut3.Connection = baglanti;
                                baglanti.Open();
                                komut3.ExecuteNonQuery();
                                baglanti.Close();

                                SqlCommand komut4 = new SqlCommand();
                                // The laminating-oven queue is fed only for laminated or
                                // bullet-resistant glass types. With screen print "Var", only the
                                // outer side is queued. With "Yok", every side is queued. Each
                                // order-and-side pair gets one row that accumulates the counts.
                                komut4.CommandText = "declare @uurunkodu nvarchar(MAX) set @uurunkodu = (Select UrunKodu From IsEmri Where IsEmri = @pIsEmri) declare @isemri nvarchar(50) set @isemri = @pIsEmri declare @adet int set @adet = @pAdet declare @varmi nvarchar(50) set @varmi = (Select top 1 IsEmri From LFirin_Yapilacaklar Where IsEmri=@isemri) declare @LFirinmi nvarchar(50) set @LFirinmi = (Select top 1 Camtipi From IsEmri Where IsEmri=@isemri and (CamTipi='LAMİNE CAM' or CamTipi='TEMPERLİ LAMİNE CAM' or CamTipi='Kurşun Geçirmez Cam')) declare @srglimi nvarchar(50) set @srglimi = (Select top 1 Serigrafi From IsEmri Where IsEmri=@isemri) declare @ctarafi nvarchar(50) set @ctarafi = @pCamTarafi declare @stokkoduT nvarchar(50) set @stokkoduT = (Select top 1 Oncelik From Rodaj_Yapilacaklar Where CamTarafi=@ctarafi and IsEmri=@isemri) declare @ctarafivarmi nvarchar(50) set @ctarafivarmi=(Select top 1 CamTarafi From LFirin_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@ctarafi) if(@varmi is null and @LFirinmi is not null and @srglimi='Var' and @ctarafivarmi is null and @ctarafi='Büyük Cam (Dış)') begin INSERT INTO LFirin_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri, UrunKodu,Adet,CamTarafi) VALUES (@pKullanici,convert(varchar, getdate(), 113),@stokkoduT,@isemri,@uurunkodu,@adet,@ctarafi) end else if(@varmi is not null and @LFirinmi is not null and @srglimi='Var' and @ctarafivarmi is null and @ctarafi='Büyük Cam (Dış)') begin INSERT INTO LFirin_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri, UrunKodu, Adet,CamTarafi) VALUES (@pKullanici,convert(varchar, getdate(), 113),@stokkoduT,@isemri,@uurunkodu,@adet,@ctarafi) end else if(@varmi is not null and @LFirinmi is not null and @srglimi='Var' and @ctarafivarmi is not null and @ctarafi='Büyük Cam (Dış)') begin UPDATE LFirin_Yapilacaklar SET Adet=Adet+@adet Where IsEmri=@isemri and CamTarafi=@ctarafi end if(@varmi is null and @LFirinmi is not null and @srglimi='Yok' and @ctarafivarmi is null) begin INSERT INTO LFirin_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri, UrunKodu,Adet,CamTarafi) VALUES (@pKullanici,convert(varchar, getdate(), 113),@stokkoduT,@isemri,@uurunkodu,@adet,@ctarafi) end else if(@varmi is not null and @LFirinmi is not null and @srglimi='Yok' and @ctarafivarmi is null) begin INSERT INTO LFirin_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri, UrunKodu,Adet,CamTarafi) VALUES (@pKullanici,convert(varchar, getdate(), 113),@stokkoduT,@isemri,@uurunkodu,@adet,@ctarafi) end else if(@varmi is not null and @LFirinmi is not null and @srglimi='Yok' and @ctarafivarmi is not null) begin UPDATE LFirin_Yapilacaklar SET Adet=Adet+@adet Where IsEmri=@isemri and CamTarafi=@ctarafi end";
                                komut4.Parameters.AddWithValue("@pKullanici", "" + kullanici);
                                komut4.Parameters.AddWithValue("@pIsEmri", iselectTaraf);
                                // For example, with print "Var" an outer posting of 6 inserts a
                                // row and an inner posting of 6 is ignored. With "Yok", each side
                                // gets its own row of 6.
                                komut4.Parameters.AddWithValue("@pCamTarafi", camecetvel);
                                komut4.Parameters.AddWithValue("@pAdet", uretimadedi.Text);
                                komut4.Connection = baglanti;
                                baglanti.Open();
                                // A print value other than "Var" or "Yok", or a glass type outside
                                // the three listed, leaves LFirin_Yapilacaklar unchanged.
                                komut4.ExecuteNonQuery();
                                baglanti.Close();
                            }
                            catch (Exception)
                            {
                                // Shows a fixed message without the exception text and writes no
                                // log. Queue commands after the one that threw are skipped for
                                // this row, but the to-do decrement below still runs.
                                MessageBox.Show("SonrakiProses_Yapılacaklar'a veri ekleme kısmında hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            if (baglanti.State == ConnectionState.Closed)
                            {
                                baglanti.Open();
                            }
                            try
                            {
                                SqlCommand komut3 = new SqlCommand();
                                // Parsing the scrap count here throws on non-numeric text. The
                                // catch below then shows its message and skips the to-do
                                // decrement.
                                if (!string.IsNullOrWhiteSpace(fireadedi.Text))
                                {
                                    int firedegeri = Convert.ToInt32(fireadedi.Text);
                                }

                                // Decrements this station's to-do row for the side. The
                                // subtraction runs only if the remaining count is above zero and
                                // the entry does not exceed it; for example, 10 − 4 leaves 6. A
                                // row at exactly 0 before or after the subtraction is deleted, so
                                // posting all 10 of 10 removes it. An entry larger than the
                                // remaining count leaves the row untouched. Only the outer and
                                // inner sides are handled.
                                komut3.CommandText = "declare @isemri nvarchar(50) set @isemri=@pIsEmri declare @adet int set @adet=@pAdet declare @varmi nvarchar(50) set @varmi=(Select top 1 IsEmri from Rodaj_Yapilacaklar Where IsEmri=@isemri) declare @adetvarmik int set @adetvarmik=(Select top 1 Adet From Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi='Küçük Cam (İç)') declare @adetvarmib int set @adetvarmib=(Select top 1 Adet From Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi='Büyük Cam (Dış)') declare @camtarafi nvarchar(50) set @camtarafi = @pCamTarafi declare @camtarafibul nvarchar(50) set @camtarafibul =(Select top 1 CamTarafi From Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi) declare @print nvarchar(50) set @print='Sipariş Miktarından fazla bir miktar girdiniz! Cam Tarafı = @camtarafibul' declare @sondurumadetvarmi int if(@camtarafi='Büyük Cam (Dış)') begin if(@varmi is not null and @adetvarmib>0 and @adet!>@adetvarmib and @camtarafibul is not null) begin UPDATE Rodaj_Yapilacaklar SET Adet=(Adet-@adet) WHERE IsEmri=@isemri and CamTarafi='Büyük Cam (Dış)' end if(@varmi is not null and @adetvarmib<1 and @adetvarmib>-1 and @camtarafibul is not null) begin DELETE FROM Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi='Büyük Cam (Dış)' end if(@varmi is not null and @adetvarmib<0 and @camtarafibul is not null) begin print @print end set @sondurumadetvarmi=(Select top 1 Adet From Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi='Büyük Cam (Dış)') if(@varmi is not null and @sondurumadetvarmi=0 and @camtarafibul is not null) begin DELETE FROM Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi='Büyük Cam (Dış)' end end else if(@camtarafi='Küçük Cam (İç)') begin if(@varmi is not null and @adetvarmik>0 and @adet!>@adetvarmik and @camtarafibul is not null) begin UPDATE Rodaj_Yapilacaklar SET Adet=(Adet-@adet) WHERE IsEmri=@isemri and CamTarafi='Küçük Cam (İç)' end if(@varmi is not null and @adetvarmik<1 and @adetvarmik>-1 and @camtarafibul is not null) begin DELETE FROM Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi='Küçük Cam (İç)' end if(@varmi is not null and @adetvarmik<0 and @camtarafibul is not null) begin print @print end set @sondurumadetvarmi=(Select top 1 Adet From Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi='Küçük Cam (İç)') if(@varmi is not null and @sondurumadetvarmi=0 and @camtarafibul is not null) begin DELETE FROM Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi='Küçük Cam (İç)' end end";
                                // For an order starting with "D", which skips the side check,
                                // entering 12 against 10 remaining still saves the production row,
                                // the stock and the queues. This decrement then leaves the to-do
                                // row at 10.
                                komut3.Parameters.AddWithValue("@pIsEmri", iselectTaraf);
                                komut3.Parameters.AddWithValue("@pCamTarafi", camecetvel);
                                komut3.Parameters.AddWithValue("@pAdet", uretimadedi.Text);

                                komut3.Connection = baglanti;
                                // PRINT output for a negative remaining count raises no exception.
                                // This method attaches no InfoMessage handler to the connection,
                                // so nothing is shown to the operator and nothing else changes.
                                komut3.ExecuteNonQuery();
                                baglanti.Close();
                            }
                            catch (Exception)
                            {

                                // By the time this catch runs, the production row, stock,
                                // cutting-stock and queue steps are already committed. Only the
                                // to-do row keeps its old count, and the message shows no
                                // exception text.
                                MessageBox.Show("Yapilacaklar kısmından silinirken hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                        }
                    }
                }
                // Once, after every selected row, whether the last was saved or refused.
                // The inputs are cleared before the grids reload, so the next scan
                // starts from an empty order field.
                uretimadedi.Text = null;
                fireadedi.Text = null;
                firekodu.Text = null;
                Camtarafi.Text = null;
                isemri.Text = null;
                isemri.Focus();

                // Shows only today's postings: Tarih after midnight today and before
                // midnight tomorrow, newest ID first. The adapter opens and closes the
                // connection itself when it is closed.
                SqlDataAdapter uretimkomut = new SqlDataAdapter("SELECT Rodaj_Uretim.Kullanici,Rodaj_Uretim.ID,Rodaj_Uretim.Tarih,Rodaj_Uretim.IsEmri, IsEmri.UrunKodu, Rodaj_Uretim.CamTarafi, Rodaj_Uretim.RodajTipi,Rodaj_Uretim.Uretim_Adedi,Rodaj_Uretim.Fire_Adedi,Rodaj_Uretim.Fire_Kodu,Rodaj_Uretim.UretimM2,Rodaj_Uretim.FireM2 FROM IsEmri RIGHT JOIN Rodaj_Uretim ON IsEmri.IsEmri = Rodaj_Uretim.IsEmri WHERE Rodaj_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Rodaj_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", baglanti);
                // The query has no user filter, so today's postings by every user appear. Rows
                // whose order is missing from IsEmri still show through the right join, with a
                // null product code.
                DataSet dataset = new DataSet();

                uretimkomut.Fill(dataset, "Rodaj_Uretim");

                dataGridView1.DataSource = dataset.Tables["Rodaj_Uretim"];
                baglanti.Close();
                // Stops one short of the row count because the grid's last row is the
                // empty new-row placeholder.
                for (int index = 0; index < dataGridView1.Rows.Count - 1; index++)
                {

                    // Lets the UI repaint while each row is styled.
                    System.Windows.Forms.Application.DoEvents();
                    DataGridViewCellStyle gorunsunmu = new DataGridViewCellStyle();
                    // Rows with one or more scrapped pieces are painted red. A null
                    // scrap cell converts to 0 and stays uncoloured.
                    if (Convert.ToInt32(dataGridView1.Rows[index].Cells["Fire_Adedi"].Value) >= 1)
                    {
                        gorunsunmu.BackColor = Color.Red;
                    }

                    // A fresh style is assigned to every row, so rows that no longer
                    // qualify lose an old colour.
                    this.dataGridView1.Rows[index].DefaultCellStyle = gorunsunmu;
                }

                // The stock grid lists every Rodaj_Stok row, not only today's. The right join
                // keeps stock rows whose order has no IsEmri row and shows them with a null
                // product code.
                SqlDataAdapter rodajkomut8 = new SqlDataAdapter("SELECT Rodaj_Stok.Kullanici,Rodaj_Stok.Tarih,Rodaj_Stok.IsEmri, IsEmri.UrunKodu, Rodaj_Stok.CamTarafi, Rodaj_Stok.Adet FROM IsEmri RIGHT JOIN Rodaj_Stok ON IsEmri.IsEmri = Rodaj_Stok.IsEmri", baglanti);
                DataSet dataset8 = new DataSet();
                // Opened explicitly before this fill. Fill then leaves the connection open, and
                // the Close after binding ends it.
                baglanti.Open();


                rodajkomut8.Fill(dataset8, "Rodaj_Stok");

                dataGridView4.DataSource = dataset8.Tables["Rodaj_Stok"];
                baglanti.Close();

                // The to-do grid is sorted by Oncelik as text, so "10" sorts before
                // "2".
                SqlDataAdapter komut_yapilacaklar = new SqlDataAdapter("SELECT Rodaj_Yapilacaklar.Kullanici,Rodaj_Yapilacaklar.Tarih,Rodaj_Yapilacaklar.Oncelik,Rodaj_Yapilacaklar.IsEmri,IsEmri.UrunKodu,Rodaj_Yapilacaklar.CamTarafi,IsEmri.RodajTipi,Rodaj_Yapilacaklar.Adet FROM IsEmri RIGHT JOIN Rodaj_Yapilacaklar ON IsEmri.IsEmri = Rodaj_Yapilacaklar.IsEmri ORDER BY Rodaj_Yapilacaklar.Oncelik ASC", baglanti);
                // A new table replaces the to-do grid's source. Rows deleted by the decrement
                // disappear, and decremented rows show their new counts.
                DataSet dataset_yapilacaklar = new DataSet();

                baglanti.Open();
                komut_yapilacaklar.Fill(dataset_yapilacaklar, "Rodaj_Yapilacaklar");

                dataGridView5.DataSource = dataset_yapilacaklar.Tables["Rodaj_Yapilacaklar"];
                baglanti.Close();
                for (int index = 0; index < dataGridView5.Rows.Count - 1; index++)
                {
                    System.Windows.Forms.Application.DoEvents();
                    DataGridViewCellStyle gorunsunmu = new DataGridViewCellStyle();

                    // Priority values starting with "1" are orange and those starting
                    // with "2" are yellow. Any other value ending in "l" is red.
                    // Everything else keeps the default style.
                    if (Convert.ToString(dataGridView5.Rows[index].Cells["Oncelik"].Value).StartsWith("1"))
                    {
                        gorunsunmu.BackColor = Color.Orange;
                    }
                    else if (Convert.ToString(dataGridView5.Rows[index].Cells["Oncelik"].Value).StartsWith("2"))
                    {
                        gorunsunmu.BackColor = Color.Yellow;
                    }
                    else if (Convert.ToString(dataGridView5.Rows[index].Cells["Oncelik"].Value).EndsWith("l"))
                    {
                        gorunsunmu.BackColor = Color.Red;
                    }

                    this.dataGridView5.Rows[index].DefaultCellStyle = gorunsunmu;
                }





            }
            else if (elilegiris.Checked)
            {
                // The order number must be longer than two characters. The scrap count and the
                // scrap code must be filled in together or both left empty.
                if (isemri.TextLength <= 2 || (fireadedi.TextLength > 0 && firekodu.Text == "") || fireadedi.TextLength == 0 && firekodu.Text != "")
                {
                    // No lookup or write runs when this message shows, and the fields keep their
                    // text for correction. The side, grinding type and count fields are not
                    // checked here.
                    MessageBox.Show("Lütfen tabloya girilmesi gereken verileri boş bırakmayınız.", "Veri Girişi", MessageBoxButtons.OK, MessageBoxIcon.Warning);


                }
                else
                {

                    // One shared connection is reopened by each write step below.
                    SqlConnection baglanti = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'");

                    // Same sentinel as the automatic path: no order row means the overproduction
                    // check cannot trip.
                    int toplamcamadedi = 99999;
                    // Defaults to 0 here, unlike the automatic path. A missing to-do row therefore
                    // turns off the side check below.
                    int varolanadedik = 0;
                    // Same running totals as the automatic path, read for the typed order number.
                    int uretilenadet = 0;
                    int uretilenadetk = 0;
                    int uretilenadetb = 0;

                    // Set only by the side check below. That check parses the count with
                    // Convert.ToInt32 only when the typed side is inner or outer and that side has
                    // a remaining count. In that case, non-whole-number text throws outside every
                    // try and ends the click with the fields unchanged.
                    bool buyukmu = false;

                    SqlConnection yapilacaklarbaglantisi = new SqlConnection();
                    yapilacaklarbaglantisi.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                    SqlCommand yapilacaklarkomutu = new SqlCommand();
                    // The typed order number is used as entered for every lookup and write,
                    // without trimming.
                    yapilacaklarkomutu.CommandText = "SELECT * FROM IsEmri Where IsEmri=@pIsEmri";
                    yapilacaklarkomutu.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                    yapilacaklarkomutu.Connection = yapilacaklarbaglantisi;
                    yapilacaklarkomutu.CommandType = CommandType.Text;
                    yapilacaklarbaglantisi.Open();
                    SqlDataReader yapilacaklardatareadericetvel = yapilacaklarkomutu.ExecuteReader();
                    while (yapilacaklardatareadericetvel.Read())
                    {
                        toplamcamadedi = Convert.ToInt32(yapilacaklardatareadericetvel[2]);
                    }
                    yapilacaklarbaglantisi.Close();

                    SqlConnection yapilacaklarbaglantisik = new SqlConnection();
                    yapilacaklarbaglantisik.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                    SqlCommand yapilacaklarkomutuk = new SqlCommand();
                    yapilacaklarkomutuk.CommandText = "SELECT * FROM Rodaj_Yapilacaklar Where IsEmri=@pIsEmri and CamTarafi='Küçük Cam (İç)'";
                    yapilacaklarkomutuk.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                    yapilacaklarkomutuk.Connection = yapilacaklarbaglantisik;
                    yapilacaklarkomutuk.CommandType = CommandType.Text;
                    yapilacaklarbaglantisik.Open();
                    SqlDataReader yapilacaklardatareaderkcetvel = yapilacaklarkomutuk.ExecuteReader();
                    while (yapilacaklardatareaderkcetvel.Read())
                    {
                        // A to-do row replaces the 0 default. For example, 12 remaining lets an
                        // entry of 12 pass and blocks 13.
                        varolanadedik = Convert.ToInt32(yapilacaklardatareaderkcetvel[7]);
                    }

                    yapilacaklarbaglantisik.Close();
                    // Holds the outer remaining count, read like the inner one. The selector below
                    // picks between the two by the typed side.
                    int varolanadedib2 = 0;
                    SqlConnection yapilacaklarbaglantisib = new SqlConnection();
                    yapilacaklarbaglantisib.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                    SqlCommand yapilacaklarkomutub = new SqlCommand();
                    yapilacaklarkomutub.CommandText = "SELECT * FROM Rodaj_Yapilacaklar Where IsEmri=@pIsEmri and CamTarafi='Büyük Cam (Dış)'";
                    yapilacaklarkomutub.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                    yapilacaklarkomutub.Connection = yapilacaklarbaglantisib;
                    yapilacaklarkomutub.CommandType = CommandType.Text;
                    yapilacaklarbaglantisib.Open();
                    SqlDataReader yapilacaklardatareaderbcetvel = yapilacaklarkomutub.ExecuteReader();
                    while (yapilacaklardatareaderbcetvel.Read())
                    {
                        varolanadedib2 = Convert.ToInt32(yapilacaklardatareaderbcetvel[7]);
                    }

                    yapilacaklarbaglantisib.Close();

                    SqlConnection baglanti12 = new SqlConnection();
                    baglanti12.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                    SqlCommand uretimkomutuk = new SqlCommand();
                    uretimkomutuk.CommandText = "SELECT * FROM Rodaj_Uretim Where IsEmri=@pIsEmri";
                    uretimkomutuk.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                    uretimkomutuk.Connection = baglanti12;
                    uretimkomutuk.CommandType = CommandType.Text;
                    baglanti12.Open();
                    SqlDataReader uretimdatareaderk = uretimkomutuk.ExecuteReader();
                    while (uretimdatareaderk.Read())
                    {
                        uretilenadet += Convert.ToInt32(uretimdatareaderk[7]);
                    }
                    baglanti12.Close();

                    // If the typed side has no remaining to-do quantity, the per-side limit is
                    // skipped and the entry is allowed.
                    if ((Camtarafi.Text == "Küçük Cam (İç)" ? varolanadedik : varolanadedib2) == 0)
                    {
                        // Any side other than inner or outer falls to the outer count in the
                        // selector above. If that count is 0, the check is skipped here; otherwise
                        // neither branch below matches. Tempered and flat entries are therefore
                        // never blocked on this path.
                        buyukmu = false;
                    }
                    else
                    {
                        // Only the side typed in the side field is checked. For example, 15
                        // entered against 12 remaining blocks the entry.
                        if (Camtarafi.Text == "Küçük Cam (İç)" && !String.IsNullOrWhiteSpace(uretimadedi.Text) && Convert.ToInt32(uretimadedi.Text) > varolanadedik)
                        {
                            // Unlike the overproduction warnings below, this limit has no
                            // exemption for orders starting with "D".
                            buyukmu = true;
                            MessageBox.Show("Küçük Cam (İç) - Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = " + varolanadedik.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        }
                        else if (Camtarafi.Text == "Büyük Cam (Dış)" && !String.IsNullOrWhiteSpace(uretimadedi.Text) && Convert.ToInt32(uretimadedi.Text) > varolanadedib2)
                        {
                            buyukmu = true;
                            MessageBox.Show("Büyük Cam (Dış) - Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = " + varolanadedib2.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }


                    SqlConnection baglanti13 = new SqlConnection();
                    baglanti13.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                    SqlCommand uretimkomutu = new SqlCommand();
                    // The per-side sums below feed only the overproduction warnings.
                    uretimkomutu.CommandText = "SELECT * FROM Rodaj_Uretim Where IsEmri=@pIsEmri and CamTarafi = 'Küçük Cam (İç)'";
                    uretimkomutu.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                    uretimkomutu.Connection = baglanti13;
                    uretimkomutu.CommandType = CommandType.Text;
                    baglanti13.Open();
                    SqlDataReader uretimdatareaderkcetvel = uretimkomutu.ExecuteReader();
                    while (uretimdatareaderkcetvel.Read())
                    {
                        uretilenadetk = uretilenadetk + Convert.ToInt32(uretimdatareaderkcetvel[7]);
                    }

                    baglanti13.Close();

                    SqlConnection baglanti14 = new SqlConnection();
                    baglanti14.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID='" + AnaForm.DATABASEPROSESID + "';Password='" + AnaForm.DATABASEPROSESPW + "'";
                    SqlCommand uretimkomutub = new SqlCommand();
                    uretimkomutub.CommandText = "SELECT * FROM Rodaj_Uretim Where IsEmri=@pIsEmri and CamTarafi = 'Büyük Cam (Dış)'";
                    uretimkomutub.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                    uretimkomutub.Connection = baglanti14;
                    uretimkomutub.CommandType = CommandType.Text;
                    baglanti14.Open();
                    SqlDataReader uretimdatareaderbcetvel = uretimkomutub.ExecuteReader();
                    while (uretimdatareaderbcetvel.Read())
                    {
                        uretilenadetb = uretilenadetb + Convert.ToInt32(uretimdatareaderbcetvel[7]);
                    }
                    baglanti14.Close();

                    // These warnings run even when the side check has already refused the entry,
                    // and they never refuse it themselves.
                    if (uretilenadetk > toplamcamadedi)
                    {
                        // Orders starting with "D" get no warning here, but the log row is still
                        // written.
                        if (!isemri.Text.StartsWith("D")) //Numune üretimi hariç tutldu kontrolden
                        {
                            MessageBox.Show("Küçük Cam (İç) - Toplamda üretilmesi gerekenden fazla üretim yapıldı. Lütfen yetkililere bu durumu bildirin.\n\n İş Emri adedi (Toplamda üretilmesi gereken adet) = " + toplamcamadedi.ToString() + "\n\n Toplamda üretilen adet = " + uretilenadetk.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }


                        SqlConnection baglantiy41 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");

                        if (baglantiy41.State == ConnectionState.Open)
                        {
                            baglantiy41.Close();
                        }

                        SqlCommand komuty41 = new SqlCommand();
                        komuty41.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Küçük Cam (İç) - Toplamda üretilmesi gerekenden fazla üretim yapıldı. İş Emri adedi =  " + toplamcamadedi.ToString() + "  Toplamda üretilen adet = " + uretilenadetk.ToString() + "',convert(varchar, getdate(), 113))";
                        komuty41.Parameters.AddWithValue("@pKullanici", "" + kullanici);
                        komuty41.Connection = baglantiy41;
                        if (baglantiy41.State == ConnectionState.Closed)
                        {
                            baglantiy41.Open();
                        }
                        // Not guarded. A failure here leaves the handler before anything is saved,
                        // with the fields left as typed.
                        komuty41.ExecuteNonQuery();
                        baglantiy41.Close();
                    }
                    if (uretilenadetb > toplamcamadedi)
                    {
                        if (!isemri.Text.StartsWith("D")) //Numune üretimi hariç tutldu kontrolden
                        {
                            MessageBox.Show("Büyük Cam (Dış) - Toplamda üretilmesi gerekenden fazla üretim yapıldı. Lütfen yetkililere bu durumu bildirin.\n\n İş Emri adedi (Toplamda üretilmesi gereken adet) = " + toplamcamadedi.ToString() + "\n\n Toplamda üretilen adet = " + uretilenadetb.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        SqlConnection baglantiy22 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");

                        if (baglantiy22.State == ConnectionState.Open)
                        {
                            baglantiy22.Close();
                        }

                        SqlCommand komuty22 = new SqlCommand();
                        komuty22.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Büyük Cam (Dış) - Toplamda üretilmesi gerekenden fazla üretim yapıldı. İş Emri adedi =  " + toplamcamadedi.ToString() + "  Toplamda üretilen adet = " + uretilenadetb.ToString() + "',convert(varchar, getdate(), 113))";
                        komuty22.Parameters.AddWithValue("@pKullanici", "" + kullanici);
                        komuty22.Connection = baglantiy22;
                        if (baglantiy22.State == ConnectionState.Closed)
                        {
                            baglantiy22.Open();
                        }
                        komuty22.ExecuteNonQuery();
                        baglantiy22.Close();
                    }

                    // The writes below follow the same order as the automatic path, for the single
                    // typed entry.
                    if (!buyukmu)
                    {
                        if (baglanti.State == ConnectionState.Closed)
                        {
                            baglanti.Open();
                        }
                        // Gates the stock, queue and to-do steps. If it stays false, the handler
                        // returns before clearing the fields or reloading the grids.
                        bool uretimEklendi = false;
                        try
                        {
                            // m2, burada double veriable ile böyle alınmalı
                            double firem2, uretimm2;

                            if (fireadedi.Text == "" || fireadedi.Text == " ")
                            {
                                firem2 = 0;
                            }
                            else
                            {
                                firem2 = Convert.ToDouble(fireadedi.Text);
                            }

                            if (uretimadedi.Text == "" || uretimadedi.Text == " ")
                            {
                                // Written back so the later steps bind "0". If the insert then
                                // fails, the early return leaves this "0" visible in the field.
                                uretimadedi.Text = "0";
                                uretimm2 = 0;
                            }
                            else
                            {

                                // The count here can be any number the current culture parses,
                                // because the side check parses it as an integer only for an inner
                                // or outer side with a remaining count. The cutting-stock, queue
                                // and to-do batches declare @adet as int. SQL Server cannot
                                // convert text such as "1.5" to int, so those steps end in their
                                // catches.
                                uretimm2 = Convert.ToDouble(uretimadedi.Text);
                            }

                            SqlCommand komutu = new SqlCommand();
                            // With the checkbox ticked, the order number itself is stored as the
                            // product code instead of the code looked up from IsEmri.
                            if (checkBox1.Checked)
                            {
                                // Same area formula as the automatic path: width × length /
                                // 1,000,000 per piece, multiplied by the entered counts.
                                komutu.CommandText = "declare @isemriara nvarchar(MAX) set @isemriara = @pIsEmri declare @urunkodu nvarchar(MAX) set @urunkodu = (Select UrunKodu From IsEmri Where Isemri=@isemriara)  declare @camtarafi nvarchar(MAX) set @camtarafi = @pCamTarafi declare @m2bul float declare @cam_en float declare @cam_boy float if(@camtarafi='Küçük Cam (İç)') begin set @cam_en = (Select IcCam_En From CamOzellikleri Where CamKodu=@urunkodu) set @cam_boy = (Select IcCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) set @m2bul = @cam_en*@cam_boy/1000000 end if(@camtarafi='Büyük Cam (Dış)' or @camtarafi='Temper Camı' or @camtarafi='Düz Cam') begin set @cam_en = (Select DisCam_En From CamOzellikleri Where CamKodu=@urunkodu) set @cam_boy = (Select DisCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) set @m2bul = @cam_en*@cam_boy/1000000 end declare @toplamuretimm2 float set @toplamuretimm2 = @m2bul*" + uretimm2 + " declare @toplamfirem2 float set @toplamfirem2 = @m2bul*" + firem2 + " INSERT INTO Rodaj_Uretim (Kullanici, Tarih, IsEmri, UrunKodu, CamTarafi, RodajTipi, Uretim_Adedi, Fire_Adedi, Fire_Kodu,UretimM2,FireM2) VALUES (@pKullanici,convert(varchar, getdate(), 113),@pIsEmri, @pIsEmri, @pCamTarafi, @pRodajTipi, @pAdet, @pFireAdedi, @pFireKodu,@toplamuretimm2,@toplamfirem2)";
                            }
                            else if (!checkBox1.Checked)
                            {
                                // Without the checkbox, the stored product code is the one found
                                // in IsEmri for the typed order. When the order has no IsEmri row,
                                // the product code and both m2 values are null.
                                komutu.CommandText = "declare @isemriara nvarchar(MAX) set @isemriara = @pIsEmri declare @urunkodu nvarchar(MAX) set @urunkodu = (Select UrunKodu From IsEmri Where Isemri=@isemriara)  declare @camtarafi nvarchar(MAX) set @camtarafi = @pCamTarafi declare @m2bul float declare @cam_en float declare @cam_boy float if(@camtarafi='Küçük Cam (İç)') begin set @cam_en = (Select IcCam_En From CamOzellikleri Where CamKodu=@urunkodu) set @cam_boy = (Select IcCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) set @m2bul = @cam_en*@cam_boy/1000000 end if(@camtarafi='Büyük Cam (Dış)' or @camtarafi='Temper Camı' or @camtarafi='Düz Cam') begin set @cam_en = (Select DisCam_En From CamOzellikleri Where CamKodu=@urunkodu) set @cam_boy = (Select DisCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) set @m2bul = @cam_en*@cam_boy/1000000 end declare @toplamuretimm2 float set @toplamuretimm2 = @m2bul*" + uretimm2 + " declare @toplamfirem2 float set @toplamfirem2 = @m2bul*" + firem2 + " INSERT INTO Rodaj_Uretim (Kullanici, Tarih, IsEmri, UrunKodu, CamTarafi, RodajTipi, Uretim_Adedi, Fire_Adedi, Fire_Kodu,UretimM2,FireM2) VALUES (@pKullanici,convert(varchar, getdate(), 113),@pIsEmri, @urunkodu, @pCamTarafi, @pRodajTipi, @pAdet, @pFireAdedi, @pFireKodu,@toplamuretimm2,@toplamfirem2)";
                            }
                            komutu.Parameters.AddWithValue("@pKullanici", "" + kullanici);
                            komutu.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                            komutu.Parameters.AddWithValue("@pCamTarafi", Camtarafi.Text);
                            // The grinding type comes from the RodajTipi field and the side from
                            // the Camtarafi field. The opening validation checks neither.
                            komutu.Parameters.AddWithValue("@pRodajTipi", RodajTipi.Text);
                            komutu.Parameters.AddWithValue("@pAdet", uretimadedi.Text);
                            komutu.Parameters.AddWithValue("@pFireAdedi", fireadedi.Text);
                            komutu.Parameters.AddWithValue("@pFireKodu", firekodu.Text);
                            komutu.Connection = baglanti;
                            komutu.ExecuteNonQuery();
                            // Set before the log and monitor writes, as on the automatic path. A
                            // failure in the success log shows the error message, but the later
                            // steps still run.
                            uretimEklendi = true;
                            baglanti.Close();

                            MessageBox.Show("Veri Tabloya Eklendi.");
                            SqlConnection baglantiy42 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");

                            if (baglantiy42.State == ConnectionState.Open)
                            {
                                baglantiy42.Close();
                            }

                            SqlCommand komuty42 = new SqlCommand();
                            komuty42.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Rodaj_Uretime veri girişi yapıldı. İş Emri=' + @pIsEmri,convert(varchar, getdate(), 113))";
                            komuty42.Parameters.AddWithValue("@pKullanici", "" + kullanici);
                            komuty42.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                            komuty42.Connection = baglantiy42;
                            if (baglantiy42.State == ConnectionState.Closed)
                            {
                                baglantiy42.Open();
                            }
                            komuty42.ExecuteNonQuery();
                            baglantiy42.Close();
                            if (baglanti.State == ConnectionState.Closed)
                            {
                                baglanti.Open();
                            }
                            try
                            {
                                SqlCommand komutg = new SqlCommand();
                                // The product code is looked up from IsEmri because the manual
                                // path has no grid cell holding it.
                                komutg.CommandText = "declare @urunkodu nvarchar(MAX) set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri=@pIsEmri) INSERT INTO Monitor(Monitor) Values('Rodaj (' + @pKullanici + ') - ' + @pIsEmri + ' / '+@urunkodu+' (' + @pCamTarafi + ') / Üretim ad. : ' + @pAdet + ' / Fire ad. : ' + @pFireAdedi)";
                                komutg.Parameters.AddWithValue("@pKullanici", "" + kullanici);
                                komutg.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                                komutg.Parameters.AddWithValue("@pCamTarafi", Camtarafi.Text);
                                komutg.Parameters.AddWithValue("@pAdet", uretimadedi.Text);
                                komutg.Parameters.AddWithValue("@pFireAdedi", fireadedi.Text);
                                komutg.Connection = baglanti;
                                komutg.ExecuteNonQuery();
                                baglanti.Close();
                            }
                            catch { }
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Veri eklenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            // The failure log is written on its own connection and is not guarded.
                            // If it also throws, the exception leaves the handler.
                            SqlConnection baglantiy61 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");

                            if (baglantiy61.State == ConnectionState.Open)
                            {
                                baglantiy61.Close();
                            }

                            SqlCommand komuty61 = new SqlCommand();
                            komuty61.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Rodaj_Uretime veri eklenirken sorun oluştu.. İş Emri=' + @pIsEmri,convert(varchar, getdate(), 113))";
                            komuty61.Parameters.AddWithValue("@pKullanici", "" + kullanici);
                            komuty61.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                            komuty61.Connection = baglantiy61;
                            if (baglantiy61.State == ConnectionState.Closed)
                            {
                                baglantiy61.Open();
                            }
                            komuty61.ExecuteNonQuery();
                            baglantiy61.Close();
                        }
                        // Returns without clearing the fields or reloading the grids, so the entry
                        // stays on screen as typed; a count that was blank now shows 0.
                        if (!uretimEklendi) { baglanti.Close(); return; }

                        if (baglanti.State == ConnectionState.Closed)
                        {
                            baglanti.Open();
                        }
                        try
                        {
                            SqlCommand komutu = new SqlCommand();
                            // Same stock upsert rules as the automatic path, except the product
                            // code comes from IsEmri.
                            komutu.CommandText = "declare @urunkodu nvarchar(MAX) set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri = @pIsEmri) declare @isemriara nvarchar(20) set @isemriara=@pIsEmri declare @adet nvarchar(20) set @adet=@pAdet declare @camtarafiara nvarchar(20) set @camtarafiara=@pCamTarafi declare @isemribul nvarchar(20) set @isemribul=(Select TOP 1 IsEmri From Rodaj_Stok Where IsEmri=@isemriara) declare @camtarafibul nvarchar(20) set @camtarafibul=(Select TOP 1 CamTarafi From Rodaj_Stok Where IsEmri=@isemriara and CamTarafi=@camtarafiara) declare @kullanici nvarchar(50) set @kullanici = @pKullanici IF(@isemribul is null) begin INSERT INTO Rodaj_Stok (Kullanici,Tarih, IsEmri, UrunKodu, CamTarafi ,Adet) VALUES (@kullanici,convert(varchar, getdate(), 113),@isemriara,@urunkodu,@camtarafiara,@adet) end IF(@isemribul=@isemriara and @camtarafibul is null and @camtarafiara='Büyük Cam (Dış)') begin INSERT INTO Rodaj_Stok (Kullanici,Tarih, IsEmri, UrunKodu, CamTarafi ,Adet) VALUES (@kullanici,convert(varchar, getdate(), 113),@isemriara,@urunkodu,@camtarafiara,@adet) end ELSE IF(@isemribul=@isemriara and @camtarafibul='Büyük Cam (Dış)' and @camtarafiara='Büyük Cam (Dış)') begin UPDATE Rodaj_Stok SET Adet=(Adet+@adet) where IsEmri=@isemriara and CamTarafi='Büyük Cam (Dış)' end IF(@isemribul=@isemriara and @camtarafibul is null and @camtarafiara='Küçük Cam (İç)') begin INSERT INTO Rodaj_Stok (Kullanici,Tarih, IsEmri, UrunKodu, CamTarafi ,Adet) VALUES (@kullanici,convert(varchar, getdate(), 113),@isemriara,@urunkodu,@camtarafiara,@adet) end ELSE IF(@isemribul=@isemriara and @camtarafibul='Küçük Cam (İç)' and @camtarafiara='Küçük Cam (İç)') begin UPDATE Rodaj_Stok SET Adet=(Adet+@adet) where IsEmri=@isemriara and CamTarafi='Küçük Cam (İç)' end";
                            komutu.Parameters.AddWithValue("@pKullanici", "" + kullanici);
                            komutu.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                            komutu.Parameters.AddWithValue("@pCamTarafi", Camtarafi.Text);
                            komutu.Parameters.AddWithValue("@pAdet", uretimadedi.Text);
                            komutu.Connection = baglanti;
                            // If the order has no IsEmri row, @urunkodu is null and any stock row
                            // inserted here gets a null product code.
                            komutu.ExecuteNonQuery();
                            baglanti.Close();

                            SqlConnection baglantiy62 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");

                            if (baglantiy62.State == ConnectionState.Open)
                            {
                                baglantiy62.Close();
                            }

                            SqlCommand komuty62 = new SqlCommand();
                            komuty62.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Rodaj_Stoka veri eklendi. İş Emri = ' + @pIsEmri,convert(varchar, getdate(), 113))";
                            komuty62.Parameters.AddWithValue("@pKullanici", "" + kullanici);
                            komuty62.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                            komuty62.Connection = baglantiy62;
                            if (baglantiy62.State == ConnectionState.Closed)
                            {
                                baglantiy62.Open();
                            }
                            komuty62.ExecuteNonQuery();
                            baglantiy62.Close();
                        }
                        catch (Exception)
                        {
                            // Shown without the exception text, unlike the automatic path. The
                            // failure is still logged, and the later steps still run.
                            MessageBox.Show("Veri eklenirken sürdürülen Stok ekleme/güncelleme işleminde hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);


                            SqlConnection baglantiy61 = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID='" + AnaForm.DATABASEID + "';Password='" + AnaForm.DATABASEPW + "'");

                            if (baglantiy61.State == ConnectionState.Open)
                            {
                                baglantiy61.Close();
                            }

                            SqlCommand komuty61 = new SqlCommand();
                            komuty61.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@pKullanici,'Rodaj_Stoka veri eklenirken / güncellenirken sorun oluştu. İş Emri = ' + @pIsEmri,convert(varchar, getdate(), 113))";
                            komuty61.Parameters.AddWithValue("@pKullanici", "" + kullanici);
                            komuty61.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                            komuty61.Connection = baglantiy61;
                            if (baglantiy61.State == ConnectionState.Closed)
                            {
                                baglantiy61.Open();
                            }
                            komuty61.ExecuteNonQuery();
                            baglantiy61.Close();
                        }

                        if (baglanti.State == ConnectionState.Closed)
                        {
                            baglanti.Open();
                        }
                        try
                        {
                            SqlCommand komutu = new SqlCommand();
                            // Same cutting-stock reduction as the automatic path: subtract, then
                            // delete a row at or below zero.
                            komutu.CommandText = "declare @isemri nvarchar(50) set @isemri = @pIsEmri declare @isemribul nvarchar(50) set @isemribul = (Select top 1 IsEmri From Kesim_Stok Where IsEmri=@isemri) declare @adet int set @adet = @pAdet declare @camtarafi nvarchar(50) set @camtarafi = @pCamTarafi declare @camtarafibul nvarchar(50) set @camtarafibul = (Select top 1 CamTarafi From Kesim_Stok Where IsEmri=@isemri and CamTarafi=@camtarafi) declare @newadet int declare @adetbul int set @adetbul = (Select top 1 Adet From Kesim_Stok Where IsEmri=@isemri and CamTarafi=@camtarafibul) if(@isemribul is not null and @adetbul>0 and @camtarafibul is not null) begin UPDATE Kesim_Stok SET Adet = Adet - @adet Where IsEmri=@isemri and CamTarafi=@camtarafibul end else if(@isemribul is not null and @adetbul=0 and @camtarafibul is not null) begin DELETE FROM Kesim_Stok Where IsEmri=@isemri and CamTarafi=@camtarafibul end set @newadet = (Select top 1 Adet From Kesim_Stok Where IsEmri=@isemri and CamTarafi=@camtarafibul) if(@isemribul is not null and @newadet<=0 and @camtarafibul is not null) begin DELETE FROM Kesim_Stok Where IsEmri=@isemri and CamTarafi=@camtarafibul end";
                            komutu.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                            komutu.Parameters.AddWithValue("@pCamTarafi", Camtarafi.Text);
                            komutu.Parameters.AddWithValue("@pAdet", uretimadedi.Text);
                            komutu.Connection = baglanti;
                            komutu.ExecuteNonQuery();
                            baglanti.Close();
                        }
                        catch (Exception)
                        {
                            // Not logged. The queue steps still run after it.
                            MessageBox.Show("Önceki Prosesten Veri Silinirken hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        if (baglanti.State == ConnectionState.Closed)
                        {
                            baglanti.Open();
                        }
                        try
                        {
                            // Queues the flat side for laminating under the conditions tested in
                            // the SQL. A row is inserted the first time for the order and side,
                            // and later postings add to it.
                            SqlCommand komut = new SqlCommand();
                            komut.CommandText = "declare @uurunkodu nvarchar(MAX) set @uurunkodu = (Select UrunKodu From IsEmri Where IsEmri = @pIsEmri) declare @isemri nvarchar(50) set @isemri = @pIsEmri declare @adet int set @adet = @pAdet declare @varmi nvarchar(50) set @varmi = (Select top 1 IsEmri From Pvb_Yapilacaklar Where IsEmri=@isemri) declare @pvbmi nvarchar(50) set @pvbmi = (Select top 1 Camtipi From IsEmri Where IsEmri=@isemri and CamTipi='DÜZ LAMİNE CAM') declare @camtarafi nvarchar(50) set @camtarafi = @pCamTarafi declare @camtarafibul nvarchar(50) set @camtarafibul = (Select top 1 CamTarafi From Pvb_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi) declare @stokkoduT nvarchar(50) set @stokkoduT = (Select top 1 Oncelik From Rodaj_Yapilacaklar Where CamTarafi=@camtarafi and IsEmri=@isemri) declare @srglimi nvarchar(50) set @srglimi = (Select Serigrafi From IsEmri Where IsEmri=@isemri and @pvbmi is not null and Serigrafi='Yok') if(@varmi is null and @pvbmi is not null and @camtarafibul is not null and @camtarafi='Düz Cam' and @srglimi is not null) begin INSERT INTO Pvb_Yapilacaklar (Kullanici, Tarih, Oncelik, IsEmri, UrunKodu, Adet,CamTarafi) VALUES (@pKullanici,convert(varchar, getdate(), 113), @stokkoduT, @isemri,@uurunkodu,@adet,@camtarafi) end else if(@varmi is null and @pvbmi is not null and @camtarafibul is null and @camtarafi='Düz Cam' and @srglimi is not null) begin INSERT INTO Pvb_Yapilacaklar (Kullanici, Tarih, Oncelik, IsEmri, UrunKodu,Adet,CamTarafi) VALUES (@pKullanici,convert(varchar, getdate(), 113), @stokkoduT, @isemri,@uurunkodu,@adet,@camtarafi) end else if(@varmi is not null and @pvbmi is not null and @camtarafibul is null and @camtarafi='Düz Cam' and @srglimi is not null) begin INSERT INTO Pvb_Yapilacaklar (Kullanici, Tarih, Oncelik, IsEmri, UrunKodu,Adet,CamTarafi) VALUES (@pKullanici,convert(varchar, getdate(), 113), @stokkoduT, @isemri,@uurunkodu,@adet,@camtarafi) end if(@varmi is not null and @pvbmi is not null and @camtarafibul is not null and @camtarafi='Düz Cam' and @srglimi is not null) begin UPDATE Pvb_Yapilacaklar SET Adet=(Adet + @adet) Where IsEmri=@isemri and CamTarafi=@camtarafi end";
                            komut.Parameters.AddWithValue("@pKullanici", "" + kullanici);
                            komut.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                            komut.Parameters.AddWithValue("@pCamTarafi", Camtarafi.Text);
                            komut.Parameters.AddWithValue("@pAdet", uretimadedi.Text);
                            komut.Connection = baglanti;
                            komut.ExecuteNonQuery();
                            baglanti.Close();

                            // Feeds the screen-print queue under the same conditions as the
                            // automatic path, but the inserted row carries no Serigrafi_Rengi
                            // value.
                            SqlCommand komut2 = new SqlCommand();
                            komut2.CommandText = "declare @uurunkodu nvarchar(MAX) set @uurunkodu = (Select UrunKodu From IsEmri Where IsEmri = @pIsEmri) declare @isemri nvarchar(50) set @isemri = @pIsEmri declare @adet int set @adet = @pAdet declare @varmi nvarchar(50) set @varmi = (Select top 1 IsEmri From Serigrafi_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@pCamTarafi) declare @Serigrafimi nvarchar(50) set @Serigrafimi = (Select top 1 Camtipi From IsEmri Where IsEmri=@isemri and Serigrafi='Var') declare @serigrafilimi nvarchar(50) set @serigrafilimi =(Select Serigrafi from Isemri Where IsEmri=@isemri and Serigrafi='Var') declare @ctarafi nvarchar(50) set @ctarafi = @pCamTarafi declare @stokkoduT nvarchar(50) set @stokkoduT = (Select top 1 Oncelik From Rodaj_Yapilacaklar Where CamTarafi=@ctarafi and IsEmri=@isemri) if(@varmi is null and @Serigrafimi is not null and (@ctarafi='Küçük Cam (İç)' or @ctarafi='Temper Camı' or @ctarafi='Düz Cam')) begin INSERT INTO Serigrafi_Yapilacaklar(Kullanici, Tarih ,Oncelik ,IsEmri, UrunKodu, Adet, CamTarafi) VALUES (@pKullanici,convert(varchar, getdate(), 113),@stokkoduT,@pIsEmri,@uurunkodu,@pAdet,@pCamTarafi) end if(@varmi is not null and @Serigrafimi is not null and (@ctarafi='Küçük Cam (İç)' or @ctarafi='Temper Camı' or @ctarafi='Düz Cam')) begin UPDATE Serigrafi_Yapilacaklar SET Adet=(Adet + @adet) Where IsEmri=@isemri and CamTarafi=@ctarafi end";
                            komut2.Parameters.AddWithValue("@pKullanici", "" + kullanici);
                            komut2.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                            komut2.Parameters.AddWithValue("@pCamTarafi", Camtarafi.Text);
                            komut2.Parameters.AddWithValue("@pAdet", uretimadedi.Text);
                            komut2.Connection = baglanti;
                            baglanti.Open();
                            komut2.ExecuteNonQuery();
                            baglanti.Close();

                            SqlCommand komut3 = new SqlCommand();
                            // The tempering queue is fed as on the automatic path. The inner
                            // side's screen-print row is left to komut2 above.
                            komut3.CommandText = "declare @uurunkodu nvarchar(MAX) set @uurunkodu = (Select UrunKodu From IsEmri Where IsEmri = @pIsEmri) declare @isemri nvarchar(50) set @isemri = @pIsEmri declare @kullanici nvarchar(50) set @kullanici = @pKullanici declare @adet int set @adet=@pAdet declare @varmi nvarchar(50) set @varmi = (Select top 1 IsEmri From Temper_Yapilacaklar Where IsEmri=@isemri) declare @Tempermi nvarchar(50) set @Tempermi = (Select top 1 Camtipi From IsEmri Where IsEmri=@isemri and (CamTipi='Temperli Cam' or CamTipi='Düz Temperli Cam' or CamTipi='TEMPERLI LAMİNE CAM')) declare @ctarafi nvarchar(50) set @ctarafi = @pCamTarafi declare @serigrafilimi nvarchar(50) set @serigrafilimi = (Select top 1 Serigrafi from IsEmri Where IsEmri=@isemri and @Tempermi is not null) declare @ctarafivarmi nvarchar(50) set @ctarafivarmi = (Select CamTarafi From Temper_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@ctarafi and Kullanici=@kullanici) declare @kullanicivarmi nvarchar(50) set @kullanicivarmi = (Select top 1 Kullanici From Temper_Yapilacaklar Where IsEmri=@isemri and Kullanici = @kullanici) declare @stokkoduT nvarchar(50) set @stokkoduT = (Select top 1 Oncelik From Rodaj_Yapilacaklar Where CamTarafi=@ctarafi and IsEmri=@isemri) if((@varmi is null and @Tempermi is not null and @ctarafi='Temper Camı' and (@serigrafilimi='Yok')) or (@varmi is not null and @Tempermi is not null and @ctarafi='Temper Camı' and @kullanicivarmi is null) and (@serigrafilimi='Yok')) begin INSERT INTO Temper_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri,UrunKodu, Adet, CamTarafi) VALUES (@kullanici,convert(varchar, getdate(), 113),@stokkoduT,@isemri,@uurunkodu,@adet,@pCamTarafi) end if(@varmi is not null and @Tempermi is not null and @ctarafi='Temper Camı' and @kullanicivarmi is not null and @serigrafilimi='Yok') begin UPDATE Temper_Yapilacaklar SET Adet=(Adet + @adet) Where IsEmri=@isemri and Kullanici = @kullanici end if((@varmi is null and @Tempermi is not null and @ctarafi='Düz Cam' and (@serigrafilimi='Yok')) or (@varmi is not null and @Tempermi is not null and @ctarafi='Düz Cam' and @kullanicivarmi is null) and (@serigrafilimi='Yok')) begin INSERT INTO Temper_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri,UrunKodu, Adet, CamTarafi) VALUES (@kullanici,convert(varchar, getdate(), 113),@stokkoduT,@isemri,@uurunkodu,@adet,@pCamTarafi) end if(@varmi is not null and @Tempermi is not null and @ctarafi='Düz Cam' and @kullanicivarmi is not null and @serigrafilimi='Yok') begin UPDATE Temper_Yapilacaklar SET Adet=(Adet + @adet) Where IsEmri=@isemri and Kullanici = @kullanici end if(@serigrafilimi is null) begin if(@varmi is null and @Tempermi is not null and (@ctarafi='Büyük Cam (Dış)' or @ctarafi='Küçük Cam (İç)')) begin INSERT INTO Temper_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri, UrunKodu,Adet, CamTarafi) VALUES (@kullanici,convert(varchar, getdate(), 113),@stokkoduT,@isemri,@uurunkodu,@adet,@pCamTarafi) end if(@varmi is not null and @Tempermi is not null and (@ctarafi='Büyük Cam (Dış)' or @ctarafi='Küçük Cam (İç)') and @ctarafivarmi is null) begin INSERT INTO Temper_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri, UrunKodu, Adet, CamTarafi) VALUES (@kullanici,convert(varchar, getdate(), 113),@stokkoduT,@isemri,@uurunkodu,@adet,@pCamTarafi) end if(@varmi is not null and @Tempermi is not null and (@ctarafi='Büyük Cam (Dış)' or @ctarafi='Küçük Cam (İç)') and @ctarafivarmi is not null) begin UPDATE Temper_Yapilacaklar SET Adet=(Adet + @adet) Where IsEmri=@isemri and Kullanici = @kullanici and CamTarafi=@ctarafi end end if(@serigrafilimi is not null) begin if(@ctarafivarmi is null and @Tempermi is not null and @ctarafi='Büyük Cam (Dış)') begin INSERT INTO Temper_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri, UrunKodu, Adet, CamTarafi) VALUES (@kullanici,convert(varchar, getdate(), 113),@stokkoduT,@isemri,@uurunkodu,@adet,@pCamTarafi) end if(@ctarafivarmi is not null and @Tempermi is not null and @ctarafi='Büyük Cam (Dış)') begin UPDATE Temper_Yapilacaklar SET Adet=(Adet + @adet) Where IsEmri=@isemri and Kullanici = @kullanici and CamTarafi=@ctarafi end end";
                            komut3.Parameters.AddWithValue("@pKullanici", "" + kullanici);
                            komut3.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                            komut3.Parameters.AddWithValue("@pCamTarafi", Camtarafi.Text);
                            komut3.Parameters.AddWithValue("@pAdet", uretimadedi.Text);
                            komut3.Connection = baglanti;
                            baglanti.Open();
                            // In this version the non-null print block feeds only the outer side.
                            // An inner side of a tempered order with any print value, including
                            // "Yok", gets no tempering row from this command.
                            komut3.ExecuteNonQuery();
                            baglanti.Close();

                            SqlCommand komut4 = new SqlCommand();
                            // Same laminating-oven rules as the automatic path, keyed on glass
                            // type and the print field.
                            komut4.CommandText = "declare @uurunkodu nvarchar(MAX) set @uurunkodu = (Select UrunKodu From IsEmri Where IsEmri = @pIsEmri) declare @isemri nvarchar(50) set @isemri = @pIsEmri declare @adet int set @adet = @pAdet declare @varmi nvarchar(50) set @varmi = (Select top 1 IsEmri From LFirin_Yapilacaklar Where IsEmri=@isemri) declare @LFirinmi nvarchar(50) set @LFirinmi = (Select top 1 Camtipi From IsEmri Where IsEmri=@isemri and (CamTipi='LAMİNE CAM' or CamTipi='TEMPERLI LAMİNE CAM' or CamTipi='Kurşun Geçirmez Cam')) declare @srglimi nvarchar(50) set @srglimi = (Select top 1 Serigrafi From IsEmri Where IsEmri=@isemri) declare @ctarafi nvarchar(50) set @ctarafi = @pCamTarafi declare @stokkoduT nvarchar(50) set @stokkoduT = (Select top 1 Oncelik From Rodaj_Yapilacaklar Where CamTarafi=@ctarafi and IsEmri=@isemri) declare @ctarafivarmi nvarchar(50) set @ctarafivarmi=(Select top 1 CamTarafi From LFirin_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@ctarafi) if(@varmi is null and @LFirinmi is not null and @srglimi='Var' and @ctarafivarmi is null and @ctarafi='Büyük Cam (Dış)') begin INSERT INTO LFirin_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri,UrunKodu, Adet,CamTarafi) VALUES (@pKullanici,convert(varchar, getdate(), 113),@stokkoduT,@isemri,@uurunkodu,@adet,@ctarafi) end else if(@varmi is not null and @LFirinmi is not null and @srglimi='Var' and @ctarafivarmi is null and @ctarafi='Büyük Cam (Dış)') begin INSERT INTO LFirin_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri,UrunKodu, Adet,CamTarafi) VALUES (@pKullanici,convert(varchar, getdate(), 113),@stokkoduT,@isemri,@uurunkodu,@adet,@ctarafi) end else if(@varmi is not null and @LFirinmi is not null and @srglimi='Var' and @ctarafivarmi is not null and @ctarafi='Büyük Cam (Dış)') begin UPDATE LFirin_Yapilacaklar SET Adet=Adet+@adet Where IsEmri=@isemri and CamTarafi=@ctarafi end if(@varmi is null and @LFirinmi is not null and @srglimi='Yok' and @ctarafivarmi is null) begin INSERT INTO LFirin_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri,UrunKodu, Adet,CamTarafi) VALUES (@pKullanici,convert(varchar, getdate(), 113),@stokkoduT,@isemri,@uurunkodu,@adet,@ctarafi) end else if(@varmi is not null and @LFirinmi is not null and @srglimi='Yok' and @ctarafivarmi is null) begin INSERT INTO LFirin_Yapilacaklar(Kullanici, Tarih, Oncelik, IsEmri,UrunKodu, Adet,CamTarafi) VALUES (@pKullanici,convert(varchar, getdate(), 113),@stokkoduT,@isemri,@uurunkodu,@adet,@ctarafi) end else if(@varmi is not null and @LFirinmi is not null and @srglimi='Yok' and @ctarafivarmi is not null) begin UPDATE LFirin_Yapilacaklar SET Adet=Adet+@adet Where IsEmri=@isemri and CamTarafi=@ctarafi end";
                            komut4.Parameters.AddWithValue("@pKullanici", "" + kullanici);
                            komut4.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                            komut4.Parameters.AddWithValue("@pCamTarafi", Camtarafi.Text);
                            komut4.Parameters.AddWithValue("@pAdet", uretimadedi.Text);
                            komut4.Connection = baglanti;
                            baglanti.Open();
                            komut4.ExecuteNonQuery();
                            baglanti.Close();
                        }
                        catch (Exception)
                        {
                            // Queue commands after the one that failed are skipped. The to-do
                            // decrement below still runs.
                            MessageBox.Show("SonrakiProses_Yapılacaklar'a veri ekleme kısmında hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        if (baglanti.State == ConnectionState.Closed)
                        {
                            baglanti.Open();
                        }
                        try
                        {
                            SqlCommand komut3 = new SqlCommand();
                            if (!string.IsNullOrWhiteSpace(fireadedi.Text))
                            {
                                int firedegeri = Convert.ToInt32(fireadedi.Text);
                            }

                            // Same to-do decrement as the automatic path. An entry above the
                            // remaining count leaves the row untouched, and a row reaching 0 is
                            // deleted.
                            komut3.CommandText = "declare @isemri nvarchar(50) set @isemri=@pIsEmri declare @adet int set @adet=@pAdet declare @varmi nvarchar(50) set @varmi=(Select top 1 IsEmri from Rodaj_Yapilacaklar Where IsEmri=@isemri) declare @adetvarmik int set @adetvarmik=(Select top 1 Adet From Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi='Küçük Cam (İç)') declare @adetvarmib int set @adetvarmib=(Select top 1 Adet From Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi='Büyük Cam (Dış)') declare @camtarafi nvarchar(50) set @camtarafi = @pCamTarafi declare @camtarafibul nvarchar(50) set @camtarafibul =(Select top 1 CamTarafi From Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi) declare @print nvarchar(50) set @print='Sipariş Miktarından fazla bir miktar girdiniz! Cam Tarafı = @camtarafibul' declare @sondurumadetvarmi int if(@camtarafi='Büyük Cam (Dış)') begin if(@varmi is not null and @adetvarmib>0 and @adet!>@adetvarmib and @camtarafibul is not null) begin UPDATE Rodaj_Yapilacaklar SET Adet=(Adet-@adet) WHERE IsEmri=@isemri and CamTarafi='Büyük Cam (Dış)' end if(@varmi is not null and @adetvarmib<1 and @adetvarmib>-1 and @camtarafibul is not null) begin DELETE FROM Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi='Büyük Cam (Dış)' end if(@varmi is not null and @adetvarmib<0 and @camtarafibul is not null) begin print @print end set @sondurumadetvarmi=(Select top 1 Adet From Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi='Büyük Cam (Dış)') if(@varmi is not null and @sondurumadetvarmi=0 and @camtarafibul is not null) begin DELETE FROM Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi='Büyük Cam (Dış)' end end else if(@camtarafi='Küçük Cam (İç)') begin if(@varmi is not null and @adetvarmik>0 and @adet!>@adetvarmik and @camtarafibul is not null) begin UPDATE Rodaj_Yapilacaklar SET Adet=(Adet-@adet) WHERE IsEmri=@isemri and CamTarafi='Küçük Cam (İç)' end if(@varmi is not null and @adetvarmik<1 and @adetvarmik>-1 and @camtarafibul is not null) begin DELETE FROM Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi='Küçük Cam (İç)' end if(@varmi is not null and @adetvarmik<0 and @camtarafibul is not null) begin print @print end set @sondurumadetvarmi=(Select top 1 Adet From Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi='Küçük Cam (İç)') if(@varmi is not null and @sondurumadetvarmi=0 and @camtarafibul is not null) begin DELETE FROM Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi='Küçük Cam (İç)' end end";
                            komut3.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                            komut3.Parameters.AddWithValue("@pCamTarafi", Camtarafi.Text);
                            komut3.Parameters.AddWithValue("@pAdet", uretimadedi.Text);

                            komut3.Connection = baglanti;
                            // A remaining count read as 0, or no to-do row at all, turned off the
                            // C# limit, so any count can reach this batch. A row at 0 is deleted,
                            // and a missing row leaves nothing to change.
                            komut3.ExecuteNonQuery();
                            baglanti.Close();
                        }
                        catch (Exception)
                        {

                            // Shown after the production row and the earlier steps are saved. The
                            // fields are still cleared and the grids reloaded below.
                            MessageBox.Show("Yapilacaklar kısmından silinirken hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }


                        // Clearing happens only on this saved path; a refused or failed entry
                        // keeps the typed values.
                        uretimadedi.Text = null;
                        fireadedi.Text = null;
                        firekodu.Text = null;
                        Camtarafi.Text = null;
                        isemri.Text = null;
                        isemri.Focus();

                        // Reloads today's postings, newest first, after all writes are done.
                        SqlDataAdapter uretimkomut = new SqlDataAdapter("SELECT Rodaj_Uretim.Kullanici,Rodaj_Uretim.ID,Rodaj_Uretim.Tarih,Rodaj_Uretim.IsEmri, IsEmri.UrunKodu, Rodaj_Uretim.CamTarafi, Rodaj_Uretim.RodajTipi,Rodaj_Uretim.Uretim_Adedi,Rodaj_Uretim.Fire_Adedi,Rodaj_Uretim.Fire_Kodu,Rodaj_Uretim.UretimM2,Rodaj_Uretim.FireM2 FROM IsEmri RIGHT JOIN Rodaj_Uretim ON IsEmri.IsEmri = Rodaj_Uretim.IsEmri WHERE Rodaj_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Rodaj_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", baglanti);
                        DataSet dataset = new DataSet();

                        uretimkomut.Fill(dataset, "Rodaj_Uretim");

                        dataGridView1.DataSource = dataset.Tables["Rodaj_Uretim"];
                        baglanti.Close();


                        // Skips the new-row placeholder at the end of the grid.
                        for (int index = 0; index < dataGridView1.Rows.Count - 1; index++)
                        {

                            System.Windows.Forms.Application.DoEvents();
                            DataGridViewCellStyle gorunsunmu = new DataGridViewCellStyle();
                            if (Convert.ToInt32(dataGridView1.Rows[index].Cells["Fire_Adedi"].Value) >= 1)
                            {
                                gorunsunmu.BackColor = Color.Red;
                            }

                            this.dataGridView1.Rows[index].DefaultCellStyle = gorunsunmu;
                        }

                        // The stock and to-do grids are reloaded with the same queries as the
                        // automatic path, so the to-do grid shows the decrement just made.
                        SqlDataAdapter rodajkomut8 = new SqlDataAdapter("SELECT Rodaj_Stok.Kullanici,Rodaj_Stok.Tarih,Rodaj_Stok.IsEmri, IsEmri.UrunKodu, Rodaj_Stok.CamTarafi, Rodaj_Stok.Adet FROM IsEmri RIGHT JOIN Rodaj_Stok ON IsEmri.IsEmri = Rodaj_Stok.IsEmri", baglanti);
                        DataSet dataset8 = new DataSet();
                        baglanti.Open();


                        rodajkomut8.Fill(dataset8, "Rodaj_Stok");

                        dataGridView4.DataSource = dataset8.Tables["Rodaj_Stok"];
                        baglanti.Close();

                        SqlDataAdapter komut_yapilacaklar = new SqlDataAdapter("SELECT Rodaj_Yapilacaklar.Kullanici,Rodaj_Yapilacaklar.Tarih,Rodaj_Yapilacaklar.Oncelik,Rodaj_Yapilacaklar.IsEmri,IsEmri.UrunKodu,Rodaj_Yapilacaklar.CamTarafi,IsEmri.RodajTipi,Rodaj_Yapilacaklar.Adet FROM IsEmri RIGHT JOIN Rodaj_Yapilacaklar ON IsEmri.IsEmri = Rodaj_Yapilacaklar.IsEmri ORDER BY Rodaj_Yapilacaklar.Oncelik ASC", baglanti);
                        DataSet dataset_yapilacaklar = new DataSet();

                        baglanti.Open();
                        komut_yapilacaklar.Fill(dataset_yapilacaklar, "Rodaj_Yapilacaklar");

                        dataGridView5.DataSource = dataset_yapilacaklar.Tables["Rodaj_Yapilacaklar"];
                        baglanti.Close();
                        for (int index = 0; index < dataGridView5.Rows.Count - 1; index++)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            DataGridViewCellStyle gorunsunmu = new DataGridViewCellStyle();

                            // Same priority colouring as the automatic path: "1…" orange, "2…"
                            // yellow, anything ending in "l" red.
                            if (Convert.ToString(dataGridView5.Rows[index].Cells["Oncelik"].Value).StartsWith("1"))
                            {
                                gorunsunmu.BackColor = Color.Orange;
                            }
                            else if (Convert.ToString(dataGridView5.Rows[index].Cells["Oncelik"].Value).StartsWith("2"))
                            {
                                gorunsunmu.BackColor = Color.Yellow;
                            }
                            else if (Convert.ToString(dataGridView5.Rows[index].Cells["Oncelik"].Value).EndsWith("l"))
                            {
                                gorunsunmu.BackColor = Color.Red;
                            }

                            this.dataGridView5.Rows[index].DefaultCellStyle = gorunsunmu;
                        }
                    }

                }
            }
        }
    }
}
