/*
 * Declares the network settings screen as a presenter uses it. It has nullable flags and
 * byte-array addresses for LAN, wireless LAN, DNS, TCP options and a device name. It also has
 * methods that enable or show rows and warnings, and Subscribe methods that register the
 * parameterless handlers declared at the end. Because no handler receives arguments, a handler
 * must read the current values back through these properties.
 */
namespace MivaDex.PrinterUtility.NetworkSettingsFn
{
    interface INetworkSettingsView
    {
        bool? DhcpEnabled_Lan { get; set; }
        /// <summary>
        /// Addresses travel as raw byte arrays, and the interface fixes no length for them.
        /// </summary>
        byte[] IpAddress_Lan { get; set; }
        byte[] SubnetMask_Lan { get; set; }
        byte[] DefaultGateway_Lan { get; set; }
        bool? DhcpEnabled_WLan { get; set; }
        byte[] IpAddress_WLan { get; set; }
        byte[] SubnetMask_WLan { get; set; }
        byte[] DefaultGateway_WLan { get; set; }
        bool? ControlEnabled_WLan { get; set; }
        bool? DhcpTimeoutEnabled { get; set; }
        bool? TCP9100MultiSessionEnabled { get; set; }
        bool? LAN_Protocol_Enabled { get; set; }
        bool? TCP80Enabled { get; set; }
        /// <summary>
        /// A nullable position in the list passed to SetItemsToTcp9100DataTimeoutCombobox.
        /// </summary>
        int? SelectedTcp9100DataTimeoutIndex { get; set; }
        void SetItemsToTcp9100DataTimeoutCombobox(string[] items);
        byte[] Dns1 { get; set; }
        byte[] Dns2 { get; set; }
        bool? DNSEnabled_Lan { get; set; }
        string UniqueNicDeviceName { get; set; }

        void SetStoreButtonAvailability(bool enabled);

        void SetLanAddressesAvailability(bool enabled);

        void SetWLanAddressesAvailability(bool enabled);

        void SetDNSAddressesAvailability(bool enabled);

        void SetLANProtocolWarningMessageEnabled(bool enabled);

        void SetDeviceNameWarningMessageEnabled(bool enabled);

        /// <summary>
        /// Takes ten flags, one per settings row, so callers must pass them in this exact order.
        /// </summary>
        void SetRowVisibilities(bool lan, bool wlan, bool dhcpTimeout, bool tcp9100Multi, bool tcp9100Timeout, bool lanProtocol, bool dns, bool wlanControl, bool uniqueNicDeviceName, bool tcp80);

        void SubscribeNetworkSettingsViewLoadEvent(NetworkSettingsViewLoadEventHandler handler);
        void SubscribeDhcpLanCheckBoxCheckedChangedEvent(DhcpLanCheckBoxCheckedChangedEventHandler handler);
        void SubscribeDhcpWLanCheckBoxCheckedChangedEvent(DhcpWLanCheckBoxCheckedChangedEventHandler handler);
        void SubscribeReloadButtonClickedEvent(ReloadButtonClickedEventHandler handler);
        void SubscribeResetDefaultsButtonClickedEvent(ResetDefaultsButtonClickedEventHandler handler);
        void SubscribeStoreButtonClickedEvent(StoreButtonClickedEventHandler handler);
        void SubscribeDNSCheckBoxCheckedChangedEvent(DNSCheckBoxCheckedChangedEventHandler handler);
        void SubscribeLANProtocolCheckBoxCheckedChangedEvent(LANProtocolCheckBoxCheckedChangedEventHandler handler);        
        void SubscribeUniqueNicDeviceNameInputOverEvent(UniqueNicDeviceNameInputOverEventHandler handler);
        void SubscribeUniqueNicDeviceNameInputWithinEvent(UniqueNicDeviceNameInputWithinEventHandler handler);
        /// <summary>
        /// Gives access to the underlying WinForms control.
        /// </summary>
        System.Windows.Forms.Control View { get; }

        /// <summary>
        /// Returns the button the user pressed, so the caller can branch on the answer.
        /// </summary>
        System.Windows.Forms.DialogResult ShowMessageBox(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon);
    }

    /// <summary>
    /// Every handler takes no arguments and returns nothing.
    /// </summary>
    internal delegate void NetworkSettingsViewLoadEventHandler();
    internal delegate void DhcpLanCheckBoxCheckedChangedEventHandler();
    internal delegate void DhcpWLanCheckBoxCheckedChangedEventHandler();
    internal delegate void DNSCheckBoxCheckedChangedEventHandler();
    internal delegate void ReloadButtonClickedEventHandler();
    internal delegate void ResetDefaultsButtonClickedEventHandler();
    internal delegate void StoreButtonClickedEventHandler();
    internal delegate void UniqueNicDeviceNameInputOverEventHandler();
    internal delegate void UniqueNicDeviceNameInputWithinEventHandler();
    internal delegate void LANProtocolCheckBoxCheckedChangedEventHandler();
}
