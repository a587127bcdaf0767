/*
 * Holds the settings for one printer model, grouped by CatId, with a selected category. It offers
 * filtered views of the setting list and the backing ISettingData.
 */
namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal interface IPrinterSettings
    {
        CatId[] Categories { get; }

        CatId SelectedCategory { get; set; }

        ISetting[] Settings { get; }
        ISetting[] SettingsExceptHidden { get; }
        ISetting[] SettingsAll { get; }
        ISetting[] CurrentSettings { get; }

        void RefreshCategories();

        bool IsMatchFor(string modelName);
        string Model { get; }

        ISettingData SettingData { get; set; }

    }
}
