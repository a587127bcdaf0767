/*
 * Supplies IOpenFileDialog instances for choosing a file to open.
 */
namespace MivaDex.Helpers.OpenFileDialog {
    public interface IFactory {

        IOpenFileDialog New_OpenFileDialog();
    }
}
