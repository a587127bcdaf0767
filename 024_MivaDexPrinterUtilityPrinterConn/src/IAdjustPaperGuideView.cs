/*
 * View contract for the paper-guide step: it supplies its hosting control, shows page progress for
 * a sensor type and shows an image for the connection.
 */
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    internal interface IAdjustPaperGuideView
    {
        Control View { get; }

        void DisplayPageCount(SensorType sensorType, int currentPageCount, int totalPageCount);
        void DisplayImage(IPrinterConnection printerConnection);
    }
}
