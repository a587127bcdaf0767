/*
 * Supplies IInputBoxProvider instances for prompting the user for text.
 */
namespace MivaDex.Helpers.InputBox {
    public interface IFactory {

        IInputBoxProvider New_InputBoxProvider();
    }
}
