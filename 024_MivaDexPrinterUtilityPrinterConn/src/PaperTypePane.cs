/*
 * Drives the paper-type step of a printer connection wizard and decides where that step leads.
 * StartDisplay pairs a new view with a presenter over the shared printer connection and shows Back
 * and Next disabled. Afterwards, the connection's change event, subscribed in the constructor,
 * recomputes the Next state and reports it through the handler registered by
 * SubscribeWizardNavigationCapabilityChangeEvent. A Succeeded media setting result turns Next into
 * Done and makes NextWizardPane return null. Any other result leads on to the pane from
 * New_SensorTypePane. Cancelling records UserCanceled on the connection before it is allowed.
 */
using MivaDex.Helpers.WizardControl;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using System.Windows.Forms;
namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    internal class PaperTypePane : IWizardPane
    {
        private bool presentHelp = false;
        private bool allowCancellation = false;
        private IWizardPane previousWizardPane = null;
        private IPrinterConnection printerConnection = null;
        private WizardNavigationCapabilityChangeEventHandler wizardNavigationCapabilityChangeEvent = null;

        // =================================================================================

        // ---------------------------- public functions -----------------------------------

        // =================================================================================
        public PaperTypePane(bool _presentHelp,
                           bool _allowCancellation,
                           IWizardPane _previousWizardPane,
                           IPrinterConnection _printerConnection
                           )
        {
            this.presentHelp = _presentHelp;
            this.allowCancellation = _allowCancellation;
            this.previousWizardPane = _previousWizardPane;
            this.printerConnection = _printerConnection;
            // _printerConnection is dereferenced here, so a null connection throws during
            // construction.
            this.printerConnection.SubscribePrinterConnectionChangedEvent(this.WhenPrinterConnectionChanged);
        }

        // =================================================================================

        // ------------------------------------- implementation -----------------------------

        // =================================================================================
        IWizardPane IWizardPane.NextWizardPane
        {
            get
            {
                // The handler is cleared on both branches, so changes made after leaving this pane
                // return early in WhenPrinterConnectionChanged instead of updating its buttons.
                wizardNavigationCapabilityChangeEvent = null;
                // Skip (the presenter's Succeeded) keeps the printer's media setting: Next, shown
                // as Done, ends the wizard.
                if (this.printerConnection.MediaSettingResult == MediaSettingResult.Succeeded) return null;
                // Any result other than Succeeded moves on, and this pane is passed along as the
                // previous pane of the next step.
                return InternalFactory.I.New_SensorTypePane(presentHelp,
                                                            allowCancellation,
                                                            this,
                                                            printerConnection
                                                            );
            }
        }

        // =================================================================================

        IWizardPane IWizardPane.PreviousWizardPane
        {
            get
            {
                // No earlier pane exists, consistent with Back being reported Disabled in every
                // state this pane sends.
                return null;
            }
        }

        // =================================================================================

        StartingWizardPaneDisplay IWizardPane.StartDisplay()
        {
            IPaperTypeView view = InternalFactory.I.New_PaperTypeView();
            // The presenter is not kept here; its constructor resets the connection's media
            // setting result and paper type and subscribes to the view's events, so each display
            // starts from a cleared selection.
            InternalFactory.I.New_PaperTypePresenter(view, this.printerConnection);
            string helpURL = this.presentHelp ? "PrinterConnectionWizard.htm" : null;
            WizardCancelButtonState cancelButtonState = this.allowCancellation ? WizardCancelButtonState.Enabled : WizardCancelButtonState.Disabled;

            // Next starts Disabled; only WhenPrinterConnectionChanged can later enable it or
            // switch it to Done.
            return new StartingWizardPaneDisplay(view.View,
                                                 WizardBackNavigationButtonState.Disabled,
                                                 WizardNextNavigationButtonState.Disabled,
                                                 cancelButtonState,
                                                 helpURL,
                                                 null
                                                 );
        }

        // =================================================================================

        bool IWizardPane.ProcessCancelRequest()
        {
            // Cancel is accepted unconditionally, but first the connection is marked UserCanceled,
            // so its result no longer reads as Succeeded or Unchanged after the wizard closes.
            this.printerConnection.MediaSettingResult = MediaSettingResult.UserCanceled;
            return true;
        }

        // =================================================================================

        void IWizardPane.SubscribeWizardNavigationCapabilityChangeEvent(WizardNavigationCapabilityChangeEventHandler handler)
        {
            this.wizardNavigationCapabilityChangeEvent -= handler;
            // Removing before adding keeps a handler registered at most once across repeated
            // subscriptions.
            this.wizardNavigationCapabilityChangeEvent += handler;
        }

        // =================================================================================

        // -------------------------------- private function ---------------------------------

        // =================================================================================
        void WhenPrinterConnectionChanged(IPrinterConnection ignore)
        {
            if (this.printerConnection == null) return;
            // There is nothing to notify before a handler is subscribed or once NextWizardPane has
            // cleared it.
            if (this.wizardNavigationCapabilityChangeEvent == null) return;

            WizardNextNavigationButtonState nextEnableState;
            // Succeeded is the skip: Next ends the wizard. An Unknown type means nothing was chosen
            // or loaded yet; FAILED means reading or writing the setting was cancelled.
            if (this.printerConnection.MediaSettingResult == MediaSettingResult.Succeeded)
            {
                // Succeeded is tested first, so Done wins even when the paper type is still
                // Unknown. For example, a skip before any type is loaded still shows
                // EnabledAsDone.
                nextEnableState = WizardNextNavigationButtonState.EnabledAsDone;
            }
            else if ((this.printerConnection.PaperType == PaperType.Unknown) || (this.printerConnection.MediaSettingResult == MediaSettingResult.FAILED))
            {
                // Either condition alone disables Next, whatever the other value is.
                nextEnableState = WizardNextNavigationButtonState.Disabled;
            }
            else
            {
                // Example: a known paper type with result Unchanged enables Next, and
                // NextWizardPane then moves on instead of ending the wizard.
                nextEnableState = WizardNextNavigationButtonState.Enabled;
            }

            WizardCancelButtonState cancelButtonState = this.allowCancellation ? WizardCancelButtonState.Enabled : WizardCancelButtonState.Disabled;

            // Back is reported Disabled on every change, matching the null PreviousWizardPane.
            this.wizardNavigationCapabilityChangeEvent(WizardBackNavigationButtonState.Disabled,
                                                          nextEnableState,
                                                          cancelButtonState
                                                          );
        }

        // =================================================================================

    }
}
