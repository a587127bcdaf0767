/*
 * View contract for the paper-loading step: a load callback, then display of the supported paper
 * for a PaperType, page progress, and an image with a description for the printer connection.
 */
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    internal delegate void LoadViewEventHandler();

    internal interface ISetPaperView
    {
        void SubscribeLoadViewEvent(LoadViewEventHandler handler);

        Control View { get; }
        void DisplaySupportedPaper(PaperType paperType);
        void DisplayPageCount(SensorType sensorType, int currentPageCount, int totalPageCount);
        void DisplayImageAndDescription(IPrinterConnection printerConnection);
    }
}
