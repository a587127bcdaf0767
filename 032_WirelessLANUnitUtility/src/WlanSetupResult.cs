/*
 * Names the possible outcomes of a wireless LAN setup attempt.
 */
namespace WirelessLANUnitUtility
{
    internal enum WlanSetupResult
    {
        /// <summary>
        /// Zero is also this enum's default value.
        /// </summary>
        OK = 0,
        SsidNotFound = 1,
        SecurityTypeMismatch = 2,
        WrongPassword = 3,
    }
}
