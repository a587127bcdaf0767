/*
 * Dithering choices that ILogo.ApplyDithering accepts and the editor preview and dithering-change
 * request carry.
 */
namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal enum DitheringMethod
    {
        Straight,
        FloydSteignberg
    }
}
