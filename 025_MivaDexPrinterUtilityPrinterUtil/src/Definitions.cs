namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    /// <summary>
    /// Build-time switches read inside this assembly only. TSP800II_Exists is readonly false, so it
    /// cannot change at run time.
    /// </summary>
    static class Definitions
    {
        /// <summary>
        /// If TSP800II exists, Set to TRUE
        /// </summary>
        internal static readonly bool TSP800II_Exists = false;
    }
}
