using MivaDex.Helpers.WizardControl;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The close cover step of the media-setting wizard; not written yet ([F6]).
    /// </summary>
    internal class CloseCoverPane : PendingMediaSettingPane
    {
        public CloseCoverPane(bool presentHelp, bool allowCancellation, IWizardPane previousWizardPane, IPrinterConnection printerConnection)
        {
        }
    }
}
