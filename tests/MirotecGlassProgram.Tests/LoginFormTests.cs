/*
 * Drives the PVB station form end to end, with one xunit fact per feature: login, list filters,
 * messaging, entry modes, adding, updating and deleting production records, the to-do auto
 * refresh, maintenance, staff notes, and the drawing and help buttons. Each fact seeds a database
 * through StandIn.Start from the Rows script, often extended by Made, Old or inline inserts, and
 * disposes it through using when the fact ends. Most facts log in as the supervisor through LogIn,
 * then fill and press controls by name and check the shown messages, the grids and the table rows
 * read back through db. Facts set the static fields on AnaForm, such as activeadmin and
 * button5sayac, before acting, because they are static and the expected results depend on their
 * values.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VeltaFen._2_MirotecGlassProgram.Forms;
using Xunit;

namespace MirotecGlassProgram.Tests
{
    /// The PVB station (class LoginForm), opened by AnaForm's PVB button; its jobs run after the
    /// supervisor login.
    public class LoginFormTests
    {
        /// <summary>
        /// Seed script shared by every fact, split into batches by GO and switching between the
        /// User, Yonerge and factory databases. It gives two logins: sef, with password 9876 and
        /// admin rights, and pvb, with password 1234 as a plain user. It also seeds one directive
        /// and one message dated today, and products MRT-1 (2000 × 1000) and MRT-2. Work orders
        /// IE-1 and IE-2 have 10 pieces each, queued at priorities 1 and 2 with 10 in LFirin_Stok.
        /// There is one error code flagged for Pvb and one not, and the same lot is inserted twice.
        /// The script ends inside the factory batch without a closing GO, so anything appended runs
        /// there first.
        /// </summary>
        private const string Rows = "USE [User]\nGO\nINSERT INTO UserLogInfo (UserName, UserPassword, yetki, bolum) VALUES (N'sef', N'9876', N'admin', N'Yönetim'), (N'pvb', N'1234', N'kullanici', N'Pvb')\nGO\n" +
            "USE [Yonerge]\nGO\nINSERT INTO Pvb_Yonerge (Tarih, Yonerge) VALUES (GETDATE(), N'PVB odası nemi kontrol edilecek.')\nGO\n" +
            "USE [Mirotec Glass Factory]\nGO\n" +
            "INSERT INTO Pvb_MesajIstekBildiri (Tarih, Bolum, Mesaj) VALUES (GETDATE(), N'Pvb-1', N'PVB rulosu bitiyor.')\n" +
            "INSERT INTO CamOzellikleri (CamKodu, CamTipi, DisCam_En, DisCam_Boy) VALUES (N'MRT-1', N'LAMİNE CAM', 2000, 1000), (N'MRT-2', N'Temperli Cam', 1000, 500)\n" +
            "INSERT INTO IsEmri (IsEmri, UrunKodu, Siparis_Adedi, CamTipi, Serigrafi) VALUES (N'IE-1', N'MRT-1', 10, N'LAMİNE CAM', N'Yok'), (N'IE-2', N'MRT-1', 10, N'LAMİNE CAM', N'Yok')\n" +
            "INSERT INTO Pvb_Yapilacaklar (Oncelik, IsEmri, UrunKodu, Adet) VALUES (N'1', N'IE-1', N'MRT-1', 10), (N'2', N'IE-2', N'MRT-1', 10)\n" +
            "INSERT INTO LFirin_Stok (IsEmri, UrunKodu, Adet) VALUES (N'IE-1', N'MRT-1', 10), (N'IE-2', N'MRT-1', 10)\n" +
            "INSERT INTO HataKodlari (HataKodu, HataAdi, HataAciklama, Pvb) VALUES (N'P01', N'PVB Kayması', N'Kenarda', 1), (N'K01', N'Ölçü', N'Kesim', 0)\n" +
            "INSERT INTO GKK_Pvb (LotNO) VALUES (N'LOT-1'), (N'LOT-1')\n";

        /// <summary>
        /// Logs in through the supervisor fields with the sef account; the default password is
        /// sef's from Rows, and a caller may pass another to reach the refusal path.
        /// </summary>
        private static LoginForm LogIn(string password = "9876") =>
            Ui.LogIn<LoginForm>("pvbButton", "AdminUserNameBox", "authorizedPasswordBox", "loginyetkili", "sef", password, "loginprofile");

        /// <summary>
        /// Sets the Text of each named control from arguments given as name, value pairs; with an
        /// odd count the last read of nameValue[i + 1] goes past the array and throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static void Fill(Control f, params string[] nameValue)
        {
            for (int i = 0; i < nameValue.Length; i += 2) f.Get<Control>(nameValue[i]).Text = nameValue[i + 1];
        }

        [Fact]
        public void LoginSetsSwitchAndTheSupervisorLoginFillsTheListsAndPickers()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                // The login panel starts on the operator fields; loginprofile and loginprofiley
                // switch between the operator and supervisor fields, each hiding the other.
                var f = Ui.OpenStation<LoginForm>("pvbButton");
                Assert.True(f.Get<TextBox>("userNameBox").Visible);
                Assert.False(f.Get<TextBox>("AdminUserNameBox").Visible);
                f.Press("loginprofile");
                Assert.True(f.Get<TextBox>("AdminUserNameBox").Visible);
                Assert.False(f.Get<TextBox>("userNameBox").Visible);
                f.Press("loginprofiley");
                Assert.True(f.Get<TextBox>("userNameBox").Visible);
                Assert.False(f.Get<TextBox>("AdminUserNameBox").Visible);
                f.Press("loginprofile");
                Fill(f, "AdminUserNameBox", "sef", "authorizedPasswordBox", "1111");
                // With the wrong supervisor password the refusal message shows, production stays
                // locked and activeadmin stays false; the right password then sets it, hides
                // LoginScreen and unlocks both boxes.
                f.Press("loginyetkili");
                Assert.Equal(new[] { "Kullanıcı Adı veya Şifre Yanlış!" }, Ui.Messages);
                Assert.False(f.Get<GroupBox>("UretimBox").Enabled);
                Assert.False(AnaForm.activeadmin);
                f.Get<TextBox>("authorizedPasswordBox").Text = "9876";
                f.Press("loginyetkili");
                Assert.True(AnaForm.activeadmin);
                Assert.False(f.Get<Panel>("LoginScreen").Visible);
                Assert.True(f.Get<GroupBox>("UretimBox").Enabled && f.Get<GroupBox>("DetayBox").Enabled);
                // The pickers fill from Rows: only the error code flagged for Pvb, the lot once
                // though it is seeded twice, both glass types and both product codes.
                Assert.Equal(new object[] { "P01 - PVB Kayması : Kenarda" }, f.Get<ComboBox>("firekodu").Items.Cast<object>());
                Assert.Equal(new object[] { "LOT-1" }, f.Get<ComboBox>("pvbpartino").Items.Cast<object>());
                Assert.Equal(2, f.Get<ComboBox>("duzlamine").Items.Count);
                Assert.Equal(new object[] { "MRT-1", "MRT-2" }, f.Get<ComboBox>("comboBox2").Items.Cast<object>());
                // Rows.Count - 1 leaves out the trailing new-row entry the grid is expected to end
                // with; one directive and one message dated today are seeded, so each grid shows
                // one.
                Assert.Equal(1, f.Get<DataGridView>("dataGridView3").Rows.Count - 1);
                Assert.Equal(1, f.Get<DataGridView>("dataGridView2").Rows.Count - 1);
                // Both attempts are logged under sef, the refused one included.
                Assert.Equal(new[] { "sef", "sef" }, db.Column("SELECT Kullanici FROM LOGGER"));
            });
        }

        [Fact]
        public void OperatorLoginRefusesAWrongPasswordThenUnlocksTheScreenWithoutSupervisorRights()
        {
            // Made adds today's production so the operator's four grids have rows to show.
            using var db = StandIn.Start(Rows + Made);
            Ui.Run(() =>
            {
                AnaForm.activeadmin = true; // a supervisor's session before
                var f = Ui.LogIn<LoginForm>("pvbButton", "userNameBox", "passwordBox", "loginuser", "pvb", "0000");
                Assert.Equal(new[] { "Kullanıcı Adı veya Şifre Yanlış!" }, Ui.Messages);
                Assert.True(f.Get<Panel>("LoginScreen").Visible);
                Fill(f, "userNameBox", "pvb", "passwordBox", "1234");
                f.Press("loginuser");
                // The operator login clears the activeadmin left set beforehand, and the
                // all-records filter radioButton3 stays disabled.
                Assert.False(AnaForm.activeadmin);
                Assert.False(f.Get<Panel>("LoginScreen").Visible || f.Get<RadioButton>("radioButton3").Enabled);
                Assert.True(f.Get<GroupBox>("UretimBox").Enabled && f.Get<GroupBox>("IletisimPanel").Enabled);
                Assert.Equal(new object[] { "P01 - PVB Kayması : Kenarda" }, f.Get<ComboBox>("firekodu").Items.Cast<object>());
                Assert.Equal(new object[] { "LOT-1" }, f.Get<ComboBox>("pvbpartino").Items.Cast<object>());
                Assert.Equal(2, f.Get<ComboBox>("duzlamine").Items.Count);
                Assert.Equal(2, f.Get<ComboBox>("comboBox2").Items.Count);
                foreach (var grid in new[] { "dataGridView1", "dataGridView4", "dataGridView3", "dataGridView2" })
                    Assert.NotEmpty(Ui.DataRows(f.Get<DataGridView>(grid)));
                // Logged descriptions come back in ID order: the refused attempt, then the
                // accepted one, both for user pvb.
                Assert.Equal(new[] { "pvb|Kullanıcı olarak Pvb prosesine hatalı giriş yapıldı.", "pvb|Kullanıcı olarak Pvb prosesine giriş yapıldı." },
                             db.Column("SELECT Kullanici, Aciklama FROM LOGGER ORDER BY ID"));
                // Deleting as an operator asks for approval; with 9876 passed to Ui.Permit the
                // delete goes through and ends with the admin-authentication message.
                Ui.Select(f.Get<DataGridView>("dataGridView1"), 0);
                Ui.Permit("9876");
                f.Press("button3");
                Assert.Equal("Deleted with Admin Authentication", Ui.Messages.Last());
            });
        }

        [Fact]
        public void ProductionListShowsTodayYesterdayAndAll()
        {
            // IE-3 is dated yesterday with one scrap and IE-4 five days back, beside Made's two
            // rows for today.
            using var db = StandIn.Start(Rows + Made + "INSERT INTO Pvb_Uretim (Kullanici, Tarih, IsEmri, Uretim_Adedi, Fire_Adedi) VALUES (N'sef', GETDATE()-1, N'IE-3', 1, 1), (N'sef', GETDATE()-5, N'IE-4', 1, 0)\n");
            Ui.Run(() =>
            {
                var f = LogIn();
                var grid = f.Get<DataGridView>("dataGridView1");
                string[] Listed() => Ui.DataRows(grid).Select(r => (string)r.Cells["IsEmri"].Value).ToArray();
                // The yesterday filter shows only IE-3, and its row is expected red.
                f.ShowAndPress("radioButton2");
                Assert.Equal(new[] { "IE-3" }, Listed());
                Assert.Equal(System.Drawing.Color.Red, grid.Rows[0].DefaultCellStyle.BackColor);
                f.ShowAndPress("radioButton3");
                // The all filter lists every record; the expected order, IE-4 first, is the
                // reverse of insertion order, and the today filter keeps that order for its two
                // rows.
                Assert.Equal(new[] { "IE-4", "IE-3", "IE-2", "IE-1" }, Listed());
                f.ShowAndPress("radioButton1");
                Assert.Equal(new[] { "IE-2", "IE-1" }, Listed());
            });
        }

        /// <summary>
        /// Appended after Rows, its first insert lands in the factory database still in use there,
        /// adding a message two days old; it then switches to Yonerge for a directive of the same
        /// age. Each filter pair thus sees one row for today and two for all.
        /// </summary>
        private const string Old = "INSERT INTO Pvb_MesajIstekBildiri (Tarih, Bolum, Mesaj) VALUES (GETDATE()-2, N'Pvb-1', N'Eski mesaj')\nGO\n" +
            "USE [Yonerge]\nGO\nINSERT INTO Pvb_Yonerge (Tarih, Yonerge) VALUES (GETDATE()-2, N'Eski yönerge')\n";

        [Fact]
        public void DirectiveAndMessageFiltersShowTodaysAndAllRows()
        {
            using var db = StandIn.Start(Rows + Old);
            Ui.Run(() =>
            {
                var f = LogIn();
                var yonerge = f.Get<DataGridView>("dataGridView3");
                var mesaj = f.Get<DataGridView>("dataGridView2");
                // radioButton4 and radioButton6 filter directives to today and to all;
                // radioButton5 and radioButton7 do the same for messages.
                f.ShowAndPress("radioButton4");
                Assert.Single(Ui.DataRows(yonerge));
                f.ShowAndPress("radioButton6");
                Assert.Equal(2, Ui.DataRows(yonerge).Count());
                f.ShowAndPress("radioButton5");
                Assert.Equal("PVB rulosu bitiyor.", Ui.DataRows(mesaj).Single().Cells["Mesaj"].Value);
                f.ShowAndPress("radioButton7");
                Assert.Equal(2, Ui.DataRows(mesaj).Count());
            });
        }

        [Fact]
        public void SendingAMessageStoresItAndListsIt()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = LogIn();
                f.Show<TextBox>("textBox6").Text = "PVB rulosu geldi.";
                f.Press("button6");
                Assert.Equal(new[] { "Mesaj/İstek/Bildiri Gönderildi." }, Ui.Messages);
                // The message is stored under section Pvb-1, the same section as the seeded one,
                // so the list then holds both of today's messages.
                Assert.Equal("Pvb-1|PVB rulosu geldi.", db.Column("SELECT Bolum, Mesaj FROM Pvb_MesajIstekBildiri ORDER BY ID").Last());
                Assert.Equal(2, Ui.DataRows(f.Get<DataGridView>("dataGridView2")).Count());
            });
        }

        [Fact]
        public void EntryModeLocksTheTypedFieldsInAutomaticMode()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = LogIn();
                // Automatic entry is the default: the work order box and the update button are
                // locked and checkBox1 is hidden. Manual mode unlocks them, checkBox1 switches
                // label1 between work order and product code, and pressing otomatik locks the box
                // again.
                Assert.True(f.Get<RadioButton>("otomatik").Checked);
                Assert.False(f.Get<TextBox>("isemri").Enabled || f.Get<Button>("button2").Enabled || f.Get<CheckBox>("checkBox1").Visible);
                f.Press("elilegiris");
                Assert.True(f.Get<TextBox>("isemri").Enabled && f.Get<ComboBox>("duzlamine").Enabled && f.Get<CheckBox>("checkBox1").Visible);
                f.Get<CheckBox>("checkBox1").Checked = true;
                Assert.Equal("Ürün Kodu", f.Get<Label>("label1").Text);
                f.Get<CheckBox>("checkBox1").Checked = false;
                Assert.Equal("İş Emri", f.Get<Label>("label1").Text);
                f.Press("otomatik");
                Assert.False(f.Get<TextBox>("isemri").Enabled);
            });
        }

        [Fact]
        public void AddFromTheSelectedToDoRowsRecordsEachAndMovesTheCounts()
        {
            // IE-10 waits too and starts with IE-1's characters; entries for IE-1 leave it alone.
            using var db = StandIn.Start(Rows + "INSERT INTO Pvb_Yapilacaklar (Oncelik, IsEmri, UrunKodu, Adet) VALUES (N'3', N'IE-10', N'MRT-1', 10)\n");
            Ui.Run(() =>
            {
                var f = LogIn();
                // button11 loads the to-do grid; rows 0 and 1 are IE-1 and IE-2, so one press of
                // EkleButon records both with the same field values and shows one message per row.
                f.Press("button11");
                Ui.Select(f.Get<DataGridView>("dataGridView5"), 0, 1);
                Fill(f, "pvben", "1000", "renkbandi", "Yeşil", "pvbpartino", "LOT-1", "uretimadedi", "3", "fireadedi", "1", "firekodu", "P01 - PVB Kayması : Kenarda");
                f.Press("EkleButon");
                Assert.Equal(new[] { "Veri Tabloya Eklendi.", "Veri Tabloya Eklendi." }, Ui.Messages);
                var made = db.Query("Mirotec Glass Factory", "SELECT IsEmri, UrunKodu, Cam_Tipi, Uretim_Adedi, Fire_Adedi, UretimM2, Kullanici FROM Pvb_Uretim ORDER BY IsEmri");
                // UretimM2 6.0 is 3 pieces of MRT-1 at 2000 × 1000, 2 m² each.
                Assert.Equal(new object[] { "IE-1", "MRT-1", "LAMİNE CAM", 3, 1, 6.0, "sef" }, made.Rows[0].ItemArray);
                Assert.Equal("IE-2", made.Rows[1][0]);
                // Per work order, Pvb_Stok gets the 3 made and LFirin_Stok drops 10 - 3 = 7,
                // leaving scrap out. Vakum_Yapilacaklar gets 3, and the to-do count drops by made
                // plus scrap, 10 - 3 - 1 = 6, while IE-10 stays at 10.
                Assert.Equal(new[] { "3", "3" }, db.Column("SELECT Adet FROM Pvb_Stok"));
                Assert.Equal(new[] { "7", "7" }, db.Column("SELECT Adet FROM LFirin_Stok"));
                Assert.Equal(new[] { "3", "3" }, db.Column("SELECT Adet FROM Vakum_Yapilacaklar"));
                Assert.Equal(new[] { "6", "6", "10" }, db.Column("SELECT Adet FROM Pvb_Yapilacaklar ORDER BY Oncelik"));
                Assert.Equal(new[] { "Pvb (sef) - IE-1 / MRT-1 / Üretim ad. : 3 / Fire ad. : 1", "Pvb (sef) - IE-2 / MRT-1 / Üretim ad. : 3 / Fire ad. : 1" },
                             db.Column("SELECT Monitor FROM Monitor ORDER BY Monitor"));
                Assert.Contains("Pvb_Uretime veri girişi yapıldı. İş Emri=IE-2", db.Column("SELECT Aciklama FROM LOGGER"));
                // Both new records join today's list, and the made count box is cleared for the
                // next entry.
                Assert.Equal(2, f.Get<DataGridView>("dataGridView1").Rows.Count - 1);
                Assert.Equal("", f.Get<TextBox>("uretimadedi").Text);
                // Two rows again, the last refused: the first is saved and the screen still reset.
                db.Execute("Mirotec Glass Factory", "UPDATE Pvb_Yapilacaklar SET Adet = 1 WHERE IsEmri = N'IE-2'");
                Ui.Messages.Clear();
                // Picking row 1 before row 0 still has IE-1 handled first, as the message order
                // shows. IE-1 takes 2 of its 6 and drops to 4, with the scrap box left empty by
                // the reset counting as none. IE-2 asks for 2 against the 1 just written and is
                // refused with that count.
                Ui.Select(f.Get<DataGridView>("dataGridView5"), 1, 0);
                Fill(f, "uretimadedi", "2");
                f.Press("EkleButon");
                Assert.Equal(new[] { "Veri Tabloya Eklendi.", "Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = 1" }, Ui.Messages);
                Assert.Equal("", f.Get<TextBox>("uretimadedi").Text);
                Assert.Equal(3, Ui.DataRows(f.Get<DataGridView>("dataGridView1")).Count());
                // In the stock grid IE-1 goes 3 + 2 = 5 and IE-2 stays at 3; the to-do grid shows
                // 4, 1 and IE-10's 10.
                Assert.Equal(new object[] { 5, 3 }, Ui.DataRows(f.Get<DataGridView>("dataGridView4")).Select(r => r.Cells["Adet"].Value));
                Assert.Equal(new object[] { 4, 1, 10 }, Ui.DataRows(f.Get<DataGridView>("dataGridView5")).Select(r => r.Cells["Adet"].Value));
                // A scrap count that is not a number saves no record, so no stock or queue moves either.
                Ui.Messages.Clear();
                Ui.Select(f.Get<DataGridView>("dataGridView5"), 0);
                Fill(f, "uretimadedi", "2", "fireadedi", "x", "firekodu", "P01 - PVB Kayması : Kenarda");
                f.Press("EkleButon");
                Assert.Equal(new[] { "Veri eklenirken sorun oluştu." }, Ui.Messages);
                // Pvb_Stok and Vakum_Yapilacaklar keep 5 and 3, sorted by work order.
                Assert.Equal(new[] { "5", "3" }, db.Column("SELECT Adet FROM Pvb_Stok ORDER BY IsEmri"));
                Assert.Equal(new[] { "5", "3" }, db.Column("SELECT Adet FROM Vakum_Yapilacaklar ORDER BY IsEmri"));
                // Made within what is left but made plus scrap over it: refused, nothing written.
                Ui.Messages.Clear();
                Ui.Select(f.Get<DataGridView>("dataGridView5"), 0);
                Fill(f, "uretimadedi", "3", "fireadedi", "2", "firekodu", "P01 - PVB Kayması : Kenarda");
                f.Press("EkleButon");
                // A made count of 3 fits the 4 left for IE-1, but 3 + 2 = 5 does not, so the
                // refusal quotes 4 and the record count stays at three.
                Assert.Equal(new[] { "Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = 4" }, Ui.Messages);
                Assert.Equal(3, db.Column("SELECT ID FROM Pvb_Uretim").Length);
                Assert.Equal(new[] { "5", "3" }, db.Column("SELECT Adet FROM Pvb_Stok ORDER BY IsEmri"));
                // A scrap of a space counts as 0 at the to-do step too: saved, and the to-do row reduced.
                Ui.Messages.Clear();
                Ui.Select(f.Get<DataGridView>("dataGridView5"), 0);
                Fill(f, "uretimadedi", "2", "fireadedi", " ");
                f.Press("EkleButon");
                Assert.Equal(new[] { "Veri Tabloya Eklendi." }, Ui.Messages);
                // IE-1's to-do goes 4 - 2 = 2; IE-2 and IE-10 are unchanged.
                Assert.Equal(new[] { "2", "1", "10" }, db.Column("SELECT Adet FROM Pvb_Yapilacaklar ORDER BY Oncelik"));
            });
        }

        [Fact]
        public void AddByHandRecordsTwoEntriesOneAfterTheOther()
        {
            // IE-10 is seeded with IE-1's first characters; the expected counts leave it at 10
            // while typed work orders go into isemri.
            using var db = StandIn.Start(Rows + "INSERT INTO Pvb_Yapilacaklar (Oncelik, IsEmri, UrunKodu, Adet) VALUES (N'3', N'IE-10', N'MRT-1', 10)\n");
            Ui.Run(() =>
            {
                var f = LogIn();
                f.Press("elilegiris");
                foreach (var isemri in new[] { "IE-1", "IE-2" })
                {
                    Fill(f, "isemri", isemri, "pvben", "1000", "renkbandi", "Yeşil", "pvbpartino", "LOT-1", "duzlamine", "Temperli Cam", "uretimadedi", "2");
                    f.Press("EkleButon");
                }
                Assert.Equal(new[] { "Veri Tabloya Eklendi.", "Veri Tabloya Eklendi." }, Ui.Messages);
                var made = db.Query("Mirotec Glass Factory", "SELECT IsEmri, Cam_Tipi, Uretim_Adedi FROM Pvb_Uretim ORDER BY ID");
                // Cam_Tipi takes the duzlamine text, Temperli Cam, not the LAMİNE CAM on the work
                // order.
                Assert.Equal(new object[] { "IE-1", "Temperli Cam", 2 }, made.Rows[0].ItemArray);
                Assert.Equal(new object[] { "IE-2", "Temperli Cam", 2 }, made.Rows[1].ItemArray);
                // Each entry of 2 gives a to-do of 10 - 2 = 8 and LFirin_Stok of 10 - 2 = 8, and
                // new Pvb_Stok and Vakum_Yapilacaklar rows of 2.
                Assert.Equal(new[] { "8", "8", "10" }, db.Column("SELECT Adet FROM Pvb_Yapilacaklar ORDER BY Oncelik")); // IE-10 untouched
                Assert.Equal(new[] { "2", "2" }, db.Column("SELECT Adet FROM Pvb_Stok ORDER BY IsEmri"));
                Assert.Equal(new[] { "8", "8" }, db.Column("SELECT Adet FROM LFirin_Stok ORDER BY IsEmri"));
                Assert.Equal(new[] { "2", "2" }, db.Column("SELECT Adet FROM Vakum_Yapilacaklar ORDER BY IsEmri"));
                // With scrap left empty, the monitor line ends right after "Fire ad. : ".
                Assert.Equal("Pvb (sef) - IE-2 / MRT-1 / Üretim ad. : 2 / Fire ad. : ", db.Column("SELECT Monitor FROM Monitor ORDER BY ID")[1]);
                // A work order longer than ten characters is added to its existing stock row.
                db.Execute("Mirotec Glass Factory", "INSERT INTO IsEmri (IsEmri, UrunKodu, Siparis_Adedi, CamTipi) VALUES (N'IE-2026-00001', N'MRT-1', 10, N'LAMİNE CAM') INSERT INTO Pvb_Stok (IsEmri, Adet) VALUES (N'IE-2026-00001', 5)");
                Fill(f, "isemri", "IE-2026-00001", "pvben", "1000", "renkbandi", "Yeşil", "pvbpartino", "LOT-1", "duzlamine", "Temperli Cam", "uretimadedi", "2");
                f.Press("EkleButon");
                // 5 existing plus 2 made gives 7 in the same row.
                Assert.Equal(new[] { "7" }, db.Column("SELECT Adet FROM Pvb_Stok WHERE IsEmri = N'IE-2026-00001'"));
            });
        }

        [Fact]
        public void AddRefusesMissingFieldsAndMoreThanIsLeftToDo()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = LogIn();
                f.Press("elilegiris");
                // The first press has scrap 1 but empty pvben, renkbandi, pvbpartino and firekodu,
                // and gets the blank-field message. The second clears scrap and asks 11 against 10
                // left, and gets the over-count message although the other fields are still empty.
                Fill(f, "isemri", "IE-1", "uretimadedi", "2", "fireadedi", "1");
                f.Press("EkleButon");
                Fill(f, "fireadedi", "", "uretimadedi", "11");
                f.Press("EkleButon");
                // A scrap count that is not a number saves no record, so no stock moves either.
                Fill(f, "isemri", "IE-1", "uretimadedi", "2", "fireadedi", "x", "firekodu", "P01 - PVB Kayması : Kenarda");
                f.Press("EkleButon");
                Assert.Equal(new[] { "Lütfen tabloya girilmesi gereken verileri boş bırakmayınız.", "Yapılması gerekenden fazla adet ekleyemezsiniz. Yapılması gereken adet = 10",
                                     "Veri eklenirken sorun oluştu." }, Ui.Messages);
                // None of the three presses writes a production record or a stock row.
                Assert.Empty(db.Column("SELECT ID FROM Pvb_Uretim"));
                Assert.Empty(db.Column("SELECT ID FROM Pvb_Stok"));
            });
        }

        /// <summary>
        /// Today's production for IE-1 (4 made) and IE-2 (5 made, 1 scrap), with Pvb_Stok and
        /// Vakum_Yapilacaklar holding exactly those made counts; it is appended after Rows, so it
        /// runs in the factory database.
        /// </summary>
        private const string Made = "INSERT INTO Pvb_Uretim (Kullanici, Tarih, IsEmri, UrunKodu, Cam_Tipi, Uretim_Adedi, Fire_Adedi) VALUES (N'sef', GETDATE(), N'IE-1', N'MRT-1', N'LAMİNE CAM', 4, 0), (N'sef', GETDATE(), N'IE-2', N'MRT-1', N'LAMİNE CAM', 5, 1)\n" +
            "INSERT INTO Pvb_Stok (IsEmri, UrunKodu, Adet) VALUES (N'IE-1', N'MRT-1', 4), (N'IE-2', N'MRT-1', 5)\n" +
            "INSERT INTO Vakum_Yapilacaklar (Oncelik, IsEmri, UrunKodu, Adet) VALUES (N'1', N'IE-1', N'MRT-1', 4), (N'2', N'IE-2', N'MRT-1', 5)\n";

        [Fact]
        public void UpdateWritesTheEditBoxesToTheSelectedRecord()
        {
            using var db = StandIn.Start(Rows + Made);
            Ui.Run(() =>
            {
                var f = LogIn();
                f.Press("elilegiris");
                // The list shows the newest record first, so row 1 is IE-1.
                Ui.Select(f.Get<DataGridView>("dataGridView1"), 1);
                Fill(f, "isemri", "IE-1", "pvben", "900", "renkbandi", "Mavi", "pvbpartino", "LOT-1", "duzlamine", "Temperli Cam", "uretimadedi", "3", "fireadedi", "0");
                f.Get<ComboBox>("duzlamine").SelectionLength = 0; // typed, not highlighted
                // As supervisor, update writes the boxes into IE-1's record with the admin-login
                // message. Pvb_Stok follows the new made count from 4 to 3, and IE-2 keeps 5.
                f.Press("button2");
                Assert.Equal(new[] { "Updated with Admin Login" }, Ui.Messages);
                var row = db.Query("Mirotec Glass Factory", "SELECT PVB_En, Renk_Bandi, Cam_Tipi, Uretim_Adedi FROM Pvb_Uretim WHERE IsEmri = 'IE-1'").Rows[0];
                Assert.Equal(new object[] { "900", "Mavi", "Temperli Cam", 3 }, row.ItemArray);
                Assert.Equal(new[] { "3", "5" }, db.Column("SELECT Adet FROM Pvb_Stok ORDER BY IsEmri"));
            });
        }

        [Fact]
        public void UpdateByAnOperatorNeedsTheAdminsApproval()
        {
            using var db = StandIn.Start(Rows + Made);
            Ui.Run(() =>
            {
                var f = LogIn();
                // Clearing activeadmin after the supervisor login makes update ask for approval;
                // with 9876 given, only IE-1's glass type changes.
                AnaForm.activeadmin = false;
                f.Press("elilegiris");
                Ui.Select(f.Get<DataGridView>("dataGridView1"), 1);
                Fill(f, "isemri", "IE-1", "duzlamine", "Temperli Cam", "uretimadedi", "3", "fireadedi", "0");
                f.Get<ComboBox>("duzlamine").SelectionLength = 0;
                Ui.Permit("9876");
                f.Press("button2");
                Assert.Equal(new[] { "Updated with Admin Authentication" }, Ui.Messages);
                Assert.Equal(new[] { "Temperli Cam", "LAMİNE CAM" }, db.Column("SELECT Cam_Tipi FROM Pvb_Uretim ORDER BY IsEmri"));
            });
        }

        [Fact]
        public void DeleteRemovesTheSelectedRecordsAndTheirCounts()
        {
            using var db = StandIn.Start(Rows + Made);
            Ui.Run(() =>
            {
                var f = LogIn();
                // As supervisor both rows delete, one message each; Pvb_Stok and
                // Vakum_Yapilacaklar held exactly the made counts, 4 and 5, so their rows go too
                // and the list empties.
                Ui.Select(f.Get<DataGridView>("dataGridView1"), 0, 1);
                f.Press("button3");
                Assert.Equal(new[] { "Deleted with Admin Login", "Deleted with Admin Login" }, Ui.Messages);
                Assert.Empty(db.Column("SELECT ID FROM Pvb_Uretim"));
                Assert.Empty(db.Column("SELECT ID FROM Pvb_Stok"));
                Assert.Empty(db.Column("SELECT ID FROM Vakum_Yapilacaklar"));
                Assert.Equal(0, f.Get<DataGridView>("dataGridView1").Rows.Count - 1);
            });
        }

        [Fact]
        public void DeleteByAnOperatorNeedsTheAdminsApproval()
        {
            using var db = StandIn.Start(Rows + Made);
            Ui.Run(() =>
            {
                var f = LogIn();
                AnaForm.activeadmin = false;
                Ui.Select(f.Get<DataGridView>("dataGridView1"), 0);
                // A wrong approval password, 1111, is refused, and both records stay.
                Ui.Permit("1111");
                f.Press("button3");
                Assert.Equal(new[] { "Yetkili Kullanıcı Adı veya Şifre Yanlış!" }, Ui.Messages);
                Assert.Equal(2, db.Column("SELECT ID FROM Pvb_Uretim").Length);
                // The second press reuses row 0, IE-2, without selecting again. 7 - 5 = 2 stays in
                // Pvb_Stok, while IE-2's Vakum_Yapilacaklar row of exactly 5 is removed.
                db.Execute("Mirotec Glass Factory", "UPDATE Pvb_Stok SET Adet = 7 WHERE IsEmri = N'IE-2'");
                Ui.Permit("9876");
                f.Press("button3");
                Assert.Equal("Deleted with Admin Authentication", Ui.Messages.Last());
                Assert.Equal(new[] { "IE-1" }, db.Column("SELECT IsEmri FROM Pvb_Uretim"));
                Assert.Equal(new[] { "IE-1|4", "IE-2|2" }, db.Column("SELECT IsEmri, Adet FROM Pvb_Stok ORDER BY IsEmri"));
                Assert.Equal(new[] { "IE-1" }, db.Column("SELECT IsEmri FROM Vakum_Yapilacaklar"));
            });
        }

        [Fact]
        public void ToDoListLoadsAndTheAutoRefreshReloadsTheGrids()
        {
            using var db = StandIn.Start(Rows + Made);
            Ui.Run(() =>
            {
                var f = LogIn();
                var todo = f.Get<DataGridView>("dataGridView5");
                f.Press("button11");
                // The to-do grid lists IE-1 and IE-2 first, with the priority 1 row orange, and
                // the stock grid has two rows.
                Assert.Equal(new object[] { "IE-1", "IE-2" }, todo.Rows.Cast<DataGridViewRow>().Take(2).Select(r => r.Cells["IsEmri"].Value));
                Assert.Equal(System.Drawing.Color.Orange, todo.Rows[0].DefaultCellStyle.BackColor);
                Assert.Equal(2, f.Get<DataGridView>("dataGridView4").Rows.Count - 1);
                // A priority Acil row is written straight to the table, so the grid only shows it
                // after a reload.
                db.Execute("Mirotec Glass Factory", "INSERT INTO Pvb_Yapilacaklar (Oncelik, IsEmri, Adet) VALUES (N'Acil', N'IE-3', 1)");
                // button13 turns auto refresh on and switches its label to the off text. The loop
                // pumps messages with Application.DoEvents for up to 15 seconds until a third data
                // row appears, since Count includes the trailing new row. That row is expected
                // red, and a second press turns refresh off.
                f.Press("button13");
                Assert.Equal("Otomatik Tablo Yenilemeyi Kapat", f.Get<Button>("button13").Text);
                var until = DateTime.Now.AddSeconds(15);
                while (todo.Rows.Count < 4 && DateTime.Now < until) Application.DoEvents();
                Assert.Equal(System.Drawing.Color.Red, todo.Rows[2].DefaultCellStyle.BackColor);
                f.Press("button13");
                Assert.Equal("Otomatik Tablo Yenilemeyi Aç", f.Get<Button>("button13").Text);
            });
        }

        [Fact]
        public void MaintenanceStartsAndEndsWithItsReason()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = LogIn();
                // "Kısa" has 4 characters and is refused. The 20-character reason starts
                // maintenance, locks UretimBox and stores an empty Bitis, and button1 ends it,
                // fills Bitis and unlocks UretimBox.
                f.Get<RichTextBox>("richTextBox1").Text = "Kısa";
                f.Press("button4");
                f.Get<RichTextBox>("richTextBox1").Text = "Kesme bıçağı değişti";
                f.Press("button4");
                Assert.False(f.Get<GroupBox>("UretimBox").Enabled);
                Assert.Equal("", db.Query("Mirotec Glass Factory", "SELECT Bitis FROM Pvb_BakimAriza WHERE Bakim_Nedeni = N'Kesme bıçağı değişti'").Rows[0][0]);
                f.Press("button1");
                Assert.Equal(new[] { "Bakım / Arıza Nedeni - 10 karakterden az olamaz.", "Bakım Başladı.", "Bakım / Arıza Kaydı Oluşturuldu." }, Ui.Messages);
                Assert.NotEqual("", db.Column("SELECT Bitis FROM Pvb_BakimAriza")[0]);
                Assert.True(f.Get<GroupBox>("UretimBox").Enabled);
            });
        }

        [Fact]
        public void StaffAndNoteAreSavedAsTheFirstEntryThenUpdated()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                // Sets the static counter to zero before the form opens; the expected messages
                // start with the day's first entry.
                AnaForm.button5sayac = 0;
                var f = LogIn();
                // "Ayşe" (4 characters) is refused by the 10-character minimum. The two names pass
                // and create one row, and the third press updates that row, so one row remains
                // with the last note.
                Fill(f, "textBox18", "Ayşe");
                f.Press("button5");
                Fill(f, "textBox18", "Ayşe Demir, Fatma Şahin", "textBox19", "Rulo yenilendi");
                f.Press("button5");
                Fill(f, "textBox19", "Rulo bitti");
                f.Press("button5");
                Assert.Equal(new[] { "Çalışan Kişiler - 10 karakterden az olamaz.", "Sisteme günün ilk girişi yapıldı.", "Son girilen veri güncellendi." }, Ui.Messages);
                Assert.Equal(new[] { "Rulo bitti" }, db.Column("SELECT Nott FROM Pvb_CalisanKisilerNot ORDER BY ID"));
            });
        }

        [Fact]
        public void DrawingOpensForTheChosenProductAndHelpOpensItsClip()
        {
            using var db = StandIn.Start(Rows);
            Ui.Run(() =>
            {
                var f = LogIn();
                // Selects the fifth tab. Pressing button7 with no product chosen shows "Ürün Kodu
                // Seçiniz.", and choosing index 1, MRT-2, stores it in AnaForm.dosyaismi and opens
                // one TeknikResimFormu.
                f.Get<TabControl>("tabControl1").SelectedIndex = 4;
                f.Press("button7");
                f.Get<ComboBox>("comboBox2").SelectedIndex = 1;
                f.Press("button7");
                Assert.Equal("MRT-2", AnaForm.dosyaismi);
                Assert.Single(Application.OpenForms.OfType<TeknikResimFormu>());
                // button16 sets AnaForm.WmpCode to pvb1 and opens one HelpViewerForm; the second
                // message is expected to name the İş Emirleri tab.
                f.Press("button16");
                Assert.Equal("pvb1", AnaForm.WmpCode);
                Assert.Single(Application.OpenForms.OfType<HelpViewerForm>());
                Assert.Equal("Ürün Kodu Seçiniz.", Ui.Messages[0]);
                Assert.StartsWith("'İş Emirleri' sekmesindeki", Ui.Messages[1]);
            });
        }
    }
}
