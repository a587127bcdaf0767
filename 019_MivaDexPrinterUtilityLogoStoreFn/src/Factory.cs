/*
 * Creates the logo-store views, presenters, dialogs and printer objects behind the IFactory
 * interface, with one shared instance exposed through a static field. Every member is an explicit
 * interface implementation, so callers must reach them through an IFactory reference such as I.
 * The presenter methods build a presenter from the given view and connection but return nothing to
 * the caller.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.LogoStoreFn2
{
	class Factory : IFactory
	{
        /// <summary>
        /// Shared instance; it is a writable public field, so whatever is assigned here is what
        /// every later caller gets.
        /// </summary>
        public static IFactory I = new Factory();

        ILogoStoreView IFactory.New_LogoStoreView()
        {
            return new LogoStoreView();

        }

        void IFactory.New_LogoStorePresenter(ILogoStoreView view, IPrinterConnection printerConnection)
        {
            new LogoStorePresenter(view, printerConnection);

        }

        ILogoEditorView IFactory.New_LogoEditorView()
        {
            return new LogoEditorView();

        }

        void IFactory.New_LogoEditorPresenter(ILogoEditorView view,
                                              int maxPrintableWidth,
                                              int defPrintableWidth,
                                              ILogo logo,
                                              IPrinterConnection printerConnection)
        {
            new LogoEditorPresenter(view,
                                    maxPrintableWidth,
                                    defPrintableWidth,
                                    logo,
                                    printerConnection);
        }

        /// <summary>
        /// Chooses the printer class by the connection's emulation: StarLine gives a
        /// StarLinePrinter, ESCPOS gives an ESCPOSPrinter, and any other value leaves the result
        /// null, so callers must check it.
        /// </summary>
        Printer IFactory.New_Printer(IPrinterConnection printerConnection, ILogoStoreView view)
        {
            Printer printer = null;

            if (printerConnection.PrinterEmulation == PrinterEmulation.StarLine)
            {
                printer = new StarLinePrinter(printerConnection, view);
            }
            else if (printerConnection.PrinterEmulation == PrinterEmulation.ESCPOS)
            {
                printer = new ESCPOSPrinter(printerConnection, view);
            }
     
            return printer;
        }

        InputKeyCodeWindow IFactory.New_InputKeyCodeWindow()
        {
            return new InputKeyCodeWindow();

        }

        ITestPrintView IFactory.New_TestPrintView()
        {
            return new TestPrintView();

        }

        void IFactory.New_TestPrintPresenter(ITestPrintView view, string selectedKeycode, IPrinterConnection printerConnection)
        {
            new TestPrintPresenter(view, selectedKeycode, printerConnection);

        }

    }
}
