using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.Helpers.MsgBox {
    /// <summary>
    /// Shows the custom MsgBox form in place of the standard message box, with the same parameters.
    /// </summary>
    class MsgBoxProvider : IMsgBoxProvider {
        DialogResult IMsgBoxProvider.Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
            MsgBox win = new MsgBox(text, caption, buttons, icon);
            win.ShowDialog();
            return win.DialogResult;
        }

        DialogResult IMsgBoxProvider.Show(IWin32Window parentWindow, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
            MsgBox win = new MsgBox(text, caption, buttons, icon);
            win.ShowDialog(parentWindow);
            return win.DialogResult;
        }

        /// <summary>
        /// Shown modeless, so the returned result is whatever the form holds right after opening,
        /// not the user's choice.
        /// </summary>
        DialogResult IMsgBoxProvider.Show(Point centerlocation, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
            MsgBox win = new MsgBox(text, caption, buttons, icon);
            win.Show();
            // Location is set after Show, so the form appears first and then moves; the point
            // becomes its top-left corner.
            win.Location = centerlocation;
            return win.DialogResult;
        }
    }
}
