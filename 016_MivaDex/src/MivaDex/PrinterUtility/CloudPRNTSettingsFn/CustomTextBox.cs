using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.CloudPRNTSettingsFn
{
	/// <summary>
	/// Typed input is limited to printable ASCII 32 to 126, plus backspace, Ctrl+C and Ctrl+V.
	/// Pasted text must match the same character class, which leaves out '&amp;'. So '&amp;' can be
	/// typed but not pasted.
	/// </summary>
	public class CustomTextBox : TextBox
	{
		[DllImport("user32.dll")]
		private static extern bool HideCaret(IntPtr hWnd);
		private const int WM_PASTE = 0x0302;
		private const int WM_CONTEXTMENU = 123;
		private IContainer components;
		public CustomTextBox()
		{
			this.GotFocus += new EventHandler(this.CustomTextBox_GotFocus);
		}
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// this overrides base (TextBox) onkeypress so need to call 
			// base (TextBox) function first to validate keypress
			base.OnKeyPress(e);

			// If key is not visible acii character or number (like Contro, return, backspace etc)
			if (e.KeyChar < 32 || e.KeyChar > 126)
			{
				// If key is not backspace, ETX (ctrl + c), or paste
				//     ctrl+c is given so that user can copy the URL to a different program
				if (e.KeyChar != 8 && e.KeyChar != 3)
				{
					// if keypress is paste
					if (e.KeyChar == 22)
					{
						// If the clipboard holds no text, the key is let through. A clipboard read
						// error blocks it.
						try
						{
							// If clipboard is text
							if (Clipboard.ContainsText())
							{
								String clipboardText = Clipboard.GetText();
								// Empty text is blocked here. The pattern also needs at least one
								// character.
								if (string.IsNullOrEmpty(clipboardText))
								{
									e.Handled = true;
								}
								// only visible ascii characters can be pasted
								if (!Regex.IsMatch(clipboardText, "^[a-zA-Z0-9 !\"#$%'()*+,\\-./:;<=>?@[\\\\\\]^_`{|}~]+$"))
								{
									e.Handled = true;
								}
							}
						}
						catch (Exception)
						{
							e.Handled = true;
						}
					}
					else
					{
						// else disable key
						e.Handled = true;
					}
				}
			}
		}

		// Hide caret if the text box is the cafilePathtextBox (file path text box)
		private void CustomTextBox_GotFocus(object sender, EventArgs e)
		{
			TextBox obj = sender as TextBox;
			// if name of object (text box) contains cafilePathtextBox, hide caret
			if (obj.Name.Contains("cafilePathtextBox"))
			{
				HideCaret(Handle);
			}
		}

		protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{

			base.OnValidating(e);

		}
		/// <summary>
		/// Both the context menu and paste messages are dropped when the clipboard text fails the
		/// check. In that case right-click opens no menu. Messages pass unchanged when the
		/// clipboard holds no text.
		/// </summary>
		protected override void WndProc(ref Message m)
		{

			// switch on windows message
			switch (m.Msg)
			{
				// if windows message is a ctrl + v (do not check if it is a paste event shortcut) or right click
				case WM_CONTEXTMENU:
				case WM_PASTE:
					if (Clipboard.ContainsText())
					{
						string clipboardText = Clipboard.GetText();
						if (string.IsNullOrEmpty(clipboardText))
						{
							m.Result = IntPtr.Zero;
							return;
						}
						// only visible ascii characters can be pasted
						if (!Regex.IsMatch(clipboardText, "^[a-zA-Z0-9 !\"#$%'()*+,\\-./:;<=>?@[\\\\\\]^_`{|}~]+$"))
						{
							m.Result = IntPtr.Zero;
							return;
						}
					}

					break;
			}

			base.WndProc(ref m);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

	}

}
