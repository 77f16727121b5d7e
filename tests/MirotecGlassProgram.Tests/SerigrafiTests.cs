/*
 * These xUnit tests drive the screen-printing station form end to end and check what it writes and
 * shows. Most tests seed a database through StandIn.Start with Rows or Printed, then work inside
 * Ui.Run: they open the station, log in, set controls by name, and press buttons. Each test then
 * checks three things: the messages collected in Ui.Messages, the rows the grids show, and the
 * table contents read back through db.Column and db.Query. AnaForm's static activeadmin flag and
 * WmpCode are shared between the form and the tests, so some tests set them before acting and read
 * them afterwards.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VeltaFen._2_MirotecGlassProgram.Forms;
using Xunit;

namespace MirotecGlassProgram.Tests
{
    public class SerigrafiTests
    {
        // Two screen-printed orders waiting at this station, with the ground glass they take from Rodaj_Stok.
        private const string Rows = @"USE [User]
GO
INSERT INTO UserLogInfo (UserName, UserPassword, yetki, bolum) VALUES (N'ayse', N'1234', N'kullanici', N'Serigrafi'), (N'sef', N'9876', N'admin', N'Yönetim')
GO
USE [Yonerge]
GO
INSERT INTO Serigrafi_Yonerge (Tarih, Yonerge) VALUES (GETDATE(), N'Siyah baskı')
GO
USE [Mirotec Glass Factory]
GO
INSERT INTO CamOzellikleri (CamKodu, CamTipi, Serigrafi, IcCam_En, IcCam_Boy) VALUES (N'MRT-1', N'LAMİNE CAM', N'Var', 1000, 500), (N'MRT-2', N'LAMİNE CAM', N'Var', 2000, 500)
GO
INSERT INTO IsEmri (IsEmri, UrunKodu, Siparis_Adedi, CamTipi, Serigrafi) VALUES (N'IE-1', N'MRT-1', 50, N'LAMİNE CAM', N'Var'), (N'IE-2', N'MRT-2', 50, N'LAMİNE CAM', N'Var')
GO
INSERT INTO HataKodlari (HataKodu, HataAdi, HataAciklama, Serigrafi) VALUES (N'S01', N'Baskı Hatası', N'Kayma', 1), (N'K01', N'Ölçü', N'Kesim', 0)
GO
INSERT INTO GKK_Boya (LotNO, Renk) VALUES (N'LOT-1', N'Siyah'), (N'LOT-2', N'')
GO
INSERT INTO Serigrafi_MesajIstekBildiri (Tarih, Bolum, Mesaj) VALUES (GETDATE(), N'Serigrafi-1', N'Boya azaldı')
GO
INSERT INTO Serigrafi_Yapilacaklar (Kullanici, Tarih, Oncelik, IsEmri, UrunKodu, Adet, CamTarafi, Serigrafi_Rengi) VALUES (N'rodaj', GETDATE()-1, N'1', N'IE-1', N'MRT-1', 10, N'Küçük Cam (İç)', N'Siyah'), (N'rodaj', GETDATE()-1, N'2', N'IE-2', N'MRT-2', 10, N'Küçük Cam (İç)', N'Beyaz')
GO
INSERT INTO Rodaj_Stok (Kullanici, Tarih, IsEmri, UrunKodu, CamTarafi, Adet) VALUES (N'rodaj', GETDATE()-1, N'IE-1', N'MRT-1', N'Küçük Cam (İç)', 10), (N'rodaj', GETDATE()-1, N'IE-2', N'MRT-2', N'Küçük Cam (İç)', 10)
GO
";

        // Two of today's records of IE-1 (3 and 2 printed), one of yesterday's with scrap, and the stock of IE-1.
        private const string Printed = Rows + @"INSERT INTO Serigrafi_Uretim (Kullanici, Tarih, IsEmri, UrunKodu, BaskiRengi, Uretim_Adedi, Fire_Adedi) VALUES (N'ayse', GETDATE(), N'IE-1', N'MRT-1', N'Siyah', 3, 0), (N'ayse', GETDATE(), N'IE-1', N'MRT-1', N'Siyah', 2, 0), (N'ayse', GETDATE()-1, N'IE-2', N'MRT-2', N'Beyaz', 4, 1)
GO
INSERT INTO Serigrafi_Stok (Kullanici, Tarih, IsEmri, UrunKodu, Adet) VALUES (N'ayse', GETDATE(), N'IE-1', N'MRT-1', 5)
GO";

        /// <summary>
        /// Name of the database that the direct db.Execute and db.Query calls target when a test
        /// changes or counts seeded rows mid-run.
        /// </summary>
        private const string Factory = "Mirotec Glass Factory";

        /// <summary>
        /// Picks the control names for the chosen login. With admin set it uses the supervisor user
        /// and password fields, the supervisor login button and the extra loginprofile control.
        /// Otherwise it uses the operator fields and button and passes null for the extra control.
        /// </summary>
        private static Serigrafi Open(string user, string password, bool admin = false) =>
            Ui.LogIn<Serigrafi>("serigrafiButton", admin ? "yetkilika" : "ka", admin ? "yetkilipw" : "pw", admin ? "loginyetkili" : "loginuser", user, password, admin ? "loginprofile" : null);

        [Fact]
        public void TheLoginSetsSwitchAndTheOperatorLogsInAfterAWrongPasswordWithEveryListFilled()
        {
            // Each test starts from a freshly seeded database, and the using disposes it when the
            // test ends.
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                // The flag is set before the station opens so the test can check that a later
                // operator login clears it.
                AnaForm.activeadmin = true; // left by a supervisor's earlier session
                var f = Ui.OpenStation<Serigrafi>("serigrafiButton");
                // loginprofile shows the supervisor fields and hides the operator ones, and
                // loginprofiley switches them back.
                f.Press("loginprofile");
                Assert.True(f.Get<TextBox>("yetkilika").Visible);
                Assert.False(f.Get<TextBox>("ka").Visible);
                f.Press("loginprofiley");
                Assert.True(f.Get<TextBox>("ka").Visible);
                Assert.False(f.Get<TextBox>("yetkilika").Visible);

                f.Get<TextBox>("ka").Text = "ayse";
                f.Get<TextBox>("pw").Text = "0000";
                // A wrong password must only show the error, leaving production disabled, and it
                // is still written to LOGGER as a failed entry.
                f.Press("loginuser");
                Assert.Equal(new[] { "Kullanıcı Adı veya Şifre Yanlış!" }, Ui.Messages);
                Assert.False(f.Get<GroupBox>("UretimBox").Enabled);
                f.Get<TextBox>("ka").Text = "ayse";
                f.Get<TextBox>("pw").Text = "1234";
                f.Press("loginuser");

                Assert.False(f.Get<Panel>("LoginScreen").Visible);
                Assert.True(f.Get<GroupBox>("UretimBox").Enabled);
                // radioButton3, the list of all records, stays disabled for an operator and is
                // enabled only after a supervisor login.
                Assert.False(f.Get<RadioButton>("radioButton3").Enabled);
                Assert.False(AnaForm.activeadmin);
                Assert.Equal(new object[] { "MRT-1", "MRT-2" }, f.Get<ComboBox>("comboBox2").Items.Cast<object>());
                // Only scrap codes whose Serigrafi flag is 1 are listed, so S01 appears and K01
                // does not, each shown as code, name and description.
                Assert.Equal(new object[] { "S01 - Baskı Hatası : Kayma" }, f.Get<ComboBox>("firekodu").Items.Cast<object>());
                // Of the two seeded lots, only the one with a non-blank colour gives a print
                // colour, while both lots appear as lot numbers.
                Assert.Equal(new object[] { "Siyah" }, f.Get<ComboBox>("BaskiRengi").Items.Cast<object>());
                Assert.Equal(2, f.Get<ComboBox>("Boyapartino").Items.Count);
                Assert.Equal(2, Ui.DataRows(f.Get<DataGridView>("dataGridView5")).Count());
                Assert.Single(Ui.DataRows(f.Get<DataGridView>("dataGridView3")));
                // The instruction grid and the message grid each hold one row, matching the one
                // row seeded in Serigrafi_Yonerge and in Serigrafi_MesajIstekBildiri.
                Assert.Single(Ui.DataRows(f.Get<DataGridView>("dataGridView2")));
                // The failed attempt is logged first and the successful one second, with both rows
                // in ID order.
                Assert.Equal(new[] { "ayse|Kullanıcı olarak Serigrafi prosesine hatalı giriş yapıldı.", "ayse|Kullanıcı olarak Serigrafi prosesine giriş yapıldı." },
                    db.Column("SELECT Kullanici, Aciklama FROM LOGGER ORDER BY ID"));
            });
        }

        [Fact]
        public void TheSupervisorLogsInAsAdmin()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                // Logging in as supervisor sets activeadmin, enables the all-records option, fills
                // the same to-do list and products, and writes one LOGGER row.
                var f = Open("sef", "9876", admin: true);
                Assert.True(AnaForm.activeadmin);
                Assert.False(f.Get<Panel>("LoginScreen").Visible);
                Assert.True(f.Get<RadioButton>("radioButton3").Enabled);
                Assert.Equal(2, Ui.DataRows(f.Get<DataGridView>("dataGridView5")).Count());
                Assert.Equal(2, f.Get<ComboBox>("comboBox2").Items.Count);
                Assert.Equal(new[] { "sef|Yönetici olarak Serigrafi prosesine giriş yapıldı." }, db.Column("SELECT Kullanici, Aciklama FROM LOGGER"));
            });
        }

        [Fact]
        public void TheEntryModeSwitchesTheInputs()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                // In automatic entry the work order field and the update button are disabled and
                // checkBox1 is hidden. Choosing elilegiris switches to manual entry, where
                // checkBox1 changes whether the field label reads work order or product code.
                var f = Open("ayse", "1234");
                Assert.False(f.Get<TextBox>("isemri").Enabled);
                Assert.False(f.Get<Button>("button2").Enabled);
                Assert.False(f.Get<CheckBox>("checkBox1").Visible);
                f.Get<RadioButton>("elilegiris").Checked = true;
                Assert.True(f.Get<TextBox>("isemri").Enabled);
                Assert.True(f.Get<ComboBox>("BaskiRengi").Enabled);
                Assert.True(f.Get<Button>("button2").Enabled);
                f.Get<CheckBox>("checkBox1").Checked = true;
                Assert.Equal("Ürün Kodu", f.Get<Label>("label1").Text);
                f.Get<CheckBox>("checkBox1").Checked = false;
                Assert.Equal("İş Emri", f.Get<Label>("label1").Text);
            });
        }

        [Fact]
        public void AutomaticEntryEntersEverySelectedToDoRowWithTheTypedCounts()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                // IE-2 is tempered glass: its ground glass is on 'Temper Camı' and it goes on to Temper.
                db.Execute(Factory, "UPDATE IsEmri SET CamTipi = N'Temperli Cam' WHERE IsEmri = N'IE-2'");
                db.Execute(Factory, "UPDATE Rodaj_Stok SET CamTarafi = N'Temper Camı' WHERE IsEmri = N'IE-2'");
                var f = Open("ayse", "1234");
                var todo = f.Get<DataGridView>("dataGridView5");
                // Selecting every real row, and skipping the new-row placeholder, makes one press
                // enter both to-do rows with the same typed counts: 4 made and 1 scrap.
                foreach (DataGridViewRow r in todo.Rows) r.Selected = !r.IsNewRow;
                f.Get<TextBox>("Baskikalinligi").Text = "2";
                f.Get<ComboBox>("Boyapartino").Text = "LOT-1";
                f.Get<TextBox>("uretimadedi").Text = "4";
                f.Get<TextBox>("fireadedi").Text = "1";
                f.Get<ComboBox>("firekodu").Text = "S01 - Baskı Hatası : Kayma";
                f.Press("EkleButon");

                // One success message appears per entered row, so two presses' worth of records
                // come from a single press.
                Assert.Equal(2, Ui.Messages.Count(m => m.StartsWith("Veri Tabloya Eklendi.")));
                // Area comes from the inner glass size times count. For IE-1, 1000 x 500 mm is 0.5
                // m2 a piece, so 4 made give 2 and 1 scrap gives 0.5. For IE-2, 2000 x 500 mm is 1
                // m2 a piece, giving 4 and 1.
                Assert.Equal(new[] { "IE-1|MRT-1|Siyah|2|LOT-1|4|1|2|0.5", "IE-2|MRT-2|Beyaz|2|LOT-1|4|1|4|1" },
                    db.Column("SELECT IsEmri, UrunKodu, BaskiRengi, BaskiKalinlik, BoyaPartiNO, Uretim_Adedi, Fire_Adedi, UretimM2, FireM2 FROM Serigrafi_Uretim ORDER BY IsEmri"));
                Assert.Equal(new[] { "IE-1|4", "IE-2|4" }, db.Column("SELECT IsEmri, Adet FROM Serigrafi_Stok ORDER BY IsEmri"));
                // Ground stock loses only the made count (10 - 4 = 6), while the to-do amount on
                // the next line loses made plus scrap (10 - 4 - 1 = 5).
                Assert.Equal(new[] { "IE-1|6", "IE-2|6" }, db.Column("SELECT IsEmri, Adet FROM Rodaj_Stok ORDER BY IsEmri"));
                Assert.Equal(new[] { "IE-1|5", "IE-2|5" }, db.Column("SELECT IsEmri, Adet FROM Serigrafi_Yapilacaklar ORDER BY IsEmri"));
                // The glass side written to the next station's queue is 'Küçük Cam (İç)' for both
                // orders, including IE-2, whose ground stock row was changed to 'Temper Camı'.
                Assert.Equal(new[] { "IE-1|4|Küçük Cam (İç)" }, db.Column("SELECT IsEmri, Adet, CamTarafi FROM LFirin_Yapilacaklar ORDER BY IsEmri"));
                Assert.Equal(new[] { "IE-2|4|Küçük Cam (İç)" }, db.Column("SELECT IsEmri, Adet, CamTarafi FROM Temper_Yapilacaklar"));
                Assert.Equal(2, db.Query(Factory, "SELECT * FROM Monitor").Rows.Count);
                Assert.Equal(2, db.Query(Factory, "SELECT * FROM LOGGER WHERE Aciklama LIKE 'Serigrafi_Uretime veri girişi yapıldı.%'").Rows.Count);
                Assert.Equal(2, Ui.DataRows(f.Get<DataGridView>("dataGridView1")).Count());
                // After a successful entry the count field is cleared.
                Assert.Equal("", f.Get<TextBox>("uretimadedi").Text);
                // Two rows again, the last refused: the first is saved and the screen still reset.
                db.Execute(Factory, "UPDATE Serigrafi_Yapilacaklar SET Adet = 1 WHERE IsEmri = N'IE-2'");
                Ui.Messages.Clear();
                // Two rows are selected. The test expects the saved one's message first and the
                // refusal second, and the count field is cleared even though one row failed.
                Ui.Select(todo, 1, 0);
                f.Get<TextBox>("uretimadedi").Text = "2";
                f.Press("EkleButon");
                Assert.StartsWith("Veri Tabloya Eklendi.", Ui.Messages[0]);
                // The refusal message shows the pending amount of the refused row, here 1.
                Assert.Equal(new[] { "Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = 1" }, Ui.Messages.Skip(1));
                Assert.Equal("", f.Get<TextBox>("uretimadedi").Text);
                Assert.Equal(3, Ui.DataRows(f.Get<DataGridView>("dataGridView1")).Count());
                // IE-1's ground stock goes from 6 to 4 after 2 more are made, while the refused
                // IE-2 stays at 6. IE-1's pending amount goes from 5 to 3.
                Assert.Equal(new object[] { 6, 4 }, Ui.DataRows(f.Get<DataGridView>("dataGridView4")).Select(r => r.Cells["Adet"].Value));
                Assert.Equal(new object[] { 3, 1 }, Ui.DataRows(f.Get<DataGridView>("dataGridView5")).Select(r => r.Cells["Adet"].Value));
                // A scrap of a space counts as 0 at the to-do step too: saved, and the to-do row reduced.
                Ui.Messages.Clear();
                Ui.Select(todo, 0);
                f.Get<TextBox>("uretimadedi").Text = "2";
                // The earlier scrap of 1 was cleared by the reset, and here a lone space is
                // entered as scrap. The entry of 2 is saved and IE-1's pending amount goes from 3
                // to 1.
                f.Get<TextBox>("fireadedi").Text = " ";
                f.Press("EkleButon");
                Assert.StartsWith("Veri Tabloya Eklendi.", Ui.Messages.Single());
                Assert.Equal(new[] { "IE-1|1", "IE-2|1" }, db.Column("SELECT IsEmri, Adet FROM Serigrafi_Yapilacaklar ORDER BY IsEmri"));
                // Made within what is left but made plus scrap over it: refused, nothing written.
                Ui.Messages.Clear();
                Ui.Select(todo, 0);
                // With 1 pending, 1 made plus 1 scrap makes 2, which exceeds it and is refused.
                // Serigrafi_Uretim still holds its 4 rows: 2, then 1, then 1.
                f.Get<TextBox>("uretimadedi").Text = "1";
                f.Get<TextBox>("fireadedi").Text = "1";
                f.Press("EkleButon");
                Assert.Equal(new[] { "Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = 1" }, Ui.Messages);
                Assert.Equal(4, db.Column("SELECT ID FROM Serigrafi_Uretim").Length);
            });
        }

        [Fact]
        public void ManualEntryAddsTwoRecordsOneAfterTheOtherAndRefusesAShortWorkOrder()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Open("ayse", "1234");
                f.Get<RadioButton>("elilegiris").Checked = true;
                // A partial work order with no print colour and no count is refused as incomplete
                // before anything is written.
                f.Get<TextBox>("isemri").Text = "IE";
                f.Press("EkleButon");
                Assert.Equal(new[] { "Lütfen tabloya girilmesi gereken verileri boş bırakmayınız." }, Ui.Messages);

                foreach (var count in new[] { "3", "2" })
                {
                    f.Get<TextBox>("isemri").Text = "IE-1";
                    f.Get<ComboBox>("BaskiRengi").Text = "Siyah";
                    f.Get<TextBox>("uretimadedi").Text = count;
                    f.Press("EkleButon");
                }

                // Both entries are kept as separate production rows at 0.5 m2 a piece, so 3 pieces
                // give 1.5 m2 and 2 give 1 m2.
                Assert.Equal(new[] { "IE-1|MRT-1|Siyah|3|1.5", "IE-1|MRT-1|Siyah|2|1" }, db.Column("SELECT IsEmri, UrunKodu, BaskiRengi, Uretim_Adedi, UretimM2 FROM Serigrafi_Uretim ORDER BY ID"));
                // The two entries end in one stock row of 5 and one LFirin row of 5, so the second
                // entry adds to the row the first one made. Ground stock and the to-do amount of
                // IE-1 both drop from 10 to 5.
                Assert.Equal(new[] { "IE-1|5" }, db.Column("SELECT IsEmri, Adet FROM Serigrafi_Stok"));
                Assert.Equal(new[] { "IE-1|5", "IE-2|10" }, db.Column("SELECT IsEmri, Adet FROM Rodaj_Stok ORDER BY IsEmri"));
                Assert.Equal(new[] { "IE-1|5", "IE-2|10" }, db.Column("SELECT IsEmri, Adet FROM Serigrafi_Yapilacaklar ORDER BY IsEmri"));
                Assert.Equal(new[] { "IE-1|5" }, db.Column("SELECT IsEmri, Adet FROM LFirin_Yapilacaklar"));
                // With no scrap typed, the monitor line ends with an empty scrap value.
                Assert.Equal(new[] { "Serigrafi (ayse) - IE-1 / MRT-1 / Üretim ad. : 3 / Fire ad. : ", "Serigrafi (ayse) - IE-1 / MRT-1 / Üretim ad. : 2 / Fire ad. : " }, db.Column("SELECT Monitor FROM Monitor ORDER BY ID"));
                Assert.Equal(2, Ui.DataRows(f.Get<DataGridView>("dataGridView1")).Count());
                // Only scrap: the blank count is saved as 0 and the scrap is taken off the pending amount.
                f.Get<TextBox>("isemri").Text = "IE-1";
                // A blank made count is saved as 0, and the scrap of 1 still lowers IE-1's pending
                // amount from 5 to 4.
                f.Get<TextBox>("uretimadedi").Text = "";
                f.Get<TextBox>("fireadedi").Text = "1";
                f.Get<ComboBox>("firekodu").Text = "S01 - Baskı Hatası : Kayma";
                f.Press("EkleButon");
                Assert.Equal("IE-1|0|1", db.Column("SELECT IsEmri, Uretim_Adedi, Fire_Adedi FROM Serigrafi_Uretim ORDER BY ID").Last());
                Assert.Equal(new[] { "IE-1|4", "IE-2|10" }, db.Column("SELECT IsEmri, Adet FROM Serigrafi_Yapilacaklar ORDER BY IsEmri"));
                // A work order longer than ten characters is added to its existing stock row.
                db.Execute(Factory, "INSERT INTO IsEmri (IsEmri, UrunKodu, Siparis_Adedi, CamTipi, Serigrafi) VALUES (N'IE-2026-00001', N'MRT-1', 50, N'LAMİNE CAM', N'Var') INSERT INTO Serigrafi_Stok (Kullanici, IsEmri, Adet) VALUES (N'ayse', N'IE-2026-00001', 4)");
                Ui.Fill(f, "IE-2026-00001", "3");
                f.Press("EkleButon");
                Assert.Equal(new[] { "7" }, db.Column("SELECT Adet FROM Serigrafi_Stok WHERE IsEmri = N'IE-2026-00001'"));
            });
        }

        [Fact]
        public void AnOperatorUpdatesTheSelectedRecordAfterASupervisorApprovesIt()
        {
            using var db = StandIn.Start(Printed);
            Ui.Run(() =>
            {
                var f = Open("ayse", "1234");
                f.Get<RadioButton>("elilegiris").Checked = true;
                var list = f.Get<DataGridView>("dataGridView1");
                list.ClearSelection();
                // Printed gives IE-1 two records from today (3 and 2) and IE-2 one from yesterday
                // (4). Only today's are listed, and the one with 3 is selected.
                list.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(r.Cells["Uretim_Adedi"].Value) == 3).Selected = true;
                f.Get<TextBox>("isemri").Text = "IE-1";
                f.Get<TextBox>("uretimadedi").Text = "7";
                f.Get<TextBox>("fireadedi").Text = "0";
                // Ui.Permit supplies the supervisor password for the approval prompt that the
                // update asks for.
                Ui.Permit("9876");
                f.Press("button2");

                Assert.Contains("Updated with Admin Authentication", Ui.Messages);
                // Only the selected record changes, from 3 to 7, while the other two keep 2 and 4.
                // IE-1's stock row reads 7 afterwards.
                Assert.Equal(new[] { "7", "2", "4" }, db.Column("SELECT Uretim_Adedi FROM Serigrafi_Uretim ORDER BY ID"));
                Assert.Equal(new[] { "IE-1|7" }, db.Column("SELECT IsEmri, Adet FROM Serigrafi_Stok"));

                // A non-numeric scrap count fails the record's update, so its stock is left as it was.
                Ui.Messages.Clear();
                Ui.Select(list, 0);
                f.Get<TextBox>("isemri").Text = "IE-2";
                // A non-numeric scrap count makes the update fail with an error. The stock stays
                // at 7 and the list still shows today's two rows.
                f.Get<TextBox>("fireadedi").Text = "abc";
                Ui.Permit("9876");
                f.Press("button2");
                Assert.Equal(new[] { "Veri Güncellenirken sorun oluştu." }, Ui.Messages);
                Assert.Equal(new[] { "IE-1|7" }, db.Column("SELECT IsEmri, Adet FROM Serigrafi_Stok"));
                Assert.Equal(2, Ui.DataRows(list).Count());
            });
        }

        [Fact]
        public void AnAdminDeletesTheSelectedRecordsWithTheirStock()
        {
            using var db = StandIn.Start(Printed);
            Ui.Run(() =>
            {
                // The LFirin queue for IE-1 starts at 20 so the test can check how much the delete
                // takes back.
                db.Execute(Factory, "INSERT INTO LFirin_Yapilacaklar (IsEmri, UrunKodu, Adet, CamTarafi) VALUES (N'IE-1', N'MRT-1', 20, N'Küçük Cam (İç)')");
                db.Execute(Factory, "UPDATE Serigrafi_Uretim SET Fire_Adedi = 1 WHERE Uretim_Adedi = 3"); // scrap was never queued
                var f = Open("sef", "9876", admin: true);
                foreach (DataGridViewRow r in f.Get<DataGridView>("dataGridView1").Rows) r.Selected = !r.IsNewRow;
                f.Press("button3");
                // Deleting the records of 3 and 2 takes 3 + 2 = 5 from the queue, leaving 15. The
                // scrap of 1 on the first record is not taken off.
                Assert.Equal(new[] { "15" }, db.Column("SELECT Adet FROM LFirin_Yapilacaklar"));

                Assert.Equal(new[] { "Deleted with Admin Login", "Deleted with Admin Login" }, Ui.Messages);
                // Only today's listed records are deleted, one message each, so yesterday's IE-2
                // record survives. IE-1's stock row of 5 is gone and the list is empty.
                Assert.Equal(new[] { "IE-2|4" }, db.Column("SELECT IsEmri, Uretim_Adedi FROM Serigrafi_Uretim"));
                Assert.Empty(db.Column("SELECT Adet FROM Serigrafi_Stok"));
                Assert.Empty(Ui.DataRows(f.Get<DataGridView>("dataGridView1")));
            });
        }

        [Fact]
        public void WithoutTheSupervisorsApprovalNothingIsDeleted()
        {
            using var db = StandIn.Start(Printed);
            Ui.Run(() =>
            {
                var f = Open("ayse", "1234");
                f.Get<DataGridView>("dataGridView1").Rows[0].Selected = true;
                // A wrong approval password refuses the delete, so all three records and the stock
                // of 5 remain.
                Ui.Permit("1111");
                f.Press("button3");

                Assert.Equal(new[] { "Yetkili Kullanıcı Adı veya Şifre Yanlış!" }, Ui.Messages);
                Assert.Equal(3, db.Query(Factory, "SELECT * FROM Serigrafi_Uretim").Rows.Count);
                Assert.Equal(new[] { "5" }, db.Column("SELECT Adet FROM Serigrafi_Stok"));
            });
        }

        [Fact]
        public void TheProductionListShowsTodayYesterdayOrAllWithScrapInRed()
        {
            using var db = StandIn.Start(Printed);
            Ui.Run(() =>
            {
                var f = Open("sef", "9876", admin: true);
                var list = f.Get<DataGridView>("dataGridView1");
                // The list opens on today's two records. radioButton2 shows yesterday's single
                // record, coloured red because its scrap count is above zero.
                Assert.Equal(2, Ui.DataRows(list).Count());
                f.Press("radioButton2");
                Assert.Single(Ui.DataRows(list));
                Assert.Equal(System.Drawing.Color.Red, list.Rows[0].DefaultCellStyle.BackColor);
                f.Press("radioButton3");
                // radioButton3 shows all three records, and radioButton1 returns to today's
                // records, listed as 2 then 3, the reverse of their insert order.
                Assert.Equal(3, Ui.DataRows(list).Count());
                f.Press("radioButton1");
                Assert.Equal("2,3", string.Join(",", Ui.DataRows(list).Select(r => r.Cells["Uretim_Adedi"].Value)));
            });
        }

        [Fact]
        public void TheAutoRefreshReloadsTheGridsAndIsSwitchedOffAndOn()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Open("ayse", "1234");
                // The refresh timer runs right after login. One tick must reload both the stock
                // grid and the to-do grid from the changed tables, leaving one row in each.
                var timer = Ui.UpdateTimer(f);
                Assert.True(timer.Enabled);
                db.Execute(Factory, "INSERT INTO Serigrafi_Stok (Kullanici, IsEmri, Adet) VALUES (N'ayse', N'IE-2', 3)");
                db.Execute(Factory, "DELETE FROM Serigrafi_Yapilacaklar WHERE IsEmri = N'IE-2'");
                Ui.Tick(timer);
                Assert.Single(Ui.DataRows(f.Get<DataGridView>("dataGridView4")));
                Assert.Single(Ui.DataRows(f.Get<DataGridView>("dataGridView5")));

                // button13 stops the timer, changes its caption to offer switching the refresh
                // back on, and a second press restarts it.
                f.Press("button13");
                Assert.False(timer.Enabled);
                Assert.Equal("Otomatik Tablo Yenilemeyi Aç", f.Get<Button>("button13").Text);
                f.Press("button13");
                Assert.True(timer.Enabled);
            });
        }

        [Fact]
        public void MaintenanceStartsOnlyWithAReasonOfTenCharacters()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Open("ayse", "1234");
                // An empty reason and a 7-character reason are both refused, each with its own
                // message, and no maintenance row is written.
                f.Press("button4");
                f.Get<RichTextBox>("richTextBox1").Text = "Silecek";
                f.Press("button4");
                Assert.Equal(new[] { "Bakım / Arıza Nedenini Boş Bırakmayınız!", "Bakım / Arıza Nedeni - 10 karakterden az olamaz." }, Ui.Messages);
                Assert.Empty(db.Query(Factory, "SELECT * FROM Serigrafi_BakimAriza").Rows);

                // A reason of at least 10 characters starts maintenance. The row is saved with no
                // end time, production is disabled, button1 is enabled and one LOGGER entry is
                // written.
                f.Get<RichTextBox>("richTextBox1").Text = "Silecek lastiği değişti";
                f.Press("button4");
                Assert.Equal("Bakım Başladı.", Ui.Messages.Last());
                Assert.Equal(new[] { "Serigrafi-1|Silecek lastiği değişti|" }, db.Column("SELECT Proses, Bakim_Nedeni, Bitis FROM Serigrafi_BakimAriza"));
                Assert.False(f.Get<GroupBox>("UretimBox").Enabled);
                Assert.True(f.Get<Button>("button1").Enabled);
                Assert.Equal(1, db.Query(Factory, "SELECT * FROM LOGGER WHERE Aciklama = N'Bakım / Arıza başlatıldı.'").Rows.Count);
            });
        }

        [Fact]
        public void EachHelpButtonExplainsItsPartAndOpensItsClip()
        {
            // No database is started here, because the help tab works without logging in.
            Ui.Run(() =>
            {
                var f = Ui.OpenStation<Serigrafi>("serigrafiButton");
                f.Get<TabControl>("tabControl1").SelectedTab = f.Get<TabPage>("tabPage5");
                // The clips match buttons 16 to 23 in order. The fifth, button20, has no clip, so
                // it shows its message without opening a viewer.
                var clips = new[] { "srg1", "2", "3", "4", null, "5", "6", "7" };
                for (int i = 0; i < clips.Length; i++)
                {
                    AnaForm.WmpCode = null;
                    int viewers = Application.OpenForms.OfType<HelpViewerForm>().Count();
                    // Each press must add exactly one message, set WmpCode to its clip, and open
                    // one more help viewer when it has a clip.
                    f.Press("button" + (16 + i));
                    Assert.Equal(i + 1, Ui.Messages.Count);
                    Assert.Equal(clips[i], AnaForm.WmpCode);
                    Assert.Equal(viewers + (clips[i] == null ? 0 : 1), Application.OpenForms.OfType<HelpViewerForm>().Count());
                }
                // The fifth message, from the button without a clip, explains the stock tab's
                // table.
                Assert.StartsWith("'Stok Durumum' sekmesindeki tablo", Ui.Messages[4]);
            });
        }
    }
}
