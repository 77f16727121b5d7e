/*
 * Each timer tick adds one to a saniye/dakika/saat count kept in static AnaForm fields, and once
 * saat reaches 10 the timer stops and all counts, including button5sayac, are zeroed.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    public partial class LamineFirin : Form
    {
        private void timer1_Tick(object sender, EventArgs e)
        {
            AnaForm.saniye = AnaForm.saniye + 1;
            // This check runs before the carry below, so the stop happens on the tick after saat
            // becomes 10.
            if (AnaForm.saat == 10)
            {
                timer1.Stop();
                AnaForm.saniye = 0;
                AnaForm.dakika = 0;
                AnaForm.saat = 0;
                AnaForm.button5sayac = 0;
            }
            // The count carries over: 60 saniye become one dakika, and 60 dakika become one saat.
            if (AnaForm.saniye == 60)
            {
                AnaForm.dakika = AnaForm.dakika + 1;
                AnaForm.saniye = 0;
                if (AnaForm.dakika == 60)
                {
                    AnaForm.saat = AnaForm.saat + 1;
                    AnaForm.dakika = 0;
                }
            }
        }
    }
}
