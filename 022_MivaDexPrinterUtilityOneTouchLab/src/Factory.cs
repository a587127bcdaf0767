/*
 * Exposes a single shared instance through I, built by a private constructor, that creates the
 * one-touch label view and wires a presenter to it.
 */
using Interface = MivaDex.PrinterUtility.OneTouchLabelFn.IFactory;
namespace MivaDex.PrinterUtility.OneTouchLabelFn
{
    internal class Factory : Interface
    {
        private Factory() { }
        IOneTouchLabelView Interface.New_OneTouchLabelView() { return new OneTouchLabelView(); }
        void Interface.New_TriggerLogoSotrePresenter(IOneTouchLabelView view, MivaDex.PrinterUtility.PrinterUtilityFn.IPrinterConnection printerConnection)
        {
            // The presenter gets the view and the connection and is not kept here.
            new OneTouchLabelPresenter(view, printerConnection);
        }
        public static Interface I = new Factory();
    }
}
