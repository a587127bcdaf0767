/*
 * Declares creation of the one-touch label view, and of a presenter given a view and a printer
 * connection.
 */
namespace MivaDex.PrinterUtility.OneTouchLabelFn
{
    internal interface IFactory
    {
        IOneTouchLabelView New_OneTouchLabelView();

        void New_TriggerLogoSotrePresenter(IOneTouchLabelView view, MivaDex.PrinterUtility.PrinterUtilityFn.IPrinterConnection printerConnection);
    }
}
