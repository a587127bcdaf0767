using MivaDex.Helpers.WizardControl;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
	/// <summary>
	/// First wizard pane: the printer model and its emulation. A model is always chosen, so Next is
	/// always enabled; it leads to the interface type pane.
	/// </summary>
	internal class PrinterModelPane : IWizardPane
	{
		private bool presentHelp;
		private bool allowCancellation;
		private IPrinterConnection printerConnection;
		private WizardNavigationCapabilityChangeEventHandler wizardNavigationCapabilityChangeEvent;

		public PrinterModelPane(	bool _presentHelp,
									bool _allowCancellation,
									IPrinterConnection _printerConnection )
		{
			presentHelp = _presentHelp;
			allowCancellation = _allowCancellation;
			printerConnection = _printerConnection;
		}

		IWizardPane IWizardPane.
		NextWizardPane
		{
			get
			{
				return InternalFactory.I.
					New_InterfaceTypePane( presentHelp, allowCancellation, this, printerConnection );
			}
		}

		/// <summary>
		/// This is the first pane, so there is nothing to go back to.
		/// </summary>
		IWizardPane IWizardPane.
		PreviousWizardPane
		{
			get { return null; }
		}

		StartingWizardPaneDisplay IWizardPane.
		StartDisplay()
		{
			IPrinterModelView _view = InternalFactory.I.New_PrinterModelView();
			InternalFactory.I.New_PrinterModelPresenter( _view, printerConnection );

			string htmlResourceFilename = presentHelp ? "PrinterConnectionWizard.htm" : null;

			WizardCancelButtonState cancelButtonState =
				(allowCancellation == true)?
					WizardCancelButtonState.Enabled:
					WizardCancelButtonState.Absent;

			return new StartingWizardPaneDisplay(	_view.View,
													WizardBackNavigationButtonState.Absent,
													WizardNextNavigationButtonState.Enabled,
													cancelButtonState,
													htmlResourceFilename );
		}

		bool IWizardPane.
		ProcessCancelRequest()
		{
			return true;
		}

		void IWizardPane.
		SubscribeWizardNavigationCapabilityChangeEvent( WizardNavigationCapabilityChangeEventHandler handler )
		{
			wizardNavigationCapabilityChangeEvent += handler;
		}
	}
}
