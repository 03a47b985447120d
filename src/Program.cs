using System;
using System.Windows.Forms;

namespace PrinterInfo
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. It starts on the disclaimer dialog.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new dDisclaimer());
        }
    }
}
