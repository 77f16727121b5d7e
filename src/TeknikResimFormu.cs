using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    /// Shows the technical drawing of the product AnaForm.dosyaismi: <product code>.pdf in the
    /// drawing folder set in App.config.
    public partial class TeknikResimFormu : Form
    {
        public TeknikResimFormu()
        {
            InitializeComponent();
        }

        private void TeknikResimFormu_Load(object sender, EventArgs e)
        {
            axAcroPDF1.LoadFile(Path.Combine(ConfigurationManager.AppSettings["TeknikResimKlasoru"] ?? "", AnaForm.dosyaismi + ".pdf"));
        }
    }
}
