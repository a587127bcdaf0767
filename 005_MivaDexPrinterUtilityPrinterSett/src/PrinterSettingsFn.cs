/*
 * Plugs the memory-switch settings page into the utility host. Initialize refuses a connection
 * whose model has no supported-setting list, or an empty one, by throwing
 * FunctionNotSupportedException. Otherwise it creates the view, the settings model and the
 * presenter that joins them through the factory, and keeps only the view's control for Display.
 * The other members return fixed metadata from the resources, plus the assembly version.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.PrinterSettingsFn.Properties;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// The memory-switch settings page, for the models that have a supported-setting list in the
    /// connection's emulation.
    /// </summary>
    public sealed class PrinterSettingsFn : IPrinterUtilityFn
    {
        /// <summary>
        /// Stays null until Initialize succeeds, so Display returns null before that.
        /// </summary>
        private Control display;

        public PrinterSettingsFn()
        {
        }

        void IPrinterUtilityFn.Initialize(IPrinterConnection printerConnection)
        {
            // PrinterSettings runs the same lookup again and falls back to an empty list. This
            // check is what keeps such models off the page.
            PrinterSupportedSettingInfo supported = PrinterSupportedSettingInfo.For(printerConnection);
            if (supported == null || supported.SupportedSettings.Count == 0)
            {
                throw new FunctionNotSupportedException();
            }

            IFunctionView view = Factory.I.New_FunctionView();
            IPrinterSettings printerSettings = Factory.I.New_PrinterSettings(printerConnection);
            Factory.I.New_FunctionPresenter(view, printerSettings, printerConnection);
            display = view.View;
        }

        Image IPrinterUtilityFn.Icon { get { return Resources.Image_UtilityFnIcon; } }
        string IPrinterUtilityFn.Title { get { return Resources.FnTitle; } }
        string IPrinterUtilityFn.Description { get { return Resources.FnDescription; } }
        Control IPrinterUtilityFn.Display { get { return display; } }
        string IPrinterUtilityFn.Help { get { return Resources.FnHelp; } }
        Version IPrinterUtilityFn.Version { get { return Assembly.GetExecutingAssembly().GetName().Version; } }
        int IPrinterUtilityFn.DisplayOrderRank { get { return 110; } }
    }
}
