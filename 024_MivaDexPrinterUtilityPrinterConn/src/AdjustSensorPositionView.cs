using System;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The view of the adjust sensor position step; not written yet ([F6]).
    /// </summary>
    internal class AdjustSensorPositionView : UserControl, IAdjustSensorPositionView
    {
        public AdjustSensorPositionView()
        {
            throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet.");
        }

        Control IAdjustSensorPositionView.View { get { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); } }

        void IAdjustSensorPositionView.DisplayPageCount(SensorType sensorType, int currentPageCount, int totalPageCount) { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); }

        void IAdjustSensorPositionView.DisplaySupportedSensor(SensorType sensorType, IPrinterConnection printerConnection) { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); }
    }
}
