/*
 * Callback carrying the chosen DitheringMethod and a float intensity from the editor view.
 */
namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal delegate void LogoDitheringChangeRequestedEventHandler(DitheringMethod ditheringMethod,float intensity);
}
