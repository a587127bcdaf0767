namespace MivaDex.StarCommandManager.Command
{
    // ReSharper disable once InconsistentNaming
    #pragma warning disable 1591
    public enum NAND : byte
    {
        /// <summary>
        /// NAND selector, ASCII '0' or '1'.
        /// </summary>
        Temp = 48,       // NAND test data regeneration area
        Check = 49      // NAND check
    }
    #pragma warning restore 1591
}
