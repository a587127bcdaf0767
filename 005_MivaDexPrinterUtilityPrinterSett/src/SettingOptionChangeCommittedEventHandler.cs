/*
 * Callback giving the index of the option committed in a setting view.
 */
namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal delegate void SettingOptionChangeCommittedEventHandler(int settingOptionIndex);
}
