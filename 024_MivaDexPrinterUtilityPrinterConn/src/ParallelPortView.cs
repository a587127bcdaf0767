/*
 * Shows the parallel ports in one drop-down list and reports the port the user picks through the
 * configured event. The presenter fills the list with AddAvailablePorts and then selects the
 * current port with DisplayConfiguration. Both methods set displayInProgress, so their changes are
 * not reported back as the user's choice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The parallel port step: one drop-down list of the parallel ports.
    /// </summary>
    internal class ParallelPortView : UserControl, IParallelPortView
    {
        private readonly Label label_Port = new Label();
        private readonly ComboBox comboBox_Port = new ComboBox();

        private bool displayInProgress;

        private event ParallelPortConfiguredEventHandler parallelPortConfiguredEvent;

        public ParallelPortView()
        {
            this.SuspendLayout();
            this.label_Port.Text = "Port:";
            this.label_Port.Location = new Point(12, 16);
            this.label_Port.Size = new Size(110, 20);
            this.comboBox_Port.Name = "comboBox_Port";
            // DropDownList lets the user pick only a listed port, never type one.
            this.comboBox_Port.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Port.Location = new Point(130, 12);
            this.comboBox_Port.Size = new Size(200, 24);
            this.comboBox_Port.SelectedIndexChanged += this.comboBox_Port_SelectedIndexChanged;
            this.Controls.Add(this.label_Port);
            this.Controls.Add(this.comboBox_Port);
            this.Name = "ParallelPortView";
            this.Size = new Size(540, 260);
            this.ResumeLayout(false);
        }

        Control IParallelPortView.View { get { return this; } }

        void IParallelPortView.AddAvailablePorts(String[] ports)
        {
            this.displayInProgress = true;
            this.comboBox_Port.Items.AddRange(ports);
            this.displayInProgress = false;
        }

        void IParallelPortView.SubscribeParallelPortConfiguredEvent(ParallelPortConfiguredEventHandler handler)
        { this.parallelPortConfiguredEvent += handler; }

        void IParallelPortView.DisplayConfiguration(String port)
        {
            this.displayInProgress = true;
            // Selecting the port here raises SelectedIndexChanged, and the guard flag stops that
            // from reaching the presenter.
            this.comboBox_Port.SelectedItem = port;
            this.displayInProgress = false;
        }

        DialogResult IParallelPortView.ShowMessageBox(String text, String caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Message boxes go through the shared MsgBox helper factory.
            return Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(text, caption, buttons, icon);
        }

        private void comboBox_Port_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.displayInProgress) return;
            // An index of -1 means nothing is selected, so there is no port to report.
            if (this.comboBox_Port.SelectedIndex == -1) return;
            if (this.parallelPortConfiguredEvent == null) return;
            // The items are the strings passed to AddAvailablePorts, so the cast holds.
            this.parallelPortConfiguredEvent((string)this.comboBox_Port.SelectedItem);
        }
    }
}
