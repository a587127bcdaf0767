/*
 * Wraps a port from the printer port library. Open gets the port, SendData and ReadData move bytes
 * through it, and Close releases it. Open must come first, because the other methods use the port
 * field that it sets.
 */
using System.Collections.Generic;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.StarIO;

namespace MivaDex.PrinterUtility.NetworkSettingsFn
{
    /// <summary>
    /// The printer of the connection, over the printer port library.
    /// </summary>
    internal class Printer : IPrinter
    {
        private const int TimeoutMillis = 10000;

        private readonly IPrinterConnection printerConnection;
        private IPort port;

        internal Printer(IPrinterConnection printerConnection)
        {
            this.printerConnection = printerConnection;
        }

        /// <summary>
        /// Throws PortException when the port cannot be opened.
        /// </summary>
        public bool Open()
        {
            port = MivaDex.StarIO.Factory.I.GetPort(printerConnection.PortName, printerConnection.PortSettings, TimeoutMillis);
            return port != null;
        }

        public void SendData(byte[] sendBuffer)
        {
            uint written = 0;
            while (written < sendBuffer.Length)
            {
                // WritePort may take only part of the buffer, so the loop sends the rest from
                // offset written. A zero count throws PortException instead of looping forever.
                uint count = port.WritePort(sendBuffer, written, (uint)sendBuffer.Length - written);
                if (count == 0)
                    throw new PortException("The printer took no data.");
                written += count;
            }
        }

        /// <summary>
        /// Returns what has arrived so far; empty when nothing came.
        /// </summary>
        public List<byte> ReadData()
        {
            var data = new List<byte>();
            var buffer = new byte[1024];
            uint count;
            // Reads in 1024-byte chunks until ReadPort reports zero, so one call drains all that
            // has arrived so far.
            while ((count = port.ReadPort(ref buffer, 0, (uint)buffer.Length)) > 0)
            {
                data.AddRange(new System.ArraySegment<byte>(buffer, 0, (int)count));
            }
            return data;
        }

        public void Close()
        {
            if (port != null)
            {
                MivaDex.StarIO.Factory.I.ReleasePort(port);
                // Clearing the field makes a second Close do nothing.
                port = null;
            }
        }
    }
}
