/*
 * The paper guide step's view: the heading and the instruction are set once in the constructor,
 * and the presenter then fills in the picture and the page counter.
 */
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The paper guide step: a picture of the printer's paper guide and what to do with it.
    /// </summary>
    internal class AdjustPaperGuideView : MediaSettingStepView, IAdjustPaperGuideView
    {
        public AdjustPaperGuideView() : base("AdjustPaperGuideView", "Adjust the paper guide")
        {
            ShowDescription("Open the printer cover and move the paper guide to the width of the paper.");
        }

        Control IAdjustPaperGuideView.View { get { return this; } }

        void IAdjustPaperGuideView.DisplayPageCount(SensorType sensorType, int currentPageCount, int totalPageCount)
        {
            // The sensor type is not used; only the two counts are shown.
            ShowPageCount(currentPageCount, totalPageCount);
        }

        void IAdjustPaperGuideView.DisplayImage(IPrinterConnection printerConnection)
        {
            // MCL21 printers get their own picture; every other model shares one.
            ShowPicture(MediaSettingPages.IsMCL21(printerConnection) ? Properties.Resources.Gif_Paper_guide_mcl21 : Properties.Resources.Gif_PaperGuide);
        }
    }
}
