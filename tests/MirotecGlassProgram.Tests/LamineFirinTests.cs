/*
 * Drives the LamineFirin station form against a seeded database. It checks the login panels, the
 * entry modes, load saves with their stock and queue changes, refusals, approved updates and
 * deletes, list reloads and help buttons. Each test seeds with StandIn.Start, works inside Ui.Run,
 * logs in with Open and types a load with Fill before it presses EkleButon. A save moves counts
 * across the load, oven stock, to-do, PVB queue, Rodaj and Serigrafi stock tables at once, so the
 * assertions read these tables together. Ui.Messages records message boxes in order. The static
 * AnaForm.activeadmin and LamineFirin.kullanici hold the login state.
 */
using System.Linq;
using System.Windows.Forms;
using VeltaFen._2_MirotecGlassProgram.Forms;
using Xunit;

namespace MirotecGlassProgram.Tests
{
    public class LamineFirinTests
    {
        /// <summary>
        /// Seed without any loads. It holds operator ali and admin sef, and two products: PR1 at
        /// 1000 × 2000 mm (2 m²) and PR2 at 500 × 1000 mm (0.5 m²). IE1 is seeded without Serigrafi
        /// and IE2 with it, each with a to-do row of 10. It also has Rodaj stock for IE1 and for
        /// two IE2 sides, Serigrafi stock for IE2, and one fire code enabled for LFirin.
        /// </summary>
        private const string Rows = @"USE [User]
GO
INSERT INTO UserLogInfo (UserName,UserPassword,yetki,bolum) VALUES (N'ali',N'1',N'kullanici',N'LFirin'),(N'sef',N'9',N'admin',N'Yönetim')
GO
USE [Mirotec Glass Factory]
GO
INSERT INTO CamOzellikleri (CamKodu,DisCam_En,DisCam_Boy) VALUES (N'PR1',1000,2000),(N'PR2',500,1000)
INSERT INTO IsEmri (IsEmri,UrunKodu,Siparis_Adedi,Serigrafi) VALUES (N'IE1',N'PR1',20,N'Yok'),(N'IE2',N'PR1',20,N'Var')
INSERT INTO LFirin_Yapilacaklar (Oncelik,IsEmri,Adet,CamTarafi) VALUES (N'1',N'IE1',10,N'Takım'),(N'2',N'IE2',10,N'Takım')
INSERT INTO Rodaj_Stok (IsEmri,CamTarafi,Adet) VALUES (N'IE1',N'Büyük Cam (Dış)',10),(N'IE2',N'Büyük Cam (Dış)',10),(N'IE2',N'Küçük Cam (İç)',10)
INSERT INTO Serigrafi_Stok (IsEmri,Adet) VALUES (N'IE2',10)
INSERT INTO HataKodlari (HataKodu,HataAdi,HataAciklama,LFirin) VALUES (N'L01',N'Kabarcık',N'Hava',1)";

        // Two loads of IE1 made today, with the oven stock and the PVB queue they left.
        private const string Loads = Rows + @"
INSERT INTO LFirin_Uretim (Kullanici,Tarih,Vardiya,VagonNO,IsEmri,Sol,Orta,Sag,Saat,Durum,Uretim_Adedi,Fire_Adedi) VALUES
    (N'ali',GETDATE(),N'Gündüz Vardiyası',N'V1',N'IE1',N'a',N'b',N'c',N'08:00',N'',2,0),(N'ali',GETDATE(),N'Gündüz Vardiyası',N'V2',N'IE1',N'a',N'b',N'c',N'09:00',N'',3,1)
INSERT INTO LFirin_Stok (IsEmri,Adet) VALUES (N'IE1',9)
INSERT INTO Pvb_Yapilacaklar (IsEmri,Adet) VALUES (N'IE1',9)";

        /// <summary>
        /// Logs in through Ui.LogIn with either the operator or the supervisor box names. For the
        /// supervisor it also passes loginprofile, the button that switches to the supervisor
        /// panel.
        /// </summary>
        private static LamineFirin Open(string user, string password, bool admin = false) =>
            Ui.LogIn<LamineFirin>("lamineFirinButton", admin ? "AdminNameBox" : "UserNameBox", admin ? "AdminPasswordBox" : "UserPasswordBox", admin ? "loginyetkili" : "loginuser", user, password, admin ? "loginprofile" : null);

        /// <summary>
        /// Fills each required load field with fixed values: wagon V7, sol, orta and sag set to s,
        /// o and g, and time 12:30. The caller supplies the shift and the made count. The fire
        /// boxes are left untouched.
        /// </summary>
        private static void Fill(Form f, string shift, string count)
        {
            f.Get<TextBox>("vagon").Text = "V7";
            f.Get<ComboBox>("comboBox1").Text = shift;
            f.Get<TextBox>("sol").Text = "s";
            f.Get<TextBox>("orta").Text = "o";
            f.Get<TextBox>("sag").Text = "g";
            f.Get<MaskedTextBox>("saat").Text = "12:30";
            f.Get<TextBox>("uretimadedi").Text = count;
        }

        [Fact]
        public void TheProfileButtonsSwitchBetweenTheOperatorAndTheSupervisorLogin()
        {
            Ui.Run(() =>
            {
                var f = Ui.OpenStation<LamineFirin>("lamineFirinButton");
                // loginprofile shows the supervisor controls and hides the operator ones;
                // loginprofiley switches back.
                f.Press("loginprofile");
                Assert.True(f.Get<Button>("loginyetkili").Visible && f.Get<TextBox>("AdminNameBox").Visible);
                Assert.False(f.Get<Button>("loginuser").Visible || f.Get<TextBox>("UserNameBox").Visible);
                f.Press("loginprofiley");
                Assert.True(f.Get<Button>("loginuser").Visible && f.Get<TextBox>("UserPasswordBox").Visible);
                Assert.False(f.Get<Button>("loginyetkili").Visible);
            });
        }

        [Fact]
        public void OperatorLogsInAfterAWrongPasswordAndSeesTheListsAndPickers()
        {
            // Adds an IE1 stock row so the stock grid has a row to check after login.
            using var db = StandIn.Start(Rows + "\nINSERT INTO LFirin_Stok (IsEmri,Adet) VALUES (N'IE1',4)");
            Ui.Run(() =>
            {
                AnaForm.activeadmin = true; // left by a supervisor's earlier session
                var f = Open("ali", "yanlis");
                Assert.Equal(new[] { "Kullanıcı Adı veya Şifre Yanlış!" }, Ui.Messages);
                // A wrong password keeps the login panel visible and production disabled, and it
                // clears only the password box.
                Assert.True(f.Get<Panel>("LoginScreen").Visible);
                Assert.False(f.Get<GroupBox>("UretimBox").Enabled);
                Assert.Equal("", f.Get<TextBox>("UserPasswordBox").Text);
                f.Get<TextBox>("UserNameBox").Text = "ali";
                f.Get<TextBox>("UserPasswordBox").Text = "1";
                f.Press("loginuser");
                Assert.False(f.Get<Panel>("LoginScreen").Visible);
                Assert.True(f.Get<GroupBox>("UretimBox").Enabled && f.Get<GroupBox>("IletisimPanel").Enabled);
                // The operator login clears the admin flag that was set above.
                Assert.False(AnaForm.activeadmin);
                Assert.Equal("IE1", f.Get<DataGridView>("dataGridView4").Rows[0].Cells["IsEmri"].Value);
                Assert.Equal(new object[] { "L01 - Kabarcık : Hava" }, f.Get<ComboBox>("firekodu").Items.Cast<object>());
                Assert.Equal(new object[] { "PR1", "PR2" }, f.Get<ComboBox>("comboBox2").Items.Cast<object>());
                // The static LamineFirin.kullanici is set to the logged-in name.
                Assert.Equal("ali", LamineFirin.kullanici);
                Assert.Contains(db.Column("SELECT Aciklama FROM LOGGER"), a => a.Contains("Lamine Fırın prosesine giriş yapıldı"));
            });
        }

        [Fact]
        public void SupervisorLogsInAfterAWrongPasswordAndBecomesTheActiveAdmin()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                // ali is seeded with yetki kullanici, so his correct password is refused on the
                // supervisor panel and both supervisor boxes are cleared.
                var f = Open("ali", "1", admin: true);
                Assert.Equal(new[] { "Kullanıcı Adı veya Şifre Yanlış!" }, Ui.Messages);
                Assert.Equal("", f.Get<TextBox>("AdminNameBox").Text + f.Get<TextBox>("AdminPasswordBox").Text);
                Assert.False(AnaForm.activeadmin);
                f.Get<TextBox>("AdminNameBox").Text = "sef";
                f.Get<TextBox>("AdminPasswordBox").Text = "9";
                f.Press("loginyetkili");
                // Only the supervisor login sets the static admin flag and enables radioButton3.
                Assert.True(AnaForm.activeadmin);
                Assert.False(f.Get<Panel>("LoginScreen").Visible);
                Assert.True(f.Get<RadioButton>("radioButton3").Enabled && f.Get<GroupBox>("UretimBox").Enabled);
                Assert.Equal(2, f.Get<ComboBox>("comboBox2").Items.Count);
            });
        }

        [Fact]
        public void EntryModeOpensTheTypedOrderBoxTheUpdateButtonAndTheProductCodeSwitch()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Open("ali", "1");
                // Before a mode is picked, the typed order box and the update button are disabled
                // and the product-code switch is hidden.
                Assert.False(f.Get<TextBox>("isemri").Enabled || f.Get<Button>("button2").Enabled || f.Get<CheckBox>("checkBox1").Visible);
                f.Get<RadioButton>("elilegiris").Checked = true;
                Assert.True(f.Get<TextBox>("isemri").Enabled && f.Get<Button>("button2").Enabled && f.Get<CheckBox>("checkBox1").Visible);
                // checkBox1 relabels the order box as Ürün Kodu and unchecking it restores İş
                // Emri.
                f.Get<CheckBox>("checkBox1").Checked = true;
                Assert.Equal("Ürün Kodu", f.Get<Label>("label1").Text);
                f.Get<CheckBox>("checkBox1").Checked = false;
                Assert.Equal("İş Emri", f.Get<Label>("label1").Text);
                // Switching to otomatik disables the typed box and hides the switch again.
                f.Get<RadioButton>("otomatik").Checked = true;
                Assert.False(f.Get<TextBox>("isemri").Enabled || f.Get<CheckBox>("checkBox1").Visible);
            });
        }

        [Fact]
        public void AutomaticEntryRecordsALoadForEverySelectedToDoRowAndMovesTheCounts()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Open("ali", "1");
                // button13 on the second tab loads the to-do grid, which the selection below
                // needs.
                f.Get<TabControl>("tabControl1").SelectedIndex = 1;
                f.Press("button13");
                // Selects IE1 and IE2; one load is recorded for each.
                Ui.Select(f.Get<DataGridView>("dataGridView5"), 0, 1);
                Fill(f, "Gündüz Vardiyası", "3");
                f.Press("EkleButon");
                Assert.Equal(new[] { "Veri Tabloya Eklendi.", "Veri Tabloya Eklendi." }, Ui.Messages);
                // Both orders are PR1, so UretimM2 = 3 × 1000 mm × 2000 mm = 6 m² for each.
                Assert.Equal(new[] { "IE1|V7|s|o|g|12:30|3|6", "IE2|V7|s|o|g|12:30|3|6" }, db.Column("SELECT IsEmri,VagonNO,Sol,Orta,Sag,Saat,Uretim_Adedi,UretimM2 FROM LFirin_Uretim ORDER BY IsEmri"));
                // Each order gets a new oven stock row of 3, and its to-do row drops 10 - 3 = 7.
                Assert.Equal(new[] { "IE1|3", "IE2|3" }, db.Column("SELECT IsEmri,Adet FROM LFirin_Stok ORDER BY IsEmri"));
                Assert.Equal(new[] { "IE1|7", "IE2|7" }, db.Column("SELECT IsEmri,Adet FROM LFirin_Yapilacaklar ORDER BY IsEmri"));
                // The PVB queue gets the made count and copies the Oncelik of the to-do row.
                Assert.Equal(new[] { "IE1|3|1", "IE2|3|2" }, db.Column("SELECT IsEmri,Adet,Oncelik FROM Pvb_Yapilacaklar ORDER BY IsEmri"));
                // Rodaj stock drops by 3 for IE1's row and for one of IE2's two rows; the other
                // IE2 row stays at 10.
                Assert.Equal(new[] { "IE1|7", "IE2|7", "IE2|10" }, db.Column("SELECT IsEmri,Adet FROM Rodaj_Stok ORDER BY IsEmri,Adet"));
                // IE2 is seeded with Serigrafi Var, so its Serigrafi stock drops 10 - 3 = 7.
                Assert.Equal(new[] { "7" }, db.Column("SELECT Adet FROM Serigrafi_Stok"));
                Assert.Equal(2, db.Query("Mirotec Glass Factory", "SELECT * FROM Monitor").Rows.Count);
                Assert.Equal(2, f.Get<DataGridView>("dataGridView1").Rows.Count - 1);
                // After a save the made count resets to 1 and the sol box is cleared.
                Assert.Equal("1", f.Get<TextBox>("uretimadedi").Text);
                Assert.Equal("", f.Get<TextBox>("sol").Text);
                // Two rows again, the last refused: the first is saved and the screen still reset.
                db.Execute("Mirotec Glass Factory", "UPDATE LFirin_Yapilacaklar SET Adet = 1 WHERE IsEmri = N'IE2'");
                Ui.Messages.Clear();
                // IE1 is saved, leaving 7 - 2 = 5 to do and 3 + 2 = 5 in stock. IE2 is refused
                // because 2 > 1.
                Ui.Select(f.Get<DataGridView>("dataGridView5"), 1, 0);
                Fill(f, "Gündüz Vardiyası", "2");
                f.Press("EkleButon");
                Assert.Equal(new[] { "Veri Tabloya Eklendi.", "Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = 1" }, Ui.Messages);
                // The screen is reset even though the last row was refused: the made count is back
                // to 1 and the grids are reloaded.
                Assert.Equal("1", f.Get<TextBox>("uretimadedi").Text);
                Assert.Equal(3, Ui.DataRows(f.Get<DataGridView>("dataGridView1")).Count());
                Assert.Equal(new object[] { 5, 3 }, Ui.DataRows(f.Get<DataGridView>("dataGridView4")).Select(r => r.Cells["Adet"].Value));
                Assert.Equal(new object[] { 5, 1 }, Ui.DataRows(f.Get<DataGridView>("dataGridView5")).Select(r => r.Cells["Adet"].Value));
                // Made within the 5 waiting but made plus scrap over it: refused, nothing written.
                Ui.Messages.Clear();
                Ui.Select(f.Get<DataGridView>("dataGridView5"), 0);
                // 4 made fits the 5 left, but 4 + 2 scrap = 6 exceeds it, because the to-do check
                // counts made plus scrap.
                Fill(f, "Gündüz Vardiyası", "4");
                f.Get<TextBox>("fireadedi").Text = "2";
                f.Get<ComboBox>("firekodu").Text = "L01 - Kabarcık : Hava";
                f.Press("EkleButon");
                Assert.Equal(new[] { "Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = 5" }, Ui.Messages);
                // Still only the three loads saved so far, and the to-do amounts are unchanged.
                Assert.Equal(3, db.Column("SELECT ID FROM LFirin_Uretim").Length);
                Assert.Equal(new[] { "IE1|5", "IE2|1" }, db.Column("SELECT IsEmri,Adet FROM LFirin_Yapilacaklar ORDER BY IsEmri"));
                // A scrap of a space counts as 0 at the to-do step too: saved, and the to-do row reduced.
                Ui.Messages.Clear();
                Ui.Select(f.Get<DataGridView>("dataGridView5"), 0);
                Fill(f, "Gündüz Vardiyası", "2");
                // A space as scrap is read as 0, so 2 made leaves 5 - 2 = 3.
                f.Get<TextBox>("fireadedi").Text = " ";
                f.Press("EkleButon");
                Assert.Equal(new[] { "Veri Tabloya Eklendi." }, Ui.Messages);
                Assert.Equal(new[] { "IE1|3", "IE2|1" }, db.Column("SELECT IsEmri,Adet FROM LFirin_Yapilacaklar ORDER BY IsEmri"));
            });
        }

        [Fact]
        public void TypedEntryRecordsTwoLoadsOneAfterTheOtherAndRefusesAMissingWagon()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Open("ali", "1");
                f.Get<RadioButton>("elilegiris").Checked = true;
                f.Get<TextBox>("isemri").Text = "IE1";
                Fill(f, "Gündüz Vardiyası", "2");
                // Clearing the wagon after Fill makes the required-field check fail.
                f.Get<TextBox>("vagon").Text = "";
                f.Press("EkleButon");
                Assert.Equal(new[] { "Lütfen tabloya girilmesi gereken verileri boş bırakmayınız." }, Ui.Messages);
                Assert.Equal(0, db.Query("Mirotec Glass Factory", "SELECT * FROM LFirin_Uretim").Rows.Count);
                // Fill sets the wagon again for the two saves that follow.
                Fill(f, "Gündüz Vardiyası", "2");
                f.Get<TextBox>("fireadedi").Text = "1";
                f.Get<ComboBox>("firekodu").Text = "L01 - Kabarcık : Hava";
                f.Press("EkleButon");
                Fill(f, "Gece Vardiyası", "4");
                f.Press("EkleButon");
                // FireM2 uses the same area: 1 scrap × 2 m² = 2. The day load is 2 × 2 = 4 m². The
                // night load is 4 × 2 = 8 m², with 0 scrap and an empty code.
                Assert.Equal(new[] { "Gündüz Vardiyası|2|1|L01 - Kabarcık : Hava|4|2", "Gece Vardiyası|4|0||8|0" }, db.Column("SELECT Vardiya,Uretim_Adedi,Fire_Adedi,Fire_Kodu,UretimM2,FireM2 FROM LFirin_Uretim ORDER BY ID"));
                // Oven stock and the PVB queue add the made counts only, 2 + 4 = 6. The to-do
                // subtracts made plus scrap: 10 - (2 + 1) - 4 = 3.
                Assert.Equal(new[] { "6" }, db.Column("SELECT Adet FROM LFirin_Stok WHERE IsEmri='IE1'"));
                Assert.Equal(new[] { "3" }, db.Column("SELECT Adet FROM LFirin_Yapilacaklar WHERE IsEmri='IE1'"));
                Assert.Equal(new[] { "6" }, db.Column("SELECT Adet FROM Pvb_Yapilacaklar WHERE IsEmri='IE1'"));
                var grid = f.Get<DataGridView>("dataGridView1");
                // The load with scrap sits at index 1, so the load saved first is shown second.
                Assert.Equal(System.Drawing.Color.Red, grid.Rows[1].DefaultCellStyle.BackColor);
                // A work order longer than ten characters is added to its existing stock row.
                db.Execute("Mirotec Glass Factory", "INSERT INTO LFirin_Stok (IsEmri,Adet) VALUES (N'IE-2026-00001',5)");
                f.Get<TextBox>("isemri").Text = "IE-2026-00001";
                Fill(f, "Gece Vardiyası", "4");
                f.Press("EkleButon");
                // The existing 5 plus 4 made gives 9 in the existing row.
                Assert.Equal(new[] { "9" }, db.Column("SELECT Adet FROM LFirin_Stok WHERE IsEmri='IE-2026-00001'"));
            });
        }

        [Fact]
        public void ProductCodeEntryRecordsTheCodeAsTheOrderWithItsArea()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Open("ali", "1");
                f.Get<RadioButton>("elilegiris").Checked = true;
                // With checkBox1 on, PR2 is stored as both IsEmri and UrunKodu, and its area gives
                // 4 × 500 mm × 1000 mm = 2 m².
                f.Get<CheckBox>("checkBox1").Checked = true;
                f.Get<TextBox>("isemri").Text = "PR2";
                Fill(f, "Gece Vardiyası", "4");
                f.Press("EkleButon");
                Assert.Equal(new[] { "Veri Tabloya Eklendi." }, Ui.Messages);
                Assert.Equal(new[] { "PR2|PR2|Gece Vardiyası|4|2" }, db.Column("SELECT IsEmri,UrunKodu,Vardiya,Uretim_Adedi,UretimM2 FROM LFirin_Uretim"));
                // The oven stock row is keyed by the product code.
                Assert.Equal(new[] { "PR2|4" }, db.Column("SELECT IsEmri,Adet FROM LFirin_Stok"));
            });
        }

        [Fact]
        public void MoreThanTheToDoCountIsRefusedWithItsMessageAndNothingIsWritten()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Open("ali", "1");
                f.Get<RadioButton>("elilegiris").Checked = true;
                f.Get<TextBox>("isemri").Text = "IE2";
                // 11 exceeds the 10 left for IE2. The next entry, 6 + 5 scrap = 11, is refused
                // too.
                Fill(f, "Gündüz Vardiyası", "11");
                f.Press("EkleButon");
                Fill(f, "Gündüz Vardiyası", "6");
                f.Get<TextBox>("fireadedi").Text = "5";
                f.Get<ComboBox>("firekodu").Text = "L01 - Kabarcık : Hava";
                f.Press("EkleButon");
                Assert.Equal(new[] { "Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = 10", "Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = 10" }, Ui.Messages);
                // Neither refusal wrote a load or stock row, and the to-do stays at 10.
                Assert.Empty(db.Column("SELECT * FROM LFirin_Uretim").Concat(db.Column("SELECT * FROM LFirin_Stok")));
                Assert.Equal(new[] { "10" }, db.Column("SELECT Adet FROM LFirin_Yapilacaklar WHERE IsEmri='IE2'"));
            });
        }

        [Fact]
        public void MoreThanTheOrderSoFarIsWarnedAndLoggedButTheLoadIsSaved()
        {
            // An earlier load of 21 for IE1 already exceeds its order of 20.
            using var db = StandIn.Start(Rows + "\nINSERT INTO LFirin_Uretim (IsEmri,Uretim_Adedi) VALUES (N'IE1',21)");
            Ui.Run(() =>
            {
                var f = Open("ali", "1");
                f.Get<RadioButton>("elilegiris").Checked = true;
                f.Get<TextBox>("isemri").Text = "IE1";
                Fill(f, "Gündüz Vardiyası", "1");
                f.Press("EkleButon");
                // The warning comes first and the save still follows. The logged total is 21, the
                // sum before this load of 1.
                Assert.StartsWith("Toplamda üretilmesi gerekenden fazla üretim yapıldı.", Ui.Messages[0]);
                Assert.Equal("Veri Tabloya Eklendi.", Ui.Messages[1]);
                Assert.Contains(db.Column("SELECT Aciklama FROM LOGGER"), a => a.Contains("Toplamda üretilen adet = 21"));
                Assert.Equal(2, db.Query("Mirotec Glass Factory", "SELECT * FROM LFirin_Uretim").Rows.Count);
            });
        }

        [Fact]
        public void NoShiftChosenGetsItsMessageAndNoLoad()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Open("ali", "1");
                f.Get<RadioButton>("elilegiris").Checked = true;
                f.Get<TextBox>("isemri").Text = "IE1";
                // A shift text of Vardiya counts as no shift chosen.
                Fill(f, "Vardiya", "1");
                f.Press("EkleButon");
                Assert.Equal("Lütfen vardiya seçimi yapınız.", Ui.Messages.First());
                Assert.Empty(db.Column("SELECT * FROM LFirin_Uretim"));
                Assert.Empty(db.Column("SELECT * FROM LFirin_Stok"));
                // Nothing downstream moves: Rodaj stock for IE1 stays at 10.
                Assert.Equal(new[] { "10" }, db.Column("SELECT Adet FROM Rodaj_Stok WHERE IsEmri = N'IE1'"));
            });
        }

        [Fact]
        public void AnOperatorUpdatesTheSelectedLoadsAfterASupervisorsApproval()
        {
            using var db = StandIn.Start(Loads);
            Ui.Run(() =>
            {
                var f = Open("ali", "1");
                f.Get<RadioButton>("elilegiris").Checked = true;
                f.Get<TextBox>("isemri").Text = "IE1";
                Fill(f, "Gece Vardiyası", "4");
                // Both of today's loads are selected, and the supervisor password 9 approves the
                // update.
                Ui.Select(f.Get<DataGridView>("dataGridView1"), 0, 1);
                Ui.Permit("9");
                f.Press("button2");
                // Each selected load takes the shift, wagon and count typed on screen, and gets a
                // Guncellenme_Tarihi.
                Assert.Equal(new[] { "Gece Vardiyası|V7|4", "Gece Vardiyası|V7|4" }, db.Column("SELECT Vardiya,VagonNO,Uretim_Adedi FROM LFirin_Uretim WHERE Guncellenme_Tarihi IS NOT NULL"));
                // The oven stock row reads 4 after the update.
                Assert.Equal(new[] { "4" }, db.Column("SELECT Adet FROM LFirin_Stok"));
                // The grid is reloaded with the new count.
                Assert.Equal("4", f.Get<DataGridView>("dataGridView1").Rows[0].Cells["Uretim_Adedi"].Value.ToString());
            });
        }

        [Fact]
        public void UpdateAndDeleteWithoutApprovalChangeNothing()
        {
            using var db = StandIn.Start(Loads);
            Ui.Run(() =>
            {
                var f = Open("ali", "1");
                f.Get<RadioButton>("elilegiris").Checked = true;
                Fill(f, "Gece Vardiyası", "4");
                Ui.Select(f.Get<DataGridView>("dataGridView1"), 0);
                // Password 0 is refused for the update.
                Ui.Permit("0");
                f.Press("button2");
                // Ui.Answer closes the approval form without an answer for the delete, which shows
                // no message.
                Ui.Answer<PermissionForm>(p => p.Close());
                f.Press("button3");
                // Single proves the wrong-password message was the only one shown.
                Assert.Equal("Yetkili Kullanıcı Adı veya Şifre Yanlış!", Ui.Messages.Single());
                Assert.Equal(new[] { "2", "3" }, db.Column("SELECT Uretim_Adedi FROM LFirin_Uretim ORDER BY ID"));
            });
        }

        [Fact]
        public void TheSupervisorDeletesTheSelectedLoadsAndTheirStockAndPvbCounts()
        {
            using var db = StandIn.Start(Loads);
            Ui.Run(() =>
            {
                // A supervisor login deletes without approval and shows one message per load.
                var f = Open("sef", "9", admin: true);
                Ui.Select(f.Get<DataGridView>("dataGridView1"), 0, 1);
                f.Press("button3");
                Assert.Equal(new[] { "Deleted with Admin Login", "Deleted with Admin Login" }, Ui.Messages);
                Assert.Empty(db.Column("SELECT * FROM LFirin_Uretim"));
                // Deleting the loads of 2 and 3 takes 9 - 5 = 4 off both the oven stock and the
                // PVB queue; the scrap of 1 is not taken back.
                Assert.Equal(new[] { "4|4" }, db.Column("SELECT s.Adet,p.Adet FROM LFirin_Stok s, Pvb_Yapilacaklar p"));
                // Only the placeholder row remains.
                Assert.Equal(1, f.Get<DataGridView>("dataGridView1").Rows.Count);
            });
        }

        [Fact]
        public void TheListsReloadByHandAndByTheAutoRefreshThatTheButtonToggles()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Open("ali", "1");
                // A load written after login appears only once radioButton1 reloads today's list,
                // and its scrap of 2 paints it red.
                db.Execute("Mirotec Glass Factory", "INSERT INTO LFirin_Uretim (IsEmri,Tarih,Uretim_Adedi,Fire_Adedi) VALUES (N'IE2',GETDATE(),1,2)");
                f.Press("radioButton1");
                var production = f.Get<DataGridView>("dataGridView1");
                Assert.Equal("IE2", production.Rows[0].Cells["IsEmri"].Value);
                Assert.Equal(System.Drawing.Color.Red, production.Rows[0].DefaultCellStyle.BackColor);
                f.Get<TabControl>("tabControl1").SelectedIndex = 1;
                f.Press("button13");
                var todo = f.Get<DataGridView>("dataGridView5");
                Assert.Equal(new object[] { "IE1", "IE2" }, todo.Rows.Cast<DataGridViewRow>().Take(2).Select(r => r.Cells["IsEmri"].Value));
                // IE1, the top to-do row, is painted orange.
                Assert.Equal(System.Drawing.Color.Orange, todo.Rows[0].DefaultCellStyle.BackColor);

                f.Get<TabControl>("tabControl1").SelectedIndex = 0;
                // Ui.UpdateTimer exposes the form's refresh timer; button16 starts and stops it.
                var timer = Ui.UpdateTimer(f);
                Assert.False(timer.Enabled);
                f.Press("button16");
                Assert.True(timer.Enabled);
                db.Execute("Mirotec Glass Factory", "INSERT INTO LFirin_Stok (IsEmri,Adet) VALUES (N'IE2',5) INSERT INTO LFirin_Yapilacaklar (Oncelik,IsEmri,Adet) VALUES (N'Acil',N'IE3',1)");
                // One tick reloads both lists, showing the new IE2 stock row and a third to-do row
                // for IE3.
                Ui.Tick(timer);
                Assert.Equal("IE2", f.Get<DataGridView>("dataGridView4").Rows[0].Cells["IsEmri"].Value);
                Assert.Equal(3, todo.Rows.Count - 1);
                f.Press("button16");
                Assert.False(timer.Enabled);
            });
        }

        [Fact]
        public void TheHelpButtonsShowTheirTextsAndOpenTheViewerOnTheirClip()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = Open("ali", "1");
                // Each pair names a help button and the clip code it must set in AnaForm.WmpCode.
                var clips = new[] { ("button23", "lfirin1"), ("button17", "2"), ("button18", "3"), ("button19", "4"), ("button21", "5"), ("button22", "6"), ("button11", "7") };
                foreach (var (button, clip) in clips)
                {
                    f.ShowAndPress(button);
                    Assert.Equal(clip, AnaForm.WmpCode);
                }
                f.ShowAndPress("button20");
                // Eight messages: one from each of the seven clip buttons plus the text from
                // button20, which mentions Stok Durumum and opens no viewer.
                Assert.Equal(8, Ui.Messages.Count);
                Assert.Contains("Stok Durumum", Ui.Messages.Last());
                Assert.Equal(7, Application.OpenForms.OfType<HelpViewerForm>().Count());
            });
        }
    }
}
