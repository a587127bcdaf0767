using MivaDex.Helpers.WizardControl;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The complete media setting step of the media-setting wizard; not written yet ([F6]).
    /// </summary>
    internal class CompleteMediaSettingPane : PendingMediaSettingPane
    {
        public CompleteMediaSettingPane(bool presentHelp, bool allowCancellation, IWizardPane previousWizardPane, IPrinterConnection printerConnection)
        {
        }
    }
}
