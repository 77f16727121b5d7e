using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VeltaFen._2_MirotecGlassProgram.Forms;
using Xunit;

namespace MirotecGlassProgram.Tests
{
    public class FrameTests
    {
        private const string Admin = "USE [User]\nGO\nINSERT INTO UserLogInfo (UserName, UserPassword, yetki) VALUES (N'sef', N'9876', N'admin')";

        [Theory]
        [InlineData("kesimButton", typeof(Kesim))]
        [InlineData("rodajButton", typeof(Rodaj))]
        [InlineData("serigrafiButton", typeof(Serigrafi))]
        [InlineData("pvbButton", typeof(LoginForm))]
        [InlineData("lamineFirinButton", typeof(LamineFirin))]
        [InlineData("otoklavButton", typeof(Otoklav))]
        [InlineData("vakumButton", typeof(Vakum))]
        public void TheMainWindowOpensEachStationFromItsButton(string button, Type station)
        {
            Ui.Run(() =>
            {
                var main = new AnaForm();
                main.Show();
                main.Press(button);
                Assert.Single(Application.OpenForms.Cast<Form>(), f => f.GetType() == station && f.Visible);
            });
        }

        [Fact]
        public void PermissionFormConfirmsAnAdminAndKeepsTheTypedNameAndPassword()
        {
            using var db = StandIn.Start(Admin);
            Ui.Run(() =>
            {
                var dialog = new PermissionForm();
                Ui.Permit("9876");
                dialog.ShowDialog();
                Assert.True(AnaForm.IsConfirmed);
                Assert.Equal("sef", dialog.ya);
                Assert.Equal("9876", dialog.yp);
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void PermissionFormRefusesAWrongPasswordWithItsMessage()
        {
            using var db = StandIn.Start(Admin);
            AnaForm.IsConfirmed = true;
            Ui.Run(() =>
            {
                Ui.Permit("1111");
                new PermissionForm().ShowDialog();
                Assert.False(AnaForm.IsConfirmed);
                Assert.Equal(new[] { "Yetkili Kullanıcı Adı veya Şifre Yanlış!" }, Ui.Messages);
            });
        }

        [Fact]
        public void TheViewersAreHandedTheDrawingAndTheClipTheyName()
        {
            Ui.Run(() =>
            {
                AnaForm.dosyaismi = "LM-4410";
                var drawing = new TeknikResimFormu();
                drawing.Show();
                Assert.Equal("LM-4410.pdf", Path.GetFileName(drawing.Get<AxAcroPDFLib.AxAcroPDF>("axAcroPDF1").src));

                AnaForm.WmpCode = "kesim1";
                var help = new HelpViewerForm();
                help.Show();
                Assert.Equal("kesim1.mp4", Path.GetFileName(help.Get<AxWMPLib.AxWindowsMediaPlayer>("axWindowsMediaPlayer1").URL));
            });
        }
    }
}
