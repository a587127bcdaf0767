/*
 * Exposes a printer-configuration screen as a plug-in function for a printer utility host.
 * Initialize checks the connection's emulation and model; only for the three listed models does it
 * build a view and a presenter bound to that connection, keeping the view's control as the
 * display. Display therefore stays null until Initialize has succeeded, and an unsupported
 * connection ends in FunctionNotSupportedException. The remaining properties return fixed
 * metadata: resource strings and an icon, a relative help path, this assembly's version and a sort
 * rank.
 */
using MivaDex.PrinterUtility;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using MivaDex.PrinterUtility.StarConfigurationSettingsFn.Properties;

namespace MivaDex.PrinterUtility.StarConfigurationSettingsFn
{
    public class StarConfigurationSettingsFn : IPrinterUtilityFn
    {
        /// <summary>
        /// Null until Initialize succeeds for a supported model.
        /// </summary>
        private Control display;

        void IPrinterUtilityFn.Initialize(IPrinterConnection printerConnection)
        {
            // Emulation is checked before the model, so a non-native connection throws here even
            // if its model is listed below.
            if (printerConnection.PrinterEmulation != PrinterEmulation.Native)
            {
                throw new FunctionNotSupportedException("PageMode not supported");
            }
            switch (printerConnection.PrinterModel)
            {
                case PrinterModel.MC_LABEL3:
                case PrinterModel.MC_LABEL2:
                case PrinterModel.MC_CONNECT_DRAWER:
                    IStarConfigurationView view = Factory.I.New_StarConfigurationView();
                    // The presenter wires itself to the view and connection; only the view's
                    // control is kept.
                    Factory.I.New_StarConfigurationPresenter(view, printerConnection);
                    this.display = view.View;
                    break;
                default:
                    throw new FunctionNotSupportedException();
            }
        }

        Image IPrinterUtilityFn.Icon
        {
            get
            {
                return Resources.Image_UtilityFnIcon;
            }
        }

        string IPrinterUtilityFn.Title
        {
            get
            {
                return Resources.String_PlugInFnTitle;
            }
        }

        string IPrinterUtilityFn.Description
        {
            get
            {
                return Resources.String_PlugInFnDescription;
            }
        }

        Control IPrinterUtilityFn.Display
        {
            get
            {
                return this.display;
            }
        }

        string IPrinterUtilityFn.Help
        {
            get
            {
                // Relative path into the help content, with a backslash separator.
                return @"StarConfigurationSettings\index.htm";
            }
        }

        Version IPrinterUtilityFn.Version
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version;
            }
        }

        int IPrinterUtilityFn.DisplayOrderRank
        {
            get
            {
                // Fixed rank the host can use to order this function among others.
                return 110;
            }
        }
    }
}
