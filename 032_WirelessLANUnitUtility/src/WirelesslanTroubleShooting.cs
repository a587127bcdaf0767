/*
 * Turns the raw WLAN values read from the printer into the texts of the troubleshooting page.
 * Callers pass the values through the chainable setters of WirelesslanTroubleShootingBuilder and
 * then call Build. Build maps the known keywords to resource strings and asks CreateMessage for
 * the one advice text. The builder keeps the values in private fields, so Build can be run again
 * and returns a new WirelesslanTroubleShooting each time. That result's setters are internal, so
 * code outside the assembly can only read it.
 */
using WirelessLANUnitUtility.Properties;

namespace WirelessLANUnitUtility
{
    /// <summary>
    /// トラブルシューティン情報: the texts that WirelessLanDeviceStatusPage shows.
    /// </summary>
    public class WirelesslanTroubleShooting
    {
        public string ProductSerialNumber { get; internal set; }
        public string NetworkMode { get; internal set; }
        public string SSID { get; internal set; }
        public string ConnectionStatus { get; internal set; }
        public string SecurityType { get; internal set; }
        public string Channel { get; internal set; }
        public string ChannelCongestion { get; internal set; }
        public string SignalStrength { get; internal set; }
        public string IPAddress { get; internal set; }
        public string SubnetMask { get; internal set; }
        public string DefaultGateway { get; internal set; }
        public string Message { get; internal set; }

        /// <summary>
        /// The printer's WLAN was already set up (infrastructure mode) when it was found.
        /// </summary>
        public bool IsInfrastructureMode { get; internal set; }
    }

    /// <summary>
    /// Builds the troubleshooting information from the printer's values: the configuration's
    /// network mode ("infrastructure_mode" or another mode), the diagnosis result ("ok" or
    /// "ssid_not_found", "security_type_mismatch", "wrong_password"), channel congestion ("clear",
    /// "crowded", "very_crowded") and signal strength ("strong", "weak") become the texts of the
    /// resources; other values are shown as they came. The diagnosis values are this build's
    /// choice (see WirelesslanDiagnosisCommandParser).
    /// </summary>
    public class WirelesslanTroubleShootingBuilder
    {
        /// <summary>
        /// Every string field starts as "" and every setter turns null into "", so Build and
        /// CreateMessage can compare values and read Length without null checks.
        /// </summary>
        private string networkMode = "", ssid = "", securityType = "", ipAddress = "", subnetMask = "", defaultGateway = "";
        private string productSerialNumber = "", channel = "", channelCongestion = "", signalStrength = "", connectionStatus = "";
        /// <summary>
        /// All four flags default to false, and isEasySetup is set only through SetMessage.
        /// </summary>
        private bool alreadySetup, wiredConnection, wlanDisabled, isEasySetup;

        public WirelesslanTroubleShootingBuilder SetNetworkMode(string value) { networkMode = value ?? ""; return this; }
        public WirelesslanTroubleShootingBuilder SetSsid(string value) { ssid = value ?? ""; return this; }
        public WirelesslanTroubleShootingBuilder SetSecurityType(string value) { securityType = value ?? ""; return this; }
        public WirelesslanTroubleShootingBuilder SetIPAddress(string value) { ipAddress = value ?? ""; return this; }
        public WirelesslanTroubleShootingBuilder SetSubnetMask(string value) { subnetMask = value ?? ""; return this; }
        public WirelesslanTroubleShootingBuilder SetDefaultGateway(string value) { defaultGateway = value ?? ""; return this; }
        public WirelesslanTroubleShootingBuilder SetProductSerialNumber(string value) { productSerialNumber = value ?? ""; return this; }
        public WirelesslanTroubleShootingBuilder SetChannel(string value) { channel = value ?? ""; return this; }
        public WirelesslanTroubleShootingBuilder SetChannelCongestion(string value) { channelCongestion = value ?? ""; return this; }
        public WirelesslanTroubleShootingBuilder SetSignalStrength(string value) { signalStrength = value ?? ""; return this; }
        public WirelesslanTroubleShootingBuilder SetConnectionStatus(string value) { connectionStatus = value ?? ""; return this; }
        /// <summary>
        /// alreadySetup is copied unchanged into IsInfrastructureMode, and in troubleshooting it
        /// also decides whether the access-point-unset message is shown.
        /// </summary>
        public WirelesslanTroubleShootingBuilder SetAlreadySetup(bool value) { alreadySetup = value; return this; }
        public WirelesslanTroubleShootingBuilder SetWiredConnection(bool value) { wiredConnection = value; return this; }
        public WirelesslanTroubleShootingBuilder SetWlanDisabled(bool value) { wlanDisabled = value; return this; }

        /// <summary>
        /// true: the message is the easy setup's (WlanSetupComplete_*), false: troubleshooting's.
        /// </summary>
        public WirelesslanTroubleShootingBuilder SetMessage(bool isEasySetup) { this.isEasySetup = isEasySetup; return this; }

        public WirelesslanTroubleShooting Build()
        {
            // Connected needs both the diagnosis result "ok" and a WLAN that is not disabled. For
            // example, "ok" with SetWlanDisabled(true) shows NotConnected and leads CreateMessage
            // to the diagnosis failure text.
            bool connected = connectionStatus == "ok" && !wlanDisabled;
            // For NetworkMode, "infrastructure_mode" gives the infrastructure text, an empty value
            // stays empty and any other value gives the access point text. Unknown congestion or
            // strength values are shown raw, so "medium" stays "medium".
            return new WirelesslanTroubleShooting
            {
                ProductSerialNumber = productSerialNumber,
                NetworkMode = networkMode == "infrastructure_mode" ? Resources.TroubleShoot_Infrastructure
                    : networkMode.Length == 0 ? networkMode : Resources.TroubleShoot_AccessPoint,
                SSID = ssid,
                ConnectionStatus = connected ? Resources.TroubleShoot_Connected : Resources.TroubleShoot_NotConnected,
                SecurityType = securityType,
                Channel = channel,
                ChannelCongestion = channelCongestion == "clear" ? Resources.TroubleShoot_Clear
                    : channelCongestion == "crowded" ? Resources.TroubleShoot_Crowded
                    : channelCongestion == "very_crowded" ? Resources.TroubleShoot_VeryCrowded : channelCongestion,
                SignalStrength = signalStrength == "strong" ? Resources.TroubleShoot_Strong
                    : signalStrength == "weak" ? Resources.TroubleShoot_Weak : signalStrength,
                IPAddress = ipAddress,
                SubnetMask = subnetMask,
                DefaultGateway = defaultGateway,
                Message = CreateMessage(connected),
                IsInfrastructureMode = alreadySetup
            };
        }

        /// <summary>
        /// Picks one message by checking in a fixed order where the first match wins: LAN cable,
        /// access point not set, diagnosis failure reasons, not connected, no IP address, then
        /// crowded channel and weak signal for troubleshooting only.
        /// </summary>
        private string CreateMessage(bool connected)
        {
            // A LAN cable takes precedence over every other check, and its text is the same in
            // both modes.
            if (wiredConnection)
            {
                return Resources.TroubleShoot_WlanSetting_ErrorConnectedLANCable;
            }
            // Easy setup decides from the configured network mode, while troubleshooting decides
            // from alreadySetup. For example, easy setup with networkMode "" gives
            // WlanSetupComplete_AP_Unset even when alreadySetup is true.
            if (isEasySetup ? networkMode != "infrastructure_mode" : !alreadySetup)
            {
                return isEasySetup ? Resources.WlanSetupComplete_AP_Unset : Resources.TroubleShoot_AP_Unset;
            }
            // These reasons are checked before the connected flag, so they win even when the WLAN
            // is also disabled.
            switch (connectionStatus)
            {
                case "ssid_not_found":
                    return isEasySetup ? Resources.WlanSetupComplete_Infrastructure_SsidNotFound : Resources.TroubleShoot_Infrastructure_SsidNotFound;
                case "security_type_mismatch":
                    return isEasySetup ? Resources.WlanSetupComplete_Infrastructure_SecurityTypeMismatch : Resources.TroubleShoot_Infrastructure_SecurityTypeMismatch;
                case "wrong_password":
                    return isEasySetup ? Resources.WlanSetupComplete_Infrastructure_WrongPassword : Resources.TroubleShoot_Infrastructure_WrongPassword;
            }
            // Reached for any other status that is not "ok", or for "ok" with the WLAN disabled;
            // both modes share this text.
            if (!connected)
            {
                return Resources.WlanSetting_DiagnosisFailureMessage;
            }
            // Only a connected printer gets this far, so this address means the link is up but no
            // address was obtained.
            if (ipAddress == "0.0.0.0")
            {
                return isEasySetup ? Resources.WlanSetupComplete_IPAddressNotObtained : Resources.TroubleShoot_Infrastructure_IPAddressNotObtained;
            }
            // Congestion is checked before signal strength, so with "very_crowded" and "weak"
            // together only the channel message appears. Easy setup skips both checks.
            if (!isEasySetup && channelCongestion == "very_crowded")
            {
                return Resources.TroubleShoot_Infrastructure_ChannelCrowded;
            }
            if (!isEasySetup && signalStrength == "weak")
            {
                return Resources.TroubleShoot_Infrastructure_SignalWeak;
            }
            // A healthy connection gives the success text in easy setup and an empty message in
            // troubleshooting.
            return isEasySetup ? Resources.String_EasySetup_Success : "";
        }
    }
}
