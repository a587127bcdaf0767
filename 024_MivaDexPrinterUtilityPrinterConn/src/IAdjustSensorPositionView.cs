/*
 * View contract for the sensor-position step: it supplies its hosting control, shows current and
 * total page counts for a sensor type, and shows what the given sensor type supports on the
 * connection.
 */
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    internal interface IAdjustSensorPositionView
    {
        Control View { get; }
        
        void DisplayPageCount(SensorType sensorType, int currentPageCount, int totalPageCount);
        void DisplaySupportedSensor(SensorType sensorType, IPrinterConnection printerConnection);
    }
}
