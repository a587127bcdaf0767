/*
 * Lays out a description, a port list, a no-ports explanation and an optional Refresh button, and
 * gives derived step views protected helpers to fill and show them. Derived classes fill the list
 * with ListPorts and select with SelectPortAt. They choose between list and explanation with
 * ShowPortsList and ShowNoPortsExplanation, and override OnRefreshRequested and OnPortSelected to
 * hear the user. The shared displayInProgress flag keeps programmatic changes from reaching those
 * overrides.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The layout the USB, USB-CDC and Bluetooth port steps share: a description, the list of
    /// ports found, an explanation shown in place of the list when none is found, and a refresh
    /// button where the step offers one.
    /// </summary>
    internal class PortListView : UserControl
    {
        protected readonly Label label_Description = new Label();
        protected readonly ListBox listBox_Ports = new ListBox();
        protected readonly Label label_NoPorts = new Label();
        protected readonly Button button_Refresh = new Button();

        /// <summary>
        /// Set while the view changes its own controls, so those changes are not reported back as
        /// user choices.
        /// </summary>
        protected bool displayInProgress;

        public PortListView(string description, string noPortsExplanation, bool offersRefresh)
        {
            this.SuspendLayout();
            this.label_Description.Text = description;
            this.label_Description.Location = new Point(12, 8);
            this.label_Description.Size = new Size(510, 40);
            this.listBox_Ports.Name = "listBox_Ports";
            this.listBox_Ports.Location = new Point(12, 52);
            this.listBox_Ports.Size = new Size(380, 150);
            this.listBox_Ports.SelectedIndexChanged += this.listBox_Ports_SelectedIndexChanged;
            this.label_NoPorts.Name = "label_NoPorts";
            this.label_NoPorts.Text = noPortsExplanation;
            // The explanation takes the list's exact bounds, so the two overlap and only one of
            // them should be visible at a time.
            this.label_NoPorts.Location = new Point(12, 52);
            this.label_NoPorts.Size = new Size(380, 150);
            this.label_NoPorts.Visible = false;
            this.button_Refresh.Name = "button_Refresh";
            this.button_Refresh.Text = "Refresh";
            this.button_Refresh.Location = new Point(404, 52);
            this.button_Refresh.Size = new Size(110, 28);
            this.button_Refresh.Visible = offersRefresh;
            // Refresh clicks are dropped while the view is changing its own controls.
            this.button_Refresh.Click += (sender, e) => { if (!this.displayInProgress) this.OnRefreshRequested(); };
            this.Controls.AddRange(new Control[] { this.label_Description, this.listBox_Ports, this.label_NoPorts, this.button_Refresh });
            this.Size = new Size(540, 260);
            this.ResumeLayout(false);
        }

        protected void ShowPortsList(bool visible) { this.listBox_Ports.Visible = visible; }

        protected void ShowNoPortsExplanation(bool visible) { this.label_NoPorts.Visible = visible; }

        protected void ListPorts(string[] ports)
        {
            this.displayInProgress = true;
            // BeginUpdate and EndUpdate keep the list from redrawing once per added item.
            this.listBox_Ports.BeginUpdate();
            // The selection is cleared before the items are replaced, under the guard flag, so no
            // stale selection survives and neither change reaches OnPortSelected.
            this.listBox_Ports.SelectedIndex = -1;
            this.listBox_Ports.Items.Clear();
            this.listBox_Ports.Items.AddRange(ports);
            this.listBox_Ports.EndUpdate();
            this.displayInProgress = false;
        }

        protected void SelectPortAt(int index)
        {
            this.displayInProgress = true;
            // An index of -1 clears the selection; ListBox throws ArgumentOutOfRangeException for
            // an index below -1 or not less than the item count.
            this.listBox_Ports.SelectedIndex = index;
            this.displayInProgress = false;
        }

        protected DialogResult ShowMsgBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(text, caption, buttons, icon);
        }

        /// <summary>
        /// Both hooks do nothing here; a derived view overrides the ones its step needs.
        /// </summary>
        protected virtual void OnRefreshRequested() { }

        protected virtual void OnPortSelected(string port) { }

        private void listBox_Ports_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.displayInProgress) return;
            if (this.listBox_Ports.SelectedIndex == -1) return;
            // Items come from ListPorts as strings, so the cast holds.
            this.OnPortSelected((string)this.listBox_Ports.SelectedItem);
        }
    }
}
