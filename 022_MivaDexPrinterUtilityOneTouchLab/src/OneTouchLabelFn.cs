/*
 * Offers the one-touch label function to the printer utility host through IPrinterUtilityFn.
 * Initialize accepts only StarPRNT connections on mPOP or BSC10 models, builds the view, passes it
 * with the connection to a factory call, and keeps the view's control for Display. The other
 * members return resources, a help path, the assembly version and a constant rank.
 */
using MivaDex.PrinterUtility.OneTouchLabelFn.Properties;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.OneTouchLabelFn
{
    [ExcludeFromCodeCoverage]
    public class OneTouchLabelFn : IPrinterUtilityFn
    {
        private Control display;

        /// <summary>
        /// Throws FunctionNotSupportedException for any emulation other than StarPRNT, and for any
        /// other model under StarPRNT. Display stays null unless this succeeds.
        /// </summary>
        void IPrinterUtilityFn.Initialize(IPrinterConnection printerConnection)
        {
            if (printerConnection.PrinterEmulation != PrinterEmulation.StarPRNT)
            {
                throw new FunctionNotSupportedException("PageMode not supported");
            }

            switch (printerConnection.PrinterModel)
            {
                case PrinterModel.mPOP:
                case PrinterModel.BSC10:
                    // The view and the connection both go to the factory call, so the view's event
                    // handlers are attached before its control is handed out through Display.
                    var view = Factory.I.New_OneTouchLabelView();
                    Factory.I.New_TriggerLogoSotrePresenter(view, printerConnection);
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
        String IPrinterUtilityFn.Title
        {
            get
            {
                return Resources.String_OneTouchLabel_FnTitle;
            }
        }
        String IPrinterUtilityFn.Description
        {
            get
            {
                return Resources.String_OneTouchLabel_FnDescription;
            }
        }
        Control IPrinterUtilityFn.Display
        {
            get
            {
                return this.display;
            }
        }
        String IPrinterUtilityFn.Help
        {
            get
            {
                return @"OneTouchLabelFn\index.htm";
            }
        }
        Version IPrinterUtilityFn.Version
        {
            get
            {
                // Reports the version of the assembly this code is in, not the version of the
                // host.
                return Assembly.GetExecutingAssembly().GetName().Version;
            }
        }

        int IPrinterUtilityFn.DisplayOrderRank
        {
            get
            {
                return 142;
            }
        }
    }
}
