/*
 * File-picker abstraction: set Title and Filter, call ShowDialog with or without a parent Control,
 * then read FileName.
 */
namespace MivaDex.Helpers.OpenFileDialog {
    using System;
    using System.Windows.Forms;

    public interface IOpenFileDialog {

        DialogResult ShowDialog(Control parent);

        DialogResult ShowDialog();


        String FileName { get; set; }

        String Title { get; set; }

        String Filter { get; set; }
    }
}
