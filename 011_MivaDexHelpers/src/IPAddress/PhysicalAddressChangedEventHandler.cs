/*
 * Callback passing the sender and a changed network PhysicalAddress value.
 */
using System.Net.NetworkInformation;

namespace MivaDex.Helpers.IPAddress
{
    public delegate void PhysicalAddressChangedEventHandler(object sender, PhysicalAddress physcialAddress);
}
