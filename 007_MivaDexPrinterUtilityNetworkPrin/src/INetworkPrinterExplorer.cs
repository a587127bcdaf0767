using System.Net;
using System.Net.NetworkInformation;

namespace MivaDex.PrinterUtility.NetworkPrinterDiscovery
{
    /// <summary>
    /// Interface for network printer explorer implementations.
    /// </summary>
    public interface INetworkPrinterExplorer
    {
        /// <summary>
        /// Discovers printers on the network.
        /// </summary>
        /// <param name="timeout">The number of milliseconds to wait for a response.</param>
        INetworkPrinterData[] Discover(int timeout);

        /// <summary>
        /// Assigns a temporary IP address to a printer with a given physical address.
        /// </summary>
        void AssignTemporaryIPAddress(IPAddress ipAddress, PhysicalAddress physicalAddress, int timeoutMillis);
    }
}
