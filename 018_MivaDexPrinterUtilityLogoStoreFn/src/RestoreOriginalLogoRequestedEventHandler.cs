/*
 * Parameterless callback signature for the editor view's restore-original request.
 */
namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal delegate void RestoreOriginalLogoRequestedEventHandler();
}
