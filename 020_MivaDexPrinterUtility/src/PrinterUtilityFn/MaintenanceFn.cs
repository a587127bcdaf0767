/*
 * Exposes the maintenance-lamp screen as a utility function. Initialization checks the connected
 * printer's emulation and model, then builds the view, wires its presenter and keeps the view's
 * control for display. The icon, title and description come from the localized resources. The help
 * path and ordering rank are fixed, and the version is read from the executing assembly. Display
 * stays null until initialization succeeds.
 */
using System;

using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using MivaDex.StarIO;

namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    public class MaintenanceFn : IPrinterUtilityFn
    {
        private Control display;


        void IPrinterUtilityFn.Initialize(IPrinterConnection printerConnection)
        {
            // Any emulation other than the required one is rejected before a view is built, so
            // Display stays null.
            if (printerConnection.PrinterEmulation != PrinterEmulation.StarPRNT)
            {
                throw new FunctionNotSupportedException("PageMode not supported");
            }

            switch(printerConnection.PrinterModel)
            {
                // Both accepted models share one view; the view later picks its images, texts and
                // links per model.
                case PrinterModel.JK205A:
                case PrinterModel.MCLabel2:
                {
                    IMaintenanceView view = Factory.I.New_MaintenanceView(printerConnection);

                    // No field holds the presenter here, because the view's event lists keep it
                    // reachable.
                    Factory.I.New_MaintenancePresenter(view, printerConnection);

                    display = view.View;

                    break;
                }
                default:
                {
                    throw new FunctionNotSupportedException();
                }
            }
        }

        Image IPrinterUtilityFn.Icon
        {
            get
            {
                return MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.Image_UtilityFnIcon;
            }
        }

        string IPrinterUtilityFn.Title
        {
            get
            {
                return MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.String_Pulgin_Title;
            }
        }

        string IPrinterUtilityFn.Description
        {
            get
            {
                return MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.String_Pulgin_Description;
                
            }
        }

        Control IPrinterUtilityFn.Display
        {
            get { return display; }
        }

        string IPrinterUtilityFn.Help
        {
            get { return "MaintenanceFn\\index.htm"; }
        }

        Version IPrinterUtilityFn.Version
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version; }
        }

        int IPrinterUtilityFn.DisplayOrderRank
        {
            get { return 200; }
        }
    }
}
