/*
 * Printer emulation modes. Most names are aliases of StarLineMode (0), StarPageMode (1) or ESCPOS
 * (2), and the remaining modes count up from 3 at STAR_PRESTIGE to 8 at CPLine2_RTL.
 */
namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    /// <summary>
    /// Printer emulations of target printer.
    /// </summary>
    public enum PrinterEmulation
    {
        StarLineMode,
        Star_Line = StarLineMode,
        Default = StarLineMode,
        StarLine = StarLineMode,
        StarPRNT = StarLineMode,
        Native = StarLineMode,
        Standard = StarLineMode,
        Star = StarLineMode,
        StarPageMode,
        Star_Page = StarPageMode,
        StarPage = StarPageMode,
        PageMode = StarPageMode,
        ESCPOS,
        EscPosMobile = ESCPOS,
        ESCPOSMode = ESCPOS,
        EscPosMode = ESCPOS,
        EscPos = ESCPOS,
        Escpos = ESCPOS,
        ESC_POS = ESCPOS,
        EpsonRasterEscPos = ESCPOS,
        STAR_PRESTIGE,
        Star_Dot_Impact,
        /// <summary>
        /// StarPRNTL has its own value, 5. StarPRNT is an alias of StarLineMode and so equals 0.
        /// </summary>
        StarPRNTL,
        StarGraphic,
        WindowsMode,
        CPLine2_RTL,
        StarNativeMode = StarLineMode,
        Line = StarLineMode
    }
}
