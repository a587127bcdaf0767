/*
 * Adapts the shared port list view to the Bluetooth step. The interface members forward to the
 * base list's show, fill and select methods. A port picked in the list comes back as the plain
 * port name through the configured event, and the presenter adds its "BT:" prefix.
 */
using System;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The Bluetooth port step: the serial ports of the paired Bluetooth printers.
    /// </summary>
    internal class BluetoothPortView : PortListView, IBluetoothPortView
    {
        private event BluetoothPortConfiguredEventHandler portConfiguredEvent;

        public BluetoothPortView()
            : base("Select the port of the paired Bluetooth printer.", "No Bluetooth port was found. Pair the printer with this computer first.", false)
        {
            this.Name = "BluetoothPortView";
        }

        Control IBluetoothPortView.View { get { return this; } }

        void IBluetoothPortView.ShowAvailablePortsList(bool visible) { this.ShowPortsList(visible); }

        void IBluetoothPortView.ShowNoPortsExplination(bool visible) { this.ShowNoPortsExplanation(visible); }

        void IBluetoothPortView.AddAvailablePorts(String[] ports) { this.ListPorts(ports); }

        void IBluetoothPortView.SubscribeBluetoothPortConfiguredEvent(BluetoothPortConfiguredEventHandler handler)
        { this.portConfiguredEvent += handler; }

        /// <summary>
        /// An index into the array last passed to AddAvailablePorts; the presenter passes 0 when
        /// its stored port is not in the list.
        /// </summary>
        void IBluetoothPortView.DisplayConfiguration(int index) { this.SelectPortAt(index); }

        DialogResult IBluetoothPortView.ShowMessageBox(String text, String caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        { return this.ShowMsgBox(text, caption, buttons, icon); }

        protected override void OnPortSelected(string port)
        {
            // Nothing happens when no handler is subscribed; the presenter subscribes before it
            // fills or selects the list.
            if (this.portConfiguredEvent != null) this.portConfiguredEvent(port);
        }
    }
}
