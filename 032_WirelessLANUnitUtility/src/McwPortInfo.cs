using System.Linq;

namespace WirelessLANUnitUtility
{
    /// <summary>
    /// What the MCW10 accepts in its settings.
    /// </summary>
    public static class McwPortInfo
    {
        /// <summary>
        /// An SSID can hold only printable ASCII characters (space to '~'); any other character is
        /// forbidden. This build's rule: nothing in the tree names the unit's character set.
        /// </summary>
        public static bool ContainsSsidForbiddenChars(string ssid)
        {
            return ssid != null && ssid.Any(c => c < ' ' || c > '~');
        }
    }
}
