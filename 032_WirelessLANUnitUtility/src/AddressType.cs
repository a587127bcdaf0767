namespace WirelessLANUnitUtility
{
    /// <summary>
    /// Indicates the type of IP address.
    /// </summary>
    public enum AddressType : byte
    {
        /// <summary>
        /// Indicates an IP address.
        /// </summary>
        ipAddress = (byte)'A',

        /// <summary>
        /// Indicates a subnet mask.
        /// </summary>
        subnetMask = (byte)'B',

        /// <summary>
        /// Indicates the IP address of the gateway.
        /// </summary>
        defaultGateway = (byte)'C',

    }
}
