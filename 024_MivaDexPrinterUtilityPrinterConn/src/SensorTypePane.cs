using MivaDex.Helpers.WizardControl;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The sensor type step of the media-setting wizard; not written yet ([F6]).
    /// </summary>
    internal class SensorTypePane : PendingMediaSettingPane
    {
        public SensorTypePane(bool presentHelp, bool allowCancellation, IWizardPane previousWizardPane, IPrinterConnection printerConnection)
        {
        }
    }
}
