/*
 * Holds immutable flag sets that tell how a setting relates to the region and black-mark options.
 * Four shared instances cover the no-flag case and each single-flag case. Enable checks a current
 * combination against the flags. Only Hidden can change after construction, and Copy carries it
 * into a fresh instance.
 */
namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// What a setting depends on: the Asian-character (region) setting, the black-mark switch.
    /// </summary>
    internal class Traits : ITraits
    {
        /// <summary>
        /// These instances are shared, so setting Hidden on one changes it for every holder. Take
        /// Copy before changing Hidden.
        /// </summary>
        public static readonly ITraits StandardTraits = new Traits(false, false, false);
        public static readonly ITraits RegionSettingTraits = new Traits(true, false, false);
        public static readonly ITraits RegionDependentTraits = new Traits(false, true, false);
        public static readonly ITraits BlackMarkDependentTraits = new Traits(false, false, true);

        private readonly bool regionSetting;
        private readonly bool regionDependency;
        private readonly bool blackMarkEnableDependency;

        public Traits(bool regionSetting, bool regionDependency, bool blackMarkEnableDependency)
        {
            this.regionSetting = regionSetting;
            this.regionDependency = regionDependency;
            this.blackMarkEnableDependency = blackMarkEnableDependency;
        }

        public bool Hidden { get; set; }
        /// <summary>
        /// Always false for this type.
        /// </summary>
        public bool JapaneseOnlySupport { get { return false; } }
        public bool RegionSetting { get { return regionSetting; } }
        public bool RegionDependency { get { return regionDependency; } }
        public bool BlackMarkEnableDependency { get { return blackMarkEnableDependency; } }

        /// <summary>
        /// A region-dependent setting applies only to double-byte regions, a black-mark-dependent
        /// one only while black mark is on.
        /// </summary>
        public bool Enable(CombinationInfo combinationInfo)
        {
            // A region-dependent trait with region Dbcs passes this check. With any other region
            // it returns false at once. RegionSetting plays no part in Enable.
            if (regionDependency && combinationInfo.Region != Region.Dbcs)
            {
                return false;
            }
            // With no black-mark dependency this is true. Otherwise BlackMarkEnabled decides, so a
            // black-mark-dependent trait with black mark off gives false.
            return !blackMarkEnableDependency || combinationInfo.BlackMarkEnabled;
        }

        public ITraits Copy
        {
            get { return new Traits(regionSetting, regionDependency, blackMarkEnableDependency) { Hidden = Hidden }; }
        }
    }
}
