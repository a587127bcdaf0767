using System;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The view of the adjust paper guide step; not written yet ([F6]).
    /// </summary>
    internal class AdjustPaperGuideView : UserControl, IAdjustPaperGuideView
    {
        public AdjustPaperGuideView()
        {
            throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet.");
        }

        Control IAdjustPaperGuideView.View { get { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); } }

        void IAdjustPaperGuideView.DisplayPageCount(SensorType sensorType, int currentPageCount, int totalPageCount) { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); }

        void IAdjustPaperGuideView.DisplayImage(IPrinterConnection printerConnection) { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); }
    }
}
