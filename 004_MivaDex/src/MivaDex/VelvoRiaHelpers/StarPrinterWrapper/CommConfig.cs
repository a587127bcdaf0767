using System.Runtime.InteropServices;

namespace MivaDex.VelvoRiaHelpers.StarPrinterWrapper
{
    /// <summary>
    /// Field order follows the Win32 COMMCONFIG structure; the DCB is embedded by value, and the
    /// provider data that may follow it is not mapped.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct COMMCONFIG
    {
        public uint dwSize;
        public ushort wVersion;
        public ushort wReserved;
        public DCB dcb;
        public uint dwProviderSubType;
        public uint dwProviderOffset;
        public uint dwProviderSize;
        public ushort wcProviderData;
    }

    /// <summary>
    /// Mirrors the Win32 serial DCB layout field for field; the flag bits stay packed in bitvector1.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct DCB
    {
        public uint DCBlength; // sizeof(DCB)
        public uint BaudRate; // current baud rate
        public uint bitvector1;
        public ushort wReserved; // not currently used
        public ushort XonLim; // transmit XON threshold
        public ushort XoffLim; // transmit XOFF threshold
        public byte ByteSize; // number of bits/byte, 4-8
        public byte Parity; // 0-4=no,odd,even,mark,space
        public byte StopBits; // 0,1,2 = 1, 1.5, 2
        public byte XonChar; // Tx and Rx XON character
        public byte XoffChar; // Tx and Rx XOFF character
        public byte ErrorChar; // error replacement character
        public byte EofChar; // end of input character
        public byte EvtChar; // received event character
        public ushort wReserved1; // reserved; do not use
    }
}
