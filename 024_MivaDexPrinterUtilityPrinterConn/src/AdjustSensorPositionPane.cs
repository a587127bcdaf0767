using MivaDex.Helpers.WizardControl;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The adjust sensor position step of the media-setting wizard; not written yet ([F6]).
    /// </summary>
    internal class AdjustSensorPositionPane : PendingMediaSettingPane
    {
        public AdjustSensorPositionPane(bool presentHelp, bool allowCancellation, IWizardPane previousWizardPane, IPrinterConnection printerConnection)
        {
        }
    }
}
