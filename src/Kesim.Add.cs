/*
 * Records glass-cutting production from the Kesim form, either for each order row selected in the
 * order grid or for one order typed by hand. Each entry first runs read-only lookups on
 * short-lived connections. Only an entry no larger than the remaining order amount goes on to the
 * writes. The writes share one connection, GlassConn, which each step opens before use and closes
 * afterwards, so a step that throws can leave it open for the next step to reuse. The stock,
 * edging and order-decrease steps run only after the cutting insert succeeds, and all of them read
 * the same text boxes. Over-production and the success or failure of the cutting and stock writes
 * are also logged through a separate connection under a second login.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Windows.Forms;


namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class Kesim : Form
    {
        /// <summary>
        /// Handles the save button. The otomatik branch takes the work order and codes from the
        /// rows selected in dataGridView5. The elilegiris branch takes them from the text boxes,
        /// with an extra colour and thickness check for Düz Cam. Each branch checks the quantity,
        /// writes Kesim_Uretim, then Kesim_Stok, Rodaj_Yapilacaklar and Kesim_IsEmri, clears the
        /// inputs and reloads the three grids.
        /// </summary>
        private void EkleButon_Click(object sender, EventArgs e)
        {
            // When neither mode is checked, the click does nothing: no check, no write and no
            // refresh. The automatic test comes first, so if both boxes were ever checked
            // together, only the automatic branch would run and the typed order would be ignored.
            if (otomatik.Checked)
            {
                // Each selected row is saved as its own record, with the same quantity, fire and
                // lot text boxes, because those boxes are only cleared after the loop.
                SqlConnection GlassConn = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID=" + AnaForm.DATABASEPROSESID + ";Password=" + AnaForm.DATABASEPROSESPW + "");
                // GlassConn is created once, before the loop, and every selected row reuses it.
                // With no row selected the loop body never runs, but the inputs below are still
                // cleared and the grids reloaded, so the typed quantity is lost and nothing is
                // written.
                foreach (DataGridViewRow row in dataGridView5.SelectedRows)
                {
                    if (row.Selected)
                    {
                        // The typed work order and glass side are cleared, so the manual fields
                        // cannot mix with values taken from the grid row.
                        isemri.Text = null; Camtarafi.Text = null;
                        // The cell positions 3, 4, 5, 8 and 9 depend on the column order of the
                        // Kesim_IsEmri query that fills dataGridView5. Reordering those columns
                        // changes what is read here.
                        string secilen_isemri = Convert.ToString(row.Cells[3].Value);
                        // Convert.ToString turns an empty or DBNull cell into an empty string,
                        // never null, so the stock code is always sent as text. The three scripts
                        // that derive the glass side search this code for the letter pairs BT, KT,
                        // TC and DC. A code holding none of them yields no side.
                        string secilen_stokkodu = Convert.ToString(row.Cells[4].Value);
                        // This product code is stored as UrunKodu in the cutting row and in every
                        // edging row. It goes into a stock row only when the order already has
                        // stock for another side. It also fills the product part of the Monitor
                        // line.
                        string secilen_urunkodu = Convert.ToString(row.Cells[5].Value);
                        string secilen_renk = Convert.ToString(row.Cells[8].Value);
                        string secilen_kalinlik = Convert.ToString(row.Cells[9].Value);

                        // 99999 is the limit used when no Kesim_IsEmri row exists for the order.
                        // With that value the "more than required" check below passes for any
                        // ordinary quantity.
                        int is_adedi_karsilastirma_bt = 99999;
                        // Stays at 99999 when the order is missing from IsEmri, so the
                        // overproduction warnings below never fire for unknown orders.
                        int is_adedi_karsilastirma = 99999;
                        int toplam_uretim_adedi_bt = 0;
                        int toplam_uretim_adedi = 0;
                        int toplam_uretim_adedi_dis = 0;
                        // Set to true only by the per-entry quantity check. While it is true,
                        // nothing is written.
                        bool hata_sayisi = false;

                        #region İş Emri Genel Cam Seçince Büyük Cam Sayısını Aşan Karşılaştırma
                        // Each of the five read steps builds its own connection with the same
                        // connection string as GlassConn and closes it right after reading.
                        // Closing the connection also ends the reader that ExecuteReader left
                        // open, so the next step starts without a pending result set.
                        SqlConnection conn_Isemri_Kontrol = new SqlConnection();
                        conn_Isemri_Kontrol.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID=" + AnaForm.DATABASEPROSESID + ";Password=" + AnaForm.DATABASEPROSESPW + "";
                        SqlCommand command_Isemri_Kontrol = new SqlCommand();
                        // SELECT * returns the table's columns in their stored order, so the
                        // positional read below depends on that order. Adding or moving a column
                        // in IsEmri shifts which value is taken as the order total.
                        command_Isemri_Kontrol.CommandText = "SELECT * FROM IsEmri Where IsEmri=@p_isemri";
                        command_Isemri_Kontrol.Parameters.AddWithValue("@p_isemri", secilen_isemri);
                        command_Isemri_Kontrol.Connection = conn_Isemri_Kontrol;
                        command_Isemri_Kontrol.CommandType = CommandType.Text;
                        conn_Isemri_Kontrol.Open();
                        SqlDataReader reader_Isemri_Kontrol = command_Isemri_Kontrol.ExecuteReader();
                        // If several rows match, the value from the last row read is kept. Column
                        // index 2 of IsEmri is taken as the total the order requires.
                        while (reader_Isemri_Kontrol.Read())
                        {
                            // Convert.ToInt32 throws on a DBNull value or on text that is not a
                            // whole number. No try surrounds these checks, so such a value ends
                            // the handler before any write. In the automatic branch it also ends
                            // the loop before any later selected row is handled.
                            is_adedi_karsilastirma = Convert.ToInt32(reader_Isemri_Kontrol[2]);
                        }
                        conn_Isemri_Kontrol.Close();
                        #endregion

                        #region İşemri Kesim_İşEmri Adedini Aşan Karşılaştırma
                        // A second, separate connection is used for the Kesim_IsEmri read. Each
                        // check connection is closed before the next one opens, so at most one of
                        // them is open at a time.
                        SqlConnection conn_Isemri_Kontrol_BT = new SqlConnection();
                        conn_Isemri_Kontrol_BT.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID=" + AnaForm.DATABASEPROSESID + ";Password=" + AnaForm.DATABASEPROSESPW + "";
                        SqlCommand command_Isemri_Kontrol_BT = new SqlCommand();
                        // The same order number is looked up in Kesim_IsEmri. An order whose line
                        // has been fully cut, and so deleted from that table by the decrease step,
                        // finds no row here and keeps the 99999 limit.
                        command_Isemri_Kontrol_BT.CommandText = "SELECT * FROM Kesim_IsEmri Where IsEmri=@p_isemri";
                        command_Isemri_Kontrol_BT.Parameters.AddWithValue("@p_isemri", secilen_isemri);
                        command_Isemri_Kontrol_BT.Connection = conn_Isemri_Kontrol_BT;
                        command_Isemri_Kontrol_BT.CommandType = CommandType.Text;
                        conn_Isemri_Kontrol_BT.Open();
                        SqlDataReader reader_Isemri_Kontrol_BT = command_Isemri_Kontrol_BT.ExecuteReader();
                        // Column index 18 of Kesim_IsEmri is the amount still to be cut. With
                        // several rows for the order, the last row read sets the limit.
                        while (reader_Isemri_Kontrol_BT.Read())
                        {
                            // As with the order total, a NULL here throws and ends the handler. A
                            // value of 0 refuses every entry above 0, so only a blank box or 0 can
                            // pass for that order.
                            is_adedi_karsilastirma_bt = Convert.ToInt32(reader_Isemri_Kontrol_BT[18]);
                        }
                        conn_Isemri_Kontrol_BT.Close();
                        #endregion

                        #region Kesim_Uretimde toplam kesim adedini bulma
                        SqlConnection conn_Isemri_Kontrol_Top = new SqlConnection();
                        conn_Isemri_Kontrol_Top.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID=" + AnaForm.DATABASEPROSESID + ";Password=" + AnaForm.DATABASEPROSESPW + "";
                        SqlCommand command_Isemri_Kontrol_Top = new SqlCommand();
                        command_Isemri_Kontrol_Top.CommandText = "SELECT * FROM Kesim_Uretim Where IsEmri=@p_isemri";
                        command_Isemri_Kontrol_Top.Parameters.AddWithValue("@p_isemri", secilen_isemri);
                        command_Isemri_Kontrol_Top.Connection = conn_Isemri_Kontrol_Top;
                        command_Isemri_Kontrol_Top.CommandType = CommandType.Text;
                        conn_Isemri_Kontrol_Top.Open();
                        SqlDataReader reader_Isemri_Kontrol_Top = command_Isemri_Kontrol_Top.ExecuteReader();
                        // Sums column index 7 of every cutting record for the order, across all
                        // glass sides.
                        while (reader_Isemri_Kontrol_Top.Read())
                        {
                            toplam_uretim_adedi_bt = toplam_uretim_adedi_bt + Convert.ToInt32(reader_Isemri_Kontrol_Top[7]);
                        }
                        conn_Isemri_Kontrol_Top.Close();
                        // Rejects a single entry larger than the remaining order amount. For
                        // example, with 30 left, an entry of 31 sets hata_sayisi and nothing is
                        // saved.
                        if (!String.IsNullOrWhiteSpace(uretimadedi.Text) && Convert.ToInt32(uretimadedi.Text) > is_adedi_karsilastirma_bt)
                        {
                            // This branch is reached only when the box holds non-blank text that
                            // Convert.ToInt32 accepts and that exceeds the limit. Text such as 2.5
                            // or 10a throws inside the condition itself, outside any try, so
                            // nothing is saved and this message never appears. A blank box skips
                            // the test and is later saved as 0.
                            hata_sayisi = true;
                            // The message shows the exact limit that was compared. A value of
                            // 99999 therefore means the lookup found no Kesim_IsEmri row for the
                            // order.
                            MessageBox.Show("Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = " + is_adedi_karsilastirma_bt.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        #endregion

                        #region İş emrinde Küçük Cam (İç) olanlar ile üretim miktarı denetleme

                        // The inner and outer totals come from two separate queries, each filtered
                        // by a fixed side text. Each total is then compared with the same order
                        // total on its own, so only one side can trigger a warning.
                        SqlConnection conn_Isemri_Kontrol_Ic_Top = new SqlConnection();
                        conn_Isemri_Kontrol_Ic_Top.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID=" + AnaForm.DATABASEPROSESID + ";Password=" + AnaForm.DATABASEPROSESPW + "";
                        SqlCommand command_Isemri_Kontrol_Ic_Top = new SqlCommand();
                        // The text 'Küçük Cam (İç)' must match the CamTarafi value exactly as it
                        // is stored, including the Turkish dotted capital İ, or the sum stays 0.
                        command_Isemri_Kontrol_Ic_Top.CommandText = "SELECT * FROM Kesim_Uretim Where IsEmri=@p_isemri and CamTarafi = 'Küçük Cam (İç)'";
                        command_Isemri_Kontrol_Ic_Top.Parameters.AddWithValue("@p_isemri", secilen_isemri);
                        command_Isemri_Kontrol_Ic_Top.Connection = conn_Isemri_Kontrol_Ic_Top;
                        command_Isemri_Kontrol_Ic_Top.CommandType = CommandType.Text;
                        conn_Isemri_Kontrol_Ic_Top.Open();
                        SqlDataReader reader_Isemri_Kontrol_Ic_Top = command_Isemri_Kontrol_Ic_Top.ExecuteReader();
                        // Each matching row adds its column 7 value to the inner-glass total. With
                        // no rows the total stays 0, which cannot exceed a non-negative order
                        // total, so no inner warning follows.
                        while (reader_Isemri_Kontrol_Ic_Top.Read())
                        {
                            toplam_uretim_adedi = toplam_uretim_adedi + Convert.ToInt32(reader_Isemri_Kontrol_Ic_Top[7]);
                        }
                        conn_Isemri_Kontrol_Ic_Top.Close();
                        #endregion

                        #region İş emrinde Büyük Cam (Dış) olanlar ile üretim miktarı denetleme

                        SqlConnection conn_Isemri_Kontrol_Dis_Top = new SqlConnection();
                        conn_Isemri_Kontrol_Dis_Top.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID=" + AnaForm.DATABASEPROSESID + ";Password=" + AnaForm.DATABASEPROSESPW + "";
                        SqlCommand command_Isemri_Kontrol_Dis_Top = new SqlCommand();
                        // Same rule as the inner-glass sum, for the outer-glass text 'Büyük Cam
                        // (Dış)'.
                        command_Isemri_Kontrol_Dis_Top.CommandText = "SELECT * FROM Kesim_Uretim Where IsEmri=@p_isemri and CamTarafi = 'Büyük Cam (Dış)'";
                        command_Isemri_Kontrol_Dis_Top.Parameters.AddWithValue("@p_isemri", secilen_isemri);
                        command_Isemri_Kontrol_Dis_Top.Connection = conn_Isemri_Kontrol_Dis_Top;
                        command_Isemri_Kontrol_Dis_Top.CommandType = CommandType.Text;
                        conn_Isemri_Kontrol_Dis_Top.Open();
                        SqlDataReader reader_Isemri_Kontrol_Dis_Top = command_Isemri_Kontrol_Dis_Top.ExecuteReader();
                        // The outer side is summed the same way. Rows saved under other side
                        // names, such as Temper Camı or Düz Cam, add to neither total and never
                        // cause an over-production warning.
                        while (reader_Isemri_Kontrol_Dis_Top.Read())
                        {
                            toplam_uretim_adedi_dis = toplam_uretim_adedi_dis + Convert.ToInt32(reader_Isemri_Kontrol_Dis_Top[7]);
                        }
                        conn_Isemri_Kontrol_Dis_Top.Close();
                        #endregion

                        // Compares totals that were already recorded before this entry with the
                        // order total. This only warns and logs; it does not stop the save.
                        if (toplam_uretim_adedi > is_adedi_karsilastirma)
                        {
                            // Orders starting with "D" get no pop-up, but the overproduction is
                            // still written to LOGGER below.
                            if (!secilen_isemri.StartsWith("D"))
                                MessageBox.Show("Küçük Cam (İç) - Toplamda üretilmesi gerekenden fazla üretim yapıldı. Lütfen yetkililere bu durumu bildirin.\n\n" + " İş Emri adedi (Toplamda üretilmesi gereken adet) = " + is_adedi_karsilastirma.ToString() + "\n\n" + " Toplamda üretilen adet = " + toplam_uretim_adedi.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            #region DB'ye yanlış üretim bilgisi işleme
                            // The connection opens the Yonerge catalog, but the insert names
                            // [Mirotec Glass Factory].[dbo].[LOGGER] in full, so the log row lands
                            // in the factory database under the DATABASEID login.
                            SqlConnection socket = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW + "");

                            if (socket.State == ConnectionState.Open)
                                socket.Close();
                            SqlCommand SocketCommand = new SqlCommand();
                            // The two counts are put into the SQL text as integers. Only the user
                            // name goes in as a parameter.
                            SocketCommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@p_kullanici,'Küçük Cam (İç) - Toplamda üretilmesi gerekenden fazla üretim yapıldı. İş Emri adedi =  " + is_adedi_karsilastirma.ToString() + "  Toplamda üretilen adet = " + toplam_uretim_adedi.ToString() + "',convert(varchar, getdate(), 113))";
                            // A null user name is sent as an empty string, so the log row gets an
                            // empty Kullanici value rather than NULL.
                            SocketCommand.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                            SocketCommand.Connection = socket;
                            if (socket.State == ConnectionState.Closed)
                                socket.Open();
                            // No try surrounds this log insert. If the log connection or the
                            // insert fails, the exception leaves the handler here, and the entry
                            // is not saved.
                            SocketCommand.ExecuteNonQuery();
                            socket.Close();
                            #endregion
                        }

                        // Same check as above, for the outer-glass total against the same order
                        // total.
                        if (toplam_uretim_adedi_dis > is_adedi_karsilastirma)
                        {
                            // StartsWith here is case-sensitive and culture-aware, so an order
                            // beginning with a lowercase d still gets the pop-up.
                            if (!secilen_isemri.StartsWith("D"))
                                MessageBox.Show("Büyük Cam (Dış) - Toplamda üretilmesi gerekenden fazla üretim yapıldı. Lütfen yetkililere bu durumu bildirin.\n\n" + " İş Emri adedi (Toplamda üretilmesi gereken adet) = " + is_adedi_karsilastirma.ToString() + "\n\n" + " Toplamda üretilen adet = " + toplam_uretim_adedi_dis.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            #region DB'ye yanlış üretim bilgisi işleme
                            // The outer-glass log opens a connection of its own, separate from the
                            // inner-glass one above. Both are closed right after their single
                            // insert.
                            SqlConnection socket = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW + "");

                            if (socket.State == ConnectionState.Open)
                                socket.Close();
                            SqlCommand SocketCommand = new SqlCommand();
                            // Both counts are formatted by int.ToString, so only digits and
                            // possibly a minus sign enter the SQL text. The order number itself is
                            // not written into this log row, so the row does not show which order
                            // overran.
                            SocketCommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@p_kullanici,'Büyük Cam (Dış) - Toplamda üretilmesi gerekenden fazla üretim yapıldı. İş Emri adedi =  " + is_adedi_karsilastirma.ToString() + "  Toplamda üretilen adet = " + toplam_uretim_adedi_dis.ToString() + "',convert(varchar, getdate(), 113))";
                            // convert(varchar, getdate(), 113) stores the database server's
                            // current time as text in SQL Server style 113: day, month
                            // abbreviation, year, then 24-hour time with milliseconds. The time
                            // comes from the server clock, not from this PC.
                            SocketCommand.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                            SocketCommand.Connection = socket;
                            if (socket.State == ConnectionState.Closed)
                                socket.Open();
                            SocketCommand.ExecuteNonQuery();
                            socket.Close();
                            #endregion
                        }

                        // Every write below is skipped when the per-entry quantity check failed.
                        if (hata_sayisi != true)
                        {
                            // GlassConn is shared across loop passes. If the previous row's last
                            // step threw after opening it, it is still open here. Closing it first
                            // lets the Kesim_Uretim step call Open without the
                            // InvalidOperationException that opening an already open connection
                            // raises.
                            if (GlassConn.State == ConnectionState.Open)
                                GlassConn.Close();

                            // The flag turns true right after the insert returns, before the
                            // success message and the log. A failure in those later lines still
                            // enters the catch and shows the exception, but the stock, edging and
                            // order-decrease steps still run for this row.
                            bool uretimEklendi = false;
                            #region Kesim_Uretim'e veri ekleme

                            try
                            {

                                double uretim_miktari;
                                double fire_miktari;

                                // An empty fire count, or a single space, counts as 0 m² of fire.
                                // Any other text that is not a number throws, and the catch below
                                // logs the failure.
                                if (fireadedi.Text == "" || fireadedi.Text == " ")
                                    fire_miktari = 0;
                                else
                                    fire_miktari = Convert.ToDouble(fireadedi.Text);

                                // The box is set to "0" as well as the variable, because @p_uretim
                                // later sends the raw text to the stock, edging and order updates.
                                if (uretimadedi.Text == "" || uretimadedi.Text == " ")
                                {
                                    uretimadedi.Text = "0";
                                    uretim_miktari = 0;
                                }
                                else
                                    uretim_miktari = Convert.ToDouble(uretimadedi.Text);
                                DateTime date = DateTime.Now;

                                SqlCommand glassCommand = new SqlCommand();

                                // The glass side is worked out from the stock code, and m² comes
                                // from CamOzellikleri width × height / 1,000,000. For example,
                                // 1000 × 500 mm gives 0.5 m² per piece, and 10 pieces give
                                // UretimM2 = 5. A code containing TC or DC replaces a BT or KT
                                // result, because that second if-chain runs after the first. When
                                // the side is not matched, @m2bul stays NULL and both m² columns
                                // are stored as NULL.
                                glassCommand.CommandText = "declare @isemriara nvarchar(MAX) set @isemriara = @p_isemri declare @urunkodu nvarchar(MAX) set @urunkodu = (Select top 1 UrunKodu From IsEmri Where Isemri=@isemriara) declare @stokkodu nvarchar(50) set @stokkodu = @p_stokkodu declare @camtarafibul nvarchar(50) declare @camtarafi nvarchar(MAX)declare @m2bul float declare @cam_en float declare @cam_boy float if(@stokkodu LIKE '%BT' or @stokkodu LIKE '%BT%') begin set @camtarafibul='Büyük Cam (Dış)' end else if(@stokkodu LIKE '%KT' or @stokkodu LIKE '%KT%') begin set @camtarafibul='Küçük Cam (iç)' end if(@stokkodu LIKE '%TC' or @stokkodu LIKE '%TC%') begin set @camtarafibul='Temper Camı' end else if(@stokkodu LIKE '%DC' or @stokkodu LIKE '%DC%') begin set @camtarafibul='Düz Cam' end else if(@stokkodu is null) begin set @camtarafibul='Bulunamadı!' end set @camtarafi = @camtarafibul if(@camtarafi='Küçük Cam (İç)') begin set @cam_en = (Select IcCam_En From CamOzellikleri Where CamKodu=@urunkodu) set @cam_boy = (Select IcCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) set @m2bul = @cam_en*@cam_boy/1000000 end if(@camtarafi='Büyük Cam (Dış)' or @camtarafi='Temper Camı' or @camtarafi='Düz Cam') begin set @cam_en = (Select DisCam_En From CamOzellikleri Where CamKodu=@urunkodu) set @cam_boy = (Select DisCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) set @m2bul = @cam_en*@cam_boy/1000000 end declare @toplamuretimm2 float set @toplamuretimm2 = @m2bul*@p_uretim_miktari declare @toplamfirem2 float set @toplamfirem2 = @m2bul*@p_fire_miktari INSERT INTO Kesim_Uretim (Tarih, IsEmri, UrunKodu,LotNO, Plaka_Adedi, Uretim_Adedi, Fire_Adedi, Fire_Kodu, UretimM2, FireM2,Kullanici,CamTarafi) VALUES (convert(varchar, getdate(), 113)" + ",@p_isemri,@p_urunkodu, @p_lotno, @p_plaka, @p_uretim, @p_fire, @p_firekodu,@toplamuretimm2, @toplamfirem2" + ",@p_kullanici,@camtarafi)";
                                // The order number feeds both the IsEmri product lookup, which
                                // picks the pane size for m², and the IsEmri column of the new
                                // row.
                                glassCommand.Parameters.AddWithValue("@p_isemri", secilen_isemri);
                                // The stock code is sent only so the script can work out the glass
                                // side. Kesim_Uretim has no column for it.
                                glassCommand.Parameters.AddWithValue("@p_stokkodu", secilen_stokkodu);
                                // @p_urunkodu is the grid's product code, and that is what is
                                // stored. The @urunkodu looked up from IsEmri is used only for the
                                // m² lookup.
                                glassCommand.Parameters.AddWithValue("@p_urunkodu", secilen_urunkodu);
                                glassCommand.Parameters.AddWithValue("@p_uretim_miktari", uretim_miktari);
                                // The fire count scales the same per-piece area into FireM2. With
                                // 0.5 m² per piece, 2 fire pieces give 1 m². A blank fire box is
                                // parsed as 0 and gives 0 m² rather than NULL, as long as the size
                                // was found.
                                glassCommand.Parameters.AddWithValue("@p_fire_miktari", fire_miktari);
                                // LotNO is not among the boxes cleared after a save. The same lot
                                // number is sent again with later entries until the user changes
                                // it.
                                glassCommand.Parameters.AddWithValue("@p_lotno", LotNO.Text);
                                // Plaka_Adedi receives the text exactly as typed. This handler
                                // never checks or parses it, so any conversion happens in the
                                // database when the row is inserted.
                                glassCommand.Parameters.AddWithValue("@p_plaka", plakaadedi.Text);
                                // Plaka, production and fire counts go in as the raw text, while
                                // the m² products use the parsed doubles above.
                                glassCommand.Parameters.AddWithValue("@p_uretim", uretimadedi.Text);
                                // The fire text goes in unparsed. A blank box sends empty text to
                                // Fire_Adedi, while FireM2 is computed from the parsed 0.
                                glassCommand.Parameters.AddWithValue("@p_fire", fireadedi.Text);
                                // The fire code is sent as typed. The automatic branch does not
                                // require fire count and fire code to be given together, as the
                                // manual check does.
                                glassCommand.Parameters.AddWithValue("@p_firekodu", firekodu.Text);
                                // The same user name, or an empty string when it is null, is
                                // written to every table this handler touches.
                                glassCommand.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                                glassCommand.Connection = GlassConn;
                                // The connection was closed just above, so this Open never meets
                                // an already open connection.
                                GlassConn.Open();
                                //şimdi işlem
                                glassCommand.ExecuteNonQuery();
                                uretimEklendi = true;
                                GlassConn.Close();
                                // This confirmation appears once for every saved row, so selecting
                                // five rows shows five message boxes in turn.
                                MessageBox.Show("Veri Tabloya Otomatik Eklendi.");

                                #region DB'ye Loglayıcı kodları

                                // The success log is inside the try, so if the log insert fails,
                                // the failure message and the failure log also appear even though
                                // the cutting record was saved.
                                SqlConnection socket = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW + "");

                                if (socket.State == ConnectionState.Open)
                                    socket.Close();
                                SqlCommand SocketCommand = new SqlCommand();
                                // The description is built in SQL by adding the order number
                                // parameter to fixed text. For example, an order X yields
                                // 'Kesim_Uretime veri girişi yapıldı. İş Emri=X ' with a trailing
                                // space.
                                SocketCommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@p_kullanici,'Kesim_Uretime veri girişi yapıldı. İş Emri=' + @p_isemri + ' ',convert(varchar, getdate(), 113))";
                                SocketCommand.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                                SocketCommand.Parameters.AddWithValue("@p_isemri", secilen_isemri);
                                SocketCommand.Connection = socket;
                                if (socket.State == ConnectionState.Closed)
                                    socket.Open();
                                SocketCommand.ExecuteNonQuery();
                                socket.Close();
                                #endregion

                            }
                            catch (Exception hata)
                            {
                                // Shows the full exception text. When the cutting record was not
                                // saved, the steps that follow are skipped for this row, so stock
                                // and order amounts do not change.
                                MessageBox.Show(hata.ToString());

                                #region DB'ye Loglayıcı kodları

                                // The failure log carries no order number, so several failed rows
                                // in one save leave identical entries that differ only in time.
                                // The catch has no inner try, so if this log insert also fails,
                                // its exception leaves the handler and the remaining rows are not
                                // processed.
                                SqlConnection socket = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW + "");

                                if (socket.State == ConnectionState.Open)
                                    socket.Close();
                                SqlCommand SocketCommand = new SqlCommand();
                                SocketCommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@p_kullanici,'Kesim_Uretime veri eklerken sorun oluştu.',convert(varchar, getdate(), 113))";
                                SocketCommand.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                                SocketCommand.Connection = socket;
                                if (socket.State == ConnectionState.Closed)
                                    socket.Open();
                                SocketCommand.ExecuteNonQuery();
                                socket.Close();
                                #endregion
                            }
                            #endregion
                            // A failed cutting insert sends the loop straight to the next selected
                            // row, so the remaining rows are still tried. The inputs are cleared
                            // only once, after the loop.
                            if (!uretimEklendi) { GlassConn.Close(); continue; }

                            #region Kesim_İşEmri tablosundaki var olan miktarın düzenlenmesi

                            // The stock, edging and order steps each open GlassConn only if it is
                            // closed, because the step before may have failed after opening it.
                            if (GlassConn.State == ConnectionState.Closed)
                                GlassConn.Open();

                            #region Kesim_Stok'a veri ekleme
                            try
                            {
                                DateTime date = DateTime.Now;
                                SqlCommand glassCmdKsIsEmriSh = new SqlCommand();
                                // Kesim_Stok keeps one row per work order and glass side. There
                                // are three cases: no row for the order inserts a row without
                                // UrunKodu; the order exists but this side does not inserts a row
                                // with UrunKodu; both exist adds to Adet. @adett is an int, so
                                // production text such as "2.5" fails to convert and the step goes
                                // to its catch.
                                glassCmdKsIsEmriSh.CommandText = "declare @isemri nvarchar(30) set @isemri=@p_isemri declare @adett int set @adett=@p_uretim declare @egervarsa nvarchar(30) set @egervarsa=(Select top 1 IsEmri from Kesim_Stok WHERE IsEmri=@isemri) declare @stokkodu nvarchar(50) set @stokkodu = @p_stokkodu declare @camtarafibul nvarchar(50) declare @camtarafi nvarchar(50) if(@stokkodu LIKE '%BT' or @stokkodu LIKE '%BT%') begin set @camtarafibul='Büyük Cam (Dış)' end if(@stokkodu LIKE '%KT' or @stokkodu LIKE '%KT%') begin set @camtarafibul='Küçük Cam (İç)' end if(@stokkodu LIKE '%TC' or @stokkodu LIKE '%TC%') begin set @camtarafibul='Temper Camı' end if(@stokkodu LIKE '%DC' or @stokkodu LIKE '%DC%') begin set @camtarafibul='Düz Cam' end if(@stokkodu is null) begin set @camtarafibul='Bulunamadı!' end set @camtarafi = @camtarafibul declare @burdavarmi nvarchar(50) set @burdavarmi = (Select top 1 CamTarafi From Kesim_Stok Where IsEmri=@isemri and CamTarafi=@camtarafi) IF(@egervarsa is null) begin INSERT INTO Kesim_Stok (Kullanici, Tarih, IsEmri, Adet,CamTarafi) VALUES (@p_kullanici ,convert(varchar, getdate(), 113),@isemri,@adett,@camtarafi) end IF(@egervarsa=@isemri and @burdavarmi is null) begin INSERT INTO Kesim_Stok (Kullanici, Tarih, IsEmri, UrunKodu, Adet,CamTarafi) VALUES (@p_kullanici ,convert(varchar, getdate(), 113),@isemri, @p_urunkodu, @adett,@camtarafi) end IF(@egervarsa=@isemri and @burdavarmi is not null) begin UPDATE Kesim_Stok SET Adet=(Adet+@adett) where IsEmri=@isemri and CamTarafi=@camtarafi end";
                                // Unlike the Kesim_Uretim script, the four side tests here are
                                // separate ifs, so the last matching pair wins: a code containing
                                // both KT and DC is counted as Düz Cam. A code with none of the
                                // pairs leaves the side NULL. A NULL side never matches the
                                // lookup, so each such entry inserts a new stock row.
                                glassCmdKsIsEmriSh.Parameters.AddWithValue("@p_isemri", secilen_isemri);
                                // A blank box was already replaced by "0" during the Kesim_Uretim
                                // step, so this sends "0" rather than an empty string, and the
                                // stock row gains 0.
                                glassCmdKsIsEmriSh.Parameters.AddWithValue("@p_uretim", uretimadedi.Text);
                                // The stock code only selects the side. Kesim_Stok itself stores
                                // no stock code, so two codes that map to the same side add into
                                // one row.
                                glassCmdKsIsEmriSh.Parameters.AddWithValue("@p_stokkodu", secilen_stokkodu);
                                glassCmdKsIsEmriSh.Parameters.AddWithValue("@p_urunkodu", secilen_urunkodu);
                                glassCmdKsIsEmriSh.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                                // The stock script runs on GlassConn, which was opened just before
                                // this try. That Open sits outside the try, so a failure to open
                                // would leave the handler rather than show the stock warning.
                                glassCmdKsIsEmriSh.Connection = GlassConn;
                                //şimdi işlem
                                glassCmdKsIsEmriSh.ExecuteNonQuery();
                                // The connection is closed before the log step, and the Monitor
                                // insert further down opens it again.
                                GlassConn.Close();

                                #region DB'ye Loglayıcı kodları

                                // This success log sits inside the stock try. If it fails, the
                                // stock error message and failure log appear even though
                                // Kesim_Stok was already changed, and the Monitor line below is
                                // skipped.
                                SqlConnection socket = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW + "");

                                if (socket.State == ConnectionState.Open)
                                    socket.Close();
                                SqlCommand SocketCommand = new SqlCommand();
                                SocketCommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@p_kullanici,'Kesim_Stoka veri eklendi. İş Emri = ' + @p_isemri,convert(varchar, getdate(), 113))";
                                SocketCommand.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                                SocketCommand.Parameters.AddWithValue("@p_isemri", secilen_isemri);
                                SocketCommand.Connection = socket;
                                if (socket.State == ConnectionState.Closed)
                                    socket.Open();
                                SocketCommand.ExecuteNonQuery();
                                socket.Close();
                                #endregion

                                // GlassConn is reopened because the stock step closed it. The
                                // Monitor insert runs on the factory catalog through GlassConn,
                                // not on the log connection.
                                if (GlassConn.State == ConnectionState.Closed)
                                    GlassConn.Open();
                                // The Monitor line is best effort. Errors from it are ignored, so
                                // they do not trigger the stock failure message.
                                try//log
                                {
                                    // The Monitor row records the order, product, production and
                                    // fire texts as one string. In this branch the product is the
                                    // grid's product code.
                                    SqlCommand cmdsocket = new SqlCommand();
                                    // The line is built as Kesim (user) - order / product /
                                    // production / fire. A NULL in any part makes the whole value
                                    // NULL under the default concatenation setting.
                                    cmdsocket.CommandText = "INSERT INTO Monitor(Monitor) Values('Kesim (' + @p_kullanici + ') - ' + @p_isemri + ' / ' + @p_urunkodu + ' / Üretim ad. : ' + @p_uretim + ' / Fire ad. : ' + @p_fire)";
                                    cmdsocket.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                                    cmdsocket.Parameters.AddWithValue("@p_isemri", secilen_isemri);
                                    cmdsocket.Parameters.AddWithValue("@p_urunkodu", secilen_urunkodu);
                                    cmdsocket.Parameters.AddWithValue("@p_uretim", uretimadedi.Text);
                                    cmdsocket.Parameters.AddWithValue("@p_fire", fireadedi.Text);
                                    cmdsocket.Connection = GlassConn;
                                    // Every parameter here is a non-null string: the user name
                                    // falls back to empty, Convert.ToString never returns null,
                                    // and the text boxes return empty text. The concatenation
                                    // therefore yields a value even for blank inputs.
                                    cmdsocket.ExecuteNonQuery();
                                    // If the Monitor insert throws, this Close is skipped and
                                    // GlassConn stays open into the edging step. That step's open
                                    // check then leaves it as it is and uses it.
                                    GlassConn.Close();
                                }
                                catch { }

                            }
                            catch (Exception)
                            {
                                // This warning names no row or order. In a multi-row save it can
                                // appear for some rows and not others, while the cutting record
                                // for each of those rows stays saved.
                                MessageBox.Show("Veri eklenirken sürdürülen Stok ekleme/güncelleme işleminde hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                #region DB'ye Loglayıcı kodları

                                SqlConnection socket = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW + "");

                                if (socket.State == ConnectionState.Open)
                                    socket.Close();
                                SqlCommand SocketCommand = new SqlCommand();
                                SocketCommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@p_kullanici,'Kesim_Stoka veri eklenirken/güncellenirken sorun oluştu.',convert(varchar, getdate(), 113))";
                                SocketCommand.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                                SocketCommand.Connection = socket;
                                if (socket.State == ConnectionState.Closed)
                                    socket.Open();
                                SocketCommand.ExecuteNonQuery();
                                socket.Close();
                                #endregion
                            }
                            #endregion

                            if (GlassConn.State == ConnectionState.Closed)
                                GlassConn.Open();

                            #region Rodaj_Yapilacaklar'a veri ekleme
                            // Any exception in the edging step is swallowed with no message and no
                            // log, including a failed int conversion of the production text. The
                            // order-decrease step still runs.
                            try
                            {
                                DateTime date = DateTime.Now;
                                SqlCommand glassCmdKsIsEmriRod = new SqlCommand();
                                // Same three cases as Kesim_Stok, keyed by order and glass side.
                                // Oncelik is copied from the Kesim_IsEmri row with this exact
                                // stock code. Here @camtarafi stays NULL when no code matches, and
                                // a NULL side never matches the lookup, so every such entry
                                // inserts a new row.
                                glassCmdKsIsEmriRod.CommandText = "declare @adet int set @adet=@p_uretim declare @isemri nvarchar(50) set @isemri = @p_isemri declare @varmi nvarchar(50) set @varmi = (Select top 1 IsEmri From Rodaj_Yapilacaklar Where IsEmri=@isemri) declare @camtarafi nvarchar(50) declare @stokkodu nvarchar(50) set @stokkodu=@p_stokkodu if(@stokkodu LIKE '%BT' or @stokkodu LIKE '%BT%') begin set @camtarafi = 'Büyük Cam (Dış)' end if(@stokkodu LIKE '%KT' or @stokkodu LIKE '%KT%') begin set @camtarafi = 'Küçük Cam (İç)' end if(@stokkodu LIKE '%TC' or @stokkodu LIKE '%TC%') begin set @camtarafi = 'Temper Camı' end if(@stokkodu LIKE '%DC' or @stokkodu LIKE '%DC%') begin set @camtarafi = 'Düz Cam' end declare @camtarafibul nvarchar(50) set @camtarafibul = (Select top 1 CamTarafi From Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi) declare @stokkoduT nvarchar(50) set @stokkoduT = (Select top 1 Oncelik From Kesim_IsEmri Where Stok_Kodu=@stokkodu and IsEmri=@isemri) if(@varmi is null) begin INSERT INTO Rodaj_Yapilacaklar(Kullanici, Tarih, Oncelik ,IsEmri, UrunKodu, Adet, CamTarafi) VALUES (@p_kullanici,convert(varchar, getdate(), 113),@stokkoduT, @isemri,@p_urunkodu,@adet,@camtarafi) end if(@varmi is not null and @camtarafibul is null) begin INSERT INTO Rodaj_Yapilacaklar(Kullanici, Tarih, Oncelik ,IsEmri, UrunKodu, Adet, CamTarafi) VALUES (@p_kullanici,convert(varchar, getdate(), 113),@stokkoduT,@isemri ,@p_urunkodu,@adet,@camtarafi) end if(@varmi is not null and @camtarafibul is not null) begin UPDATE Rodaj_Yapilacaklar SET Adet=(Adet + @adet) Where IsEmri=@isemri and CamTarafi=@camtarafi end";
                                // Production is sent as text into an int variable, so SQL Server
                                // does the conversion. Text such as 2.5 makes the whole script
                                // fail inside this silent try.
                                glassCmdKsIsEmriRod.Parameters.AddWithValue("@p_uretim", uretimadedi.Text);
                                glassCmdKsIsEmriRod.Parameters.AddWithValue("@p_isemri", secilen_isemri);
                                // The stock code decides the side and also picks the Kesim_IsEmri
                                // row whose Oncelik is copied, so both depend on the exact grid
                                // value.
                                glassCmdKsIsEmriRod.Parameters.AddWithValue("@p_stokkodu", secilen_stokkodu);
                                // The grid's product code is stored in every edging row this
                                // script inserts, whether it is the first row of the order or a
                                // new side.
                                glassCmdKsIsEmriRod.Parameters.AddWithValue("@p_urunkodu", secilen_urunkodu);
                                glassCmdKsIsEmriRod.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                                glassCmdKsIsEmriRod.Connection = GlassConn;
                                //şimdi işlem
                                glassCmdKsIsEmriRod.ExecuteNonQuery();
                                GlassConn.Close();
                            }
                            catch (Exception)
                            {
                            }
                            #endregion

                            if (GlassConn.State == ConnectionState.Closed)
                                GlassConn.Open();

                            #region Kesim_IsEmri'den miktarı düşür
                            // As with edging, failures here are silent: no message and no log. The
                            // cutting, stock and edging rows already written for this entry are
                            // not undone.
                            try
                            {
                                DateTime date = DateTime.Now;

                                SqlCommand glassCmdKsIsEmri = new SqlCommand();
                                // @adetvarmi is the larger Siparis_Miktari of the first two
                                // Kesim_IsEmri rows for the order, with a missing row counted as
                                // 0. For example, 40 and 25 give 40; a single row of 12 gives 12.
                                glassCmdKsIsEmri.CommandText = "declare @isemri nvarchar(50) set @isemri=@p_isemri declare @adet int set @adet=@p_uretim declare @varmi nvarchar(50) set @varmi=(Select top 1 IsEmri from Kesim_IsEmri Where IsEmri=@isemri) declare @stokkodu nvarchar(50) set @stokkodu = @p_stokkodu declare @adetv1 int set @adetv1 = (Select Siparis_Miktari From (Select ROW_NUMBER() OVER(partition by IsEmri Order by IsEmri ASC) indexer, Siparis_Miktari,IsEmri From Kesim_IsEmri) Kesim_IsEmri Where Kesim_IsEmri.IsEmri=@isemri and Kesim_IsEmri.indexer=1) if(@adetv1 is null) begin set @adetv1=0 end declare @adetv2 int set @adetv2 = (Select Siparis_Miktari From (Select ROW_NUMBER() OVER(partition by IsEmri Order by IsEmri ASC) indexer, Siparis_Miktari,IsEmri From Kesim_IsEmri) Kesim_IsEmri Where Kesim_IsEmri.IsEmri=@isemri and Kesim_IsEmri.indexer=2) if(@adetv2 is null) begin set @adetv2=0 end declare @adetvarmi int if(@adetv1>@adetv2) begin set @adetvarmi=@adetv1 end if(@adetv2>@adetv1) begin set @adetvarmi=@adetv2 end if(@adetv1=@adetv2) begin set @adetvarmi=@adetv1 end declare @print nvarchar(50) set @print='Sipariş Miktarından fazla bir miktar girdiniz!' declare @duzcammi nvarchar(50) set @duzcammi = (Select top 1 Stok_Kodu From Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu LIKE '%DC') declare @renkA nvarchar(50) set @renkA=(Select top 2 Renk From (Select ROW_NUMBER() OVER(partition by IsEmri Order by IsEmri ASC) indexer, Renk,IsEmri From Kesim_IsEmri) Kesim_IsEmri Where Kesim_IsEmri.IsEmri=@isemri and Kesim_IsEmri.indexer=1) if(@renkA is null) begin set @renkA='Bos' end declare @renkB nvarchar(50) set @renkB=(Select top 2 Renk From (Select ROW_NUMBER() OVER(partition by IsEmri Order by IsEmri ASC) indexer, Renk,IsEmri From Kesim_IsEmri) Kesim_IsEmri Where Kesim_IsEmri.IsEmri=@isemri and Kesim_IsEmri.indexer=2) if(@renkB is null) begin set @renkB='Bos' end declare @kalinlikA nvarchar(50) set @kalinlikA=(Select top 2 Kalinlik From (Select ROW_NUMBER() OVER(partition by IsEmri Order by IsEmri ASC) indexer, Kalinlik,IsEmri From Kesim_IsEmri) Kesim_IsEmri Where Kesim_IsEmri.IsEmri=@isemri and Kesim_IsEmri.indexer=1) if(@kalinlikA is null) begin set @kalinlikA='Bos' end declare @kalinlikB nvarchar(50) set @kalinlikB=(Select top 2 Kalinlik From (Select ROW_NUMBER() OVER(partition by IsEmri Order by IsEmri ASC) indexer, Kalinlik,IsEmri From Kesim_IsEmri) Kesim_IsEmri Where Kesim_IsEmri.IsEmri=@isemri and Kesim_IsEmri.indexer=2) if(@kalinlikB is null) begin set @kalinlikB='Bos' end declare @sondurumadetvarmi int declare @secilirenk nvarchar(50) set @secilirenk = @p_renk declare @secilikalinlik nvarchar(50) set @secilikalinlik = @p_kalinlik if(@duzcammi is not null) begin if(@renkA=@renkB and @kalinlikA=@kalinlikB) begin if(@varmi is not null and @adetvarmi>0 and @adet!>@adetvarmi) begin UPDATE Kesim_IsEmri SET Siparis_Miktari=(Siparis_Miktari-@adet) WHERE IsEmri=@isemri and Stok_Kodu=@stokkodu end if(@varmi is not null and @adetvarmi<1 and @adetvarmi>-1) begin DELETE FROM Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu=@stokkodu end if(@varmi is not null and @adetvarmi<0) begin print @print UPDATE Kesim_IsEmri SET Siparis_Miktari=(Siparis_Miktari+@adet) WHERE IsEmri=@isemri and Stok_Kodu=@stokkodu end set @sondurumadetvarmi=(Select top 1 Siparis_Miktari From Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu=@stokkodu) if(@varmi is not null and @sondurumadetvarmi<=0) begin DELETE FROM Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu=@stokkodu end end else if (@renkA!=@renkB or @kalinlikA!=@kalinlikB) begin if(@varmi is not null and @adetvarmi>0 and @adet!>@adetvarmi) begin UPDATE Kesim_IsEmri SET Siparis_Miktari=(Siparis_Miktari-@adet) WHERE IsEmri=@isemri and Stok_Kodu=@stokkodu and Renk=@secilirenk and Kalinlik=@secilikalinlik end if(@varmi is not null and @adetvarmi<1 and @adetvarmi>-1) begin DELETE FROM Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu=@stokkodu and Renk=@secilirenk and Kalinlik=@secilikalinlik end if(@varmi is not null and @adetvarmi<0) begin print @print UPDATE Kesim_IsEmri SET Siparis_Miktari=(Siparis_Miktari+@adet) WHERE IsEmri=@isemri and Stok_Kodu=@stokkodu and Renk=@secilirenk and Kalinlik=@secilikalinlik end set @sondurumadetvarmi=(Select top 1 Siparis_Miktari From Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu=@stokkodu) if(@varmi is not null and @sondurumadetvarmi<=0) begin DELETE FROM Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu=@stokkodu and Renk=@secilirenk and Kalinlik=@secilikalinlik end end end else if (@duzcammi is null) begin if(@varmi is not null and @adetvarmi>0 and @adet!>@adetvarmi) begin UPDATE Kesim_IsEmri SET Siparis_Miktari=(Siparis_Miktari-@adet) WHERE IsEmri=@isemri and Stok_Kodu=@stokkodu end if(@varmi is not null and @adetvarmi<1 and @adetvarmi>-1) begin DELETE FROM Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu=@stokkodu end if(@varmi is not null and @adetvarmi<0) begin print @print UPDATE Kesim_IsEmri SET Siparis_Miktari=(Siparis_Miktari+@adet) WHERE IsEmri=@isemri and Stok_Kodu=@stokkodu end set @sondurumadetvarmi=(Select top 1 Siparis_Miktari From Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu=@stokkodu) if(@varmi is not null and @sondurumadetvarmi<=0) begin DELETE FROM Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu=@stokkodu end end";
                                // The script handles three states of @adetvarmi. Above 0, with an
                                // entry not above it, it subtracts the entry. Exactly 0 deletes
                                // the row. Below 0 adds the entry back. Afterwards, a row left at
                                // 0 or less is deleted. For example, a single row of 40 with an
                                // entry of 15 leaves 25. An entry of 40 leaves 0, and the final
                                // check deletes the row. An entry above @adetvarmi leaves the row
                                // unchanged.
                                glassCmdKsIsEmri.Parameters.AddWithValue("@p_isemri", secilen_isemri);
                                // The production text is converted to int inside the script. It is
                                // the same text the earlier steps sent, "0" when the box was
                                // blank, which subtracts nothing.
                                glassCmdKsIsEmri.Parameters.AddWithValue("@p_uretim", uretimadedi.Text);
                                // Rows are matched by this exact stock code from the grid. Only
                                // lines of the order carrying that code are decreased or deleted,
                                // not the order's other sides.
                                glassCmdKsIsEmri.Parameters.AddWithValue("@p_stokkodu", secilen_stokkodu);
                                // Colour and thickness come from the grid cells, and are used only
                                // by the Düz Cam colour/thickness branch above.
                                glassCmdKsIsEmri.Parameters.AddWithValue("@p_renk", secilen_renk);
                                // @duzcammi looks for a stock code ending in DC anywhere in the
                                // order, not only in the selected row, so any entry for such an
                                // order follows the Düz Cam rules. When the first two rows share
                                // colour and thickness, the update matches on order and stock code
                                // only. Otherwise it also requires Renk and Kalinlik to equal the
                                // grid values. An order with one row gets 'Bos' for the absent
                                // second row, so for a Düz Cam order the pair differs and the
                                // colour and thickness filter applies.
                                glassCmdKsIsEmri.Parameters.AddWithValue("@p_kalinlik", secilen_kalinlik);
                                // GlassConn has no InfoMessage handler attached, so the script's
                                // print of @print reaches nobody. In the negative case the entry
                                // is added back without any message to the user.
                                glassCmdKsIsEmri.Connection = GlassConn;
                                //şimdi işlem
                                glassCmdKsIsEmri.ExecuteNonQuery();
                                GlassConn.Close();
                            }
                            catch (Exception)
                            {
                            }
                            #endregion

                            #endregion
                        }
                        else
                        {
                            // Setting the flag here has no effect on this pass, because it is
                            // declared again for every selected row.
                            hata_sayisi = false;
                        }
                    }
                }
                // Once, after every selected row, whether the last was saved or refused.
                #region Text kısımların temizlenmesi
                // The inputs are cleared after all four writes because each write
                // reads them. Clearing earlier would send empty counts to the later
                // steps.
                uretimadedi.Text = null;
                // Setting Text to null on these controls leaves an empty string, which the
                // manual-entry checks then treat as blank.
                fireadedi.Text = null;
                firekodu.Text = null;
                plakaadedi.Text = null;
                // Camtarafi and isemri are cleared here as well. This also removes anything typed
                // there before the automatic save, whether or not a row was selected.
                Camtarafi.Text = null;
                isemri.Text = null;
                // Focus returns to the order box for the next entry. LotNO, textBox1, textBox2 and
                // the isemriyok box keep their values.
                isemri.Focus();
                #endregion

                #region DataGridView'leri Yenileme (Otomatik)

                #region Kesim_Uretim
                // Shows today's cutting records only, from midnight up to midnight
                // tomorrow, newest ID first. The RIGHT JOIN keeps records whose order
                // is missing from IsEmri, with an empty UrunKodu. Fill opens and
                // closes GlassConn itself when it is closed.
                SqlDataAdapter myDataAdapterd = new SqlDataAdapter("SELECT Kesim_Uretim.Kullanici,Kesim_Uretim.ID,Kesim_Uretim.Tarih,Kesim_Uretim.IsEmri, IsEmri.UrunKodu, Kesim_Uretim.CamTarafi,Kesim_Uretim.LotNO,Kesim_Uretim.Plaka_Adedi,Kesim_Uretim.Uretim_Adedi,Kesim_Uretim.Fire_Adedi,Kesim_Uretim.Fire_Kodu,Kesim_Uretim.UretimM2,Kesim_Uretim.FireM2 FROM IsEmri RIGHT JOIN Kesim_Uretim ON IsEmri.IsEmri = Kesim_Uretim.IsEmri WHERE Kesim_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Kesim_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", GlassConn);
                // A new DataSet is built on every save. Each refresh replaces the grid's data
                // source rather than merging rows into the old one.
                DataSet myDataSetd = new DataSet();
                myDataAdapterd.Fill(myDataSetd, "Kesim_Uretim");
                // Binding to the new table replaces the grid's rows. Column names used below, such
                // as Fire_Adedi, come from this query's select list.
                dataGridView1.DataSource = myDataSetd.Tables["Kesim_Uretim"];
                GlassConn.Close();

                // Stops one short of the row count, so the last grid row gets no
                // style.
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {
                    // DoEvents lets the form repaint during long loops, but it also
                    // lets other clicks run while this handler is still working.
                    Application.DoEvents();

                    // A new default style is built for every row and only its back colour is ever
                    // set, so fonts and other settings stay at the grid's defaults.
                    DataGridViewCellStyle styleT = new DataGridViewCellStyle();

                    // Rows with at least one fire piece are shown red. A DBNull fire
                    // value converts to 0 and stays uncoloured.
                    if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                    {
                        // Fire_Adedi is looked up by column name. Renaming that column in the
                        // query makes the cell lookup throw, and so does a value that
                        // Convert.ToInt32 cannot read as a whole number.
                        styleT.BackColor = Color.Red;

                    }

                    dataGridView1.Rows[i].DefaultCellStyle = styleT;
                }
                #endregion

                #region Kesim_Stok
                // Unlike the cutting grid, the stock grid has no date filter and no ORDER BY. It
                // lists every Kesim_Stok row in whatever order the server returns.
                SqlDataAdapter myDataAdapterS = new SqlDataAdapter("SELECT Kesim_Stok.Kullanici,Kesim_Stok.Tarih,Kesim_Stok.IsEmri,IsEmri.UrunKodu,Kesim_Stok.CamTarafi,Kesim_Stok.Adet FROM IsEmri RIGHT JOIN Kesim_Stok ON IsEmri.IsEmri = Kesim_Stok.IsEmri", GlassConn);
                DataSet myDataSetS = new DataSet();
                // Opening the connection before Fill makes Fill leave it open afterwards, which is
                // why the Close follows directly.
                GlassConn.Open();
                myDataAdapterS.Fill(myDataSetS, "Kesim_Stok");
                dataGridView4.DataSource = myDataSetS.Tables["Kesim_Stok"];
                GlassConn.Close();
                #endregion

                #region Kesim_IsEmri
                // Sorted by Oncelik as text, so "10" sorts before "2".
                SqlDataAdapter myDataAdapterIs = new SqlDataAdapter("SELECT * From Kesim_IsEmri ORDER BY Oncelik ASC", GlassConn);
                DataSet myDataSetIs = new DataSet();
                GlassConn.Open();
                myDataAdapterIs.Fill(myDataSetIs, "Kesim_IsEmri");
                // This query is SELECT *, so the cell positions that the automatic branch reads
                // from the selected rows follow the Kesim_IsEmri table's own column order.
                dataGridView5.DataSource = myDataSetIs.Tables["Kesim_IsEmri"];
                GlassConn.Close();

                // Oncelik is read with Convert.ToString, so a DBNull priority becomes an empty
                // string and matches none of the colour rules.
                for (int g = 0; g < dataGridView5.Rows.Count - 1; g++)
                {

                    Application.DoEvents();

                    DataGridViewCellStyle style7P = new DataGridViewCellStyle();


                    // The priority colours are tested in order: text starting with "1"
                    // is orange, then "2" is yellow, then anything ending in "l" is
                    // red. A value matching more than one rule takes the first.
                    if (Convert.ToString(dataGridView5.Rows[g].Cells["Oncelik"].Value).StartsWith("1"))
                    {
                        style7P.BackColor = Color.Orange;
                    }
                    else if (Convert.ToString(dataGridView5.Rows[g].Cells["Oncelik"].Value).StartsWith("2"))
                    {
                        style7P.BackColor = Color.Yellow;
                    }
                    else if (Convert.ToString(dataGridView5.Rows[g].Cells["Oncelik"].Value).EndsWith("l"))
                    {
                        style7P.BackColor = Color.Red;
                    }

                    // Rows matching no rule still get the new style, whose back colour is left
                    // unset, so they show the grid's default colours.
                    dataGridView5.Rows[g].DefaultCellStyle = style7P;
                }
                #endregion

                #endregion
            }
            else if (elilegiris.Checked)
            {
                // Manual entry needs an order longer than two characters and a glass side. Fire
                // count and fire code must be given together or left out together.
                if (isemri.TextLength <= 2 || Camtarafi.Text == "" || (fireadedi.TextLength > 0 && firekodu.Text == "") || (fireadedi.TextLength == 0 && firekodu.Text != ""))
                {
                    // TextLength counts characters, so an order of two characters is refused while
                    // three pass. The fire rule refuses a count of 3 with no code, and a code with
                    // no count. A side made only of spaces is not treated as blank.
                    MessageBox.Show("Lütfen tabloya girilmesi gereken verileri boş bırakmayınız.", "Veri Girişi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (Camtarafi.Text == "Düz Cam")
                {
                    // Düz Cam needs colour (textBox1) and thickness (textBox2), because the
                    // order-decrease script uses them to pick one row out of several.
                    if (textBox1.Text == "" || textBox2.Text == "")
                    {
                        // Only the colour and thickness boxes are checked here, because the order,
                        // side and fire fields already passed the first test.
                        MessageBox.Show("Lütfen tabloya girilmesi gereken verileri boş bırakmayınız." + "\n" + "Renk" + "\n" + "Kalınlık", "Veri Girişi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    else
                    {
                        // Each manual save builds its own GlassConn. There is no loop, so the
                        // steps below run at most once per click.
                        SqlConnection GlassConn = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID=" + AnaForm.DATABASEPROSESID + ";Password=" + AnaForm.DATABASEPROSESPW + "");

                        int is_adedi_karsilastirma_bt = 99999;
                        int is_adedi_karsilastirma = 99999;
                        int toplam_uretim_adedi_bt = 0;
                        int toplam_uretim_adedi = 0;
                        int toplam_uretim_adedi_dis = 0;
                        bool hata_sayisi = false;

                        #region İş Emri Genel Cam Seçince Büyük Cam Sayısını Aşan Karşılaştırma
                        // The same lookups as the automatic branch follow, keyed by the typed
                        // order text instead of a grid cell. If the order has no rows in a table,
                        // that limit stays 99999 or that total stays 0.
                        SqlConnection conn_Isemri_Kontrol = new SqlConnection();
                        conn_Isemri_Kontrol.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID=" + AnaForm.DATABASEPROSESID + ";Password=" + AnaForm.DATABASEPROSESPW + "";
                        SqlCommand command_Isemri_Kontrol = new SqlCommand();
                        command_Isemri_Kontrol.CommandText = "SELECT * FROM IsEmri Where IsEmri=@p_isemri";
                        // The text is sent as typed, so a misspelled order finds no rows and
                        // passes every check with the default limits.
                        command_Isemri_Kontrol.Parameters.AddWithValue("@p_isemri", isemri.Text);
                        command_Isemri_Kontrol.Connection = conn_Isemri_Kontrol;
                        command_Isemri_Kontrol.CommandType = CommandType.Text;
                        conn_Isemri_Kontrol.Open();
                        SqlDataReader reader_Isemri_Kontrol = command_Isemri_Kontrol.ExecuteReader();
                        while (reader_Isemri_Kontrol.Read())
                        {
                            // Column 2 of the IsEmri row found for the typed order becomes the
                            // order total. A DBNull there throws before any write.
                            is_adedi_karsilastirma = Convert.ToInt32(reader_Isemri_Kontrol[2]);
                        }
                        conn_Isemri_Kontrol.Close();
                        #endregion

                        #region İşemri Kesim_İşEmri Adedini Aşan Karşılaştırma
                        SqlConnection conn_Isemri_Kontrol_BT = new SqlConnection();
                        conn_Isemri_Kontrol_BT.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID=" + AnaForm.DATABASEPROSESID + ";Password=" + AnaForm.DATABASEPROSESPW + "";
                        SqlCommand command_Isemri_Kontrol_BT = new SqlCommand();
                        command_Isemri_Kontrol_BT.CommandText = "SELECT * FROM Kesim_IsEmri Where IsEmri=@p_isemri";
                        command_Isemri_Kontrol_BT.Parameters.AddWithValue("@p_isemri", isemri.Text);
                        command_Isemri_Kontrol_BT.Connection = conn_Isemri_Kontrol_BT;
                        command_Isemri_Kontrol_BT.CommandType = CommandType.Text;
                        conn_Isemri_Kontrol_BT.Open();
                        SqlDataReader reader_Isemri_Kontrol_BT = command_Isemri_Kontrol_BT.ExecuteReader();
                        while (reader_Isemri_Kontrol_BT.Read())
                        {
                            // The manual limit is read the same way, from column 18 of the last
                            // Kesim_IsEmri row returned, whichever side that row belongs to.
                            is_adedi_karsilastirma_bt = Convert.ToInt32(reader_Isemri_Kontrol_BT[18]);
                        }
                        conn_Isemri_Kontrol_BT.Close();
                        #endregion

                        #region Kesim_Uretimde toplam kesim adedini bulma
                        SqlConnection conn_Isemri_Kontrol_Top = new SqlConnection();
                        conn_Isemri_Kontrol_Top.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID=" + AnaForm.DATABASEPROSESID + ";Password=" + AnaForm.DATABASEPROSESPW + "";
                        SqlCommand command_Isemri_Kontrol_Top = new SqlCommand();
                        command_Isemri_Kontrol_Top.CommandText = "SELECT * FROM Kesim_Uretim Where IsEmri=@p_isemri";
                        command_Isemri_Kontrol_Top.Parameters.AddWithValue("@p_isemri", isemri.Text);
                        command_Isemri_Kontrol_Top.Connection = conn_Isemri_Kontrol_Top;
                        command_Isemri_Kontrol_Top.CommandType = CommandType.Text;
                        conn_Isemri_Kontrol_Top.Open();
                        SqlDataReader reader_Isemri_Kontrol_Top = command_Isemri_Kontrol_Top.ExecuteReader();
                        while (reader_Isemri_Kontrol_Top.Read())
                        {
                            toplam_uretim_adedi_bt = toplam_uretim_adedi_bt + Convert.ToInt32(reader_Isemri_Kontrol_Top[7]);
                        }
                        conn_Isemri_Kontrol_Top.Close();
                        // The parse rule is the same as in the automatic branch. A non-integer
                        // quantity throws inside this condition, and the handler ends before the
                        // inputs are touched.
                        if (!String.IsNullOrWhiteSpace(uretimadedi.Text) && Convert.ToInt32(uretimadedi.Text) > is_adedi_karsilastirma_bt)
                        {
                            hata_sayisi = true;
                            MessageBox.Show("Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = " + is_adedi_karsilastirma_bt.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        #endregion

                        #region İş emrinde Küçük Cam (İç) olanlar ile üretim miktarı denetleme

                        SqlConnection conn_Isemri_Kontrol_Ic_Top = new SqlConnection();
                        conn_Isemri_Kontrol_Ic_Top.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID=" + AnaForm.DATABASEPROSESID + ";Password=" + AnaForm.DATABASEPROSESPW + "";
                        SqlCommand command_Isemri_Kontrol_Ic_Top = new SqlCommand();
                        command_Isemri_Kontrol_Ic_Top.CommandText = "SELECT * FROM Kesim_Uretim Where IsEmri=@p_isemri and CamTarafi = 'Küçük Cam (İç)'";
                        command_Isemri_Kontrol_Ic_Top.Parameters.AddWithValue("@p_isemri", isemri.Text);
                        command_Isemri_Kontrol_Ic_Top.Connection = conn_Isemri_Kontrol_Ic_Top;
                        command_Isemri_Kontrol_Ic_Top.CommandType = CommandType.Text;
                        conn_Isemri_Kontrol_Ic_Top.Open();
                        SqlDataReader reader_Isemri_Kontrol_Ic_Top = command_Isemri_Kontrol_Ic_Top.ExecuteReader();
                        while (reader_Isemri_Kontrol_Ic_Top.Read())
                        {
                            toplam_uretim_adedi = toplam_uretim_adedi + Convert.ToInt32(reader_Isemri_Kontrol_Ic_Top[7]);
                        }
                        conn_Isemri_Kontrol_Ic_Top.Close();
                        #endregion

                        #region İş emrinde Büyük Cam (Dış) olanlar ile üretim miktarı denetleme

                        SqlConnection conn_Isemri_Kontrol_Dis_Top = new SqlConnection();
                        conn_Isemri_Kontrol_Dis_Top.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID=" + AnaForm.DATABASEPROSESID + ";Password=" + AnaForm.DATABASEPROSESPW + "";
                        SqlCommand command_Isemri_Kontrol_Dis_Top = new SqlCommand();
                        command_Isemri_Kontrol_Dis_Top.CommandText = "SELECT * FROM Kesim_Uretim Where IsEmri=@p_isemri and CamTarafi = 'Büyük Cam (Dış)'";
                        command_Isemri_Kontrol_Dis_Top.Parameters.AddWithValue("@p_isemri", isemri.Text);
                        command_Isemri_Kontrol_Dis_Top.Connection = conn_Isemri_Kontrol_Dis_Top;
                        command_Isemri_Kontrol_Dis_Top.CommandType = CommandType.Text;
                        conn_Isemri_Kontrol_Dis_Top.Open();
                        SqlDataReader reader_Isemri_Kontrol_Dis_Top = command_Isemri_Kontrol_Dis_Top.ExecuteReader();
                        while (reader_Isemri_Kontrol_Dis_Top.Read())
                        {
                            toplam_uretim_adedi_dis = toplam_uretim_adedi_dis + Convert.ToInt32(reader_Isemri_Kontrol_Dis_Top[7]);
                        }
                        conn_Isemri_Kontrol_Dis_Top.Close();
                        #endregion

                        if (toplam_uretim_adedi > is_adedi_karsilastirma)
                        {
                            // The prefix test reads the typed order text unchanged. A space typed
                            // before the D makes the pop-up appear.
                            if (!isemri.Text.StartsWith("D"))
                                MessageBox.Show("Küçük Cam (İç) - Toplamda üretilmesi gerekenden fazla üretim yapıldı. Lütfen yetkililere bu durumu bildirin.\n\n" + " İş Emri adedi (Toplamda üretilmesi gereken adet) = " + is_adedi_karsilastirma.ToString() + "\n\n" + " Toplamda üretilen adet = " + toplam_uretim_adedi.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            #region DB'ye yanlış üretim bilgisi işleme
                            SqlConnection socket = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW + "");

                            if (socket.State == ConnectionState.Open)
                                socket.Close();
                            SqlCommand SocketCommand = new SqlCommand();
                            SocketCommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@p_kullanici,'Küçük Cam (İç) - Toplamda üretilmesi gerekenden fazla üretim yapıldı. İş Emri adedi =  " + is_adedi_karsilastirma.ToString() + "  Toplamda üretilen adet = " + toplam_uretim_adedi.ToString() + "',convert(varchar, getdate(), 113))";
                            SocketCommand.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                            SocketCommand.Connection = socket;
                            if (socket.State == ConnectionState.Closed)
                                socket.Open();
                            SocketCommand.ExecuteNonQuery();
                            socket.Close();
                            #endregion
                        }

                        if (toplam_uretim_adedi_dis > is_adedi_karsilastirma)
                        {
                            if (!isemri.Text.StartsWith("D"))
                                MessageBox.Show("Büyük Cam (Dış) - Toplamda üretilmesi gerekenden fazla üretim yapıldı. Lütfen yetkililere bu durumu bildirin.\n\n" + " İş Emri adedi (Toplamda üretilmesi gereken adet) = " + is_adedi_karsilastirma.ToString() + "\n\n" + " Toplamda üretilen adet = " + toplam_uretim_adedi_dis.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            #region DB'ye yanlış üretim bilgisi işleme
                            SqlConnection socket = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW + "");

                            if (socket.State == ConnectionState.Open)
                                socket.Close();
                            SqlCommand SocketCommand = new SqlCommand();
                            SocketCommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@p_kullanici,'Büyük Cam (Dış) - Toplamda üretilmesi gerekenden fazla üretim yapıldı. İş Emri adedi =  " + is_adedi_karsilastirma.ToString() + "  Toplamda üretilen adet = " + toplam_uretim_adedi_dis.ToString() + "',convert(varchar, getdate(), 113))";
                            SocketCommand.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                            SocketCommand.Connection = socket;
                            if (socket.State == ConnectionState.Closed)
                                socket.Open();
                            SocketCommand.ExecuteNonQuery();
                            socket.Close();
                            #endregion
                        }

                        // The Düz Cam and other-side manual branches repeat the same sequence;
                        // only the source of the inputs differs from the automatic branch.
                        if (hata_sayisi != true)
                        {
                            // Here GlassConn is opened before the Kesim_Uretim try, not inside it.
                            // A parse failure inside the try leaves the connection open until the
                            // early return below closes it.
                            if (GlassConn.State == ConnectionState.Closed)
                                GlassConn.Open();

                            bool uretimEklendi = false;
                            #region Kesim_Uretim'e veri ekleme

                            try
                            {

                                double uretim_miktari;
                                double fire_miktari;

                                // The fire text was also checked by the first validation, which
                                // demands a fire code whenever this box is non-empty. A single
                                // space counts as non-empty there, but as zero here.
                                if (fireadedi.Text == "" || fireadedi.Text == " ")
                                    fire_miktari = 0;
                                else
                                    fire_miktari = Convert.ToDouble(fireadedi.Text);

                                if (uretimadedi.Text == "" || uretimadedi.Text == " ")
                                {
                                    uretimadedi.Text = "0";
                                    uretim_miktari = 0;
                                }
                                else
                                    uretim_miktari = Convert.ToDouble(uretimadedi.Text);
                                DateTime date = DateTime.Now;

                                SqlCommand glassCommand = new SqlCommand();
                                // With isemriyok checked, the order number is stored as UrunKodu
                                // too, and UretimM2 and FireM2 are left out, so they stay NULL.
                                if (isemriyok.Checked)
                                {
                                    glassCommand.CommandText = "declare @camtarafi nvarchar(MAX) set @camtarafi = @p_camtarafi INSERT INTO Kesim_Uretim (Tarih, IsEmri,UrunKodu, LotNO, Plaka_Adedi, Uretim_Adedi, Fire_Adedi, Fire_Kodu,Kullanici,CamTarafi) VALUES (convert(varchar, getdate(), 113)" + ",@p_isemri,@p_isemri, @p_lotno, @p_plaka, @p_uretim, @p_fire, @p_firekodu" + ",@p_kullanici,@p_camtarafi)";
                                }
                                else if (!isemriyok.Checked)
                                {
                                    // The glass side comes from the typed Camtarafi instead of the
                                    // stock code. m² follows the same rule: for example, a 600 ×
                                    // 400 mm inner pane gives 0.24 m² per piece, and 5 pieces give
                                    // 1.2.
                                    glassCommand.CommandText = "declare @isemriara nvarchar(MAX) set @isemriara = @p_isemri declare @urunkodu nvarchar(MAX) set @urunkodu = (Select top 1 UrunKodu From IsEmri Where Isemri=@isemriara) declare @camtarafi nvarchar(MAX) set @camtarafi = @p_camtarafi declare @m2bul float declare @cam_en float declare @cam_boy float if(@camtarafi='Küçük Cam (İç)') begin set @cam_en = (Select IcCam_En From CamOzellikleri Where CamKodu=@urunkodu) set @cam_boy = (Select IcCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) set @m2bul = @cam_en*@cam_boy/1000000 end if(@camtarafi='Büyük Cam (Dış)' or @camtarafi='Temper Camı' or @camtarafi='Düz Cam') begin set @cam_en = (Select DisCam_En From CamOzellikleri Where CamKodu=@urunkodu) set @cam_boy = (Select DisCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) set @m2bul = @cam_en*@cam_boy/1000000 end declare @toplamuretimm2 float set @toplamuretimm2 = @m2bul*@p_uretim_miktari declare @toplamfirem2 float set @toplamfirem2 = @m2bul*@p_fire_miktari INSERT INTO Kesim_Uretim (Tarih, IsEmri, UrunKodu, LotNO, Plaka_Adedi, Uretim_Adedi, Fire_Adedi, Fire_Kodu, UretimM2, FireM2,Kullanici,CamTarafi) VALUES (convert(varchar, getdate(), 113)" + ",@p_isemri, @urunkodu, @p_lotno, @p_plaka, @p_uretim, @p_fire, @p_firekodu,@toplamuretimm2, @toplamfirem2" + ",@p_kullanici,@p_camtarafi)";
                                }
                                glassCommand.Parameters.AddWithValue("@p_isemri", isemri.Text);
                                // The typed side is stored as CamTarafi and also chooses the size
                                // columns. Only the four fixed texts produce an m² value; any
                                // other text leaves both m² columns NULL.
                                glassCommand.Parameters.AddWithValue("@p_camtarafi", Camtarafi.Text);
                                glassCommand.Parameters.AddWithValue("@p_uretim_miktari", uretim_miktari);
                                glassCommand.Parameters.AddWithValue("@p_fire_miktari", fire_miktari);
                                glassCommand.Parameters.AddWithValue("@p_lotno", LotNO.Text);
                                glassCommand.Parameters.AddWithValue("@p_plaka", plakaadedi.Text);
                                glassCommand.Parameters.AddWithValue("@p_uretim", uretimadedi.Text);
                                glassCommand.Parameters.AddWithValue("@p_fire", fireadedi.Text);
                                // The fire code is non-empty here whenever a fire count was typed,
                                // because the first validation refuses a count without a code.
                                glassCommand.Parameters.AddWithValue("@p_firekodu", firekodu.Text);
                                glassCommand.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                                glassCommand.Connection = GlassConn;
                                //şimdi işlem
                                glassCommand.ExecuteNonQuery();
                                uretimEklendi = true;
                                GlassConn.Close();
                                MessageBox.Show("Veri Tabloya Eklendi.");

                                #region DB'ye Loglayıcı kodları

                                SqlConnection socket = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW + "");

                                if (socket.State == ConnectionState.Open)
                                    socket.Close();
                                SqlCommand SocketCommand = new SqlCommand();
                                SocketCommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@p_kullanici,'Kesim_Uretime veri girişi yapıldı. İş Emri=' + @p_isemri + ' ',convert(varchar, getdate(), 113))";
                                SocketCommand.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                                SocketCommand.Parameters.AddWithValue("@p_isemri", isemri.Text);
                                SocketCommand.Connection = socket;
                                if (socket.State == ConnectionState.Closed)
                                    socket.Open();
                                SocketCommand.ExecuteNonQuery();
                                socket.Close();
                                #endregion

                                // The cutting step closed GlassConn, so it is reopened here for
                                // the product lookup and the Monitor insert, which share it.
                                if (GlassConn.State == ConnectionState.Closed)
                                    GlassConn.Open();
                                try//log
                                {
                                    SqlCommand cmdsocket = new SqlCommand();
                                    // In the manual branch the product is not taken from a grid.
                                    // It is read from IsEmri just before the insert runs.
                                    cmdsocket.CommandText = "INSERT INTO Monitor(Monitor) Values('Kesim (' + @p_kullanici + ') - ' + @p_isemri + ' / '+@urunkodu+' / Üretim ad. : ' + @p_uretim + ' / Fire ad. : ' + @p_fire)";
                                    cmdsocket.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                                    cmdsocket.Parameters.AddWithValue("@p_isemri", isemri.Text);
                                    cmdsocket.Parameters.AddWithValue("@p_uretim", uretimadedi.Text);
                                    cmdsocket.Parameters.AddWithValue("@p_fire", fireadedi.Text);
                                    cmdsocket.Connection = GlassConn;
                                    // The line names the product as @urunkodu, which this command must be given.
                                    var komutUrunKodu = new SqlCommand("SELECT UrunKodu FROM IsEmri WHERE IsEmri=@pIsEmri", GlassConn);
                                    komutUrunKodu.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                                    // ExecuteScalar returns null when IsEmri has no row for the
                                    // order. Convert.ToString turns that, or a DBNull, into an
                                    // empty string, so the line shows an empty product part rather
                                    // than becoming NULL.
                                    cmdsocket.Parameters.AddWithValue("@urunkodu", Convert.ToString(komutUrunKodu.ExecuteScalar()));
                                    cmdsocket.ExecuteNonQuery();
                                    // If the lookup or the insert throws, the empty catch skips
                                    // this Close and GlassConn stays open. The stock step's open
                                    // check then reuses it.
                                    GlassConn.Close();
                                }
                                catch { }

                            }
                            catch (Exception)
                            {
                                // This message does not show the exception text, unlike the
                                // automatic branch. It also appears when only the success log
                                // failed after the row was saved.
                                MessageBox.Show("Veri eklenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                #region DB'ye Loglayıcı kodları

                                SqlConnection socket = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW + "");

                                if (socket.State == ConnectionState.Open)
                                    socket.Close();
                                SqlCommand SocketCommand = new SqlCommand();
                                SocketCommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@p_kullanici,'Kesim_Uretime veri eklerken sorun oluştu.',convert(varchar, getdate(), 113))";
                                SocketCommand.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                                SocketCommand.Connection = socket;
                                if (socket.State == ConnectionState.Closed)
                                    socket.Open();
                                SocketCommand.ExecuteNonQuery();
                                socket.Close();
                                #endregion
                            }
                            #endregion
                            // A failed cutting insert ends the whole handler. The inputs stay
                            // filled and the grids are not reloaded, so the user can correct the
                            // entry and press save again.
                            if (!uretimEklendi) { GlassConn.Close(); return; }

                            #region Kesim_İşEmri tablosundaki var olan miktarın düzenlenmesi

                            if (GlassConn.State == ConnectionState.Closed)
                                GlassConn.Open();

                            #region Kesim_Stok'a veri ekleme
                            try
                            {
                                DateTime date = DateTime.Now;
                                SqlCommand glassCmdKsIsEmriSh = new SqlCommand();
                                // Here UrunKodu is looked up from IsEmri for both insert cases. If
                                // that lookup returns more than one row, the script fails and the
                                // stock catch runs.
                                glassCmdKsIsEmriSh.CommandText = "declare @isemri nvarchar(30) set @isemri=@p_isemri declare @adett int set @adett=@p_uretim declare @egervarsa nvarchar(30) set @egervarsa=(Select top 1 IsEmri from Kesim_Stok WHERE IsEmri=@isemri) declare @camtarafi nvarchar(50) set @camtarafi=@p_camtarafi declare @camtarafibul nvarchar(50) set @camtarafibul = (Select top 1 CamTarafi From Kesim_Stok Where IsEmri=@isemri and CamTarafi=@camtarafi) declare @urunkodu nvarchar(MAX) set @urunkodu = (Select UrunKodu from IsEmri Where IsEmri = @p_isemri)IF(@egervarsa is null) begin INSERT INTO Kesim_Stok (Kullanici, Tarih, IsEmri, UrunKodu, Adet,CamTarafi) VALUES (@p_kullanici ,convert(varchar, getdate(), 113),@isemri, @urunkodu, @adett, @camtarafi) end IF(@egervarsa=@isemri and @camtarafibul is null) begin INSERT INTO Kesim_Stok (Kullanici, Tarih, IsEmri, UrunKodu, Adet,CamTarafi) VALUES (@p_kullanici ,convert(varchar, getdate(), 113),@isemri, @urunkodu,@adett,@camtarafi) end IF(@egervarsa=@isemri and @camtarafibul is not null) begin UPDATE Kesim_Stok SET Adet=(Adet+@adett) where IsEmri=@isemri and CamTarafi=@camtarafi end ";
                                glassCmdKsIsEmriSh.Parameters.AddWithValue("@p_isemri", isemri.Text);
                                glassCmdKsIsEmriSh.Parameters.AddWithValue("@p_uretim", uretimadedi.Text);
                                // The stock row is found by the typed side text. Saving the same
                                // order with a differently written side starts a separate stock
                                // row instead of adding to the existing one.
                                glassCmdKsIsEmriSh.Parameters.AddWithValue("@p_camtarafi", Camtarafi.Text);
                                glassCmdKsIsEmriSh.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                                glassCmdKsIsEmriSh.Connection = GlassConn;
                                //şimdi işlem
                                glassCmdKsIsEmriSh.ExecuteNonQuery();
                                GlassConn.Close();

                                #region DB'ye Loglayıcı kodları

                                // As in the automatic branch, this success log sits inside the
                                // stock try. If it fails, the stock error appears even though the
                                // stock row was already written.
                                SqlConnection socket = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW + "");

                                if (socket.State == ConnectionState.Open)
                                    socket.Close();
                                SqlCommand SocketCommand = new SqlCommand();
                                SocketCommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@p_kullanici,'Kesim_Stoka veri eklendi. İş Emri = ' + @p_isemri,convert(varchar, getdate(), 113))";
                                SocketCommand.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                                SocketCommand.Parameters.AddWithValue("@p_isemri", isemri.Text);
                                SocketCommand.Connection = socket;
                                if (socket.State == ConnectionState.Closed)
                                    socket.Open();
                                SocketCommand.ExecuteNonQuery();
                                socket.Close();
                                #endregion
                            }
                            catch (Exception)
                            {
                                // The warning is all the user sees. The edging and decrease steps
                                // that follow still run, because a stock failure does not stop
                                // them.
                                MessageBox.Show("Veri eklenirken sürdürülen Stok ekleme/güncelleme işleminde hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                #region DB'ye Loglayıcı kodları

                                SqlConnection socket = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW + "");

                                if (socket.State == ConnectionState.Open)
                                    socket.Close();
                                SqlCommand SocketCommand = new SqlCommand();
                                SocketCommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@p_kullanici,'Kesim_Stoka veri eklenirken/güncellenirken sorun oluştu.',convert(varchar, getdate(), 113))";
                                SocketCommand.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                                SocketCommand.Connection = socket;
                                if (socket.State == ConnectionState.Closed)
                                    socket.Open();
                                SocketCommand.ExecuteNonQuery();
                                socket.Close();
                                #endregion
                            }
                            #endregion

                            if (GlassConn.State == ConnectionState.Closed)
                                GlassConn.Open();

                            #region Rodaj_Yapilacaklar'a veri ekleme
                            try
                            {
                                // stokK is chosen from the side text only, not from any stock
                                // code. The Oncelik copied into the edging row therefore comes
                                // from the first Kesim_IsEmri row whose code ends with that
                                // suffix.
                                string stokK = null;

                                // Maps the displayed side to the stock-code suffix, so the SQL can
                                // find the matching Kesim_IsEmri row by LIKE '%BT' and so on. Any
                                // other text leaves stokK null, which concatenates as empty, and
                                // the pattern '%' then matches any stock code of the order.
                                switch (Camtarafi.Text)//Büyük Cam (Dış) , Küçük Cam (İç) , Temper Camı , Düz Cam 
                                {
                                    // A C# switch on a string compares ordinally. The case labels
                                    // must equal the texts in Camtarafi exactly, Turkish letters
                                    // included, so 'Düz cam' maps to nothing.
                                    case "Büyük Cam (Dış)":
                                        stokK = "BT";
                                        break;
                                    case "Küçük Cam (İç)":
                                        stokK = "KT";
                                        break;
                                    case "Temper Camı":
                                        stokK = "TC";
                                        break;
                                    case "Düz Cam":
                                        stokK = "DC";
                                        break;
                                }
                                DateTime date = DateTime.Now;
                                SqlCommand glassCmdKsIsEmriRod = new SqlCommand();
                                // stokK is joined into the SQL text, so it must stay one of the
                                // four fixed suffixes set above.
                                glassCmdKsIsEmriRod.CommandText = "declare @adet int set @adet=@p_uretim declare @isemri nvarchar(50) set @isemri = @p_isemri declare @varmi nvarchar(50) set @varmi = (Select top 1 IsEmri From Rodaj_Yapilacaklar Where IsEmri=@isemri) declare @camtarafi nvarchar(50) set @camtarafi = @p_camtarafi declare @camtarafibul nvarchar(50) set @camtarafibul = (Select top 1 CamTarafi From Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi) declare @stokkoduT nvarchar(50) set @stokkoduT = (Select top 1 Oncelik From Kesim_IsEmri Where Stok_Kodu LIKE '%" + stokK + "' and IsEmri=@p_isemri) declare @urunkodu nvarchar(MAX) set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri=@p_isemri) if(@varmi is null) begin INSERT INTO Rodaj_Yapilacaklar(Kullanici, Tarih, Oncelik ,IsEmri, UrunKodu, Adet, CamTarafi) VALUES (@p_kullanici,convert(varchar, getdate(), 113),@stokkoduT,@isemri,@urunkodu,@adet,@camtarafi) end if(@varmi is not null and @camtarafibul is null) begin INSERT INTO Rodaj_Yapilacaklar(Kullanici, Tarih, Oncelik ,IsEmri, UrunKodu, Adet, CamTarafi) VALUES (@p_kullanici,convert(varchar, getdate(), 113),@stokkoduT,@isemri,@urunkodu,@adet,@camtarafi) end if(@varmi is not null and @camtarafibul is not null) begin UPDATE Rodaj_Yapilacaklar SET Adet=(Adet + @adet) Where IsEmri=@isemri and CamTarafi=@camtarafi end";
                                // Production text is converted to int inside the script. A
                                // conversion failure, or an IsEmri lookup returning more than one
                                // row, is swallowed by the empty catch, and no edging row is
                                // written.
                                glassCmdKsIsEmriRod.Parameters.AddWithValue("@p_uretim", uretimadedi.Text);
                                glassCmdKsIsEmriRod.Parameters.AddWithValue("@p_isemri", isemri.Text);
                                // Here the side is the typed text, which the first validation
                                // keeps non-empty. Unlike the automatic script it is never NULL,
                                // and an unmapped side becomes its own edging row.
                                glassCmdKsIsEmriRod.Parameters.AddWithValue("@p_camtarafi", Camtarafi.Text);
                                glassCmdKsIsEmriRod.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                                glassCmdKsIsEmriRod.Connection = GlassConn;
                                //şimdi işlem
                                glassCmdKsIsEmriRod.ExecuteNonQuery();
                                GlassConn.Close();
                            }
                            catch (Exception)
                            {
                            }
                            #endregion

                            if (GlassConn.State == ConnectionState.Closed)
                                GlassConn.Open();

                            #region Kesim_IsEmri'den miktarı düşür
                            try
                            {
                                // Starts as "" rather than null, but both give the same '%'
                                // pattern when the side is not one of the four.
                                string stokK = "";
                                // This switch repeats the edging step's mapping. Changing one
                                // switch without the other would make the edging priority and the
                                // decreased order row come from different stock codes.
                                switch (Camtarafi.Text)//Büyük Cam (Dış) , Küçük Cam (İç) , Temper Camı , Düz Cam 
                                {
                                    case "Büyük Cam (Dış)":
                                        stokK = "BT";
                                        break;
                                    case "Küçük Cam (İç)":
                                        stokK = "KT";
                                        break;
                                    case "Temper Camı":
                                        stokK = "TC";
                                        break;
                                    case "Düz Cam":
                                        stokK = "DC";
                                        break;
                                }
                                DateTime date = DateTime.Now;

                                SqlCommand glassCmdKsIsEmri = new SqlCommand();
                                // The target row is the first Kesim_IsEmri row whose stock code
                                // ends with the side suffix. When no code has that suffix,
                                // @stokkoduT is NULL and no UPDATE or DELETE matches.
                                glassCmdKsIsEmri.CommandText = "declare @isemri nvarchar(50) set @isemri=@p_isemri declare @adet int set @adet=@p_uretim declare @varmi nvarchar(50) set @varmi=(Select top 1 IsEmri from Kesim_IsEmri Where IsEmri=@isemri) declare @stokkoduT nvarchar(50) set @stokkoduT = (Select top 1 Stok_Kodu From Kesim_IsEmri Where Stok_Kodu LIKE '%" + stokK + "' and IsEmri=@isemri ) declare @adetv1 int set @adetv1 = (Select Siparis_Miktari From (Select ROW_NUMBER() OVER(partition by IsEmri Order by IsEmri ASC) indexer, Siparis_Miktari,IsEmri From Kesim_IsEmri) Kesim_IsEmri Where Kesim_IsEmri.IsEmri=@isemri and Kesim_IsEmri.indexer=1) if(@adetv1 is null) begin set @adetv1=0 end declare @adetv2 int set @adetv2 = (Select Siparis_Miktari From (Select ROW_NUMBER() OVER(partition by IsEmri Order by IsEmri ASC) indexer, Siparis_Miktari,IsEmri From Kesim_IsEmri) Kesim_IsEmri Where Kesim_IsEmri.IsEmri=@isemri and Kesim_IsEmri.indexer=2) if(@adetv2 is null) begin set @adetv2=0 end declare @adetvarmi int if(@adetv1>@adetv2) begin set @adetvarmi=@adetv1 end if(@adetv2>@adetv1) begin set @adetvarmi=@adetv2 end if(@adetv1=@adetv2) begin set @adetvarmi=@adetv1 end declare @print nvarchar(50) set @print='Sipariş Miktarından fazla bir miktar girdiniz!' declare @duzcammi nvarchar(50) set @duzcammi = (Select top 1 Stok_Kodu From Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu LIKE '%DC') declare @renkA nvarchar(50) set @renkA=(Select top 2 Renk From (Select ROW_NUMBER() OVER(partition by IsEmri Order by IsEmri ASC) indexer, Renk,IsEmri From Kesim_IsEmri) Kesim_IsEmri Where Kesim_IsEmri.IsEmri=@isemri and Kesim_IsEmri.indexer=1) if(@renkA is null) begin set @renkA='Bos' end declare @renkB nvarchar(50) set @renkB=(Select top 2 Renk From (Select ROW_NUMBER() OVER(partition by IsEmri Order by IsEmri ASC) indexer, Renk,IsEmri From Kesim_IsEmri) Kesim_IsEmri Where Kesim_IsEmri.IsEmri=@isemri and Kesim_IsEmri.indexer=2) if(@renkB is null) begin set @renkB='Bos' end declare @kalinlikA nvarchar(50) set @kalinlikA=(Select top 2 Kalinlik From (Select ROW_NUMBER() OVER(partition by IsEmri Order by IsEmri ASC) indexer, Kalinlik,IsEmri From Kesim_IsEmri) Kesim_IsEmri Where Kesim_IsEmri.IsEmri=@isemri and Kesim_IsEmri.indexer=1) if(@kalinlikA is null) begin set @kalinlikA='Bos' end declare @kalinlikB nvarchar(50) set @kalinlikB=(Select top 2 Kalinlik From (Select ROW_NUMBER() OVER(partition by IsEmri Order by IsEmri ASC) indexer, Kalinlik,IsEmri From Kesim_IsEmri) Kesim_IsEmri Where Kesim_IsEmri.IsEmri=@isemri and Kesim_IsEmri.indexer=2) if(@kalinlikB is null) begin set @kalinlikB='Bos' end declare @sondurumadetvarmi int declare @secilirenk nvarchar(50) set @secilirenk = @p_renk declare @secilikalinlik nvarchar(50) set @secilikalinlik = @p_kalinlik if(@duzcammi is not null) begin if(@renkA=@renkB and @kalinlikA=@kalinlikB) begin if(@varmi is not null and @adetvarmi>0 and @adet!>@adetvarmi) begin UPDATE Kesim_IsEmri SET Siparis_Miktari=(Siparis_Miktari-@adet) WHERE IsEmri=@isemri and Stok_Kodu=@stokkoduT end if(@varmi is not null and @adetvarmi<1 and @adetvarmi>-1) begin DELETE FROM Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu=@stokkoduT end if(@varmi is not null and @adetvarmi<0) begin print @print UPDATE Kesim_IsEmri SET Siparis_Miktari=(Siparis_Miktari+@adet) WHERE IsEmri=@isemri and Stok_Kodu=@stokkoduT end set @sondurumadetvarmi=(Select top 1 Siparis_Miktari From Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu=@stokkoduT) if(@varmi is not null and @sondurumadetvarmi<=0) begin DELETE FROM Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu=@stokkoduT end end else if (@renkA!=@renkB or @kalinlikA!=@kalinlikB) begin if(@varmi is not null and @adetvarmi>0 and @adet!>@adetvarmi) begin UPDATE Kesim_IsEmri SET Siparis_Miktari=(Siparis_Miktari-@adet) WHERE IsEmri=@isemri and Stok_Kodu=@stokkoduT and Renk=@secilirenk and Kalinlik=@secilikalinlik end if(@varmi is not null and @adetvarmi<1 and @adetvarmi>-1) begin DELETE FROM Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu=@stokkoduT and Renk=@secilirenk and Kalinlik=@secilikalinlik end if(@varmi is not null and @adetvarmi<0) begin print @print UPDATE Kesim_IsEmri SET Siparis_Miktari=(Siparis_Miktari+@adet) WHERE IsEmri=@isemri and Stok_Kodu=@stokkoduT and Renk=@secilirenk and Kalinlik=@secilikalinlik end set @sondurumadetvarmi=(Select top 1 Siparis_Miktari From Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu=@stokkoduT) if(@varmi is not null and @sondurumadetvarmi<=0) begin DELETE FROM Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu=@stokkoduT and Renk=@secilirenk and Kalinlik=@secilikalinlik end end end else if (@duzcammi is null) begin if(@varmi is not null and @adetvarmi>0 and @adet!>@adetvarmi) begin UPDATE Kesim_IsEmri SET Siparis_Miktari=(Siparis_Miktari-@adet) WHERE IsEmri=@isemri and Stok_Kodu=@stokkoduT end if(@varmi is not null and @adetvarmi<1 and @adetvarmi>-1) begin DELETE FROM Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu=@stokkoduT end if(@varmi is not null and @adetvarmi<0) begin print @print UPDATE Kesim_IsEmri SET Siparis_Miktari=(Siparis_Miktari+@adet) WHERE IsEmri=@isemri and Stok_Kodu=@stokkoduT end set @sondurumadetvarmi=(Select top 1 Siparis_Miktari From Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu=@stokkoduT) if(@varmi is not null and @sondurumadetvarmi<=0) begin DELETE FROM Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu=@stokkoduT end end";
                                // The decrease follows the same three states and final delete as
                                // the automatic script. The row is chosen by @stokkoduT, the first
                                // stock code of the order ending in the side suffix, rather than
                                // by a code from the grid.
                                glassCmdKsIsEmri.Parameters.AddWithValue("@p_isemri", isemri.Text);
                                glassCmdKsIsEmri.Parameters.AddWithValue("@p_uretim", uretimadedi.Text);
                                // Colour and thickness come from textBox1 and textBox2, which the
                                // earlier check makes non-empty only for Düz Cam.
                                glassCmdKsIsEmri.Parameters.AddWithValue("@p_renk", textBox1.Text);
                                glassCmdKsIsEmri.Parameters.AddWithValue("@p_kalinlik", textBox2.Text);
                                glassCmdKsIsEmri.Connection = GlassConn;
                                //şimdi işlem  
                                glassCmdKsIsEmri.ExecuteNonQuery();
                                GlassConn.Close();
                            }
                            catch (Exception)
                            {
                            }
                            #endregion

                            #endregion

                            #region Text kısımların temizlenmesi
                            // Clearing and reloading sit inside the saved path here. A refused
                            // quantity therefore leaves the boxes as typed for correction, unlike
                            // the automatic branch, which clears once after the loop.
                            uretimadedi.Text = null;
                            fireadedi.Text = null;
                            firekodu.Text = null;
                            plakaadedi.Text = null;
                            Camtarafi.Text = null;
                            isemri.Text = null;
                            // textBox1 and textBox2, the Düz Cam colour and thickness, keep their
                            // values for the next entry, as do LotNO and the isemriyok box.
                            isemri.Focus();
                            #endregion

                            #region DataGridView'leri Yenileme(Elle)

                            #region Kesim_Uretim
                            // This is the same today-only query as the automatic refresh. Fill
                            // uses GlassConn in whatever state the steps above left it.
                            SqlDataAdapter myDataAdapterd = new SqlDataAdapter("SELECT Kesim_Uretim.Kullanici,Kesim_Uretim.ID,Kesim_Uretim.Tarih,Kesim_Uretim.IsEmri, IsEmri.UrunKodu, Kesim_Uretim.CamTarafi,Kesim_Uretim.LotNO,Kesim_Uretim.Plaka_Adedi,Kesim_Uretim.Uretim_Adedi,Kesim_Uretim.Fire_Adedi,Kesim_Uretim.Fire_Kodu,Kesim_Uretim.UretimM2,Kesim_Uretim.FireM2 FROM IsEmri RIGHT JOIN Kesim_Uretim ON IsEmri.IsEmri = Kesim_Uretim.IsEmri WHERE Kesim_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Kesim_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", GlassConn);
                            DataSet myDataSetd = new DataSet();
                            myDataAdapterd.Fill(myDataSetd, "Kesim_Uretim");
                            dataGridView1.DataSource = myDataSetd.Tables["Kesim_Uretim"];
                            // Fill does not close a connection that was already open. This Close
                            // covers a step above that threw and left GlassConn open.
                            GlassConn.Close();

                            // If Fire_Adedi holds text such as 2.5, Convert.ToInt32 throws during
                            // this loop, after the save itself has already finished.
                            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                            {
                                Application.DoEvents();

                                DataGridViewCellStyle styleT = new DataGridViewCellStyle();

                                if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                                {
                                    styleT.BackColor = Color.Red;

                                }

                                dataGridView1.Rows[i].DefaultCellStyle = styleT;
                            }
                            #endregion

                            #region Kesim_Stok
                            // Every Kesim_Stok row is listed, not only those of the order just
                            // saved. The RIGHT JOIN keeps stock rows whose order is absent from
                            // IsEmri, with an empty UrunKodu.
                            SqlDataAdapter myDataAdapterS = new SqlDataAdapter("SELECT Kesim_Stok.Kullanici,Kesim_Stok.Tarih,Kesim_Stok.IsEmri,IsEmri.UrunKodu,Kesim_Stok.CamTarafi,Kesim_Stok.Adet FROM IsEmri RIGHT JOIN Kesim_Stok ON IsEmri.IsEmri = Kesim_Stok.IsEmri", GlassConn);
                            DataSet myDataSetS = new DataSet();
                            GlassConn.Open();
                            myDataAdapterS.Fill(myDataSetS, "Kesim_Stok");
                            dataGridView4.DataSource = myDataSetS.Tables["Kesim_Stok"];
                            GlassConn.Close();
                            #endregion

                            #region Kesim_IsEmri
                            // After the decrease, an order line cut down to zero has been deleted,
                            // so it no longer appears in this refreshed grid.
                            SqlDataAdapter myDataAdapterIs = new SqlDataAdapter("SELECT * From Kesim_IsEmri ORDER BY Oncelik ASC", GlassConn);
                            DataSet myDataSetIs = new DataSet();
                            GlassConn.Open();
                            myDataAdapterIs.Fill(myDataSetIs, "Kesim_IsEmri");
                            dataGridView5.DataSource = myDataSetIs.Tables["Kesim_IsEmri"];
                            GlassConn.Close();

                            for (int g = 0; g < dataGridView5.Rows.Count - 1; g++)
                            {

                                Application.DoEvents();

                                DataGridViewCellStyle style7P = new DataGridViewCellStyle();


                                // A priority such as 12 starts with 1 and turns orange before the
                                // later tests are tried.
                                if (Convert.ToString(dataGridView5.Rows[g].Cells["Oncelik"].Value).StartsWith("1"))
                                {
                                    style7P.BackColor = Color.Orange;
                                }
                                else if (Convert.ToString(dataGridView5.Rows[g].Cells["Oncelik"].Value).StartsWith("2"))
                                {
                                    style7P.BackColor = Color.Yellow;
                                }
                                else if (Convert.ToString(dataGridView5.Rows[g].Cells["Oncelik"].Value).EndsWith("l"))
                                {
                                    style7P.BackColor = Color.Red;
                                }

                                dataGridView5.Rows[g].DefaultCellStyle = style7P;
                            }
                            #endregion

                            #endregion
                        }
                        else
                        {
                            hata_sayisi = false;
                        }
                    }
                }
                else
                {
                    // Non-Düz Cam manual entry: same checks and writes as the Düz Cam branch,
                    // without the colour and thickness requirement.
                    SqlConnection GlassConn = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID=" + AnaForm.DATABASEPROSESID + ";Password=" + AnaForm.DATABASEPROSESPW + "");

                    // The non-Düz Cam path keeps its own copies of the limits and the flag,
                    // starting from the same values as the other two paths.
                    int is_adedi_karsilastirma_bt = 99999;
                    int is_adedi_karsilastirma = 99999;
                    int toplam_uretim_adedi_bt = 0;
                    int toplam_uretim_adedi = 0;
                    int toplam_uretim_adedi_dis = 0;
                    bool hata_sayisi = false;

                    #region İş Emri Genel Cam Seçince Büyük Cam Sayısını Aşan Karşılaştırma
                    // The order lookups run with the typed order even when isemriyok is checked.
                    // They still run against whatever rows that text finds.
                    SqlConnection conn_Isemri_Kontrol = new SqlConnection();
                    conn_Isemri_Kontrol.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID=" + AnaForm.DATABASEPROSESID + ";Password=" + AnaForm.DATABASEPROSESPW + "";
                    SqlCommand command_Isemri_Kontrol = new SqlCommand();
                    command_Isemri_Kontrol.CommandText = "SELECT * FROM IsEmri Where IsEmri=@p_isemri";
                    command_Isemri_Kontrol.Parameters.AddWithValue("@p_isemri", isemri.Text);
                    command_Isemri_Kontrol.Connection = conn_Isemri_Kontrol;
                    command_Isemri_Kontrol.CommandType = CommandType.Text;
                    conn_Isemri_Kontrol.Open();
                    SqlDataReader reader_Isemri_Kontrol = command_Isemri_Kontrol.ExecuteReader();
                    while (reader_Isemri_Kontrol.Read())
                    {
                        is_adedi_karsilastirma = Convert.ToInt32(reader_Isemri_Kontrol[2]);
                    }
                    conn_Isemri_Kontrol.Close();
                    #endregion

                    #region İşemri Kesim_İşEmri Adedini Aşan Karşılaştırma
                    SqlConnection conn_Isemri_Kontrol_BT = new SqlConnection();
                    conn_Isemri_Kontrol_BT.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID=" + AnaForm.DATABASEPROSESID + ";Password=" + AnaForm.DATABASEPROSESPW + "";
                    SqlCommand command_Isemri_Kontrol_BT = new SqlCommand();
                    command_Isemri_Kontrol_BT.CommandText = "SELECT * FROM Kesim_IsEmri Where IsEmri=@p_isemri";
                    command_Isemri_Kontrol_BT.Parameters.AddWithValue("@p_isemri", isemri.Text);
                    command_Isemri_Kontrol_BT.Connection = conn_Isemri_Kontrol_BT;
                    command_Isemri_Kontrol_BT.CommandType = CommandType.Text;
                    conn_Isemri_Kontrol_BT.Open();
                    SqlDataReader reader_Isemri_Kontrol_BT = command_Isemri_Kontrol_BT.ExecuteReader();
                    while (reader_Isemri_Kontrol_BT.Read())
                    {
                        is_adedi_karsilastirma_bt = Convert.ToInt32(reader_Isemri_Kontrol_BT[18]);
                    }
                    conn_Isemri_Kontrol_BT.Close();
                    #endregion

                    #region Kesim_Uretimde toplam kesim adedini bulma
                    SqlConnection conn_Isemri_Kontrol_Top = new SqlConnection();
                    conn_Isemri_Kontrol_Top.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID=" + AnaForm.DATABASEPROSESID + ";Password=" + AnaForm.DATABASEPROSESPW + "";
                    SqlCommand command_Isemri_Kontrol_Top = new SqlCommand();
                    command_Isemri_Kontrol_Top.CommandText = "SELECT * FROM Kesim_Uretim Where IsEmri=@p_isemri";
                    command_Isemri_Kontrol_Top.Parameters.AddWithValue("@p_isemri", isemri.Text);
                    command_Isemri_Kontrol_Top.Connection = conn_Isemri_Kontrol_Top;
                    command_Isemri_Kontrol_Top.CommandType = CommandType.Text;
                    conn_Isemri_Kontrol_Top.Open();
                    SqlDataReader reader_Isemri_Kontrol_Top = command_Isemri_Kontrol_Top.ExecuteReader();
                    while (reader_Isemri_Kontrol_Top.Read())
                    {
                        toplam_uretim_adedi_bt = toplam_uretim_adedi_bt + Convert.ToInt32(reader_Isemri_Kontrol_Top[7]);
                    }
                    conn_Isemri_Kontrol_Top.Close();
                    // An empty production box skips this check; the later empty-means-zero
                    // default then takes effect.
                    if (!String.IsNullOrWhiteSpace(uretimadedi.Text) && Convert.ToInt32(uretimadedi.Text) > is_adedi_karsilastirma_bt)
                    {
                        // A refused entry here skips all writes, and also the clearing and
                        // refresh, which sit inside the saved path.
                        hata_sayisi = true;
                        MessageBox.Show("Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = " + is_adedi_karsilastirma_bt.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    #endregion

                    #region İş emrinde Küçük Cam (İç) olanlar ile üretim miktarı denetleme

                    SqlConnection conn_Isemri_Kontrol_Ic_Top = new SqlConnection();
                    conn_Isemri_Kontrol_Ic_Top.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID=" + AnaForm.DATABASEPROSESID + ";Password=" + AnaForm.DATABASEPROSESPW + "";
                    SqlCommand command_Isemri_Kontrol_Ic_Top = new SqlCommand();
                    command_Isemri_Kontrol_Ic_Top.CommandText = "SELECT * FROM Kesim_Uretim Where IsEmri=@p_isemri and CamTarafi = 'Küçük Cam (İç)'";
                    command_Isemri_Kontrol_Ic_Top.Parameters.AddWithValue("@p_isemri", isemri.Text);
                    command_Isemri_Kontrol_Ic_Top.Connection = conn_Isemri_Kontrol_Ic_Top;
                    command_Isemri_Kontrol_Ic_Top.CommandType = CommandType.Text;
                    conn_Isemri_Kontrol_Ic_Top.Open();
                    SqlDataReader reader_Isemri_Kontrol_Ic_Top = command_Isemri_Kontrol_Ic_Top.ExecuteReader();
                    while (reader_Isemri_Kontrol_Ic_Top.Read())
                    {
                        toplam_uretim_adedi = toplam_uretim_adedi + Convert.ToInt32(reader_Isemri_Kontrol_Ic_Top[7]);
                    }
                    conn_Isemri_Kontrol_Ic_Top.Close();
                    #endregion

                    #region İş emrinde Büyük Cam (Dış) olanlar ile üretim miktarı denetleme

                    SqlConnection conn_Isemri_Kontrol_Dis_Top = new SqlConnection();
                    conn_Isemri_Kontrol_Dis_Top.ConnectionString = "Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Mirotec Glass Factory;Integrated Security=false;User ID=" + AnaForm.DATABASEPROSESID + ";Password=" + AnaForm.DATABASEPROSESPW + "";
                    SqlCommand command_Isemri_Kontrol_Dis_Top = new SqlCommand();
                    command_Isemri_Kontrol_Dis_Top.CommandText = "SELECT * FROM Kesim_Uretim Where IsEmri=@p_isemri and CamTarafi = 'Büyük Cam (Dış)'";
                    command_Isemri_Kontrol_Dis_Top.Parameters.AddWithValue("@p_isemri", isemri.Text);
                    command_Isemri_Kontrol_Dis_Top.Connection = conn_Isemri_Kontrol_Dis_Top;
                    command_Isemri_Kontrol_Dis_Top.CommandType = CommandType.Text;
                    conn_Isemri_Kontrol_Dis_Top.Open();
                    SqlDataReader reader_Isemri_Kontrol_Dis_Top = command_Isemri_Kontrol_Dis_Top.ExecuteReader();
                    while (reader_Isemri_Kontrol_Dis_Top.Read())
                    {
                        toplam_uretim_adedi_dis = toplam_uretim_adedi_dis + Convert.ToInt32(reader_Isemri_Kontrol_Dis_Top[7]);
                    }
                    conn_Isemri_Kontrol_Dis_Top.Close();
                    #endregion

                    if (toplam_uretim_adedi > is_adedi_karsilastirma)
                    {
                        if (!isemri.Text.StartsWith("D"))
                            MessageBox.Show("Küçük Cam (İç) - Toplamda üretilmesi gerekenden fazla üretim yapıldı. Lütfen yetkililere bu durumu bildirin.\n\n" + " İş Emri adedi (Toplamda üretilmesi gereken adet) = " + is_adedi_karsilastirma.ToString() + "\n\n" + " Toplamda üretilen adet = " + toplam_uretim_adedi.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        #region DB'ye yanlış üretim bilgisi işleme
                        SqlConnection socket = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW + "");

                        if (socket.State == ConnectionState.Open)
                            socket.Close();
                        SqlCommand SocketCommand = new SqlCommand();
                        SocketCommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@p_kullanici,'Küçük Cam (İç) - Toplamda üretilmesi gerekenden fazla üretim yapıldı. İş Emri adedi =  " + is_adedi_karsilastirma.ToString() + "  Toplamda üretilen adet = " + toplam_uretim_adedi.ToString() + "',convert(varchar, getdate(), 113))";
                        SocketCommand.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                        SocketCommand.Connection = socket;
                        if (socket.State == ConnectionState.Closed)
                            socket.Open();
                        SocketCommand.ExecuteNonQuery();
                        socket.Close();
                        #endregion
                    }

                    if (toplam_uretim_adedi_dis > is_adedi_karsilastirma)
                    {
                        if (!isemri.Text.StartsWith("D"))
                            MessageBox.Show("Büyük Cam (Dış) - Toplamda üretilmesi gerekenden fazla üretim yapıldı. Lütfen yetkililere bu durumu bildirin.\n\n" + " İş Emri adedi (Toplamda üretilmesi gereken adet) = " + is_adedi_karsilastirma.ToString() + "\n\n" + " Toplamda üretilen adet = " + toplam_uretim_adedi_dis.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        #region DB'ye yanlış üretim bilgisi işleme
                        SqlConnection socket = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW + "");

                        if (socket.State == ConnectionState.Open)
                            socket.Close();
                        SqlCommand SocketCommand = new SqlCommand();
                        SocketCommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@p_kullanici,'Büyük Cam (Dış) - Toplamda üretilmesi gerekenden fazla üretim yapıldı. İş Emri adedi =  " + is_adedi_karsilastirma.ToString() + "  Toplamda üretilen adet = " + toplam_uretim_adedi_dis.ToString() + "',convert(varchar, getdate(), 113))";
                        SocketCommand.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                        SocketCommand.Connection = socket;
                        if (socket.State == ConnectionState.Closed)
                            socket.Open();
                        SocketCommand.ExecuteNonQuery();
                        socket.Close();
                        #endregion
                    }

                    // From here the writes match the Düz Cam path step for step, including the
                    // colour and thickness parameters, which take whatever is in textBox1 and
                    // textBox2.
                    if (hata_sayisi != true)
                    {
                        // As in the Düz Cam path, the connection is opened before the try. A
                        // failed insert is followed by a Close in the early return.
                        if (GlassConn.State == ConnectionState.Closed)
                            GlassConn.Open();

                        bool uretimEklendi = false;
                        #region Kesim_Uretim'e veri ekleme

                        try
                        {

                            double uretim_miktari;
                            double fire_miktari;

                            if (fireadedi.Text == "" || fireadedi.Text == " ")
                                fire_miktari = 0;
                            else
                                fire_miktari = Convert.ToDouble(fireadedi.Text);

                            if (uretimadedi.Text == "" || uretimadedi.Text == " ")
                            {
                                uretimadedi.Text = "0";
                                uretim_miktari = 0;
                            }
                            else
                                uretim_miktari = Convert.ToDouble(uretimadedi.Text);
                            DateTime date = DateTime.Now;

                            SqlCommand glassCommand = new SqlCommand();
                            // isemriyok chooses between two inserts. One stores the order text as
                            // the product with no m²; the other looks up the product and pane size
                            // from IsEmri and CamOzellikleri.
                            if (isemriyok.Checked)
                            {
                                // With isemriyok checked, Kesim_Uretim gets the order text in both
                                // IsEmri and UrunKodu and no m². The stock and edging steps below
                                // still look up UrunKodu from IsEmri, which yields NULL for an
                                // order absent from IsEmri.
                                glassCommand.CommandText = "declare @camtarafi nvarchar(MAX) set @camtarafi = @p_camtarafi INSERT INTO Kesim_Uretim (Tarih, IsEmri,UrunKodu, LotNO, Plaka_Adedi, Uretim_Adedi, Fire_Adedi, Fire_Kodu,Kullanici,CamTarafi) VALUES (convert(varchar, getdate(), 113)" + ",@p_isemri,@p_isemri, @p_lotno, @p_plaka, @p_uretim, @p_fire, @p_firekodu" + ",@p_kullanici,@p_camtarafi)";
                            }
                            else if (!isemriyok.Checked)
                            {
                                // Here @urunkodu, taken from IsEmri, is both the stored product
                                // code and the CamOzellikleri key. If the order has no IsEmri row,
                                // UrunKodu and both m² columns are stored as NULL.
                                glassCommand.CommandText = "declare @isemriara nvarchar(MAX) set @isemriara = @p_isemri declare @urunkodu nvarchar(MAX) set @urunkodu = (Select top 1 UrunKodu From IsEmri Where Isemri=@isemriara) declare @camtarafi nvarchar(MAX) set @camtarafi = @p_camtarafi declare @m2bul float declare @cam_en float declare @cam_boy float if(@camtarafi='Küçük Cam (İç)') begin set @cam_en = (Select IcCam_En From CamOzellikleri Where CamKodu=@urunkodu) set @cam_boy = (Select IcCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) set @m2bul = @cam_en*@cam_boy/1000000 end if(@camtarafi='Büyük Cam (Dış)' or @camtarafi='Temper Camı' or @camtarafi='Düz Cam') begin set @cam_en = (Select DisCam_En From CamOzellikleri Where CamKodu=@urunkodu) set @cam_boy = (Select DisCam_Boy From CamOzellikleri Where CamKodu=@urunkodu) set @m2bul = @cam_en*@cam_boy/1000000 end declare @toplamuretimm2 float set @toplamuretimm2 = @m2bul*@p_uretim_miktari declare @toplamfirem2 float set @toplamfirem2 = @m2bul*@p_fire_miktari INSERT INTO Kesim_Uretim (Tarih, IsEmri, UrunKodu, LotNO, Plaka_Adedi, Uretim_Adedi, Fire_Adedi, Fire_Kodu, UretimM2, FireM2,Kullanici,CamTarafi) VALUES (convert(varchar, getdate(), 113)" + ",@p_isemri, @urunkodu, @p_lotno, @p_plaka, @p_uretim, @p_fire, @p_firekodu,@toplamuretimm2, @toplamfirem2" + ",@p_kullanici,@p_camtarafi)";
                            }
                            glassCommand.Parameters.AddWithValue("@p_isemri", isemri.Text);
                            // The typed side is stored unchanged. No mapping from a stock code
                            // happens in the manual paths, so the saved CamTarafi is exactly the
                            // text in the box.
                            glassCommand.Parameters.AddWithValue("@p_camtarafi", Camtarafi.Text);
                            glassCommand.Parameters.AddWithValue("@p_uretim_miktari", uretim_miktari);
                            glassCommand.Parameters.AddWithValue("@p_fire_miktari", fire_miktari);
                            glassCommand.Parameters.AddWithValue("@p_lotno", LotNO.Text);
                            glassCommand.Parameters.AddWithValue("@p_plaka", plakaadedi.Text);
                            glassCommand.Parameters.AddWithValue("@p_uretim", uretimadedi.Text);
                            glassCommand.Parameters.AddWithValue("@p_fire", fireadedi.Text);
                            glassCommand.Parameters.AddWithValue("@p_firekodu", firekodu.Text);
                            glassCommand.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                            glassCommand.Connection = GlassConn;
                            //şimdi işlem
                            glassCommand.ExecuteNonQuery();
                            uretimEklendi = true;
                            GlassConn.Close();
                            MessageBox.Show("Veri Tabloya Eklendi.");

                            #region DB'ye Loglayıcı kodları

                            SqlConnection socket = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW + "");

                            if (socket.State == ConnectionState.Open)
                                socket.Close();
                            SqlCommand SocketCommand = new SqlCommand();
                            SocketCommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@p_kullanici,'Kesim_Uretime veri girişi yapıldı. İş Emri=' + @p_isemri + ' ',convert(varchar, getdate(), 113))";
                            SocketCommand.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                            SocketCommand.Parameters.AddWithValue("@p_isemri", isemri.Text);
                            SocketCommand.Connection = socket;
                            if (socket.State == ConnectionState.Closed)
                                socket.Open();
                            SocketCommand.ExecuteNonQuery();
                            socket.Close();
                            #endregion

                            if (GlassConn.State == ConnectionState.Closed)
                                GlassConn.Open();
                            // The Monitor insert is best effort here as well. Any failure,
                            // including in the product lookup, is dropped by the empty catch.
                            try//log
                            {
                                SqlCommand cmdsocket = new SqlCommand();
                                cmdsocket.CommandText = "INSERT INTO Monitor(Monitor) Values('Kesim (' + @p_kullanici + ') - ' + @p_isemri + ' / '+@urunkodu+' / Üretim ad. : ' + @p_uretim + ' / Fire ad. : ' + @p_fire)";
                                cmdsocket.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                                cmdsocket.Parameters.AddWithValue("@p_isemri", isemri.Text);
                                cmdsocket.Parameters.AddWithValue("@p_uretim", uretimadedi.Text);
                                cmdsocket.Parameters.AddWithValue("@p_fire", fireadedi.Text);
                                cmdsocket.Connection = GlassConn;
                                // The line names the product as @urunkodu, which this command must be given.
                                var komutUrunKodu = new SqlCommand("SELECT UrunKodu FROM IsEmri WHERE IsEmri=@pIsEmri", GlassConn);
                                komutUrunKodu.Parameters.AddWithValue("@pIsEmri", isemri.Text);
                                cmdsocket.Parameters.AddWithValue("@urunkodu", Convert.ToString(komutUrunKodu.ExecuteScalar()));
                                cmdsocket.ExecuteNonQuery();
                                GlassConn.Close();
                            }
                            catch { }

                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Veri eklenirken sorun oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            #region DB'ye Loglayıcı kodları

                            SqlConnection socket = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW + "");

                            if (socket.State == ConnectionState.Open)
                                socket.Close();
                            SqlCommand SocketCommand = new SqlCommand();
                            SocketCommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@p_kullanici,'Kesim_Uretime veri eklerken sorun oluştu.',convert(varchar, getdate(), 113))";
                            SocketCommand.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                            SocketCommand.Connection = socket;
                            if (socket.State == ConnectionState.Closed)
                                socket.Open();
                            SocketCommand.ExecuteNonQuery();
                            socket.Close();
                            #endregion
                        }
                        #endregion
                        // Returning here skips the stock, edging and decrease steps, the clearing
                        // and the grid refresh for this manual entry.
                        if (!uretimEklendi) { GlassConn.Close(); return; }

                        #region Kesim_İşEmri tablosundaki var olan miktarın düzenlenmesi

                        if (GlassConn.State == ConnectionState.Closed)
                            GlassConn.Open();

                        #region Kesim_Stok'a veri ekleme
                        try
                        {
                            DateTime date = DateTime.Now;
                            SqlCommand glassCmdKsIsEmriSh = new SqlCommand();
                            // In this path the stock side is also the typed text, so Temper Camı
                            // entries collect in one stock row per order under that name.
                            glassCmdKsIsEmriSh.CommandText = "declare @isemri nvarchar(30) set @isemri=@p_isemri declare @adett int set @adett=@p_uretim declare @egervarsa nvarchar(30) set @egervarsa=(Select top 1 IsEmri from Kesim_Stok WHERE IsEmri=@isemri) declare @camtarafi nvarchar(50) set @camtarafi=@p_camtarafi declare @camtarafibul nvarchar(50) set @camtarafibul = (Select top 1 CamTarafi From Kesim_Stok Where IsEmri=@isemri and CamTarafi=@camtarafi) declare @urunkodu nvarchar(MAX) set @urunkodu = (Select UrunKodu from IsEmri Where IsEmri = @p_isemri)IF(@egervarsa is null) begin INSERT INTO Kesim_Stok (Kullanici, Tarih, IsEmri, UrunKodu, Adet,CamTarafi) VALUES (@p_kullanici ,convert(varchar, getdate(), 113),@isemri, @urunkodu, @adett, @camtarafi) end IF(@egervarsa=@isemri and @camtarafibul is null) begin INSERT INTO Kesim_Stok (Kullanici, Tarih, IsEmri, UrunKodu, Adet,CamTarafi) VALUES (@p_kullanici ,convert(varchar, getdate(), 113),@isemri, @urunkodu,@adett,@camtarafi) end IF(@egervarsa=@isemri and @camtarafibul is not null) begin UPDATE Kesim_Stok SET Adet=(Adet+@adett) where IsEmri=@isemri and CamTarafi=@camtarafi end ";
                            glassCmdKsIsEmriSh.Parameters.AddWithValue("@p_isemri", isemri.Text);
                            glassCmdKsIsEmriSh.Parameters.AddWithValue("@p_uretim", uretimadedi.Text);
                            glassCmdKsIsEmriSh.Parameters.AddWithValue("@p_camtarafi", Camtarafi.Text);
                            glassCmdKsIsEmriSh.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                            glassCmdKsIsEmriSh.Connection = GlassConn;
                            //şimdi işlem
                            glassCmdKsIsEmriSh.ExecuteNonQuery();
                            GlassConn.Close();

                            #region DB'ye Loglayıcı kodları

                            SqlConnection socket = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW + "");

                            if (socket.State == ConnectionState.Open)
                                socket.Close();
                            SqlCommand SocketCommand = new SqlCommand();
                            SocketCommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@p_kullanici,'Kesim_Stoka veri eklendi. İş Emri = ' + @p_isemri,convert(varchar, getdate(), 113))";
                            SocketCommand.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                            SocketCommand.Parameters.AddWithValue("@p_isemri", isemri.Text);
                            SocketCommand.Connection = socket;
                            if (socket.State == ConnectionState.Closed)
                                socket.Open();
                            SocketCommand.ExecuteNonQuery();
                            socket.Close();
                            #endregion
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Veri eklenirken sürdürülen Stok ekleme/güncelleme işleminde hata oluştu.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            #region DB'ye Loglayıcı kodları

                            SqlConnection socket = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=Yonerge;Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW + "");

                            if (socket.State == ConnectionState.Open)
                                socket.Close();
                            SqlCommand SocketCommand = new SqlCommand();
                            SocketCommand.CommandText = "INSERT INTO [Mirotec Glass Factory].[dbo].[LOGGER](Kullanici,Aciklama,Tarih) VALUES(@p_kullanici,'Kesim_Stoka veri eklenirken/güncellenirken sorun oluştu.',convert(varchar, getdate(), 113))";
                            SocketCommand.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                            SocketCommand.Connection = socket;
                            if (socket.State == ConnectionState.Closed)
                                socket.Open();
                            SocketCommand.ExecuteNonQuery();
                            socket.Close();
                            #endregion
                        }
                        #endregion

                        if (GlassConn.State == ConnectionState.Closed)
                            GlassConn.Open();

                        #region Rodaj_Yapilacaklar'a veri ekleme
                        try
                        {
                            string stokK = null;

                            switch (Camtarafi.Text)//Büyük Cam (Dış) , Küçük Cam (İç) , Temper Camı , Düz Cam 
                            {
                                case "Büyük Cam (Dış)":
                                    stokK = "BT";
                                    break;
                                case "Küçük Cam (İç)":
                                    stokK = "KT";
                                    break;
                                case "Temper Camı":
                                    stokK = "TC";
                                    break;
                                case "Düz Cam":
                                    stokK = "DC";
                                    break;
                            }
                            DateTime date = DateTime.Now;
                            SqlCommand glassCmdKsIsEmriRod = new SqlCommand();
                            // With Temper Camı typed, the priority comes from the first code of
                            // the order ending in TC. If no code ends in TC, the Oncelik column is
                            // stored as NULL.
                            glassCmdKsIsEmriRod.CommandText = "declare @adet int set @adet=@p_uretim declare @isemri nvarchar(50) set @isemri = @p_isemri declare @varmi nvarchar(50) set @varmi = (Select top 1 IsEmri From Rodaj_Yapilacaklar Where IsEmri=@isemri) declare @camtarafi nvarchar(50) set @camtarafi = @p_camtarafi declare @camtarafibul nvarchar(50) set @camtarafibul = (Select top 1 CamTarafi From Rodaj_Yapilacaklar Where IsEmri=@isemri and CamTarafi=@camtarafi) declare @stokkoduT nvarchar(50) set @stokkoduT = (Select top 1 Oncelik From Kesim_IsEmri Where Stok_Kodu LIKE '%" + stokK + "' and IsEmri=@p_isemri) declare @urunkodu nvarchar(MAX) set @urunkodu = (Select UrunKodu From IsEmri Where IsEmri=@p_isemri) if(@varmi is null) begin INSERT INTO Rodaj_Yapilacaklar(Kullanici, Tarih, Oncelik ,IsEmri, UrunKodu, Adet, CamTarafi) VALUES (@p_kullanici,convert(varchar, getdate(), 113),@stokkoduT,@isemri,@urunkodu,@adet,@camtarafi) end if(@varmi is not null and @camtarafibul is null) begin INSERT INTO Rodaj_Yapilacaklar(Kullanici, Tarih, Oncelik ,IsEmri, UrunKodu, Adet, CamTarafi) VALUES (@p_kullanici,convert(varchar, getdate(), 113),@stokkoduT,@isemri,@urunkodu,@adet,@camtarafi) end if(@varmi is not null and @camtarafibul is not null) begin UPDATE Rodaj_Yapilacaklar SET Adet=(Adet + @adet) Where IsEmri=@isemri and CamTarafi=@camtarafi end";
                            glassCmdKsIsEmriRod.Parameters.AddWithValue("@p_uretim", uretimadedi.Text);
                            glassCmdKsIsEmriRod.Parameters.AddWithValue("@p_isemri", isemri.Text);
                            glassCmdKsIsEmriRod.Parameters.AddWithValue("@p_camtarafi", Camtarafi.Text);
                            glassCmdKsIsEmriRod.Parameters.AddWithValue("@p_kullanici", kullanici ?? "");
                            glassCmdKsIsEmriRod.Connection = GlassConn;
                            //şimdi işlem
                            glassCmdKsIsEmriRod.ExecuteNonQuery();
                            GlassConn.Close();
                        }
                        catch (Exception)
                        {
                        }
                        #endregion

                        if (GlassConn.State == ConnectionState.Closed)
                            GlassConn.Open();

                        #region Kesim_İşEmri'den miktarı düşür
                        try
                        {
                            DateTime date = DateTime.Now;
                            string stokK = "";
                            switch (Camtarafi.Text)//Büyük Cam (Dış) , Küçük Cam (İç) , Temper Camı , Düz Cam 
                            {
                                case "Büyük Cam (Dış)":
                                    stokK = "BT";
                                    break;
                                case "Küçük Cam (İç)":
                                    stokK = "KT";
                                    break;
                                case "Temper Camı":
                                    stokK = "TC";
                                    break;
                                case "Düz Cam":
                                    stokK = "DC";
                                    break;
                            }
                            SqlCommand glassCmdKsIsEmri = new SqlCommand();
                            // textBox1 and textBox2 may be empty in this branch. That only matters
                            // when the order has a Düz Cam line whose first two rows differ, in
                            // which case no row matches the empty colour and nothing is decreased.
                            glassCmdKsIsEmri.CommandText = "declare @isemri nvarchar(50) set @isemri=@p_isemri declare @adet int set @adet=@p_uretim" + " declare @varmi nvarchar(50) set @varmi=(Select top 1 IsEmri from Kesim_IsEmri Where IsEmri=@isemri) declare @stokkoduT nvarchar(50) set @stokkoduT = (Select top 1 Stok_Kodu From Kesim_IsEmri Where Stok_Kodu LIKE '%" + stokK + "' and IsEmri=@isemri ) declare @adetv1 int set @adetv1 = (Select Siparis_Miktari From (Select ROW_NUMBER() OVER(partition by IsEmri Order by IsEmri ASC) indexer, Siparis_Miktari,IsEmri From Kesim_IsEmri) Kesim_IsEmri Where Kesim_IsEmri.IsEmri=@isemri and Kesim_IsEmri.indexer=1) if(@adetv1 is null) begin set @adetv1=0 end declare @adetv2 int set @adetv2 = (Select Siparis_Miktari From (Select ROW_NUMBER() OVER(partition by IsEmri Order by IsEmri ASC) indexer, Siparis_Miktari,IsEmri From Kesim_IsEmri) Kesim_IsEmri Where Kesim_IsEmri.IsEmri=@isemri and Kesim_IsEmri.indexer=2) if(@adetv2 is null) begin set @adetv2=0 end declare @adetvarmi int if(@adetv1>@adetv2) begin set @adetvarmi=@adetv1 end if(@adetv2>@adetv1) begin set @adetvarmi=@adetv2 end if(@adetv1=@adetv2) begin set @adetvarmi=@adetv1 end declare @print nvarchar(50) set @print='Sipariş Miktarından fazla bir miktar girdiniz!' declare @duzcammi nvarchar(50) set @duzcammi = (Select top 1 Stok_Kodu From Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu LIKE '%DC') declare @renkA nvarchar(50) set @renkA=(Select top 2 Renk From (Select ROW_NUMBER() OVER(partition by IsEmri Order by IsEmri ASC) indexer, Renk,IsEmri From Kesim_IsEmri) Kesim_IsEmri Where Kesim_IsEmri.IsEmri=@isemri and Kesim_IsEmri.indexer=1) if(@renkA is null) begin set @renkA='Bos' end declare @renkB nvarchar(50) set @renkB=(Select top 2 Renk From (Select ROW_NUMBER() OVER(partition by IsEmri Order by IsEmri ASC) indexer, Renk,IsEmri From Kesim_IsEmri) Kesim_IsEmri Where Kesim_IsEmri.IsEmri=@isemri and Kesim_IsEmri.indexer=2) if(@renkB is null) begin set @renkB='Bos' end declare @kalinlikA nvarchar(50) set @kalinlikA=(Select top 2 Kalinlik From (Select ROW_NUMBER() OVER(partition by IsEmri Order by IsEmri ASC) indexer, Kalinlik,IsEmri From Kesim_IsEmri) Kesim_IsEmri Where Kesim_IsEmri.IsEmri=@isemri and Kesim_IsEmri.indexer=1) if(@kalinlikA is null) begin set @kalinlikA='Bos' end declare @kalinlikB nvarchar(50) set @kalinlikB=(Select top 2 Kalinlik From (Select ROW_NUMBER() OVER(partition by IsEmri Order by IsEmri ASC) indexer, Kalinlik,IsEmri From Kesim_IsEmri) Kesim_IsEmri Where Kesim_IsEmri.IsEmri=@isemri and Kesim_IsEmri.indexer=2) if(@kalinlikB is null) begin set @kalinlikB='Bos' end declare @sondurumadetvarmi int declare @secilirenk nvarchar(50) set @secilirenk = @p_renk declare @secilikalinlik nvarchar(50) set @secilikalinlik = @p_kalinlik if(@duzcammi is not null) begin if(@renkA=@renkB and @kalinlikA=@kalinlikB) begin if(@varmi is not null and @adetvarmi>0 and @adet!>@adetvarmi) begin UPDATE Kesim_IsEmri SET Siparis_Miktari=(Siparis_Miktari-@adet) WHERE IsEmri=@isemri and Stok_Kodu=@stokkoduT end if(@varmi is not null and @adetvarmi<1 and @adetvarmi>-1) begin DELETE FROM Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu=@stokkoduT end if(@varmi is not null and @adetvarmi<0) begin print @print UPDATE Kesim_IsEmri SET Siparis_Miktari=(Siparis_Miktari+@adet) WHERE IsEmri=@isemri and Stok_Kodu=@stokkoduT end set @sondurumadetvarmi=(Select top 1 Siparis_Miktari From Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu=@stokkoduT) if(@varmi is not null and @sondurumadetvarmi<=0) begin DELETE FROM Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu=@stokkoduT end end else if (@renkA!=@renkB or @kalinlikA!=@kalinlikB) begin if(@varmi is not null and @adetvarmi>0 and @adet!>@adetvarmi) begin UPDATE Kesim_IsEmri SET Siparis_Miktari=(Siparis_Miktari-@adet) WHERE IsEmri=@isemri and Stok_Kodu=@stokkoduT and Renk=@secilirenk and Kalinlik=@secilikalinlik end if(@varmi is not null and @adetvarmi<1 and @adetvarmi>-1) begin DELETE FROM Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu=@stokkoduT and Renk=@secilirenk and Kalinlik=@secilikalinlik end if(@varmi is not null and @adetvarmi<0) begin print @print UPDATE Kesim_IsEmri SET Siparis_Miktari=(Siparis_Miktari+@adet) WHERE IsEmri=@isemri and Stok_Kodu=@stokkoduT and Renk=@secilirenk and Kalinlik=@secilikalinlik end set @sondurumadetvarmi=(Select top 1 Siparis_Miktari From Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu=@stokkoduT) if(@varmi is not null and @sondurumadetvarmi<=0) begin DELETE FROM Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu=@stokkoduT and Renk=@secilirenk and Kalinlik=@secilikalinlik end end end else if (@duzcammi is null) begin if(@varmi is not null and @adetvarmi>0 and @adet!>@adetvarmi) begin UPDATE Kesim_IsEmri SET Siparis_Miktari=(Siparis_Miktari-@adet) WHERE IsEmri=@isemri and Stok_Kodu=@stokkoduT end if(@varmi is not null and @adetvarmi<1 and @adetvarmi>-1) begin DELETE FROM Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu=@stokkoduT end if(@varmi is not null and @adetvarmi<0) begin print @print UPDATE Kesim_IsEmri SET Siparis_Miktari=(Siparis_Miktari+@adet) WHERE IsEmri=@isemri and Stok_Kodu=@stokkoduT end set @sondurumadetvarmi=(Select top 1 Siparis_Miktari From Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu=@stokkoduT) if(@varmi is not null and @sondurumadetvarmi<=0) begin DELETE FROM Kesim_IsEmri Where IsEmri=@isemri and Stok_Kodu=@stokkoduT end end";
                            glassCmdKsIsEmri.Parameters.AddWithValue("@p_isemri", isemri.Text);
                            glassCmdKsIsEmri.Parameters.AddWithValue("@p_uretim", uretimadedi.Text);
                            // textBox1 and textBox2 are sent even when empty. For orders without a
                            // Düz Cam line the script does not use them.
                            glassCmdKsIsEmri.Parameters.AddWithValue("@p_renk", textBox1.Text);
                            glassCmdKsIsEmri.Parameters.AddWithValue("@p_kalinlik", textBox2.Text);
                            glassCmdKsIsEmri.Connection = GlassConn;
                            //şimdi işlem  
                            glassCmdKsIsEmri.ExecuteNonQuery();
                            GlassConn.Close();
                        }
                        catch (Exception)
                        {
                        }
                        #endregion

                        #endregion

                        #region Text kısımların temizlenmesi
                        uretimadedi.Text = null;
                        fireadedi.Text = null;
                        firekodu.Text = null;
                        plakaadedi.Text = null;
                        Camtarafi.Text = null;
                        isemri.Text = null;
                        // The clearing matches the Düz Cam path, so textBox1 and textBox2 keep any
                        // colour and thickness typed for an earlier Düz Cam entry.
                        isemri.Focus();
                        #endregion

                        #region DataGridView'leri Yenileme(Elle)

                        #region Kesim_Uretim
                        SqlDataAdapter myDataAdapterd = new SqlDataAdapter("SELECT Kesim_Uretim.Kullanici,Kesim_Uretim.ID,Kesim_Uretim.Tarih,Kesim_Uretim.IsEmri, IsEmri.UrunKodu, Kesim_Uretim.CamTarafi,Kesim_Uretim.LotNO,Kesim_Uretim.Plaka_Adedi,Kesim_Uretim.Uretim_Adedi,Kesim_Uretim.Fire_Adedi,Kesim_Uretim.Fire_Kodu,Kesim_Uretim.UretimM2,Kesim_Uretim.FireM2 FROM IsEmri RIGHT JOIN Kesim_Uretim ON IsEmri.IsEmri = Kesim_Uretim.IsEmri WHERE Kesim_Uretim.Tarih>CONVERT(DATE,GETDATE(),104) AND Kesim_Uretim.Tarih<CONVERT(DATE,GETDATE()+1,104) ORDER BY ID DESC", GlassConn);
                        DataSet myDataSetd = new DataSet();
                        myDataAdapterd.Fill(myDataSetd, "Kesim_Uretim");
                        dataGridView1.DataSource = myDataSetd.Tables["Kesim_Uretim"];
                        GlassConn.Close();

                        for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                        {
                            Application.DoEvents();

                            DataGridViewCellStyle styleT = new DataGridViewCellStyle();

                            if (Convert.ToInt32(dataGridView1.Rows[i].Cells["Fire_Adedi"].Value) >= 1)
                            {
                                styleT.BackColor = Color.Red;

                            }

                            dataGridView1.Rows[i].DefaultCellStyle = styleT;
                        }
                        #endregion

                        #region Kesim_Stok
                        SqlDataAdapter myDataAdapterS = new SqlDataAdapter("SELECT Kesim_Stok.Kullanici,Kesim_Stok.Tarih,Kesim_Stok.IsEmri,IsEmri.UrunKodu,Kesim_Stok.CamTarafi,Kesim_Stok.Adet FROM IsEmri RIGHT JOIN Kesim_Stok ON IsEmri.IsEmri = Kesim_Stok.IsEmri", GlassConn);
                        DataSet myDataSetS = new DataSet();
                        GlassConn.Open();
                        myDataAdapterS.Fill(myDataSetS, "Kesim_Stok");
                        dataGridView4.DataSource = myDataSetS.Tables["Kesim_Stok"];
                        GlassConn.Close();
                        #endregion

                        #region Kesim_IsEmri
                        SqlDataAdapter myDataAdapterIs = new SqlDataAdapter("SELECT * From Kesim_IsEmri ORDER BY Oncelik ASC", GlassConn);
                        DataSet myDataSetIs = new DataSet();
                        GlassConn.Open();
                        myDataAdapterIs.Fill(myDataSetIs, "Kesim_IsEmri");
                        dataGridView5.DataSource = myDataSetIs.Tables["Kesim_IsEmri"];
                        GlassConn.Close();

                        // Same priority colouring as the automatic branch; keep the three loops in
                        // step if the rules change.
                        for (int g = 0; g < dataGridView5.Rows.Count - 1; g++)
                        {

                            Application.DoEvents();

                            DataGridViewCellStyle style7P = new DataGridViewCellStyle();


                            if (Convert.ToString(dataGridView5.Rows[g].Cells["Oncelik"].Value).StartsWith("1"))
                            {
                                style7P.BackColor = Color.Orange;
                            }
                            else if (Convert.ToString(dataGridView5.Rows[g].Cells["Oncelik"].Value).StartsWith("2"))
                            {
                                style7P.BackColor = Color.Yellow;
                            }
                            else if (Convert.ToString(dataGridView5.Rows[g].Cells["Oncelik"].Value).EndsWith("l"))
                            {
                                style7P.BackColor = Color.Red;
                            }

                            dataGridView5.Rows[g].DefaultCellStyle = style7P;
                        }
                        #endregion

                        #endregion
                    }
                    else
                    {
                        hata_sayisi = false;
                    }
                }
            }
        }
    }
}
