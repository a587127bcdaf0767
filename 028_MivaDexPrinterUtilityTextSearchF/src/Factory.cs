/*
 * Singleton that creates the text search view, its settings model and the presenter that joins
 * them. New_FunctionPresenter keeps no reference, so the presenter stays reachable only through
 * the handlers its constructor subscribes on the view.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.TextSearchFn {
    internal class Factory : IFactory {
        // インスタンス生成をさせないよう private にしておく
        private Factory() {
        }

        // シングルトン 
        public static IFactory I = new Factory();

        IFunctionView IFactory.New_FunctionView() {
            return new FunctionView();
        }

        ITextSearchSetting IFactory.New_TextSearchSetting(PrinterModel model, PrinterEmulation emulation) {
            return new TextSearchSetting(model, emulation);
        }

        void IFactory.New_FunctionPresenter(IFunctionView view, IPrinterConnection printerSettings) {
            new FunctionPresenter(view, printerSettings);
        }
    }
}
