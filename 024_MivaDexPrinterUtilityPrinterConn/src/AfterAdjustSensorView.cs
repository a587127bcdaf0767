using System;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The view of the after adjust sensor step; not written yet ([F6]).
    /// </summary>
    internal class AfterAdjustSensorView : UserControl, IAfterAdjustSensorView
    {
        public AfterAdjustSensorView()
        {
            throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet.");
        }

        Control IAfterAdjustSensorView.View { get { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); } }

        void IAfterAdjustSensorView.SubscribeAfterAdjustSensorExecuteEvent(AfterAdjustSensorExecuteEventHandler handler) { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); }

        void IAfterAdjustSensorView.DisplayPageCount(IPrinterConnection printerConnection, SensorType sensorType, int currentPageCount, int totalPageCount) { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); }

        void IAfterAdjustSensorView.DisplayImage(IPrinterConnection printerConnection) { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); }
    }
}
