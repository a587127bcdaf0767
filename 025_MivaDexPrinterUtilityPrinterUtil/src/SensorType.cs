namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    /// <summary>
    /// Sensor type of target printer.
    /// </summary>
    public enum SensorType
    {
        /// <summary>
        /// NoUse is 0, so it is the default sensor type.
        /// </summary>
        NoUse,
        None = NoUse,
        BlackMark,
        Gap
    }
}
