using System;
using System.Configuration;
using System.Windows.Forms;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class AnaForm : Form
    {
        // Connection settings of every station form, read from App.config's appSettings.
        public static string DATABASENAME = ConfigurationManager.AppSettings["DATABASENAME"];
        /// <summary>
        /// Read once, when AnaForm's static fields are first used, so App.config changes need a
        /// restart. Kesim writes its LOGGER rows under the DATABASEID pair and its production data
        /// under the DATABASEPROSESID pair.
        /// </summary>
        public static string DATABASEID = ConfigurationManager.AppSettings["DATABASEID"];
        public static string DATABASEPW = ConfigurationManager.AppSettings["DATABASEPW"];
        public static string DATABASEPROSESID = ConfigurationManager.AppSettings["DATABASEPROSESID"];
        public static string DATABASEPROSESPW = ConfigurationManager.AppSettings["DATABASEPROSESPW"];

        public static bool activeadmin;
        public static bool IsConfirmed;
        /// <summary>
        /// HelpViewerForm reads this in its Load handler, so set it before showing that form.
        /// </summary>
        public static string WmpCode;
        public static string dosyaismi;
        public static int saat, dakika, saniye, button5sayac;

        public AnaForm()
        {
            InitializeComponent();
        }

        private void kesimButton_Click(object sender, EventArgs e) { new Kesim().Show(); }

        private void serigrafiButton_Click(object sender, EventArgs e) { new Serigrafi().Show(); }

        private void lamineFirinButton_Click(object sender, EventArgs e) { new LamineFirin().Show(); }

        private void rodajButton_Click(object sender, EventArgs e) { new Rodaj().Show(); }

        /// <summary>
        /// The PVB button opens LoginForm rather than a station form.
        /// </summary>
        private void pvbButton_Click(object sender, EventArgs e) { new LoginForm().Show(); }

        private void otoklavButton_Click(object sender, EventArgs e) { new Otoklav().Show(); }

        private void vakumButton_Click(object sender, EventArgs e) { new Vakum().Show(); }
    }
}
