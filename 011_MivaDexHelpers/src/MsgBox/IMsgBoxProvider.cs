/*
 * Shows a message box with text, caption, buttons and icon, and returns the chosen DialogResult.
 * The overloads add either an owner IWin32Window or a Point passed in the parameter named
 * parentWindow.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace MivaDex.Helpers.MsgBox
{
    public interface IMsgBoxProvider
    {
        DialogResult Show(String text, String caption, MessageBoxButtons buttons, MessageBoxIcon icon);
        DialogResult Show(IWin32Window parentWindow, String text, String caption, MessageBoxButtons buttons, MessageBoxIcon icon);
        DialogResult Show(Point parentWindow, String text, String caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }
}
