/*
 * Callback carrying the list index of the logo to show in the preview.
 */
namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal delegate void PreviewLogoRequestedEventHandler(int index);
}
