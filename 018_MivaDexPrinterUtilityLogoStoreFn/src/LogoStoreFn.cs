namespace MivaDex.PrinterUtility.LogoStoreFn
{
    using System;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using MivaDex.PrinterUtility.LogoStoreFn.Properties;
    using MivaDex.PrinterUtility.PrinterUtilityFn;

    /// <summary>
    /// LogoStore Function.
    /// </summary>
    public class LogoStoreFn : IPrinterUtilityFn
    {
        /// <summary>
        /// Highest index of the contiguous range of supported printer models.
        /// </summary>
        private const int LastSupportedModelIndex = 14;

        /// <summary>
        /// Index of the one further supported printer model outside the contiguous range.
        /// </summary>
        private const int ExtraSupportedModelIndex = 17;

        /// <summary>
        /// User interface.
        /// </summary>
        private Control display;

        /// <summary>
        /// Initialize the function.
        /// </summary>
        /// <param name="printerConnection">Printer connection.</param>
        void IPrinterUtilityFn.Initialize(IPrinterConnection printerConnection)
        {
            // The model enum is compared by its numeric value. Values 0 to 14 and 17 pass, so 15,
            // 16, negative numbers and anything above 17 throw.
            int modelIndex = (int)printerConnection.PrinterModel;
            if (((modelIndex < 0) || (modelIndex > LastSupportedModelIndex)) &&
                (modelIndex != ExtraSupportedModelIndex))
            {
                throw new FunctionNotSupportedException();
            }

            // A second filter: under StarGraphic emulation only the five models listed pass, even
            // when the index check above accepted the model.
            if (printerConnection.PrinterEmulation == PrinterEmulation.StarGraphic)
            {
                if ((printerConnection.PrinterModel != PrinterModel.SP512MD) && 
                (printerConnection.PrinterModel != PrinterModel.TSP743M) &&
                (printerConnection.PrinterModel != PrinterModel.TSP743U) && 
                (printerConnection.PrinterModel != PrinterModel.TSP800) &&
                (printerConnection.PrinterModel != PrinterModel.TSP847M))
                {
                    throw new FunctionNotSupportedException();
                }
            }

            // The presenter is wired to the view and the sequence here, and its returned reference
            // is not kept.
            ILogoStoreView logoEditorManager = Factory.I.New_LogoStoreView();
            ILogoSequence logoSequence = Factory.I.New_LogoSequence();
            Factory.I.New_LogoStorePresenter(logoEditorManager, printerConnection, logoSequence);

            // Set only after every check has passed, so Display stays null if Initialize throws or
            // has not run.
            this.display = logoEditorManager.View;
        }

        /// <summary>
        /// Gets the icon on the main menu.
        /// </summary>
        Image IPrinterUtilityFn.Icon
        {
            get
            {
                return Resources.Image_UtilityFnIcon;
            }
        }

        /// <summary>
        /// Gets the title of the function.
        /// </summary>
        string IPrinterUtilityFn.Title
        {
            get
            {
                return Resources.String_LogoStore_FnTitle;
            }
        }

        /// <summary>
        /// Gets the function description.
        /// </summary>
        string IPrinterUtilityFn.Description
        {
            get
            {
                return Resources.String_LogoStore_FnDescription;
            }
        }

        /// <summary>
        /// Gets the user interface for the function.
        /// </summary>
        Control IPrinterUtilityFn.Display
        {
            get
            {
                return this.display;
            }
        }

        /// <summary>
        /// Gets the help.
        /// </summary>
        string IPrinterUtilityFn.Help
        {
            get
            {
                return @"LogoStore\index.htm";
            }
        }

        /// <summary>
        /// Gets the version.
        /// </summary>
        Version IPrinterUtilityFn.Version
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version;
            }
        }

        /// <summary>
        /// Gets the display ordering rank.
        /// </summary>
        int IPrinterUtilityFn.DisplayOrderRank
        {
            get
            {
                return 140;
            }
        }
    }
}
