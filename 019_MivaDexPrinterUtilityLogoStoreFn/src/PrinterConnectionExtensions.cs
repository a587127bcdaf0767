using MivaDex.PrinterUtility.PrinterUtilityFn;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// The short form of IPrinterConnection.SendDataToPrinter that StarLinePrinter calls:
    /// timeouts = { open port timeout, data write timeout }, no pauses, online status checked.
    /// </summary>
    internal static class PrinterConnectionExtensions
    {
        internal static bool SendDataToPrinter(this IPrinterConnection printerConnection, IWin32Window parentWindow, byte[][] setsOfData, int[] timeouts, ProgressBarStyle progressBarStyle, string progressBarTitle)
        {
            return printerConnection.SendDataToPrinter(parentWindow, setsOfData, new int[setsOfData.Length], timeouts[0], timeouts[1], progressBarStyle, progressBarTitle, true);
        }
    }
}
