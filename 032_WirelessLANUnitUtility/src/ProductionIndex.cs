namespace WirelessLANUnitUtility
{
    /// <summary>
    /// Indicates the type of printer.
    /// </summary>
    public enum ProductionIndex
    {
        /// <summary>
        /// Indicates the MCW10 unit.
        /// </summary>
        ProductionIndexMCW10,
    }
}
