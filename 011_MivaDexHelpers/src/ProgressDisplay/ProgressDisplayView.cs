/*
 * Shows a modal progress dialog that any thread may drive: every IProgressDisplay member does its
 * work on the form's thread, through Invoke whenever InvokeRequired is true. closeLock guards
 * closeRequested and shown, which let a close that arrives before the dialog appears still end it.
 * UserClose stops the user from closing the dialog until the interface Close is called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.Helpers.ProgressDisplay
{
	internal partial class ProgressDisplayView : Form, IProgressDisplay
	{
		#region "Constructors"

		public ProgressDisplayView()
		{
			InitializeComponent();
			// Starts true so the FormClosing handler cancels closes that have the user-closing
			// reason.
			UserClose = true;
		}

		public ProgressDisplayView(IWin32Window owner)
		{
			InitializeComponent();
			// This owner is used by the parameterless Show.
			parent = owner;
			UserClose = true;
		}

		#endregion "Constructors"

		#region "IProgressDisplay"

		#region "Properties"

		string IProgressDisplay.Title
		{
			get
			{
				string title = null;

				// Invoke is synchronous, so the delegate has written the local before it is
				// returned; each property here follows this pattern.
				if (InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate() { title = Text; }));
				}
				else
				{
					title = Text;
				}

				return title;
			}
			set
			{
				if (InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate() { Text = value; }));
				}
				else
				{
					Text = value;
				}
			}
		}

		Size IProgressDisplay.Size
		{
			get
			{
				Size size = new Size();

				if (InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate() { size = Size; }));
				}
				else
				{
					size = Size;
				}

				return size;
			}
			set
			{
				if (InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate() { Size = value; }));
				}
				else
				{
					Size = value;
				}
			}
		}

		Icon IProgressDisplay.Icon
		{
			get
			{
				Icon icon = null;

				if (InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate() { icon = Icon; }));
				}
				else
				{
					icon = Icon;
				}

				return icon;
			}
			set
			{
				if (InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate() { Icon = value; }));
				}
				else
				{
					Icon = value;
				}
			}
		}

		ProgressBarStyle IProgressDisplay.Style
		{
			get
			{
				ProgressBarStyle style = ProgressBarStyle.Continuous;

				if (InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate() { style = progressBar1.Style; }));
				}
				else
				{
					style = progressBar1.Style;
				}

				return style;
			}
			set
			{
				if (InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate() { progressBar1.Style = value; }));
				}
				else
				{
					progressBar1.Style = value;
				}
			}
		}

		int IProgressDisplay.MarqueeAnimationSpeed
		{
			get
			{
				int speed = 0;

				if (InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate() { speed = progressBar1.MarqueeAnimationSpeed; }));
				}
				else
				{
					speed = progressBar1.MarqueeAnimationSpeed;
				}

				return speed;
			}
			set
			{
				if (InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate() { progressBar1.MarqueeAnimationSpeed = value; }));
				}
				else
				{
					progressBar1.MarqueeAnimationSpeed = value;
				}
			}
		}

		int IProgressDisplay.Maximum
		{
			get
			{
				int maximum = 0;

				if (InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate() { maximum = progressBar1.Maximum; }));
				}
				else
				{
					maximum = progressBar1.Maximum;
				}

				return maximum;
			}
			set
			{
				if (InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate() { progressBar1.Maximum = value; }));
				}
				else
				{
					progressBar1.Maximum = value;
				}
			}
		}

		int IProgressDisplay.Value
		{
			get
			{
				int value = 0;

				if (InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate() { value = progressBar1.Value; }));
				}
				else
				{
					value = progressBar1.Value;
				}

				return value;
			}
			set
			{
				if (InvokeRequired)
				{
					// ProgressBar throws ArgumentOutOfRangeException for a value outside Minimum
					// to Maximum; Invoke rethrows it on the calling thread.
					Invoke(new MethodInvoker(delegate() { progressBar1.Value = value; }));
				}
				else
				{
					progressBar1.Value = value;
				}
			}
		}
		
		/// <summary>
		/// Gives callers the form itself, for work the interface does not wrap.
		/// </summary>
		Form IProgressDisplay.View { get { return this; } }
	
		#endregion "Properties"

		#region "Methods"

		void IProgressDisplay.Show(IWin32Window owner)
		{
			// A closed modal form is not disposed and can be shown again; a disposed one cannot.
			if (IsDisposed)
				return;

			// A worker that finished before the dialog was shown has already asked to close it;
			// that close is used up here.
			lock (closeLock)
			{
				if (closeRequested)
				{
					closeRequested = false;
					return;
				}
			}

			// ShowDialog blocks until the dialog closes, and through Invoke the calling thread
			// waits just as long.
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(delegate() { StartPosition = FormStartPosition.CenterParent; ShowDialog(owner); }));
			}
			else
			{
				StartPosition = FormStartPosition.CenterParent;
				ShowDialog(owner);
			}
		}

		void IProgressDisplay.Show()
		{
			if (IsDisposed)
				return;

			lock (closeLock)
			{
				if (closeRequested)
				{
					closeRequested = false;
					return;
				}
			}

			if (InvokeRequired)
			{
				// Works like the other Show, but the owner is the window passed to the
				// constructor, which is null for the parameterless constructor.
				Invoke(new MethodInvoker(delegate() { StartPosition = FormStartPosition.CenterParent; ShowDialog(parent); }));
			}
			else
			{
				StartPosition = FormStartPosition.CenterParent;
				ShowDialog(parent);
			}
		}

		void IProgressDisplay.Close()
		{
			// Cleared first so that the FormClosing handler lets this close go through, along with
			// the one OnShown may make later.
			UserClose = false;

			// Until the dialog has been shown, the close is only recorded: Show then returns at
			// once, or OnShown closes the dialog that is already opening. Closing a form whose
			// window is still being made, from another thread, can be lost, and the caller's
			// Show would then never return.
			lock (closeLock)
			{
				// Example: a worker finishes before Show runs. This sets closeRequested and
				// returns, and Show then clears it and returns without opening the dialog.
				closeRequested = true;
				if (!shown)
					return;
			}
			
			// The dialog is already on screen, so it is closed on its own thread.
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(delegate() { Close(); }));
			}
			else
			{
				Close();
			}
		}

		void IProgressDisplay.Increment(int step)
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(delegate() { progressBar1.Increment(step); }));
			}
			else
			{
				// Increment keeps Value inside Minimum and Maximum instead of throwing.
				progressBar1.Increment(step);
			}
		}
		#endregion "Methods"

		#endregion "IProgressDisplay"

		#region "Events"

		/// <summary>
		/// Closes at once when a close was asked for before the dialog appeared.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

			bool closeNow;
			lock (closeLock)
			{
				// Setting shown and reading closeRequested under the same lock means that a Close
				// either sees shown and closes the form itself, or has set its request before this
				// read.
				shown = true;
				closeNow = closeRequested;
			}

			if (closeNow)
				Close();
		}

		/// <summary>
		/// Each showing starts afresh: the close of this one must not end the next.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);

			lock (closeLock)
			{
				// With shown false again, a Close made before the next showing is only recorded,
				// as it was at first.
				shown = false;
				closeRequested = false;
			}
		}
		
		private void ProgressDisplayView_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only closes with the user reason are cancelled, and only while UserClose is true;
			// other reasons, such as shutdown, close the form.
			if (e.CloseReason == CloseReason.UserClosing && UserClose)
					e.Cancel = true;
		}

		#endregion "Events"

		#region "Fields"

		IWin32Window parent;
		
		bool UserClose;

		readonly object closeLock = new object();
		/// <summary>
		/// Set by the interface Close; cleared when a Show uses it up or when the form closes.
		/// </summary>
		bool closeRequested;
		/// <summary>
		/// True from OnShown until OnFormClosed; only in that span does Close act on the form
		/// directly.
		/// </summary>
		bool shown;

		#endregion "Fields"
	}
}
