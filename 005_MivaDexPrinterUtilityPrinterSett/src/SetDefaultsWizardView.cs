/*
 * Modal dialog for the set-defaults step: a fixed-size form with a message, a panel for setting
 * controls the caller supplies, and OK and Cancel buttons. The buttons carry DialogResult values,
 * so a click closes the dialog and Show returns that result. Before the dialog closes, each click
 * also raises its delegate for a subscribed handler. AcceptButton and CancelButton make Enter and
 * Esc click the same buttons, so they raise the same delegates.
 */
using System.Drawing;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterSettingsFn.Properties;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// The set-defaults wizard: the settings to choose before the printer goes back to its
    /// defaults, with OK and Cancel.
    /// </summary>
    internal class SetDefaultsWizardView : Form, ISetDefaultsWizardView
    {
        /// <summary>
        /// All positions are absolute and fit the 564 by 225 client size set in the constructor;
        /// resizing one means moving the others.
        /// </summary>
        private readonly FlowLayoutPanel settingPanel = new FlowLayoutPanel { Location = new Point(12, 60), Size = new Size(540, 120), FlowDirection = FlowDirection.TopDown };
        private readonly Button okButton = new Button { Text = "OK", Location = new Point(396, 190), DialogResult = DialogResult.OK };
        private readonly Button cancelButton = new Button { Text = "Cancel", Location = new Point(477, 190), DialogResult = DialogResult.Cancel };
        private ClickOkButtonRequestedEventHandler clickOk;
        private ClickCancelButtonRequestedEventHandler clickCancel;

        public SetDefaultsWizardView()
        {
            Text = Resources.SetDefaultWizard_Title;
            ClientSize = new Size(564, 225);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = Resources.SetDefaultWizard_Msg, Location = new Point(12, 12), Size = new Size(540, 40) });
            Controls.Add(settingPanel);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            okButton.Click += (s, e) => clickOk?.Invoke();
            cancelButton.Click += (s, e) => clickCancel?.Invoke();
        }

        public Control View { get { return this; } }

        public DialogResult Show(IWin32Window parentWindow)
        {
            // ShowDialog blocks until the form closes, and the form is owned by parentWindow.
            return ShowDialog(parentWindow);
        }

        public void PopulateSettings(Control[] settings)
        {
            // Adds to the controls already in the panel; nothing is cleared first.
            settingPanel.Controls.AddRange(settings);
        }

        public DialogResult ShowMessageBox(IWin32Window owner, string text, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, title, buttons, icon);
        }

        /// <summary>
        /// Handlers accumulate, so subscribing the same handler twice runs it twice per click.
        /// </summary>
        public void SubScribeClickOkButtonRequestedEvent(ClickOkButtonRequestedEventHandler handler) { clickOk += handler; }
        public void SubScribeClickCancelButtonRequestedEvent(ClickCancelButtonRequestedEventHandler handler) { clickCancel += handler; }
    }
}
