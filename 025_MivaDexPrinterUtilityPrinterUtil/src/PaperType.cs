namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    /// <summary>
    /// Paper type of target printer.
    /// </summary>
    public enum PaperType
    {
        /// <summary>
        /// NoUse is 0, so it is the default when nothing has been set.
        /// </summary>
        NoUse,
        LinerlessLabel,
        DieCutLabel,
        ContinuousLabel,
        Thermal,
    }
}
