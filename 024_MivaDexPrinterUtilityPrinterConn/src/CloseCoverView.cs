using System;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The view of the close cover step; not written yet ([F6]).
    /// </summary>
    internal class CloseCoverView : UserControl, ICloseCoverView
    {
        public CloseCoverView()
        {
            throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet.");
        }

        Control ICloseCoverView.View { get { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); } }

        void ICloseCoverView.SubscribeCloseCoverLoadEventHandler(CloseCoverLoadEventHandler handler) { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); }

        void ICloseCoverView.DisplayPageCount(IPrinterConnection printerConnection, SensorType sensorType, int currentPageCount, int totalPageCount) { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); }

        void ICloseCoverView.DisplayImage(IPrinterConnection printerConnection) { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); }
    }
}
