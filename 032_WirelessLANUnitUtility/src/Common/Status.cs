namespace WirelessLANUnitUtility.Common
{
    /// <summary>
    /// Named by WirelessLanEasySetupPage's using static; the page uses none of its members.
    /// </summary>
    public static class Status
    {
    }
}
