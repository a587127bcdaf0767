/*
 * Adapts the shared port list view to the USB step, taking its prompt and no-port text from
 * resources. The base class holds the port list and calls the refresh and selection hooks
 * overridden below. Those hooks forward to handlers a presenter registers through the Subscribe
 * methods, and the other interface methods pass straight through to base helpers.
 */
using System;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The USB port step: the USB printers found, with a refresh button.
    /// </summary>
    internal class USBPortView : PortListView, IUSBPortView
    {
        /// <summary>
        /// Both events stay null until a handler subscribes, and each is checked before it is
        /// raised.
        /// </summary>
        private event USBPortRefreshPortsRequestedEventHandler refreshPortsRequestedEvent;
        private event USBPortSelectedEventHandler portSelectedEvent;

        public USBPortView()
            : base(Properties.Resources.String_UsbPortPaneDescription, Properties.Resources.String_NoUsbPort, true)
        {
            this.Name = "USBPortView";
        }

        Control IUSBPortView.View { get { return this; } }

        void IUSBPortView.ShowAvailablePortsList(bool visible) { this.ShowPortsList(visible); }

        void IUSBPortView.ShowNoPortsExplination(bool visible) { this.ShowNoPortsExplanation(visible); }

        void IUSBPortView.ListAvailablePorts(String[] availablePorts) { this.ListPorts(availablePorts); }

        void IUSBPortView.SubscribeUSBPortRefreshPortsRequestedEvent(USBPortRefreshPortsRequestedEventHandler handler)
        { this.refreshPortsRequestedEvent += handler; }

        void IUSBPortView.SubscribeUSBPortSelectedEvent(USBPortSelectedEventHandler handler)
        { this.portSelectedEvent += handler; }

        /// <summary>
        /// IndexOf returns -1 for a port that is not listed, and that -1 is passed on to
        /// SelectPortAt.
        /// </summary>
        void IUSBPortView.SelectPort(String port) { this.SelectPortAt(this.listBox_Ports.Items.IndexOf(port)); }

        DialogResult IUSBPortView.ShowMessageBox(String text, String caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        { return this.ShowMsgBox(text, caption, buttons, icon); }

        protected override void OnRefreshRequested()
        {
            if (this.refreshPortsRequestedEvent != null) this.refreshPortsRequestedEvent();
        }

        /// <summary>
        /// Forwards the port text chosen in the base list to every subscribed handler; nothing
        /// happens when none has subscribed.
        /// </summary>
        protected override void OnPortSelected(string port)
        {
            if (this.portSelectedEvent != null) this.portSelectedEvent(port);
        }
    }
}
