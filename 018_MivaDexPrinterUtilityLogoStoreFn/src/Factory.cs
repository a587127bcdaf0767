/*
 * Creates the logo store's views, logos, logo sequence and presenters behind the IFactory
 * interface. Callers reach it only through the static instance I, because the constructor is
 * private. The two presenter methods return nothing. The editor presenter, for one, wires itself
 * to its view's events in its constructor, so it needs no caller to keep it.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal class Factory : IFactory
    {
        private Factory() { }

        ILogoStoreView IFactory.New_LogoStoreView()
        {
            return new LogoStoreView();
        }

        ILogoSequence IFactory.New_LogoSequence()
        {
            return new LogoSequence();
        }

        /// <summary>
        /// The four text settings are parsed inside Logo's constructor, in the form SavedLogo
        /// stores them.
        /// </summary>
        ILogo IFactory.New_Logo(string path, string ditheringMethod, string brightness, string size)
        {
            return new Logo(path, ditheringMethod, brightness, size);
        }

        ILogo IFactory.New_Logo(string path)
        {
            return new Logo(path);
        }

        void IFactory.New_LogoStorePresenter(ILogoStoreView view, IPrinterConnection printerConnection, ILogoSequence logoSequence)
        {
            new LogoStorePresenter(view, printerConnection, logoSequence);
        }

        ILogoEditorView IFactory.New_LogoEditorView()
        {
            return new LogoEditorView();
        }

        void IFactory.New_LogoEditorPresenter(ILogoEditorView view, int maxPrintableWidth, int defPrintableWidth, ILogo logo, IPrinterConnection printerConnection)
        {
            new LogoEditorPresenter(view, maxPrintableWidth, defPrintableWidth, logo, printerConnection);
        }

        /// <summary>
        /// This is the single shared instance, created once when the class is first used.
        /// </summary>
        public static IFactory I = new Factory();
    }
}
