/*
 * Plugs the barcode reader settings function into the printer utility. Initialize rejects printer
 * models not on its list, builds a view and hands it with the connection to a presenter, and keeps
 * the view's control for Display. The other members return fixed resources, a relative help path,
 * the running assembly's version and a rank.
 */
using System;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.BarcodeReaderSettingsFn.Properties;

namespace MivaDex.PrinterUtility.BarcodeReaderSettings
{
    public class BarcodeReaderFn : IPrinterUtilityFn
    {
        /// <summary>
        /// Stays null until Initialize completes, so Display returns null before then or after an
        /// unsupported model has thrown.
        /// </summary>
        Control display = null;

        void IPrinterUtilityFn.Initialize(IPrinterConnection printerConnection)
        {
            // The listed models fall through to the single break; any other model throws
            // FunctionNotSupportedException before a view is created.
            switch (printerConnection.PrinterModel)
            {
                case PrinterModel.SP100_LIMITED:
                case PrinterModel.SP100_FULL:
                case PrinterModel.SP500:
                case PrinterModel.DP150:
                case PrinterModel.Speedy:

                case PrinterModel.BSC10:
                case PrinterModel.Nano:             break;

                default:                            throw new FunctionNotSupportedException();

            }

            IBarcodeReaderSettingsView view = Factory.I.New_BarcodeReaderSettingsView();
            // The presenter is not stored here; only the view's control is kept.
            Factory.I.New_BarcodeReaderSettingsPresenter(view, printerConnection);
            display = view.View;
        }
        
        System.Drawing.Image IPrinterUtilityFn.Icon
        {
            get { return Resources.Image_UtilityFnIcon; }
        }

        string IPrinterUtilityFn.Title
        {
            get { return Resources.String_BarcodeReaderSettings_FnTitle; }
        }

        string IPrinterUtilityFn.Description
        {
            get { return Resources.String_BarcodeReaderSettings_FnDescription; }
        }

        Control IPrinterUtilityFn.Display
        {
            get { return display; }
        }

        string IPrinterUtilityFn.Help
        {
            get { return @"BarcodeReaderSettingsFn\index.htm"; }
        }

        Version IPrinterUtilityFn.Version
        {
            get { return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version; }
        }

        int IPrinterUtilityFn.DisplayOrderRank
        {
            get { return 115; }
        }
    }
}
