/*
 * Per-setting flags: hidden, Japanese-only and region traits, dependencies, enablement for a
 * combination, and a Copy.
 */
namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal interface ITraits
    {
        bool Hidden { get; set; }
        bool JapaneseOnlySupport { get; }
        bool RegionSetting { get; }
        bool RegionDependency { get; }
        bool Enable(CombinationInfo combinationInfo);
        bool BlackMarkEnableDependency { get; }
        ITraits Copy { get; }

    }
}
