namespace MivaDex.PrinterUtility.LogoStoreFn2
{
    // Returns the implementation of each of the roles of the model-view-presenter triad.
    internal interface IFactory
    {
        // Returns the implementation of ILogoStoreView.
        ILogoStoreView New_LogoStoreView();

        // Returns the implementation of ILogoEditorView
        ILogoEditorView New_LogoEditorView();

        // Returns the implementation of ITestPrintView.
        ITestPrintView New_TestPrintView();

        // Creates the presenter for ILogoStoreView.
        void New_LogoStorePresenter( ILogoStoreView view, PrinterUtilityFn.IPrinterConnection printerConnection );

        // Creates the presenter for ILogoEditorView
        void New_LogoEditorPresenter( ILogoEditorView view, int maxPrintableWidth, int defPrintableWidth, ILogo logo, PrinterUtilityFn.IPrinterConnection printerConnection );

        // Creates the presenter for ITestPrintView
        void New_TestPrintPresenter( ITestPrintView view, string selectedKeycode, PrinterUtilityFn.IPrinterConnection printerConnection );
        
        // Returns the Printer model.
        Printer New_Printer ( PrinterUtilityFn.IPrinterConnection printerConnection, ILogoStoreView view );

        // Returns the InputKeyCodeWindow model.
        InputKeyCodeWindow New_InputKeyCodeWindow();
    }
}
