/*
 * The completion pane of the media setting wizard. Because IsLastPane is true, MediaSettingPane
 * shows Next as Done and disables Back, and also disables Cancel when cancellation is allowed. The
 * view and its presenter are built through InternalFactory each time the pane starts its display.
 */
using System.Windows.Forms;
using MivaDex.Helpers.WizardControl;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The last pane: reports the media setting result; Done ends the wizard.
    /// </summary>
    internal class CompleteMediaSettingPane : MediaSettingPane
    {
        public CompleteMediaSettingPane(bool presentHelp, bool allowCancellation, IWizardPane previousWizardPane, IPrinterConnection printerConnection)
            : base(presentHelp, allowCancellation, previousWizardPane, printerConnection)
        {
        }

        protected override bool IsLastPane { get { return true; } }

        /// <summary>
        /// Before returning this, the base NextWizardPane clears this pane's button handler.
        /// </summary>
        protected override IWizardPane NewNextWizardPane()
        {
            return null;
        }

        protected override Control NewView()
        {
            ICompleteMediaSettingView view = InternalFactory.I.New_CompleteMediaSettingView();
            // The presenter reads MediaSettingResult as soon as it is built, so the texts show
            // what the earlier steps left on the connection.
            InternalFactory.I.New_CompleteMediaSettingPresenter(view, printerConnection);
            return view.View;
        }
    }
}
