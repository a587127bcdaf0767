/*
 * Paper types of the target printer, with aliases: NoUse, Unspecified and Unknown are all 0, and
 * Thermal, ThermalPaper and Continuous_Roll all equal 4.
 */
namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    /// <summary>
    /// Paper type of target printer.
    /// </summary>
    public enum PaperType
    {
        NoUse,
        Unspecified = NoUse,
        Unknown = NoUse,
        LinerlessLabel,
        Linerless = LinerlessLabel,
        DieCutLabel,
        DieCut = DieCutLabel,
        ContinuousLabel,
        Continuous_FanFold = ContinuousLabel,
        Thermal,
        ThermalPaper = Thermal,
        Continuous_Roll = Thermal,
    }
}
