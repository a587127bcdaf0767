/*
 * Holds the setting table of the connected printer and filters it for the page. The constructor
 * builds the table from the model's supported-setting list, using an empty list when there is
 * none, and assigns it through SettingData. The SettingData setter applies the connection's
 * environment to the table and then recomputes Categories; any later assignment goes the same way.
 * Settings, SettingsExceptHidden and SettingsAll differ only in the fit condition passed to
 * IsUsedIn and in whether hidden settings are dropped. CurrentSettings narrows Settings to
 * SelectedCategory.
 */
using System.Collections.Generic;
using System.Linq;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// The settings of the connected printer, by category.
    /// </summary>
    internal class PrinterSettings : IPrinterSettings
    {
        private readonly IPrinterConnection printerConnection;
        private ISettingData settingData;
        private CatId[] categories;

        public PrinterSettings(IPrinterConnection printerConnection)
        {
            this.printerConnection = printerConnection;
            PrinterSupportedSettingInfo supported = PrinterSupportedSettingInfo.For(printerConnection);
            // Assigned through the property rather than the field, so the environment setup and
            // category refresh run for the first table too.
            SettingData = new SettingData(supported == null ? new List<SettingBaseInfo>() : supported.SupportedSettings);
        }

        public CatId[] Categories { get { return categories; } }

        public CatId SelectedCategory { get; set; }

        public ISetting[] Settings
        {
            // Recomputed on every read, so the result reflects the settings' current state without
            // any refresh call.
            get { return settingData.Settings.Where(s => s.IsUsedIn(printerConnection, FitCondition.Env) && !s.IsHidden).ToArray(); }
        }

        public ISetting[] SettingsExceptHidden
        {
            get { return settingData.Settings.Where(s => s.IsUsedIn(printerConnection, FitCondition.JustFitConnection) && !s.IsHidden).ToArray(); }
        }

        public ISetting[] SettingsAll
        {
            get { return settingData.Settings.Where(s => s.IsUsedIn(printerConnection, FitCondition.PlusHidden)).ToArray(); }
        }

        public ISetting[] CurrentSettings
        {
            get { return Settings.Where(s => SelectedCategory == CatId.All || s.Category == SelectedCategory).ToArray(); }
        }

        public void RefreshCategories()
        {
            // CatId.All always comes first, followed by each category that has at least one
            // visible setting, once each, in enum value order. The array is a snapshot that only
            // changes when this method runs again.
            categories = new[] { CatId.All }.Concat(Settings.Select(s => s.Category).Distinct().OrderBy(c => c)).ToArray();
        }

        public bool IsMatchFor(string modelName)
        {
            // An exact, case-sensitive comparison with the name of the connection's model enum
            // value.
            return modelName == Model;
        }

        public string Model { get { return printerConnection.PrinterModel.ToString(); } }

        public ISettingData SettingData
        {
            get { return settingData; }
            set
            {
                settingData = value;
                // The environment is set before RefreshCategories because that method reads
                // Settings, which filters with FitCondition.Env.
                Factory.I.New_SupportEnvironmentFactory(printerConnection).SetEnvironment(settingData);
                RefreshCategories();
            }
        }
    }
}
