using System.Windows.Forms;

namespace MivaDex.PrinterUtility.CloudPRNTSettingsFn
{
    /// <summary>
    /// Interface for displaying the password input screen.
    /// </summary>
    public interface IInputBoxProvider
    {
        /// <summary>
        /// Show Password Input Dialog.
        /// </summary>
        /// <param name="parentWindow">parent window.</param>
        /// <param name="prompt">Explanation.</param>
        /// <param name="title">Title.</param>
        /// <param name="defaultResponse">Default text.</param>
        /// <param name="acceptsBlankResponse">
        /// TRUE : Allow blank characters.
        /// FALSE: Do not allow blank characters.
        /// </param>
        /// <param name="buttons">buttons.</param>
        /// <param name="response">The entered text.</param>
        /// <returns>User's selection.</returns>
        DialogResult ShowInputBox(IWin32Window parentWindow, string prompt, string title,
                                    string defaultResponse, bool acceptsBlankResponse,
                                    MessageBoxButtons buttons, out string response);

        /// <summary>
        /// Show Password Input Dialog.
        /// </summary>
        /// <param name="prompt">Explanation.</param>
        /// <param name="title">Title.</param>
        /// <param name="defaultResponse">Default text.</param>
        /// <param name="acceptsBlankResponse">
        /// TRUE : Allow blank characters.
        /// FALSE: Do not allow blank characters.
        /// </param>
        /// <param name="buttons">buttons.</param>
        /// <param name="response">The entered text.</param>
        /// <param name="amountOfInputCharacters">Maximum input length.</param>
        /// <returns>User's selection.</returns>
        DialogResult ShowInputBox(string prompt, string title,
                                 string defaultResponse, bool acceptsBlankResponse,
                                 MessageBoxButtons buttons, out string response,
                                 uint amountOfInputCharacters);
    }
}
