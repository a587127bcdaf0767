using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.NetworkSettingsFn
{
    /// <summary>
    /// Reads the network settings with ESC GS ) N queries, one at a time. The printer answers a
    /// query with the query itself, the data and LF NUL. Function bytes are those of the set
    /// commands plus 0x10 ('@' DHCP, 'A'..'C' addresses, 'D' DHCP timeout, 'F' port 9100 data
    /// timeout); the last byte selects the LAN (1) or the wireless LAN (2). Settings that no
    /// query reads keep the NetworkSettings defaults.
    /// </summary>
    internal class NetworkSettingsExecuteCommon
    {
        private const int ReplyTimeoutMillis = 5000;

        internal enum AddressType : byte
        {
            ipAddress = (byte)'A',
            subnetMask = (byte)'B',
            defaultGateway = (byte)'C',
        }

        private const byte Lan = 1;
        private const byte WLan = 2;

        private readonly IPrinterConnection printerConnection;

        internal NetworkSettingsExecuteCommon(IPrinterConnection printerConnection)
        {
            this.printerConnection = printerConnection;
        }

        internal NetworkSettings FetchSettings()
        {
            var settings = new NetworkSettings();
            IPrinter printer = new Printer(printerConnection);
            try
            {
                printer.Open();

                // DHCP on is 0, as in the set command.
                settings.Dhcp_Lan = Query(printer, (byte)'@', Lan, 1)[0] == 0;
                settings.IpAddress_Lan = Query(printer, (byte)AddressType.ipAddress, Lan, 4);
                settings.SubnetMask_Lan = Query(printer, (byte)AddressType.subnetMask, Lan, 4);
                settings.DefaultGateway_Lan = Query(printer, (byte)AddressType.defaultGateway, Lan, 4);

                // Only the DC5 has the wireless LAN.
                if (printerConnection.PrinterModel == PrinterModel.DC5)
                {
                    settings.Dhcp_WLan = Query(printer, (byte)'@', WLan, 1)[0] == 0;
                    settings.IpAddress_WLan = Query(printer, (byte)AddressType.ipAddress, WLan, 4);
                    settings.SubnetMask_WLan = Query(printer, (byte)AddressType.subnetMask, WLan, 4);
                    settings.DefaultGateway_WLan = Query(printer, (byte)AddressType.defaultGateway, WLan, 4);
                }

                settings.DhcpTimeout = Query(printer, (byte)'D', Lan, 1)[0] == 1;
                byte[] timeout = Query(printer, (byte)'F', Lan, 2);
                settings.Port9100DataTimeout = timeout[0] | (timeout[1] << 8);
            }
            finally
            {
                printer.Close();
            }

            return settings;
        }

        /// <summary>
        /// Sends one query and returns the dataLength bytes of its answer; throws TimeoutException
        /// when no whole answer comes in time.
        /// </summary>
        private static byte[] Query(IPrinter printer, byte function, byte target, int dataLength)
        {
            byte[] request = { 0x1B, 0x1D, 0x29, 0x4E, 0x02, 0x00, function, target };
            printer.SendData(request);

            var received = new List<byte>();
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < ReplyTimeoutMillis)
            {
                received.AddRange(printer.ReadData());
                for (int i = 0; i + request.Length + dataLength + 2 <= received.Count; i++)
                {
                    int end = i + request.Length + dataLength;
                    if (received.Skip(i).Take(request.Length).SequenceEqual(request) && received[end] == 0x0A && received[end + 1] == 0x00)
                        return received.GetRange(i + request.Length, dataLength).ToArray();
                }
            }

            throw new TimeoutException();
        }
    }
}
