/*
 * Holds one discovered printer's settings as a record that can be read only through
 * INetworkPrinterData. The constructor stores each argument unchanged, and every property is an
 * explicit interface member that returns its field. PrinterDiscoverer.ParseData builds the
 * instances from a reply buffer, and SearchPrinter casts them to the interface to compare
 * addresses.
 */
using System.Net;
using System.Net.NetworkInformation;

namespace MivaDex.PrinterUtility.NetworkPrinterDiscovery
{
    /// <summary>
    /// Internal, so code outside the assembly sees only the INetworkPrinterData values that
    /// Discover returns.
    /// </summary>
    internal class NetworkPrinterData : INetworkPrinterData
    {
        private IPAddress ipAddress;
        private IPAddress gateway;
        private IPAddress subnet;
        private PhysicalAddress physicalAddress;
        private string manufacturer;
        private string emulation;
        private string model;
        /// <summary>
        /// Named clazz because class is a C# keyword; it is exposed as the Class property.
        /// </summary>
        private string clazz;
        private IPProtocol ipProtocol;

        /// <summary>
        /// No argument is checked, so a null passed here is returned as null by the matching
        /// property.
        /// </summary>
        public NetworkPrinterData(
                IPAddress _ipAddress, 
                IPAddress _gateway, 
                IPAddress _subnet, 
                PhysicalAddress _physicalAddress, 
                string _manufacturer , 
                string _emulation, 
                string _model, 
                string _class, 
                IPProtocol _ipProtocol
            ) 
        {
            ipAddress = _ipAddress;
            gateway = _gateway;
            subnet = _subnet;
            physicalAddress = _physicalAddress;
            manufacturer = _manufacturer;
            emulation = _emulation;
            model = _model;
            clazz = _class;
            ipProtocol = _ipProtocol;
        }

        /// <summary>
        /// Explicit implementations are hidden on a NetworkPrinterData variable, so a caller must
        /// cast to INetworkPrinterData to read any of these properties.
        /// </summary>
        IPAddress INetworkPrinterData.IPAddress
        {
            get { return ipAddress; }
        }

        IPAddress INetworkPrinterData.Gateway
        {
            get { return gateway; }
        }

        IPAddress INetworkPrinterData.Subnet
        {
            get { return subnet; }
        }

        PhysicalAddress INetworkPrinterData.PhysicalAddress
        {
            get { return physicalAddress; }
        }

        string INetworkPrinterData.Manufacturer
        {
            get { return manufacturer; }
        }

        string INetworkPrinterData.Emulation
        {
            get { return emulation; }
        }

        string INetworkPrinterData.Model
        {
            get { return model; }
        }

        string INetworkPrinterData.Class
        {
            get { return clazz; }
        }

        IPProtocol INetworkPrinterData.IPProtocol
        {
            get { return ipProtocol; }
        }

        /// <summary>
        /// The discovery reply that PrinterDiscoverer parses has no identification field, so this
        /// is always empty.
        /// </summary>
        string INetworkPrinterData.IdentificationName
        {
            get { return string.Empty; }
        }

    }
}
