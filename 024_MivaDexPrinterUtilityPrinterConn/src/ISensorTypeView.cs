/*
 * View contract for choosing the sensor. Its load delegate carries a PaperType, the same type
 * DisplaySupportedSensor takes along with the connection. The sensor the user picks comes back by
 * name, and page progress is shown for a sensor type.
 */
using System;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    internal delegate void SensorTypeSelectedEventHandler(String name);
    internal delegate void SensorTypeLoadFormEventHandler(PaperType paperType);

    internal interface ISensorTypeView
    {
        void SubscribeSensorTypeSelectedEvent(SensorTypeSelectedEventHandler handler);
        void SubscribeSensorTypeLoadFormEventEvent(SensorTypeLoadFormEventHandler handler);

        Control View { get; }
        void DisplaySupportedSensor(PaperType paperType, IPrinterConnection printerConnection);
        void DisplayPageCount(SensorType sensorType, int currentPageCount, int totalPageCount);
    }
}
