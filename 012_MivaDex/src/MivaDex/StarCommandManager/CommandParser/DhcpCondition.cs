namespace MivaDex.StarCommandManager.CommandParser
{
    /// <summary>
    /// Parsed DHCP state. Unknown covers replies that match neither value.
    /// </summary>
    public enum DhcpCondition
    {
        // Get IP address from DHCP server
        Obtained = 0,
        // Use default IP when you can not get IP address from DHCP server
        NotObtained = 1,
        //unknown
        Unknown = 2
    }
}
