using System;
using System.Linq;

namespace WirelessLANUnitUtility
{
    /// <summary>
    /// Reads the printer's "WlanSettingServiceStatus" (StarPrinter.Information.Reserved): a
    /// comma-separated list of states, of which "infrastructure_mode" (WLAN already set up),
    /// "wired_lan_connected" and "wlan_disabled" are read here. No value reads as none of them.
    /// The names are this build's choice: nothing in the tree gives them.
    /// </summary>
    public class WirelesslanSettingServiceStatusParser
    {
        public bool IsInfrastructureMode { get; }

        public bool IsConnectedWiredLan { get; }

        public bool IsWlanDisabled { get; }

        public WirelesslanSettingServiceStatusParser(object status)
        {
            var states = (status?.ToString() ?? "").Split(',').Select(s => s.Trim()).ToList();
            IsInfrastructureMode = states.Contains("infrastructure_mode", StringComparer.OrdinalIgnoreCase);
            IsConnectedWiredLan = states.Contains("wired_lan_connected", StringComparer.OrdinalIgnoreCase);
            IsWlanDisabled = states.Contains("wlan_disabled", StringComparer.OrdinalIgnoreCase);
        }
    }
}
