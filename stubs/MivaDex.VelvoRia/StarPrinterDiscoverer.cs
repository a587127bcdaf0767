// Stand-in for the newer printer SDK (outside code): printer discovery.
using System.Collections.Generic;

namespace MivaDex.VelvoRia
{
    /// <summary>
    /// Nothing is discovered here (no Bluetooth, no broadcast): foundPrinterList stays empty.
    /// </summary>
    public class StarPrinterDiscoverer
    {
        public List<StarPrinter> foundPrinterList = new List<StarPrinter>();

        public StarPrinterDiscoverer(InterfaceType[] interfaceTypes)
        {
        }

        public void StartDiscovery()
        {
        }

        public void StopDiscovery()
        {
        }
    }
}
