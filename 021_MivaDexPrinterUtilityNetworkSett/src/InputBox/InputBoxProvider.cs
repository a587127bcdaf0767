/*
 * Shows a modal InputBox and returns both its DialogResult and its Response text.
 */
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.NetworkSettingsFn.InputBox
{
    internal class InputBoxProvider : IInputBoxProvider
    {
        DialogResult IInputBoxProvider.ShowInputBox(IWin32Window parentWindow, string prompt, string title, string defaultResponse, bool acceptsBlankResponse, MessageBoxButtons buttons, out string response)
        {
            // This overload always passes a fixed limit of 31 input characters.
            InputBox inputBox = new InputBox(prompt, title, defaultResponse, acceptsBlankResponse, buttons, 31u);
            // ShowDialog blocks until the box closes, so Response and DialogResult are final when
            // they are read.
            inputBox.ShowDialog(parentWindow);

            response = inputBox.Response;

            return inputBox.DialogResult;
        }

        DialogResult IInputBoxProvider.ShowInputBox(string prompt, string title, string defaultResponse, bool acceptsBlankResponse, MessageBoxButtons buttons, out string response, uint amountOfInputCharacters)
        {
            InputBox inputBox = new InputBox(prompt, title, defaultResponse, acceptsBlankResponse, buttons, amountOfInputCharacters);
            // With no owner given, ShowDialog picks the owner itself.
            inputBox.ShowDialog();

            response = inputBox.Response;

            return inputBox.DialogResult;
        }
    }
}
