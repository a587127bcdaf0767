using System;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The view of the set paper step; not written yet ([F6]).
    /// </summary>
    internal class SetPaperView : UserControl, ISetPaperView
    {
        public SetPaperView()
        {
            throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet.");
        }

        Control ISetPaperView.View { get { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); } }

        void ISetPaperView.SubscribeLoadViewEvent(LoadViewEventHandler handler) { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); }

        void ISetPaperView.DisplaySupportedPaper(PaperType paperType) { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); }

        void ISetPaperView.DisplayPageCount(SensorType sensorType, int currentPageCount, int totalPageCount) { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); }

        void ISetPaperView.DisplayImageAndDescription(IPrinterConnection printerConnection) { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); }
    }
}
