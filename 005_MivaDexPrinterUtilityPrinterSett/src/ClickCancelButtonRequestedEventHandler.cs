/*
 * Parameterless callback the set-defaults wizard view raises for its Cancel button.
 */
namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal delegate void ClickCancelButtonRequestedEventHandler();
}
