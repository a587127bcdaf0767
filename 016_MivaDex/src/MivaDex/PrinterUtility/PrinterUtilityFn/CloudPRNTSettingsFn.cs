/*
 * Adds cloud printing settings to the printer utility framework as an IPrinterUtilityFn.
 * Initialize checks the connected model against SupportedModels and builds the matching screen:
 * CloudPRNTSettingsControl for five models, SettingView for TSP654_II. That control is kept in
 * display and returned by Display, so Display is null until Initialize succeeds. The other members
 * return fixed metadata: resource strings and icon, a help path, the assembly version and rank
 * 180.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MivaDex.PrinterUtility.CloudPRNTSettingsFn;
using MivaDex.PrinterUtility.CloudPRNTSettingsFn.Properties;
using MivaDex.PrinterUtility.CloudPRNTSettingsFn.StarConfigType;

namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    public class CloudPRNTSettingsFn : IPrinterUtilityFn
    {
        private Control display;
        // Supported types.
        private static readonly IEnumerable<PrinterModel> SupportedModels = new[]
        {
            PrinterModel.mC_Print2,
            PrinterModel.mC_Print3,
            PrinterModel.TSP100IV,
            PrinterModel.TSP800II,
            PrinterModel.CloudPrinter1,
            PrinterModel.TSP654_II
        };
        // Initialization(create four methods that you must define)
        void IPrinterUtilityFn.Initialize(IPrinterConnection printerConnection)
        {
            // Unsupported models throw before any control is built, leaving display unchanged.
            if (!SupportedModels.Contains(printerConnection.PrinterModel))
            {
                throw new FunctionNotSupportedException();
            }

            // Every model in SupportedModels has a case, so display is always set here.
            switch (printerConnection.PrinterModel)
            {
                case PrinterModel.mC_Print2:
                case PrinterModel.mC_Print3:
                case PrinterModel.TSP100IV:
                case PrinterModel.TSP800II:
                // 2023/12/13 Add new new printer. WFL128(CloudPrinter1) has only one interface is different from other models. 
                case PrinterModel.CloudPrinter1:
                // This local shadows the field; the this. prefix on the next line stores it.
                CloudPRNTSettingsControl display = new CloudPRNTSettingsControl(printerConnection);
                this.display = display;
                break;
                // 2023/11/01 Add new printer TSP143LFV and TSP654IID.
                case PrinterModel.TSP654_II:
                    SettingView settingView = new SettingView(printerConnection);
                    this.display = settingView;
                    break;
            }
        }
        // Icon image
        Image IPrinterUtilityFn.Icon => Resource.Image_UtilityFnIcon;
        // Title
        string IPrinterUtilityFn.Title => Resource.CloudPRNTSettingsFn_Title;
        // Description
        string IPrinterUtilityFn.Description => Resource.CloudPRNTSettingsFn_Description;
        // Screen of the contents of the function
        Control IPrinterUtilityFn.Display => display;
        // Help file path
        string IPrinterUtilityFn.Help => "CloudPRNTSettingsFn\\index.htm";
        // Plugin's version.
        Version IPrinterUtilityFn.Version => Assembly.GetExecutingAssembly().GetName().Version;

        // PrinterUtility framework display order
        int IPrinterUtilityFn.DisplayOrderRank => 180;
    }
}
