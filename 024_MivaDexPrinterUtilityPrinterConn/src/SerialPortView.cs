/*
 * Presents six drop-down lists, one for each serial setting, and turns each user selection into
 * one event that carries all six current values. A presenter fills the lists through the Add
 * methods, subscribes to the configured event and pushes a saved configuration back through
 * DisplayConfiguration. The displayInProgress flag is shared by Fill, DisplayConfiguration and the
 * selection handler. It keeps changes made by the view itself from being reported as user choices.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The serial port step: the port and its communication settings, one drop-down list each.
    /// Every change reports the whole configuration.
    /// </summary>
    internal class SerialPortView : UserControl, ISerialPortView
    {
        /// <summary>
        /// The constructor passes each list to AddRow, which places it, names it and wires it to
        /// the shared selection handler.
        /// </summary>
        private readonly ComboBox comboBox_Port = new ComboBox();
        private readonly ComboBox comboBox_BaudRate = new ComboBox();
        private readonly ComboBox comboBox_Parity = new ComboBox();
        private readonly ComboBox comboBox_DataBits = new ComboBox();
        private readonly ComboBox comboBox_StopBits = new ComboBox();
        private readonly ComboBox comboBox_FlowControl = new ComboBox();

        /// <summary>
        /// True only while the view itself is adding items or setting selections; the selection
        /// handler returns early while it is set.
        /// </summary>
        private bool displayInProgress;

        /// <summary>
        /// Holds every handler added through SubscribeSerialPortConfiguredEvent; it is null until
        /// the first subscription, which is why the selection handler checks it.
        /// </summary>
        private event SerialPortConfiguredEventHandler serialPortConfiguredEvent;

        public SerialPortView()
        {
            // Layout is suspended while the six rows are added, so the controls are arranged once
            // at ResumeLayout.
            this.SuspendLayout();
            this.AddRow(0, "Port:", this.comboBox_Port, "comboBox_Port");
            this.AddRow(1, "Baud rate:", this.comboBox_BaudRate, "comboBox_BaudRate");
            this.AddRow(2, "Parity:", this.comboBox_Parity, "comboBox_Parity");
            this.AddRow(3, "Data bits:", this.comboBox_DataBits, "comboBox_DataBits");
            this.AddRow(4, "Stop bits:", this.comboBox_StopBits, "comboBox_StopBits");
            this.AddRow(5, "Flow control:", this.comboBox_FlowControl, "comboBox_FlowControl");
            this.Name = "SerialPortView";
            this.Size = new Size(540, 260);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Places a label and its list on one 32-pixel row. For row 3 the label sits at y 16 + 96 =
        /// 112 and the list at y 12 + 96 = 108, so each label is 4 pixels lower than its list.
        /// DropDownList keeps the user to the supplied items.
        /// </summary>
        private void AddRow(int row, string text, ComboBox comboBox, string name)
        {
            var label = new Label();
            label.Text = text;
            label.Location = new Point(12, 16 + row * 32);
            label.Size = new Size(110, 20);
            comboBox.Name = name;
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Location = new Point(130, 12 + row * 32);
            comboBox.Size = new Size(200, 24);
            comboBox.SelectedIndexChanged += this.comboBox_SelectedIndexChanged;
            this.Controls.Add(label);
            this.Controls.Add(comboBox);
        }

        Control ISerialPortView.View { get { return this; } }

        void ISerialPortView.AddAvailablePorts(String[] ports) { this.Fill(this.comboBox_Port, ports); }
        void ISerialPortView.AddAvailableBaudRates(String[] baudRates) { this.Fill(this.comboBox_BaudRate, baudRates); }
        void ISerialPortView.AddAvailableParityModes(String[] parityModes) { this.Fill(this.comboBox_Parity, parityModes); }
        void ISerialPortView.AddAvailableDataBitCounts(String[] dataBitCounts) { this.Fill(this.comboBox_DataBits, dataBitCounts); }
        void ISerialPortView.AddAvailableStopBitCounts(String[] stopBitModes) { this.Fill(this.comboBox_StopBits, stopBitModes); }
        void ISerialPortView.AddAvailableFlowControlModes(String[] flowControls) { this.Fill(this.comboBox_FlowControl, flowControls); }

        void ISerialPortView.SubscribeSerialPortConfiguredEvent(SerialPortConfiguredEventHandler handler)
        { this.serialPortConfiguredEvent += handler; }

        /// <summary>
        /// Without the flag, each of the six assignments could raise the selection handler and
        /// report a mix of new and old values. With it, showing a configuration raises no event.
        /// </summary>
        void ISerialPortView.DisplayConfiguration(String port, String baudRate, String parity, String dataBits, String stopBits, String flowControl)
        {
            this.displayInProgress = true;
            this.comboBox_Port.SelectedItem = port;
            this.comboBox_BaudRate.SelectedItem = baudRate;
            this.comboBox_Parity.SelectedItem = parity;
            this.comboBox_DataBits.SelectedItem = dataBits;
            this.comboBox_StopBits.SelectedItem = stopBits;
            this.comboBox_FlowControl.SelectedItem = flowControl;
            this.displayInProgress = false;
        }

        DialogResult ISerialPortView.ShowMessageBox(String text, String caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(text, caption, buttons, icon);
        }

        private void Fill(ComboBox comboBox, String[] items)
        {
            // Guards against selection events while items are added. Items are appended, so
            // filling the same list twice lists the values twice.
            this.displayInProgress = true;
            comboBox.Items.AddRange(items);
            this.displayInProgress = false;
        }

        /// <summary>
        /// Reports all six selections together whenever any one of them changes by user action. An
        /// unselected port is sent as an empty string, while the other five are sent as null when
        /// nothing is selected in them.
        /// </summary>
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.displayInProgress) return;
            if (this.serialPortConfiguredEvent == null) return;
            this.serialPortConfiguredEvent(
                (string)this.comboBox_Port.SelectedItem ?? string.Empty,
                (string)this.comboBox_BaudRate.SelectedItem,
                (string)this.comboBox_Parity.SelectedItem,
                (string)this.comboBox_DataBits.SelectedItem,
                (string)this.comboBox_StopBits.SelectedItem,
                (string)this.comboBox_FlowControl.SelectedItem);
        }
    }
}
