/*
 * Callback for a click on a setting title; the clicked control arrives untyped as object.
 */
namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal delegate void ClickOnSettingTitleEventHandler(object control);
}
