namespace MivaDex.Helpers.SaveFileDialog {
    public interface IFactory {

        /// <summary>
        /// Creates an save-file dialog.
        /// </summary>
        ISaveFileDialog New_SaveFileDialog();
    }
}
