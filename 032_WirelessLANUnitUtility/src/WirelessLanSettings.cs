namespace WirelessLANUnitUtility
{
    /// <summary>
    /// The wireless LAN settings read from the printer's configuration (StarConfiguration.ParseWirelessLanSettings).
    /// </summary>
    public class WirelessLanSettings
    {
        public string NetworkMode { get; }

        public string Ssid { get; }

        public string SecurityType { get; }

        public WirelessLanSettings(string networkMode, string ssid, string securityType)
        {
            NetworkMode = networkMode;
            Ssid = ssid;
            SecurityType = securityType;
        }
    }
}
