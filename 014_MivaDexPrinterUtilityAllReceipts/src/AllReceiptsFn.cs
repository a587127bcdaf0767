/*
 * Plugs the all-receipts function into the printer utility through IPrinterUtilityFn. Initialize
 * checks the connection and, for a listed printer model, builds the view and presenter through
 * Factory.I, then keeps the view's control for Display. The other members return fixed resource
 * values, a help path, the assembly version and a list rank. The host must call Initialize before
 * reading Display, because Display stays null until Initialize reaches the supported-model branch.
 * A rejected connection throws FunctionNotSupportedException before display is assigned.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.AllReceiptsFn.Properties;

namespace MivaDex.PrinterUtility.AllReceiptsFn
{
    public class AllReceiptsFn : IPrinterUtilityFn
    {
        #region Properties
        /// <summary>
        /// The control handed to the host through Display; it is assigned only in Initialize, from
        /// the view created there.
        /// </summary>
        private Control display;
        private PrinterModel printermodel;

        #region IPrinterUtilityFn
        /// <summary>
        /// The checks run in order: port name, then emulation, then model. The first check that
        /// fails throws, so the later checks and the view creation never run.
        /// </summary>
        void IPrinterUtilityFn.Initialize(IPrinterConnection printerConnection)
        {
            #region Comment out the process to prevent your execution if it does not apply to printerConnection.
            // The length test keeps Substring from throwing on short port names. For example, a
            // five-character name skips this check, while any name starting with "USBVEN" is
            // rejected.
            if (printerConnection.PortName.Length >= 6 && printerConnection.PortName.Substring(0, 6) == "USBVEN")
            {
                throw new FunctionNotSupportedException("USBVEN not supported");
            }
            if (printerConnection.PrinterEmulation == PrinterEmulation.ESCPOS)
            {
                throw new FunctionNotSupportedException("Escpos not supported");
            }
            if (printerConnection.PrinterEmulation == PrinterEmulation.PageMode)
            {
                throw new FunctionNotSupportedException("PageMode not supported");
            }
            // Only the models listed below reach view creation; every other model falls to default
            // and throws.
            switch (printerConnection.PrinterModel)
            {
                case PrinterModel.MU_Print_10:
                case PrinterModel.MU_Print_20:
                case PrinterModel.TSP_654II_Japan:
                case PrinterModel.TSP_654II_Europe:
                case PrinterModel.TSP_654II_Others:
                case PrinterModel.TUP_592:
                case PrinterModel.TUP_594:
                case PrinterModel.SP_2000LAN_Japan:
                case PrinterModel.SP_2000SK_Japan:
                case PrinterModel.SP_2000LAN_Other:
                case PrinterModel.SP_2000SK_Other:
                case PrinterModel.MC_Series_Others:
                case PrinterModel.SK1_Europe:
                case PrinterModel.TSP100III_Signage:
                case PrinterModel.TSP800II:
                case PrinterModel.TSP100III_Europe:
                case PrinterModel.TSP100III_Android:
                case PrinterModel.MC_Print3_Japan:
                case PrinterModel.MC_Print3_Europe:
                case PrinterModel.MCP21LB_Japan:
                case PrinterModel.MCP21LB_Europe:
                case PrinterModel.MCP31_Japan:
                case PrinterModel.MCP31_Europe:
                case PrinterModel.MCP31L_Japan:
                case PrinterModel.MCP31L_Europe:
                case PrinterModel.MCP31C_Japan:
                case PrinterModel.MCP31C_Europe:
                case PrinterModel.MCP31CB_Japan:
                case PrinterModel.MCP31CB_Europe:
                case PrinterModel.TSP00IIBR_Europe:
                case PrinterModel.TSP00IISK_Europe:
                case PrinterModel.TSP013C_Europe:
                case PrinterModel.BSC10_Europe:
                case PrinterModel.TSP650IIIWB_Europe:
                case PrinterModel.TSP650IIISK_Europe:
                case PrinterModel.TSP650IIISK_Rev2_Europe:
                case PrinterModel.TSP700II_Europe:
                case PrinterModel.mC_Label_3_Europe:
                case PrinterModel.mC_Label_3H_Europe:
                    #endregion
                    #region Please delete the unused products from the process below with reference to here.
                    // The view is made first because the presenter is built from it.
                    // New_AllReceiptsPresenter returns nothing, so this class keeps no presenter
                    // reference and stores only the view's control.
                    IAllReceiptsView view = Factory.I.New_AllReceiptsView(printerConnection);
                    Factory.I.New_AllReceiptsPresenter(view, printerConnection);
                    this.display = view.View;
                    break;
                // Thrown without a message, unlike the port and emulation checks above.
                default:
                    throw new FunctionNotSupportedException();
                    #endregion
            }
        }
        #endregion
        #endregion

        #region IPrinterUtilityFn Members
        /// <summary>
        /// MivaDexCloud settings icons
        /// </summary>
        System.Drawing.Image IPrinterUtilityFn.Icon
        {
            get
            {
                return Resources.Image_UtilityFnIcon;
            }
        }
        /// <summary>
        /// Function to register a MivaDexCloud settings name
        /// </summary>
        string IPrinterUtilityFn.Title
        {
            get
            {
                return Resources.String_AllReceipts_FnTitle;
            }
        }
        /// <summary>
        /// Function to register the MivaDexCloud settings description
        /// </summary>
        string IPrinterUtilityFn.Description
        {
            get
            {
                return Resources.String_AllReceipts_FnDescription;
            }
        }
        /// <summary>
        /// MivaDexCloud settings screen
        /// </summary>
        Control IPrinterUtilityFn.Display
        {
            get
            {
                // Null until Initialize has succeeded.
                return display;
            }
        }
        string IPrinterUtilityFn.Help
        {
            get
            {
                // A relative help path; the verbatim string keeps the backslash literal.
                return @"MivaDexCloudServices\index.htm";
            }
        }
        /// <summary>
        /// Version
        /// </summary>
        Version IPrinterUtilityFn.Version
        {
            get
            {
                // The version of the assembly that contains this class, read again on each access.
                return Assembly.GetExecutingAssembly().GetName().Version;
            }
        }
        /// <summary>
        /// Order of appearance in the function list
        /// In the order from the smallest
        /// </summary>
        int IPrinterUtilityFn.DisplayOrderRank
        {
            get
            {
                // A fixed value of 105; where this function appears depends on the ranks returned
                // by the other functions.
                return 105;
            }
        }
        #endregion
    }
}
