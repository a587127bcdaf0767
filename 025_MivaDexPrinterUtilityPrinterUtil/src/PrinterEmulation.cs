namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    /// <summary>
    /// Printer emulations of target printer.
    /// </summary>
    public enum PrinterEmulation
    {
        /// <summary>
        /// StarLineMode is 0 and so is the default emulation.
        /// </summary>
        StarLineMode,
        Star_Line = StarLineMode,
        Default = StarLineMode,
        StarLine = StarLineMode,
        StarPRNT = StarLineMode,
        StarPageMode,
        StarPage = StarPageMode,
        Star_Page = StarPageMode,
        ESCPOS,
        EscPos = ESCPOS,
        EscPosMode = ESCPOS,
        ESCPOSMode = ESCPOS,
        EscPosMobile = ESCPOS,
        STAR_PRESTIGE,
        Star_Dot_Impact
    }
}
