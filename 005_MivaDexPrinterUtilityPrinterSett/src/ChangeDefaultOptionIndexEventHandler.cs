/*
 * Parameterless callback raised when a setting's default option index changes.
 */
namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal delegate void ChangeDefaultOptionIndexEventHandler();
}
