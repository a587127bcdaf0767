// Stand-in for the printer port library (outside code): the types its callers name.
using System;
using System.Collections.Generic;

namespace MivaDex.StarIO
{
    public interface IPort
    {
        uint WritePort(byte[] writeBuffer, uint offset, uint size);

        uint ReadPort(ref byte[] readBuffer, uint offset, uint size);

        StarPrinterStatus GetParsedStatus();

        bool GetOnlineStatus();

        Dictionary<string, string> GetFirmwareInformation();
    }

    public class PortException : Exception
    {
        public PortException(string message) : base(message)
        {
        }
    }

    public class PortInfo
    {
        public PortInfo(string portName, string macAddress, string modelName)
        {
            PortName = portName;
            MacAddress = macAddress;
            ModelName = modelName;
        }

        public string PortName { get; }

        public string MacAddress { get; }

        public string ModelName { get; }
    }

    /// <summary>
    /// A printer's automatic status (Star ASB). The first byte gives the header length; status
    /// byte 1 (third byte) holds offline and cover open, status byte 4 (sixth byte) paper empty.
    /// The maintenance notifications are read from the tenth byte (bit 1 cleaning, bit 2 parts
    /// replacement) when the header is that long: that position is this stand-in's own choice.
    /// </summary>
    public class StarPrinterStatus
    {
        internal StarPrinterStatus(byte[] rawStatus)
        {
            RawStatus = rawStatus;
            int headerLength = HeaderLength(rawStatus[0]);
            bool Bit(int index, int mask) => index < headerLength && index < rawStatus.Length && (rawStatus[index] & mask) != 0;

            OffLine = Bit(2, 0x08);
            CoverOpen = Bit(2, 0x20);
            ReceiptPaperEmpty = Bit(5, 0x08);
            PaperSeparatorError = Bit(4, 0x08);
            CleaningNotification = Bit(9, 0x02);
            PartsReplacementNotification = Bit(9, 0x04);
        }

        public bool OffLine { get; }

        public bool CoverOpen { get; }

        public bool ReceiptPaperEmpty { get; }
        /// <summary>The label gap or black mark was not found (status byte 3, bit 3).</summary>
        public bool PaperSeparatorError { get; }

        public bool CleaningNotification { get; }

        public bool PartsReplacementNotification { get; }

        /// <summary>Always 0 (unknown): the ASB the stand-in reads does not say it.</summary>
        public int ConnectedInterface { get; }

        /// <summary>Every byte of the reply, the extended status after the header included.</summary>
        public byte[] RawStatus { get; }

        internal static int HeaderLength(byte first)
        {
            return ((first >> 1) & 0x07) | ((first >> 2) & 0x08);
        }
    }
}
