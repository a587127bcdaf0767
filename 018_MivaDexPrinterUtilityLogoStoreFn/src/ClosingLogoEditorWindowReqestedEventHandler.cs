/*
 * Callback carrying a flag for whether logo changes are saved when the editor window closes.
 */
namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal delegate void ClosingLogoEditorWindowReqestedEventHandler(bool saveChangesToLogo);
}
