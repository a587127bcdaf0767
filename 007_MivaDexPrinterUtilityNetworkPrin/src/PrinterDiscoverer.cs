/*
 * Finds printers by UDP broadcast. SearchPrinter starts one BackgroundWorker for each IPv4 unicast
 * address on each non-loopback interface. Each worker sends a fixed request to its subnet's
 * directed broadcast address, parses every reply into a NetworkPrinterData, and appends it under a
 * shared lock. SearchPrinter blocks until every worker has signalled its event, then keeps the
 * first printer seen for each IP address. Exceptions inside DiscoveryStarPrinter are caught there,
 * so a failing address just adds fewer printers or none.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MivaDex.PrinterUtility.NetworkPrinterDiscovery
{
    // Implementation of the printer discovery protocol.
    internal class PrinterDiscoverer
    {
        // Value of a read request sent to printers
        private static readonly byte[] REQUEST_PACKET_BYTE_ARRAY = 
            {
                0x53,0x54,0x52,0x5F,0x42,0x43,0x41,0x53,0x54,0x00,0x00,0x00,0x00,0x00,
                0x00,0x00,0x52,0x51,0x31,0x2E,0x30,0x2E,0x30,0x00,0x00,0x1C,0x64,0x31
            };
        /// <summary>
        /// The destination port of the broadcast. The local side binds to port 0, so the system
        /// picks the source port.
        /// </summary>
        private static readonly int REQUEST_PACKET_CLIENT_PORT = 22222;

        public static List<NetworkPrinterData> SearchPrinter(int timeout)
        {
            var printerList = new List<NetworkPrinterData>();
            var threadList = new List<BackgroundWorker>();
            var lockObject = new object();
            // One event per worker. Each is set in a finally block, so the wait below also ends
            // for a worker whose search threw.
            var doneEvents = new List<ManualResetEvent>();
            var discoveredPrinterList = new List<NetworkPrinterData>();
            var localInterfaceList = NetworkInterface.GetAllNetworkInterfaces();

            foreach (var networkInterfaceInfo in localInterfaceList) 
            {
                // search the used network IF address to broadcast
                if(networkInterfaceInfo.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    continue;
                if(networkInterfaceInfo.Supports(NetworkInterfaceComponent.IPv4) == false)
                    continue;
                
                var ipInfo = networkInterfaceInfo.GetIPProperties();
                foreach (var unicastAddress in ipInfo.UnicastAddresses) 
                {
                    // Use only IPv4
                    if(unicastAddress.Address.AddressFamily != AddressFamily.InterNetwork)
                        continue;
                    
                    // Run the search in a BackgroundWorker
                    var backgroundWorker = new BackgroundWorker();
                    var doneEvent = new ManualResetEvent(false);
                    doneEvents.Add(doneEvent);
                    // Since C# 5 a foreach variable is fresh on each iteration, so each worker
                    // captures its own unicastAddress and doneEvent.
                    backgroundWorker.DoWork += (sender, e) =>
                        {
                            try
                            {
                                var data = DiscoveryStarPrinter(unicastAddress, timeout);
                                foreach(var item in data)
                                {
                                    // Workers append to the shared list at the same time, and List
                                    // is not thread-safe, so every Add goes through lockObject.
                                    lock (lockObject) {
                                        discoveredPrinterList.Add(item);
                                    }
                                }
                            }
                            finally
                            {
                                doneEvent.Set();
                            }
                        };
                    // RunWorkerAsync runs DoWork on a thread-pool thread, so workers for all
                    // addresses search in parallel.
                    backgroundWorker.RunWorkerAsync();
                    threadList.Add(backgroundWorker);
                }
            }
            
            // Wait for all background threads to complete
            foreach (var doneEvent in doneEvents) 
            {
                // Waits for each worker, so the call returns only after the slowest address has
                // finished.
                doneEvent.WaitOne();
                // Each event is disposed only after it has been waited on, so no worker can still
                // call Set on a closed handle.
                doneEvent.Close();
            }
            
            // Purge duplicates
            foreach(var printer in discoveredPrinterList)
            {
                // The first printer in the list with a given IP string wins. A printer that
                // answers through two local addresses on the same subnet is collected twice and
                // kept once. The list order depends on worker timing, so which copy is kept is not
                // fixed.
                var duplicate = false;
                foreach (var item in printerList) 
                {
                    if (((INetworkPrinterData)printer).IPAddress.ToString().Equals(((INetworkPrinterData)item).IPAddress.ToString()))
                    {
                        duplicate = true;
                        break;
                    }
                }
                if (!duplicate)
                      printerList.Add(printer);
            }

            return printerList;
        }
        
        // Broadcasts a discovery request from the given local address and collects the responses
        private static NetworkPrinterData[] DiscoveryStarPrinter(UnicastIPAddressInformation localAddressInfo, int timeoutMillis)
        {
            // Declared outside the try, so replies parsed before any exception are still returned.
            var discoveredPrinterList = new List<NetworkPrinterData>();
            try 
            {
                // Determine network addresses for the search
                var localEndpoint = new IPEndPoint(localAddressInfo.Address, 0);
                var broadcastEndpoint = new IPEndPoint(GetDirectedBroadcastAddress(localAddressInfo), REQUEST_PACKET_CLIENT_PORT);

                // initialization of the udpClient
                var udpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                // Sending to a broadcast address needs the Broadcast option. Without it SendTo
                // fails with a SocketException.
                udpSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
                udpSocket.ReceiveTimeout = timeoutMillis;
                // Binding to the local unicast address ties the request to that interface, and
                // replies arrive on the same socket.
                udpSocket.Bind(localEndpoint);

                // Send discovery request
                udpSocket.SendTo(REQUEST_PACKET_BYTE_ARRAY, broadcastEndpoint);
                
                // Read and process responses (note that socket.receiveTimeout==timeoutMillis==0 implies infinite wait)
                var readBufferSize = 1024;
                var dataBuffer = new byte[readBufferSize];
                do
                {
                    try
                    {
                        // The byte count from Receive is not used. ParseData reads fixed offsets
                        // up to byte 300 of the reused 1024-byte buffer, whatever the length of
                        // the reply.
                        udpSocket.Receive(dataBuffer);
                        var printer = ParseData(dataBuffer);
                        discoveredPrinterList.Add(printer);
                    }
                    catch (SocketException)
                    {
                        // A receive timeout raises SocketException, and that is the normal way out
                        // of the loop once no more replies come within the timeout.
                        break;
                    }
                } while (udpSocket.ReceiveTimeout != 0);

                udpSocket.Close();
            }
            catch (Exception)
            {
            }
            // Returns the printers collected so far. The array is empty if the socket setup or the
            // send failed.
            return discoveredPrinterList.ToArray();
        }

        private static IPAddress GetDirectedBroadcastAddress(UnicastIPAddressInformation ipAddressInfo)
        {
            var addrBytes = new byte[4];
            var strOctets = ipAddressInfo.Address.ToString().Split('.');
            var strMaskOctets = ipAddressInfo.IPv4Mask.ToString().Split('.');
            for (var idx = 0;idx<4;idx++)
            {
                addrBytes[idx] = (byte)(byte.Parse(strOctets[idx]) | ~byte.Parse(strMaskOctets[idx]));
            }
            return new IPAddress(addrBytes);
        }

        private static NetworkPrinterData ParseData(byte[] data)
        {
            // Fixed reply offsets: physical address 78–83, IP address 88–91, protocol text 92–107,
            // netmask 108–111, gateway 112–115, manufacturer 140–171, emulation 172–203, model
            // 204–267, class 268–299.
            var IFAddress = new IPAddress( data.Skip(88).Take(4).ToArray() );
            var IFGateway = new IPAddress( data.Skip(112).Take(4).ToArray() );
            var IFNetmask = new IPAddress( data.Skip(108).Take(4).ToArray() );

            var IFMacAddress = new PhysicalAddress(data.Skip(78).Take(6).ToArray());
            
            // Each text field is padded with NUL bytes to a fixed width, so trailing NULs are
            // trimmed. For example, "ABC" followed by 29 NULs becomes "ABC".
            var emulation = Encoding.ASCII.GetString(data.Skip(172).Take(32).ToArray()).TrimEnd('\0');
            var model = Encoding.ASCII.GetString(data.Skip(204).Take(64).ToArray()).TrimEnd('\0');
            var clazz = Encoding.ASCII.GetString(data.Skip(268).Take(32).ToArray()).TrimEnd('\0');
            var manufacturer = Encoding.ASCII.GetString(data.Skip(140).Take(32).ToArray()).TrimEnd('\0');

            // An unrecognized protocol text throws ArgumentOutOfRangeException. It is not a
            // SocketException, so it passes the receive loop's catch and reaches the outer catch
            // in DiscoveryStarPrinter, which stops reading further replies for that address.
            var ipProtocol = ConvertStringToIPProtocol(Encoding.ASCII.GetString(data.Skip(92).Take(16).ToArray()).TrimEnd('\0'));
            
            var printerData = new NetworkPrinterData(IFAddress, IFGateway, IFNetmask, IFMacAddress, manufacturer, emulation, model, clazz,  ipProtocol);
            return printerData;
        }

        /// <summary>
        /// Matches exactly and case-sensitively. "Ping ARP" and "ARP/Ping" both give ARP_Ping, and
        /// any other string throws ArgumentOutOfRangeException.
        /// </summary>
        private static IPProtocol ConvertStringToIPProtocol(string strIpProtocol)
        {
            IPProtocol ipProtocol = IPProtocol.None;
            switch (strIpProtocol)
            {
                case "Static":  ipProtocol = IPProtocol.Static; break;
                case "DHCP":    ipProtocol = IPProtocol.DHCP; break;
                case "BOOTP":   ipProtocol = IPProtocol.BOOTP; break;
                case "RARP":    ipProtocol = IPProtocol.RARP; break;
                case "Ping ARP":
                case "ARP/Ping":ipProtocol = IPProtocol.ARP_Ping; break;
                case "Didn't obtain": ipProtocol = IPProtocol.DidNotObtain; break;
                case "Link Local": ipProtocol = IPProtocol.LinkLocal; break;
                default:throw new ArgumentOutOfRangeException();
            }
            return ipProtocol;
        }
    }
}
