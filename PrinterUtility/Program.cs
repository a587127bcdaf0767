using System;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterUtilityFn.App
{
    /// <summary>
    /// Starts the printer utility: visual styles, then the main window.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The connection wizard comes first; cancelling it ends the program.
            var printerConnection = new PrinterConnection();
            if (!MainWindow.ShowConnectionWizard(printerConnection)) return;
            Application.Run(new MainWindow(printerConnection));
        }
    }
}
