namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    /// <summary>
    /// Store logos by old or new way.
    /// </summary>
    public enum LogoStoreStyle
    {
        /// <summary>
        /// Old is 0, so a default-initialized field reads as Old.
        /// </summary>
        Old,
        New
    }
}
