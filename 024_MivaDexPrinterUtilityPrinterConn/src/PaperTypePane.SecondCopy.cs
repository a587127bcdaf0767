/*
 * Drives the paper-type step of a printer connection wizard. StartDisplay builds a view and a
 * presenter around the shared printer connection and returns the first display with Back
 * unavailable and Next disabled. The constructor subscribes to the connection's change event, and
 * each change works out whether Next may be enabled and reports the button states to the handler
 * registered through SubscribeWizardNavigationCapabilityChangeEvent. Reading NextWizardPane drops
 * that handler before building the following pane.
 */
using System.Windows.Forms;

using MivaDex.Helpers.WizardControl;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    internal class PaperTypePane : IWizardPane
    {
        bool presentHelp;
        bool allowCancellation;
        IWizardPane previousWizardPane;

        IPrinterConnection printerConnection;
        WizardNavigationCapabilityChangeEventHandler wizardNavigationCapabilityChangeEvent;

        public PaperTypePane(bool _presentHelp,
            bool _allowCancellation,
            IWizardPane _previousWizardPane,
            IPrinterConnection _printerConnection)
        {
            presentHelp = _presentHelp;
            allowCancellation = _allowCancellation;
            previousWizardPane = _previousWizardPane;
            printerConnection = _printerConnection;

            // Subscribing in the constructor means changes are seen from construction on, but
            // WhenPrinterConnectionChanged does nothing until a navigation handler is registered.
            this.printerConnection.SubscribePrinterConnectionChangedEvent(this.WhenPrinterConnectionChanged);
        }

        IWizardPane IWizardPane.NextWizardPane
        {
            get
            {
                // Once the handler is cleared, later connection changes still reach
                // WhenPrinterConnectionChanged but return early there, so they no longer drive
                // this pane's buttons.
                wizardNavigationCapabilityChangeEvent = null;
                return InternalFactory.I.New_SensorTypePane(presentHelp, allowCancellation, this, printerConnection);
            }
        }

        IWizardPane IWizardPane.PreviousWizardPane
        {
            get
            {
                // There is no earlier pane to go back to, which matches the Back state Unavailable
                // reported by StartDisplay and WhenPrinterConnectionChanged.
                return null;
            }
        }

        StartingWizardPaneDisplay IWizardPane.StartDisplay()
        {
            var paperTypeView = InternalFactory.I.New_PaperTypeView();
            // The presenter's constructor resets the connection's MediaSettingResult to Unchanged
            // and PaperType to Unspecified, so each display starts with no paper type chosen.
            var presenter = InternalFactory.I.New_PaperTypePresenter(paperTypeView, printerConnection);

            //Help
            string helpFilePaneRelativeLocation = presentHelp ? "PrinterConnectionWizard.htm" : null;

            //Cancel Button State
            WizardCancelButtonState cancelButtonState = allowCancellation ? WizardCancelButtonState.Available : WizardCancelButtonState.Unavailable;

            // Next starts disabled; only a later connection change reported through
            // WhenPrinterConnectionChanged can enable it.
            StartingWizardPaneDisplay startingWizardPaneDisplay = new StartingWizardPaneDisplay(
                paperTypeView.View,
                WizardBackNavigationButtonState.Unavailable,
                WizardNextNavigationButtonState.Disable,
                cancelButtonState,
                helpFilePaneRelativeLocation,
                null);

            return startingWizardPaneDisplay;
        }

        bool IWizardPane.ProcessCancelRequest()
        {
            // Cancel is accepted unconditionally, and the connection is left untouched.
            return true;
        }

        void IWizardPane.SubscribeWizardNavigationCapabilityChangeEvent(WizardNavigationCapabilityChangeEventHandler handler)
        {
            // Removing before adding keeps a handler registered at most once, even if it is
            // subscribed repeatedly.
            this.wizardNavigationCapabilityChangeEvent -= handler;
            this.wizardNavigationCapabilityChangeEvent += handler;
        }

        void WhenPrinterConnectionChanged(IPrinterConnection ignore)
        {
            if (this.printerConnection == null) return;
            // There is nothing to notify before a handler is subscribed or after NextWizardPane
            // has cleared it.
            if (this.wizardNavigationCapabilityChangeEvent == null) return;

            // The next button displays enabled/disabled, depending on the progress in acquiring the paper type.
            WizardNextNavigationButtonState wizardNextNavigationButtonState = (this.printerConnection.PaperType == PaperType.Unspecified || this.printerConnection.MediaSettingResult == MediaSettingResult.UserCanceled) ? WizardNextNavigationButtonState.Disable : WizardNextNavigationButtonState.Enable;

            // Cancel Button State
            WizardCancelButtonState cancelButtonState = this.allowCancellation ? WizardCancelButtonState.Available : WizardCancelButtonState.Unavailable;


            // Example: PaperType ContinuousLabel with MediaSettingResult Unchanged reports Next as
            // Enable, while the same type with UserCanceled reports Disable.
            this.wizardNavigationCapabilityChangeEvent(
                WizardBackNavigationButtonState.Unavailable,
                wizardNextNavigationButtonState,
                cancelButtonState);
        }
    }
}
