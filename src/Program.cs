using System;
using System.Windows.Forms;
using PdfSharp.Fonts;

namespace recrruit2
{
    static class Program
    {
        /// <summary>
        /// Starts at the sign-in form; the PDF font resolver is set once before any form draws.
        /// </summary>
        [STAThread]
        static void Main()
        {
            GlobalFontSettings.FontResolver = new FontResolver();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Login());
        }
    }
}
