using System.Net;
using System.Net.NetworkInformation;

namespace MivaDex.PrinterUtility.NetworkPrinterDiscovery
{
    /// <summary>
    /// Interface for network printer data.
    /// </summary>
    public interface INetworkPrinterData
    {
        /// <summary>
        /// The printer's IP address.
        /// </summary>
        IPAddress IPAddress
        {
            // Discover returns at most one entry per address value, because duplicates across
            // local interfaces are merged by it.
            get;
        }

        /// <summary>
        /// The printer's gateway.
        /// </summary>
        IPAddress Gateway
        {
            get;
        }

        /// <summary>
        /// The printer's subnet.
        /// </summary>
        IPAddress Subnet
        {
            get;
        }

        /// <summary>
        /// The printer's physical address.
        /// </summary>
        PhysicalAddress PhysicalAddress
        {
            // Six bytes taken directly from the discovery reply.
            get;
        }

        /// <summary>
        /// The printer's manufacturer.
        /// </summary>
        string Manufacturer
        {
            get;
        }

        /// <summary>
        /// The printer's emulation.
        /// </summary>
        string Emulation
        {
            get;
        }

        /// <summary>
        /// The printer's model.
        /// </summary>
        string Model
        {
            get;
        }

        /// <summary>
        /// The printer's class.
        /// </summary>
        string Class
        {
            get;
        }

        /// <summary>
        /// The printer's IP protocol selection.
        /// </summary>
        IPProtocol IPProtocol
        {
            // A reply whose protocol text matches none of the known names yields no entry at all.
            get;
        }

        /// <summary>
        /// The name that tells apart printers with the same address and model, or empty when the
        /// reply carries none.
        /// </summary>
        string IdentificationName
        {
            get;
        }
    }
}
