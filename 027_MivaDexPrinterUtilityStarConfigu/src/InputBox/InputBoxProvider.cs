/*
 * Builds an InputBox form, shows it modally, then returns the typed text and the dialog result.
 * The owner-window overload fixes input at 31 characters, while the other takes the length from
 * the caller.
 */
namespace MivaDex.PrinterUtility.StarConfigurationSettingsFn.InputBox
{
    internal class InputBoxProvider : IInputBoxProvider
    {
        System.Windows.Forms.DialogResult IInputBoxProvider.ShowInputBox(System.Windows.Forms.IWin32Window parentWindow, string prompt, string title, string defaultResponse, bool acceptsBlankResponse, System.Windows.Forms.MessageBoxButtons buttons, out string response)
        {
            // A defaultResponse longer than 31 characters makes the InputBox constructor throw
            // before anything is shown.
            InputBox inputBox = new InputBox(prompt, title, defaultResponse, acceptsBlankResponse, buttons, 31);
            inputBox.ShowDialog(parentWindow);
            // The text is returned whichever button closed the box, so callers must check the
            // result too.
            response = inputBox.Response;
            return inputBox.DialogResult;
        }

        System.Windows.Forms.DialogResult IInputBoxProvider.ShowInputBox(string prompt, string title, string defaultResponse, bool acceptsBlankResponse, System.Windows.Forms.MessageBoxButtons buttons, out string response, uint amountOfInputCharacters)
        {
            InputBox inputBox = new InputBox(prompt, title, defaultResponse, acceptsBlankResponse, buttons, amountOfInputCharacters);
            inputBox.ShowDialog();
            response = inputBox.Response;
            return inputBox.DialogResult;
        }
    }
}
