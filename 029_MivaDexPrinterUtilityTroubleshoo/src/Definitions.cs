namespace MivaDex.PrinterUtility.TroubleshootingFn
{
    /// <summary>
    /// Build-time switches for the printer families that this build supports; the command
    /// builders pick their print speed and density commands by them.
    /// </summary>
    static class Definitions
    {
        internal static readonly bool POP10_Exists = true;
        internal static readonly bool MCP20_Exists = true;
        internal static readonly bool MCP30_Exists = true;
        internal static readonly bool MCP31_Exists = true;
        internal static readonly bool PrintDensityHigh_Exists = true;
        internal static readonly bool NewPrintSpeed_Exists = true;
    }
}
