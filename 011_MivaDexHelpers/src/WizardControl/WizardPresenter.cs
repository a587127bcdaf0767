/*
 * Connects the wizard view to a chain of panes. The constructor subscribes to the view's four
 * request events and shows the starting pane. SwitchCurrentPane subscribes to each new pane's
 * capability changes, reads its StartDisplay and then updates the help button, the navigation
 * buttons and the pane area. Next moves to the pane's NextWizardPane, or raises done when that is
 * null, while Back moves to PreviousWizardPane if there is one.
 */
using System;
using System.IO;
using System.Windows.Forms;

using MivaDex.Helpers.Process;

namespace MivaDex.Helpers.WizardControl
{
	internal class WizardPresenter
	{
		private IWizardView view;
		private IWizardPane currentPane;
		private string currentPaneHelpHtmlPath;
		private WizardNavigationCapabilityChangeEventHandler currentSubscribeWizardNavigationCapabilityChangeEventHandler;
		private event WizardCanceledEventHandler wizardCanceledEvent;
		private event WizardDoneEventHandler wizardDoneEvent;

		public WizardPresenter(IWizardView _view, IWizardPane _startingPane, WizardCanceledEventHandler wizardCanceledHandler, WizardDoneEventHandler wizardDoneHandler)
		{
			view = _view;
			view.SubscribeNextTransitionRequestedEvent(NextTransitionRequestedHandler);
			view.SubscribeBackTransitionRequestedEvent(BackTransitionRequestedHandler);
			view.SubscribeCancelRequestedEvent(CancelRequestedHandler);
			view.SubscribeHelpRequestedEvent(HelpRequestedHandler);
			// The starting pane is shown before the outer handlers are added; done and canceled
			// are raised only from later button handlers.
			SwitchCurrentPane(_startingPane);
			wizardCanceledEvent += wizardCanceledHandler;
			wizardDoneEvent += wizardDoneHandler;
		}

		private void SwitchCurrentPane(IWizardPane nextPane)
		{
			currentPane = nextPane;
			currentSubscribeWizardNavigationCapabilityChangeEventHandler = WizardNavigationCapabilityChangeHandler;
			// Each pane's capability changes go to WizardNavigationCapabilityChangeHandler, which
			// resets the buttons without an option name.
			currentPane.SubscribeWizardNavigationCapabilityChangeEvent(currentSubscribeWizardNavigationCapabilityChangeEventHandler);
			StartingWizardPaneDisplay startDisplay = currentPane.StartDisplay();
			currentPaneHelpHtmlPath = startDisplay.HelpHtmlPath;
			if (currentPaneHelpHtmlPath == null)
			{
				view.HideHelpButton();
			}
			else
			{
				view.ShowHelpButton();
			}
			view.ChangeNavigationButtons(startDisplay.BackButtonState, startDisplay.NextButtonState, startDisplay.CancelButtonState, startDisplay.BackNavigationOptionName);
			view.DisplayWizardPane(startDisplay.Display);
		}

		/*
		 *  IView Event Handler Methods
		 */
		private void CancelRequestedHandler()
		{
			// The pane decides: canceled is raised only when ProcessCancelRequest returns true.
			if(currentPane.ProcessCancelRequest()
				&& wizardCanceledEvent != null)
			{
				wizardCanceledEvent();
			}
		}

		private void NextTransitionRequestedHandler()
		{
			IWizardPane nextPane = currentPane.NextWizardPane;
			if (nextPane != null)
			{
				SwitchCurrentPane(nextPane);
			}
			else
			{
				if (wizardDoneEvent != null)
				{
					wizardDoneEvent();
				}
			}
		}

		private void BackTransitionRequestedHandler()
		{
			IWizardPane previousPane = currentPane.PreviousWizardPane;
			if (previousPane != null)
			{
				SwitchCurrentPane(previousPane);
			}
		}

		private void HelpRequestedHandler()
		{
			try 
			{
				string exeParentDirPath = Directory.GetParent(System.Windows.Forms.Application.ExecutablePath).FullName;
				// The help path is resolved against the executable's folder, which is also the
				// working folder. With the executable in C:\App and a help path of help\p.html,
				// this opens C:\App\help\p.html with the open verb.
				IProcess p = Factory.I.New_ProcessStarter().DoFileVerb(exeParentDirPath+"\\"+currentPaneHelpHtmlPath, "open", exeParentDirPath);
				if (p != null)
				{
					p.Dispose();
				}
			} 
			catch (Exception)
			{
				// Any failure in locating or opening the file ends in an error box rather than an
				// exception.
				view.ShowMessageBox(
					"The help file could not be shown."
					, "Failure"
					, MessageBoxButtons.OK
					, MessageBoxIcon.Error);
			}
		}
		/*
		 * End of IView Event Handler Methods
		 */

		/*
		 * IModel Event Handler Methods
		 */
		private void WizardNavigationCapabilityChangeHandler(WizardBackNavigationButtonState backButtonState, WizardNextNavigationButtonState nextButtonState, WizardCancelButtonState cancelButtonState)
		{
			view.ChangeNavigationButtons(backButtonState, nextButtonState, cancelButtonState, null);
		}
		/*
		 * End of IModel Event Handler Methods
		 */
	}
}
