/*
 * A modal dialog that collects a MAC address and an IPv4 address for a temporary address
 * assignment, and reports OK, Cancel or Retry through subscribed handlers. The constructor fills
 * the MAC box with a prefix. That prefix comes from the vendor id passed in, or from the discovery
 * data when a printer is selected in the network port view. OK stays disabled until both boxes
 * hold non-zero addresses, and it shows the UAC shield when the process is not elevated. In
 * extension mode the Load handler moves buttons into a second panel that carries a Retry button
 * and a message; otherwise that panel is hidden.
 */
using Microsoft.Win32;
using MivaDex.Helpers.IPAddress;
using MivaDex.PrinterUtility.NetworkPrinterDiscovery;
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    internal partial class TemporaryIPAddressInput : Form, ITemporaryIPAddressInput
    {
        #region UAC

        /// <summary>
        /// Used only to send BCM_SETSHIELD, the button message that draws the UAC shield, to the OK
        /// button.
        /// </summary>
        [DllImport("user32", EntryPoint = "SendMessage")]
        private static extern UInt32 SendMessage(IntPtr window, UInt32 msg, UInt32 wParam, UInt32 lParam);

        private const int BCM_FIRST = 0x1600;
        private const int BCM_SETSHIELD = (BCM_FIRST + 0xC);

        #endregion

        /// <summary>
        /// Stored by the constructor and read in InitializeForm on Load to choose the layout and
        /// the message text.
        /// </summary>
        bool isExtensionMode = false;
        string extensionMessage = string.Empty;

        public TemporaryIPAddressInput(bool isExtensionMode, string extensionMessage, INetworkPrinterData[] printedata, INetworkPortView view, byte[] macAddressVendorId)
        {
            InitializeComponent();
            // The selected list entry, or null when nothing is selected.
            string sPNL = (string)view.listboxprinters.SelectedItem;

            if (sPNL == null) physicalAddressInputBox1.AddPreFix(macAddressVendorId);
            else
            {
                // Takes the 17 characters after '(' with ':' replaced by '-'. For example, 'P
                // (00:11:22:33:44:55)' yields '00-11-22-33-44-55'. Replace keeps the length, so
                // the index found in the original string still lines up. Substring throws if fewer
                // than 17 characters follow '('.
                PhysicalAddress paNetworkPrinterList = Helpers.IPAddress.AddressConverter.ParsePhysicalAddress(sPNL.Replace(':', '-').Substring(sPNL.IndexOf('(') + 1, 17));
                PhysicalAddress paNetworkPrinter;

                // For each discovery record, an IPv6 record whose MAC matches the selected entry
                // supplies its own address bytes as the prefix; any other record supplies the
                // vendor id.
                foreach (INetworkPrinterData printer in printedata)
                {
                    paNetworkPrinter = printer.PhysicalAddress;
                    if (printer.IPProtocol == IPProtocol.IP6 && paNetworkPrinterList.ToString() == paNetworkPrinter.ToString())
                    {
                        byte[] physicalAddress_ = printer.PhysicalAddress.GetAddressBytes();
                        physicalAddressInputBox1.AddPreFix(physicalAddress_);
                    }
                    else physicalAddressInputBox1.AddPreFix(macAddressVendorId);
                }
            }
            this.Icon = MivaDex.PrinterUtility.PrinterConnectionWizard.Properties.Resources.AppIcon;

            // The shield is only drawn on a button with FlatStyle.System, and a non-zero lParam
            // turns it on.
            if (!IsAdmin())
            {
                this.button_OK.FlatStyle = FlatStyle.System;
                SendMessage(this.button_OK.Handle, BCM_SETSHIELD, 0, 0xFFFFFFFF);
            }
            // Starts disabled; CheckAddressesPopulated enables it once both addresses are filled
            // in.
            this.button_OK.Enabled = false;

            this.isExtensionMode = isExtensionMode;
            this.extensionMessage = extensionMessage;
        }

        #region TemporaryIPAddressInput members

        System.Windows.Forms.DialogResult ITemporaryIPAddressInput.dialogResult
        {
            get { return this.dialogResult_; }
        }
        /// <summary>
        /// Defaults to Cancel, so closing the dialog without pressing a button reports Cancel.
        /// </summary>
        private System.Windows.Forms.DialogResult dialogResult_ = System.Windows.Forms.DialogResult.Cancel;

        string ITemporaryIPAddressInput.OperationDescription
        {
            get { return this.textBox_OperationDescription.Text; }
            set { this.textBox_OperationDescription.Text = value; }
        }

        void ITemporaryIPAddressInput.SubscribeAssignTemporaryIPAddressRequestedEvent(AssignTemporaryIPAddressRequestedEventHandler handler)
        { this.assignTemporaryIPAddressRequestedEvent += handler; }

        void ITemporaryIPAddressInput.SubscribeCancelTemporaryIPAddressAssignmentRequestedEventHandler(CancelTemporaryIPAddressAssignmentRequestedEventHandler handler)
        { this.cancelTemporaryIPAddressAssignmentRequestedEvent += handler; }

        void ITemporaryIPAddressInput.SubscribeRetryTemporaryIPAddressAssignmentRequestedEventHandler(RetryTemporaryIPAddressAssignmentRequestedEventHandler handler)
        { this.retryTemporaryIPAddressAssignmentRequestedEvent += handler; }

        /// <summary>
        /// ShowDialog blocks until the form closes, so dialogResult can be read once this returns.
        /// </summary>
        void ITemporaryIPAddressInput.Show(System.Windows.Forms.IWin32Window parent)
        {
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ShowDialog(parent);
        }

        void ITemporaryIPAddressInput.Close()
        {
            this.Close();
        }

        System.Windows.Forms.IWin32Window ITemporaryIPAddressInput.Window { get { return this; } }

        System.Net.NetworkInformation.PhysicalAddress ITemporaryIPAddressInput.PhysicalAddress
        { get { return this.physicalAddressInputBox1.PhysicalAddress; } }

        System.Net.IPAddress ITemporaryIPAddressInput.IPAddress
        { get { return this.ipAddressInputBox1.IPAddress; } }

        System.Windows.Forms.DialogResult ITemporaryIPAddressInput.ShowMessageBox(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon)
        { return System.Windows.Forms.MessageBox.Show(this, text, caption, buttons, icon); }

        private event AssignTemporaryIPAddressRequestedEventHandler assignTemporaryIPAddressRequestedEvent;
        private event CancelTemporaryIPAddressAssignmentRequestedEventHandler cancelTemporaryIPAddressAssignmentRequestedEvent;

        private event RetryTemporaryIPAddressAssignmentRequestedEventHandler retryTemporaryIPAddressAssignmentRequestedEvent;

        #endregion

        #region event handler

        /// <summary>
        /// The result is recorded before the subscriber runs, so it is already set if the handler
        /// closes the dialog.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            this.dialogResult_ = System.Windows.Forms.DialogResult.OK;
            if (this.assignTemporaryIPAddressRequestedEvent == null) return;
            this.assignTemporaryIPAddressRequestedEvent();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.dialogResult_ = System.Windows.Forms.DialogResult.Cancel;
            if (this.cancelTemporaryIPAddressAssignmentRequestedEvent == null) return;
            this.cancelTemporaryIPAddressAssignmentRequestedEvent();
        }

        private void button_Retry_Click(object sender, EventArgs e)
        {
            this.dialogResult_ = System.Windows.Forms.DialogResult.Retry;
            if (this.retryTemporaryIPAddressAssignmentRequestedEvent == null) return;
            this.retryTemporaryIPAddressAssignmentRequestedEvent();
        }

        #endregion

        #region お手軽 IP設定

        #region 管理者権限の確認

        /// <summary>
        /// Checks whether the current Windows identity is in the built-in Administrators role; a
        /// non-elevated token under UAC is not, so the shield is shown.
        /// </summary>
        private static bool IsAdmin()
        {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        #endregion

        #region キー制御

        /// <summary>
        /// KeyPreview is on, so the form sees Escape here even when a child box has focus. Escape
        /// pressed with a modifier key is ignored. This only raises the cancel handler and does not
        /// close the form itself.
        /// </summary>
        private void TemporaryIPAddressInput_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape && e.Modifiers == 0)
            {
                e.Handled = true;
                if (this.cancelTemporaryIPAddressAssignmentRequestedEvent == null) return;
                this.cancelTemporaryIPAddressAssignmentRequestedEvent();
            }
        }

        #endregion

        #region Physicalアドレス　＆　IPをテキストボックスに入力したときの制御

        private void physicalAddressInputBox1_PhysicalAddressChanged(object sender, PhysicalAddress physicalAddress)
        {
            CheckAddressesPopulated();
        }

        private void ipAddressInputBox1_IPAddressChanged(object sender, IPAddress ipAddress)
        {
            CheckAddressesPopulated();
        }

        private void CheckAddressesPopulated()
        {
            var physicalAddress = physicalAddressInputBox1.PhysicalAddress;
            var ipAddress = ipAddressInputBox1.IPAddress;

            //初期値（00-00-00-00-00-00, 0.0.0.0）は更新しないようにする
            if (physicalAddress.Equals(new PhysicalAddress(new byte[6])) || ipAddress.Equals(new IPAddress(0)))
            {
                button_OK.Enabled = false;
            }
            else button_OK.Enabled = true;
        }
        #endregion

        #endregion

        #region Expansion UI

        /// <summary>
        /// Runs when the form is first shown, after the constructor has stored the mode and
        /// message.
        /// </summary>
        private void TemporaryIPAddressInput_Load(object sender, EventArgs e)
        {
            this.InitializeForm();
        }

        private void InitializeForm()
        {
            if (this.isExtensionMode)
            {
                this.Text = MivaDex.PrinterUtility.PrinterConnectionWizard.Properties.Resources.String_TemporaryIPAddressInput_Extension_Title;
                this.label_PrinterNotFoundOnLAN.Text = this.extensionMessage;

                // OK takes Cancel's old position, and Cancel moves into the extension panel on
                // Retry's row, keeping its own X.
                this.button_OK.Location = new System.Drawing.Point(this.button_Cancel.Location.X, this.button_Cancel.Location.Y);
                this.panel_Extension.Controls.Add(this.button_Cancel);
                this.button_Cancel.Location = new System.Drawing.Point(this.button_Cancel.Location.X, this.button_Retry.Location.Y);

            }
            else
            {
                // Without extension mode the extra panel is hidden and the base panel moves to the
                // top-left corner.
                this.panel_Extension.Visible = false;
                this.panel_Base.Location = new System.Drawing.Point(0, 0);
            }
        }

        #endregion
    }
}
