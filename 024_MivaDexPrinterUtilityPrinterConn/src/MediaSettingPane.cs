using System.Windows.Forms;
using MivaDex.Helpers.WizardControl;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// What the media-setting panes after the paper type share: Back leads to the pane before
    /// (disabled when the wizard started here), Next is disabled while the step's printer work was
    /// cancelled or failed (MediaSettingResult UserCanceled or Failure), and cancelling the wizard
    /// records UserCanceled. The button states follow every change of the connection until the
    /// pane is left.
    /// </summary>
    internal abstract class MediaSettingPane : IWizardPane
    {
        protected readonly bool presentHelp;
        protected readonly bool allowCancellation;
        protected readonly IWizardPane previousWizardPane;
        protected readonly IPrinterConnection printerConnection;
        private WizardNavigationCapabilityChangeEventHandler wizardNavigationCapabilityChangeEvent;

        protected MediaSettingPane(bool _presentHelp, bool _allowCancellation, IWizardPane _previousWizardPane, IPrinterConnection _printerConnection)
        {
            presentHelp = _presentHelp;
            allowCancellation = _allowCancellation;
            previousWizardPane = _previousWizardPane;
            printerConnection = _printerConnection;
            printerConnection.SubscribePrinterConnectionChangedEvent(WhenPrinterConnectionChanged);
        }

        /// <summary>
        /// The pane that follows; null ends the wizard.
        /// </summary>
        protected abstract IWizardPane NewNextWizardPane();

        /// <summary>
        /// Builds the view and its presenter through InternalFactory and returns the view's control.
        /// </summary>
        protected abstract Control NewView();

        /// <summary>
        /// The completion pane: Next reads Done, and there is nothing left to go back to or cancel.
        /// </summary>
        protected virtual bool IsLastPane { get { return false; } }

        IWizardPane IWizardPane.NextWizardPane
        {
            get
            {
                // The panes left behind stay subscribed to the connection: dropping the handler
                // stops this one from driving the buttons of the next.
                wizardNavigationCapabilityChangeEvent = null;
                return NewNextWizardPane();
            }
        }

        IWizardPane IWizardPane.PreviousWizardPane
        {
            get
            {
                if (previousWizardPane != null) wizardNavigationCapabilityChangeEvent = null;
                return previousWizardPane;
            }
        }

        StartingWizardPaneDisplay IWizardPane.StartDisplay()
        {
            Control view = NewView();
            string helpURL = presentHelp ? "PrinterConnectionWizard.htm" : null;
            return new StartingWizardPaneDisplay(view, BackState(), NextState(), CancelState(), helpURL);
        }

        bool IWizardPane.ProcessCancelRequest()
        {
            printerConnection.MediaSettingResult = MediaSettingResult.UserCanceled;
            return true;
        }

        void IWizardPane.SubscribeWizardNavigationCapabilityChangeEvent(WizardNavigationCapabilityChangeEventHandler handler)
        {
            wizardNavigationCapabilityChangeEvent -= handler;
            wizardNavigationCapabilityChangeEvent += handler;
        }

        private WizardBackNavigationButtonState BackState()
        {
            return (previousWizardPane == null || IsLastPane) ? WizardBackNavigationButtonState.Disabled : WizardBackNavigationButtonState.Enabled;
        }

        private WizardNextNavigationButtonState NextState()
        {
            if (IsLastPane) return WizardNextNavigationButtonState.EnabledAsDone;
            MediaSettingResult result = printerConnection.MediaSettingResult;
            return (result == MediaSettingResult.UserCanceled || result == MediaSettingResult.Failure)
                ? WizardNextNavigationButtonState.Disabled
                : WizardNextNavigationButtonState.Enabled;
        }

        private WizardCancelButtonState CancelState()
        {
            if (!allowCancellation) return WizardCancelButtonState.Absent;
            return IsLastPane ? WizardCancelButtonState.Disabled : WizardCancelButtonState.Enabled;
        }

        private void WhenPrinterConnectionChanged(IPrinterConnection ignore)
        {
            if (wizardNavigationCapabilityChangeEvent == null) return;
            wizardNavigationCapabilityChangeEvent(BackState(), NextState(), CancelState());
        }
    }
}
