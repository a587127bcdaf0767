/*
 * Wizard pane where the user picks how the printer is connected, and it is the last pane, since
 * NextWizardPane returns null. StartDisplay creates the interface-type view and its presenter, and
 * computes the button states from the shared printer connection. When the connection raises its
 * change event, the pane recomputes the same states and passes them to its subscribers. The Back
 * button is Absent when SINGLE_Exists is true and Disabled otherwise, matching the pane Factory
 * starts on in each case.
 */
using MivaDex.Helpers.WizardControl;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
	internal class InterfaceTypePane : IWizardPane
	{
		private bool presentHelp;
		private bool allowCancellation;
		private IWizardPane previousWizardPane;
		private PrinterUtilityFn.IPrinterConnection printerConnection;
		WizardNavigationCapabilityChangeEventHandler wizardNavigationCapabilityChangeEvent;

		public InterfaceTypePane(	bool _presentHelp,
									bool _allowCancellation,
									IWizardPane _previousWizardPane,
									PrinterUtilityFn.IPrinterConnection _printerConnection )
		{
			presentHelp = _presentHelp;
			allowCancellation = _allowCancellation;
			previousWizardPane = _previousWizardPane;
			printerConnection = _printerConnection;
			// Subscribing here lets the pane react to changes for as long as the connection raises
			// events; WhenPrinterConnectionChanged guards against the connection having been
			// cleared.
			printerConnection.SubscribePrinterConnectionChangedEvent(
				new PrinterUtilityFn.PrinterConnectionChangedEventHandler(
					WhenPrinterConnectionChanged ) );
		}

		IWizardPane IWizardPane.
		NextWizardPane
		{
			get	{ return null; }
		}

		IWizardPane IWizardPane.
		PreviousWizardPane
		{
			get
			{
				// Clearing the connection before going back makes WhenPrinterConnectionChanged
				// return early from then on, so this pane stops raising navigation-state events
				// after the user leaves it.
				printerConnection = null;
				return previousWizardPane;
			}
		}

		StartingWizardPaneDisplay IWizardPane.
		StartDisplay()
		{
			IInterfaceTypeView _view = InternalFactory.I.New_InterfaceTypeView();
			// The presenter is not stored here; it wires itself to the view's selection event in
			// its constructor.
			InternalFactory.I.New_InterfaceTypePresenter( _view, printerConnection );

			string htmlResourceFilename;
			if( presentHelp ) htmlResourceFilename = "PrinterConnectionWizard.htm";
			else htmlResourceFilename = null;

			// Next is enabled only when PortName differs from "". For example, "COM1" gives
			// Enabled, while "" gives Disabled. A null PortName is not equal to "" and so also
			// gives Enabled.
			WizardNextNavigationButtonState nextNavigationButtonState =
				(printerConnection.PortName == "")?
					WizardNextNavigationButtonState.Disabled:
					WizardNextNavigationButtonState.Enabled;

			// When cancellation is not allowed, the Cancel button is hidden (Absent) rather than
			// shown disabled.
			WizardCancelButtonState cancelButtonState =
				(allowCancellation == true)?
					WizardCancelButtonState.Enabled:
					WizardCancelButtonState.Absent;

			if( Definitions.SINGLE_Exists )
			{
				return new StartingWizardPaneDisplay(	_view.View,
														WizardBackNavigationButtonState.Absent,
														nextNavigationButtonState,
														cancelButtonState,
														htmlResourceFilename );
			}
			else
			{
				return new StartingWizardPaneDisplay(	_view.View,
														WizardBackNavigationButtonState.Disabled,
														nextNavigationButtonState,
														cancelButtonState,
														htmlResourceFilename );
			}
		}

		bool IWizardPane.
		ProcessCancelRequest()
		{
			// Cancellation is accepted unconditionally; the pane has no pending state to confirm.
			return true;
		}

		void IWizardPane.
		SubscribeWizardNavigationCapabilityChangeEvent( WizardNavigationCapabilityChangeEventHandler handler )
		{
			// Handlers are combined with +=, so every subscriber is called when the event fires.
			wizardNavigationCapabilityChangeEvent += handler;
		}

		private void WhenPrinterConnectionChanged( IPrinterConnection ignore )
		{
			if( printerConnection == null ) return;
			// With no subscribers there is nobody to notify, and invoking a null delegate would
			// throw.
			if( wizardNavigationCapabilityChangeEvent == null ) return;

			// These are the same rules as in StartDisplay, so the buttons stay consistent after
			// the port name changes.
			WizardNextNavigationButtonState nextNavigationButtonState =
				(printerConnection.PortName == "")?
					WizardNextNavigationButtonState.Disabled:
					WizardNextNavigationButtonState.Enabled;

			WizardCancelButtonState cancelButtonState =
				(allowCancellation == true)?
					WizardCancelButtonState.Enabled:
					WizardCancelButtonState.Absent;

			if( Definitions.SINGLE_Exists )
			{
				wizardNavigationCapabilityChangeEvent(
					WizardBackNavigationButtonState.Absent,
					nextNavigationButtonState,
					cancelButtonState );
			}
			else
			{
				wizardNavigationCapabilityChangeEvent(
					WizardBackNavigationButtonState.Disabled,
					nextNavigationButtonState,
					cancelButtonState );
			}
		}
	}
}
