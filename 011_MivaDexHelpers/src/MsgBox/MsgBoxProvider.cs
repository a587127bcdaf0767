/*
 * Shows the custom MsgBox form modally in three ways: unowned, owned by a parent window, or at a
 * given screen point. Each overload reads DialogResult only after ShowDialog returns, which
 * happens once the user has closed the form.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.Helpers.MsgBox {
    class MsgBoxProvider : IMsgBoxProvider {
        DialogResult IMsgBoxProvider.Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
            MsgBox win = new MsgBox(text, caption, buttons, icon);
            win.ShowDialog();
            return win.DialogResult;
        }

        DialogResult IMsgBoxProvider.Show(IWin32Window parentWindow, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
            MsgBox win = new MsgBox(text, caption, buttons, icon);
            // Passing the owner makes the dialog belong to that window, so it stays in front of it
            // while open.
            win.ShowDialog(parentWindow);
            return win.DialogResult;
        }

        /// <summary>
        /// Shown modally at the given point, so the returned result is the user's choice.
        /// </summary>
        DialogResult IMsgBoxProvider.Show(Point centerlocation, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
            MsgBox win = new MsgBox(text, caption, buttons, icon);
            // The point becomes the form's top-left corner.
            win.StartPosition = FormStartPosition.Manual;
            win.Location = centerlocation;
            win.ShowDialog();
            return win.DialogResult;
        }
    }
}
