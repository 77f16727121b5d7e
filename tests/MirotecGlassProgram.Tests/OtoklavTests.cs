/*
 * Drives the Otoklav station form through its controls against a database seeded per test,
 * covering login, posting production, updating and deleting records, the lists with their refresh
 * timer, and the help buttons. Each test seeds a database with StandIn.Start inside a using block,
 * does all form work inside Ui.Run, and then checks both the controls and rows read back through
 * db.Column or db.Query. Rows seeds users, a directive, a message, two products, two work orders,
 * two scrap codes and 10 pieces per order in both the to-do table and vakum_Stok. Produced adds
 * three production records and a stock row on top of that. The tests clear Ui.Messages between
 * steps so each assertion sees only the messages of its own step.
 */
using System.Linq;
using System.Windows.Forms;
using VeltaFen._2_MirotecGlassProgram.Forms;
using Xunit;

namespace MirotecGlassProgram.Tests
{
    public class OtoklavTests
    {
        /// <summary>
        /// The two products differ in size so their areas differ: MRT-1 is 1000 by 500 and MRT-2 is
        /// 2000 by 1000. Only O01 has the otoklav flag set, so it should be the one scrap code
        /// offered, and V01 is there to show the filter works. The to-do and vakum_Stok rows hold
        /// 10 pieces per order, and the count checks and subtractions below are measured from that
        /// 10.
        /// </summary>
        private const string Rows = @"USE [User]
GO
INSERT INTO UserLogInfo (UserName, UserPassword, yetki, bolum) VALUES (N'oto', N'1234', N'kullanici', N'otoklav'), (N'sef', N'9876', N'admin', N'Yönetim')
GO
INSERT INTO [Yonerge].[dbo].[otoklav_Yonerge] (Tarih, Yonerge) VALUES (GETDATE(), N'Program 3 kullanılacak.')
GO
USE [Mirotec Glass Factory]
GO
INSERT INTO otoklav_MesajIstekBildiri (Tarih, Bolum, Mesaj) VALUES (GETDATE(), N'Otoklav', N'Bakım cuma.')
INSERT INTO CamOzellikleri (CamKodu, DisCam_En, DisCam_Boy) VALUES (N'MRT-1', 1000, 500), (N'MRT-2', 2000, 1000)
INSERT INTO IsEmri (IsEmri, UrunKodu, Siparis_Adedi) VALUES (N'IE-1', N'MRT-1', 50), (N'IE-2', N'MRT-2', 30)
INSERT INTO HataKodlari (HataKodu, HataAdi, HataAciklama, vakum, otoklav) VALUES (N'O01', N'Delaminasyon', N'Katman ayrıldı', 0, 1), (N'V01', N'Kaçak', N'Vakum tutmadı', 1, 0)
INSERT INTO Otoklav_Yapilacaklar (Kullanici, Tarih, Oncelik, IsEmri, UrunKodu, Adet) VALUES (N'vak', GETDATE(), N'1', N'IE-1', N'MRT-1', 10), (N'vak', GETDATE(), N'2', N'IE-2', N'MRT-2', 10)
INSERT INTO vakum_Stok (Kullanici, Tarih, IsEmri, UrunKodu, Adet) VALUES (N'vak', GETDATE(), N'IE-1', N'MRT-1', 10), (N'vak', GETDATE(), N'IE-2', N'MRT-2', 10)
";
        // Two records of today on IE-1 and one of yesterday on IE-2.
        private const string Produced = Rows + @"GO
INSERT INTO otoklav_Uretim (Kullanici, Tarih, IsEmri, UrunKodu, Yeniden_Islem_Adedi, Uretim_Adedi, Fire_Adedi, Fire_Kodu) VALUES (N'oto', GETDATE(), N'IE-1', N'MRT-1', 0, 5, 0, N''), (N'oto', GETDATE(), N'IE-1', N'MRT-1', 0, 3, 1, N'O01'), (N'oto', GETDATE()-1, N'IE-2', N'MRT-2', 0, 4, 0, N'')
INSERT INTO otoklav_Stok (Kullanici, Tarih, IsEmri, UrunKodu, Adet) VALUES (N'oto', GETDATE(), N'IE-1', N'MRT-1', 20)
";

        /// <summary>
        /// Logs in through the operator boxes ka and pw as oto, whose password in Rows is 1234.
        /// </summary>
        private static Otoklav Open() => Ui.LogIn<Otoklav>("otoklavButton", "ka", "pw", "loginuser", "oto", "1234");

        /// <summary>
        /// Presses loginprofile first to bring up the supervisor boxes, then logs in as sef, the
        /// admin user in Rows.
        /// </summary>
        private static Otoklav OpenAsAdmin() => Ui.LogIn<Otoklav>("otoklavButton", "yetkilika", "yetkilipw", "loginyetkili", "sef", "9876", "loginprofile");

        [Fact]
        public void OperatorSwitchesLoginSetsAndLogsInAfterAWrongPassword()
        {
            // Produced holds two records from today and one from yesterday, so the today list
            // below should count 2.
            using var db = StandIn.Start(Produced);
            Ui.Run(() =>
            {
                // The flag is static on AnaForm, so it carries into this form, and the operator
                // login below must set it back to false.
                AnaForm.activeadmin = true; // left by a supervisor's earlier session
                var f = Ui.OpenStation<Otoklav>("otoklavButton");
                // The profile buttons swap which set of boxes is visible: loginprofile shows the
                // supervisor boxes and loginprofiley shows the operator ones.
                f.Press("loginprofile");
                Assert.True(f.Get<TextBox>("yetkilika").Visible && !f.Get<TextBox>("ka").Visible);
                f.Press("loginprofiley");
                Assert.True(f.Get<TextBox>("ka").Visible && !f.Get<TextBox>("yetkilika").Visible);
                f.Get<TextBox>("ka").Text = "oto";
                // A wrong password must show one error and leave the production box disabled, and
                // it is still written to LOGGER, as the last assertion checks.
                f.Get<TextBox>("pw").Text = "0000";
                f.Press("loginuser");
                Assert.Equal(new[] { "Kullanıcı Adı veya Şifre Yanlış!" }, Ui.Messages);
                Assert.False(f.Get<GroupBox>("UretimBox").Enabled);
                f.Get<TextBox>("ka").Text = "oto";
                f.Get<TextBox>("pw").Text = "1234";
                f.Press("loginuser");
                Assert.False(f.Get<Panel>("LoginScreen").Visible);
                Assert.True(f.Get<GroupBox>("UretimBox").Enabled && f.Get<GroupBox>("IletisimPanel").Enabled);
                Assert.False(AnaForm.activeadmin);
                // Each grid holds one row more than the records it lists, so 1 is subtracted: 2
                // records from today, 1 stock row and 2 to-do rows are expected from Produced.
                Assert.Equal(2, f.Get<DataGridView>("dataGridView1").Rows.Count - 1);
                Assert.Equal(1, f.Get<DataGridView>("dataGridView4").Rows.Count - 1);
                Assert.Equal(2, f.Get<DataGridView>("dataGridView5").Rows.Count - 1);
                Assert.Equal("Program 3 kullanılacak.", f.Get<DataGridView>("dataGridView3").Rows[0].Cells["Yonerge"].Value);
                Assert.Equal("Bakım cuma.", f.Get<DataGridView>("dataGridView2").Rows[0].Cells["Mesaj"].Value);
                // Only codes flagged for this station are offered, each written as code, name and
                // description, so V01 is left out.
                Assert.Equal(new object[] { "O01 - Delaminasyon : Katman ayrıldı" }, f.Get<ComboBox>("firekodu").Items.Cast<object>());
                Assert.Equal(new object[] { "MRT-1", "MRT-2" }, f.Get<ComboBox>("comboBox2").Items.Cast<object>());
                // Both attempts are logged under oto in order, the failed one first.
                Assert.Equal(new[] { "Kullanıcı olarak Otoklav prosesine hatalı giriş yapıldı.", "Kullanıcı olarak Otoklav prosesine giriş yapıldı." },
                    db.Column("SELECT Aciklama FROM LOGGER WHERE Kullanici = 'oto' ORDER BY ID"));
            });
        }

        [Fact]
        public void SupervisorLogsInAfterAWrongPasswordWhichItsBoxesNoLongerHold()
        {
            // Rows alone is enough here because only login is checked.
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Ui.OpenStation<Otoklav>("otoklavButton");
                f.Press("loginprofile");
                f.Get<TextBox>("yetkilika").Text = "sef";
                f.Get<TextBox>("yetkilipw").Text = "1111";
                f.Press("loginyetkili");
                Assert.Equal(new[] { "Kullanıcı Adı veya Şifre Yanlış!" }, Ui.Messages);
                // The password box is emptied after a failure, so the second attempt types both
                // values again.
                Assert.Equal("", f.Get<TextBox>("yetkilipw").Text);
                Assert.False(AnaForm.activeadmin);
                f.Get<TextBox>("yetkilika").Text = "sef";
                f.Get<TextBox>("yetkilipw").Text = "9876";
                f.Press("loginyetkili");
                Assert.True(AnaForm.activeadmin);
                // Supervisor login enables radioButton3 as well as the production box, and it
                // fills the same pickers as an operator login: 2 products and 1 scrap code.
                Assert.True(f.Get<RadioButton>("radioButton3").Enabled && f.Get<GroupBox>("UretimBox").Enabled);
                Assert.Equal(2, f.Get<ComboBox>("comboBox2").Items.Count);
                Assert.Single(f.Get<ComboBox>("firekodu").Items);
                Assert.Equal(new[] { "Yönetici olarak Otoklav prosesine hatalı giriş yapıldı.", "Yönetici olarak Otoklav prosesine giriş yapıldı." },
                    db.Column("SELECT Aciklama FROM LOGGER WHERE Kullanici = 'sef' ORDER BY ID"));
            });
        }

        [Fact]
        public void EntryModeEnablesTheWorkOrderBoxAndTheProductCodeSwitchOnlyByHand()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Open();
                var isemri = f.Get<TextBox>("isemri");
                var urunKodu = f.Get<CheckBox>("checkBox1");
                // Automatic entry is the starting mode, with the typed work order box, the update
                // button and the product-code switch all off.
                Assert.True(f.Get<RadioButton>("otomatik").Checked);
                Assert.False(isemri.Enabled || f.Get<Button>("button2").Enabled || urunKodu.Visible);
                f.Get<RadioButton>("elilegiris").Checked = true;
                Assert.True(isemri.Enabled && f.Get<Button>("button2").Enabled && urunKodu.Visible);
                // checkBox1 switches what the typed box stands for, and label1 follows it both
                // ways.
                urunKodu.Checked = true;
                Assert.Equal("Ürün Kodu", f.Get<Label>("label1").Text);
                urunKodu.Checked = false;
                Assert.Equal("İş Emri", f.Get<Label>("label1").Text);
                // Going back to automatic mode disables the box and hides the switch again.
                f.Get<RadioButton>("otomatik").Checked = true;
                Assert.False(isemri.Enabled || urunKodu.Visible);
            });
        }

        [Fact]
        public void AutomaticEntryRecordsEachSelectedToDoRowWithTheSameCounts()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Open();
                // The to-do grid sits on tabPage4, which is shown before rows are selected in it.
                f.Show<TabPage>("tabPage4");
                var todo = f.Get<DataGridView>("dataGridView5");
                Ui.Select(todo, 0, 1);
                // Ui.Fill takes a work order, a made count and a scrap count. The work order is
                // null here because the rows come from the selection, and both rows get 3 made and
                // 1 scrap.
                Ui.Fill(f, null, "3", "1");
                f.Press("EkleButon");
                Assert.Equal(new[] { "Veri Tabloya Eklendi.", "Veri Tabloya Eklendi." }, Ui.Messages);
                var made = db.Query("Mirotec Glass Factory", "SELECT IsEmri, UrunKodu, Uretim_Adedi, Fire_Adedi, Fire_Kodu, UretimM2, FireM2, Kullanici FROM otoklav_Uretim ORDER BY IsEmri");
                // Area is taken from the product's outer size: MRT-1 at 1000 by 500 mm is 0.5 m² a
                // piece, so 3 made give 1.5 and 1 scrap gives 0.5. MRT-2 at 2 m² a piece gives 6.0
                // and 2.0.
                Assert.Equal(new object[] { "IE-1", "MRT-1", 3, 1, "O01 - Delaminasyon : Katman ayrıldı", 1.5, 0.5, "oto" }, made.Rows[0].ItemArray);
                Assert.Equal(new object[] { "IE-2", "MRT-2", 3, 1, "O01 - Delaminasyon : Katman ayrıldı", 6.0, 2.0, "oto" }, made.Rows[1].ItemArray);
                // Per order, otoklav_Stok goes from 0 to 3 and vakum_Stok from 10 to 7, because
                // only the made count is taken. The to-do drops by made plus scrap: 10 minus 4 is
                // 6.
                Assert.Equal(new[] { "3", "3" }, db.Column("SELECT Adet FROM otoklav_Stok ORDER BY IsEmri"));
                Assert.Equal(new[] { "7", "7" }, db.Column("SELECT Adet FROM vakum_Stok ORDER BY IsEmri"));
                Assert.Equal(new[] { "6", "6" }, db.Column("SELECT Adet FROM Otoklav_Yapilacaklar ORDER BY IsEmri"));
                // Each posted row writes one Monitor line and one LOGGER line, and today's grid
                // then lists both new records.
                Assert.Equal(2, db.Column("SELECT Monitor FROM Monitor WHERE Monitor LIKE 'Otoklav (oto) - IE-%'").Length);
                Assert.Equal(2, db.Column("SELECT ID FROM LOGGER WHERE Aciklama LIKE 'Otoklav_Uretime veri girişi yapıldı.%'").Length);
                Assert.Equal(2, f.Get<DataGridView>("dataGridView1").Rows.Count - 1);
                Assert.Equal("", f.Get<TextBox>("uretimadedi").Text);
                // Two rows again, the last refused: the first is saved and the screen still reset.
                db.Execute("Mirotec Glass Factory", "UPDATE Otoklav_Yapilacaklar SET Adet = 1 WHERE IsEmri = N'IE-2'");
                Ui.Messages.Clear();
                // The selection order is 1 then 0. IE-2 now needs only 1, so its 2 is refused
                // while the 2 for IE-1 is saved.
                Ui.Select(todo, 1, 0);
                Ui.Fill(f, null, "2");
                f.Press("EkleButon");
                Assert.Equal(new[] { "Veri Tabloya Eklendi.", "Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = 1" }, Ui.Messages);
                Assert.Equal("", f.Get<TextBox>("uretimadedi").Text);
                Assert.Equal(3, Ui.DataRows(f.Get<DataGridView>("dataGridView1")).Count());
                // IE-1 stock grows from 3 to 5 and its to-do falls from 6 to 4, while IE-2 keeps 3
                // in stock and 1 to do.
                Assert.Equal(new object[] { 5, 3 }, Ui.DataRows(f.Get<DataGridView>("dataGridView4")).Select(r => r.Cells["Adet"].Value));
                Assert.Equal(new object[] { 4, 1 }, Ui.DataRows(f.Get<DataGridView>("dataGridView5")).Select(r => r.Cells["Adet"].Value));
                // Made within what is left but made plus scrap over it: refused, nothing written.
                Ui.Messages.Clear();
                Ui.Select(todo, 0);
                // IE-1 has 4 left. The 3 made would fit alone, but 3 plus 2 scrap is 5, so the
                // message names 4 as the limit.
                Ui.Fill(f, null, "3", "2");
                f.Press("EkleButon");
                Assert.Equal(new[] { "Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = 4" }, Ui.Messages);
                Assert.Equal(3, db.Column("SELECT ID FROM otoklav_Uretim").Length);
                Assert.Equal(new[] { "5", "3" }, db.Column("SELECT Adet FROM otoklav_Stok ORDER BY IsEmri"));
                // A scrap of a space counts as 0 at the to-do step too, and today's list refreshes.
                Ui.Messages.Clear();
                Ui.Select(todo, 0);
                // The scrap text is a single space, so the to-do falls only by the 1 made, from 4
                // to 3, and today's grid gains a fourth record.
                Ui.Fill(f, null, "1", " ");
                f.Press("EkleButon");
                Assert.Equal(new[] { "Veri Tabloya Eklendi." }, Ui.Messages);
                Assert.Equal(new[] { "3", "1" }, db.Column("SELECT Adet FROM Otoklav_Yapilacaklar ORDER BY IsEmri"));
                Assert.Equal(4, Ui.DataRows(f.Get<DataGridView>("dataGridView1")).Count());
            });
        }

        [Fact]
        public void EntryByHandAddsTwoRecordsOneAfterTheOther()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Open();
                f.Get<RadioButton>("elilegiris").Checked = true;
                // In typed entry the work order is typed in. The first posting is 2 made with no
                // scrap, and the second is 3 made with 1 scrap on the same order.
                Ui.Fill(f, "IE-1", "2");
                f.Press("EkleButon");
                Ui.Fill(f, "IE-1", "3", "1");
                f.Press("EkleButon");
                Assert.Equal(new[] { "Veri Tabloya Eklendi.", "Veri Tabloya Eklendi." }, Ui.Messages);
                Assert.Equal(new[] { "2", "3" }, db.Column("SELECT Uretim_Adedi FROM otoklav_Uretim ORDER BY ID"));
                // With no scrap given, the Monitor line ends at the scrap label with nothing after
                // it.
                Assert.Equal("Otoklav (oto) - IE-1 / MRT-1 / Üretim ad. : 2 / Fire ad. : ", db.Column("SELECT Monitor FROM Monitor ORDER BY ID")[0]);
                // Both postings add to one stock row, 2 plus 3. vakum_Stok gives up the 5 made,
                // going from 10 to 5. The to-do goes 10 minus 2 minus 3 plus 1 scrap, which is 4,
                // and IE-2 is untouched.
                Assert.Equal(new[] { "5" }, db.Column("SELECT Adet FROM otoklav_Stok"));
                Assert.Equal(new[] { "5", "10" }, db.Column("SELECT Adet FROM vakum_Stok ORDER BY IsEmri"));
                Assert.Equal(new[] { "4", "10" }, db.Column("SELECT Adet FROM Otoklav_Yapilacaklar ORDER BY IsEmri"));
                Assert.Equal(2, f.Get<DataGridView>("dataGridView1").Rows.Count - 1);
                // A scrap of a space counts as 0 at the to-do step too, and today's list refreshes.
                Ui.Messages.Clear();
                // The to-do falls by the 1 made, from 4 to 3, and today's grid gains the third
                // record.
                Ui.Fill(f, "IE-1", "1", " ");
                f.Press("EkleButon");
                Assert.Equal(new[] { "Veri Tabloya Eklendi." }, Ui.Messages);
                Assert.Equal(new[] { "3", "10" }, db.Column("SELECT Adet FROM Otoklav_Yapilacaklar ORDER BY IsEmri"));
                Assert.Equal(3, f.Get<DataGridView>("dataGridView1").Rows.Count - 1);
            });
        }

        [Fact]
        public void AnEntryThatBreaksARuleShowsItsMessageAndMovesNothing()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Open();
                f.Get<RadioButton>("elilegiris").Checked = true;
                // Four entries are refused in a row: IE matches no order, a scrap of 1 has its
                // code box blanked, 11 is made against 10 to do, and the scrap count x is not a
                // number. The first two get the empty-fields message, the third names the 10 left,
                // and the last gets the general adding error.
                Ui.Fill(f, "IE", "2");
                f.Press("EkleButon");
                Ui.Fill(f, "IE-1", "2", "1");
                f.Get<ComboBox>("firekodu").Text = "";
                f.Press("EkleButon");
                Ui.Fill(f, "IE-1", "11");
                f.Press("EkleButon");
                Ui.Fill(f, "IE-1", "2", "x");
                f.Press("EkleButon");
                Assert.Equal(new[] { "Lütfen tabloya girilmesi gereken verileri boş bırakmayınız.", "Lütfen tabloya girilmesi gereken verileri boş bırakmayınız.",
                    "Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = 10", "Veri eklenirken sorun oluştu." }, Ui.Messages);
                // None of the four wrote production or stock, and vakum_Stok and the to-do keep 10
                // each.
                Assert.Empty(db.Column("SELECT ID FROM otoklav_Uretim"));
                Assert.Empty(db.Column("SELECT ID FROM otoklav_Stok"));
                Assert.Equal(new[] { "10", "10" }, db.Column("SELECT Adet FROM vakum_Stok"));
                Assert.Equal(new[] { "10", "10" }, db.Column("SELECT Adet FROM Otoklav_Yapilacaklar"));
            });
        }

        [Fact]
        public void UpdateOfSelectedRecordsByAnAdminAndByAnOperatorWithPermission()
        {
            using var db = StandIn.Start(Produced);
            Ui.Run(() =>
            {
                // Supervisor login takes the admin path, so the update below asks for no
                // permission.
                var f = OpenAsAdmin();
                f.Get<RadioButton>("elilegiris").Checked = true;
                // Today's grid lists the later record first, so row 0 is the record made 3. The
                // update turns it into 6 and leaves 5 and 4 as they were.
                Ui.Select(f.Get<DataGridView>("dataGridView1"), 0);
                Ui.Fill(f, "IE-1", "6");
                f.Press("button2");
                Assert.Equal(new[] { "Updated with Admin Login" }, Ui.Messages);
                Assert.Equal(new[] { "5", "6", "4" }, db.Column("SELECT Uretim_Adedi FROM otoklav_Uretim ORDER BY ID"));
                Ui.Messages.Clear();
                // A scrap that is not a number makes the update fail with its own error, and the
                // stock row reads 6 afterwards.
                Ui.Fill(f, "IE-1", "9", "abc");
                f.Press("button2");
                Assert.Equal(new[] { "Veri güncellenirken sorun oluştu." }, Ui.Messages);
                Assert.Equal(new[] { "6" }, db.Column("SELECT Adet FROM otoklav_Stok"));
                // With the admin flag off, an operator's change needs a supervisor password, and
                // Ui.Permit supplies 9876, which is sef's password in Rows.
                AnaForm.activeadmin = false;
                Ui.Messages.Clear();
                Ui.Permit("9876");
                // Both of today's records are selected. Each gets its own message and becomes 7,
                // while yesterday's 4 is left alone.
                Ui.Select(f.Get<DataGridView>("dataGridView1"), 0, 1);
                Ui.Fill(f, "IE-1", "7");
                f.Press("button2");
                Assert.Equal(new[] { "Updated with Admin Authentication", "Updated with Admin Authentication" }, Ui.Messages);
                Assert.Equal(new[] { "7", "7", "4" }, db.Column("SELECT Uretim_Adedi FROM otoklav_Uretim ORDER BY ID"));
            });
        }

        [Fact]
        public void DeleteOfSelectedRecordsByAnOperatorWithPermissionAndByAnAdmin()
        {
            using var db = StandIn.Start(Produced);
            Ui.Run(() =>
            {
                var f = Open();
                var grid = f.Get<DataGridView>("dataGridView1");
                // 1111 matches no supervisor, so a single error shows even though two rows are
                // selected, and all 3 records stay.
                Ui.Permit("1111");
                Ui.Select(grid, 0, 1);
                f.Press("button3");
                Assert.Equal(new[] { "Yetkili Kullanıcı Adı veya Şifre Yanlış!" }, Ui.Messages);
                Assert.Equal(3, db.Column("SELECT ID FROM otoklav_Uretim").Length);
                Ui.Messages.Clear();
                Ui.Permit("9876");
                // Row 0 is the record made 3, so deleting it takes 3 from the stock of 20, leaving
                // 17, and only the record made 5 remains today.
                Ui.Select(grid, 0);
                f.Press("button3");
                Assert.Equal(new[] { "Deleted with Admin Authentication" }, Ui.Messages);
                Assert.Equal(new[] { "5" }, db.Column("SELECT Uretim_Adedi FROM otoklav_Uretim WHERE Tarih > GETDATE()-0.5"));
                Assert.Equal(new[] { "17" }, db.Column("SELECT Adet FROM otoklav_Stok"));
                // Setting the static flag directly takes the admin path with no prompt. Deleting
                // the last record takes its 5, from 17 to 12, and empties today's grid.
                AnaForm.activeadmin = true;
                Ui.Messages.Clear();
                Ui.Select(grid, 0);
                f.Press("button3");
                Assert.Equal(new[] { "Deleted with Admin Login" }, Ui.Messages);
                Assert.Equal(new[] { "12" }, db.Column("SELECT Adet FROM otoklav_Stok"));
                Assert.Equal(0, grid.Rows.Count - 1);
            });
        }

        [Fact]
        public void ListsShowTodayYesterdayAndTheToDoWhichTheTimerRefreshes()
        {
            using var db = StandIn.Start(Produced);
            Ui.Run(() =>
            {
                var f = Open();
                var grid = f.Get<DataGridView>("dataGridView1");
                // radioButton2 lists yesterday, which holds only the IE-2 record, and radioButton1
                // goes back to today's two.
                f.Press("radioButton2");
                Assert.Equal(new object[] { "IE-2" }, Ui.DataRows(grid).Select(r => r.Cells["IsEmri"].Value));
                f.Press("radioButton1");
                Assert.Equal(2, grid.Rows.Count - 1);
                // Row 0 is the later of today's records, the one with 1 scrap under O01.
                Assert.Equal(System.Drawing.Color.Red, grid.Rows[0].DefaultCellStyle.BackColor);
                // This to-do row has the priority Özel and no user or product. After button11
                // reloads the list it comes last and is painted red, while the priority 1 row at
                // the top is orange.
                db.Execute("Mirotec Glass Factory", "INSERT INTO Otoklav_Yapilacaklar (Oncelik, IsEmri, Adet) VALUES (N'Özel', N'IE-3', 5)");
                f.Show<TabPage>("tabPage4");
                f.Press("button11");
                var todo = f.Get<DataGridView>("dataGridView5");
                Assert.Equal(new object[] { "IE-1", "IE-2", "IE-3" }, Ui.DataRows(todo).Select(r => r.Cells["IsEmri"].Value));
                Assert.Equal(System.Drawing.Color.Red, todo.Rows[2].DefaultCellStyle.BackColor);
                Assert.Equal(System.Drawing.Color.Orange, todo.Rows[0].DefaultCellStyle.BackColor);
                f.Show<TabPage>("tabPage1");
                // Ui.UpdateTimer hands back the form's refresh timer, and button13 toggles both
                // the timer and its own caption.
                var timer = Ui.UpdateTimer(f);
                f.Press("button13");
                Assert.True(timer.Enabled);
                Assert.Equal("Otomatik Tablo Yenilemeyi Kapat", f.Get<Button>("button13").Text);
                db.Execute("Mirotec Glass Factory", "DELETE FROM Otoklav_Yapilacaklar WHERE IsEmri = 'IE-1'");
                // One tick reloads the to-do grid without the deleted IE-1 row, leaving IE-2 and
                // IE-3.
                Ui.Tick(timer);
                Assert.Equal(2, todo.Rows.Count - 1);
                f.Press("button13");
                Assert.False(timer.Enabled);
            });
        }

        [Fact]
        public void HelpButtonsExplainAndOpenTheirClips()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Open();
                // Pressing every help button gives eight messages, the first being the one about
                // the work orders tab, and opens seven viewer windows.
                Ui.PressEveryHelpButton(f);
                Assert.Equal(8, Ui.Messages.Count);
                Assert.StartsWith("'İş Emirleri' sekmesindeki", Ui.Messages[0]);
                Assert.Equal(7, Application.OpenForms.OfType<HelpViewerForm>().Count());
                Assert.Equal("7", AnaForm.WmpCode);
            });
        }
    }
}
