/*
 * View contract for the test printing step: a presenter registers for its load callback, and the
 * view shows current and total page counts for a sensor type.
 */
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    internal delegate void TestPrintingLoadEventHandler();

    internal interface ITestPrintingView
    {
        void SubscribeTestPrintingLoadEvent(TestPrintingLoadEventHandler handler);

        Control View { get; }
        void DisplayPageCount(SensorType sensorType, int currentPageCount, int totalPageCount);
    }
}
