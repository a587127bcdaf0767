/*
 * Adds the firmware-update function to the printer utility. Initialize accepts a connection only
 * when it uses Standard emulation and is one of nine listed printer models; otherwise it throws
 * FunctionNotSupportedException. On success it builds a view through Factory.I, attaches a
 * presenter that uses the same connection, and keeps the view's control as Display. The other
 * properties return resources, the help path, this assembly's version and a fixed ordering rank.
 */
namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    using System;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using Resources = MivaDex.PrinterUtility.FirmwareUpdateFn.Properties.Resources;

    /// <summary>
    /// FirmwareUpdateFn Class
    /// </summary>
    public class FirmwareUpdateFn : IPrinterUtilityFn
    {
        /// <summary>
        /// FirmwareUpdate Control Part
        /// </summary>
        private Control display;

        void IPrinterUtilityFn.Initialize(IPrinterConnection printerConnection)
        {
            // PageMode Printer not supported
            if (printerConnection.PrinterEmulation != PrinterEmulation.Standard)
            {
                throw new FunctionNotSupportedException("PageMode not supported");
            }

            // These are the same nine models the presenter can map to a detailed model, so any
            // other model is turned away here before a view is built.
            switch (printerConnection.PrinterModel)
            {
                case PrinterModel.POP10:
                case PrinterModel.SM_T300II:
                case PrinterModel.SM_T400i:
                case PrinterModel.SM_S210I:
                case PrinterModel.TSP100IV:
                case PrinterModel.SM_L300:
                case PrinterModel.BSC10II:
                case PrinterModel.SM_L200:
                case PrinterModel.MCD10:
                    break;

                default:
                    throw new FunctionNotSupportedException();
            }

            IFirmwareUpdateView view = Factory.I.New_FirmwareUpdateView();

            // The presenter is not stored here. It is reached only through the handlers it
            // registers on the view, so the view must exist first.
            Factory.I.New_FirmwareUpdatePresenter(view, printerConnection);

            // Display stays null until Initialize reaches this line, because both throws above
            // leave before this assignment.
            this.display = view.View;
        }

        /// <summary>Gets image resource.</summary>
        Image IPrinterUtilityFn.Icon => Resources.Image_UtilityFnIcon;

        /// <summary>Gets title resource.</summary>
        string IPrinterUtilityFn.Title => Resources.String_FirmwareUpdate_FnTitle;

        /// <summary>Gets description resource.</summary>
        string IPrinterUtilityFn.Description => Resources.String_FirmwareUpdate_FnDescription;

        /// <summary>Gets display contents.</summary>
        Control IPrinterUtilityFn.Display => this.display;

        /// <summary>Gets a relative help file path.</summary>
        string IPrinterUtilityFn.Help => @"FirmwareUpdate\index.htm";

        /// <summary>Gets a version</summary>
        Version IPrinterUtilityFn.Version => Assembly.GetExecutingAssembly().GetName().Version;

        /// <summary>Gets a display rank in descending order</summary>
        int IPrinterUtilityFn.DisplayOrderRank => 160;
    }
}
