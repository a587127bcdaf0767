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

        /// <summary>
        /// Any other protocol.
        /// </summary>
        Other = 8,

        /// <summary>
        /// The printer answered but did not obtain its IP address; such an entry is listed
        /// with " *".
        /// </summary>
        Icmp = 9,

        /// <summary>
        /// An IPv6 record.
        /// </summary>
        IP6 = 10,
    }
}
