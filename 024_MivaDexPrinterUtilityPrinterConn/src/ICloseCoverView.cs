/*
 * View contract for the close-cover step: a presenter registers for its load callback, and the
 * view shows page progress together with the printer connection, and an image.
 */
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    internal delegate void CloseCoverLoadEventHandler();

    internal interface ICloseCoverView
    {
        void SubscribeCloseCoverLoadEventHandler(CloseCoverLoadEventHandler handler);

        Control View { get; }
        void DisplayPageCount(IPrinterConnection printerConnection, SensorType sensorType, int currentPageCount, int totalPageCount);
        void DisplayImage(IPrinterConnection printerConnection);
    }
}
