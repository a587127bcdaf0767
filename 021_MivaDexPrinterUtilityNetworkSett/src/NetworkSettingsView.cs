/*
 * Implements the network-settings screen as a WinForms user control behind INetworkSettingsView,
 * so a caller works with plain values and events instead of the cells. Settings are read and
 * written through the interface properties, and each boolean setting except DNS reads back as null
 * when its row is hidden, which separates an unsupported setting from an unchecked one. Control
 * events are caught by private handlers and re-raised as parameterless private events, which the
 * caller registers through the Subscribe methods. SetRowVisibilities chooses which rows appear,
 * and the availability setters then enable or disable groups of cells.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl;
using MivaDex.PrinterUtility.NetworkSettingsFn.Properties;

namespace MivaDex.PrinterUtility.NetworkSettingsFn
{
    public partial class NetworkSettingsView : UserControl, INetworkSettingsView
    {
        #region InitializeComponent
        /// <summary>
        /// InitializeComponent must run first because it creates every cell that InitializeResouces
        /// then retitles; swapping the two calls would dereference null fields.
        /// </summary>
        public NetworkSettingsView() 
        {
            InitializeComponent();
            InitializeResouces();
        }
        #endregion

        #region INetworkSettingsView implemented methods
        /// <summary>
        /// Returns the control itself so the caller can host it. Every interface member here is an
        /// explicit implementation, so it is reachable only through an INetworkSettingsView
        /// reference, not through a NetworkSettingsView variable.
        /// </summary>
        Control INetworkSettingsView.View
        {
            get { return this; }
        }

        /// <summary>
        /// Affects only the Store button; Reload and Reset Defaults are never disabled by this
        /// class.
        /// </summary>
        void INetworkSettingsView.SetStoreButtonAvailability(bool enabled)
        {
            buttonStore.Enabled = enabled;
        }

        /// <summary>
        /// Enables or disables the three LAN address cells together; their visibility and current
        /// values are left unchanged.
        /// </summary>
        void INetworkSettingsView.SetLanAddressesAvailability(bool enabled)
        {
            ipAddressCell.Enabled = enabled;
            subnetMaskCell.Enabled = enabled;
            defaultGatewayCell.Enabled = enabled;
        }

        /// <summary>
        /// Wireless counterpart of SetLanAddressesAvailability, acting on the three WLAN address
        /// cells.
        /// </summary>
        void INetworkSettingsView.SetWLanAddressesAvailability(bool enabled)
        {
            ipAddressWlanCell.Enabled = enabled;
            subnetMaskWlanCell.Enabled = enabled;
            defaultGatewayWlanCell.Enabled = enabled;
        }

        /// <summary>
        /// Unlike the LAN and WLAN variants, this toggles Visible as well as Enabled, because
        /// SetRowVisibilities always hides the two DNS address rows and this is the only place that
        /// can show them again.
        /// </summary>
        void INetworkSettingsView.SetDNSAddressesAvailability(bool enabled)
        {
            ipAddressCellDNS1.Visible = enabled;
            ipAddressCellDNS2.Visible = enabled;
            ipAddressCellDNS1.Enabled = enabled;
            ipAddressCellDNS2.Enabled = enabled;
        }

        /// <summary>
        /// Shows or hides the red warning under the LAN protocol row; the label's text is assigned
        /// in InitializeResouces.
        /// </summary>
        void INetworkSettingsView.SetLANProtocolWarningMessageEnabled(bool enabled)
        {
            label_warning_lan_protocol_disabled.Visible = enabled;
        }

        /// <summary>
        /// Shows or hides the red device name warning; TextBoxCell's length events only reach
        /// subscribers, so the label changes only when this is called.
        /// </summary>
        void INetworkSettingsView.SetDeviceNameWarningMessageEnabled(bool enabled)
        {
            label_warning_deviceName_input_over.Visible = enabled;
        }


        /// <summary>
        /// Reads null while the DHCP row is hidden. Control.Visible is also false while any parent
        /// is hidden, so reading before the view is on screen gives null too. The setter ignores
        /// null and leaves the current check state.
        /// </summary>
        bool? INetworkSettingsView.DhcpEnabled_Lan
        {
            get 
            {
                if (this.checkCellDhcp.Visible == true)
                {
                    return checkCellDhcp.Checked;
                }
                else return null;
            }

            set
            {
                if (value != null)
                {
                    checkCellDhcp.Checked = (bool)value;
                }
            }
        }

        /// <summary>
        /// Hands the byte array between caller and cell with no check or conversion here; any
        /// length or null handling belongs to IpAddressCell. The designer starts each address cell
        /// with a new four-byte array.
        /// </summary>
        byte[] INetworkSettingsView.IpAddress_Lan
        {
            get { return ipAddressCell.Address; }
            set { ipAddressCell.Address = value; }
        }

        byte[] INetworkSettingsView.SubnetMask_Lan
        {
            get { return subnetMaskCell.Address; }
            set { subnetMaskCell.Address = value; }
        }

        byte[] INetworkSettingsView.DefaultGateway_Lan
        {
            get { return defaultGatewayCell.Address; }
            set { defaultGatewayCell.Address = value; }
        }

        /// <summary>
        /// Same null-when-hidden rule as DhcpEnabled_Lan, applied to the wireless DHCP row.
        /// </summary>
        bool? INetworkSettingsView.DhcpEnabled_WLan
        {
            get
            {
                if (this.checkCellDhcpWlan.Visible == true)
                {
                    return checkCellDhcpWlan.Checked;
                }
                else return null;
            }

            set
            {
                if (value != null)
                {
                    checkCellDhcpWlan.Checked = (bool)value;
                }
            }
        }

        byte[] INetworkSettingsView.IpAddress_WLan
        {
            get { return ipAddressWlanCell.Address; }
            set { ipAddressWlanCell.Address = value; }
        }

        byte[] INetworkSettingsView.SubnetMask_WLan
        {
            get { return subnetMaskWlanCell.Address; }
            set { subnetMaskWlanCell.Address = value; }
        }

        byte[] INetworkSettingsView.DefaultGateway_WLan
        {
            get { return defaultGatewayWlanCell.Address; }
            set { defaultGatewayWlanCell.Address = value; }
        }

        /// <summary>
        /// Null when the multi-session row is hidden; a null value is ignored on set.
        /// </summary>
        bool? INetworkSettingsView.TCP9100MultiSessionEnabled
        {
            get
            {
                if (this.checkCellTCP9100MultiSession.Visible == true)
                {
                    return checkCellTCP9100MultiSession.Checked;
                }
                else return null;
            }

            set
            {
                if (value != null)
                {
                    checkCellTCP9100MultiSession.Checked = (bool)value;
                }
            }
        }

        /// <summary>
        /// Null when the LAN protocol row is hidden. Its check state drives
        /// LANProtocolCheckBoxCheckedChangedEvent, which is separate from the warning label's
        /// visibility.
        /// </summary>
        bool? INetworkSettingsView.LAN_Protocol_Enabled
        {
            get
            {
                if (this.checkCelll_Protocol_Lan.Visible == true)
                {
                    return checkCelll_Protocol_Lan.Checked;
                }
                else return null;
            }

            set
            {
                if (value != null)
                {
                    checkCelll_Protocol_Lan.Checked = (bool)value;
                }
            }
        }

        /// <summary>
        /// Null when the DHCP timeout row is hidden; a null value is ignored on set.
        /// </summary>
        bool? INetworkSettingsView.DhcpTimeoutEnabled
        {
            get
            {
                if (this.checkCellDhcpTimeout.Visible == true)
                {
                    return checkCellDhcpTimeout.Checked;
                }
                else return null;
            }

            set
            {
                if (value != null)
                {
                    checkCellDhcpTimeout.Checked = (bool)value;
                }
            }
        }

        /// <summary>
        /// Null when the port 80 row is hidden; a null value is ignored on set.
        /// </summary>
        bool? INetworkSettingsView.TCP80Enabled
        {
            get
            {
                if (this.checkCellPort80.Visible == true)
                {
                    return checkCellPort80.Checked;
                }
                else return null;
            }

            set
            {
                if (value != null)
                {
                    checkCellPort80.Checked = (bool)value;
                }
            }
        }

        /// <summary>
        /// Unlike the check rows, this getter never returns null and ignores visibility: it yields
        /// ComboBox.SelectedIndex, which is -1 when nothing is selected. On set, an index below -1
        /// or at or past the item count makes ComboBox throw ArgumentOutOfRangeException, so the
        /// items must be loaded first.
        /// </summary>
        int? INetworkSettingsView.SelectedTcp9100DataTimeoutIndex
        {
            get
            {
                return comboBoxCellTcp9100Timeout.comboBox.SelectedIndex;
            }

            set
            {
                if (value != null)
                {
                    comboBoxCellTcp9100Timeout.comboBox.SelectedIndex = (int)value;
                }
            }
        }

        /// <summary>
        /// Null when the wireless LAN control row is hidden; a null value is ignored on set.
        /// </summary>
        bool? INetworkSettingsView.ControlEnabled_WLan
        {
            get
            {
                if (this.checkCellWLanControl.Visible == true)
                {
                    return checkCellWLanControl.Checked;
                }
                else return null;
            }

            set
            {
                if (value != null)
                {
                    checkCellWLanControl.Checked = (bool)value;
                }
            }
        }

        /// <summary>
        /// Plain text of the device name cell. Length limits are reported through the MaxLengthOver
        /// and MaxLengthWithin events, not enforced by this property.
        /// </summary>
        String INetworkSettingsView.UniqueNicDeviceName
        {
            get { return textBoxCellNicDeviceName.Text; }
            set { textBoxCellNicDeviceName.Text = value; }
        }

        byte[] INetworkSettingsView.Dns1
        {
            get { return ipAddressCellDNS1.Address; }
            set { ipAddressCellDNS1.Address = value; }
        }

        byte[] INetworkSettingsView.Dns2
        {
            get { return ipAddressCellDNS2.Address; }
            set { ipAddressCellDNS2.Address = value; }
        }

        /// <summary>
        /// Unlike the other check rows, a hidden DNS row reads as false rather than null, so a
        /// caller cannot tell an unsupported DNS setting from a disabled one through this getter.
        /// </summary>
        bool? INetworkSettingsView.DNSEnabled_Lan
        {
            get
            {
                if (this.checkCellDNSSettings.Visible == true)
                {
                    return checkCellDNSSettings.Checked;
                }
                else return false;
            }

            set
            {
                if (value != null)
                {
                    checkCellDNSSettings.Checked = (bool)value;
                }
            }
        }

        /// <summary>
        /// Each Subscribe call adds its handler with +=, so subscribing the same handler twice
        /// makes it run twice per event. The handlers are stored in the private events declared
        /// further down.
        /// </summary>
        void INetworkSettingsView.SubscribeNetworkSettingsViewLoadEvent(NetworkSettingsViewLoadEventHandler handler)
        {
            NetworkSettingsViewLoadEvent += handler;
        }

        void INetworkSettingsView.SubscribeReloadButtonClickedEvent(ReloadButtonClickedEventHandler handler)
        {
            ReloadButtonClickedEvent += handler;
        }

        void INetworkSettingsView.SubscribeDhcpLanCheckBoxCheckedChangedEvent(DhcpLanCheckBoxCheckedChangedEventHandler handler)
        {
            DhcpLanCheckBoxCheckedChangedEvent += handler;
        }

        void INetworkSettingsView.SubscribeDhcpWLanCheckBoxCheckedChangedEvent(DhcpWLanCheckBoxCheckedChangedEventHandler handler)
        {
            DhcpWLanCheckBoxCheckedChangedEvent += handler;
        }

        void INetworkSettingsView.SubscribeResetDefaultsButtonClickedEvent(ResetDefaultsButtonClickedEventHandler handler)
        {
            ResetDefaultsButtonClickedEvent += handler;
        }

        void INetworkSettingsView.SubscribeStoreButtonClickedEvent(StoreButtonClickedEventHandler handler)
        {
            StoreButtonClickedEvent += handler;
        }
        void INetworkSettingsView.SubscribeDNSCheckBoxCheckedChangedEvent(DNSCheckBoxCheckedChangedEventHandler handler)
        {
            DNSCheckBoxCheckedChangedEvent += handler;
        }
        void INetworkSettingsView.SubscribeLANProtocolCheckBoxCheckedChangedEvent(LANProtocolCheckBoxCheckedChangedEventHandler handler)
        {
            LANProtocolCheckBoxCheckedChangedEvent += handler;
        }

        void INetworkSettingsView.SubscribeUniqueNicDeviceNameInputOverEvent(UniqueNicDeviceNameInputOverEventHandler handler)
        {
            UniqueNicDeviceNameInputOverEvent += handler;
        }
        void INetworkSettingsView.SubscribeUniqueNicDeviceNameInputWithinEvent(UniqueNicDeviceNameInputWithinEventHandler handler)
        {
            UniqueNicDeviceNameInputWithinEvent += handler;
        }


        /// <summary>
        /// Each flag shows or hides a whole group: for example, lan=false hides the LAN title, the
        /// DHCP checkbox and all three address cells. The Detail Settings title stays visible
        /// whatever the flags, even when all four of its rows are hidden, and neither warning label
        /// is touched. Because the bool? getters test Visible, this call also decides which
        /// settings read back as null.
        /// </summary>
        void INetworkSettingsView.SetRowVisibilities(
                            bool lan,
                            bool wlan,
                            bool dhcpTimeout,
                            bool tcp9100Multi,
                            bool tcp9100Timeout,
                            bool lanProtocol,
                            bool dns,
                            bool wlanControl,
                            bool uniqueNicDeviceName,
                            bool tcp80

                            )
        {
            //LAN
            this.LANsectionCell.Visible = lan;
            this.checkCellDhcp.Visible = lan;
            this.ipAddressCell.Visible = lan;
            this.subnetMaskCell.Visible = lan;
            this.defaultGatewayCell.Visible = lan;

            //WLAN
            this.WLansectionCell.Visible = wlan;
            this.checkCellDhcpWlan.Visible = wlan;
            this.ipAddressWlanCell.Visible = wlan;
            this.subnetMaskWlanCell.Visible = wlan;
            this.defaultGatewayWlanCell.Visible = wlan;

            //Detail Setting
            this.DetailSettingsSectionCell.Visible = true;
            this.checkCellDhcpTimeout.Visible = dhcpTimeout;
            this.checkCellTCP9100MultiSession.Visible = tcp9100Multi;
            this.comboBoxCellTcp9100Timeout.Visible = tcp9100Timeout;
            this.checkCelll_Protocol_Lan.Visible = lanProtocol;
            
            //DNS Setting
            this.DNSSettingsSectionCell.Visible = dns;
            this.checkCellDNSSettings.Visible = dns;
            // The DNS address rows always start hidden here, even when dns is true;
            // SetDNSAddressesAvailability(true) is what makes them visible.
            this.ipAddressCellDNS1.Visible = false;
            this.ipAddressCellDNS2.Visible = false;

            //WLAN Control
            this.WLanControlSectionCell.Visible = wlanControl;
            this.checkCellWLanControl.Visible = wlanControl;

            //Device Name
            this.textBoxCellNicDeviceName.Visible = uniqueNicDeviceName;

            //TCP #80
            this.checkCellPort80.Visible = tcp80;

        }

        /// <summary>
        /// Replaces the whole list. Clearing resets the selection to -1, so
        /// SelectedTcp9100DataTimeoutIndex has to be set again after this call. AddRange throws
        /// ArgumentNullException on a null array.
        /// </summary>
        void INetworkSettingsView.SetItemsToTcp9100DataTimeoutCombobox(string[] items)
        {
            comboBoxCellTcp9100Timeout.comboBox.Items.Clear();
            comboBoxCellTcp9100Timeout.comboBox.Items.AddRange(items);
        }

        /// <summary>
        /// Shows the message through the provider created by the helper factory and returns the
        /// user's choice as a DialogResult.
        /// </summary>
        DialogResult INetworkSettingsView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
           return MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(text, caption, buttons, icon);
        }
        #endregion

        #region locally generated Event
        /// <summary>
        /// Private events: only this class can add handlers, through the Subscribe methods, and
        /// raise them. Every delegate is invoked with no arguments, so subscribers receive no
        /// sender or event data and must read the state back through the properties.
        /// </summary>
        private event NetworkSettingsViewLoadEventHandler NetworkSettingsViewLoadEvent;

        private event DhcpLanCheckBoxCheckedChangedEventHandler DhcpLanCheckBoxCheckedChangedEvent;
        private event DhcpWLanCheckBoxCheckedChangedEventHandler DhcpWLanCheckBoxCheckedChangedEvent;

        private event ReloadButtonClickedEventHandler ReloadButtonClickedEvent;

        private event ResetDefaultsButtonClickedEventHandler ResetDefaultsButtonClickedEvent;

        private event StoreButtonClickedEventHandler StoreButtonClickedEvent;

        private event DNSCheckBoxCheckedChangedEventHandler DNSCheckBoxCheckedChangedEvent;
        private event LANProtocolCheckBoxCheckedChangedEventHandler LANProtocolCheckBoxCheckedChangedEvent;

        private event UniqueNicDeviceNameInputOverEventHandler UniqueNicDeviceNameInputOverEvent;
        private event UniqueNicDeviceNameInputWithinEventHandler UniqueNicDeviceNameInputWithinEvent;

        #endregion

        #region EventHandlers
        /// <summary>
        /// Forwards the UserControl Load event, which WinForms raises before the control is first
        /// shown. The null check skips raising when nothing has subscribed, which would otherwise
        /// throw NullReferenceException.
        /// </summary>
        private void NetworkSettingsView_Load(object sender, EventArgs e)
        {
            if (NetworkSettingsViewLoadEvent != null)
                NetworkSettingsViewLoadEvent();
        }

        /// <summary>
        /// The handlers below follow the same pattern: the designer wires a control event to each
        /// one, and it is re-raised only when a subscriber exists.
        /// </summary>
        private void CheckCellDhcp_CheckedChanged(object sender, EventArgs e)
        {
            if (DhcpLanCheckBoxCheckedChangedEvent != null)
	            DhcpLanCheckBoxCheckedChangedEvent();
        }

        private void ButtonReload_Click(object sender, EventArgs e)
        {
            if (ReloadButtonClickedEvent != null)
                ReloadButtonClickedEvent();
        }

        private void ButtonResetDefaults_Click(object sender, EventArgs e)
        {
            if (this.ResetDefaultsButtonClickedEvent != null)
                ResetDefaultsButtonClickedEvent();
        }

        private void ButtonStore_Click(object sender, EventArgs e)
        {
            if (StoreButtonClickedEvent != null)
                StoreButtonClickedEvent();
        }
        private void checkCellDhcpWlan_CheckedChanged(object sender, EventArgs e)
        {
            if (DhcpWLanCheckBoxCheckedChangedEvent != null)
                DhcpWLanCheckBoxCheckedChangedEvent();
        }
        private void checkCellDNSSettings_CheckedChanged(object sender, EventArgs e)
        {
            if (DNSCheckBoxCheckedChangedEvent != null)
                DNSCheckBoxCheckedChangedEvent();
        }
        private void checkCelll_Protocol_Lan_CheckedChanged(object sender, EventArgs e)
        {
            if (LANProtocolCheckBoxCheckedChangedEvent != null)
                LANProtocolCheckBoxCheckedChangedEvent();
        }
        /// <summary>
        /// Fired by TextBoxCell when the input exceeds its maximum length. The view only forwards
        /// it; the warning label changes only through SetDeviceNameWarningMessageEnabled.
        /// </summary>
        private void textBoxCellNicDeviceName_MaxLengthInputOver(object sender, EventArgs e)
        {
            if (UniqueNicDeviceNameInputOverEvent != null)
                UniqueNicDeviceNameInputOverEvent();
        }
        private void textBoxCellNicDeviceName_MaxLengthInputWithin(object sender, EventArgs e)
        {
            if (UniqueNicDeviceNameInputWithinEvent != null)
                UniqueNicDeviceNameInputWithinEvent();
        }
        #endregion

        /// <summary>
        /// Replaces the designer's English titles with resource strings, running after
        /// InitializeComponent so these values win. LANsectionCell is not retitled and keeps its
        /// designer title. Both DHCP rows share one string, and so do the matching LAN and WLAN
        /// address rows.
        /// </summary>
        private void InitializeResouces()
        {
            checkCellDhcp.Title = Properties.Resources.String_DHCP;
            ipAddressCell.Title = Properties.Resources.String_IPAddress;
            subnetMaskCell.Title = Properties.Resources.String_Subnet_Mask;
            defaultGatewayCell.Title = Properties.Resources.String_Default_Gateway;

            WLansectionCell.Title = Properties.Resources.String_WirelessLAN_Title;
            checkCellDhcpWlan.Title = Properties.Resources.String_DHCP;
            ipAddressWlanCell.Title = Properties.Resources.String_IPAddress;
            subnetMaskWlanCell.Title = Properties.Resources.String_Subnet_Mask;
            defaultGatewayWlanCell.Title = Properties.Resources.String_Default_Gateway;
            
            DetailSettingsSectionCell.Title = Properties.Resources.String_Detail_Settings_Title;
            checkCellDhcpTimeout.Title = Properties.Resources.String_DHCP_Timeout;
            checkCellTCP9100MultiSession.Title = Properties.Resources.String_TCP_Port9100_Multi_Session;
            comboBoxCellTcp9100Timeout.Title = Properties.Resources.String_TCP_Port9100_Data_Timeout;
            checkCelll_Protocol_Lan.Title = Properties.Resources.String_LAN_Protocol;
            checkCellPort80.Title = Properties.Resources.String_TCP_Port80;
            textBoxCellNicDeviceName.Title = Properties.Resources.String_Unique_ID;

            DNSSettingsSectionCell.Title = Properties.Resources.String_DNS_Settings_Titile;
            checkCellDNSSettings.Title = Properties.Resources.String_DNS_CheckBox;
            ipAddressCellDNS1.Title = Properties.Resources.String_DNS1;
            ipAddressCellDNS2.Title = Properties.Resources.String_DNS2;
			WLanControlSectionCell.Title = Properties.Resources.String_Wireless_LAN_Control_Title;
            checkCellWLanControl.Title = Properties.Resources.String_Wireless_LAN_CheckBox;

            // Only the LAN protocol warning gets its text here; the device name warning keeps
            // whatever the designer's ApplyResources set.
            label_warning_lan_protocol_disabled.Text = Properties.Resources.String_Warning_LAN_Protocol_Disabled;
        
        }
    }
}
