/*
 * Plugs a logo-store function into the printer utility host, reporting its title, description,
 * icon, help page, order rank and version from resources and the executing assembly. Initialize
 * first checks the connection's printer model and emulation against a fixed support table,
 * throwing FunctionNotSupportedException on any unsupported pair. Only after that check passes
 * does it build the view and presenter through Factory.I and publish the view's control as
 * Display.
 */
using System;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using System.Drawing;
using System.Reflection;
using MivaDex.PrinterUtility.LogoStoreFn2.Properties;

namespace MivaDex.PrinterUtility.LogoStoreFn2
{
    public class LogoStoreFn2 : IPrinterUtilityFn
    {
        /// <summary>
        /// Set only at the end of Initialize, so it stays null before Initialize runs or when
        /// Initialize throws.
        /// </summary>
        private Control display;

        string IPrinterUtilityFn.Description
        {
            get
            {
                return Resources.String_LogoStore_FnDescription;
            }
        }

        Control IPrinterUtilityFn.Display
        {
            get
            {
                return display;
            }
        }

        int IPrinterUtilityFn.DisplayOrderRank
        {
            get
            {
                return 141;
            }
        }

        string IPrinterUtilityFn.Help
        {
            get
            {
                // The escaped backslash makes the actual value a relative path of folder
                // LogoStoreFn2 and file index.htm.
                return "LogoStoreFn2\\index.htm";
            }
        }

        Image IPrinterUtilityFn.Icon
        {
            get
            {
                return Resources.Image_UtilityFnIcon;
            }
        }

        /// <summary>
        /// The support check runs before anything is created, so a rejected printer never gets a
        /// view, a presenter or a display.
        /// </summary>
        void IPrinterUtilityFn.Initialize(IPrinterConnection printerConnection)
        {
            // Throw exception if fn is not supported by
            // printer model / emulation.

            if ((printerConnection.PrinterModel == PrinterModel.TUP500) ||
            (printerConnection.PrinterModel == PrinterModel.TUP900))
            {
                // TUP500 and TUP900 accept only ESC/POS; StarLine or any other emulation is
                // rejected.
                if (!(printerConnection.PrinterEmulation == PrinterEmulation.Escpos))
                {
                    throw new FunctionNotSupportedException();
                }
            }
            else if (printerConnection.PrinterModel == PrinterModel.TSP000)
            {
                // TSP000 is the one model accepting either StarLine or ESC/POS.
                if (!((printerConnection.PrinterEmulation == PrinterEmulation.StarLine) ||
                (printerConnection.PrinterEmulation == PrinterEmulation.Escpos)))
                {
                    throw new FunctionNotSupportedException();
                }
            }
            else if ((printerConnection.PrinterModel == PrinterModel.FVP10) ||
                (printerConnection.PrinterModel == PrinterModel.FVP10IIJ) ||
                (printerConnection.PrinterModel == PrinterModel.FVP10NE) ||
                (printerConnection.PrinterModel == PrinterModel.FVP10TLP) ||
                (printerConnection.PrinterModel == PrinterModel.FVP10WT) ||
                (printerConnection.PrinterModel == PrinterModel.FVP30) ||
                (printerConnection.PrinterModel == PrinterModel.FVP30IIJ) ||
                (printerConnection.PrinterModel == PrinterModel.FVP30NE) ||
                (printerConnection.PrinterModel == PrinterModel.FVP90) ||
                (printerConnection.PrinterModel == PrinterModel.FVP90IIJ) ||
                (printerConnection.PrinterModel == PrinterModel.FVPOS) ||
                (printerConnection.PrinterModel == PrinterModel.mPOP) ||
                (printerConnection.PrinterModel == PrinterModel.MPOP30) ||
                (printerConnection.PrinterModel == PrinterModel.HSPLite) ||
                (printerConnection.PrinterModel == PrinterModel.HSP73))
            {
                // Every model in the list above accepts StarLine only, so ESC/POS on these models
                // is rejected.
                if (printerConnection.PrinterEmulation != PrinterEmulation.StarLine)
                {
                    throw new FunctionNotSupportedException();
                }
            }
            else
            {
                // Any model not named in the branches above is rejected, whatever its emulation.
                throw new FunctionNotSupportedException();
            }

            // Create view.

            ILogoStoreView view = Factory.I.New_LogoStoreView();

            // Create presenter.

            Factory.I.New_LogoStorePresenter(view, printerConnection);

            // Set display

            display = view.View;
        }

        string IPrinterUtilityFn.Title
        {
            get
            {
                return Resources.String_LogoStore_FnTitle;
            }
        }

        Version IPrinterUtilityFn.Version
        {
            get
            {
                // Reads the version of the assembly holding this class, not that of the host
                // application.
                return Assembly.GetExecutingAssembly().GetName().Version;
            }
        }
    } // class: LogoStoreFn2
} // ns
