using System.Windows.Forms;

namespace MivaDex.Helpers.WizardControl
{
	/// <summary>
	/// A wizard frame that shows a chain of panes with Back, Next, Cancel and Help buttons.
	/// </summary>
	public interface IWizard
	{
		Control View { get; }

		/// <summary>
		/// Shows the starting pane; the following panes come from each pane's NextWizardPane.
		/// </summary>
		void Initialize(IWizardPane startingPane);

		void SubscribeWizardCanceledEvent(WizardCanceledEventHandler handler);

		void SubscribeWizardDoneEvent(WizardDoneEventHandler handler);
	}

	/// <summary>
	/// One page of a wizard. A null NextWizardPane makes Next finish the wizard.
	/// </summary>
	public interface IWizardPane
	{
		IWizardPane NextWizardPane { get; }

		IWizardPane PreviousWizardPane { get; }

		StartingWizardPaneDisplay StartDisplay();

		/// <summary>
		/// False keeps the wizard open.
		/// </summary>
		bool ProcessCancelRequest();

		void SubscribeWizardNavigationCapabilityChangeEvent(WizardNavigationCapabilityChangeEventHandler handler);
	}

	/// <summary>
	/// What the wizard presenter asks of the wizard frame.
	/// </summary>
	internal interface IWizardView
	{
		void SubscribeCancelRequestedEvent(CancelRequestedEventHandler handler);

		void SubscribeNextTransitionRequestedEvent(NextTransitionRequestedEventHandler handler);

		void SubscribeBackTransitionRequestedEvent(BackTransitionRequestedEventHandler handler);

		void SubscribeHelpRequestedEvent(HelpRequestedEventHandler handler);

		void HideHelpButton();

		void ShowHelpButton();

		void ChangeNavigationButtons(WizardBackNavigationButtonState backButtonState, WizardNextNavigationButtonState nextButtonState, WizardCancelButtonState cancelButtonState, string backNavigationOptionName = null);

		void DisplayWizardPane(Control wizardPane);

		DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
	}

	/// <summary>
	/// The second name set (Absent, Disabled, Unavailable) is the one the panes of the printer
	/// connection wizard use; each is an alias of the state with the same meaning.
	/// </summary>
	public enum WizardBackNavigationButtonState
	{
		Invisible,
		Visible,
		Enabled,
		VisibleAsOptionName,
		EnabledAsOptionName,
		Absent = Invisible,
		Disabled = Visible,
		Unavailable = Visible,
	}

	public enum WizardNextNavigationButtonState
	{
		Invisible,
		Visible,
		Enabled,
		VisibleAsDone,
		EnabledAsDone,
		Disabled = Visible,
		Disable = Visible,
		Enable = Enabled,
	}

	public enum WizardCancelButtonState
	{
		Invisible,
		Visible,
		Enabled,
		Absent = Invisible,
		Disabled = Visible,
		Unavailable = Visible,
		Available = Enabled,
	}

	public delegate void WizardCanceledEventHandler();

	public delegate void WizardDoneEventHandler();

	public delegate void CancelRequestedEventHandler();

	public delegate void NextTransitionRequestedEventHandler();

	public delegate void BackTransitionRequestedEventHandler();

	public delegate void HelpRequestedEventHandler();

	public delegate void WizardNavigationCapabilityChangeEventHandler(WizardBackNavigationButtonState backButtonState, WizardNextNavigationButtonState nextButtonState, WizardCancelButtonState cancelButtonState);
}
