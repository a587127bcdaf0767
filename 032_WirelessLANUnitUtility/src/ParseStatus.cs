namespace WirelessLANUnitUtility
{
    /// <summary>
    /// Indicates the parsing result of the received bytes.
    /// </summary>
    public enum ParseStatus
    {
        /// <summary>
        /// Indicates that parsing has been completed and data is insufficient.
        /// </summary>
        Incomplete,

        /// <summary>
        /// Indicates that the parsing has been completed.
        /// </summary>
        Success,

        /// <summary>
        /// Indicates that the analysis was not possible.
        /// </summary>
        Failure,
    }
}
