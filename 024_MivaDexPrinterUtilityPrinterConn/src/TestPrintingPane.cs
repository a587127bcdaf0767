using MivaDex.Helpers.WizardControl;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The test printing step of the media-setting wizard; not written yet ([F6]).
    /// </summary>
    internal class TestPrintingPane : PendingMediaSettingPane
    {
        public TestPrintingPane(bool presentHelp, bool allowCancellation, IWizardPane previousWizardPane, IPrinterConnection printerConnection)
        {
        }
    }
}
