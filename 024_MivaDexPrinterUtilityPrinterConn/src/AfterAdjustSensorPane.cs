using MivaDex.Helpers.WizardControl;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The after adjust sensor step of the media-setting wizard; not written yet ([F6]).
    /// </summary>
    internal class AfterAdjustSensorPane : PendingMediaSettingPane
    {
        public AfterAdjustSensorPane(bool presentHelp, bool allowCancellation, IWizardPane previousWizardPane, IPrinterConnection printerConnection)
        {
        }
    }
}
