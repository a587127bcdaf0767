// Stand-in for 032's WifiManager: the PC's Wi-Fi control through the Windows WLAN API, which this machine lacks.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;

namespace WirelessLANUnitUtility
{
    /// <summary>
    /// The adapters are the machine's wireless network interfaces. A Wi-Fi scan cannot be made
    /// here: the access points in range are the SSIDs that the environment variable
    /// WIFI_ACCESS_POINTS names (separated by ';'), and the network the adapters are on at start is
    /// WIFI_CONNECTED_SSID (none when unset). Connect changes it for the run.
    /// </summary>
    public static class WifiManager
    {
        private static readonly object gate = new object();
        private static readonly Dictionary<string, string> connected = new Dictionary<string, string>();

        public class NetworkAdapterInfo
        {
            public string SSID { get; set; }

            public string AdapterName { get; set; }
        }

        public static bool IsWiFiEnabled()
        {
            return WirelessAdapters().Any(adapter => adapter.OperationalStatus == OperationalStatus.Up);
        }

        /// <summary>Opens the Wi-Fi page of the Windows settings.</summary>
        public static void OpenWifiSetting()
        {
            Process.Start(new ProcessStartInfo("ms-settings:network-wifi") { UseShellExecute = true });
        }

        public static List<string> GetAccessPoints()
        {
            return (Environment.GetEnvironmentVariable("WIFI_ACCESS_POINTS") ?? "")
                .Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(ssid => ssid.Trim()).Distinct().ToList();
        }

        public static List<NetworkAdapterInfo> GetNetworkAdapterList()
        {
            lock (gate)
            {
                return WirelessAdapters().Select(adapter => new NetworkAdapterInfo { AdapterName = adapter.Name, SSID = ConnectedSsid(adapter.Name) }).ToList();
            }
        }

        /// <summary>
        /// Joins the adapter to a network in range (or keeps it on the one it is on).
        /// </summary>
        public static void Connect(string adapterName, string ssid)
        {
            lock (gate)
            {
                if (!WirelessAdapters().Any(adapter => adapter.Name == adapterName))
                {
                    throw new InvalidOperationException("No wireless adapter " + adapterName);
                }
                if (ssid != ConnectedSsid(adapterName) && !GetAccessPoints().Contains(ssid))
                {
                    throw new InvalidOperationException("The network " + ssid + " is not in range.");
                }
                connected[adapterName] = ssid;
            }
        }

        private static string ConnectedSsid(string adapterName)
        {
            return connected.TryGetValue(adapterName, out string ssid) ? ssid : Environment.GetEnvironmentVariable("WIFI_CONNECTED_SSID") ?? "";
        }

        private static IEnumerable<NetworkInterface> WirelessAdapters()
        {
            return NetworkInterface.GetAllNetworkInterfaces().Where(adapter => adapter.NetworkInterfaceType == NetworkInterfaceType.Wireless80211);
        }
    }
}
