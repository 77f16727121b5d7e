/*
 * Each test body runs inside Ui.Run, on its single UI thread, with every open form disposed
 * afterwards. The theory opens AnaForm, presses one button and expects exactly one visible form of
 * the matching type. The fact sets AnaForm's static names first, then checks that each viewer's
 * player control was given a file with that name.
 */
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
                // Assert.Single fails on zero or on several visible forms of the type, so a button
                // that opens its station twice also fails.
                Assert.Single(Application.OpenForms.Cast<Form>(), f => f.GetType() == station && f.Visible);
            });
        }

        [Fact]
        public void TheViewersAreHandedTheDrawingAndTheClipTheyName()
        {
            Ui.Run(() =>
            {
                // Set before the viewer is created, because the assertion expects src to carry
                // this name once Show has returned.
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
