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
            // Then the media setting where the connection asks for it; Done or Cancel there leads
            // on to the plug-in list.
            MainWindow.CheckMediaSetting(printerConnection);
            MainWindow.ShowMediaSettingWizard(printerConnection);
            Application.Run(new MainWindow(printerConnection));
        }
    }
}
