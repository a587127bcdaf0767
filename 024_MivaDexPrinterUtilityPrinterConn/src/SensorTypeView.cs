using System;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The view of the sensor type step; not written yet ([F6]).
    /// </summary>
    internal class SensorTypeView : UserControl, ISensorTypeView
    {
        public SensorTypeView()
        {
            throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet.");
        }

        Control ISensorTypeView.View { get { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); } }

        void ISensorTypeView.SubscribeSensorTypeSelectedEvent(SensorTypeSelectedEventHandler handler) { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); }

        void ISensorTypeView.SubscribeSensorTypeLoadFormEventEvent(SensorTypeLoadFormEventHandler handler) { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); }

        void ISensorTypeView.DisplaySupportedSensor(PaperType paperType, IPrinterConnection printerConnection) { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); }

        void ISensorTypeView.DisplayPageCount(SensorType sensorType, int currentPageCount, int totalPageCount) { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); }
    }
}
