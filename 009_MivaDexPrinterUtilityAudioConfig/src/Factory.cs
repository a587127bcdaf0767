/*
 * Holds one IFactory instance that creates the view, printer wrapper, progress box and presenter,
 * so callers go through Factory.I instead of constructors.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;


namespace MivaDex.PrinterUtility.AudioConfigurationFn
{
    #region Factory
    internal class Factory : IFactory
    {
        #region Internal Field

            /// <summary>
            /// Factory instance.
            /// </summary>
            internal static IFactory I = new Factory();
        #endregion


        #region Private Constructor

            private Factory() { }

        #endregion

        #region IFactory

            IAudioConfigurationFnView IFactory.AudioConfigurationView()
            {
                return new AudioConfigurationFnView();
            }

            IPrinter IFactory.New_Printer(IPrinterConnection printerConnection)
            {
                return new Printer(printerConnection);
            }

            IProgressBox IFactory.New_ProgressBox(IAudioConfigurationFnView view)
            {
                return new ProgressBox(view);
            }

            void IFactory.New_AudioConfigurationPresenter(IAudioConfigurationFnView view, IPrinterConnection printerConnection)
            {
                new AudioConfigurationFnPresenter(view , printerConnection);
            }
       #endregion
    }
    #endregion
}
