using MivaDex.Helpers.WizardControl;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The adjust paper guide step of the media-setting wizard; not written yet ([F6]).
    /// </summary>
    internal class AdjustPaperGuidePane : PendingMediaSettingPane
    {
        public AdjustPaperGuidePane(bool presentHelp, bool allowCancellation, IWizardPane previousWizardPane, IPrinterConnection printerConnection)
        {
        }
    }
}
