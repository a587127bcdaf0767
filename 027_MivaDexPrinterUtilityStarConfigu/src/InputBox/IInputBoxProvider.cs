namespace MivaDex.PrinterUtility.StarConfigurationSettingsFn.InputBox
{
    public interface IFactory
    {
        /// <summary>
        /// Each call returns a new provider. A provider keeps no state, and every ShowInputBox call
        /// builds and shows a fresh InputBox. With OK or YesNo buttons, neither Escape nor Alt+F4
        /// closes the box, because the only way out is a button. With OKCancel, RetryCancel or
        /// YesNoCancel, those keys click the bottom button, which is Cancel. When blank responses
        /// are refused, the affirmative button stays disabled while the text is empty.
        /// </summary>
        IInputBoxProvider New_InputBoxProvider();
    }

    /// <summary>
    /// A wrapper function for a modal (blocking) input box for .NET Framework.
    /// Use to create and show an instance of an InputBox/InputBoxProvider.
    /// </summary>
    public interface IInputBoxProvider
    {
        /// <summary>
        /// This function takes the client desired contents of an InputBox
        /// and passes it off to an InputBoxProvider, which creates, styles and shows it.
        /// When provided with an IWin32Window this form will modally block with regards to that IWin32Window.
        /// </summary>
        /// <param name="parentWindow">Receives an IWin32Window, presumably a form.</param>
        /// <param name="prompt">The text above the form's textbox.</param>
        /// <param name="title">The local string with regards to the input box title bar.</param>
        /// <param name="defaultResponse">Default text for the response form textbox.</param>
        /// <param name="acceptsBlankResponse">Whether or not the prompt accepts blank responses.</param>
        /// <param name="buttons">Dialog buttons provided.</param>
        /// <param name="response">String that will take the form text response.</param>
        /// <returns>Will return ahead of time on appropriately styled Form.ShowDialog(IWin32Window) call.</returns>
        System.Windows.Forms.DialogResult ShowInputBox(System.Windows.Forms.IWin32Window parentWindow, string prompt, string title, string defaultResponse, bool acceptsBlankResponse, System.Windows.Forms.MessageBoxButtons buttons, out string response);

        /// <summary>
        /// Same as the parent InputBox.ShowInputBox(IWin32Window parentWindow...) call, but does not accept a
        /// parent window as the first argument. This gives the ability for specifying the window text input amount.
        /// </summary>
        /// <param name="prompt">The text above the form's textbox.</param>
        /// <param name="title">The local string with regards to the input box title bar.</param>
        /// <param name="defaultResponse">Default text for the response form textbox.</param>
        /// <param name="acceptsBlankResponse">Whether or not the prompt accepts blank responses.</param>
        /// <param name="buttons">Dialog buttons provided.</param>
        /// <param name="response">String that will take the form text response.</param>
        /// <param name="amountOfInputCharacters">Amount of text input characters the method will allow one to type.</param>
        /// <returns>Will return ahead of time on appropriately styled Form.ShowDialog() call.</returns>
        System.Windows.Forms.DialogResult ShowInputBox(string prompt, string title, string defaultResponse, bool acceptsBlankResponse, System.Windows.Forms.MessageBoxButtons buttons, out string response, uint amountOfInputCharacters);
    }
}
