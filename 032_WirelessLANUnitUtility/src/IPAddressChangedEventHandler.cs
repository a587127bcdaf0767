using System.Net;

namespace WirelessLANUnitUtility
{
    /// <summary>
    /// Represents the method that handles an event when the IP address of the printer has changed.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="ipAddress">The IP address ot the printer.</param>
    public delegate void IPAddressChangedEventHandler(object sender, IPAddress ipAddress);
}
