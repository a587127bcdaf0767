/*
 * Creates the logo store's views, logo sequence, logos and presenters. The presenter creators
 * return void, so the caller keeps no presenter reference. Each presenter receives its view, the
 * printer connection and its model object as arguments.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal interface IFactory
    {
        ILogoStoreView New_LogoStoreView();
        ILogoSequence New_LogoSequence();
        ILogo New_Logo(string path);
        /// <summary>
        /// Dithering method, brightness and size arrive as strings, in the same shape as the
        /// four-argument ILogoSequence.AddLogo overload.
        /// </summary>
        ILogo New_Logo(string path,string ditheringMethod,string brightness,string size);
        void New_LogoStorePresenter(ILogoStoreView view, IPrinterConnection printerConnection, ILogoSequence logoSequence);

        ILogoEditorView New_LogoEditorView();
        void New_LogoEditorPresenter(ILogoEditorView view, int maxPrintableWidth,int defPrintableWidth, ILogo logo, IPrinterConnection printerConnection);
    }
}
