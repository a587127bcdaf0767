/*
 * Callback passing the sender and an address. System.Net.IPAddress is written out in full because
 * this namespace is also named IPAddress.
 */
using System.Net;

namespace MivaDex.Helpers.IPAddress
{
    public delegate void IPAddressChangedEventHandler(object sender, System.Net.IPAddress ipAddress);
}
