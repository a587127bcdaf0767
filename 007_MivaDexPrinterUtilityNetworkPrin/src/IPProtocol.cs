namespace MivaDex.PrinterUtility.NetworkPrinterDiscovery
{
    /// <summary>
    /// IP protocol.
    /// </summary>
    public enum IPProtocol
    {
        /// <summary>
        /// None.
        /// </summary>
        None = 0,

        /// <summary>
        /// Static.
        /// </summary>
        Static = 1,

        /// <summary>
        /// DHCP.
        /// </summary>
        DHCP = 2,

        /// <summary>
        /// BOOTP.
        /// </summary>
        BOOTP = 3,

        /// <summary>
        /// RARP.
        /// </summary>
        RARP = 4,

        /// <summary>
        /// ARP/Ping.
        /// </summary>
        ARP_Ping = 5,

        /// <summary>
        /// Didn't obtain.
        /// </summary>
        DidNotObtain = 6,

        /// <summary>
        /// Link local.
        /// </summary>
        LinkLocal = 7,
    }
}
