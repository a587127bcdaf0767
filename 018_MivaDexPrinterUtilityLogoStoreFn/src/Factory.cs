using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.LogoStoreFn
{
    /// <summary>
    /// Single access point for the store's objects, with each one created behind its interface so
    /// callers depend only on IFactory.
    /// </summary>
    internal class Factory : IFactory
    {
        private Factory() { }

        ILogoStoreView IFactory.New_LogoStoreView()
        {
            ILogoStoreView iLogoStoreView = (ILogoStoreView)new LogoStoreView();
            return iLogoStoreView;
        }

        ILogoSequence IFactory.New_LogoSequence()
        {
            ILogoSequence iLogoSequence;

            iLogoSequence = new LogoSequence();

            return iLogoSequence;
        }

        ILogo IFactory.New_Logo(string path, string ditheringMethod, string brightness, string size)
        {
            ILogo iLogo;

            iLogo = new Logo(path, ditheringMethod, brightness, size);
            
            return iLogo;
        }

        ILogo IFactory.New_Logo(string path)
        {
            ILogo iLogo;

            iLogo = new Logo(path);

            return iLogo;
        }

        /// <summary>
        /// The presenter is not returned. Its constructor subscribes to the view's events and shows
        /// the view, and those subscriptions are what keep it alive.
        /// </summary>
        void IFactory.New_LogoStorePresenter(ILogoStoreView view, IPrinterConnection printerConnection, ILogoSequence logoSequence)
        {
            new LogoStorePresenter(view, printerConnection, logoSequence);
        }

        ILogoEditorView IFactory.New_LogoEditorView()
        {
            ILogoEditorView iLogoEditorView = (ILogoEditorView)new LogoEditorView();
            return iLogoEditorView;
        }

        void IFactory.New_LogoEditorPresenter(ILogoEditorView view, int maxPrintableWidth, int defPrintableWidth, ILogo logo, IPrinterConnection printerConnection)
        {
            new LogoEditorPresenter(view, maxPrintableWidth, defPrintableWidth, logo, printerConnection);
        }

        public static IFactory I = new Factory();
    }
}
