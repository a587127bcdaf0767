/*
 * Prompts for text with a prompt, title, default response and button set, and a flag for whether a
 * blank response is accepted. It returns the DialogResult and gives back the entered text through
 * the out parameter. The second overload also takes an input character count.
 */
namespace MivaDex.Helpers.InputBox {
    using System;
    using System.Windows.Forms;

    public interface IInputBoxProvider {

        DialogResult ShowInputBox(String prompt, String title,
            String defaultResponse, Boolean acceptsBlankResponse, MessageBoxButtons buttons, out String response);

        DialogResult ShowInputBox(String prompt, String title,
            String defaultResponse, Boolean acceptsBlankResponse, MessageBoxButtons buttons, out String response, UInt32 amountOfInputCharacters);
    }
}
