/*
 * Adapts the shared port list view to the USB-CDC step. The base class holds the port list and
 * calls the refresh and selection hooks overridden below, which forward to handlers a presenter
 * registers through the Subscribe methods. The other interface methods pass straight through to
 * base helpers.
 */
using System;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The USB-CDC port step: the serial ports through which USB-CDC printers are reached, with a
    /// refresh button.
    /// </summary>
    internal class USBCDCPortView : PortListView, IUSBCDCPortView
    {
        private event USBCDCPortRefreshPortsRequestedEventHandler refreshPortsRequestedEvent;
        private event USBCDCPortSelectedEventHandler portSelectedEvent;

        /// <summary>
        /// Unlike the USB step, the prompt and the no-port text here are literal strings rather
        /// than resources.
        /// </summary>
        public USBCDCPortView()
            : base("Select the port of the USB (CDC) printer.", "No USB (CDC) port was found. Connect the printer, turn it on and press Refresh.", true)
        {
            this.Name = "USBCDCPortView";
        }

        Control IUSBCDCPortView.View { get { return this; } }

        void IUSBCDCPortView.ShowAvailablePortsList(bool visible) { this.ShowPortsList(visible); }

        void IUSBCDCPortView.ShowNoPortsExplination(bool visible) { this.ShowNoPortsExplanation(visible); }

        void IUSBCDCPortView.ListAvailablePorts(String[] availablePorts) { this.ListPorts(availablePorts); }

        void IUSBCDCPortView.SubscribeUSBCDCPortRefreshPortsRequestedEvent(USBCDCPortRefreshPortsRequestedEventHandler handler)
        { this.refreshPortsRequestedEvent += handler; }

        void IUSBCDCPortView.SubscribeUSBCDCPortSelectedEvent(USBCDCPortSelectedEventHandler handler)
        { this.portSelectedEvent += handler; }

        /// <summary>
        /// A port that is not in the list makes IndexOf return -1, and SelectPortAt receives that
        /// -1.
        /// </summary>
        void IUSBCDCPortView.SelectPort(String port) { this.SelectPortAt(this.listBox_Ports.Items.IndexOf(port)); }

        DialogResult IUSBCDCPortView.ShowMessageBox(String text, String caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        { return this.ShowMsgBox(text, caption, buttons, icon); }

        protected override void OnRefreshRequested()
        {
            // Does nothing when no presenter has subscribed.
            if (this.refreshPortsRequestedEvent != null) this.refreshPortsRequestedEvent();
        }

        protected override void OnPortSelected(string port)
        {
            // Passes the selected port text unchanged to each subscribed handler.
            if (this.portSelectedEvent != null) this.portSelectedEvent(port);
        }
    }
}
