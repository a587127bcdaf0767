/*
 * Single-byte versus double-byte character set, numbered 0 and 1.
 */
namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal enum Region
    {
        Sbcs = 0,
        Dbcs = 1,
    }
}
