/*
 * Drives the Rodaj station form in the same way: each test seeds a database with StandIn.Start,
 * works the form inside Ui.Run, and then checks controls and table rows. Unlike the Otoklav tests,
 * every posting here carries a side (CamTarafi). The side picks which product dimensions give the
 * area and keys the stock, to-do and follow-on queue rows. A posting moves its made count from
 * Kesim_Stok and the to-do into Rodaj_Stok and LFirin_Yapilacaklar. Depending on the order, it can
 * also feed Serigrafi_Yapilacaklar or Temper_Yapilacaklar. db.Column joins a row's columns with a
 * bar, so several columns are compared as one string.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VeltaFen._2_MirotecGlassProgram.Forms;
using Xunit;

namespace MirotecGlassProgram.Tests
{
    public class RodajTests
    {
        /// <summary>
        /// Only R01 has the Rodaj flag set. MRT-1001 measures 1000 by 500 mm on the outer (DisCam)
        /// side and 1000 by 400 on the inner (IcCam) side, which is where the two areas below come
        /// from. IE-1 has a to-do row of 10 on each side, backed by 10 each in Kesim_Stok, while
        /// D-1 has 2 to do and no Kesim_Stok row.
        /// </summary>
        private const string Rows = @"USE [User]
GO
INSERT INTO UserLogInfo (UserName, UserPassword, yetki, bolum) VALUES (N'rodaj', N'1234', N'kullanici', N'rodaj'), (N'sef', N'9876', N'admin', N'Yönetim')
GO
USE [Mirotec Glass Factory]
GO
INSERT INTO HataKodlari (HataKodu, HataAdi, HataAciklama, Rodaj) VALUES (N'R01', N'Kenar Kırığı', N'Kırık', 1), (N'K01', N'Kesim', N'Kesim hatası', 0)
INSERT INTO CamOzellikleri (CamKodu, CamTipi, RodajTipi, Serigrafi, DisCam_En, DisCam_Boy, DisCam_mm, IcCam_En, IcCam_Boy, Srg_Ust) VALUES (N'MRT-1001', N'LAMİNE CAM', N'Düz Rodaj', N'Yok', 1000, 500, 4, 1000, 400, 60)
INSERT INTO IsEmri (IsEmri, UrunKodu, Siparis_Adedi, CamTipi, RodajTipi, Serigrafi) VALUES (N'IE-1', N'MRT-1001', 10, N'LAMİNE CAM', N'Düz Rodaj', N'Yok'), (N'D-1', N'MRT-1001', 10, N'LAMİNE CAM', N'Düz Rodaj', N'Yok')
INSERT INTO Rodaj_Yapilacaklar (Kullanici, Tarih, Oncelik, IsEmri, UrunKodu, CamTarafi, Adet) VALUES (N'kesim', GETDATE(), N'1', N'IE-1', N'MRT-1001', N'Büyük Cam (Dış)', 10), (N'kesim', GETDATE(), N'2', N'IE-1', N'MRT-1001', N'Küçük Cam (İç)', 10), (N'kesim', GETDATE(), N'3', N'D-1', N'MRT-1001', N'Büyük Cam (Dış)', 2)
INSERT INTO Kesim_Stok (Kullanici, Tarih, IsEmri, UrunKodu, Adet, CamTarafi) VALUES (N'kesim', GETDATE(), N'IE-1', N'MRT-1001', 10, N'Büyük Cam (Dış)'), (N'kesim', GETDATE(), N'IE-1', N'MRT-1001', 10, N'Küçük Cam (İç)')";

        /// <summary>
        /// With admin set, the supervisor boxes and button are used, and loginprofile is pressed
        /// first to show them. Otherwise the operator boxes are used with no profile switch.
        /// </summary>
        private static Rodaj Login(string user = "rodaj", string password = "1234", bool admin = false) =>
            Ui.LogIn<Rodaj>("rodajButton", admin ? "SupervisorUserNameBox" : "UserNameBox", admin ? "SupervisorPasswordBox" : "UserPasswordBox",
                admin ? "loginyetkili" : "loginuser", user, password, admin ? "loginprofile" : null);

        private static void Fill(Rodaj f, string count, string scrap = "")
        {
            f.Get<TextBox>("uretimadedi").Text = count;
            f.Get<TextBox>("fireadedi").Text = scrap;
            // A scrap code is picked whenever the scrap text is not empty, so a single space still
            // selects code 0.
            f.Get<ComboBox>("firekodu").SelectedIndex = scrap == "" ? -1 : 0;
        }

        [Fact]
        public void LoginSetsSwitchAndWrongPasswordsGetTheMessage()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                // Starting with a wrong password leaves behind a failed operator login and its
                // message.
                var f = Login("rodaj", "0000");
                Assert.False(f.Get<GroupBox>("UretimBox").Enabled);
                f.ShowAndPress("loginprofile");
                Assert.True(f.Get<TextBox>("SupervisorUserNameBox").Visible);
                Assert.False(f.Get<TextBox>("UserNameBox").Visible);
                f.Get<TextBox>("SupervisorUserNameBox").Text = "sef";
                f.Get<TextBox>("SupervisorPasswordBox").Text = "0000";
                f.ShowAndPress("loginyetkili");
                // The supervisor password box is emptied after the failed attempt.
                Assert.Equal("", f.Get<TextBox>("SupervisorPasswordBox").Text);
                f.ShowAndPress("loginprofiley");
                Assert.False(f.Get<TextBox>("SupervisorUserNameBox").Visible);
                Assert.True(f.Get<TextBox>("UserNameBox").Visible);
                Assert.Equal(new[] { "Kullanıcı Adı veya Şifre Yanlış!", "Kullanıcı Adı veya Şifre Yanlış!" }, Ui.Messages);
                Assert.False(AnaForm.activeadmin);
                // Each failure is logged under the name typed, worded for an operator or a
                // supervisor.
                Assert.Equal(new[] { "rodaj|Kullanıcı olarak Rodaj prosesine hatalı giriş yapıldı.", "sef|Yönetici olarak Rodaj prosesine hatalı giriş yapıldı." },
                    db.Column("SELECT Kullanici, Aciklama FROM LOGGER"));
            });
        }

        [Fact]
        public void OperatorLoginFillsTheListsAndPickers()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                // The flag is static on AnaForm, so it carries into this form, and the successful
                // operator login below must set it to false.
                AnaForm.activeadmin = true; // left by a supervisor's earlier session
                // The wrong first attempt accounts for the single message asserted near the end.
                var f = Login("rodaj", "0000");
                f.Get<TextBox>("UserNameBox").Text = "rodaj";
                f.Get<TextBox>("UserPasswordBox").Text = "1234";
                f.ShowAndPress("loginuser");
                Assert.False(f.Get<Panel>("LoginScreen").Visible);
                Assert.True(f.Get<GroupBox>("UretimBox").Enabled && f.Get<GroupBox>("IletisimPanel").Enabled && f.Get<Button>("button6").Enabled);
                // radioButton3 stays disabled for an operator, whereas the supervisor test expects
                // it enabled.
                Assert.False(f.Get<RadioButton>("radioButton3").Enabled);
                // K01 lacks the Rodaj flag, so R01 is the only scrap code, and RodajTipi and the
                // product list each hold the one value seeded.
                Assert.Equal(new object[] { "R01 - Kenar Kırığı : Kırık" }, f.Get<ComboBox>("firekodu").Items.Cast<object>());
                Assert.Equal(new object[] { "Düz Rodaj" }, f.Get<ComboBox>("RodajTipi").Items.Cast<object>());
                Assert.Equal(new object[] { "MRT-1001" }, f.Get<ComboBox>("comboBox2").Items.Cast<object>());
                Assert.Single(Ui.Messages);
                Assert.False(AnaForm.activeadmin);
            });
        }

        [Fact]
        public void SupervisorLoginMakesTheUserAnAdmin()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Login("sef", "9876", admin: true);
                Assert.True(AnaForm.activeadmin);
                Assert.False(f.Get<Panel>("LoginScreen").Visible);
                Assert.True(f.Get<RadioButton>("radioButton3").Enabled && f.Get<Button>("button6").Enabled);
                Assert.Equal(new object[] { "Düz Rodaj" }, f.Get<ComboBox>("RodajTipi").Items.Cast<object>());
                // Only the successful supervisor login is logged.
                Assert.Equal(new[] { "sef|Yönetici olarak Rodaj prosesine giriş yapıldı." }, db.Column("SELECT Kullanici, Aciklama FROM LOGGER"));
            });
        }

        [Fact]
        public void EntryModeUnlocksTheManualFields()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Login();
                Assert.False(f.Get<TextBox>("isemri").Enabled || f.Get<CheckBox>("checkBox1").Visible);
                f.Get<RadioButton>("elilegiris").Checked = true;
                // Typed entry enables the work order box and the side picker and shows the
                // product-code switch. Going back to automatic also disables RodajTipi.
                Assert.True(f.Get<TextBox>("isemri").Enabled && f.Get<ComboBox>("Camtarafi").Enabled && f.Get<CheckBox>("checkBox1").Visible);
                f.Get<CheckBox>("checkBox1").Checked = true;
                Assert.Equal("Ürün Kodu", f.Get<Label>("label1").Text);
                f.Get<CheckBox>("checkBox1").Checked = false;
                Assert.Equal("İş Emri", f.Get<Label>("label1").Text);
                f.Get<RadioButton>("otomatik").Checked = true;
                Assert.False(f.Get<TextBox>("isemri").Enabled || f.Get<ComboBox>("RodajTipi").Enabled || f.Get<CheckBox>("checkBox1").Visible);
            });
        }

        [Fact]
        public void AutomaticEntryPostsEverySelectedToDoRow()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Login();
                // button11 loads the to-do list before rows 0 and 1, the two sides of IE-1, are
                // selected.
                f.ShowAndPress("button11");
                Ui.Select(f.Show<DataGridView>("dataGridView5"), 0, 1);
                // Each side gets 4 made and 1 scrap.
                Fill(f, "4", "1");
                f.ShowAndPress("EkleButon");
                Assert.Equal(new[] { "Veri Tabloya Eklendi.", "Veri Tabloya Eklendi." }, Ui.Messages);
                // Area uses each side's own size: the outer side at 0.5 m² a piece gives 2 and
                // 0.5, and the inner side at 0.4 m² gives 1.6 and 0.4.
                Assert.Equal(new[] { "IE-1|MRT-1001|Büyük Cam (Dış)|Düz Rodaj|4|1|R01 - Kenar Kırığı : Kırık|2|0.5", "IE-1|MRT-1001|Küçük Cam (İç)|Düz Rodaj|4|1|R01 - Kenar Kırığı : Kırık|1.6|0.4" },
                    db.Column("SELECT IsEmri, UrunKodu, CamTarafi, RodajTipi, Uretim_Adedi, Fire_Adedi, Fire_Kodu, UretimM2, FireM2 FROM Rodaj_Uretim ORDER BY CamTarafi"));
                // Only the made count moves here: Rodaj_Stok goes from 0 to 4, and Kesim_Stok and
                // the to-do go from 10 to 6. Scrap is taken from neither.
                Assert.Equal(new[] { "Büyük Cam (Dış)|4", "Küçük Cam (İç)|4" }, db.Column("SELECT CamTarafi, Adet FROM Rodaj_Stok ORDER BY CamTarafi"));
                Assert.Equal(new[] { "Büyük Cam (Dış)|6", "Küçük Cam (İç)|6" }, db.Column("SELECT CamTarafi, Adet FROM Kesim_Stok ORDER BY CamTarafi"));
                Assert.Equal(new[] { "IE-1|Büyük Cam (Dış)|6", "IE-1|Küçük Cam (İç)|6", "D-1|Büyük Cam (Dış)|2" }, db.Column("SELECT IsEmri, CamTarafi, Adet FROM Rodaj_Yapilacaklar ORDER BY ID"));
                // Each side opens an LFirin_Yapilacaklar row of the 4 made, carrying the priority
                // of its to-do row, 1 and 2.
                Assert.Equal(new[] { "Büyük Cam (Dış)|4|1", "Küçük Cam (İç)|4|2" }, db.Column("SELECT CamTarafi, Adet, Oncelik FROM LFirin_Yapilacaklar ORDER BY CamTarafi"));
                Assert.Equal(2, db.Column("SELECT * FROM Monitor").Length);
                Assert.Equal(2, db.Column("SELECT * FROM LOGGER WHERE Aciklama LIKE 'Rodaj_Uretime veri girişi%'").Length);
                // Rows.Count is one above the two records posted.
                Assert.Equal(3, f.Get<DataGridView>("dataGridView1").Rows.Count);
                Assert.Equal("", f.Get<TextBox>("uretimadedi").Text);
                // Two rows again, the last refused: the first is saved and the screen still reset.
                db.Execute("Mirotec Glass Factory", "UPDATE Rodaj_Yapilacaklar SET Adet = 1 WHERE CamTarafi = N'Küçük Cam (İç)'");
                Ui.Messages.Clear();
                // The inner side now needs 1, so with the selection 1 then 0 its 2 is refused
                // while the outer side's 2 is saved.
                Ui.Select(f.Show<DataGridView>("dataGridView5"), 1, 0);
                Fill(f, "2");
                f.ShowAndPress("EkleButon");
                Assert.Equal(new[] { "Veri Tabloya Eklendi.", "Küçük Cam (İç) - Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = 1" }, Ui.Messages);
                Assert.Equal("", f.Get<TextBox>("uretimadedi").Text);
                Assert.Equal(3, Ui.DataRows(f.Get<DataGridView>("dataGridView1")).Count());
                // Stock reads 4 and 6 because one side got 2 more. The to-do reads 4 for the outer
                // side (6 minus 2), 1 for the inner side and 2 for D-1.
                Assert.Equal(new object[] { 4, 6 }, Ui.DataRows(f.Get<DataGridView>("dataGridView4")).Select(r => r.Cells["Adet"].Value));
                Assert.Equal(new object[] { 4, 1, 2 }, Ui.DataRows(f.Get<DataGridView>("dataGridView5")).Select(r => r.Cells["Adet"].Value));
                // A scrap of a space counts as 0 at the to-do step too: saved, and the to-do row reduced.
                Ui.Messages.Clear();
                Ui.Select(f.Show<DataGridView>("dataGridView5"), 0);
                // A space as scrap still saves, and the outer side's to-do falls from 4 to 2.
                Fill(f, "2", " ");
                f.ShowAndPress("EkleButon");
                Assert.Equal(new[] { "Veri Tabloya Eklendi." }, Ui.Messages);
                Assert.Equal(new[] { "IE-1|Büyük Cam (Dış)|2", "IE-1|Küçük Cam (İç)|1", "D-1|Büyük Cam (Dış)|2" }, db.Column("SELECT IsEmri, CamTarafi, Adet FROM Rodaj_Yapilacaklar ORDER BY ID"));
            });
        }

        [Fact]
        public void ManualEntryPostsTwoRecordsOneAfterTheOther()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Login();
                f.Get<RadioButton>("elilegiris").Checked = true;
                // Each side is typed in turn with the same order and type, 3 made and no scrap.
                foreach (var side in new[] { "Büyük Cam (Dış)", "Küçük Cam (İç)" })
                {
                    f.Get<TextBox>("isemri").Text = "IE-1";
                    f.Get<ComboBox>("Camtarafi").Text = side;
                    f.Get<ComboBox>("RodajTipi").Text = "Düz Rodaj";
                    Fill(f, "3");
                    f.ShowAndPress("EkleButon");
                }
                Assert.Equal(new[] { "Veri Tabloya Eklendi.", "Veri Tabloya Eklendi." }, Ui.Messages);
                // Area per side is 3 times 0.5 m², which is 1.5, and 3 times 0.4 m², which is 1.2.
                // Stocks and to-do move by 3, from 10 to 7, while D-1 stays at 2.
                Assert.Equal(new[] { "Büyük Cam (Dış)|3|1.5", "Küçük Cam (İç)|3|1.2" }, db.Column("SELECT CamTarafi, Uretim_Adedi, UretimM2 FROM Rodaj_Uretim ORDER BY CamTarafi"));
                Assert.Equal(new[] { "Büyük Cam (Dış)|3", "Küçük Cam (İç)|3" }, db.Column("SELECT CamTarafi, Adet FROM Rodaj_Stok ORDER BY CamTarafi"));
                Assert.Equal(new[] { "Büyük Cam (Dış)|7", "Küçük Cam (İç)|7" }, db.Column("SELECT CamTarafi, Adet FROM Kesim_Stok ORDER BY CamTarafi"));
                Assert.Equal(new[] { "7", "7", "2" }, db.Column("SELECT Adet FROM Rodaj_Yapilacaklar ORDER BY ID"));
                Assert.Equal(new[] { "Büyük Cam (Dış)|3", "Küçük Cam (İç)|3" }, db.Column("SELECT CamTarafi, Adet FROM LFirin_Yapilacaklar ORDER BY CamTarafi"));
                Assert.Equal(2, db.Column("SELECT * FROM Monitor").Length);
            });
        }

        [Fact]
        public void EntryChecksGiveTheirMessagesAndSampleOrdersAreLeftOutOfTheCountCheck()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Login();
                f.ShowAndPress("button11");
                // Row 0 has 10 to do, so 11 is refused.
                Ui.Select(f.Show<DataGridView>("dataGridView5"), 0);
                Fill(f, "11");
                f.ShowAndPress("EkleButon");
                // Row 2 is D-1 with 2 to do, yet 3 is accepted, and this is the only record saved
                // in the test.
                Ui.Select(f.Show<DataGridView>("dataGridView5"), 2);
                Fill(f, "3");
                f.ShowAndPress("EkleButon");
                f.Get<RadioButton>("elilegiris").Checked = true;
                // IE matches no order, so the typed entry gets the empty-fields message.
                f.Get<TextBox>("isemri").Text = "IE";
                f.ShowAndPress("EkleButon");
                // A typed side is still checked when the order's other side has no to-do row.
                db.Execute("Mirotec Glass Factory", "DELETE FROM Rodaj_Yapilacaklar WHERE IsEmri = N'IE-1' AND CamTarafi = N'Küçük Cam (İç)'");
                f.Get<TextBox>("isemri").Text = "IE-1";
                f.Get<ComboBox>("Camtarafi").Text = "Büyük Cam (Dış)";
                f.Get<ComboBox>("RodajTipi").Text = "Düz Rodaj";
                Fill(f, "50");
                // 50 against the outer side's 10 is refused even though the inner side's to-do row
                // is gone.
                f.ShowAndPress("EkleButon");
                Assert.Equal(new[] { "Büyük Cam (Dış) - Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = 10", "Veri Tabloya Eklendi.",
                    "Lütfen tabloya girilmesi gereken verileri boş bırakmayınız.", "Büyük Cam (Dış) - Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = 10" }, Ui.Messages);
                Assert.Equal(new[] { "D-1|3" }, db.Column("SELECT IsEmri, Uretim_Adedi FROM Rodaj_Uretim"));
            });
        }

        [Fact]
        public void EachSideFeedsOnlyItsOwnScreenPrintAndTemperQueueRow()
        {
            // IE-S has Serigrafi set to Var and an inner to-do row, while IE-T is Temperli Cam
            // with no Serigrafi and an outer to-do row. Serigrafi_Yapilacaklar holds 3 on the
            // inner side and 3 on Temper Camı for IE-S, and Temper_Yapilacaklar holds 3 on the
            // inner side for IE-T. These become to-do rows 3 and 4 after the three from Rows.
            using var db = StandIn.Start(Rows + @"
INSERT INTO IsEmri (IsEmri, UrunKodu, Siparis_Adedi, CamTipi, RodajTipi, Serigrafi) VALUES (N'IE-S', N'MRT-1001', 10, N'LAMİNE CAM', N'Düz Rodaj', N'Var'), (N'IE-T', N'MRT-1001', 10, N'Temperli Cam', N'Düz Rodaj', NULL)
INSERT INTO Rodaj_Yapilacaklar (Kullanici, Tarih, Oncelik, IsEmri, UrunKodu, CamTarafi, Adet) VALUES (N'kesim', GETDATE(), N'4', N'IE-S', N'MRT-1001', N'Küçük Cam (İç)', 10), (N'kesim', GETDATE(), N'5', N'IE-T', N'MRT-1001', N'Büyük Cam (Dış)', 10)
INSERT INTO Serigrafi_Yapilacaklar (Kullanici, Tarih, Oncelik, IsEmri, UrunKodu, Adet, CamTarafi) VALUES (N'rodaj', GETDATE(), N'4', N'IE-S', N'MRT-1001', 3, N'Küçük Cam (İç)'), (N'rodaj', GETDATE(), N'4', N'IE-S', N'MRT-1001', 3, N'Temper Camı')
INSERT INTO Temper_Yapilacaklar (Kullanici, Tarih, Oncelik, IsEmri, UrunKodu, Adet, CamTarafi) VALUES (N'rodaj', GETDATE(), N'5', N'IE-T', N'MRT-1001', 3, N'Küçük Cam (İç)')");
            Ui.Run(() =>
            {
                var f = Login();
                f.ShowAndPress("button11");
                // Each gets 4 made. The IE-S inner Serigrafi row grows from 3 to 7 and its Temper
                // Camı row stays at 3. The IE-T outer side opens a new Temper_Yapilacaklar row of
                // 4 beside the untouched inner row.
                Ui.Select(f.Show<DataGridView>("dataGridView5"), 3, 4);
                Fill(f, "4");
                f.ShowAndPress("EkleButon");
                Assert.Equal(new[] { "Veri Tabloya Eklendi.", "Veri Tabloya Eklendi." }, Ui.Messages);
                Assert.Equal(new[] { "Küçük Cam (İç)|7", "Temper Camı|3" }, db.Column("SELECT CamTarafi, Adet FROM Serigrafi_Yapilacaklar ORDER BY ID"));
                Assert.Equal(new[] { "Küçük Cam (İç)|3", "Büyük Cam (Dış)|4" }, db.Column("SELECT CamTarafi, Adet FROM Temper_Yapilacaklar ORDER BY ID"));
                // A typed posting of the tempered order's side feeds the tempering queue too, on a row
                // of its own when another operator holds the side's row.
                db.Execute("Mirotec Glass Factory", "UPDATE Temper_Yapilacaklar SET Kullanici = N'ali'");
                // With every tempering row now under ali, the typed 2 for the IE-T outer side is
                // written as a new row under rodaj instead of being added to ali's 4.
                f.Get<RadioButton>("elilegiris").Checked = true;
                f.Get<TextBox>("isemri").Text = "IE-T";
                f.Get<ComboBox>("Camtarafi").Text = "Büyük Cam (Dış)";
                f.Get<ComboBox>("RodajTipi").Text = "Düz Rodaj";
                Fill(f, "2");
                f.ShowAndPress("EkleButon");
                Assert.Equal(new[] { "ali|Küçük Cam (İç)|3", "ali|Büyük Cam (Dış)|4", "rodaj|Büyük Cam (Dış)|2" }, db.Column("SELECT Kullanici, CamTarafi, Adet FROM Temper_Yapilacaklar ORDER BY ID"));
                // So does an automatic posting of the outer side once the order has a print.
                db.Execute("Mirotec Glass Factory", "UPDATE Temper_Yapilacaklar SET Kullanici = N'ali' UPDATE IsEmri SET Serigrafi = N'Var' WHERE IsEmri = N'IE-T'");
                // IE-T now has Serigrafi set to Var, and row 4 is its outer to-do row, so its 1
                // made lands in a new last Temper_Yapilacaklar row under rodaj.
                f.Get<RadioButton>("otomatik").Checked = true;
                f.ShowAndPress("button11");
                Ui.Select(f.Show<DataGridView>("dataGridView5"), 4);
                Fill(f, "1");
                f.ShowAndPress("EkleButon");
                Assert.Equal("rodaj|Büyük Cam (Dış)|1", db.Column("SELECT Kullanici, CamTarafi, Adet FROM Temper_Yapilacaklar ORDER BY ID").Last());
            });
        }

        /// <summary>
        /// Today holds two records: the outer side made 4, and the inner side made 3 with 1 scrap.
        /// Yesterday holds one inner record made 2. Rodaj_Stok and LFirin_Yapilacaklar start at 4
        /// on the outer side and 5 on the inner side.
        /// </summary>
        private const string Produced = @"
INSERT INTO Rodaj_Uretim (Kullanici, Tarih, IsEmri, UrunKodu, CamTarafi, RodajTipi, Uretim_Adedi, Fire_Adedi, Fire_Kodu) VALUES (N'rodaj', GETDATE(), N'IE-1', N'MRT-1001', N'Büyük Cam (Dış)', N'Düz Rodaj', 4, 0, N''), (N'rodaj', GETDATE(), N'IE-1', N'MRT-1001', N'Küçük Cam (İç)', N'Düz Rodaj', 3, 1, N'R01'), (N'rodaj', GETDATE()-1, N'IE-1', N'MRT-1001', N'Küçük Cam (İç)', N'Düz Rodaj', 2, 0, N'')
INSERT INTO Rodaj_Stok (Kullanici, Tarih, IsEmri, UrunKodu, CamTarafi, Adet) VALUES (N'rodaj', GETDATE(), N'IE-1', N'MRT-1001', N'Büyük Cam (Dış)', 4), (N'rodaj', GETDATE(), N'IE-1', N'MRT-1001', N'Küçük Cam (İç)', 5)
INSERT INTO LFirin_Yapilacaklar (Kullanici, Tarih, Oncelik, IsEmri, UrunKodu, Adet, CamTarafi) VALUES (N'rodaj', GETDATE(), N'1', N'IE-1', N'MRT-1001', 4, N'Büyük Cam (Dış)'), (N'rodaj', GETDATE(), N'2', N'IE-1', N'MRT-1001', 5, N'Küçük Cam (İç)')";

        [Fact]
        public void ProductionListsAndTheToDoListWithItsAutoRefresh()
        {
            using var db = StandIn.Start(Rows + Produced);
            Ui.Run(() =>
            {
                var f = Login("sef", "9876", admin: true);
                var grid = f.Get<DataGridView>("dataGridView1");
                // 3 rows stand for today's 2 records.
                Assert.Equal(3, grid.Rows.Count);
                Assert.Equal(Color.Red, grid.Rows[0].DefaultCellStyle.BackColor);
                f.ShowAndPress("radioButton2");
                Assert.Equal(2, grid.Rows.Count);
                // radioButton3, which only a supervisor has enabled, lists all 3 records.
                f.ShowAndPress("radioButton3");
                Assert.Equal(4, grid.Rows.Count);
                f.ShowAndPress("radioButton1");
                Assert.Equal(3, grid.Rows.Count);
                // dataGridView4 shows the 2 stock rows, and the to-do grid shows 4 rows for the 3
                // to-do rows in Rows.
                Assert.Equal(3, f.Show<DataGridView>("dataGridView4").Rows.Count);
                f.ShowAndPress("button11");
                var todo = f.Show<DataGridView>("dataGridView5");
                Assert.Equal(4, todo.Rows.Count);
                Assert.Equal(Color.Orange, todo.Rows[0].DefaultCellStyle.BackColor);
                db.Execute("Mirotec Glass Factory", "DELETE FROM Rodaj_Yapilacaklar WHERE IsEmri = N'D-1'");
                f.ShowAndPress("button13");
                Assert.True(Ui.UpdateTimer(f).Enabled);
                Assert.Equal("Otomatik Tablo Yenilemeyi Kapat", f.Get<Button>("button13").Text);
                // The interval is cut to 100 so the loop, which pumps the message queue for up to
                // 5 seconds, sees a tick drop the D-1 row.
                Ui.UpdateTimer(f).Interval = 100;
                var until = System.DateTime.Now.AddSeconds(5);
                while (todo.Rows.Count != 3 && System.DateTime.Now < until) Application.DoEvents();
                Assert.Equal(3, todo.Rows.Count);
                f.ShowAndPress("button13");
                Assert.False(Ui.UpdateTimer(f).Enabled);
            });
        }

        [Fact]
        public void AnOperatorUpdatesTheSelectedRecordAfterPermission()
        {
            using var db = StandIn.Start(Rows + Produced);
            Ui.Run(() =>
            {
                var f = Login();
                f.Get<RadioButton>("elilegiris").Checked = true;
                // Row 0 is record ID 2, the inner record made 3, which the update below sets to 2.
                Ui.Select(f.Show<DataGridView>("dataGridView1"), 0);
                f.Get<TextBox>("isemri").Text = "IE-1";
                f.Get<ComboBox>("Camtarafi").Text = "Küçük Cam (İç)";
                f.Get<ComboBox>("RodajTipi").Text = "Düz Rodaj";
                Fill(f, "2");
                // Ui.Permit supplies sef's password for the permission the operator's update asks
                // for.
                Ui.Permit("9876");
                f.ShowAndPress("button2");
                Assert.Equal(new[] { "Updated with Admin Authentication" }, Ui.Messages);
                Assert.Equal("Küçük Cam (İç)|2", db.Column("SELECT CamTarafi, Uretim_Adedi FROM Rodaj_Uretim WHERE ID = 2").Single());
                Assert.Equal(new[] { "2", "2" }, db.Column("SELECT Adet FROM Rodaj_Stok"));
            });
        }

        [Fact]
        public void AnAdminDeletesSeveralSelectedRecords()
        {
            using var db = StandIn.Start(Rows + Produced);
            Ui.Run(() =>
            {
                // An extra record made 0 with 2 scrap, so three of today's records are selected
                // below.
                db.Execute("Mirotec Glass Factory", "INSERT INTO Rodaj_Uretim (Kullanici, Tarih, IsEmri, CamTarafi, Uretim_Adedi, Fire_Adedi) VALUES (N'rodaj', GETDATE(), N'IE-1', N'Küçük Cam (İç)', 0, 2)");
                var f = Login("sef", "9876", admin: true);
                // Rows 0 to 2 are today's three records, so only yesterday's ID 3 is left.
                Ui.Select(f.Show<DataGridView>("dataGridView1"), 0, 1, 2);
                f.ShowAndPress("button3");
                Assert.Equal(new[] { "Deleted with Admin Login", "Deleted with Admin Login", "Deleted with Admin Login" }, Ui.Messages);
                Assert.Equal(new[] { "3" }, db.Column("SELECT ID FROM Rodaj_Uretim"));
                // Inner stock of 5 loses the 3 made, and the extra record removes 0, which leaves
                // 2. The outer 4 loses its 4 and its row no longer appears. LFirin_Yapilacaklar
                // moves the same way.
                Assert.Equal(new[] { "Küçük Cam (İç)|2" }, db.Column("SELECT CamTarafi, Adet FROM Rodaj_Stok"));
                Assert.Equal(new[] { "Küçük Cam (İç)|2" }, db.Column("SELECT CamTarafi, Adet FROM LFirin_Yapilacaklar"));
                Assert.Equal(1, f.Get<DataGridView>("dataGridView1").Rows.Count);
            });
        }

        [Fact]
        public void MaintenanceStartsAndStopsAndAShortReasonGetsItsMessage()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Login();
                // Taş is under 10 characters, so button4 refuses it, and the second reason starts
                // maintenance.
                f.Get<RichTextBox>("richTextBox1").Text = "Taş";
                f.ShowAndPress("button4");
                f.Get<RichTextBox>("richTextBox1").Text = "Rodaj taşı kırıldı";
                f.ShowAndPress("button4");
                // While maintenance runs, production and button4 are disabled and textBox5 holds a
                // value. button1 ends it and writes one Rodaj_BakimAriza row with Proses Rodaj-1
                // and a Bitis.
                Assert.False(f.Get<GroupBox>("UretimBox").Enabled || f.Get<Button>("button4").Enabled);
                Assert.NotEqual("", f.Get<TextBox>("textBox5").Text);
                f.ShowAndPress("button1");
                Assert.True(f.Get<GroupBox>("UretimBox").Enabled && f.Get<Button>("button4").Enabled);
                Assert.Equal(new[] { "Bakım / Arıza Nedeni - 10 karakterden az olamaz.", "Bakım Başladı.", "Bakım / Arıza Kaydı Oluşturuldu." }, Ui.Messages);
                var row = db.Query("Mirotec Glass Factory", "SELECT * FROM Rodaj_BakimAriza").Rows.Cast<DataRow>().Single();
                Assert.Equal("Rodaj-1|Rodaj taşı kırıldı", row["Proses"] + "|" + row["Bakim_Nedeni"]);
                Assert.NotEqual("", row["Bitis"]);
            });
        }

        [Fact]
        public void StaffAndNotesStartTheDayAndThenUpdateIt()
        {
            // Yesterday's staff row makes today's first save a new row rather than an update.
            using var db = StandIn.Start(Rows + "\nINSERT INTO Rodaj_CalisanKisilerNot (Tarih, CalisanKisi, Nott) VALUES (GETDATE()-1, N'Dünkü ekip', N'')");
            // Both counters are static on AnaForm and are reset so the wait below starts from 0.
            AnaForm.button5sayac = AnaForm.saniye = 0;
            Ui.Run(() =>
            {
                var f = Login();
                // Ahmet is 5 characters, under the 10 required. The second save is the day's
                // first, and the third updates that same row and keeps its note.
                f.Get<TextBox>("textBox18").Text = "Ahmet";
                f.ShowAndPress("button5");
                f.Get<TextBox>("textBox18").Text = "Ahmet Yılmaz";
                f.Get<TextBox>("textBox19").Text = "Taş değişti";
                f.ShowAndPress("button5");
                f.Get<TextBox>("textBox18").Text = "Ahmet Yılmaz, Ali Kaya";
                f.ShowAndPress("button5");
                Assert.Equal(new[] { "Çalışan Kişiler - 10 karakterden az olamaz.", "Sisteme günün ilk girişi yapıldı.", "Son girilen veri güncellendi." }, Ui.Messages);
                Assert.Equal(new[] { "Dünkü ekip|", "Ahmet Yılmaz, Ali Kaya|Taş değişti" }, db.Column("SELECT CalisanKisi, Nott FROM Rodaj_CalisanKisilerNot ORDER BY ID"));
                // Waits up to 3 seconds, pumping messages, for AnaForm.saniye to leave 0.
                var until = System.DateTime.Now.AddSeconds(3);
                while (AnaForm.saniye == 0 && System.DateTime.Now < until) Application.DoEvents();
                Assert.Equal(1, AnaForm.saniye);
            });
        }

        [Fact]
        public void DirectivesAndMessagesListAndAMessageIsSent()
        {
            // One message and one directive are two days old and one directive is from today, and
            // the directive seeding switches database with USE.
            using var db = StandIn.Start(Rows + "\nINSERT INTO Rodaj_MesajIstekBildiri (Tarih, Bolum, Mesaj) VALUES (GETDATE()-2, N'Rodaj-1', N'Eski')\nGO\nUSE [Yonerge]\nGO\nINSERT INTO Rodaj_Yonerge (Tarih, Yonerge) VALUES (GETDATE(), N'Bugün'), (GETDATE()-2, N'Eski')");
            Ui.Run(() =>
            {
                var f = Login();
                // radioButton4 lists only today's directive, and radioButton6 lists both.
                f.ShowAndPress("radioButton4");
                Assert.Equal(2, f.Get<DataGridView>("dataGridView3").Rows.Count);
                f.ShowAndPress("radioButton6");
                Assert.Equal(3, f.Get<DataGridView>("dataGridView3").Rows.Count);
                f.Get<TextBox>("textBox6").Text = "Rodaj taşı lazım";
                // After sending, dataGridView2 holds the old message and the new one. radioButton5
                // narrows it to the new one and radioButton7 shows both again. The message is
                // stored under Bolum Rodaj-1.
                f.ShowAndPress("button6");
                Assert.Equal(new[] { "Mesaj/İstek/Bildiri Gönderildi." }, Ui.Messages);
                Assert.Equal(3, f.Get<DataGridView>("dataGridView2").Rows.Count);
                f.ShowAndPress("radioButton5");
                Assert.Equal(2, f.Get<DataGridView>("dataGridView2").Rows.Count);
                f.ShowAndPress("radioButton7");
                Assert.Equal(3, f.Get<DataGridView>("dataGridView2").Rows.Count);
                Assert.Equal(new[] { "Rodaj-1|Rodaj taşı lazım" }, db.Column("SELECT Bolum, Mesaj FROM Rodaj_MesajIstekBildiri WHERE Mesaj <> N'Eski'"));
            });
        }

        [Fact]
        public void ProductDetailsTheDrawingAndTheHelpButtons()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Login();
                // With no product picked, button7 shows the pick-a-product message, which is
                // counted first below.
                f.ShowAndPress("button7");
                // Picking MRT-1001 fills textBox8 from DisCam_mm, textBox10 from DisCam_En by
                // DisCam_Boy and label10 from Srg_Ust, each followed by mm.
                f.Get<ComboBox>("comboBox2").SelectedIndex = 0;
                Assert.Equal("4mm", f.Get<TextBox>("textBox8").Text);
                Assert.Equal("1000mm X 500mm", f.Get<TextBox>("textBox10").Text);
                Assert.Equal("60mm", f.Get<Label>("label10").Text);
                // With a product picked, button7 opens one TeknikResimFormu and leaves the product
                // code in AnaForm.dosyaismi.
                f.ShowAndPress("button7");
                Assert.Equal("MRT-1001", AnaForm.dosyaismi);
                Assert.Single(Application.OpenForms.OfType<TeknikResimFormu>());
                // The nine messages include the earlier one, so the help buttons add eight, and
                // seven viewer windows open.
                Ui.PressEveryHelpButton(f);
                Assert.Equal(9, Ui.Messages.Count);
                Assert.Equal("Ürün Kodu Seçiniz.", Ui.Messages[0]);
                Assert.Equal(7, Application.OpenForms.OfType<HelpViewerForm>().Count());
                Assert.Equal("7", AnaForm.WmpCode);
            });
        }
    }
}
