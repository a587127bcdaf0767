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
        StarPageMode,
        ESCPOS
    }
}
