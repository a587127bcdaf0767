/*
 * Holds a serial port's settings as a plain value type whose flag fields are packed into
 * bitvector1. Each flag property reads its bits with a mask and a divide, and writes them by
 * multiplying the value into position and ORing it into the word.
 */
using System.Security;

namespace MivaDex.Helpers.Printing
{
	public struct DCB
	{
		public uint DCBlength; // sizeof(DCB)
		public uint BaudRate; // current baud rate
		/// <summary>
		/// Each flag property owns fixed bits of this word, found from its mask: most own one bit,
		/// fDtrControl owns bits 4-5, fRtsControl owns bits 12-13 and fDummy2 owns bits 15-31.
		/// </summary>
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
		public uint fBinary
		{
			get
			{
				// Bit 0 needs no divide, because the mask alone gives 0 or 1.
				return (bitvector1 & (uint)(0x1));
			}
			set
			{
				bitvector1 = (uint)value | bitvector1;
			}
		}
		public uint fParity
		{
			get
			{
				return ((bitvector1 & (uint)(0x2)) / (uint)2);
			}
			set
			{
				bitvector1 = (uint)(value * 2) | bitvector1;
			}
		}
		public uint fOutxCtsFlow
		{
			get
			{
				return ((bitvector1 & (uint)(0x4)) / (uint)(4));
			}
			set
			{
				bitvector1 = (uint)(value * 4) | bitvector1;
			}
		}
		public uint fOutxDsrFlow
		{
			get
			{
				return ((bitvector1 & (uint)(0x8)) / (uint)(8));
			}
			set
			{
				bitvector1 = (uint)(value * 8) | bitvector1;
			}
		}
		public uint fDtrControl
		{
			get
			{
				// This is a two-bit field: masking with 0x30 keeps bits 4-5 and dividing by 16
				// shifts them down, so bitvector1 = 0x20 reads as 2.
				return ((bitvector1 & (uint)(0x30)) / (uint)(16));
			}
			set
			{
				// Multiplying by 16 moves the value to bit 4 before it is ORed in, so setting 1
				// adds 0x10.
				bitvector1 = (uint)(value * 16) | bitvector1;
			}
		}
		public uint fDsrSensitivity
		{
			get
			{
				return ((bitvector1 & (uint)(0x40)) / (uint)(64));
			}
			set
			{
				bitvector1 = (uint)(value * 64) | bitvector1;
			}
		}
		public uint fTXContinueOnXoff
		{
			get
			{
				return ((bitvector1 & (uint)(0x80)) / (uint)(128));
			}
			set
			{
				bitvector1 = (uint)(value * 128) | bitvector1;
			}
		}
		public uint fOutX
		{
			get
			{
				return ((bitvector1 & (uint)(0x100)) / (uint)(256));
			}
			set
			{
				bitvector1 = (uint)(value * 256) | bitvector1;
			}
		}
		public uint fInX
		{
			get
			{
				return ((bitvector1 & (uint)(0x200)) / (uint)(512));
			}
			set
			{
				bitvector1 = (uint)(value * 512) | bitvector1;
			}
		}
		public uint fErrorChar
		{
			get
			{
				return ((bitvector1 & (uint)(0x400)) / (uint)(1024));
			}
			set
			{
				bitvector1 = (uint)(value * 1024) | bitvector1;
			}
		}
		public uint fNull
		{
			get
			{
				return ((bitvector1 & (uint)(0x800)) / (uint)(2048));
			}
			set
			{
				bitvector1 = (uint)(value * 2048) | bitvector1;
			}
		}
		public uint fRtsControl
		{
			get
			{
				return ((bitvector1 & (uint)(0x3000)) / (uint)(4096));
			}
			set
			{
				bitvector1 = (uint)(value * 4096) | bitvector1;
			}
		}
		public uint fAbortOnError
		{
			get
			{
				return ((bitvector1 & (uint)(0x4000)) / (uint)(16384));
			}
			set
			{
				bitvector1 = (uint)(value * 16384) | bitvector1;
			}
		}
		public uint fDummy2
		{
			get
			{
				// Takes the top 17 bits; dividing by 32768 shifts bit 15 down to bit 0.
				return ((bitvector1 & (uint)(0xFFFF8000)) / (uint)(32768));
			}
			set
			{
				bitvector1 = (uint)(value * 32768) | bitvector1;
			}
		}
	} // DCB
} // namespace
