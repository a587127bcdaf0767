/*
 * Callback signature carrying the file path of a logo to add, subscribed through ILogoStoreView.
 */
namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal delegate void AddLogoRequestedEventHandler(string logoFilePath);
}
