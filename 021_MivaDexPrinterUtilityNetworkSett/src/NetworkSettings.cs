/*
 * Holds a printer's network configuration as one mutable object and renders it as a multi-line
 * text block. Every property starts from a default, so a freshly created instance is complete: LAN
 * DHCP on, WLAN DHCP off, all addresses zero, and every port flag on except Port9100MultiSession.
 * NetworkSettingsBuilder fills one instance through chained setters and hands that same instance
 * back from Build. NetworkSettingsExecuteByLegacy reads the object and leaves any null value out
 * of the update it sends.
 */
using System;
using System.Linq;

namespace MivaDex.PrinterUtility.NetworkSettingsFn
{
    /// <summary>
    /// Nullable bools and ints let a caller mark a setting as unset. Byte arrays are stored by
    /// reference, so changing an array after assigning it also changes what these settings hold.
    /// </summary>
    internal class NetworkSettings
    {
        #region Property

        /// <summary>
        /// DHCP(LAN)
        /// </summary>
        internal bool? Dhcp_Lan { get; set; } = true;

        /// <summary>
        /// IP Address(LAN)
        /// </summary>
        internal byte[] IpAddress_Lan { get; set; } = new byte[] { 0, 0, 0, 0 };

        /// <summary>
        /// Subnet Mask(LAN)
        /// </summary>
        internal byte[] SubnetMask_Lan { get; set; } = new byte[] { 0, 0, 0, 0 };

        /// <summary>
        /// Default Gateway(LAN)
        /// </summary>
        internal byte[] DefaultGateway_Lan { get; set; } = new byte[] { 0, 0, 0, 0 };

        /// <summary>
        /// DHCP(WLAN)
        /// </summary>
        internal bool? Dhcp_WLan { get; set; } = false;

        /// <summary>
        /// IP Address(WLAN)
        /// </summary>
        internal byte[] IpAddress_WLan { get; set; } = new byte[] { 0, 0, 0, 0 };

        /// <summary>
        /// Subnet Mask(WLAN)
        /// </summary>
        internal byte[] SubnetMask_WLan { get; set; } = new byte[] { 0, 0, 0, 0 };

        /// <summary>
        /// Default Gateway(WLAN)
        /// </summary>
        internal byte[] DefaultGateway_WLan { get; set; } = new byte[] { 0, 0, 0, 0 };

        /// <summary>
        /// WLAN Control
        /// </summary>
        internal bool? WLanControl { get; set; } = false;

        /// <summary>
        /// Dhcp Timeout
        /// </summary>
        internal bool? DhcpTimeout { get; set; } = true;

        /// <summary>
        /// Port9100 Timeout
        /// </summary>
        internal int? Port9100DataTimeout { get; set; } = 0;

        /// <summary>
        /// Port9100
        /// </summary>
        internal bool? Port9100 { get; set; } = true;

        /// <summary>
        /// Port9101
        /// </summary>
        internal bool? Port9101 { get; set; } = true;

        /// <summary>
        /// Port9100 Multi Session
        /// </summary>
        internal bool? Port9100MultiSession { get; set; } = false;

        /// <summary>
        /// UDP22222 Port
        /// </summary>
        internal bool? UDP22222 { get; set; } = true;

        /// <summary>
        /// TCP80 Port
        /// </summary>
        internal bool? Port80 { get; set; } = true;
        /// <summary>
        /// Dns1
        /// </summary>
        internal byte[] Dns1 { get; set; } = new byte[] { 0, 0, 0, 0 };

        /// <summary>
        /// Dns2
        /// </summary>
        internal byte[] Dns2 { get; set; } = new byte[] { 0, 0, 0, 0 };


        /// <summary>
        /// Unique Nic  Device Name
        /// </summary>
        internal string UniqueNicDeviceName { get; set; } = string.Empty;

        #endregion

        #region Constructor

        /// <summary>
        /// Leaves every property at its initializer default; NetworkSettingsBuilder uses this
        /// constructor.
        /// </summary>
        internal NetworkSettings()
        { }

        /// <summary>
        /// Assigns each argument to its property as given, so a null argument replaces the default
        /// with null instead of falling back to it. The parameter order differs from the property
        /// order: wlan_control feeds WLanControl, and tcp80, the last parameter, feeds Port80.
        /// </summary>
        private NetworkSettings(
            bool? dhcp_lan
            , byte[] ipAddress_lan
            , byte[] subnetMask_lan
            , byte[] defaultGateway_lan
            , bool? dhcp_wlan
            , byte[] ipAddress_wlan
            , byte[] subnetMask_wlan
            , byte[] defaultGateway_wlan
            , bool? dhcpTimeout
            , int? port9100DataTimeout
            , bool? port9100
            , bool? port9101
            , bool? port9100_multisession
            , bool? udp22222
            , bool? wlan_control
            , byte[] dns1
            , byte[] dns2
            , string uniqueNicDeviceName
            , bool? tcp80
            )
        {
            Dhcp_Lan = dhcp_lan;
            IpAddress_Lan = ipAddress_lan;
            SubnetMask_Lan = subnetMask_lan;
            DefaultGateway_Lan = defaultGateway_lan;
            Dhcp_WLan = dhcp_wlan;
            IpAddress_WLan = ipAddress_wlan;
            SubnetMask_WLan = subnetMask_wlan;
            DefaultGateway_WLan = defaultGateway_wlan;
            DhcpTimeout = dhcpTimeout;
            Port9100DataTimeout = port9100DataTimeout;
            Port9100 = port9100;
            Port9101 = port9101;
            Port9100MultiSession = port9100_multisession;
            UDP22222 = udp22222;
            WLanControl = wlan_control;
            Dns1 = dns1;
            Dns2 = dns2;
            UniqueNicDeviceName = uniqueNicDeviceName;
            Port80 = tcp80;
        }

        #endregion

        #region Override Public Method

        /// <summary>
        /// Builds a bracketed listing with one setting per line. A null nullable value prints as
        /// empty text, because interpolating null yields an empty string, and addresses go through
        /// AddressString.
        /// </summary>
        public override string ToString()
        {
            // Each address falls back to an empty array when null, so AddressString returns an
            // empty string instead of String.Join throwing on a null sequence. The verbatim string
            // keeps the leading newline and the indentation in the output.
            return $@"
            [
                 DHCP(LAN):             {Dhcp_Lan}
                 IP Address(LAN):       {AddressString(IpAddress_Lan ?? new byte[] { })}
                 Subnet Mask(LAN):      {AddressString(SubnetMask_Lan ?? new byte[] { })}
                 Default Gateway(LAN):  {AddressString(DefaultGateway_Lan ?? new byte[] { })}
                 DHCP(WLAN):            {Dhcp_WLan}
                 IP Address(WLAN):      {AddressString(IpAddress_WLan ?? new byte[] { })}
                 Subnet Mask(WLAN):     {AddressString(SubnetMask_WLan ?? new byte[] { })}
                 Default Gateway(WLAN): {AddressString(DefaultGateway_WLan ?? new byte[] { })}
                 DHCP Timeout:          {DhcpTimeout}
                 Port9100 Timeout:      {Port9100DataTimeout}
                 Port9100 :             {Port9100}
                 Port9101 :             {Port9101}
                 Port9100MultiSession : {Port9100MultiSession}
                 Port80 :               {Port80}
                 UDP22222 :             {UDP22222}
                 Dns1:                  {AddressString(Dns1 ?? new byte[] { })}
                 Dns2:                  {AddressString(Dns2 ?? new byte[] { })}
                 WLanControl :          {WLanControl}
                 UniqueNicDeviceName :  {UniqueNicDeviceName}
            ]
            ";

        }

        #endregion

        #region Private Methods

        private string AddressString(byte[] byteArray)
        {
            return String.Join(".", byteArray);
        }

        #endregion

    }

    /// <summary>
    /// Fills one NetworkSettings through setters that each return the builder, so calls chain in
    /// one expression. Properties that are never set keep their defaults from NetworkSettings.
    /// </summary>
    class NetworkSettingsBuilder
    {
        /// <summary>
        /// Created once with the builder, so every setter and every Build call works on this same
        /// instance.
        /// </summary>
        private readonly NetworkSettings _settings = new NetworkSettings();

        /// <summary>
        /// Like every setter except SetDns1 and SetDns2, this stores the value as given, including
        /// null, which the legacy executor skips when sending.
        /// </summary>
        public NetworkSettingsBuilder SetDhcpLan(bool? value)
        {
            this._settings.Dhcp_Lan = value;
            return this;
        }

        /// <summary>
        /// Stores the array reference without copying it or checking its length; the legacy
        /// executor rejects any length other than four when it builds the update.
        /// </summary>
        public NetworkSettingsBuilder SetIpAddressLan(byte[] value)
        {
            this._settings.IpAddress_Lan = value;
            return this;
        }

        public NetworkSettingsBuilder SetSubnetMaskLan(byte[] value)
        {
            this._settings.SubnetMask_Lan = value;
            return this;
        }

        public NetworkSettingsBuilder SetDefaultGatewayLan(byte[] value)
        {
            this._settings.DefaultGateway_Lan = value;
            return this;
        }

        public NetworkSettingsBuilder SetDhcpWLan(bool? value)
        {
            this._settings.Dhcp_WLan = value;
            return this;
        }

        public NetworkSettingsBuilder SetIpAddressWLan(byte[] value)
        {
            this._settings.IpAddress_WLan = value;
            return this;
        }

        public NetworkSettingsBuilder SetSubnetMaskWLan(byte[] value)
        {
            this._settings.SubnetMask_WLan = value;
            return this;
        }

        public NetworkSettingsBuilder SetDefaultGatewayWLan(byte[] value)
        {
            this._settings.DefaultGateway_WLan = value;
            return this;
        }

        public NetworkSettingsBuilder SetWLanControl(bool? value)
        {
            this._settings.WLanControl = value;
            return this;
        }

        public NetworkSettingsBuilder SetDhcpTimeout(bool? value)
        {
            this._settings.DhcpTimeout = value;
            return this;
        }

        /// <summary>
        /// Kept as an int, but the legacy executor sends only its low 16 bits, low byte first.
        /// </summary>
        public NetworkSettingsBuilder SetPort9100DataTimeout(int? value)
        {
            this._settings.Port9100DataTimeout = value;
            return this;
        }

        public NetworkSettingsBuilder SetPort9100(bool? value)
        {
            this._settings.Port9100 = value;
            return this;
        }

        public NetworkSettingsBuilder SetPort9101(bool? value)
        {
            this._settings.Port9101 = value;
            return this;
        }

        public NetworkSettingsBuilder SetPort9100MultiSession(bool? value)
        {
            this._settings.Port9100MultiSession = value;
            return this;
        }

        public NetworkSettingsBuilder SetUDP22222(bool? value)
        {
            this._settings.UDP22222 = value;
            return this;
        }

        public NetworkSettingsBuilder SetPort80(bool? value)
        {
            this._settings.Port80 = value;
            return this;
        }


        /// <summary>
        /// Replaces null with a zero address, so Dns1 never becomes null through the builder.
        /// </summary>
        public NetworkSettingsBuilder SetDns1(byte[] value)
        {
            this._settings.Dns1 = value == null ? new byte[] { 0, 0, 0, 0 } : value;
            return this;
        }

        /// <summary>
        /// Same null handling as SetDns1.
        /// </summary>
        public NetworkSettingsBuilder SetDns2(byte[] value)
        {
            this._settings.Dns2 = value == null ? new byte[] { 0, 0, 0, 0 } : value;
            return this;
        }

        public NetworkSettingsBuilder SetUniqueNicDeviceName(string value)
        {
            this._settings.UniqueNicDeviceName = value;
            return this;
        }

        /// <summary>
        /// Returns the internal instance rather than a copy. A setter called after Build changes
        /// the object already handed out, and two Build calls return the same object.
        /// </summary>
        public NetworkSettings Build()
        {
            return this._settings;
        }
    }
}
