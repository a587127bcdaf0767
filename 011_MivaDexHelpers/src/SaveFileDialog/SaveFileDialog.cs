using System.Windows.Forms;

namespace MivaDex.Helpers.SaveFileDialog
{
    /// <summary>
    /// Wraps the framework's save-file dialog; the properties pass straight through to it.
    /// </summary>
    internal class SaveFileDialog : ISaveFileDialog
    {
        private System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();

        DialogResult ISaveFileDialog.ShowDialog(Control parent)
        {
            return dialog.ShowDialog(parent);
        }

        DialogResult ISaveFileDialog.ShowDialog()
        {
            return dialog.ShowDialog();
        }

        string ISaveFileDialog.FileName
        {
            get { return dialog.FileName; }
            set { dialog.FileName = value; }
        }

        string ISaveFileDialog.Title
        {
            get { return dialog.Title; }
            set { dialog.Title = value; }
        }

        string ISaveFileDialog.Filter
        {
            get { return dialog.Filter; }
            set { dialog.Filter = value; }
        }
    }
}
