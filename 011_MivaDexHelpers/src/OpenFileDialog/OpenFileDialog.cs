/*
 * Exposes one framework open-file dialog through IOpenFileDialog. That dialog lives as long as the
 * wrapper, so title, filter and file name set before ShowDialog apply to it, and FileName holds
 * the chosen path afterwards.
 */
using System.Windows.Forms;

namespace MivaDex.Helpers.OpenFileDialog
{
    /// <summary>
    /// Wraps the framework's open-file dialog; the properties pass straight through to it.
    /// </summary>
    internal class OpenFileDialog : IOpenFileDialog
    {
        private System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();

        DialogResult IOpenFileDialog.ShowDialog(Control parent)
        {
            // The parent owns the dialog and keeps it above that window; the parameterless
            // overload uses the active window as owner.
            return dialog.ShowDialog(parent);
        }

        DialogResult IOpenFileDialog.ShowDialog()
        {
            return dialog.ShowDialog();
        }

        string IOpenFileDialog.FileName
        {
            get { return dialog.FileName; }
            set { dialog.FileName = value; }
        }

        string IOpenFileDialog.Title
        {
            get { return dialog.Title; }
            set { dialog.Title = value; }
        }

        string IOpenFileDialog.Filter
        {
            get { return dialog.Filter; }
            set { dialog.Filter = value; }
        }
    }
}
