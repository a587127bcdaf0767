/*
 * Creates the concrete view, model, player, printer, progress box and presenter objects behind
 * their interfaces. It does so through the single instance held in I, since the private
 * constructor blocks other instances.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.SoundUploadFn {
    internal class Factory : IFactory {
        private Factory() {
        }
        #region IFactory メンバ
        ISoundUploadFnView IFactory.SoundUploadView() {
            return new SoundUploadFnView();
        }
        ISoundList IFactory.New_SoundList() {
            return new SoundUploadModel();
        }
        IAudition IFactory.New_Audition() {
            return new Audition();
        }
        IPrinter IFactory.New_Printer(IPrinterConnection printerConnection) {
            return new Printer(printerConnection);
        }
        IProgressBox IFactory.New_ProgressBox(ISoundUploadFnView view) {
            return new ProgressBox(view);
        }
        /// <summary>
        /// The presenter is created but not returned or stored here.
        /// </summary>
        void IFactory.New_SoundUploadPresenter(ISoundUploadFnView view
            ,IPrinterConnection printerConnection, ISoundList model) {
            new SoundUploadFnPresenter(view, printerConnection, model);
        }

        #endregion


        /// <summary>
        /// The shared factory instance that callers use to create every object.
        /// </summary>
        static internal IFactory I = new Factory();
    }
}
