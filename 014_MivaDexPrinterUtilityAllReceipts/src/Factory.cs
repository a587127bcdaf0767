using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.AllReceiptsFn.Properties;

namespace MivaDex.PrinterUtility.AllReceiptsFn
{
    internal class Factory : IFactory
    {
        #region IFACTORY
        IAllReceiptsView IFactory.New_AllReceiptsView()
        {
            return new AllReceiptsView();
        }
        IAllReceiptsView IFactory.New_AllReceiptsView(IPrinterConnection printerConnection)
        {
            return new AllReceiptsView(printerConnection);
        }
        void IFactory.New_AllReceiptsPresenter(IAllReceiptsView view, IPrinterConnection printerConnection)
        {
            // The presenter is created and not returned; the caller gets no reference to it.
            new AllReceiptsPresenter(view, printerConnection);
        }
        #endregion

        #region CONSTRUCTOR
        private Factory() { }
        #endregion

        public static IFactory I = new Factory();
    }
}
