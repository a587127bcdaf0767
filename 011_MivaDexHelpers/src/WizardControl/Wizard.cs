/*
 * Provides the wizard's WinForms view, a pane area above a bar of Back, Next, Cancel and Help
 * buttons, plus the record a pane returns to describe how it starts. Initialize creates a
 * WizardPresenter, which subscribes to this control's request events. Button clicks raise those
 * events, and the presenter answers by calling back into the view to swap panes, set button states
 * or show messages. View-changing methods wrap their work in a delegate and run it through Invoke
 * when called off the UI thread. Done and canceled notifications are relayed to outside
 * subscribers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.Helpers.WizardControl
{
	/// <summary>
	/// Describes how a pane first appears: its control, the starting state of each navigation
	/// button, an optional help file path and an optional text for the back button.
	/// </summary>
	public class StartingWizardPaneDisplay
	{
		Control display;
		WizardBackNavigationButtonState backButtonState;
		WizardNextNavigationButtonState nextButtonState;
		WizardCancelButtonState cancelButtonState;
		string helpHtmlPath;
		string backNavigationOptionName;

		/// <summary>
		/// A null help path makes the presenter hide the help button. The option name is put on the
		/// back button only in the VisibleAsOptionName and EnabledAsOptionName states.
		/// </summary>
		public StartingWizardPaneDisplay(Control _display, WizardBackNavigationButtonState _backButtonState, WizardNextNavigationButtonState _nextButtonState, WizardCancelButtonState _cancelButtonState, string _helpHtmlPath, string _backNavigationOptionName = null)
		{
			// Note: display cannot be null
			if( _display == null )
			{
				throw new ArgumentException("display must not be null");
			}

			display = _display;
			backButtonState = _backButtonState;
			nextButtonState = _nextButtonState;
			cancelButtonState = _cancelButtonState;
			helpHtmlPath = _helpHtmlPath;
			backNavigationOptionName = _backNavigationOptionName;
		}

		public Control Display
		{
			get
			{
				return display;
			}
			set
			{
				// Keeps the same non-null rule as the constructor, since the presenter docks and
				// displays this control directly.
				if( value == null )
				{
					throw new ArgumentException("display must not be null");
				}

				display = value;
			}
		}
		public WizardBackNavigationButtonState BackButtonState
		{
			get
			{
				return backButtonState;
			}
			set
			{
				backButtonState = value;
			}
		}
		public WizardNextNavigationButtonState NextButtonState
		{
			get
			{
				return nextButtonState;
			}
			set
			{
				nextButtonState = value;
			}
		}
		public WizardCancelButtonState CancelButtonState
		{
			get
			{
				return cancelButtonState;
			}
			set
			{
				cancelButtonState = value;
			}
		}
		public string HelpHtmlPath
		{
			get
			{
				return helpHtmlPath;
			}
			set
			{
				helpHtmlPath = value;
			}
		}
		public string BackNavigationOptionName
		{
			get
			{
				return backNavigationOptionName;
			}
			set
			{
				backNavigationOptionName = value;
			}
		}
	}

	public class Wizard : UserControl, IWizard, IWizardView
	{
		private Panel panel_paneDisplay;
		private Panel panelNavigationBar;
		private Button button_help;
		private Button button_back;
		private Button button_next;
		private Button button_cancel;
		private Panel panel_cancelSpacer;
		private event WizardCanceledEventHandler wizardCanceledEvent;
		private event WizardDoneEventHandler wizardDoneEvent;
		private event CancelRequestedEventHandler cancelRequestedEvent;
		private event NextTransitionRequestedEventHandler nextTransitionRequestedEvent;
		private event BackTransitionRequestedEventHandler backTransitionRequestedEvent;
		private event HelpRequestedEventHandler helpRequestedEvent;

		private System.ComponentModel.IContainer components;

		public Wizard()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Reports the size of the panel that hosts panes; each displayed pane is docked to fill
		/// it.
		/// </summary>
		[Browsable(true)]
		public Size WizardPaneSize { get { return this.panel_paneDisplay.Size; } }

		/*
		 * IWizardView Interface Methods
		 */
		public Control View
		{
			get { 
				return this;
			}
		}

		/// <summary>
		/// The presenter is not stored here. It stays reachable through the handlers it subscribes
		/// to this control's events, and it receives the wrappers below to raise done and cancel.
		/// </summary>
		public void Initialize(IWizardPane startingPane)
		{
			// constructing a presenter subscribes to the wizard events here
			new WizardPresenter(this, startingPane, WizardCanceledHandler, WizardDoneHandler);
		}

		/// <summary>
		/// Outside code registers here for the final outcome, which the presenter triggers through
		/// WizardCanceledHandler.
		/// </summary>
		public void SubscribeWizardCanceledEvent(WizardCanceledEventHandler handler)
		{
			wizardCanceledEvent += handler;
		}

		public void SubscribeWizardDoneEvent(WizardDoneEventHandler handler)
		{
			wizardDoneEvent += handler;
		}

		void IWizardView.SubscribeCancelRequestedEvent(CancelRequestedEventHandler handler)
		{
			cancelRequestedEvent += handler;
		}

		void IWizardView.SubscribeNextTransitionRequestedEvent(NextTransitionRequestedEventHandler handler)
		{
			nextTransitionRequestedEvent += handler;
		}

		void IWizardView.SubscribeBackTransitionRequestedEvent(BackTransitionRequestedEventHandler handler)
		{
			backTransitionRequestedEvent += handler;
		}

		void IWizardView.SubscribeHelpRequestedEvent(HelpRequestedEventHandler handler)
		{
			helpRequestedEvent += handler;
		}

		/// <summary>
		/// Invoke blocks until the delegate has run on the UI thread, so the button is hidden by
		/// the time this returns.
		/// </summary>
		void IWizardView.HideHelpButton()
		{
			MethodInvoker methodInvoker = delegate
			{
				button_help.Hide();
			};
			if (this.InvokeRequired)
			{
				this.Invoke(methodInvoker);
			}
			else
			{
				methodInvoker();
			}
		}

		void IWizardView.ShowHelpButton()
		{
			MethodInvoker methodInvoker = delegate
			{
				button_help.Show();
			};
			if (this.InvokeRequired)
			{
				this.Invoke(methodInvoker);
			}
			else
			{
				methodInvoker();
			}
		}

		/// <summary>
		/// Each switch maps one button state. Visible shows a disabled button and Enabled an active
		/// one, while Invisible only hides it and leaves its enabled flag and text as they were.
		/// </summary>
		void IWizardView.ChangeNavigationButtons(WizardBackNavigationButtonState backButtonState, WizardNextNavigationButtonState nextButtonState, WizardCancelButtonState cancelButtonState, string backNavigationOptionName = null)
		{
			MethodInvoker methodInvoker = delegate
			{
				switch (backButtonState)
				{
					case WizardBackNavigationButtonState.Invisible:
						{
							button_back.Visible = false;
						} break;
					case WizardBackNavigationButtonState.Visible:
						{
							button_back.Enabled = false;
							button_back.Visible = true;
						} break;
					case WizardBackNavigationButtonState.Enabled:
						{
							button_back.Enabled = true;
							button_back.Visible = true;
						} break;
					// Option-name states replace the back text and the plain states do not reset
					// it, so text set here stays on the button until another option-name state
					// sets new text.
					case WizardBackNavigationButtonState.VisibleAsOptionName:
						{
							button_back.Enabled = false;
							button_back.Visible = true;
							button_back.Text = backNavigationOptionName;
						} break;
					case WizardBackNavigationButtonState.EnabledAsOptionName:
						{
							button_back.Enabled = true;
							button_back.Visible = true;
							button_back.Text = backNavigationOptionName;
						} break;
				}
				switch (nextButtonState)
				{
					case WizardNextNavigationButtonState.Invisible:
						{
							button_next.Visible = false;
						} break;
					// Every visible Next state sets its text to either the Next or the Done
					// resource string; for example, EnabledAsDone gives an active button showing
					// the Done string.
					case WizardNextNavigationButtonState.Visible:
						{
							button_next.Text = MivaDex.Helpers.Properties.Resources.String_NextButton;
							button_next.Enabled = false;
							button_next.Visible = true;
						} break;
					case WizardNextNavigationButtonState.Enabled:
						{
							button_next.Text = MivaDex.Helpers.Properties.Resources.String_NextButton;
							button_next.Enabled = true;
							button_next.Visible = true;
						} break;
					case WizardNextNavigationButtonState.VisibleAsDone:
						{
							button_next.Text = MivaDex.Helpers.Properties.Resources.String_DoneButton;
							button_next.Enabled = false;
							button_next.Visible = true;
						} break;
					case WizardNextNavigationButtonState.EnabledAsDone:
						{
							button_next.Text = MivaDex.Helpers.Properties.Resources.String_DoneButton;
							button_next.Enabled = true;
							button_next.Visible = true;
						} break;
				}
				switch (cancelButtonState)
				{
					// The spacer is hidden and shown together with Cancel so that the gap in the
					// bar follows the button.
					case WizardCancelButtonState.Invisible:
						{
							button_cancel.Visible = false;
							panel_cancelSpacer.Visible = false;
						} break;
					case WizardCancelButtonState.Visible:
						{
							button_cancel.Enabled = false;
							button_cancel.Visible = true;
							panel_cancelSpacer.Visible = true;
						} break;
					case WizardCancelButtonState.Enabled:
						{
							button_cancel.Enabled = true;
							button_cancel.Visible = true;
							panel_cancelSpacer.Visible = true;
						} break;
				}
			};
			if (this.InvokeRequired)
			{
				this.Invoke(methodInvoker);
			}
			else
			{
				methodInvoker();
			}
		}

		/// <summary>
		/// Null is rejected before marshalling, so the exception is thrown on the caller's thread.
		/// </summary>
		void IWizardView.DisplayWizardPane(Control wizardPane)
		{
			// Note: wizardPane cannot be null
			if( wizardPane == null )
			{
				throw new ArgumentException("wizardPane must not be null");
			}

			MethodInvoker methodInvoker = delegate
			{
				wizardPane.Dock = DockStyle.Fill;
				// Clearing first keeps a single pane in the panel, and the new pane is docked to
				// fill it.
				panel_paneDisplay.Controls.Clear();
				panel_paneDisplay.Controls.Add(wizardPane);
			};
			if (this.InvokeRequired)
			{
				this.Invoke(methodInvoker);
			}
			else
			{
				methodInvoker();
			}
		}

		DialogResult IWizardView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			// Invoke runs synchronously, so response holds the box's result by the time it is
			// returned.
			DialogResult response = DialogResult.None;
			MethodInvoker methodInvoker = delegate
			{
				response = MessageBox.Show(text, caption, buttons, icon);
			};
			if (this.InvokeRequired)
			{
				this.Invoke(methodInvoker);
			}
			else
			{
				methodInvoker();
			}
			return response;
		}
		/*
		 * End of IWizardView Interface Methods
		 */

		/*
		 * IView Event Handler Wrapper Methods
		 */
		private void WizardCanceledHandler()
		{
			// An event with no subscribers is null, so each raise is guarded.
			if (wizardCanceledEvent != null)
			{
				wizardCanceledEvent();
			}
		}

		private void WizardDoneHandler()
		{
			if (wizardDoneEvent != null)
			{
				wizardDoneEvent();
			}
		}

		/// <summary>
		/// Button clicks only raise request events; the presenter decides what happens next.
		/// </summary>
		private void button_cancel_Click(object sender, EventArgs e)
		{
			if (cancelRequestedEvent != null)
			{
				cancelRequestedEvent();
			}
		}

		private void button_next_Click(object sender, EventArgs e)
		{
			if (nextTransitionRequestedEvent != null)
			{
				nextTransitionRequestedEvent();
			}
		}

		private void button_back_Click(object sender, EventArgs e)
		{
			if (backTransitionRequestedEvent != null)
			{
				backTransitionRequestedEvent();
			}
		}

		private void button_help_Click(object sender, EventArgs e)
		{
			if (helpRequestedEvent != null)
			{
				helpRequestedEvent();
			}
		}
		/*
		 * End of IView Event Handler Wrapper Methods
		 */

		protected override void Dispose(bool disposing)
		{
			// Designer-created components are disposed only on explicit disposal, not from a
			// finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wizard));
            this.button_next = new System.Windows.Forms.Button();
            this.button_back = new System.Windows.Forms.Button();
            this.panel_paneDisplay = new System.Windows.Forms.Panel();
            this.panelNavigationBar = new System.Windows.Forms.Panel();
            this.panel_cancelSpacer = new System.Windows.Forms.Panel();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_help = new System.Windows.Forms.Button();
            this.panelNavigationBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_next
            // 
            this.button_next.AccessibleDescription = null;
            this.button_next.AccessibleName = null;
            resources.ApplyResources(this.button_next, "button_next");
            this.button_next.BackColor = System.Drawing.SystemColors.Control;
            this.button_next.BackgroundImage = null;
            this.button_next.Name = "button_next";
            this.button_next.UseVisualStyleBackColor = false;
            this.button_next.Click += new System.EventHandler(this.button_next_Click);
            // 
            // button_back
            // 
            this.button_back.AccessibleDescription = null;
            this.button_back.AccessibleName = null;
            resources.ApplyResources(this.button_back, "button_back");
            this.button_back.BackColor = System.Drawing.SystemColors.Control;
            this.button_back.BackgroundImage = null;
            this.button_back.Name = "button_back";
            this.button_back.UseVisualStyleBackColor = false;
            this.button_back.Click += new System.EventHandler(this.button_back_Click);
            // 
            // panel_paneDisplay
            // 
            this.panel_paneDisplay.AccessibleDescription = null;
            this.panel_paneDisplay.AccessibleName = null;
            resources.ApplyResources(this.panel_paneDisplay, "panel_paneDisplay");
            this.panel_paneDisplay.BackgroundImage = null;
            this.panel_paneDisplay.Font = null;
            this.panel_paneDisplay.Name = "panel_paneDisplay";
            // 
            // panelNavigationBar
            // 
            this.panelNavigationBar.AccessibleDescription = null;
            this.panelNavigationBar.AccessibleName = null;
            resources.ApplyResources(this.panelNavigationBar, "panelNavigationBar");
            this.panelNavigationBar.BackgroundImage = null;
            this.panelNavigationBar.Controls.Add(this.button_back);
            this.panelNavigationBar.Controls.Add(this.button_next);
            this.panelNavigationBar.Controls.Add(this.panel_cancelSpacer);
            this.panelNavigationBar.Controls.Add(this.button_cancel);
            this.panelNavigationBar.Controls.Add(this.button_help);
            this.panelNavigationBar.Font = null;
            this.panelNavigationBar.Name = "panelNavigationBar";
            // 
            // panel_cancelSpacer
            // 
            this.panel_cancelSpacer.AccessibleDescription = null;
            this.panel_cancelSpacer.AccessibleName = null;
            resources.ApplyResources(this.panel_cancelSpacer, "panel_cancelSpacer");
            this.panel_cancelSpacer.BackgroundImage = null;
            this.panel_cancelSpacer.Font = null;
            this.panel_cancelSpacer.Name = "panel_cancelSpacer";
            // 
            // button_cancel
            // 
            this.button_cancel.AccessibleDescription = null;
            this.button_cancel.AccessibleName = null;
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.BackColor = System.Drawing.SystemColors.Control;
            this.button_cancel.BackgroundImage = null;
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = false;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_help
            // 
            this.button_help.AccessibleDescription = null;
            this.button_help.AccessibleName = null;
            resources.ApplyResources(this.button_help, "button_help");
            this.button_help.BackColor = System.Drawing.SystemColors.Control;
            this.button_help.BackgroundImage = null;
            this.button_help.Name = "button_help";
            this.button_help.UseVisualStyleBackColor = false;
            this.button_help.Click += new System.EventHandler(this.button_help_Click);
            // 
            // Wizard
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel_paneDisplay);
            this.Controls.Add(this.panelNavigationBar);
            this.Font = null;
            this.MinimumSize = new System.Drawing.Size(314, 207);
            this.Name = "Wizard";
            this.panelNavigationBar.ResumeLayout(false);
            this.panelNavigationBar.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
