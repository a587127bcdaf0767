/*
 * Declares a factory for input box providers and two ShowInputBox overloads. Each overload returns
 * the dialog result and passes the entered text out through response.
 */
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.NetworkSettingsFn.InputBox
{
    public interface IFactory
    {
        IInputBoxProvider New_InputBoxProvider();
    }

    public interface IInputBoxProvider
    {
        DialogResult ShowInputBox(IWin32Window parentWindow, string prompt, string title, string defaultResponse, bool acceptsBlankResponse, MessageBoxButtons buttons, out string response);
        /// <summary>
        /// This overload takes no parent window but lets the caller set the input length limit.
        /// </summary>
        DialogResult ShowInputBox(string prompt, string title, string defaultResponse, bool acceptsBlankResponse, MessageBoxButtons buttons, out string response, uint amountOfInputCharacters);
    }
}
