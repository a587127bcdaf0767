/*
 * Callback type for a category selection, passing the category as a string.
 */
namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal delegate void CategorySelectedEventHandler(string category);
}
