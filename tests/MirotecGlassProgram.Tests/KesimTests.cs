/*
 * Drives the Kesim station form against a database seeded from the Rows or Records scripts, then
 * checks what the form shows and what it writes. Each test seeds with StandIn.Start and works
 * inside Ui.Run. It logs in through Open, types through Entry and presses buttons by name. It then
 * compares Ui.Messages in order and reads tables through db.Column and db.Query. A production save
 * changes Kesim_Uretim, Kesim_Stok, Rodaj_Yapilacaklar, Kesim_IsEmri and Monitor together, and
 * deletes take stock back out, so the assertions read these tables side by side. The static
 * AnaForm.activeadmin carries the login role between sessions and decides whether updates and
 * deletes ask for approval.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VeltaFen._2_MirotecGlassProgram.Forms;
using Xunit;

namespace MirotecGlassProgram.Tests
{
    public class KesimTests
    {
        /// <summary>
        /// Database name passed to db.Query and db.Execute; the Rows script switches to the same
        /// name with USE before it seeds the production tables.
        /// </summary>
        private const string Factory = "Mirotec Glass Factory";
        /// <summary>
        /// Seed script split into batches by GO. It holds one operator and one admin account, one
        /// instruction and two products whose outer and inner pane sizes feed the square-metre
        /// figures. It also has a work order of 50, one fire code enabled for Kesim and one not,
        /// two lots, one message and two to-do rows of 30 for IE-1.
        /// </summary>
        private const string Rows = @"USE [User]
GO
INSERT INTO UserLogInfo (UserName, UserPassword, yetki, bolum) VALUES (N'kesim', N'1234', N'kullanici', N'kesim'), (N'sef', N'9876', N'admin', N'Yönetim')
GO
USE [Yonerge]
GO
INSERT INTO Kesim_Yonerge (Tarih, Yonerge) VALUES (GETDATE(), N'Önce dış cam kesilecek.')
GO
USE [Mirotec Glass Factory]
GO
INSERT INTO CamOzellikleri (CamKodu, DisCam_En, DisCam_Boy, IcCam_En, IcCam_Boy) VALUES (N'MRT-1', 1000, 500, 1000, 400), (N'MRT-2', 600, 400, 600, 400)
GO
INSERT INTO IsEmri (IsEmri, UrunKodu, Siparis_Adedi) VALUES (N'IE-1', N'MRT-1', 50)
GO
INSERT INTO HataKodlari (HataKodu, HataAdi, HataAciklama, Kesim) VALUES (N'K01', N'Ölçü Hatası', N'Ölçü farklı', 1), (N'R01', N'Kenar Kırığı', N'Rodajda', 0)
GO
INSERT INTO GKK_Cam (LotNO) VALUES (N'LOT-1'), (N'LOT-2')
GO
INSERT INTO Kesim_MesajIstekBildiri (Tarih, Bolum, Mesaj) VALUES (GETDATE(), N'Kesim-1', N'Plaka istendi.')
GO
INSERT INTO Kesim_IsEmri (Oncelik, IsEmri, Stok_Kodu, UrunKodu, Renk, Kalinlik, Siparis_Miktari) VALUES
    (N'1', N'IE-1', N'MRT-1-BT', N'MRT-1', N'Şeffaf', N'4', 30), (N'1', N'IE-1', N'MRT-1-KT', N'MRT-1', N'Yeşil', N'4', 30)
GO
";
        // Two records of today (the first with fire), one of yesterday and one older.
        private const string Records = Rows + @"INSERT INTO Kesim_Uretim (Kullanici, Tarih, IsEmri, UrunKodu, LotNO, Plaka_Adedi, Uretim_Adedi, Fire_Adedi, Fire_Kodu, CamTarafi) VALUES
    (N'kesim', GETDATE(), N'IE-1', N'MRT-1', N'LOT-1', 1, 4, 2, N'K01', N'Büyük Cam (Dış)'),
    (N'kesim', GETDATE(), N'IE-1', N'MRT-1', N'LOT-1', 1, 3, 0, N'', N'Küçük Cam (İç)'),
    (N'kesim', GETDATE()-1, N'IE-1', N'MRT-1', N'LOT-1', 1, 5, 0, N'', N'Büyük Cam (Dış)'),
    (N'kesim', GETDATE()-5, N'IE-1', N'MRT-1', N'LOT-1', 1, 6, 0, N'', N'Büyük Cam (Dış)')
GO
INSERT INTO Kesim_Stok (Kullanici, Tarih, IsEmri, UrunKodu, Adet, CamTarafi) VALUES (N'kesim', GETDATE(), N'IE-1', N'MRT-1', 20, N'Büyük Cam (Dış)'), (N'kesim', GETDATE(), N'IE-1', N'MRT-1', 20, N'Küçük Cam (İç)')
GO
INSERT INTO Rodaj_Yapilacaklar (Kullanici, Tarih, Oncelik, IsEmri, UrunKodu, CamTarafi, Adet) VALUES (N'kesim', GETDATE(), N'1', N'IE-1', N'MRT-1', N'Büyük Cam (Dış)', 20), (N'kesim', GETDATE(), N'1', N'IE-1', N'MRT-1', N'Küçük Cam (İç)', 20)
GO
";

        /// <summary>
        /// Opens the station from the main form's kesimButton. The name "sef" routes to the
        /// supervisor boxes and login button, and any other non-null name goes to the operator
        /// ones. A null name leaves the login screen as it is. The choice keys on the literal name,
        /// not on the account's yetki.
        /// </summary>
        private static Kesim Open(string user = null, string password = null)
        {
            var f = Ui.OpenStation<Kesim>("kesimButton");
            if (user == "sef") Login(f, "yetkilika", "yetkilipw", "loginyetkili", user, password);
            else if (user != null) Login(f, "kesimka", "kesimpw", "login", user, password);
            return f;
        }

        /// <summary>
        /// Types into the named user and password boxes and presses the named login button, so it
        /// serves both login panels and repeated attempts on a form that is already open.
        /// </summary>
        private static void Login(Kesim f, string ka, string pw, string button, string user, string password)
        {
            f.Get<TextBox>(ka).Text = user;
            f.Get<TextBox>(pw).Text = password;
            f.Press(button);
        }

        /// <summary>
        /// Fills the production entry boxes. A null work order or side leaves those controls as
        /// they are, which the automatic and update tests rely on. The lot is always index 1 (LOT-2
        /// with the seeded lots) and the plate count always 2. A fire code of -1 clears the
        /// selection.
        /// </summary>
        private static void Entry(Kesim f, string isemri, string side, string uretim, string fire = "", int firekodu = -1)
        {
            if (isemri != null) f.Get<TextBox>("isemri").Text = isemri;
            if (side != null) f.Get<ComboBox>("Camtarafi").Text = side;
            f.Get<ComboBox>("LotNO").SelectedIndex = 1;
            f.Get<TextBox>("plakaadedi").Text = "2";
            f.Get<TextBox>("uretimadedi").Text = uretim;
            f.Get<TextBox>("fireadedi").Text = fire;
            f.Get<ComboBox>("firekodu").SelectedIndex = firekodu;
        }

        [Fact]
        public void OperatorLogsInAfterAWrongPasswordAndGetsTheAreasListsAndPickers()
        {
            using var db = StandIn.Start(Records);
            Ui.Run(() =>
            {
                AnaForm.activeadmin = true; // left by a supervisor's earlier session
                var f = Open("kesim", "0000");
                // Ui.Messages collects message boxes in order, so equality also proves that
                // nothing else was shown.
                Assert.Equal(new[] { "Kullanıcı Adı veya Şifre Yanlış!" }, Ui.Messages);
                Assert.False(f.Get<GroupBox>("UretimBox").Enabled);
                Login(f, "kesimka", "kesimpw", "login", "kesim", "1234");
                Assert.False(f.Get<Panel>("KesimLogin").Visible);
                Assert.True(new[] { "UretimBox", "BakimBox", "DetayBox", "IletisimPanel" }.All(n => f.Get<GroupBox>(n).Enabled));
                // The operator login resets the static admin flag that was set above.
                Assert.False(AnaForm.activeadmin);
                // Only K01 is listed because R01 is seeded with Kesim = 0.
                Assert.Equal(new object[] { "K01 - Ölçü Hatası : Ölçü farklı" }, f.Get<ComboBox>("firekodu").Items.Cast<object>());
                Assert.Equal(new object[] { "LOT-1", "LOT-2" }, f.Get<ComboBox>("LotNO").Items.Cast<object>());
                Assert.Equal(new object[] { "MRT-1", "MRT-2" }, f.Get<ComboBox>("comboBox2").Items.Cast<object>());
                // Rows.Count - 1 discounts the grid's new-row placeholder. The two rows are
                // today's records from Records; the yesterday and older records are filtered out.
                Assert.Equal(2, f.Get<DataGridView>("dataGridView1").Rows.Count - 1);
                // Two stock rows here and two to-do rows on the next line, as seeded.
                Assert.Equal(2, f.Get<DataGridView>("dataGridView4").Rows.Count - 1);
                Assert.Equal(2, f.Get<DataGridView>("dataGridView5").Rows.Count - 1);
                // The two one-row grids match the single instruction and the single message row
                // that were seeded.
                Assert.Equal(1, f.Get<DataGridView>("dataGridView3").Rows.Count - 1);
                Assert.Equal(1, f.Get<DataGridView>("dataGridView2").Rows.Count - 1);
                // The failed attempt and the successful one each write a LOGGER row, in that
                // order.
                Assert.Equal(new[] { "Kullanıcı olarak Kesim prosesine hatalı giriş yapıldı.", "Kullanıcı olarak Kesim prosesine giriş yapıldı." },
                    db.Column("SELECT Aciklama FROM LOGGER ORDER BY ID"));
            });
        }

        [Fact]
        public void SupervisorLogsInAfterAWrongPasswordWithItsOwnBoxesClearedAndTheSameFireCodes()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                // A wrong supervisor password shows the same message as the operator panel and
                // clears the password box.
                var f = Open("sef", "0000");
                Assert.Equal(new[] { "Kullanıcı Adı veya Şifre Yanlış!" }, Ui.Messages);
                Assert.Equal("", f.Get<TextBox>("yetkilipw").Text);
                Login(f, "yetkilika", "yetkilipw", "loginyetkili", "sef", "9876");
                // Unlike the operator login, the supervisor login sets the static admin flag and
                // enables radioButton3, the filter that lists all records.
                Assert.True(AnaForm.activeadmin);
                Assert.True(f.Get<GroupBox>("UretimBox").Enabled);
                Assert.True(f.Get<RadioButton>("radioButton3").Enabled);
                Assert.Equal(new object[] { "K01 - Ölçü Hatası : Ölçü farklı" }, f.Get<ComboBox>("firekodu").Items.Cast<object>());
                Assert.Equal(new object[] { "MRT-1", "MRT-2" }, f.Get<ComboBox>("comboBox2").Items.Cast<object>());
                Assert.Equal(2, f.Get<DataGridView>("dataGridView5").Rows.Count - 1);
                // Ordered by descending ID, so the first row is the latest log entry.
                Assert.Equal("Yönetici olarak Kesim prosesine giriş yapıldı.", db.Query(Factory, "SELECT Aciklama FROM LOGGER ORDER BY ID DESC").Rows[0][0]);
            });
        }

        [Fact]
        public void TwoRecordsTypedByHandAreSavedWithStockEdgingListAndGrid()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Open("kesim", "1234");
                // Outer side, 5 made, 1 fire with code index 0 (K01).
                Entry(f, "IE-1", "Büyük Cam (Dış)", "5", "1", 0);
                f.Press("EkleButon");
                // Inner side, 4 made, no fire.
                Entry(f, "IE-1", "Küçük Cam (İç)", "4");
                f.Press("EkleButon");
                Assert.Equal(new[] { "Veri Tabloya Eklendi.", "Veri Tabloya Eklendi." }, Ui.Messages);
                // UretimM2 is the made count times the pane area. The outer side gives 5 × 1000 mm
                // × 500 mm = 2.5 m², and the inner side gives 4 × 1000 mm × 400 mm = 1.6 m². LotNO
                // is LOT-2 because Entry always picks index 1.
                Assert.Equal(new[] { "Büyük Cam (Dış)|5|MRT-1|LOT-2|K01 - Ölçü Hatası : Ölçü farklı|2.5", "Küçük Cam (İç)|4|MRT-1|LOT-2||1.6" },
                    db.Column("SELECT CamTarafi, Uretim_Adedi, UrunKodu, LotNO, Fire_Kodu, UretimM2 FROM Kesim_Uretim ORDER BY ID"));
                // Each save inserts a stock row and a Rodaj_Yapilacaklar row carrying the made
                // count; the fire count is not added.
                Assert.Equal(new[] { "5", "4" }, db.Column("SELECT Adet FROM Kesim_Stok ORDER BY ID"));
                Assert.Equal(new[] { "5", "4" }, db.Column("SELECT Adet FROM Rodaj_Yapilacaklar ORDER BY ID"));
                // The to-do amounts drop by the made count only: 30 - 5 = 25 for the first row and
                // 30 - 4 = 26 for the second. The fire of 1 is not subtracted.
                Assert.Equal(new[] { "25", "26" }, db.Column("SELECT Siparis_Miktari FROM Kesim_IsEmri ORDER BY ID"));
                // The Monitor text joins station, user, order, product and counts; an empty fire
                // box leaves the fire count blank.
                Assert.Equal(new[] { "Kesim (kesim) - IE-1 / MRT-1 / Üretim ad. : 5 / Fire ad. : 1", "Kesim (kesim) - IE-1 / MRT-1 / Üretim ad. : 4 / Fire ad. : " },
                             db.Column("SELECT Monitor FROM Monitor ORDER BY ID"));
                Assert.Equal(2, f.Get<DataGridView>("dataGridView1").Rows.Count - 1);
                // A successful save clears the made-count box.
                Assert.Equal("", f.Get<TextBox>("uretimadedi").Text);
                // A work order longer than ten characters is added to its side's existing stock row.
                db.Execute(Factory, "INSERT INTO Kesim_Stok (Kullanici, IsEmri, Adet, CamTarafi) VALUES (N'kesim', N'IE-2026-00001', 3, N'Büyük Cam (Dış)')");
                Entry(f, "IE-2026-00001", "Büyük Cam (Dış)", "2");
                f.Press("EkleButon");
                // The existing 3 plus the 2 made gives 5 in the same row, with no second row
                // added.
                Assert.Equal(new[] { "5" }, db.Column("SELECT Adet FROM Kesim_Stok WHERE IsEmri = N'IE-2026-00001'"));
            });
        }

        [Fact]
        public void ManualEntryRefusesMissingInputsAndStoresACodeWithoutWorkOrder()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Open("kesim", "1234");
                // IE matches no IsEmri row and gets the empty-fields message.
                Entry(f, "IE", "Büyük Cam (Dış)", "5");
                f.Press("EkleButon");
                // A fire count without a fire code is refused with the same message.
                Entry(f, "IE-1", "Büyük Cam (Dış)", "5", "1");
                f.Press("EkleButon");
                // A side other than the two seeded ones gets a message that also names Renk and
                // Kalınlık.
                Entry(f, "IE-1", "Düz Cam", "5");
                f.Press("EkleButon");
                Assert.Equal(new[] { "Lütfen tabloya girilmesi gereken verileri boş bırakmayınız.", "Lütfen tabloya girilmesi gereken verileri boş bırakmayınız.",
                    "Lütfen tabloya girilmesi gereken verileri boş bırakmayınız.\nRenk\nKalınlık" }, Ui.Messages);
                // None of the three refused entries wrote a row.
                Assert.Empty(db.Query(Factory, "SELECT * FROM Kesim_Uretim").Rows);

                // With isemriyok checked, the typed text is stored as both IsEmri and UrunKodu,
                // and the entry saves even though no to-do row matches it.
                f.Get<CheckBox>("isemriyok").Checked = true;
                Entry(f, "MRT-9", "Temper Camı", "3");
                f.Press("EkleButon");
                var row = db.Query(Factory, "SELECT IsEmri, UrunKodu, Uretim_Adedi FROM Kesim_Uretim").Rows.Cast<DataRow>().Single();
                Assert.Equal(new object[] { "MRT-9", "MRT-9", 3 }, row.ItemArray);
            });
        }

        [Fact]
        public void TwoToDoRowsSelectedAfterLoginAreSavedAutomatically()
        {
            // Adds a third to-do row for IE-2 with only 2 left; it is used later for the refusal.
            using var db = StandIn.Start(Rows + "INSERT INTO Kesim_IsEmri (Oncelik, IsEmri, Stok_Kodu, UrunKodu, Siparis_Miktari) VALUES (N'2', N'IE-2', N'MRT-2-BT', N'MRT-2', 2)");
            Ui.Run(() =>
            {
                var f = Open("kesim", "1234");
                // Automatic mode takes the work order and side from the selected to-do rows, so
                // Entry passes null for them.
                f.Get<RadioButton>("otomatik").Checked = true;
                // Selects the two IE-1 to-do rows.
                Ui.Select(f.Get<DataGridView>("dataGridView5"), 0, 1);
                Entry(f, null, null, "3");
                f.Press("EkleButon");
                Assert.Equal(new[] { "Veri Tabloya Otomatik Eklendi.", "Veri Tabloya Otomatik Eklendi." }, Ui.Messages);
                // One save per selected row: 3 × 0.4 m² = 1.2 and 3 × 0.5 m² = 1.5, both under
                // IE-1.
                Assert.Equal(new[] { "1.2|IE-1", "1.5|IE-1" }, db.Column("SELECT UretimM2, IsEmri FROM Kesim_Uretim ORDER BY UretimM2"));
                Assert.Equal(new[] { "3", "3" }, db.Column("SELECT Adet FROM Kesim_Stok"));
                // Each selected row drops 30 - 3 = 27, and IE-2 stays at 2.
                Assert.Equal(new[] { "27", "27", "2" }, db.Column("SELECT Siparis_Miktari FROM Kesim_IsEmri"));
                Assert.Equal(2, db.Query(Factory, "SELECT * FROM Monitor").Rows.Count);
                Assert.Equal(2, f.Get<DataGridView>("dataGridView1").Rows.Count - 1);
                // Two rows again, the last refused: the first is saved and the screen still reset.
                Ui.Messages.Clear();
                // Selects the IE-2 row with 2 left together with the first IE-1 row.
                Ui.Select(f.Get<DataGridView>("dataGridView5"), 2, 0);
                Entry(f, null, null, "3");
                f.Press("EkleButon");
                // The IE-1 row is saved. The IE-2 row is refused because 3 > 2, and the message
                // reports the 2 remaining.
                Assert.Equal(new[] { "Veri Tabloya Otomatik Eklendi.", "Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = 2" }, Ui.Messages);
                Assert.Equal("", f.Get<TextBox>("uretimadedi").Text);
                // The grids reload after the partial save. They show three records, a stock row at
                // 3 + 3 = 6, and the IE-1 to-do row at 27 - 3 = 24.
                Assert.Equal(3, Ui.DataRows(f.Get<DataGridView>("dataGridView1")).Count());
                Assert.Equal(new object[] { 3, 6 }, Ui.DataRows(f.Get<DataGridView>("dataGridView4")).Select(r => r.Cells["Adet"].Value));
                Assert.Equal(new object[] { 24, 27, 2 }, Ui.DataRows(f.Get<DataGridView>("dataGridView5")).Select(r => r.Cells["Siparis_Miktari"].Value));
            });
        }

        [Fact]
        public void AnEntryAboveTheRemainingToDoAmountIsRefused()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Open("kesim", "1234");
                // 31 exceeds the 30 left for IE-1, so nothing is saved.
                Entry(f, "IE-1", "Büyük Cam (Dış)", "31");
                f.Press("EkleButon");
                Assert.Equal(new[] { "Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = 30" }, Ui.Messages);
                Assert.Empty(db.Query(Factory, "SELECT * FROM Kesim_Uretim").Rows);
            });
        }

        [Fact]
        public void SupervisorUpdatesTheSelectedRecordsDirectly()
        {
            using var db = StandIn.Start(Records);
            Ui.Run(() =>
            {
                var f = Open("sef", "9876");
                // Selects both of today's records.
                Ui.Select(f.Get<DataGridView>("dataGridView1"), 0, 1);
                Entry(f, "IE-1", null, "8");
                // An admin session updates each selected row without asking for approval and shows
                // one message per row.
                f.Press("button2");
                Assert.Equal(new[] { "Updated with Admin Login", "Updated with Admin Login" }, Ui.Messages);
                // The updated rows take the logged-in supervisor as Kullanici, LOT-2 from Entry
                // and the new count, and each gets a Guncellenme_Tarihi.
                Assert.Equal(new[] { "sef|LOT-2|8", "sef|LOT-2|8" }, db.Column("SELECT Kullanici, LotNO, Uretim_Adedi FROM Kesim_Uretim WHERE Guncellenme_Tarihi IS NOT NULL"));
            });
        }

        [Fact]
        public void AnOperatorUpdatesOnlyAfterAnAdminApproves()
        {
            using var db = StandIn.Start(Records);
            Ui.Run(() =>
            {
                var f = Open("kesim", "1234");
                // Selects grid row 1 only.
                Ui.Select(f.Get<DataGridView>("dataGridView1"), 1);
                Entry(f, "IE-1", null, "8");
                // Ui.Permit supplies the password given to the approval prompt. 0000 matches no
                // admin, so the update is refused.
                Ui.Permit("0000");
                f.Press("button2");
                Assert.Empty(db.Query(Factory, "SELECT * FROM Kesim_Uretim WHERE Uretim_Adedi = 8").Rows);
                // The supervisor's password approves the same press.
                Ui.Permit("9876");
                f.Press("button2");
                Assert.Equal(new[] { "Yetkili Kullanıcı Adı veya Şifre Yanlış!", "Updated with Admin Authentication" }, Ui.Messages);
                // Approval keeps the operator as Kullanici, unlike the supervisor's direct update.
                Assert.Equal(new[] { "kesim" }, db.Column("SELECT Kullanici FROM Kesim_Uretim WHERE Uretim_Adedi = 8"));
            });
        }

        [Fact]
        public void SupervisorDeletesTheSelectedRecordsAndTheirStock()
        {
            using var db = StandIn.Start(Records);
            Ui.Run(() =>
            {
                var f = Open("sef", "9876");
                Ui.Select(f.Get<DataGridView>("dataGridView1"), 0, 1);
                // button3 deletes each selected row and shows one message per row.
                f.Press("button3");
                Assert.Equal(new[] { "Deleted with Admin Login", "Deleted with Admin Login" }, Ui.Messages);
                Assert.Equal(2, db.Query(Factory, "SELECT * FROM Kesim_Uretim").Rows.Count);
                // Only the produced counts (4 with 2 scrap, and 3) go back out, as only they were added.
                Assert.Equal(new[] { "16", "17" }, db.Column("SELECT Adet FROM Kesim_Stok ORDER BY ID"));
                Assert.Equal(new[] { "16", "17" }, db.Column("SELECT Adet FROM Rodaj_Yapilacaklar ORDER BY ID"));
                // Only the placeholder row is left.
                Assert.Equal(0, f.Get<DataGridView>("dataGridView1").Rows.Count - 1);
            });
        }

        [Fact]
        public void AnOperatorDeletesAfterAnAdminApprovesAndTheCaptionsStay()
        {
            using var db = StandIn.Start(Records);
            Ui.Run(() =>
            {
                var f = Open("kesim", "1234");
                Ui.Select(f.Get<DataGridView>("dataGridView1"), 1);
                Ui.Permit("0000");
                f.Press("button3");
                Assert.Equal(4, db.Query(Factory, "SELECT * FROM Kesim_Uretim").Rows.Count);
                Ui.Permit("9876");
                f.Press("button3");
                Assert.Equal(new[] { "Yetkili Kullanıcı Adı veya Şifre Yanlış!", "Deleted with Admin Login" }, Ui.Messages);
                // The remaining 3, 5 and 6 show that grid row 1 held today's 4 with fire. Its
                // stock and Rodaj rows drop 20 - 4 = 16, while the inner side stays at 20.
                Assert.Equal(new[] { "3", "5", "6" }, db.Column("SELECT Uretim_Adedi FROM Kesim_Uretim ORDER BY ID"));
                Assert.Equal(new[] { "16", "20" }, db.Column("SELECT Adet FROM Kesim_Stok ORDER BY ID"));
                Assert.Equal(new[] { "16", "20" }, db.Column("SELECT Adet FROM Rodaj_Yapilacaklar ORDER BY ID"));
                // label4 still reads Fire Adedi after the delete.
                Assert.Equal("Fire Adedi", f.Get<Label>("label4").Text);
            });
        }

        [Fact]
        public void TodaysYesterdaysAndAllRecordsAreListedWithFireInRed()
        {
            using var db = StandIn.Start(Records);
            Ui.Run(() =>
            {
                var f = Open("sef", "9876");
                var grid = f.Get<DataGridView>("dataGridView1");
                // radioButton2 lists yesterday only, which is the record with a count of 5.
                f.Press("radioButton2");
                Assert.Equal(new object[] { 5 }, Ui.DataRows(grid).Select(r => r.Cells["Uretim_Adedi"].Value));
                // radioButton3, which is enabled for the supervisor, lists all four records.
                f.Press("radioButton3");
                Assert.Equal(4, grid.Rows.Count - 1);
                // radioButton1 lists today's two records. The row with fire 2 is painted red, and
                // the row without fire keeps the default colour.
                f.Press("radioButton1");
                Assert.Equal(new object[] { 3, 4 }, Ui.DataRows(grid).Select(r => r.Cells["Uretim_Adedi"].Value));
                Assert.Equal(new[] { Color.Empty, Color.Red }, Ui.DataRows(grid).Select(r => r.DefaultCellStyle.BackColor));
            });
        }

        [Fact]
        public void MaintenanceStartsOnlyWithAReasonAndEnds()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Open("kesim", "1234");
                // An empty reason is refused, and Bıçak (5 characters) is refused as shorter than
                // 10. Only the third press starts maintenance.
                f.Press("button4");
                f.Get<RichTextBox>("richTextBox1").Text = "Bıçak";
                f.Press("button4");
                // Neither refused start wrote a row.
                Assert.Empty(db.Query(Factory, "SELECT * FROM Kesim_BakimAriza").Rows);
                f.Get<RichTextBox>("richTextBox1").Text = "Bıçak değişimi yapılıyor";
                f.Press("button4");
                // Running maintenance disables production and fills textBox5.
                Assert.False(f.Get<GroupBox>("UretimBox").Enabled);
                Assert.NotEqual("", f.Get<TextBox>("textBox5").Text);
                // button1 ends the maintenance and leaves one Kesim_BakimAriza row with a Bitis
                // value.
                f.Press("button1");
                Assert.Equal(new[] { "Bakım / Arıza Nedenini Boş Bırakmayınız!", "Bakım / Arıza Nedeni - 10 karakterden az olamaz.", "Bakım Başladı.", "Bakım / Arıza Kaydı Oluşturuldu." }, Ui.Messages);
                var row = db.Query(Factory, "SELECT * FROM Kesim_BakimAriza").Rows.Cast<DataRow>().Single();
                Assert.Equal("Kesim-1", row["Proses"]);
                Assert.Equal("Bıçak değişimi yapılıyor", row["Bakim_Nedeni"]);
                Assert.NotEqual("", row["Bitis"]);
                // Ending the maintenance re-enables production.
                Assert.True(f.Get<GroupBox>("UretimBox").Enabled);
            });
        }

        [Fact]
        public void ChoosingAProductFillsItsDetailsAndTheNextChoiceReplacesThem()
        {
            // Only MRT-1 gets colours, thicknesses, Bombe, PVB and Srg values; MRT-2 keeps them
            // unset.
            using var db = StandIn.Start(Rows + "UPDATE CamOzellikleri SET DisCam_mm=4, DisCam_Renk=N'Şeffaf', IcCam_mm=3, IcCam_Renk=N'Yeşil', Bombe=N'Var', Pvb_renk=N'Gri', Pvb_boy=990, Pvb_mm=1, Srg_Alt=25, Srg_Ust=60, Srg_Sol=20, Srg_Sag=30 WHERE CamKodu=N'MRT-1'");
            Ui.Run(() =>
            {
                var f = Open("kesim", "1234");
                var boxes = new[] { "textBox8", "textBox9", "textBox10", "textBox13", "textBox12", "textBox11", "textBox14", "textBox17", "label21", "label10", "label11", "label20" };
                // Selecting index 0 (MRT-1) fills the twelve listed controls from its
                // CamOzellikleri row.
                f.Show<ComboBox>("comboBox2").SelectedIndex = 0;
                // Sizes read as width X height, for example 1000mm X 500mm for the outer pane. The
                // PVB text joins colour, length and thickness with two spaces.
                Assert.Equal(new[] { "4mm", "Şeffaf", "1000mm X 500mm", "3mm", "Yeşil", "1000mm X 400mm", "Var", "Gri  990mm  1", "25mm", "60mm", "20mm", "30mm" }, boxes.Select(b => f.Get<Control>(b).Text));
                f.Get<ComboBox>("comboBox2").SelectedIndex = 1;
                // MRT-2's unset values replace the previous text rather than keeping it. The units
                // remain with nothing before them, the colours are blank, and the sizes come from
                // MRT-2's own row.
                Assert.Equal(new[] { "mm", "", "600mm X 400mm", "mm", "", "600mm X 400mm", "", "  mm  ", "mm", "mm", "mm", "mm" }, boxes.Select(b => f.Get<Control>(b).Text));
            });
        }

        [Fact]
        public void TheChosenProductsDrawingOpensAndTypingAMessageEnablesSend()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Open("kesim", "1234");
                f.Get<TabControl>("tabControl1").SelectedIndex = 2;
                // On the third tab, button7 with no product chosen only shows a warning.
                f.Press("button7");
                Assert.Equal(new[] { "Ürün Kodu Seçiniz." }, Ui.Messages);
                f.Get<ComboBox>("comboBox2").SelectedIndex = 1;
                f.Press("button7");
                // With MRT-2 chosen, button7 stores the code in AnaForm.dosyaismi and opens one
                // TeknikResimFormu.
                Assert.Equal("MRT-2", AnaForm.dosyaismi);
                Assert.Single(Application.OpenForms.OfType<TeknikResimFormu>());
                // The send button stays disabled for two characters and is enabled at three.
                f.Get<TextBox>("textBox6").Text = "ab";
                Assert.False(f.Get<Button>("button6").Enabled);
                f.Get<TextBox>("textBox6").Text = "abc";
                Assert.True(f.Get<Button>("button6").Enabled);
            });
        }
    }
}
