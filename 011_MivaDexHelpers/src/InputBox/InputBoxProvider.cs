using System.Windows.Forms;

namespace MivaDex.Helpers.InputBox
{
    internal class InputBoxProvider : IInputBoxProvider
    {
        /// <summary>
        /// Without a limit the text box keeps its own default maximum length.
        /// </summary>
        DialogResult IInputBoxProvider.ShowInputBox(string prompt, string title, string defaultResponse, bool acceptsBlankResponse, MessageBoxButtons buttons, out string response)
        {
            return ((IInputBoxProvider)this).ShowInputBox(prompt, title, defaultResponse, acceptsBlankResponse, buttons, out response, 32767u);
        }

        /// <summary>
        /// Shown without an owner. Response and DialogResult are read after ShowDialog returns.
        /// </summary>
        DialogResult IInputBoxProvider.ShowInputBox(string prompt, string title, string defaultResponse, bool acceptsBlankResponse, MessageBoxButtons buttons, out string response, uint amountOfInputCharacters)
        {
            using (InputBox inputBox = new InputBox(prompt, title, defaultResponse, acceptsBlankResponse, buttons, amountOfInputCharacters))
            {
                inputBox.ShowDialog();
                response = inputBox.Response;
                return inputBox.DialogResult;
            }
        }
    }
}
