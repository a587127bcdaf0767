namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// The current choices that other settings depend on.
    /// </summary>
    internal class CombinationInfo
    {
        public Region Region { get; set; }
        public bool BlackMarkEnabled { get; set; }
    }
}
