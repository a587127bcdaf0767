using MivaDex.Helpers.WizardControl;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The set paper step of the media-setting wizard; not written yet ([F6]).
    /// </summary>
    internal class SetPaperPane : PendingMediaSettingPane
    {
        public SetPaperPane(bool presentHelp, bool allowCancellation, IWizardPane previousWizardPane, IPrinterConnection printerConnection)
        {
        }
    }
}
