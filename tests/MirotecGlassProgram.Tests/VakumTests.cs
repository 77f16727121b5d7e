/*
 * Drives the vacuum-station form (Vakum) through its login, production entry, update, delete,
 * listing and help flows, and checks the screens, messages and database rows that result. Each
 * test seeds a fresh database from the Rows script, or from Produced, which adds existing
 * production, and disposes it at the end. It then runs the form inside Ui.Run, logging in through
 * Open or OpenAsAdmin before pressing controls. AnaForm.activeadmin is static state shared between
 * tests and form, so tests set it explicitly where the admin path matters. Ui.Messages gathers
 * every message box in order and is cleared between steps.
 */
using System.Linq;
using System.Windows.Forms;
using VeltaFen._2_MirotecGlassProgram.Forms;
using Xunit;

namespace MirotecGlassProgram.Tests
{
    /// <summary>
    /// Grid row counts are written as Rows.Count - 1 because the grids show a blank new-row line;
    /// Ui.DataRows is used where only the real rows should be counted or read.
    /// </summary>
    public class VakumTests
    {
        /// <summary>
        /// The seed script holds a vacuum operator (vak), an autoclave operator (oto) and an admin
        /// (sef). It also has two products whose outer glass sizes give 0.5 m² and 2 m² per piece,
        /// two work orders, and one fault code per station. Each product has 10 pieces waiting in
        /// the vacuum to-do list and 10 in PVB stock.
        /// </summary>
        private const string Rows = @"USE [User]
GO
INSERT INTO UserLogInfo (UserName, UserPassword, yetki, bolum) VALUES (N'vak', N'1234', N'kullanici', N'vakum'), (N'oto', N'1234', N'kullanici', N'otoklav'), (N'sef', N'9876', N'admin', N'Yönetim')
GO
INSERT INTO [Yonerge].[dbo].[vakum_Yonerge] (Tarih, Yonerge) VALUES (GETDATE(), N'Torbalar kontrol edilecek.')
GO
USE [Mirotec Glass Factory]
GO
INSERT INTO vakum_MesajIstekBildiri (Tarih, Bolum, Mesaj) VALUES (GETDATE(), N'Vakum', N'Torba istendi.')
INSERT INTO CamOzellikleri (CamKodu, DisCam_En, DisCam_Boy) VALUES (N'MRT-1', 1000, 500), (N'MRT-2', 2000, 1000)
INSERT INTO IsEmri (IsEmri, UrunKodu, Siparis_Adedi) VALUES (N'IE-1', N'MRT-1', 50), (N'IE-2', N'MRT-2', 30)
INSERT INTO HataKodlari (HataKodu, HataAdi, HataAciklama, vakum, otoklav) VALUES (N'V01', N'Kaçak', N'Vakum tutmadı', 1, 0), (N'O01', N'Delaminasyon', N'Katman ayrıldı', 0, 1)
INSERT INTO Vakum_Yapilacaklar (Kullanici, Tarih, Oncelik, IsEmri, UrunKodu, Adet) VALUES (N'pvb', GETDATE(), N'1', N'IE-1', N'MRT-1', 10), (N'pvb', GETDATE(), N'2', N'IE-2', N'MRT-2', 10)
INSERT INTO Pvb_Stok (Kullanici, Tarih, IsEmri, UrunKodu, Adet) VALUES (N'pvb', GETDATE(), N'IE-1', N'MRT-1', 10), (N'pvb', GETDATE(), N'IE-2', N'MRT-2', 10)
";
        // Two records of today on IE-1, already passed on to the autoclave, and one of yesterday on IE-2.
        private const string Produced = Rows + @"GO
INSERT INTO vakum_Uretim (Kullanici, Tarih, IsEmri, UrunKodu, Uretim_Adedi, Fire_Adedi, Fire_Kodu) VALUES (N'vak', GETDATE(), N'IE-1', N'MRT-1', 5, 0, N''), (N'vak', GETDATE(), N'IE-1', N'MRT-1', 3, 1, N'V01'), (N'vak', GETDATE()-1, N'IE-2', N'MRT-2', 4, 0, N'')
INSERT INTO vakum_Stok (Kullanici, Tarih, IsEmri, UrunKodu, Adet) VALUES (N'vak', GETDATE(), N'IE-1', N'MRT-1', 20)
INSERT INTO Otoklav_Yapilacaklar (Kullanici, Tarih, Oncelik, IsEmri, UrunKodu, Adet) VALUES (N'vak', GETDATE(), N'1', N'IE-1', N'MRT-1', 20)
";

        /// <summary>
        /// Logs in as the vacuum operator through the user boxes and the loginuser button.
        /// </summary>
        private static Vakum Open() => Ui.LogIn<Vakum>("vakumButton", "userNameBox", "userPasswordBox", "loginuser", "vak", "1234");

        /// <summary>
        /// Passes loginprofile as the extra argument, which switches the login panel to the admin
        /// boxes before the supervisor credentials are entered.
        /// </summary>
        private static Vakum OpenAsAdmin() => Ui.LogIn<Vakum>("vakumButton", "adminNameBox", "adminPasswordBox", "loginyetkili", "sef", "9876", "loginprofile");

        [Fact]
        public void OperatorSwitchesLoginSetsAndLogsInAfterAWrongPassword()
        {
            // Produced gives two of today's records on IE-1, so the today list holds two rows and
            // stock plus autoclave to-do each start at 20.
            using var db = StandIn.Start(Produced);
            Ui.Run(() =>
            {
                AnaForm.activeadmin = true; // left by a supervisor's earlier session
                var f = Ui.OpenStation<Vakum>("vakumButton");
                f.Press("loginprofile");
                Assert.True(f.Get<TextBox>("adminNameBox").Visible && !f.Get<TextBox>("userNameBox").Visible);
                f.Press("loginprofiley");
                Assert.True(f.Get<TextBox>("userNameBox").Visible && !f.Get<TextBox>("adminNameBox").Visible);
                f.Get<TextBox>("userNameBox").Text = "oto";
                f.Get<TextBox>("userPasswordBox").Text = "1234";
                f.Press("loginuser");
                // Valid credentials for another section are rejected with the same wrong-password
                // message as a bad password, and the production box stays disabled.
                Assert.Equal(new[] { "Kullanıcı Adı veya Şifre Yanlış!" }, Ui.Messages);
                Assert.False(f.Get<GroupBox>("UretimBox").Enabled);
                f.Get<TextBox>("userNameBox").Text = "vak";
                f.Get<TextBox>("userPasswordBox").Text = "1234";
                f.Press("loginuser");
                Assert.False(f.Get<Panel>("LoginScreen").Visible);
                Assert.True(f.Get<GroupBox>("UretimBox").Enabled && f.Get<GroupBox>("IletisimPanel").Enabled);
                Assert.False(AnaForm.activeadmin);
                // The grids are checked against the Produced rows: two of today's records, one
                // vacuum stock row, and the two to-do rows.
                Assert.Equal(2, f.Get<DataGridView>("dataGridView1").Rows.Count - 1);
                Assert.Equal(1, f.Get<DataGridView>("dataGridView4").Rows.Count - 1);
                Assert.Equal(2, f.Get<DataGridView>("dataGridView5").Rows.Count - 1);
                Assert.Equal("Torbalar kontrol edilecek.", f.Get<DataGridView>("dataGridView3").Rows[0].Cells["Yonerge"].Value);
                Assert.Equal("Torba istendi.", f.Get<DataGridView>("dataGridView2").Rows[0].Cells["Mesaj"].Value);
                // Only fault codes flagged for vakum are offered, and each is shown as code, name
                // and description joined into one text.
                Assert.Equal(new object[] { "V01 - Kaçak : Vakum tutmadı" }, f.Get<ComboBox>("firekodu").Items.Cast<object>());
                Assert.Equal(new object[] { "MRT-1", "MRT-2" }, f.Get<ComboBox>("comboBox2").Items.Cast<object>());
                // A successful operator login writes exactly one LOGGER row for that user.
                Assert.Equal(new[] { "Kullanıcı olarak Vakum prosesine giriş yapıldı." }, db.Column("SELECT Aciklama FROM LOGGER WHERE Kullanici = 'vak'"));
            });
        }

        [Fact]
        public void SupervisorLogsInAfterAWrongPasswordWhichItsBoxesNoLongerHold()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                // The password 1111 is wrong for sef, so the first login attempt fails.
                var f = Ui.LogIn<Vakum>("vakumButton", "adminNameBox", "adminPasswordBox", "loginyetkili", "sef", "1111", "loginprofile");
                Assert.Equal(new[] { "Kullanıcı Adı veya Şifre Yanlış!" }, Ui.Messages);
                // The failed attempt clears the password box, so the test types both fields again
                // before retrying.
                Assert.Equal("", f.Get<TextBox>("adminPasswordBox").Text);
                Assert.False(AnaForm.activeadmin);
                f.Get<TextBox>("adminNameBox").Text = "sef";
                f.Get<TextBox>("adminPasswordBox").Text = "9876";
                f.Press("loginyetkili");
                Assert.True(AnaForm.activeadmin);
                Assert.True(f.Get<RadioButton>("radioButton3").Enabled && f.Get<GroupBox>("UretimBox").Enabled);
                Assert.Equal(2, f.Get<ComboBox>("comboBox2").Items.Count);
                // Ordered by ID, LOGGER holds the failed attempt before the successful one.
                Assert.Equal(new[] { "Yönetici olarak Vakum prosesine hatalı giriş yapıldı.", "Yönetici olarak Vakum prosesine giriş yapıldı." },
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
                // In the default automatic mode the work-order box, the update button and the
                // product-code switch are all unavailable.
                Assert.False(isemri.Enabled || f.Get<Button>("button2").Enabled || urunKodu.Visible);
                f.Get<RadioButton>("elilegiris").Checked = true;
                Assert.True(isemri.Enabled && f.Get<Button>("button2").Enabled && urunKodu.Visible);
                urunKodu.Checked = true;
                // Checking the product-code switch relabels the input from work order to product
                // code, and unchecking it restores the label.
                Assert.Equal("Ürün Kodu", f.Get<Label>("label1").Text);
                urunKodu.Checked = false;
                Assert.Equal("İş Emri", f.Get<Label>("label1").Text);
                f.Get<RadioButton>("otomatik").Checked = true;
                Assert.False(isemri.Enabled || urunKodu.Visible);
            });
        }

        [Fact]
        public void AutomaticEntryRecordsEachSelectedToDoRowAndPassesItToTheAutoclave()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Open();
                f.Show<TabPage>("tabPage4");
                Ui.Select(f.Get<DataGridView>("dataGridView5"), 0, 1);
                // No work order is given because the rows come from the selected to-do lines; 3
                // produced and 1 scrap apply to each selected line.
                Ui.Fill(f, null, "3", "1");
                f.Press("EkleButon");
                Assert.Equal(new[] { "Veri Tabloya Eklendi.", "Veri Tabloya Eklendi." }, Ui.Messages);
                var made = db.Query("Mirotec Glass Factory", "SELECT IsEmri, UrunKodu, Uretim_Adedi, Fire_Adedi, Fire_Kodu, UretimM2, FireM2, Kullanici FROM vakum_Uretim ORDER BY IsEmri");
                // Area is pieces times the outer glass size in m². For MRT-1, 1000 × 500 mm is 0.5
                // m², so 3 produced gives 1.5 and 1 scrap gives 0.5. The fault code is stored as
                // the full combo text.
                Assert.Equal(new object[] { "IE-1", "MRT-1", 3, 1, "V01 - Kaçak : Vakum tutmadı", 1.5, 0.5, "vak" }, made.Rows[0].ItemArray);
                // For MRT-2, 2000 × 1000 mm is 2 m² per piece, so 3 produced gives 6.0 and 1 scrap
                // gives 2.0.
                Assert.Equal(new object[] { "IE-2", "MRT-2", 3, 1, "V01 - Kaçak : Vakum tutmadı", 6.0, 2.0, "vak" }, made.Rows[1].ItemArray);
                // vakum_Stok starts empty in Rows, so each work order gets a new stock row holding
                // only the produced count.
                Assert.Equal(new[] { "3", "3" }, db.Column("SELECT Adet FROM vakum_Stok ORDER BY IsEmri"));
                // PVB stock drops by the produced count alone: 10 − 3 = 7.
                Assert.Equal(new[] { "7", "7" }, db.Column("SELECT Adet FROM Pvb_Stok ORDER BY IsEmri"));
                // The vacuum to-do drops by produced plus scrap: 10 − (3 + 1) = 6.
                Assert.Equal(new[] { "6", "6" }, db.Column("SELECT Adet FROM Vakum_Yapilacaklar ORDER BY IsEmri"));
                var next = db.Query("Mirotec Glass Factory", "SELECT Oncelik, IsEmri, UrunKodu, Adet FROM Otoklav_Yapilacaklar ORDER BY IsEmri");
                // The autoclave to-do row takes over the to-do priority, here "2" for IE-2,
                // together with the produced count.
                Assert.Equal(new object[] { "2", "IE-2", "MRT-2", 3 }, next.Rows[1].ItemArray);
                Assert.Equal(2, db.Column("SELECT Monitor FROM Monitor WHERE Monitor LIKE 'Vakum (vak) - IE-%'").Length);
                Assert.Equal(2, db.Column("SELECT ID FROM LOGGER WHERE Aciklama LIKE 'Vakum_Uretime veri girişi yapıldı.%'").Length);
                Assert.Equal(2, f.Get<DataGridView>("dataGridView1").Rows.Count - 1);
                Assert.Equal("", f.Get<TextBox>("uretimadedi").Text);
                // Two rows again, the last refused: the first is saved and the screen still reset.
                db.Execute("Mirotec Glass Factory", "UPDATE Vakum_Yapilacaklar SET Adet = 1 WHERE IsEmri = N'IE-2'");
                Ui.Messages.Clear();
                Ui.Select(f.Get<DataGridView>("dataGridView5"), 1, 0);
                Ui.Fill(f, null, "2");
                f.Press("EkleButon");
                // The IE-1 line has 6 waiting and takes 2. The IE-2 line now has only 1 waiting,
                // so it is refused and the message reports that 1.
                Assert.Equal(new[] { "Veri Tabloya Eklendi.", "Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = 1" }, Ui.Messages);
                Assert.Equal("", f.Get<TextBox>("uretimadedi").Text);
                // The today list grows from two to three records, since only the IE-1 line was
                // saved.
                Assert.Equal(3, Ui.DataRows(f.Get<DataGridView>("dataGridView1")).Count());
                // Stock for IE-1 becomes 3 + 2 = 5, while IE-2 stays at 3.
                Assert.Equal(new object[] { 5, 3 }, Ui.DataRows(f.Get<DataGridView>("dataGridView4")).Select(r => r.Cells["Adet"].Value));
                // The to-do for IE-1 becomes 6 − 2 = 4, while the refused IE-2 line keeps its 1.
                Assert.Equal(new object[] { 4, 1 }, Ui.DataRows(f.Get<DataGridView>("dataGridView5")).Select(r => r.Cells["Adet"].Value));
                // Produced within the 4 waiting but produced plus scrap over it: refused, nothing written.
                Ui.Messages.Clear();
                Ui.Select(f.Get<DataGridView>("dataGridView5"), 0);
                Ui.Fill(f, null, "3", "2");
                f.Press("EkleButon");
                // 3 + 2 = 5 exceeds the 4 waiting on IE-1, so the entry is refused even though the
                // 3 produced alone would fit.
                Assert.Equal(new[] { "Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = 4" }, Ui.Messages);
                Assert.Equal(3, db.Column("SELECT ID FROM vakum_Uretim").Length);
                Assert.Equal(new[] { "4", "1" }, db.Column("SELECT Adet FROM Vakum_Yapilacaklar ORDER BY IsEmri"));
                // A scrap of a space counts as 0 at the to-do step too: saved, and the to-do row reduced.
                Ui.Messages.Clear();
                Ui.Select(f.Get<DataGridView>("dataGridView5"), 0);
                Ui.Fill(f, null, "2", " ");
                f.Press("EkleButon");
                Assert.Equal(new[] { "Veri Tabloya Eklendi." }, Ui.Messages);
                // IE-1 to-do becomes 4 − 2 = 2.
                Assert.Equal(new[] { "2", "1" }, db.Column("SELECT Adet FROM Vakum_Yapilacaklar ORDER BY IsEmri"));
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
                Ui.Fill(f, "IE-1", "2");
                f.Press("EkleButon");
                // The second entry on the same work order adds to the existing rows rather than
                // creating new ones, as the single stock and autoclave rows below show.
                Ui.Fill(f, "IE-1", "3", "1");
                f.Press("EkleButon");
                Assert.Equal(new[] { "Veri Tabloya Eklendi.", "Veri Tabloya Eklendi." }, Ui.Messages);
                Assert.Equal(new[] { "2", "3" }, db.Column("SELECT Uretim_Adedi FROM vakum_Uretim ORDER BY ID"));
                // With no scrap entered, the monitor line ends with an empty scrap count.
                Assert.Equal("Vakum (vak) - IE-1 / MRT-1 / Üretim ad. : 2 / Fire ad. : ", db.Column("SELECT Monitor FROM Monitor ORDER BY ID")[0]);
                Assert.Equal(new[] { "5" }, db.Column("SELECT Adet FROM vakum_Stok"));
                Assert.Equal(new[] { "5", "10" }, db.Column("SELECT Adet FROM Pvb_Stok ORDER BY IsEmri"));
                // The to-do is reduced by both entries, counting scrap: 10 − (2 + 3 + 1) = 4. PVB
                // stock, by contrast, drops only by the produced 2 + 3.
                Assert.Equal(new[] { "4", "10" }, db.Column("SELECT Adet FROM Vakum_Yapilacaklar ORDER BY IsEmri"));
                Assert.Equal(new[] { "5" }, db.Column("SELECT Adet FROM Otoklav_Yapilacaklar"));
                Assert.Equal(2, f.Get<DataGridView>("dataGridView1").Rows.Count - 1);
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
                // An unknown work order (IE) gets the same blank-field message as an empty input.
                Ui.Fill(f, "IE", "2");
                f.Press("EkleButon");
                Ui.Fill(f, "IE-1", "2", "1");
                // A scrap count without a fault code counts as a blank field.
                f.Get<ComboBox>("firekodu").Text = "";
                f.Press("EkleButon");
                // 11 exceeds the 10 waiting on IE-1.
                Ui.Fill(f, "IE-1", "11");
                f.Press("EkleButon");
                // 6 + 5 = 11 also exceeds the 10 waiting, once scrap is counted.
                Ui.Fill(f, "IE-1", "6", "5");
                f.Press("EkleButon");
                Assert.Equal(new[] { "Lütfen tabloya girilmesi gereken verileri boş bırakmayınız.", "Lütfen tabloya girilmesi gereken verileri boş bırakmayınız.",
                    "Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = 10", "Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = 10" }, Ui.Messages);
                Assert.Empty(db.Column("SELECT ID FROM vakum_Uretim"));
                Assert.Empty(db.Column("SELECT ID FROM Otoklav_Yapilacaklar"));
                Assert.Equal(new[] { "10", "10" }, db.Column("SELECT Adet FROM Pvb_Stok"));
            });
        }

        [Fact]
        public void UpdateOfSelectedRecordsByAnAdminAndByAnOperatorWithPermission()
        {
            using var db = StandIn.Start(Produced);
            Ui.Run(() =>
            {
                var f = OpenAsAdmin();
                f.Get<RadioButton>("elilegiris").Checked = true;
                // Grid row 0 is the later IE-1 record (ID 2, 3 produced), so only the middle value
                // changes below.
                Ui.Select(f.Get<DataGridView>("dataGridView1"), 0);
                Ui.Fill(f, "IE-1", "6");
                f.Press("button2");
                Assert.Equal(new[] { "Updated with Admin Login" }, Ui.Messages);
                // The first record keeps 5, the selected one becomes 6, and yesterday's record
                // keeps 4.
                Assert.Equal(new[] { "5", "6", "4" }, db.Column("SELECT Uretim_Adedi FROM vakum_Uretim ORDER BY ID"));
                AnaForm.activeadmin = false;
                Ui.Messages.Clear();
                // Queues 9876 as the supervisor password to answer the authorisation prompt shown
                // to an operator.
                Ui.Permit("9876");
                Ui.Select(f.Get<DataGridView>("dataGridView1"), 0, 1);
                Ui.Fill(f, "IE-1", "7");
                f.Press("button2");
                // Each selected row is updated separately and reports its own message, so two rows
                // give two messages.
                Assert.Equal(new[] { "Updated with Admin Authentication", "Updated with Admin Authentication" }, Ui.Messages);
                Assert.Equal(new[] { "7", "7", "4" }, db.Column("SELECT Uretim_Adedi FROM vakum_Uretim ORDER BY ID"));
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
                // The wrong supervisor password cancels the delete for every selected row.
                Ui.Permit("1111");
                Ui.Select(grid, 0, 1);
                f.Press("button3");
                Assert.Equal(new[] { "Yetkili Kullanıcı Adı veya Şifre Yanlış!" }, Ui.Messages);
                Assert.Equal(3, db.Column("SELECT ID FROM vakum_Uretim").Length);
                Ui.Messages.Clear();
                Ui.Permit("9876");
                Ui.Select(grid, 0);
                f.Press("button3");
                Assert.Equal(new[] { "Deleted with Admin Authentication" }, Ui.Messages);
                // Deleting the 3-piece record lowers both vacuum stock and the autoclave to-do: 20
                // − 3 = 17.
                Assert.Equal(new[] { "17" }, db.Column("SELECT Adet FROM vakum_Stok"));
                Assert.Equal(new[] { "17" }, db.Column("SELECT Adet FROM Otoklav_Yapilacaklar"));
                AnaForm.activeadmin = true;
                Ui.Messages.Clear();
                Ui.Select(grid, 0);
                f.Press("button3");
                Assert.Equal(new[] { "Deleted with Admin Login" }, Ui.Messages);
                // The admin then deletes the remaining 5-piece record of today, giving 17 − 5 =
                // 12. Only yesterday's record is left in the table.
                Assert.Equal(new[] { "4" }, db.Column("SELECT Uretim_Adedi FROM vakum_Uretim"));
                Assert.Equal(new[] { "12" }, db.Column("SELECT Adet FROM vakum_Stok"));
                Assert.Equal(new[] { "12" }, db.Column("SELECT Adet FROM Otoklav_Yapilacaklar"));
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
                f.Press("radioButton2");
                // radioButton2 lists yesterday's records, and radioButton1 returns to today's.
                Assert.Equal(new object[] { "IE-2" }, Ui.DataRows(grid).Select(r => r.Cells["IsEmri"].Value));
                f.Press("radioButton1");
                Assert.Equal(2, grid.Rows.Count - 1);
                // Row 0 is the today record that has one scrap piece.
                Assert.Equal(System.Drawing.Color.Red, grid.Rows[0].DefaultCellStyle.BackColor);
                // The added to-do row has the priority text Özel and no product or user.
                db.Execute("Mirotec Glass Factory", "INSERT INTO Vakum_Yapilacaklar (Oncelik, IsEmri, Adet) VALUES (N'Özel', N'IE-3', 5)");
                f.Show<TabPage>("tabPage4");
                f.Press("button11");
                var todo = f.Get<DataGridView>("dataGridView5");
                Assert.Equal(new object[] { "IE-1", "IE-2", "IE-3" }, Ui.DataRows(todo).Select(r => r.Cells["IsEmri"].Value));
                // Row 2 carries priority Özel and is coloured red, while row 1 with priority 2 is
                // yellow.
                Assert.Equal(System.Drawing.Color.Red, todo.Rows[2].DefaultCellStyle.BackColor);
                Assert.Equal(System.Drawing.Color.Yellow, todo.Rows[1].DefaultCellStyle.BackColor);
                f.Show<TabPage>("tabPage1");
                // button13 toggles the refresh timer on and off.
                var timer = Ui.UpdateTimer(f);
                f.Press("button13");
                Assert.True(timer.Enabled);
                db.Execute("Mirotec Glass Factory", "DELETE FROM Vakum_Yapilacaklar WHERE IsEmri = 'IE-1'");
                // A tick reloads the to-do grid, which drops the IE-1 row deleted directly in the
                // database.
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
                Ui.PressEveryHelpButton(f);
                // Every help button shows a message, eight in all, but only seven also open a help
                // viewer.
                Assert.Equal(8, Ui.Messages.Count);
                Assert.StartsWith("'İş Emirleri' sekmesindeki", Ui.Messages[0]);
                Assert.Equal(7, Application.OpenForms.OfType<HelpViewerForm>().Count());
                // WmpCode holds 7 after the buttons have been pressed in turn.
                Assert.Equal("7", AnaForm.WmpCode);
            });
        }
    }
}
