using System;
using System.Windows.Forms;
using VeltaFen._2_MirotecGlassProgram.Forms;

namespace VeltaFen._2_MirotecGlassProgram
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must be called before the first window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new AnaForm());
        }
    }
}
