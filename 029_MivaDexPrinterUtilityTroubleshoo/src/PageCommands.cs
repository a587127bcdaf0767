/*
 * Builds the byte sequences for printer troubleshooting pages and device actions. Each private
 * member yields one command, and the public TP_ and DP_ properties chain those commands into a
 * complete job. Most text commands have the same shape: one leading byte, an ASCII body whose
 * numeric fields Helper_IS zero-pads, and a closing two-byte pair, all passed in order to
 * CommandHelperFunctions.Flatten. A page typically sends format initialization, mode and cut
 * settings and a print area, then string, barcode or bitmap definitions, and ends with the
 * issue-paper command. Multi-page tests repeat that sequence for each page, and some end by
 * sending one more setting command.
 */
using System.Collections.Generic;
using System.Drawing;

using MivaDex.Helpers;
using MivaDex.PrinterUtility.TroubleshootingFn;

/* ******************************************************************************************
*  Class: PageCommands
*
*  Description: Composes commands for all printer models
****************************************************************************************** */
namespace MivaDex.PrinterUtility.TroubleshootingFn
{
	/// <summary>
	/// Sealed, and only the private constructor exists, so nothing outside can create an instance.
	/// Every member is static and builds its bytes on demand, and no field holds state between
	/// calls.
	/// </summary>
	public sealed class PageCommands
	{
		/// <summary>
		/// NUMBER32 through NUMBER240 are used only to format the hex labels, such as "0x20: ",
		/// that TP_FullCharacterSet prints before each 16-byte row. The row bounds passed to
		/// CreateByteRange are separate literals, so changing a constant here changes only the
		/// label.
		/// </summary>
		private const byte NUMBER128 = 128;
		private const byte NUMBER144 = 144;
		private const byte NUMBER160 = 160;
		private const byte NUMBER176 = 176;
		private const byte NUMBER192 = 192;
		private const byte NUMBER208 = 208;
		private const byte NUMBER224 = 224;
		private const byte NUMBER240 = 240;
		private const byte NUMBER255 = 255;
		private const byte NUMBER1 = 1;
		private const byte NUMBER32 = 32;
		private const byte NUMBER48 = 48;
		private const byte NUMBER64 = 64;
		private const byte NUMBER80 = 80;
		private const byte NUMBER96 = 96;
		private const byte NUMBER112 = 112;

		/// <summary>
		/// Private and empty, so the class works purely as a holder of static command builders.
		/// </summary>
		private PageCommands()
		{
		}

		/// <summary>
		/// The seven density commands share their first three bytes and differ only in the last
		/// one. That byte steps by one from C_SetPrintDensity1_3 down to C_SetPrintDensity0_7, and
		/// TP_Density labels the seven levels from +3 down to -3.
		/// </summary>
		private static byte[] C_SetPrintDensity1_3
		{
			get
			{
				// Each getter allocates a new array on every access, so a caller that alters the
				// returned bytes cannot affect later calls or other callers.
				return new byte[] { 0x1b, 0x1e, 0x64, 0x30 };
			}
		}

		private static byte[] C_SetPrintDensity1_2
		{
			get
			{
				return new byte[] { 0x1b, 0x1e, 0x64, 0x31 };
			}
		}

		private static byte[] C_SetPrintDensity1_1
		{
			get
			{
				return new byte[] { 0x1b, 0x1e, 0x64, 0x32 };
			}
		}

		private static byte[] C_SetPrintDensity1_0
		{
			get
			{
				return new byte[] { 0x1b, 0x1e, 0x64, 0x33 };
			}
		}

		private static byte[] C_SetPrintDensity0_9
		{
			get
			{
				return new byte[] { 0x1b, 0x1e, 0x64, 0x34 };
			}
		}

		private static byte[] C_SetPrintDensity0_8
		{
			get
			{
				return new byte[] { 0x1b, 0x1e, 0x64, 0x35 };
			}
		}

		private static byte[] C_SetPrintDensity0_7
		{
			get
			{
				return new byte[] { 0x1b, 0x1e, 0x64, 0x36 };
			}
		}

		/// <summary>
		/// Selecting and cancelling two-color mode differ only in the last byte. Both begin with
		/// the three bytes that C_TwoColorPrinting returns on its own.
		/// </summary>
		private static byte[] C_Select2ColorPrintMode
		{
			get
			{
				return new byte[] { 0x1b, 0x1e, 0x43, 0x31 };
			}
		}

		private static byte[] C_Cancel2ColorPrintMode
		{
			get
			{
				return new byte[] { 0x1b, 0x1e, 0x43, 0x30 };
			}
		}

		/// <summary>
		/// Sent first in every composed page and again at the start of each later page in
		/// multi-page tests. This resets the format before any area, string or box definitions for
		/// that page. Its last two bytes are the same closing pair that ends the text-based
		/// commands.
		/// </summary>
		private static byte[] C_FormatInitialization
		{
			get
			{
				return new byte[] { 0x1b, 0x43, 0xa, 0x0 };
			}
		}

		/// <summary>
		/// The two buzzer commands differ only in the fourth byte and share the same last two
		/// bytes.
		/// </summary>
		private static byte[] C_RingBuzzer1_400ms
		{
			get
			{
				return new byte[] { 0x1b, 0x1d, 0x7, 0x31, 0x14, 0x01 };
			}
		}

		private static byte[] C_RingBuzzer2_400ms
		{
			get
			{
				return new byte[] { 0x1b, 0x1d, 0x7, 0x32, 0x14, 0x01 };
			}
		}

		/// <summary>
		/// The two snout commands differ only in the fifth byte, at index 4.
		/// </summary>
		private static byte[] C_SnoutGreen
		{
			get
			{
				return new byte[] { 0x1b, 0x1d, 0x1a, 0x13, 0x01, 0x06, 0x06 };
			}
		}

		private static byte[] C_SnoutRed
		{
			get
			{
				return new byte[] { 0x1b, 0x1d, 0x1a, 0x13, 0x02, 0x06, 0x06 };
			}
		}

		/// <summary>
		/// Device 2's instruction matches the device-1 200 variant byte for byte except at index 2.
		/// Because it is a fixed array, its pulse fields cannot be changed without editing the
		/// bytes.
		/// </summary>
		private static byte[] C_ExternalDevice2DriveInstruction
		{
			get
			{
				return new byte[] { 0x1b, 0x55, 0x32, 0x3b, 0x30, 0x32, 0x30, 0x2c, 0x30, 0x32, 0x30, 0x0a, 0x00 };
			}
		}

		/// <summary>
		/// The three device-1 pulse variants (200, 400, 800) differ only at indexes 5 and 9, which
		/// hold the same value within each command. Each TP_Peripheral1Activated property pairs one
		/// variant with a printed label naming the width.
		/// </summary>
		private static byte[] C_SetExternalDriverDevice1PulseWidth_200_DriverInstruction
		{
			get
			{
				return new byte[] { 0x1b, 0x55, 0x31, 0x3b, 0x30, 0x32, 0x30, 0x2c, 0x30, 0x32, 0x30, 0x0a, 0x00 };
			}
		}

		private static byte[] C_SetExternalDriverDevice1PulseWidth_400_DriverInstruction
		{
			get
			{
				return new byte[] { 0x1b, 0x55, 0x31, 0x3b, 0x30, 0x34, 0x30, 0x2c, 0x30, 0x34, 0x30, 0x0a, 0x00 };
			}
		}

		private static byte[] C_SetExternalDriverDevice1PulseWidth_800_DriverInstruction
		{
			get
			{
				return new byte[] { 0x1b, 0x55, 0x31, 0x3b, 0x30, 0x38, 0x30, 0x2c, 0x30, 0x38, 0x30, 0x0a, 0x00 };
			}
		}

		/// <summary>
		/// Closes every composed page. Definitions sent before it belong to that page, and in the
		/// multi-page tests a new C_FormatInitialization follows it to start the next page.
		/// </summary>
		private static byte[] C_IssuePaper
		{
			get
			{
				return new byte[] { 0x1b, 0x49, 0xa, 0x0 };
			}
		}

		/// <summary>
		/// The area is the ASCII letter D followed by the size padded to four digits. For example,
		/// 300 becomes "D0300", and 2000 stays "2000" because Helper_IS only pads and never
		/// truncates.
		/// </summary>
		private static byte[] C_SetPrintArea(int size)
		{
			return CommandHelperFunctions.Flatten(new byte[] { 0x1b }, CommandHelperFunctions.Sb("D" + Helper_IS(size, 4)), new byte[] { 0x0a, 0x00 });
		}

		/// <summary>
		/// Holds only the three-byte prefix shared by C_Select2ColorPrintMode and
		/// C_Cancel2ColorPrintMode, with no selector byte after it.
		/// </summary>
		private static byte[] C_TwoColorPrinting
		{
			get
			{
				return new byte[] { 0x1b, 0x1e, 0x43 };
			}
		}

		/// <summary>
		/// Builds a solid bitmap block. The header is "Q:" followed by X and Y padded to four
		/// digits, the height padded to four and the width padded to three, each ending with a
		/// comma. The raster follows: Height rows, each made of Width bytes of 0xff and a 0x0a row
		/// end.
		/// </summary>
		private static byte[] C_DefineBox(Size boxSize, Point startingPosition)
		{
			List<byte> list = new List<byte>();
			// The width field is padded to only three digits, so a width of 1000 or more simply
			// produces a longer field. Heights and coordinates use four digits.
			list.AddRange(CommandHelperFunctions.Flatten(new byte[] { 0x1b }, CommandHelperFunctions.Sb("Q:" + Helper_IS(startingPosition.X, 4) + "," + Helper_IS(startingPosition.Y, 4) + "," + Helper_IS(boxSize.Height, 4) + "," + Helper_IS(boxSize.Width, 3) + ",")));
			// Height drives the row count and Width the bytes per row. For Size(100, 300), the
			// raster is 300 rows of 101 bytes, which is 30300 bytes before the closing pair.
			for (int i = 0; i < boxSize.Height; i++)
			{
				for (int j = 0; j < boxSize.Width; j++)
				{
					list.Add(0xff);
				}
				// A 0x0a is appended after each row's Width bytes. Rows therefore stay Width + 1
				// bytes long, and changing the fill byte must leave this separator in place.
				list.Add(0x0a);
			}
			// After the last row's separator, the closing pair follows, so the block ends with
			// three bytes: 0x0a, 0x0a, 0x00.
			list.AddRange(new byte[] { 0x0a, 0x00 });
			return list.ToArray();
		}

		/// <summary>
		/// Uses the same "Q:" header and row layout as C_DefineBox. Instead of a solid fill, each
		/// byte in a row has exactly one bit set, and that bit moves down one position every 24
		/// rows.
		/// </summary>
		private static byte[] C_DefineSpaceLines(Size boxSize, Point startingPosition)
		{
			List<byte> list = new List<byte>();
			list.AddRange(CommandHelperFunctions.Flatten(new byte[] { 0x1b }, CommandHelperFunctions.Sb("Q:" + Helper_IS(startingPosition.X, 4) + "," + Helper_IS(startingPosition.Y, 4) + "," + Helper_IS(boxSize.Height, 4) + "," + Helper_IS(boxSize.Width, 3) + ",")));
			for (int i = 0; i < boxSize.Height; i++)
			{
				for (int j = 0; j < boxSize.Width; j++)
				{
					// The row index is taken modulo 192, which gives eight bands of 24 rows. Band
					// k sets the bit 0x80 >> k, so rows 0–23 get 0x80, row 30 gets 0x40 and row
					// 190 gets 0x01. A height above 192 repeats the pattern from 0x80.
					if ((i % 192) < 24)
					{
						list.Add(0x80);
					}
					else if ((i % 192) < 48)
					{
						list.Add(0x40);
					}
					else if ((i % 192) < 72)
					{
						list.Add(0x20);
					}
					else if ((i % 192) < 96)
					{
						list.Add(0x10);
					}
					else if ((i % 192) < 120)
					{
						list.Add(0x08);
					}
					else if ((i % 192) < 144)
					{
						list.Add(0x04);
					}
					else if ((i % 192) < 168)
					{
						list.Add(0x02);
					}
					else if ((i % 192) < 192)
					{
						// This last test is always true once the earlier ones fail, because i %
						// 192 is never negative here. Every column therefore receives exactly one
						// byte.
						list.Add(0x01);
					}
				}
				// Each row ends with a 0x0a, just as in C_DefineBox, so both bitmap builders
				// produce rows of Width + 1 bytes.
				list.Add(0x0a);
			}
			list.AddRange(new byte[] { 0x0a, 0x00 });
			return list.ToArray();
		}

		/// <summary>
		/// A two-color version of C_DefineBox. It inserts a color digit between the Y field and the
		/// height field and otherwise produces the same header and solid 0xff raster.
		/// </summary>
		private static byte[] C_DefineBox(Size boxSize, Point startingPosition, Color color)
		{
			List<byte> list = new List<byte>();
			string str;
			// Color equality in System.Drawing compares more than the ARGB value, so only
			// Color.Black itself gives "0". Every other color gives "1", including red and any
			// FromArgb black.
			if (color == Color.Black)
			{
				str = "0";
			}
			else
			{
				str = "1";
			}

			// The header field order is X, Y, color digit, height and then width. Callers that use
			// the two-argument C_DefineBox get a header without the color field.
			list.AddRange(CommandHelperFunctions.Flatten(new byte[] { 0x1b }, CommandHelperFunctions.Sb("Q:" + Helper_IS(startingPosition.X, 4) + "," + Helper_IS(startingPosition.Y, 4) + "," + str + "," + Helper_IS(boxSize.Height, 4) + "," + Helper_IS(boxSize.Width, 3) + ",")));
			for (int i = 0; i < boxSize.Height; i++)
			{
				for (int j = 0; j < boxSize.Width; j++)
				{
					list.Add(0xff);
				}
				list.Add(0x0a);
			}
			list.AddRange(new byte[] { 0x0a, 0x00 });
			return list.ToArray();
		}

		/// <summary>
		/// Clears image memory before bitmap boxes are defined. TP_BlackBox and the feed tests send
		/// it right after format initialization.
		/// </summary>
		private static byte[] C_ClearImageMemory
		{
			get
			{
				return new byte[] { 0x1b, 0x58, 0x0a, 0x00 };
			}
		}

		/// <summary>
		/// The feed is padded to two digits after "B+". For example, 20 gives "B+20" and 0 gives
		/// "B+00", while a feed of 100 would give three digits.
		/// </summary>
		private static byte[] C_CutterControl_FullCut(int feed)
		{
			return CommandHelperFunctions.Flatten(new byte[] { 0x1b }, CommandHelperFunctions.Sb("B+" + Helper_IS(feed, 2)), new byte[] { 0x0a, 0x00 });
		}

		/// <summary>
		/// Matches the full-cut command except that the body starts with "B*" instead of "B+". The
		/// feed follows with the same two-digit padding.
		/// </summary>
		private static byte[] C_CutterControl_PartialCut(int feed)
		{
			return CommandHelperFunctions.Flatten(new byte[] { 0x1b }, CommandHelperFunctions.Sb("B*" + Helper_IS(feed, 2)), new byte[] { 0x0a, 0x00 });
		}

		/// <summary>
		/// Sent on every page except the last in TP_PrintSpeed and TP_Density. This holds back
		/// cutting until the final page, which switches to C_CutterControl_FullCut(20).
		/// </summary>
		private static byte[] C_CutterControl_NoCut
		{
			get
			{
				return new byte[] { 0x1b, 0x42, 0x40, 0x0a, 0x00 };
			}
		}

		/// <summary>
		/// The four speed commands differ only in the last byte. TP_PrintSpeed sends High, Mid and
		/// Low, one per page, and then sends High once more at the very end.
		/// </summary>
		private static byte[] C_SetPrintSpeedHigh
		{
			get
			{
				return new byte[] { 0x1b, 0x1e, 0x72, 0x30 };
			}
		}

		private static byte[] C_SetPrintSpeedMid
		{
			get
			{
				return new byte[] { 0x1b, 0x1e, 0x72, 0x31 };
			}
		}

		private static byte[] C_SetPrintSpeedLow
		{
			get
			{
				return new byte[] { 0x1b, 0x1e, 0x72, 0x32 };
			}
		}

		private static byte[] C_SetPrintSpeedOption
		{
			get
			{
				return new byte[] { 0x1b, 0x1e, 0x72, 0x33 };
			}
		}

		/// <summary>
		/// Public and parameterless, so the four fixed bytes are sent on their own, without
		/// initialization, print area or issue commands around them.
		/// </summary>
		public static byte[] C_SelfPrinting()
		{
			return CommandHelperFunctions.Flatten(new byte[] { 0x1b, 0x3f, 0x0a, 0x00 });
		}

		/// <summary>
		/// Converts the text with CommandHelperFunctions.Sb and forwards the bytes to the byte[]
		/// overload. Both overloads therefore produce the same framing around the data.
		/// </summary>
		private static byte[] DefineStringData(int stringNumber, string data)
		{
			return DefineStringData(stringNumber, CommandHelperFunctions.Sb(data));
		}

		private static byte[] DefineStringData(int stringNumber, byte[] data)
		{
			// The body is "RC", the string number padded to two digits and a semicolon, followed
			// by the raw data bytes. For example, string 5 becomes "RC05;". An empty data array
			// still produces a complete command with no characters, as TP_BarCodes does.
			return CommandHelperFunctions.Flatten(new byte[] { 0x1b }, CommandHelperFunctions.Sb("RC" + Helper_IS(stringNumber, 2) + ";"), data, new byte[] { 0x0a, 0x00 });
		}

		/// <summary>
		/// Places the string with the given number at X and Y, each padded to four digits. The
		/// remaining fields ",1,1,2,00,01" are fixed for every string. The number must match the
		/// one later passed to DefineStringData.
		/// </summary>
		private static byte[] DefineStringFormat(int lineNumber, Point startingPosition)
		{
			return CommandHelperFunctions.Flatten(new byte[] { 0x1b }, CommandHelperFunctions.Sb("PC" + Helper_IS(lineNumber, 2) + ";" + Helper_IS(startingPosition.X, 4) + "," + Helper_IS(startingPosition.Y, 4) + ",1,1,2,00,01"), new byte[] { 0x0a, 0x00 });
		}

		/// <summary>
		/// The colored version appends ",00" and a color digit to the fixed fields. Only a color
		/// equal to Color.Red gives "1", and every other color, including black, gives "0". This is
		/// the opposite default from C_DefineBox, where only black gives "0".
		/// </summary>
		private static byte[] DefineStringFormat(int lineNumber, Point startingPosition, Color color)
		{
			if (color == Color.Red)
			{
				return CommandHelperFunctions.Flatten(new byte[] { 0x1b }, CommandHelperFunctions.Sb("PC" + Helper_IS(lineNumber, 2) + ";" + Helper_IS(startingPosition.X, 4) + "," + Helper_IS(startingPosition.Y, 4) + ",1,1,2,00,01,00,1"), new byte[] { 0x0a, 0x00 });
			}
			return CommandHelperFunctions.Flatten(new byte[] { 0x1b }, CommandHelperFunctions.Sb("PC" + Helper_IS(lineNumber, 2) + ";" + Helper_IS(startingPosition.X, 4) + "," + Helper_IS(startingPosition.Y, 4) + ",1,1,2,00,01,00,0"), new byte[] { 0x0a, 0x00 });
		}

		/// <summary>
		/// The nine barcode format builders produce the same "PB" header with the number padded to
		/// two digits and X and Y padded to four. They differ only in the digit after ",3,": UPC-E
		/// 9, UPC-A 4, EAN8 5, EAN13 6, Code39 1, ITF 2, Code128 7, Code93 3 and NW-7 8.
		/// </summary>
		private static byte[] DefineBarCodeFormat_UPC_E(int lineNumber, Point startingPosition)
		{
			return CommandHelperFunctions.Flatten(new byte[] { 0x1b }, CommandHelperFunctions.Sb("PB" + Helper_IS(lineNumber, 2) + ";" + Helper_IS(startingPosition.X, 4) + "," + Helper_IS(startingPosition.Y, 4) + ",3,9,0,0090"), new byte[] { 0x0a, 0x00 });
		}

		private static byte[] DefineBarCodeFormat_UPC_A(int lineNumber, Point startingPosition)
		{
			return CommandHelperFunctions.Flatten(new byte[] { 0x1b }, CommandHelperFunctions.Sb("PB" + Helper_IS(lineNumber, 2) + ";" + Helper_IS(startingPosition.X, 4) + "," + Helper_IS(startingPosition.Y, 4) + ",3,4,0,0090"), new byte[] { 0x0a, 0x00 });
		}

		private static byte[] DefineBarCodeFormat_JAV_EAN8(int lineNumber, Point startingPosition)
		{
			return CommandHelperFunctions.Flatten(new byte[] { 0x1b }, CommandHelperFunctions.Sb("PB" + Helper_IS(lineNumber, 2) + ";" + Helper_IS(startingPosition.X, 4) + "," + Helper_IS(startingPosition.Y, 4) + ",3,5,0,0090"), new byte[] { 0x0a, 0x00 });
		}

		private static byte[] DefineBarCodeFormat_JAV_EAN13(int lineNumber, Point startingPosition)
		{
			return CommandHelperFunctions.Flatten(new byte[] { 0x1b }, CommandHelperFunctions.Sb("PB" + Helper_IS(lineNumber, 2) + ";" + Helper_IS(startingPosition.X, 4) + "," + Helper_IS(startingPosition.Y, 4) + ",3,6,0,0090"), new byte[] { 0x0a, 0x00 });
		}

		private static byte[] DefineBarCodeFormat_Code39(int lineNumber, Point startingPosition)
		{
			return CommandHelperFunctions.Flatten(new byte[] { 0x1b }, CommandHelperFunctions.Sb("PB" + Helper_IS(lineNumber, 2) + ";" + Helper_IS(startingPosition.X, 4) + "," + Helper_IS(startingPosition.Y, 4) + ",3,1,0,0090"), new byte[] { 0x0a, 0x00 });
		}

		private static byte[] DefineBarCodeFormat_ITF(int lineNumber, Point startingPosition)
		{
			return CommandHelperFunctions.Flatten(new byte[] { 0x1b }, CommandHelperFunctions.Sb("PB" + Helper_IS(lineNumber, 2) + ";" + Helper_IS(startingPosition.X, 4) + "," + Helper_IS(startingPosition.Y, 4) + ",3,2,0,0090"), new byte[] { 0x0a, 0x00 });
		}

		private static byte[] DefineBarCodeFormat_Code128(int lineNumber, Point startingPosition)
		{
			return CommandHelperFunctions.Flatten(new byte[] { 0x1b }, CommandHelperFunctions.Sb("PB" + Helper_IS(lineNumber, 2) + ";" + Helper_IS(startingPosition.X, 4) + "," + Helper_IS(startingPosition.Y, 4) + ",3,7,0,0090"), new byte[] { 0x0a, 0x00 });
		}

		private static byte[] DefineBarCodeFormat_Code93(int lineNumber, Point startingPosition)
		{
			return CommandHelperFunctions.Flatten(new byte[] { 0x1b }, CommandHelperFunctions.Sb("PB" + Helper_IS(lineNumber, 2) + ";" + Helper_IS(startingPosition.X, 4) + "," + Helper_IS(startingPosition.Y, 4) + ",3,3,0,0090"), new byte[] { 0x0a, 0x00 });
		}

		private static byte[] DefineBarCodeFormat_NW_7(int lineNumber, Point startingPosition)
		{
			return CommandHelperFunctions.Flatten(new byte[] { 0x1b }, CommandHelperFunctions.Sb("PB" + Helper_IS(lineNumber, 2) + ";" + Helper_IS(startingPosition.X, 4) + "," + Helper_IS(startingPosition.Y, 4) + ",3,8,0,0090"), new byte[] { 0x0a, 0x00 });
		}

		/// <summary>
		/// The barcode data is framed the same way as string data, but with "RB". Its number refers
		/// to the barcode format with the same number, which is numbered separately from string
		/// lines.
		/// </summary>
		private static byte[] DefineBarCodeData(int lineNumber, byte[] data)
		{
			return CommandHelperFunctions.Flatten(new byte[] { 0x1b }, CommandHelperFunctions.Sb("RB" + Helper_IS(lineNumber, 2) + ";"), data, new byte[] { 0x0a, 0x00 });
		}

		private static byte[] DefineBarCodeData(int lineNumber, string data)
		{
			// Joins the text before encoding, so the "RB" header, the padded number, the semicolon
			// and the data all go through a single Sb call.
			string s = "RB" + Helper_IS(lineNumber, 2) + ";" + data;
			return CommandHelperFunctions.Flatten(new byte[] { 0x1b }, CommandHelperFunctions.Sb(s), new byte[] { 0x0a, 0x00 });
		}

		/// <summary>
		/// Sends a single page holding one solid box of 300 rows by 100 bytes at the origin. The
		/// print area of 300 matches the box height. Two-color mode is cancelled so the box is
		/// built with the header that has no color field.
		/// </summary>
		public static byte[] TP_BlackBox
		{
			get
			{
				Size boxSize = new Size(100, 300);
				Point startingPosition = new Point(0, 0);
				return CommandHelperFunctions.Flatten(
					C_FormatInitialization,
					C_ClearImageMemory,
					C_Cancel2ColorPrintMode,
					C_CutterControl_FullCut(20),
					C_SetPrintArea(300),
					C_DefineBox(boxSize, startingPosition),
					C_IssuePaper
				);
			}
		}

		/// <summary>
		/// Two-color mode is selected before the boxes, which use the header that carries a color
		/// field. The four 50 by 300 boxes form a checkerboard: black at (0,0), red at (500,0), red
		/// at (0,300) and black at (500,300). The cut command comes after the boxes and just before
		/// the issue command.
		/// </summary>
		public static byte[] TP_TwoColorBox
		{
			get
			{
				return CommandHelperFunctions.Flatten(
					C_FormatInitialization,
					C_Select2ColorPrintMode,
					C_SetPrintArea(1000),
					C_DefineBox(new Size(50, 300), new Point(0, 0), Color.Black),
					C_DefineBox(new Size(50, 300), new Point(500, 0), Color.Red),
					C_DefineBox(new Size(50, 300), new Point(0, 300), Color.Red),
					C_DefineBox(new Size(50, 300), new Point(500, 300), Color.Black),
					C_CutterControl_FullCut(20),
					C_IssuePaper
				);
			}
		}

		public static byte[] TP_ColorPrinting
		{
			get
			{
				return CommandHelperFunctions.Flatten(
					C_FormatInitialization,
					C_Select2ColorPrintMode,
					C_SetPrintArea(500),
					// color red
					DefineStringFormat(0, new Point(0, 0), Color.Red),
					DefineStringData(0, "Red"),
					DefineStringFormat(1, new Point(0, 40), Color.Red),
					DefineStringData(1, Helper_GetCharacterRange('!', '?')),
					DefineStringFormat(2, new Point(0, 80), Color.Red),
					DefineStringData(2, Helper_GetCharacterRange('@', '^')),
					DefineStringFormat(3, new Point(0, 120), Color.Red),
					DefineStringData(3, Helper_GetCharacterRange('_', '~')),
					// color black
					DefineStringFormat(4, new Point(0, 200), Color.Black),
					DefineStringData(4, "Black"),
					DefineStringFormat(5, new Point(0, 240), Color.Black),
					DefineStringData(5, Helper_GetCharacterRange('!', '?')),
					DefineStringFormat(6, new Point(0, 280), Color.Black),
					DefineStringData(6, Helper_GetCharacterRange('@', '^')),
					DefineStringFormat(7, new Point(0, 320), Color.Black),
					DefineStringData(7, Helper_GetCharacterRange('_', '~')),

					C_CutterControl_FullCut(20),
					C_IssuePaper,
					C_Cancel2ColorPrintMode
				);
			}
		}

		/// <summary>
		/// Sends three pages, one each at high, middle and low speed. Every page holds a title and
		/// fifteen character rows spaced 40 apart, from Y 40 to 600, within a 680 area. The first
		/// two pages use C_CutterControl_NoCut and the third uses a full cut. A final
		/// C_SetPrintSpeedHigh follows the last issue command.
		/// </summary>
		public static byte[] TP_PrintSpeed
		{
			get
			{
				return CommandHelperFunctions.Flatten(
					C_FormatInitialization,
					C_Cancel2ColorPrintMode,
					C_SetPrintArea(680),
					C_CutterControl_NoCut,
					C_SetPrintSpeedHigh,
					DefineStringFormat(0, new Point(0, 0)),
					DefineStringData(0, "Print Speed: High Speed"),
					DefineStringFormat(1, new Point(0, 40)),
					DefineStringData(1, Helper_GetCharacterRange('!', '?')),
					DefineStringFormat(2, new Point(0, 80)),
					DefineStringData(2, Helper_GetCharacterRange('@', '^')),
					DefineStringFormat(3, new Point(0, 120)),
					DefineStringData(3, Helper_GetCharacterRange('_', '~')),
					DefineStringFormat(4, new Point(0, 160)),
					DefineStringData(4, Helper_GetCharacterRange('!', '?')),
					DefineStringFormat(5, new Point(0, 200)),
					DefineStringData(5, Helper_GetCharacterRange('@', '^')),
					DefineStringFormat(6, new Point(0, 240)),
					DefineStringData(6, Helper_GetCharacterRange('_', '~')),
					DefineStringFormat(7, new Point(0, 280)),
					DefineStringData(7, Helper_GetCharacterRange('!', '?')),
					DefineStringFormat(8, new Point(0, 320)),
					DefineStringData(8, Helper_GetCharacterRange('@', '^')),
					DefineStringFormat(9, new Point(0, 360)),
					DefineStringData(9, Helper_GetCharacterRange('_', '~')),
					DefineStringFormat(10, new Point(0, 400)),
					DefineStringData(10, Helper_GetCharacterRange('!', '?')),
					DefineStringFormat(11, new Point(0, 440)),
					DefineStringData(11, Helper_GetCharacterRange('@', '^')),
					DefineStringFormat(12, new Point(0, 480)),
					DefineStringData(12, Helper_GetCharacterRange('_', '~')),
					DefineStringFormat(13, new Point(0, 520)),
					DefineStringData(13, Helper_GetCharacterRange('!', '?')),
					DefineStringFormat(14, new Point(0, 560)),
					DefineStringData(14, Helper_GetCharacterRange('@', '^')),
					DefineStringFormat(15, new Point(0, 600)),
					DefineStringData(15, Helper_GetCharacterRange('_', '~')),
					C_IssuePaper,
					// ** Medium Speed **
					C_FormatInitialization,
					C_SetPrintArea(680),
					C_CutterControl_NoCut,
					C_SetPrintSpeedMid,
					DefineStringFormat(0, new Point(0, 0)),
					DefineStringData(0, "Print Speed: Middle Speed"),
					DefineStringFormat(1, new Point(0, 40)),
					DefineStringData(1, Helper_GetCharacterRange('!', '?')),
					DefineStringFormat(2, new Point(0, 80)),
					DefineStringData(2, Helper_GetCharacterRange('@', '^')),
					DefineStringFormat(3, new Point(0, 120)),
					DefineStringData(3, Helper_GetCharacterRange('_', '~')),
					DefineStringFormat(4, new Point(0, 160)),
					DefineStringData(4, Helper_GetCharacterRange('!', '?')),
					DefineStringFormat(5, new Point(0, 200)),
					DefineStringData(5, Helper_GetCharacterRange('@', '^')),
					DefineStringFormat(6, new Point(0, 240)),
					DefineStringData(6, Helper_GetCharacterRange('_', '~')),
					DefineStringFormat(7, new Point(0, 280)),
					DefineStringData(7, Helper_GetCharacterRange('!', '?')),
					DefineStringFormat(8, new Point(0, 320)),
					DefineStringData(8, Helper_GetCharacterRange('@', '^')),
					DefineStringFormat(9, new Point(0, 360)),
					DefineStringData(9, Helper_GetCharacterRange('_', '~')),
					DefineStringFormat(10, new Point(0, 400)),
					DefineStringData(10, Helper_GetCharacterRange('!', '?')),
					DefineStringFormat(11, new Point(0, 440)),
					DefineStringData(11, Helper_GetCharacterRange('@', '^')),
					DefineStringFormat(12, new Point(0, 480)),
					DefineStringData(12, Helper_GetCharacterRange('_', '~')),
					DefineStringFormat(13, new Point(0, 520)),
					DefineStringData(13, Helper_GetCharacterRange('!', '?')),
					DefineStringFormat(14, new Point(0, 560)),
					DefineStringData(14, Helper_GetCharacterRange('@', '^')),
					DefineStringFormat(15, new Point(0, 600)),
					DefineStringData(15, Helper_GetCharacterRange('_', '~')),
					C_IssuePaper,
					// ** Slow Print
					C_CutterControl_FullCut(20),
					C_SetPrintSpeedLow,
					DefineStringFormat(0, new Point(0, 0)),
					DefineStringData(0, "Print Speed: Low Speed"),
					DefineStringFormat(1, new Point(0, 40)),
					DefineStringData(1, Helper_GetCharacterRange('!', '?')),
					DefineStringFormat(2, new Point(0, 80)),
					DefineStringData(2, Helper_GetCharacterRange('@', '^')),
					DefineStringFormat(3, new Point(0, 120)),
					DefineStringData(3, Helper_GetCharacterRange('_', '~')),
					DefineStringFormat(4, new Point(0, 160)),
					DefineStringData(4, Helper_GetCharacterRange('!', '?')),
					DefineStringFormat(5, new Point(0, 200)),
					DefineStringData(5, Helper_GetCharacterRange('@', '^')),
					DefineStringFormat(6, new Point(0, 240)),
					DefineStringData(6, Helper_GetCharacterRange('_', '~')),
					DefineStringFormat(7, new Point(0, 280)),
					DefineStringData(7, Helper_GetCharacterRange('!', '?')),
					DefineStringFormat(8, new Point(0, 320)),
					DefineStringData(8, Helper_GetCharacterRange('@', '^')),
					DefineStringFormat(9, new Point(0, 360)),
					DefineStringData(9, Helper_GetCharacterRange('_', '~')),
					DefineStringFormat(10, new Point(0, 400)),
					DefineStringData(10, Helper_GetCharacterRange('!', '?')),
					DefineStringFormat(11, new Point(0, 440)),
					DefineStringData(11, Helper_GetCharacterRange('@', '^')),
					DefineStringFormat(12, new Point(0, 480)),
					DefineStringData(12, Helper_GetCharacterRange('_', '~')),
					DefineStringFormat(13, new Point(0, 520)),
					DefineStringData(13, Helper_GetCharacterRange('!', '?')),
					DefineStringFormat(14, new Point(0, 560)),
					DefineStringData(14, Helper_GetCharacterRange('@', '^')),
					DefineStringFormat(15, new Point(0, 600)),
					DefineStringData(15, Helper_GetCharacterRange('_', '~')),
					C_IssuePaper,
					C_SetPrintSpeedHigh
				);
			}
		}

		/// <summary>
		/// Prints one label line and then sends a full cut with a feed of 0, which gives "B+00",
		/// before issuing the page.
		/// </summary>
		public static byte[] TP_FullCut
		{
			get
			{
				return CommandHelperFunctions.Flatten(
					C_FormatInitialization,
					C_SetPrintArea(200),
					DefineStringFormat(0, new Point(0, 0)),
					DefineStringData(0, CommandHelperFunctions.Sb("Full Cut Test")),
					C_CutterControl_FullCut(0),
					C_IssuePaper
				);
			}
		}

		/// <summary>
		/// The same as TP_FullCut except for the label and the use of the "B*" partial-cut command.
		/// </summary>
		public static byte[] TP_PartialCut
		{
			get
			{
				return CommandHelperFunctions.Flatten(
					C_FormatInitialization,
					C_SetPrintArea(200),
					DefineStringFormat(0, new Point(0, 0)),
					DefineStringData(0, CommandHelperFunctions.Sb("Partial Cut Test")),
					C_CutterControl_PartialCut(0),
					C_IssuePaper
				);
			}
		}

		/// <summary>
		/// Sends the same partial-cut command and layout as TP_PartialCut. Only the label text is
		/// different.
		/// </summary>
		public static byte[] TP_Cut
		{
			get
			{
				return CommandHelperFunctions.Flatten(
					C_FormatInitialization,
					C_SetPrintArea(200),
					DefineStringFormat(0, new Point(0, 0)),
					DefineStringData(0, CommandHelperFunctions.Sb("Cut Test")),
					C_CutterControl_PartialCut(0),
					C_IssuePaper
				);
			}
		}

		/// <summary>
		/// Sends two 100 by 16 boxes, at Y 0 and Y 1286, inside a 1400 area. The gap between the
		/// bottom of the first box and the top of the second is 1286 − 16 = 1270 rows, so moving
		/// either box changes that distance.
		/// </summary>
		public static byte[] TP_5inchFeed
		{
			get
			{
				return CommandHelperFunctions.Flatten(
					C_FormatInitialization,
					C_ClearImageMemory,
					C_SetPrintArea(1400),
					C_DefineBox(new Size(100, 16), new Point(0, 0)),
					C_DefineBox(new Size(100, 16), new Point(0, 1286)),
					C_CutterControl_FullCut(0),
					C_IssuePaper
				);
			}
		}

		/// <summary>
		/// Has the same layout as TP_5inchFeed, but the second box is at Y 1026 inside a 1200 area,
		/// which leaves a gap of 1026 − 16 = 1010 rows between the boxes. Two-color mode is also
		/// cancelled first.
		/// </summary>
		public static byte[] TP_10cmFeed
		{
			get
			{
				return CommandHelperFunctions.Flatten(
					C_FormatInitialization,
					C_Cancel2ColorPrintMode,
					C_ClearImageMemory,
					C_SetPrintArea(1200),
					C_DefineBox(new Size(100, 16), new Point(0, 0)),
					C_DefineBox(new Size(100, 16), new Point(0, 1026)),
					C_CutterControl_FullCut(0),
					C_IssuePaper
				);
			}
		}

		/// <summary>
		/// Four 100 by 16 boxes at Y 0, 216, 632 and 1448 leave gaps of 200, 400 and 800 rows, so
		/// each gap doubles the one before. The last box ends at row 1464, inside the 1550 area.
		/// </summary>
		public static byte[] TP_ExponentialFeed
		{
			get
			{
				return CommandHelperFunctions.Flatten(
					C_FormatInitialization,
					C_Cancel2ColorPrintMode,
					C_ClearImageMemory,
					C_SetPrintArea(1550),
					C_DefineBox(new Size(100, 16), new Point(0, 0)),
					C_DefineBox(new Size(100, 16), new Point(0, 216)),
					C_DefineBox(new Size(100, 16), new Point(0, 632)),
					C_DefineBox(new Size(100, 16), new Point(0, 1448)),
					C_CutterControl_FullCut(0),
					C_IssuePaper
				);
			}
		}

		/// <summary>
		/// Sends seven pages that step the density from 0_7 up to 1_3, labelled -3 to +3. Each
		/// density command is placed between the page's line-0 format and its title data. Only the
		/// last page uses a full cut, and the trailing C_SetPrintDensity1_0 after the final issue
		/// sends the standard density command once more.
		/// </summary>
		public static byte[] TP_Density
		{
			get
			{
				Point startingPosition = new Point(0, 0);

				return CommandHelperFunctions.Flatten(
					C_FormatInitialization,
					C_Cancel2ColorPrintMode,
					C_SetPrintArea(220),
					C_CutterControl_NoCut,
					DefineStringFormat(0, startingPosition),
					C_SetPrintDensity0_7,
					DefineStringData(0, "Print Density: -3(Lightest)"),
					DefineStringFormat(1, new Point(0, 40)),
					DefineStringData(1, Helper_GetCharacterRange('!', ';')),
					DefineStringFormat(2, new Point(0, 80)),
					DefineStringData(2, Helper_GetCharacterRange('<', 'V')),
					DefineStringFormat(3, new Point(0, 120)),
					DefineStringData(3, Helper_GetCharacterRange('W', 'q')),
					DefineStringFormat(4, new Point(0, 160)),
					DefineStringData(4, Helper_GetCharacterRange('r', '~')),
					C_IssuePaper,
					C_FormatInitialization,
					C_SetPrintArea(220),
					C_CutterControl_NoCut,
					DefineStringFormat(0, startingPosition),
					C_SetPrintDensity0_8,
					DefineStringData(0, "Print Density: -2"),
					DefineStringFormat(1, new Point(0, 40)),
					DefineStringData(1, Helper_GetCharacterRange('!', ';')),
					DefineStringFormat(2, new Point(0, 80)),
					DefineStringData(2, Helper_GetCharacterRange('<', 'V')),
					DefineStringFormat(3, new Point(0, 120)),
					DefineStringData(3, Helper_GetCharacterRange('W', 'q')),
					DefineStringFormat(4, new Point(0, 160)),
					DefineStringData(4, Helper_GetCharacterRange('r', '~')),
					C_IssuePaper,
					C_FormatInitialization,
					C_SetPrintArea(220),
					C_CutterControl_NoCut,
					DefineStringFormat(0, startingPosition),
					C_SetPrintDensity0_9,
					DefineStringData(0, "Print Density: -1"),
					DefineStringFormat(1, new Point(0, 40)),
					DefineStringData(1, Helper_GetCharacterRange('!', ';')),
					DefineStringFormat(2, new Point(0, 80)),
					DefineStringData(2, Helper_GetCharacterRange('<', 'V')),
					DefineStringFormat(3, new Point(0, 120)),
					DefineStringData(3, Helper_GetCharacterRange('W', 'q')),
					DefineStringFormat(4, new Point(0, 160)),
					DefineStringData(4, Helper_GetCharacterRange('r', '~')),
					C_IssuePaper,
					C_FormatInitialization,
					C_SetPrintArea(220),
					C_CutterControl_NoCut,
					DefineStringFormat(0, startingPosition),
					C_SetPrintDensity1_0,
					DefineStringData(0, "Print Density: Standard"),
					DefineStringFormat(1, new Point(0, 40)),
					DefineStringData(1, Helper_GetCharacterRange('!', ';')),
					DefineStringFormat(2, new Point(0, 80)),
					DefineStringData(2, Helper_GetCharacterRange('<', 'V')),
					DefineStringFormat(3, new Point(0, 120)),
					DefineStringData(3, Helper_GetCharacterRange('W', 'q')),
					DefineStringFormat(4, new Point(0, 160)),
					DefineStringData(4, Helper_GetCharacterRange('r', '~')),
					C_IssuePaper,

					C_FormatInitialization,
					C_SetPrintArea(220),
					C_CutterControl_NoCut,
					DefineStringFormat(0, startingPosition),
					C_SetPrintDensity1_1,
					DefineStringData(0, "Print Density: +1"),
					DefineStringFormat(1, new Point(0, 40)),
					DefineStringData(1, Helper_GetCharacterRange('!', ';')),
					DefineStringFormat(2, new Point(0, 80)),
					DefineStringData(2, Helper_GetCharacterRange('<', 'V')),
					DefineStringFormat(3, new Point(0, 120)),
					DefineStringData(3, Helper_GetCharacterRange('W', 'q')),
					DefineStringFormat(4, new Point(0, 160)),
					DefineStringData(4, Helper_GetCharacterRange('r', '~')),
					C_IssuePaper,
					C_FormatInitialization,
					C_SetPrintArea(220),
					C_CutterControl_NoCut,
					DefineStringFormat(0, startingPosition),
					C_SetPrintDensity1_2,
					DefineStringData(0, "Print Density: +2"),
					DefineStringFormat(1, new Point(0, 40)),
					DefineStringData(1, Helper_GetCharacterRange('!', ';')),
					DefineStringFormat(2, new Point(0, 80)),
					DefineStringData(2, Helper_GetCharacterRange('<', 'V')),
					DefineStringFormat(3, new Point(0, 120)),
					DefineStringData(3, Helper_GetCharacterRange('W', 'q')),
					DefineStringFormat(4, new Point(0, 160)),
					DefineStringData(4, Helper_GetCharacterRange('r', '~')),
					C_IssuePaper,
					C_FormatInitialization,
					C_SetPrintArea(220),
					C_CutterControl_FullCut(20),
					DefineStringFormat(0, startingPosition),
					C_SetPrintDensity1_3,
					DefineStringData(0, "Print Density: +3(Darkest)"),
					DefineStringFormat(1, new Point(0, 40)),
					DefineStringData(1, Helper_GetCharacterRange('!', ';')),
					DefineStringFormat(2, new Point(0, 80)),
					DefineStringData(2, Helper_GetCharacterRange('<', 'V')),
					DefineStringFormat(3, new Point(0, 120)),
					DefineStringData(3, Helper_GetCharacterRange('W', 'q')),
					DefineStringFormat(4, new Point(0, 160)),
					DefineStringData(4, Helper_GetCharacterRange('r', '~')),
					C_IssuePaper,
					C_SetPrintDensity1_0
				);
			}
		}

		/// <summary>
		/// Returns the buzzer command directly, with no initialization or issue commands around it.
		/// DP_Buzzer1 returns the same bytes.
		/// </summary>
		public static byte[] TP_Buzzer1
		{
			get
			{
				return C_RingBuzzer1_400ms;
			}
		}

		public static byte[] DP_Buzzer1
		{
			get
			{
				return C_RingBuzzer1_400ms;
			}
		}

		public static byte[] TP_Buzzer2
		{
			get
			{
				return C_RingBuzzer2_400ms;
			}
		}

		/// <summary>
		/// Returns the snout command without wrapping it, so it can be sent outside a page.
		/// </summary>
		public static byte[] TP_SnoutGreen
		{
			get
			{
				return C_SnoutGreen;
			}
		}

		public static byte[] TP_SnoutRed
		{
			get
			{
				return C_SnoutRed;
			}
		}

		/// <summary>
		/// Sends the device-2 instruction after the print area and before the label line. It then
		/// cuts and issues the page, so the printed label records which pulse was requested.
		/// </summary>
		public static byte[] TP_Peripheral2Activated200Milliseconds
		{
			get
			{
				return CommandHelperFunctions.Flatten(
					C_FormatInitialization,
					C_SetPrintArea(200),
					C_ExternalDevice2DriveInstruction,
					DefineStringFormat(0, new Point(0, 0)),
					DefineStringData(0, CommandHelperFunctions.Sb("Cash Drawer 2 200mSec. Width")),
					C_CutterControl_FullCut(0),
					C_IssuePaper
				);
			}
		}

		public static byte[] TP_Peripheral1Activated200Milliseconds
		{
			get
			{
				return CommandHelperFunctions.Flatten(
					C_FormatInitialization,
					C_SetPrintArea(200),
					C_SetExternalDriverDevice1PulseWidth_200_DriverInstruction,
					DefineStringFormat(0, new Point(0, 0)),
					DefineStringData(0, CommandHelperFunctions.Sb("Cash Drawer 1 200mSec. Width")),
					C_CutterControl_FullCut(0),
					C_IssuePaper
				);
			}
		}

		public static byte[] TP_Peripheral1Activated400Milliseconds
		{
			get
			{
				return CommandHelperFunctions.Flatten(
					C_FormatInitialization,
					C_SetPrintArea(200),
					C_SetExternalDriverDevice1PulseWidth_400_DriverInstruction,
					DefineStringFormat(0, new Point(0, 0)),
					DefineStringData(0, CommandHelperFunctions.Sb("Cash Drawer 1 400mSec. Width")),
					C_CutterControl_FullCut(0),
					C_IssuePaper
				);
			}
		}

		public static byte[] TP_Peripheral1Activated800Milliseconds
		{
			get
			{
				return CommandHelperFunctions.Flatten(
					C_FormatInitialization,
					C_SetPrintArea(200),
					C_SetExternalDriverDevice1PulseWidth_800_DriverInstruction,
					DefineStringFormat(0, new Point(0, 0)),
					DefineStringData(0, CommandHelperFunctions.Sb("Cash Drawer 1 800mSec. Width")),
					C_CutterControl_FullCut(0),
					C_IssuePaper
				);
			}
		}

		/// <summary>
		/// Sends no density command, so the page prints at whatever density the printer already
		/// holds. The four rows after the title cover characters 33–126, in runs of 27, 27, 27 and
		/// 13.
		/// </summary>
		public static byte[] TP_CurrentDensity
		{
			get
			{
				return CommandHelperFunctions.Flatten(
					C_FormatInitialization,
					C_Cancel2ColorPrintMode,
					C_SetPrintArea(220),
					C_CutterControl_FullCut(20),
					DefineStringFormat(0, new Point(0, 0)),
					DefineStringData(0, "Current Density"),
					DefineStringFormat(1, new Point(0, 40)),
					DefineStringData(1, Helper_GetCharacterRange('!', ';')),
					DefineStringFormat(2, new Point(0, 80)),
					DefineStringData(2, Helper_GetCharacterRange('<', 'V')),
					DefineStringFormat(3, new Point(0, 120)),
					DefineStringData(3, Helper_GetCharacterRange('W', 'q')),
					DefineStringFormat(4, new Point(0, 160)),
					DefineStringData(4, Helper_GetCharacterRange('r', '~')),
					C_IssuePaper
				);
			}
		}

		/// <summary>
		/// Has the same sixteen-line layout as one page of TP_PrintSpeed, but sends no speed
		/// command and uses a full cut. Its title still reads "High Speed" whatever speed the
		/// printer is using.
		/// </summary>
		public static byte[] TP_CurrentPrintSpeed
		{
			get
			{
				return CommandHelperFunctions.Flatten(
					C_FormatInitialization,
					C_Cancel2ColorPrintMode,
					C_SetPrintArea(680),
					C_CutterControl_FullCut(20),
					DefineStringFormat(0, new Point(0, 0)),
					DefineStringData(0, "Print Speed: High Speed"),
					DefineStringFormat(1, new Point(0, 40)),
					DefineStringData(1, Helper_GetCharacterRange('!', '?')),
					DefineStringFormat(2, new Point(0, 80)),
					DefineStringData(2, Helper_GetCharacterRange('@', '^')),
					DefineStringFormat(3, new Point(0, 120)),
					DefineStringData(3, Helper_GetCharacterRange('_', '~')),
					DefineStringFormat(4, new Point(0, 160)),
					DefineStringData(4, Helper_GetCharacterRange('!', '?')),
					DefineStringFormat(5, new Point(0, 200)),
					DefineStringData(5, Helper_GetCharacterRange('@', '^')),
					DefineStringFormat(6, new Point(0, 240)),
					DefineStringData(6, Helper_GetCharacterRange('_', '~')),
					DefineStringFormat(7, new Point(0, 280)),
					DefineStringData(7, Helper_GetCharacterRange('!', '?')),
					DefineStringFormat(8, new Point(0, 320)),
					DefineStringData(8, Helper_GetCharacterRange('@', '^')),
					DefineStringFormat(9, new Point(0, 360)),
					DefineStringData(9, Helper_GetCharacterRange('_', '~')),
					DefineStringFormat(10, new Point(0, 400)),
					DefineStringData(10, Helper_GetCharacterRange('!', '?')),
					DefineStringFormat(11, new Point(0, 440)),
					DefineStringData(11, Helper_GetCharacterRange('@', '^')),
					DefineStringFormat(12, new Point(0, 480)),
					DefineStringData(12, Helper_GetCharacterRange('_', '~')),
					DefineStringFormat(13, new Point(0, 520)),
					DefineStringData(13, Helper_GetCharacterRange('!', '?')),
					DefineStringFormat(14, new Point(0, 560)),
					DefineStringData(14, Helper_GetCharacterRange('@', '^')),
					DefineStringFormat(15, new Point(0, 600)),
					DefineStringData(15, Helper_GetCharacterRange('_', '~')),
					C_IssuePaper
				);
			}
		}

		public static byte[] TP_FullCharacterSet
		{
			get
			{
				return CommandHelperFunctions.Flatten(
					C_FormatInitialization,
					C_Cancel2ColorPrintMode,
					C_SetPrintArea(640),
					C_CutterControl_FullCut(20),
					DefineStringFormat(0, new Point(125, 0)),
					DefineStringFormat(1, new Point(125, 40)),
					DefineStringFormat(2, new Point(0, 80)),
					DefineStringFormat(3, new Point(0, 120)),
					DefineStringFormat(4, new Point(0, 160)),
					DefineStringFormat(5, new Point(0, 200)),
					DefineStringFormat(6, new Point(0, 240)),
					DefineStringFormat(7, new Point(0, 280)),
					DefineStringFormat(8, new Point(0, 320)),
					DefineStringFormat(9, new Point(0, 360)),
					DefineStringFormat(10, new Point(0, 400)),
					DefineStringFormat(11, new Point(0, 440)),
					DefineStringFormat(12, new Point(0, 480)),
					DefineStringFormat(13, new Point(0, 520)),
					DefineStringFormat(14, new Point(0, 560)),
					DefineStringFormat(15, new Point(0, 600)),
					DefineStringData(0, CommandHelperFunctions.Sb("")),
					DefineStringData(1, CommandHelperFunctions.Sb("-------------------------------")),
					DefineStringData(2, CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("0x" + NUMBER32.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(32, 47, 32))),
					DefineStringData(3, CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("0x" + NUMBER48.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(48, 63, 32))),
					DefineStringData(4, CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("0x" + NUMBER64.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(64, 79, 32))),
					DefineStringData(5, CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("0x" + NUMBER80.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(80, 95, 32))),
					DefineStringData(6, CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("0x" + NUMBER96.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(96, 111, 32))),
					DefineStringData(7, CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("0x" + NUMBER112.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(112, 127, 32))),
					DefineStringData(8, CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("0x" + NUMBER128.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(128, 143, 32))),
					DefineStringData(9, CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("0x" + NUMBER144.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(144, 159, 32))),
					DefineStringData(10, CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("0x" + NUMBER160.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(160, 175, 32))),
					DefineStringData(11, CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("0x" + NUMBER176.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(176, 191, 32))),
					DefineStringData(12, CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("0x" + NUMBER192.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(192, 207, 32))),
					DefineStringData(13, CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("0x" + NUMBER208.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(208, 223, 32))),
					DefineStringData(14, CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("0x" + NUMBER224.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(224, 239, 32))),
					DefineStringData(15, CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("0x" + NUMBER240.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(240, 255, 32))),
					C_IssuePaper
				);
			}
		}

		/// <summary>
		/// Sends one page with a 100 by 60 box at the origin, inside an area of 66 rows. The
		/// standard density command is sent just before the box.
		/// </summary>
		public static byte[] TP_BlackMark
		{
			get
			{
				Point startingPosition = new Point(0, 0);
				// In Size(100, 60), 100 is the width, the bytes per row, and 60 is the height, the
				// row count in C_DefineBox.
				Size boxSize = new Size(100, 60);// box is 100 x 60 , going to right
				return CommandHelperFunctions.Flatten(
					C_FormatInitialization,
					C_SetPrintArea(66),
					C_CutterControl_FullCut(20),
					C_SetPrintDensity1_0,
					C_DefineBox(boxSize, startingPosition),
					C_IssuePaper
				);
			}
		}

		/// <summary>
		/// A height of 192 produces exactly one pass through the eight 24-row bands of
		/// C_DefineSpaceLines, with each row 104 bytes wide, inside a 250 area.
		/// </summary>
		public static byte[] TP_StaggeredLines
		{
			get
			{
				Point startingPosition = new Point(0, 0);
				Size boxSize = new Size(104, 192);
				return CommandHelperFunctions.Flatten(
					C_FormatInitialization,
					C_SetPrintArea(250),
					C_CutterControl_FullCut(20),
					C_DefineSpaceLines(boxSize, startingPosition),
					C_IssuePaper
				);
			}
		}

		/// <summary>
		/// Identical to TP_StaggeredLines except that rows are 80 bytes wide instead of 104.
		/// </summary>
		public static byte[] TUP500StarPageMode_StaggeredLines
		{
			get
			{
				Point startingPosition = new Point(0, 0);
				Size boxSize = new Size(80, 192);
				return CommandHelperFunctions.Flatten(
					C_FormatInitialization,
					C_SetPrintArea(250),
					C_CutterControl_FullCut(20),
					C_DefineSpaceLines(boxSize, startingPosition),
					C_IssuePaper
				);
			}
		}

		/// <summary>
		/// Nine sections are spaced 200 rows apart, from Y 0 to 1600, inside a 2000 area. Each
		/// section has a label string, a barcode format and its data at Y + 40, and an empty string
		/// at Y + 150. String numbers run from 1 to 18, while barcode numbers run separately from 1
		/// to 9.
		/// </summary>
		public static byte[] TP_BarCodes
		{
			get
			{
				return CommandHelperFunctions.Flatten(
					C_FormatInitialization,
					C_SetPrintArea(2000),
					C_CutterControl_FullCut(20),
					// UPC-E
					DefineStringFormat(1, new Point(0, 0)),
					DefineStringData(1, "UPC-E (123455)"),
					DefineBarCodeFormat_UPC_E(1, new Point(0, 40)),
					DefineBarCodeData(1, "01234500005"),
					DefineStringFormat(2, new Point(70, 150)),
					DefineStringData(2, ""),
					// UPC-A
					DefineStringFormat(3, new Point(0, 200)),
					DefineStringData(3, "UPC-A (12345678901)"),
					DefineBarCodeFormat_UPC_A(2, new Point(0, 240)),
					DefineBarCodeData(2, "12345678901"),
					DefineStringFormat(4, new Point(130, 350)),
					DefineStringData(4, ""),
					// JAN/EAN8
					DefineStringFormat(5, new Point(0, 400)),
					DefineStringData(5, "JAN/EAN8 (12345670)"),
					DefineBarCodeFormat_JAV_EAN8(3, new Point(0, 440)),
					DefineBarCodeData(3, "12345670"),
					DefineStringFormat(6, new Point(100, 550)),
					DefineStringData(6, ""),
					// JAN/EAN13
					DefineStringFormat(7, new Point(0, 600)),
					DefineStringData(7, "JAN/EAN13 (1234567890128)"),
					DefineBarCodeFormat_JAV_EAN13(4, new Point(0, 640)),
					DefineBarCodeData(4, "1234567890128"),
					DefineStringFormat(8, new Point(110, 750)),
					DefineStringData(8, ""),
					// Code39
					DefineStringFormat(9, new Point(0, 800)),
					DefineStringData(9, "Code39 (ABC123)"),
					DefineBarCodeFormat_Code39(5, new Point(0, 840)),
					DefineBarCodeData(5, "ABC123"),
					DefineStringFormat(10, new Point(200, 950)),
					DefineStringData(10, ""),
					// ITF
					DefineStringFormat(11, new Point(0, 1000)),
					DefineStringData(11, "ITF (123456)"),
					DefineBarCodeFormat_ITF(6, new Point(0, 1040)),
					DefineBarCodeData(6, "123456"),
					DefineStringFormat(12, new Point(200, 1150)),
					DefineStringData(12, ""),
					// Code128
					DefineStringFormat(13, new Point(0, 1200)),
					DefineStringData(13, "Code128 (ABCD123456)"),
					DefineBarCodeFormat_Code128(7, new Point(0, 1240)),
					DefineBarCodeData(7, "ABCD123456"),
					DefineStringFormat(14, new Point(160, 1350)),
					DefineStringData(14, ""),
					// Code93
					DefineStringFormat(15, new Point(0, 1400)),
					DefineStringData(15, "Code93 (ABCD123456)"),
					DefineBarCodeFormat_Code93(8, new Point(0, 1440)),
					DefineBarCodeData(8, "ABCD123456"),
					DefineStringFormat(16, new Point(250, 1550)),
					DefineStringData(16, ""),
					// NW7
					DefineStringFormat(17, new Point(0, 1600)),
					DefineStringData(17, "NW-7 (A1234$/+B)"),
					DefineBarCodeFormat_NW_7(9, new Point(0, 1640)),
					DefineBarCodeData(9, "A1234$/+B"),
					DefineStringFormat(18, new Point(200, 1750)),
					DefineStringData(18, ""),
					C_IssuePaper
				);
			}
		}

		public static byte[] DP_BarCodes
		{
			get
			{
				return CommandHelperFunctions.Flatten(
					C_FormatInitialization,
					C_SetPrintArea(2000),
					C_CutterControl_FullCut(20),
					// ITF
					DefineStringFormat(1, new Point(0, 0)),
					DefineStringData(1, "ITF (123456)"),
					DefineBarCodeFormat_ITF(1, new Point(0, 40)),
					DefineBarCodeData(1, "123456"),
					DefineStringFormat(2, new Point(70, 150)),
					DefineStringData(2, ""),
					C_IssuePaper
				);
			}
		}

		// ascii number ranges only
		private static string Helper_GetCharacterRange(char start, char end)
		{
			// Builds the text by appending one character at a time. The count is end − start + 1,
			// so '!' to '?' gives 31 characters. If end is before start, the loop never runs and
			// the result is empty.
			string ret = string.Empty;
			// The counter is a byte, so the range size must stay within what a byte can count.
			for (byte i = 0; i <= end - start; i++)
			{
				// Characters are produced as start + i, which keeps the range in code order with
				// both ends included.
				ret += (char)(i + start);
			}
			return ret;
		}

		// insignificant digits changed to zeros
		private static string Helper_IS(int number, int size)
		{
			// Left-pads the decimal text with zeros until it reaches the requested size. For
			// example, Helper_IS(7, 2) gives "07" and Helper_IS(20, 4) gives "0020". Longer
			// numbers are never cut, so 12345 with size 4 stays "12345". The zeros are added in
			// front of the whole string, including any minus sign.
			string is_number = number.ToString();
			for (; is_number.Length < size; )
			{
				is_number = "0" + is_number;
			}
			return is_number;
		}
	}
}
