// Stand-in for Acrobat's PDF viewer ActiveX control (AxAcroPDFLib), a renderer that can't run
// here: a plain Control with the one member the program calls, showing the file it was given.
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxAcroPDFLib
{
    public class AxAcroPDF : Control
    {
        public string src { get; private set; }

        public bool LoadFile(string fileName)
        {
            src = fileName;
            Invalidate();
            return File.Exists(fileName);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, src ?? "", Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
