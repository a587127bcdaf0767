namespace MivaDex.Helpers.SaveFileDialog {
    using System;
    using System.Windows.Forms;

    public interface ISaveFileDialog {

        /// <summary>
        /// Shows the dialog with the given control as its parent.
        /// </summary>
        DialogResult ShowDialog(Control parent);

        DialogResult ShowDialog();


        String FileName { get; set; }

        String Title { get; set; }

        String Filter { get; set; }
    }
}
