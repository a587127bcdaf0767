/*
 * Maps the setting categories to the names shown in the category list and to the configuration
 * groups each one displays. Groups holds every category except ALL, while DisplayNames is rebuilt
 * from the resources on each call. The list offers all display names, MapValue turns a chosen name
 * back into its category, and GetMapValues gives the groups to show: all of them for ALL,
 * otherwise the one matching entry.
 */
using System.Collections.Generic;
using System.Linq;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.StarConfigurationSettingsFn.Properties;

namespace MivaDex.PrinterUtility.StarConfigurationSettingsFn
{
    /// <summary>
    /// The setting categories: the display name in the category list, and the group of the
    /// configuration data that each one shows (the group name without spaces is the property name
    /// in Configurations).
    /// </summary>
    internal static class Category
    {
        private static readonly Dictionary<CATEGORY, string> Groups = new Dictionary<CATEGORY, string>
        {
            { CATEGORY.PRINTER_CONTROL, "Printer Control" },
            { CATEGORY.PRINTER_STATUS, "Printer Status" },
            { CATEGORY.PRINTER_BUTTON, "Printer Button" },
            { CATEGORY.PRINTER_SENSOR, "Printer Sensor" },
            { CATEGORY.REDUCED_PRINTING, "Reduced Printing" },
            { CATEGORY.INTERFACE, "Interface" },
            { CATEGORY.CHARACTER, "Character" },
            { CATEGORY.MAINTENANCE, "Maintenance" },
        };

        private static Dictionary<CATEGORY, string> DisplayNames()
        {
            return new Dictionary<CATEGORY, string>
            {
                { CATEGORY.ALL, Resources.String_Category_All },
                { CATEGORY.PRINTER_CONTROL, Resources.String_Category_Printer_Control },
                { CATEGORY.PRINTER_STATUS, Resources.String_Category_Printer_Status },
                { CATEGORY.PRINTER_BUTTON, Resources.String_Category_Printer_Button },
                { CATEGORY.PRINTER_SENSOR, Resources.String_Category_Printer_Sensor },
                { CATEGORY.REDUCED_PRINTING, Resources.String_Category_Reduced_Printing },
                { CATEGORY.INTERFACE, Resources.String_Category_Interface },
                { CATEGORY.CHARACTER, Resources.String_Category_Character },
                { CATEGORY.MAINTENANCE, Resources.String_Category_Maintenance },
            };
        }

        public static string[] GetSupportedCategories(PrinterModel model)
        {
            // Returns every display name, ALL included, for any model.
            return DisplayNames().Values.ToArray();
        }

        public static CATEGORY MapValue(string displayName)
        {
            // A name not in the table gives the default pair, whose Key is CATEGORY's zero value.
            return DisplayNames().FirstOrDefault(pair => pair.Value == displayName).Key;
        }

        public static Dictionary<CATEGORY, string> GetMapValues(CATEGORY category)
        {
            // For example, INTERFACE yields the single pair INTERFACE → "Interface" and ALL yields
            // all eight groups; a category without a group, if any, yields an empty dictionary.
            return Groups.Where(pair => category == CATEGORY.ALL || pair.Key == category).ToDictionary(pair => pair.Key, pair => pair.Value);
        }
    }
}
