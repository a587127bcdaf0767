using System;
using System.Drawing;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.TroubleshootingFn.Properties;
using System.Reflection;

namespace MivaDex.PrinterUtility.TroubleshootingFn
{
    /// <summary>
    /// Simplifies printer diagnostics by providing a collection of tests and examples for printing receipts and barcodes.
    /// <para>Implements <see cref="IPrinterUtilityFn"/></para>
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "<Pending>")]
    public class TroubleshootingFn : IPrinterUtilityFn
    {
        private Control display;
        private PrinterModel printermodeltitle;

        /// <summary>
        /// Initializes the state of the TroubleshootingFn.
        /// <para>Must be called before calling any other public methods of the <see cref="TroubleshootingFn"/>.</para>
        /// </summary>
        void IPrinterUtilityFn.Initialize(IPrinterConnection applicationSettings)
        {
            // The model is kept only so that Title can pick its text after initialization.
            printermodeltitle = applicationSettings.PrinterModel;//WI_454774 adding condition to have a differnet title
            IPrimaryView _view = Factory.I.New_PrimaryView();
            // The presenter is created for its side effects and is not stored. It is presumed to
            // stay alive through the view's event subscriptions.
            Factory.I.New_PrimaryPresenter(_view, applicationSettings);
            // Display stays null until Initialize has run.
            this.display = _view.View;
        }

        /// <summary>
        /// Gets the Description for the TroubleshootingFn.
        /// <para>Equal to Resources.PLUGIN_DESCRIPTION</para>
        /// </summary>
        string IPrinterUtilityFn.Description
        {
            get
            {
                return Resources.PLUGIN_DESCRIPTION;
            }
        }

        /// <summary>
        /// Gets the main user interface containing the user controlled objects that make up the TroubleshootingFn.
        /// </summary>
        Control IPrinterUtilityFn.Display
        {
            get
            {
                return display;
            }
        }

        /// <summary>
        /// Gets the target of the help file for TroubleshootingFn
        /// <para>Equal to "Troubleshooting\\index.htm"</para>
        /// </summary>
        string IPrinterUtilityFn.Help
        {
            get
            {
                return "Troubleshooting\\index.htm";
            }
        }

        /// <summary>
        /// Gets the icon to use when displayed as part of a collection.
        /// <para>Equal to Resources.Image_UtilityFnIcon.</para>
        /// </summary>
        Image IPrinterUtilityFn.Icon
        {
            get
            {
                return Resources.Image_UtilityFnIcon;
            }
        }

        /// <summary>
        /// Gets the title of the TroubleshootingFn.
        /// <para>Equal to Resources.PLUGIN_TITLE_ESCPOS if the Printer is PrinterModel.StarDotMatrix.</para>
        /// <para>Equal to Resources.PLUGIN_TITLE otherwise.</para>
        /// </summary>
        string IPrinterUtilityFn.Title
        {
            get
            {
                // Only StarDotMatrix gets the ESC/POS title; every other model, including the
                // default value before Initialize, gets PLUGIN_TITLE.
                if (printermodeltitle != PrinterModel.StarDotMatrix)
                {
                    return Resources.PLUGIN_TITLE;
                }
                else { return Resources.PLUGIN_TITLE_ESCPOS; }
               
            }
        }

        /// <summary>
        /// Gets the version of the TroubleshootingFn.
        /// <para>This version is equal to the version of the executing assembly.</para>
        /// </summary>
        Version IPrinterUtilityFn.Version
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version;
            }
        }

        /// <summary>
        /// Gets the Order to Display the Utility Function in a list.
        /// <para>Equal to 120</para>
        /// </summary>
        int IPrinterUtilityFn.DisplayOrderRank
        {
            get
            {
                // This rank sets where the plug-in appears in the host's list of functions.
                return 120;
            }
        }
    }
}
