// Stand-in for the newer printer SDK (outside code): a printer status read as a Star ASB.
namespace MivaDex.VelvoRia
{
    /// <summary>
    /// Built from the automatic status (ASB) the printer answers to ESC ACK SOH (1B 06 01): byte 3
    /// bit 3 offline, byte 3 bit 5 cover open, byte 4 bit 3 cutter error, byte 6 bit 3 paper empty
    /// (bytes counted from 1).
    /// </summary>
    public class StarPrinterStatus
    {
        internal StarPrinterStatus(byte[] asb)
        {
            RawStatus = asb;
            bool Bit(int index, int mask) => index < asb.Length && (asb[index] & mask) != 0;

            Offline = Bit(2, 0x08);
            CoverOpen = Bit(2, 0x20);
            CutterError = Bit(3, 0x08);
            PaperEmpty = Bit(5, 0x08);
        }

        /// <summary>True when the printer is offline, its cover is open, its paper is out or its cutter failed.</summary>
        public bool HasError => Offline || CoverOpen || PaperEmpty || CutterError;

        public bool Offline { get; }

        public bool CoverOpen { get; }

        public bool PaperEmpty { get; }

        public bool CutterError { get; }

        /// <summary>The ASB bytes as received.</summary>
        public byte[] RawStatus { get; }

        /// <summary>ASB byte 1: bits 1-3 and bit 5 give the header length.</summary>
        internal static int HeaderLength(byte first)
        {
            return ((first >> 1) & 0x07) | ((first >> 2) & 0x08);
        }
    }
}
