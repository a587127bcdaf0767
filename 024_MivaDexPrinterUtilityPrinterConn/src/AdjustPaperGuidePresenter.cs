using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// Shows the paper guide picture of the printer model and the page count of the sensor type.
    /// </summary>
    internal class AdjustPaperGuidePresenter
    {
        public AdjustPaperGuidePresenter(IAdjustPaperGuideView view, IPrinterConnection printerConnection)
        {
            printerConnection.MediaSettingResult = MediaSettingResult.None;
            view.DisplayImage(printerConnection);
            view.DisplayPageCount(printerConnection.SensorType, MediaSettingPages.PaperGuide, MediaSettingPages.Total(printerConnection.SensorType));
        }
    }
}
