namespace MivaDex.PrinterUtility.NetworkPrinterDiscovery
{
    /// <summary>
    /// Factory interface.
    /// </summary>
    public interface IFactory
    {
        /// <summary>
        /// Fabricates a new INetworkPrinterExplorer.
        /// </summary>
        INetworkPrinterExplorer New_NetworkPrinterExplorer();
    }
}
