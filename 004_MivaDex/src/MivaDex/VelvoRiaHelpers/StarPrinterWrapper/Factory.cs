namespace MivaDex.VelvoRiaHelpers.StarPrinterWrapper
{
    public class Factory : IFactory
    {

        private Factory(){}

        /// <summary>
        /// Single shared instance. The private constructor stops callers from making others.
        /// </summary>
        public static MivaDex.VelvoRiaHelpers.StarPrinterWrapper.IFactory I = new Factory();

        /// <summary>
        /// The port name is "TCP:&lt;address&gt;", "BT:&lt;device&gt;" or "USBPRN:&lt;Windows queue&gt;";
        /// see StarPrinterWrapper for what other names do.
        /// </summary>
        IStarPrinterWrapper IFactory.New_StarPrinterWrapper(string printerConnectionPortName)
        {
            return new StarPrinterWrapper(printerConnectionPortName);
        }
    }
}
