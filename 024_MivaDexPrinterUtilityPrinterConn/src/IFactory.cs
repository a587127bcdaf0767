using MivaDex.Helpers.WizardControl;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// Defines the printer connection wizard external factory.
    /// </summary>
    public interface IFactory
    {
        /// <summary>
        /// Constructs a new printer connection wizard.
        /// </summary>
        /// <param name="presentHelp">
        /// if set to <c>true</c> then help is presented for each pane of the wizard.
        /// </param>
        /// <param name="allowCancellation">
        /// if set to <c>true</c> then the cancel button is shown on every pane of the wizard.
        /// </param>
        /// <param name="printerConnection">
        /// The configured printer connection information that the wizard presents.
        /// </param>
        /// <returns>Returns the constructed wizard.</returns>
        IWizard New_PrinterConnectionWizard(bool presentHelp, bool allowCancellation,
            IPrinterConnection printerConnection);

        /// <summary>
        /// Constructs a new printer connection wizard for the specified media setting result.
        /// </summary>
        /// <param name="presentHelp">
        /// if set to <c>true</c> then help is presented for each pane of the wizard.
        /// </param>
        /// <param name="allowCancellation">
        /// if set to <c>true</c> then the cancel button is shown on every pane of the wizard.
        /// </param>
        /// <param name="printerConnection">
        /// The configured printer connection information that the wizard presents.
        /// </param>
        /// <param name="mediaSettingResult">The media setting result.</param>
        /// <returns>Returns the constructed wizard.</returns>
        IWizard New_PrinterConnectionWizard(bool presentHelp, bool allowCancellation,
            IPrinterConnection printerConnection, MediaSettingResult mediaSettingResult);
    }
}
