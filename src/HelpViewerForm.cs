using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    /// Plays the help clip that AnaForm.WmpCode names, from the clip folder set in App.config.
    public partial class HelpViewerForm : Form
    {
        public HelpViewerForm()
        {
            InitializeComponent();
        }

        private void HelpViewerForm_Load(object sender, EventArgs e)
        {
            axWindowsMediaPlayer1.URL = Path.Combine(ConfigurationManager.AppSettings["YardimKlipKlasoru"] ?? "", AnaForm.WmpCode + ".mp4");
        }
    }
}
