/*
 * A WinForms user control that shows a list of network printers, an IP address box and action
 * buttons, and passes user actions to whoever subscribes through the INetworkPortView Subscribe
 * methods. Calls coming in through the interface set displayInProgress while they change controls.
 * Every control event handler returns early while that flag is set, so changes made by code are
 * not reported back as user events. List, selection and message-box calls go through Invoke when
 * made from a thread other than the UI thread. The constructor hides or shows buttons depending on
 * the printer model.
 */
using MivaDex.Helpers.IPAddress;
using System;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    internal partial class NetworkPortView : UserControl, INetworkPortView
    {
        /// <summary>
        /// True while the view itself is changing its controls; the event handlers below ignore
        /// control events raised during that time.
        /// </summary>
        private bool displayInProgress;

        public NetworkPortView(MivaDex.PrinterUtility.PrinterUtilityFn.IPrinterConnection printerConnection)
        {
            this.InitializeComponent();

            // The model checks run in order, so later ones can add to earlier ones: for mPOP_EX
            // this hides the temporary-assignment button, and the block below then shows the
            // wireless button and hides the set-address button.
            if (printerConnection.PrinterModel == MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.mPOP ||
                printerConnection.PrinterModel == MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.mPOP3 ||
                printerConnection.PrinterModel == MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.mPOP_EX)
            {
                this.button_TemporaryIpAddressAssignment.Visible = false;
            }

            // For POP10 the set-address button is replaced by the descriptive label.
            if (printerConnection.PrinterModel == MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.POP10)
            {
                this.button_SetipAddress.Visible = false;
                this.label_SelectSwitchDescription.Visible = true;
            }

            if (printerConnection.PrinterModel == MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.mPOP_EX)
            {
                this.button_WirelessLAN_Utility.Visible = true;
                this.button_SetipAddress.Visible = false;
            }
        }

        /// <summary>
        /// Gets the User Control.
        /// </summary>
        #region INetworkPortView.View

        Control INetworkPortView.View { get { return this; } }

        #endregion

        #region Network port view members

        /// <summary>
        /// Each Subscribe method adds a handler to a private event. These events are raised only
        /// from the control event handlers below, and each raise is skipped when nobody has
        /// subscribed.
        /// </summary>
        void INetworkPortView.SubscribeNetworkPortAddressChangedEvent(NetworkPortAddressChangedEventHandler handler)
        { this.addressChangedEvent += handler; }

        void INetworkPortView.SubscribeNetworkPortSearchRequestedEvent(NetworkPortSearchRequestedEventHandler handler)
        { this.searchRequestedEvent += handler; }

        void INetworkPortView.SubscribeNetworkPortPrinterSelectedEvent(NetworkPortPrinterSelectedEventHandler handler)
        { this.printerSelectedEvent += handler; }

        void INetworkPortView.SubscribeNetworkPortNotFoundHelpRequestedEvent(NetworkPortNotFoundHelpRequestedEventHandler handler)
        { this.notFoundHelpRequestedEvent += handler; }

        void INetworkPortView.SubscribeNetworkPortSetPrinterIPAddress(NetworkPortSetPrinterIPAddressEventHandler handler)
        { this.setIPAddreddRequestEvent += handler; }

        private event NetworkPortAddressChangedEventHandler addressChangedEvent;
        private event NetworkPortSearchRequestedEventHandler searchRequestedEvent;
        private event NetworkPortPrinterSelectedEventHandler printerSelectedEvent;
        private event NetworkPortNotFoundHelpRequestedEventHandler notFoundHelpRequestedEvent;
        private event NetworkPortSetPrinterIPAddressEventHandler setIPAddreddRequestEvent;

        #endregion

        #region invoke area

        void INetworkPortView.PopulatePrinterList(string[] printers)
        {
            // Clears the selection before replacing the items, and wraps the change in
            // BeginUpdate/EndUpdate so the list does not repaint for each item; the flag keeps
            // SelectedIndexChanged from reporting the reset as a user pick.
            MethodInvoker populareInvoke = delegate ()
            {
                this.displayInProgress = true;
                this.listBox_NetworkPrinters.BeginUpdate();
                this.listBox_NetworkPrinters.SelectedIndex = -1;
                this.listBox_NetworkPrinters.Items.Clear();
                this.listBox_NetworkPrinters.Items.AddRange(printers);
                this.listBox_NetworkPrinters.EndUpdate();
                this.displayInProgress = false;
            };
            // Invoke is synchronous, so a caller on a worker thread returns only after the list
            // has been filled.
            if (this.InvokeRequired)
            {
                this.Invoke(populareInvoke);
            }
            else
            {
                populareInvoke();
            }
        }

        void INetworkPortView.SelectPrinter(string printer)
        {
            MethodInvoker invoke = delegate ()
            {
                this.displayInProgress = true;
                // An empty string clears the selection instead of looking up an item.
                if (printer == "")
                {
                    this.listBox_NetworkPrinters.SelectedIndex = -1;
                }
                else
                {
                    this.listBox_NetworkPrinters.SelectedItem = printer;
                }
                this.displayInProgress = false;
            };
            if (this.InvokeRequired)
            {
                this.Invoke(invoke);
            }
            else
            {
                invoke();
            }
        }

        /// <summary>
        /// Builds an IPv4 address from the four octets, e.g. 192, 168, 0, 10 gives 192.168.0.10.
        /// Unlike the list methods this does not go through Invoke, so it changes the control on
        /// the calling thread.
        /// </summary>
        void INetworkPortView.DisplayAddress(byte addressField1, byte addressField2, byte addressField3, byte addressField4)
        {
            this.displayInProgress = true;
            this.ipAddressInputBox.IPAddressDisplayControlflag = true;
            this.ipAddressInputBox.IPAddress = new System.Net.IPAddress(new byte[] { addressField1, addressField2, addressField3, addressField4 });
            this.displayInProgress = false;
        }

        /// <summary>
        /// When isVisible is true, the message is attached to the IP box's error icon; otherwise
        /// Clear removes every error from the provider.
        /// </summary>
        void INetworkPortView.ShowIPAddressSettingError(bool isVisible, string message)
        {
            this.displayInProgress = true;
            if (isVisible)
            {
                this.IPAddressSettingErrorProvider.SetError(this.ipAddressInputBox, message);
            }
            else
            {
                this.IPAddressSettingErrorProvider.Clear();
            }
            this.displayInProgress = false;
        }

        DialogResult INetworkPortView.ShowMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Defaults to OK. The delegate overwrites it, and because Invoke waits for the
            // delegate to finish, the value returned is the one the message box produced.
            DialogResult result = DialogResult.OK;
            MethodInvoker invoke = delegate ()
            {
                result = Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(owner, text, caption, buttons, icon);
            };
            if (this.InvokeRequired)
            {
                this.Invoke(invoke);
            }
            else
            {
                invoke();
            }
            return result;
        }

        bool INetworkPortView.ButtonSetIPAdressEnabled
        {
            get { return this.button_SetipAddress.Enabled; }
            set { this.button_SetipAddress.Enabled = value; }
        }

        /// <summary>
        /// Exposes the list box itself; TemporaryIPAddressInput reads its SelectedItem.
        /// </summary>
        ListBox INetworkPortView.listboxprinters
        {
            get { return this.listBox_NetworkPrinters; }
        }

        #endregion

        #region event handler

        /// <summary>
        /// Forwards the four octets of the new address to the subscriber; indexing 0 to 3 relies on
        /// the box yielding a four-byte address.
        /// </summary>
        private void ipAddressInputBox_IPAddressChanged(object sender, System.Net.IPAddress ipAddress)
        {
            if (this.displayInProgress) return;
            if (this.addressChangedEvent == null) return;
            byte[] octets = ipAddress.GetAddressBytes();
            this.addressChangedEvent(octets[0], octets[1], octets[2], octets[3]);
        }

        private void listBox_NetworkPrinters_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.displayInProgress) return;
            // Deselection is ignored, so subscribers only ever receive an actual list entry.
            if (this.listBox_NetworkPrinters.SelectedIndex == -1) return;
            if (this.printerSelectedEvent == null) return;
            this.printerSelectedEvent((string)this.listBox_NetworkPrinters.SelectedItem);
        }

        private void button_SearchNetwork_Click(object sender, EventArgs e)
        {
            if (this.displayInProgress) return;
            if (this.searchRequestedEvent == null) return;
            this.searchRequestedEvent();
        }

        /// <summary>
        /// Reads the address currently in the box, not the last one reported through
        /// addressChangedEvent.
        /// </summary>
        private void button_SetipAddress_Click(object sender, EventArgs e)
        {
            if (this.displayInProgress) return;
            if (this.setIPAddreddRequestEvent == null) return;
            byte[] octets = this.ipAddressInputBox.IPAddress.GetAddressBytes();
            this.setIPAddreddRequestEvent(octets[0], octets[1], octets[2], octets[3]);
        }

        private void button_TemporaryIpAddressAssignment_Click(object sender, EventArgs e)
        {
            if (this.displayInProgress) return;
            if (this.notFoundHelpRequestedEvent == null) return;
            this.notFoundHelpRequestedEvent();
        }
        /// <summary>
        /// Starts WirelessLANUnitUtility.exe from the folder the application was started from;
        /// Process.Start throws if that file cannot be started.
        /// </summary>
        private void button_WirelessLAN_Utility_Click(object sender, EventArgs e)
        {
            if (this.displayInProgress) return;
            if (this.setIPAddreddRequestEvent == null) return;
            System.Diagnostics.Process.Start(System.Windows.Forms.Application.StartupPath + "\\WirelessLANUnitUtility.exe");
        }
        #endregion
    }
}
