/*
 * Registers the cloud-settings utility function with the printer utility host through
 * IPrinterUtilityFn. Initialize must run first: it throws FunctionNotSupportedException for any
 * model not in SupportedModels, then stores the connection and builds the CloudSettingsControl
 * that Display returns. Description reads the stored connection, and Display returns null until
 * Initialize succeeds. The remaining members return fixed resources or values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using MivaDex.PrinterUtility.PrinterUtilityFn;
using Image = System.Drawing.Image;

namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    public class ConnectPrinterNetworkUtilityFn : IPrinterUtilityFn
    {
        private Control display;
        private IPrinterConnection printerConnection;

        /// <summary>
        /// Holds one model, so BSC10II is the only printer this function accepts.
        /// </summary>
        static readonly IEnumerable<PrinterModel> SupportedModels = new List<PrinterModel> 
        {
            PrinterModel.BSC10II
        };

        #region IPrinterUtilityFn Members

        void IPrinterUtilityFn.Initialize(IPrinterConnection printerConnection)
        {
            if (!SupportedModels.Contains(printerConnection.PrinterModel))
                throw new FunctionNotSupportedException();

            this.printerConnection = printerConnection;

            display = new MivaDex.PrinterUtility.ConnectPrinterNetworkUtilityFn.CloudSettingsControl(printerConnection);
        }

        Image IPrinterUtilityFn.Icon
        {
            get { return MivaDex.PrinterUtility.ConnectPrinterNetworkUtilityFn.Properties.Resource.Image_UtilityFnIcon; }
        }

        string IPrinterUtilityFn.Title
        {
            get { return MivaDex.PrinterUtility.ConnectPrinterNetworkUtilityFn.Properties.Resource.CloudSettingsFn_Title; }
        }

        string IPrinterUtilityFn.Description
        {
            get {
                // After a successful Initialize the model is always BSC10II, so the BSC10II
                // description is returned, and the general one is reached only if the supported
                // list gains other models.
                return printerConnection.PrinterModel == PrinterModel.BSC10II
                    ? MivaDex.PrinterUtility.ConnectPrinterNetworkUtilityFn.Properties.Resource.CloudSettingsFn_Description_BSC10II
                    : MivaDex.PrinterUtility.ConnectPrinterNetworkUtilityFn.Properties.Resource.CloudSettingsFn_Description;
            }
        }

        Control IPrinterUtilityFn.Display
        {
            get { return display; }
        }

        #endregion
        #region IPrinterUtilityFn Members

        string IPrinterUtilityFn.Help
        {
            // Returns a relative path to the function's help page.
            get { return @"ConnectPrinterNetworkUtilityFn\index.htm"; }
        }

        Version IPrinterUtilityFn.Version
        {
            // Reports the version of the assembly that contains this class, not the version of the
            // host application.
            get { return Assembly.GetExecutingAssembly().GetName().Version; }
        }

        int IPrinterUtilityFn.DisplayOrderRank
        {
            get { return 190; }
        }

        #endregion

    }
}
