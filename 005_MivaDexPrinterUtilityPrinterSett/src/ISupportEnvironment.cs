/*
 * Applies support-environment information to a set of settings.
 */
namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal interface ISupportEnvironment
    {
        void SetEnvironment(ISettingData settings);
    }

}
