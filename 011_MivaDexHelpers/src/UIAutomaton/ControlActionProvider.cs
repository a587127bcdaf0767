/*
 * Drives controls through UI Automation patterns: invoking buttons, reading and setting text, and
 * closing windows. Each helper fetches the control pattern it needs and casts it, so an element
 * that lacks that pattern makes GetCurrentPattern throw.
 */
using System;
using System.Windows.Automation;
using System.Threading;

namespace MivaDex.Helpers.UIAutomaton
{
	public class ControlActionProvider
	{
		public static void ClickButton(AutomationElement button)
		{
			InvokePattern buttonPattern = (InvokePattern)button.GetCurrentPattern(InvokePattern.Pattern);

			buttonPattern.Invoke();
		}

		public static void ClickButton(AutomationElement button, AutomationElement modalDialogParent, AutomationEventHandler modalDialogOpenedHandler)
		{
			// The window-opened handler is registered before the click, so that a dialog the click
			// opens under modalDialogParent is reported to modalDialogOpenedHandler.
			Automation.AddAutomationEventHandler(WindowPattern.WindowOpenedEvent, modalDialogParent, TreeScope.Descendants, modalDialogOpenedHandler);

			Exception invokeError = null;
			// Invoke runs on a separate thread and the caller blocks in Join until it ends. An
			// exception on that thread is captured so it can be rethrown on the calling thread.
			Thread t = new Thread(() =>
			{
				try
				{
					((InvokePattern)button.GetCurrentPattern(InvokePattern.Pattern)).Invoke();
				}
				catch (Exception e)
				{
					invokeError = e;
				}
			});
			t.Start();
			t.Join();

			// Removal runs before the rethrow, so the handler is detached whether or not the click
			// failed.
			Automation.RemoveAutomationEventHandler(WindowPattern.WindowOpenedEvent,
								 modalDialogParent,
								 modalDialogOpenedHandler);

			if (invokeError != null)
			{
				throw invokeError;
			}
		}

		public static string GetTextBoxText(AutomationElement textBox)
		{
			TextPattern textBoxPattern = (TextPattern)textBox.GetCurrentPattern(TextPattern.Pattern);

			// A length of -1 requests the whole text with no limit.
			return textBoxPattern.DocumentRange.GetText(-1);
		}

		public static void SetTextBoxText(AutomationElement textBox, string value)
		{
			ValuePattern textBoxPattern = (ValuePattern)textBox.GetCurrentPattern(ValuePattern.Pattern);

			textBoxPattern.SetValue(value);
		}

		public static void CloseWindow(AutomationElement window)
		{
			WindowPattern windowPattern = (WindowPattern)window.GetCurrentPattern(WindowPattern.Pattern);

			windowPattern.Close();
		}
	}
}
