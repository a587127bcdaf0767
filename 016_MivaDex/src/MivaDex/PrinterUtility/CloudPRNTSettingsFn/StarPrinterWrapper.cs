/*
 * Wraps a StarIO port for one printer connection. The constructor copies the port name and
 * settings, Open gets a port from the factory, and Close releases it and clears Port. Status,
 * firmware, write and read calls all go through that port. Each of them throws PortException when
 * Port is null, so Open must come first.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.StarIO;
using System.Collections.Generic;

namespace MivaDex.PrinterUtility.CloudPRNTSettingsFn
{
    class StarPrinterWrapper
    {
        public IPrinterConnection Connection { get; }

        public IPort Port { set; get; }

        /// <summary>
        /// Copied once in the constructor, so Open keeps using these values even if the
        /// connection's properties are reassigned later.
        /// </summary>
        private string starIOPortName = string.Empty;

        private string starIOPortSettings = string.Empty;

        public StarPrinterWrapper(IPrinterConnection connection)
        {
            this.Connection = connection;
            this.starIOPortName = connection.PortName;
            this.starIOPortSettings = connection.PortSettings;
        }

        public void Open(int timeout)
        {
            Port = MivaDex.StarIO.Factory.I.GetPort(starIOPortName, starIOPortSettings, timeout);
        }

        public StarPrinterStatus GetPrinterStatus()
        {
            if (Port == null)
            {
                throw new PortException(string.Empty);
            }
            else
            {
                return Port.GetParsedStatus();
            }
        }

        public Dictionary<string, string> GetFirmwareInformation()
        {
            if (Port == null)
            {
                throw new PortException(string.Empty);
            }
            else
            {
                return Port.GetFirmwareInformation();
            }
        }

        public uint Write(byte[] data)
        {
            uint total = 0;

            // This loop retries partial writes from the current offset. For example, with 10 bytes
            // and a first write of 6, the next call sends 4 bytes from offset 6. Empty data skips
            // the loop and returns 0 without checking Port.
            while (total < (uint)data.Length)
            {
                if (Port == null)
                {
                    throw new PortException(string.Empty);
                }

                uint written = Port.WritePort(data, total, (uint)data.Length - total);

                // Cannot even only write size 1 byte or more. Exits.
                if (written == 0)
                {
                    // Without this throw, a port that accepts nothing would leave total unchanged
                    // and the loop would never end.
                    throw new PortException(string.Empty);
                }

                total += written;
            }

            return total;
        }

        /// <summary>
        /// Only for retrieving configuration from printers.
        /// </summary>
        public void WriteForRetrieve(byte[] data)
        {
            uint total = 0;

            while (total < (uint)data.Length)
            {
                if (Port == null)
                {
                    throw new PortException(string.Empty);
                }

                // This is the same partial-write loop as Write, but the byte count is discarded.
                uint written = Port.WritePort(data, total, (uint)data.Length - total);

                if (written == 0)
                {
                    throw new PortException(string.Empty);
                }

                total += written;
            }
        }

        public byte[] Read()
        {
            byte[] buffer = new byte[1024];

            if (Port == null)
            {
                throw new PortException(string.Empty);
            }

            // This is a single read of at most 1024 bytes.
            uint size = Port.ReadPort(ref buffer, 0, (uint)buffer.Length);

            // The buffer is trimmed to the bytes actually read, so a 300-byte read returns a
            // 300-length array and 0 gives an empty one.
            System.Array.Resize<byte>(ref buffer, (int)size);

            return buffer;
        }

        public void Close()
        {
            if (Port != null)
            {
                MivaDex.StarIO.Factory.I.ReleasePort(Port);
                // Clearing Port makes a repeated Close do nothing and makes later calls throw
                // PortException until Open runs again.
                Port = null;
            }
        }
    }
}
