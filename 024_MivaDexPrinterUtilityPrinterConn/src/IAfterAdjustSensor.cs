/*
 * Declares the view for the step after sensor adjustment and its parameterless execute callback,
 * which a presenter registers through SubscribeAfterAdjustSensorExecuteEvent. Unlike the
 * paper-guide view, its DisplayPageCount also takes the printer connection.
 */
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    internal delegate void AfterAdjustSensorExecuteEventHandler();

    internal interface IAfterAdjustSensorView
    {
        void SubscribeAfterAdjustSensorExecuteEvent(AfterAdjustSensorExecuteEventHandler handler);

        Control View { get; }
        void DisplayPageCount(IPrinterConnection printerConnection, SensorType sensorType, int currentPageCount, int totalPageCount);
        void DisplayImage(IPrinterConnection printerConnection);
    }
}
