namespace MivaDex.PrinterUtility.NetworkPrinterDiscovery
{
    /// <summary>
    /// Factory.
    /// </summary>
    public class Factory : IFactory
    {
        /// <summary>
        /// Private so that other code gets the factory only through I, which tests can replace with
        /// a mock.
        /// </summary>
        Factory()
        {
        }

        INetworkPrinterExplorer IFactory.New_NetworkPrinterExplorer()
        {
            return new NetworkPrinterExplorer();
        }

        /// <summary>
        /// Fabricates an "I".
        /// </summary>
        /// <remarks>
        /// This instance can be used to create other object instances.
        /// For the purpose of unit testing, I is not static so that this instance can be mocked.
        /// </remarks>
        public static IFactory I = new Factory();
    }
}
