/*
 * Dialog view for the set-defaults wizard. Show returns the DialogResult for a parent window, and
 * PopulateSettings fills the dialog with setting controls. OK and Cancel clicks reach the
 * presenter through subscribed handlers.
 */
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal interface ISetDefaultsWizardView
    {
        Control View { get; }

        DialogResult Show(IWin32Window parentWindow);
        void Close();
        void PopulateSettings(Control[] settings);

        DialogResult ShowMessageBox(
            IWin32Window owner,
            string text,
            string title,
            MessageBoxButtons buttons,
            MessageBoxIcon icon);

        void SubScribeClickOkButtonRequestedEvent(
            ClickOkButtonRequestedEventHandler handler);

        void SubScribeClickCancelButtonRequestedEvent(
            ClickCancelButtonRequestedEventHandler handler);
    }
}
