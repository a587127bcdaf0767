/*
 * Builds the raw command byte streams for printer troubleshooting prints: cuts, feeds, barcodes,
 * character sets, density, speed, color, peripherals, buzzers and print-head checks. Private
 * static properties hold single command sequences, and the literal ones build a new array on each
 * read. The public TP_, DP_, SP500_ and SP700_ members put those sequences together in print
 * order, either in a List<byte> or through Flatten and the other helpers imported from
 * CommandHelperFunctions. Most tests start with C_CommandInitialization and end with a cut, and
 * the density and speed tests add a reset after the cut. The only outside state read is the
 * Definitions flags, which are checked each time a getter runs, so the flag value at build time
 * decides the bytes.
 */
using System.Collections.Generic;
using System.Drawing;
using static MivaDex.Helpers.CommandHelperFunctions;

namespace MivaDex.PrinterUtility.TroubleshootingFn
{
    public sealed class EPOSCommandBuilder
    {
        /// <summary>
        /// The private constructor blocks instances, because every member is static and the class
        /// is only used through its properties and methods.
        /// </summary>
        private EPOSCommandBuilder() { }

        /// <summary>
        /// Most public streams open with these two bytes. Each read returns a new array, so a
        /// caller that changes the result does not affect later reads.
        /// </summary>
        static byte[] C_CommandInitialization { get { return new byte[] { 0x1B, 0x40 }; } }

        // The density printed is less than or equal to the density specified the last time
        static byte[] C_SetDensity0_7 { get { return new byte[] { 0x1D, 0x28, 0x4B, 0x02, 0x00, 0x31, 0xFA }; } }
        /// <summary>
        /// All seven density properties share the same six-byte prefix and differ only in the last
        /// byte. TP_Density sends them in the order they are declared, from C_SetDensity0_7 to
        /// C_SetDensity1_3.
        /// </summary>
        static byte[] C_SetDensity0_8 { get { return new byte[] { 0x1D, 0x28, 0x4B, 0x02, 0x00, 0x31, 0xFC }; } }
        static byte[] C_SetDensity0_9 { get { return new byte[] { 0x1D, 0x28, 0x4B, 0x02, 0x00, 0x31, 0xFE }; } }
        // The standard printing density
        static byte[] C_SetDensity1_0 { get { return new byte[] { 0x1D, 0x28, 0x4B, 0x02, 0x00, 0x31, (byte)0 }; } }
        // The density printed is greater than or equal to the density specified the last time
        static byte[] C_SetDensity1_1 { get { return new byte[] { 0x1D, 0x28, 0x4B, 0x02, 0x00, 0x31, 0x02 }; } }
        static byte[] C_SetDensity1_2 { get { return new byte[] { 0x1D, 0x28, 0x4B, 0x02, 0x00, 0x31, 0x04 }; } }
        static byte[] C_SetDensity1_3 { get { return new byte[] { 0x1D, 0x28, 0x4B, 0x02, 0x00, 0x31, 0x06 }; } }

        // Two Color Printing Mode
        static byte[] C_Select2ColorPrintMode { get { return new byte[] { 0x1B, 0x1E, 0x43, 0x31 }; } }
        /// <summary>
        /// Sent near the start of the density, speed and black-box tests, and after the cut at the
        /// end of the two-color tests, so those tests leave two-color mode closed.
        /// </summary>
        static byte[] C_CancelColorPrintMode { get { return new byte[] { 0x1B, 0x1E, 0x43, 0x30 }; } }
        /// <summary>
        /// The seven-byte color commands are used by TP_TwoColorBox and TP_PrintMode. The
        /// three-byte _For_DotPrinter pair is used only by SP500_TwoColorBox and SP700_TwoColorBox.
        /// </summary>
        static byte[] C_SetPrintColor_Red { get { return new byte[] { 0x1D, 0x28, 0x4E, 0x02, 0x00, 0x30, 0x32 }; } }
        static byte[] C_SetPrintColor_Red_For_DotPrinter { get { return new byte[] { 0x1B, 0x72, 0x01 }; } }
        static byte[] C_SetPrintColor_Black { get { return new byte[] { 0x1D, 0x28, 0x4E, 0x02, 0x00, 0x30, 0x31 }; } }
        static byte[] C_SetPrintColor_Black_For_DotPrinter { get { return new byte[] { 0x1B, 0x72, 0x00 }; } }

        /// <summary>
        /// C_FullCut is used only by TP_CRCode. Every other cutting test ends with
        /// C_FullCutWithFeed or C_PartialCutWithFeed.
        /// </summary>
        static byte[] C_FullCut { get { return new byte[] { 0x1D, 0x56, 0x30, 0x30 }; } }
        static byte[] C_FullCutWithFeed { get { return new byte[] { 0x1D, 0x56, 0x41, 0x30 }; } }
        /// <summary>
        /// Both the partial-cut tests and the plain "Cut Test" streams end with this command.
        /// </summary>
        static byte[] C_PartialCutWithFeed { get { return new byte[] { 0x1D, 0x56, 0x42, 0x30 }; } }
        static byte[] C_Feed10Lines { get { return new byte[] { 0x1B, 0x64, 0x0A }; } }

        /// <summary>
        /// The C_Peripheral sequences share a three-byte prefix and differ in their last two bytes.
        /// Only some of them have a DP_ counterpart: there is no DP_ form for the 800 ms or
        /// peripheral-2 400 ms sequences.
        /// </summary>
        static byte[] C_Peripheral1Activated100Milliseconds { get { return new byte[] { 0x10, 0x14, 0x01, 0x00, 0x01 }; } } 
		static byte[] C_Peripheral1Activated200Milliseconds { get { return new byte[] { 0x10, 0x14, 0x01, 0x00, 0x02 }; } }
		/// <summary>
		/// This DP_ sequence begins and ends with the same two bytes as C_CommandInitialization.
		/// DP_C_Peripheral1Activated400Milliseconds and DP_C_Peripheral2Activated200Milliseconds do
		/// not have this wrapper.
		/// </summary>
		static byte[] DP_C_Peripheral1Activated200Milliseconds { get { return new byte[] { 0x1B, 0x40, 0x1B, 0x70, 0x00, 0x64, 0x02, 0x1B, 0x40 }; } }
		static byte[] C_Peripheral1Activated400Milliseconds { get { return new byte[] { 0x10, 0x14, 0x01, 0x00, 0x04 }; } }
		static byte[] DP_C_Peripheral1Activated400Milliseconds { get { return new byte[] { 0x1B, 0x70, 0x00, 0xC8, 0x02 }; } }
		static byte[] C_Peripheral1Activated800Milliseconds { get { return new byte[] { 0x10, 0x14, 0x01, 0x00, 0x08 }; } }
		static byte[] C_Peripheral2Activated200Milliseconds { get { return new byte[] { 0x10, 0x14, 0x01, 0x01, 0x02 }; } }
        static byte[] DP_C_Peripheral2Activated200Milliseconds { get { return new byte[] { 0x1B, 0x70, 0x01, 0x64, 0x02 }; } }
        static byte[] C_Peripheral2Activated400Milliseconds { get { return new byte[] { 0x10, 0x14, 0x01, 0x01, 0x04 }; } }

		/// <summary>
		/// Each buzzer has a six-byte TP_ form and a fourteen-byte DP_ form. The DP_ form is made
		/// of two seven-byte commands that share a prefix.
		/// </summary>
		static byte[] C_ActivateBuzzer1_400Milliseconds { get { return new byte[] { 0x1B, 0x1D, 0x07, 0x31, 0x14, 0x14 }; } }
		static byte[] DP_C_ActivateBuzzer1_400Milliseconds { get { return new byte[] { 0x1B, 0x1D, 0x19, 0x11, 0x31, 0x14, 0x00, 0x1B, 0x1D, 0x19, 0x12, 0x31, 0x01, 0x00 }; } }
		static byte[] C_ActivateBuzzer2_400Milliseconds { get { return new byte[] { 0x1B, 0x1D, 0x07, 0x32, 0x14, 0x14 }; } }
        static byte[] DP_C_ActivateBuzzer2_400Milliseconds { get { return new byte[] { 0x1B, 0x1D, 0x19, 0x11, 0x32, 0x14, 0x00, 0x1B, 0x1D, 0x19, 0x12, 0x32, 0x01, 0x00 }; } }

		/// <summary>
		/// The green and red sequences differ only in their fifth byte. Neither stream is wrapped
		/// with C_CommandInitialization.
		/// </summary>
		static byte[] C_ActivateSnoutGreen { get { return new byte[] { 0x1B, 0x1D, 0x1A, 0x13, 0x01, 0x06, 0x06 }; } }
		static byte[] C_ActivateSnoutRed { get { return new byte[] { 0x1B, 0x1D, 0x1A, 0x13, 0x02, 0x06, 0x06 }; } }

		/// <summary>
		/// Each read checks Definitions.NewPrintSpeed_Exists. When it is true the property returns
		/// a seven-byte command, and otherwise a three-byte one. A stream such as TP_PrintSpeed
		/// reads these properties four times, so the flag must stay fixed while the stream is
		/// built.
		/// </summary>
		static byte[] C_PrintingSpeedLow { get { return (Definitions.NewPrintSpeed_Exists == true) ? new byte[] { 0x1d, 0x28, 0x4b, 0x02, 0x00, 0x32, 0x03 } : new byte[] { 0x1d, 0x45, 0x32 }; } }
        static byte[] C_PrintingSpeedMid { get { return (Definitions.NewPrintSpeed_Exists == true) ? new byte[] { 0x1d, 0x28, 0x4b, 0x02, 0x00, 0x32, 0x06 } : new byte[] { 0x1d, 0x45, 0x10 }; } }
        static byte[] C_PrintingSpeedHigh { get { return (Definitions.NewPrintSpeed_Exists == true) ? new byte[] { 0x1d, 0x28, 0x4b, 0x02, 0x00, 0x32, 0x09 } : new byte[] { 0x1d, 0x45, 0x00 }; } }

		/// <summary>
		/// This is the only public C_ member. It passes a single literal array through Flatten, so
		/// its result is whatever Flatten returns for one part.
		/// </summary>
		public static byte[] C_SelfPrinting { get { return Flatten(new byte[][] { new byte[] { 0x1B, 0x18, 0x0A, 0x00 } }); } }

        /// <summary>
        /// Both trailing bytes are the decimal value 203. The feed and cut tests send this before
        /// C_SetLineFeedAmountToOnePixel or before raster data.
        /// </summary>
        static byte[] C_SetCalculatedPitch203x203 { get { return new byte[] { 0x1D, 0x50, 203, 203 }; } }
        static byte[] C_SetLineFeedAmountToOnePixel { get { return new byte[] { 0x1B, 0x33, 0x08 }; } }
        /// <summary>
        /// Each raster-line property is a header from Helper_PrintRasterBitImage with width byte
        /// 0x80 (128), followed by 128 bytes of 255 per row. For example, C_PrintRaster48PixLine
        /// gives 48 rows and 128 × 48 = 6144 data bytes.
        /// </summary>
        static byte[] C_PrintRaster1PixLine { get { return Flatten(new byte[][] { Helper_PrintRasterBitImage(0x80, 0x00, 1, 0), CreateRepeatByteArray((byte)255, 0x80) }); } }
        static byte[] C_PrintRaster8PixLine { get { return Flatten(new byte[][] { Helper_PrintRasterBitImage(0x80, 0x00, 8, 0), CreateRepeatByteArray((byte)255, 0x80 * 8) }); } }
        static byte[] C_PrintRaster48PixLine { get { return Flatten(new byte[][] { Helper_PrintRasterBitImage(0x80, 0x00, 48, 0), CreateRepeatByteArray((byte)255, 0x80 * 48) }); } }
        /// <summary>
        /// A row count above 255 has to be split into low and high bytes. Here 720 % 256 = 208 and
        /// 720 / 256 = 2, and 208 + 2 × 256 = 720. The data that follows is 128 × 720 = 92160
        /// bytes.
        /// </summary>
        static byte[] C_PrintRaster720PixLine { get { return Flatten(new byte[][] { Helper_PrintRasterBitImage(0x80, 0x00, 720 % 256, 720 / 256), CreateRepeatByteArray((byte)255, 0x80 * 720) }); } }
        /// <summary>
        /// A count of 240 fits in the low byte, so the high byte is 0 and the data is 128 × 240 =
        /// 30720 bytes. TP_BlackBox prints this band.
        /// </summary>
        static byte[] C_PrintRaster240PixLine { get { return Flatten(new byte[][] { Helper_PrintRasterBitImage(0x80, 0x00, 240, 0), CreateRepeatByteArray((byte)255, 0x80 * 240) }); } }

        // Receipt
        static byte[] C_LineFeed1 { get { return new byte[] { 0x1B, 0x64, 0x01 }; } }
        static byte[] C_CenterPositionAlignment { get { return new byte[] { 0x1b, 0x61, 0x01 }; } }
        /// <summary>
        /// C_HRIPosition_Below and C_HRIFont_A are sent once, at the start of both barcode tests,
        /// together with BarCodeHeight(70).
        /// </summary>
        static byte[] C_HRIPosition_Below { get { return new byte[] { 0x1d, 0x48, 0x02 }; } }
        static byte[] C_HRIFont_A { get { return new byte[] { 0x1d, 0x66, 0x00 }; } }
        /// <summary>
        /// The height is a single byte, so it is limited to 0 to 255. Both barcode tests pass 70.
        /// </summary>
        static byte[] BarCodeHeight(byte height) { return new byte[] { 0x1d, 0x68, height }; }
        /// <summary>
        /// The seven symbologies from UPC-A to CODABAR share one layout: a three-byte header whose
        /// last byte picks the type, then the data, then new byte[1], which is a single zero byte
        /// after the data.
        /// </summary>
        static byte[] C_BarCode_UPC_A(byte[] charactersToPrint) { return Flatten(new byte[][] { new byte[] { 0x1d, 0x6b, 0x00 }, charactersToPrint, new byte[1] }); }
        static byte[] C_BarCode_UPC_E(byte[] charactersToPrint) { return Flatten(new byte[][] { new byte[] { 0x1d, 0x6b, 0x01 }, charactersToPrint, new byte[1] }); }
        static byte[] C_BarCode_JAN13_EAN13(byte[] charactersToPrint) { return Flatten(new byte[][] { new byte[] { 0x1d, 0x6b, 0x02 }, charactersToPrint, new byte[1] }); }
        static byte[] C_BarCode_JAN8_EAN8(byte[] charactersToPrint) { return Flatten(new byte[][] { new byte[] { 0x1d, 0x6b, 0x03 }, charactersToPrint, new byte[1] }); }
        static byte[] C_BarCode_CODE39(byte[] charactersToPrint) { return Flatten(new byte[][] { new byte[] { 0x1d, 0x6b, 0x04 }, charactersToPrint, new byte[1] }); }
        static byte[] C_BarCode_ITF(byte[] charactersToPrint) { return Flatten(new byte[][] { new byte[] { 0x1d, 0x6b, 0x05 }, charactersToPrint, new byte[1] }); }
        static byte[] C_BarCode_CODABAR(byte[] charactersToPrint) { return Flatten(new byte[][] { new byte[] { 0x1d, 0x6b, 0x06 }, charactersToPrint, new byte[1] }); }
        /// <summary>
        /// CODE93 and CODE128 use a different layout. A size byte follows the type byte, the data
        /// comes next, and no zero byte is added at the end. TP_BarCodes passes the data's
        /// character count as the size.
        /// </summary>
        static byte[] C_BarCode_CODE93(byte[] charactersToPrint, byte size) { return Flatten(new byte[][] { new byte[] { 0x1d, 0x6b, 0x48, size }, charactersToPrint }); }
        static byte[] C_BarCode_CODE128(byte[] charactersToPrint, byte size) { return Flatten(new byte[][] { new byte[] { 0x1d, 0x6b, 0x49, size }, charactersToPrint }); }
        /// <summary>
        /// Builds the full barcode sheet. Each symbology gets a text label ending in "\n", then the
        /// barcode, then C_LineFeed1, and the stream ends with a single cut after the last one.
        /// </summary>
        public static byte[] TP_BarCodes
        {
            get
            {
                List<byte> instructionByteArray = new List<byte>(C_CommandInitialization);

                // These settings are sent once before any barcode, so every barcode in the stream
                // uses them. Each barcode is not given its own setup.
                instructionByteArray.AddRange(Flatten(new byte[][] { C_HRIPosition_Below, C_HRIFont_A, BarCodeHeight(70) }));

                instructionByteArray.AddRange(Sb("UPC-E\n"));
                instructionByteArray.AddRange(C_BarCode_UPC_E(Sb("01234500005")));
                instructionByteArray.AddRange(C_LineFeed1);

                instructionByteArray.AddRange(Sb("UPC-A\n"));
                instructionByteArray.AddRange(C_BarCode_UPC_A(Sb("12345678901")));
                instructionByteArray.AddRange(C_LineFeed1);

                instructionByteArray.AddRange(Sb("JAN/EAN8\n"));
                instructionByteArray.AddRange(C_BarCode_JAN8_EAN8(Sb("12345670")));
                instructionByteArray.AddRange(C_LineFeed1);

                instructionByteArray.AddRange(Sb("JAN/EAN13\n"));
                instructionByteArray.AddRange(C_BarCode_JAN13_EAN13(Sb("1234567890128")));
                instructionByteArray.AddRange(C_LineFeed1);

                instructionByteArray.AddRange(Sb("Code39\n"));
                instructionByteArray.AddRange(C_BarCode_CODE39(Sb("ABC123")));
                instructionByteArray.AddRange(C_LineFeed1);

                instructionByteArray.AddRange(Sb("ITF\n"));
                instructionByteArray.AddRange(C_BarCode_ITF(Sb("123456")));
                instructionByteArray.AddRange(C_LineFeed1);

                instructionByteArray.AddRange(Sb("Code128\n"));
                // The size 0x0C (12) equals the length of "{AABCD123456", and the leading "{A" is
                // part of that count. If the data changes, this byte has to change with it.
                instructionByteArray.AddRange(C_BarCode_CODE128(Sb("{AABCD123456"), 0x0C));
                instructionByteArray.AddRange(C_LineFeed1);

                instructionByteArray.AddRange(Sb("Code93\n"));
                // The size 0x0A (10) matches the ten characters in "ABCD123456".
                instructionByteArray.AddRange(C_BarCode_CODE93(Sb("ABCD123456"), 0x0A));
                instructionByteArray.AddRange(C_LineFeed1);

                instructionByteArray.AddRange(Sb("CodaBar\n"));
                instructionByteArray.AddRange(C_BarCode_CODABAR(Sb("A1234$/+B")));
                instructionByteArray.AddRange(C_LineFeed1);

                instructionByteArray.AddRange(C_FullCutWithFeed);

                return instructionByteArray.ToArray();
            }
        }
        /// <summary>
        /// Uses the same setup bytes as TP_BarCodes but prints only the ITF barcode before the cut.
        /// </summary>
        public static byte[] DP_BarCodes
        {
            get
            {
                List<byte> instructionByteArray = new List<byte>(C_CommandInitialization);

                instructionByteArray.AddRange(Flatten(new byte[][] { C_HRIPosition_Below, C_HRIFont_A, BarCodeHeight(70) }));

                instructionByteArray.AddRange(Sb("ITF\n"));
                instructionByteArray.AddRange(C_BarCode_ITF(Sb("123456")));
                instructionByteArray.AddRange(C_LineFeed1);

                instructionByteArray.AddRange(C_FullCutWithFeed);

                return instructionByteArray.ToArray();
            }
        }
        /// <summary>
        /// Sends the 203/203 pitch and the one-pixel line-feed setting before the label. Ten copies
        /// of C_LineFeed1 then come before the full cut. The DP_ variant leaves out those two setup
        /// commands.
        /// </summary>
        public static byte[] TP_FullCutWithFeed
        {
            get
            {
                return Flatten(new byte[][] {
                        C_CommandInitialization,
                        C_SetCalculatedPitch203x203,
                        C_SetLineFeedAmountToOnePixel,
                        Sb("Full Cut Test"),
                        RepeatByteCommand(C_LineFeed1, 10),
                        C_FullCutWithFeed
                });
            }
        }
        /// <summary>
        /// Same stream as TP_FullCutWithFeed without the pitch and line-feed setup commands.
        /// </summary>
        public static byte[] DP_FullCutWithFeed
        {
            get
            {
                return Flatten(new byte[][] {
                        C_CommandInitialization,
                        Sb("Full Cut Test"),
                        RepeatByteCommand(C_LineFeed1, 10),
                        C_FullCutWithFeed
                });
            }
        }
        /// <summary>
        /// Returns only the cut command, with no initialization, text or feed lines before it.
        /// </summary>
        public static byte[] TP_BlackMarkFullCut
        {
            get
            {
                return C_FullCutWithFeed;
            }
        }
        /// <summary>
        /// Same structure as TP_FullCutWithFeed, but it ends with the partial cut instead of the
        /// full cut.
        /// </summary>
        public static byte[] TP_PartialCutWithFeed
        {
            get
            {
                return Flatten(new byte[][] {
                        C_CommandInitialization,
                        C_SetCalculatedPitch203x203,
                        C_SetLineFeedAmountToOnePixel,
                        Sb("Partial Cut Test"),
                        RepeatByteCommand(C_LineFeed1, 10),
                        C_PartialCutWithFeed
                });
            }
        }
        public static byte[] DP_PartialCutWithFeed
        {
            get
            {
                return Flatten(new byte[][] {
                        C_CommandInitialization,
                        Sb("Partial Cut Test"),
                        RepeatByteCommand(C_LineFeed1, 10),
                        C_PartialCutWithFeed
                });
            }
        }
        /// <summary>
        /// The bytes match TP_PartialCutWithFeed except for the label text. Both streams end with
        /// C_PartialCutWithFeed.
        /// </summary>
        public static byte[] TP_CutWithFeed
        {
            get
            {
                return Flatten(new byte[][] {
                        C_CommandInitialization,
                        C_SetCalculatedPitch203x203,
                        C_SetLineFeedAmountToOnePixel,
                        Sb("Cut Test"),
                        RepeatByteCommand(C_LineFeed1, 10),
                        C_PartialCutWithFeed
                });
            }
        }
        /// <summary>
        /// Same as DP_PartialCutWithFeed apart from the "Cut Test" label.
        /// </summary>
        public static byte[] DP_CutWithFeed
        {
            get
            {
                return Flatten(new byte[][] {
                        C_CommandInitialization,
                        Sb("Cut Test"),
                        RepeatByteCommand(C_LineFeed1, 10),
                        C_PartialCutWithFeed
                });
            }
        }
        /// <summary>
        /// These properties pass the private sequences through unchanged. Each read returns a new
        /// array, because the private getters build one each time.
        /// </summary>
        public static byte[] TP_Peripheral1Activated200Milliseconds { get { return C_Peripheral1Activated200Milliseconds; } }
        public static byte[] DP_Peripheral1Activated200Milliseconds { get { return DP_C_Peripheral1Activated200Milliseconds; } }
		public static byte[] TP_Peripheral1Activated400Milliseconds { get { return C_Peripheral1Activated400Milliseconds; } }
        public static byte[] DP_Peripheral1Activated400Milliseconds { get { return DP_C_Peripheral1Activated400Milliseconds; } }
		public static byte[] TP_Peripheral1Activated800Milliseconds { get { return C_Peripheral1Activated800Milliseconds; } }
		public static byte[] TP_Peripheral2Activated200Milliseconds { get { return C_Peripheral2Activated200Milliseconds; } }
        public static byte[] DP_Peripheral2Activated200Milliseconds { get { return DP_C_Peripheral2Activated200Milliseconds; } }
		public static byte[] TP_Peripheral2Activated400Milliseconds { get { return C_Peripheral2Activated400Milliseconds; } }

		/// <summary>
		/// The snout streams are the bare commands, with no initialization and no cut.
		/// </summary>
		public static byte[] TP_SnoutGreen { get { return C_ActivateSnoutGreen; } }
		public static byte[] TP_SnoutRed { get { return C_ActivateSnoutRed; } }

        /// <summary>
        /// Eight bytes of value 13 go between initialization and the full cut without feed, and
        /// nothing else is printed.
        /// </summary>
        public static byte[] TP_CRCode
        {
            get
            {
                List<byte> instructionByteArray = new List<byte>(C_CommandInitialization);
                instructionByteArray.AddRange(CreateRepeatByteArray((byte)13, 8));
                instructionByteArray.AddRange(C_FullCut);

                return instructionByteArray.ToArray();
            }
        }
        /// <summary>
        /// Repeating the ten digits 30 times gives 300 characters in a row. A single 0x0A follows
        /// them, then the cut with feed.
        /// </summary>
        public static byte[] TP_CharacterPitch
        {
            get
            {
                List<byte> instructionByteArray = new List<byte>(C_CommandInitialization);

                instructionByteArray.AddRange(RepeatByteCommand(Sb("1234567890"), 30));
                instructionByteArray.Add(0x0A);
                instructionByteArray.AddRange(C_FullCutWithFeed);

                return instructionByteArray.ToArray();
            }
        }
        /// <summary>
        /// Prints eight labeled rows from 0x80 to 0xFF, sixteen values per row, which is 128 byte
        /// values in all. A 0x0A then ends the last row before the cut.
        /// </summary>
        public static byte[] TP_CodePage
        {
            get
            {
                List<byte> instructionByteArray = new List<byte>(C_CommandInitialization);

                instructionByteArray.AddRange(Flatten(new byte[][] { Sb("") }));
                instructionByteArray.AddRange(Flatten(new byte[][] { Sb("\n      -------------------------------") }));
                instructionByteArray.AddRange(Flatten(new byte[][] { Sb("\n0x80: "), CreateByteRange(0x80, 0x8F, 32) }));
                instructionByteArray.AddRange(Flatten(new byte[][] { Sb("\n0x90: "), CreateByteRange(0x90, 0x9F, 32) }));
                instructionByteArray.AddRange(Flatten(new byte[][] { Sb("\n0xA0: "), CreateByteRange(0xA0, 0xAF, 32) }));
                instructionByteArray.AddRange(Flatten(new byte[][] { Sb("\n0xB0: "), CreateByteRange(0xB0, 0xBF, 32) }));
                instructionByteArray.AddRange(Flatten(new byte[][] { Sb("\n0xC0: "), CreateByteRange(0xC0, 0xCF, 32) }));
                instructionByteArray.AddRange(Flatten(new byte[][] { Sb("\n0xD0: "), CreateByteRange(0xD0, 0xDF, 32) }));
                instructionByteArray.AddRange(Flatten(new byte[][] { Sb("\n0xE0: "), CreateByteRange(0xE0, 0xEF, 32) }));
                instructionByteArray.AddRange(Flatten(new byte[][] { Sb("\n0xF0: "), CreateByteRange(0xF0, 0xFF, 32) }));

                instructionByteArray.Add(0x0A);
                instructionByteArray.AddRange(C_FullCutWithFeed);

                return instructionByteArray.ToArray();
            }
        }
        /// <summary>
        /// Fourteen labeled rows cover 0x20 to 0x7E and then 0x80 to 0xFF, which is 95 + 128 = 223
        /// byte values. The value 0x7F is left out.
        /// </summary>
        public static byte[] TP_FullCharacterSet
        {
            get
            {
                List<byte> instructionByteArray = new List<byte>(C_CommandInitialization);

                instructionByteArray.AddRange(Flatten(new byte[][] { Sb("") }));
                instructionByteArray.AddRange(Flatten(new byte[][] { Sb("\n      -------------------------------") }));
                instructionByteArray.AddRange(Flatten(new byte[][] { Sb("\n0x20: "), CreateByteRange(0x20, 0x2F, 32) }));
                instructionByteArray.AddRange(Flatten(new byte[][] { Sb("\n0x30: "), CreateByteRange(0x30, 0x3F, 32) }));
                instructionByteArray.AddRange(Flatten(new byte[][] { Sb("\n0x40: "), CreateByteRange(0x40, 0x4F, 32) }));
                instructionByteArray.AddRange(Flatten(new byte[][] { Sb("\n0x50: "), CreateByteRange(0x50, 0x5F, 32) }));
                instructionByteArray.AddRange(Flatten(new byte[][] { Sb("\n0x60: "), CreateByteRange(0x60, 0x6F, 32) }));
                // This row stops at 0x7E, so it has fifteen values where every other row has
                // sixteen.
                instructionByteArray.AddRange(Flatten(new byte[][] { Sb("\n0x70: "), CreateByteRange(0x70, 0x7E, 32) }));
                instructionByteArray.AddRange(Flatten(new byte[][] { Sb("\n0x80: "), CreateByteRange(0x80, 0x8F, 32) }));
                instructionByteArray.AddRange(Flatten(new byte[][] { Sb("\n0x90: "), CreateByteRange(0x90, 0x9F, 32) }));
                instructionByteArray.AddRange(Flatten(new byte[][] { Sb("\n0xA0: "), CreateByteRange(0xA0, 0xAF, 32) }));
                instructionByteArray.AddRange(Flatten(new byte[][] { Sb("\n0xB0: "), CreateByteRange(0xB0, 0xBF, 32) }));
                instructionByteArray.AddRange(Flatten(new byte[][] { Sb("\n0xC0: "), CreateByteRange(0xC0, 0xCF, 32) }));
                instructionByteArray.AddRange(Flatten(new byte[][] { Sb("\n0xD0: "), CreateByteRange(0xD0, 0xDF, 32) }));
                instructionByteArray.AddRange(Flatten(new byte[][] { Sb("\n0xE0: "), CreateByteRange(0xE0, 0xEF, 32) }));
                instructionByteArray.AddRange(Flatten(new byte[][] { Sb("\n0xF0: "), CreateByteRange(0xF0, 0xFF, 32) }));

                instructionByteArray.Add(0x0A);
                instructionByteArray.AddRange(C_FullCutWithFeed);

                return instructionByteArray.ToArray();
            }
        }
        /// <summary>
        /// Each of the eleven code points is printed after its own label and followed by 0x0A, so
        /// every character sits on its own line.
        /// </summary>
        public static byte[] TP_InternationalCharSet
        {
            get
            {
                return Flatten(new byte[][] {
                        C_CommandInitialization,

                        Sb("0x23: "), new byte[] { 0x23, 0x0A },
                        Sb("0x24: "), new byte[] { 0x24, 0x0A },
                        Sb("0x40: "), new byte[] { 0x40, 0x0A },
                        Sb("0x5B: "), new byte[] { 0x5B, 0x0A },
                        Sb("0x5C: "), new byte[] { 0x5C, 0x0A },
                        Sb("0x5E: "), new byte[] { 0x5E, 0x0A },
                        Sb("0x60: "), new byte[] { 0x60, 0x0A },
                        Sb("0x7B: "), new byte[] { 0x7B, 0x0A },
                        Sb("0x7C: "), new byte[] { 0x7C, 0x0A },
                        Sb("0x7d: "), new byte[] { 0x7D, 0x0A },
                        Sb("0x7e: "), new byte[] { 0x7E, 0x0A },

                        C_FullCutWithFeed //Internal Character Set has an error with the '#' code so have to close it before the cut.
                });
            }
        }
        /// <summary>
        /// Prints one block per density level. Each block holds a set-density command, a label,
        /// C_LineFeed1, the byte range 33 to 126, and two more C_LineFeed1. C_CancelColorPrintMode
        /// goes right after initialization.
        /// </summary>
        public static byte[] TP_Density
        {
            get
            {
                List<byte> instructionByteArray = new List<byte>(Flatten(new byte[][] { C_CommandInitialization, C_CancelColorPrintMode }));
                // When Definitions.PrintDensityHigh_Exists is false, the three lighter levels are
                // added and seven blocks print. When it is true, only the four blocks from
                // Standard to +3 print.
                if (Definitions.PrintDensityHigh_Exists == false)
                {
                    instructionByteArray.AddRange(Flatten(new byte[][] { C_SetDensity0_7, Sb("Print Density: -3 (Lightest)"), C_LineFeed1, CreateByteRange(33, 126, 0x00), C_LineFeed1, C_LineFeed1 }));
                    instructionByteArray.AddRange(Flatten(new byte[][] { C_SetDensity0_8, Sb("Print Density: -2"), C_LineFeed1, CreateByteRange(33, 126, 0x00), C_LineFeed1, C_LineFeed1 }));
                    instructionByteArray.AddRange(Flatten(new byte[][] { C_SetDensity0_9, Sb("Print Density: -1"), C_LineFeed1, CreateByteRange(33, 126, 0x00), C_LineFeed1, C_LineFeed1 }));
                }
                instructionByteArray.AddRange(Flatten(new byte[][] { C_SetDensity1_0, Sb("Print Density: Standard"), C_LineFeed1, CreateByteRange(33, 126, 0x00), C_LineFeed1, C_LineFeed1 }));
                instructionByteArray.AddRange(Flatten(new byte[][] { C_SetDensity1_1, Sb("Print Density: +1"), C_LineFeed1, CreateByteRange(33, 126, 0x00), C_LineFeed1, C_LineFeed1 }));
                instructionByteArray.AddRange(Flatten(new byte[][] { C_SetDensity1_2, Sb("Print Density: +2"), C_LineFeed1, CreateByteRange(33, 126, 0x00), C_LineFeed1, C_LineFeed1 }));
                instructionByteArray.AddRange(Flatten(new byte[][] { C_SetDensity1_3, Sb("Print Density: +3 (Darkest)"), C_LineFeed1, CreateByteRange(33, 126, 0x00), C_LineFeed1, C_LineFeed1 }));
                instructionByteArray.AddRange(C_FullCutWithFeed);
                // Standard density is set again after the cut, so prints that follow this test do
                // not stay at the +3 setting from the last block.
                instructionByteArray.AddRange(C_SetDensity1_0);

                return instructionByteArray.ToArray();
            }
        }
        /// <summary>
        /// Byte for byte the same as TP_Density except that C_CancelColorPrintMode is missing after
        /// initialization. An edit to one of the two streams does not reach the other.
        /// </summary>
        public static byte[] TP_Density_NotSupprtCancelColorPrintMode
        {
            get
            {
                List<byte> instructionByteArray = new List<byte>(Flatten(new byte[][] { C_CommandInitialization }));
                if (Definitions.PrintDensityHigh_Exists == false)
                {
                    instructionByteArray.AddRange(Flatten(new byte[][] { C_SetDensity0_7, Sb("Print Density: -3 (Lightest)"), C_LineFeed1, CreateByteRange(33, 126, 0x00), C_LineFeed1, C_LineFeed1 }));
                    instructionByteArray.AddRange(Flatten(new byte[][] { C_SetDensity0_8, Sb("Print Density: -2"), C_LineFeed1, CreateByteRange(33, 126, 0x00), C_LineFeed1, C_LineFeed1 }));
                    instructionByteArray.AddRange(Flatten(new byte[][] { C_SetDensity0_9, Sb("Print Density: -1"), C_LineFeed1, CreateByteRange(33, 126, 0x00), C_LineFeed1, C_LineFeed1 }));
                }
                instructionByteArray.AddRange(Flatten(new byte[][] { C_SetDensity1_0, Sb("Print Density: Standard"), C_LineFeed1, CreateByteRange(33, 126, 0x00), C_LineFeed1, C_LineFeed1 }));
                instructionByteArray.AddRange(Flatten(new byte[][] { C_SetDensity1_1, Sb("Print Density: +1"), C_LineFeed1, CreateByteRange(33, 126, 0x00), C_LineFeed1, C_LineFeed1 }));
                instructionByteArray.AddRange(Flatten(new byte[][] { C_SetDensity1_2, Sb("Print Density: +2"), C_LineFeed1, CreateByteRange(33, 126, 0x00), C_LineFeed1, C_LineFeed1 }));
                instructionByteArray.AddRange(Flatten(new byte[][] { C_SetDensity1_3, Sb("Print Density: +3 (Darkest)"), C_LineFeed1, CreateByteRange(33, 126, 0x00), C_LineFeed1, C_LineFeed1 }));
                instructionByteArray.AddRange(C_FullCutWithFeed);
                instructionByteArray.AddRange(C_SetDensity1_0);

                return instructionByteArray.ToArray();
            }
        }
        /// <summary>
        /// No density command is sent, so the sample prints at whatever density the printer is
        /// already set to.
        /// </summary>
        public static byte[] TP_CurrentDensity
        {
            get
            {
                return Flatten(new byte[][] {
                        C_CommandInitialization,
                        C_CancelColorPrintMode,
                        Sb("Current Print Density\n"),
                        CreateByteRange(33, 126, 0x00),
                        C_LineFeed1,
                        C_FullCutWithFeed
                });
            }
        }
        /// <summary>
        /// After canceling color mode, prints one solid band of 240 rows × 128 bytes of 255 (30720
        /// data bytes), then cuts.
        /// </summary>
        public static byte[] TP_BlackBox
        {
            get
            {
                return Flatten(new byte[][] {
                        C_CommandInitialization,
                        C_CancelColorPrintMode,
                        C_PrintRaster240PixLine,
                        C_FullCutWithFeed
                });
            }
        }
        /// <summary>
        /// Turns on two-color mode, prints a red sample and then a black sample, each with a label
        /// and the range 33 to 126. Color mode is canceled only after the cut.
        /// </summary>
        public static byte[] TP_TwoColorBox
        {
            get
            {
                return Flatten(new byte[][] {
                        C_CommandInitialization,
                        C_Select2ColorPrintMode,                                                     
                        C_SetPrintColor_Red,                       Sb("\nRed\n"),    CreateByteRange(33, 126, 0x00), C_LineFeed1,
                        C_SetPrintColor_Black,       Sb("\nBlack\n"),    CreateByteRange(33, 126, 0x00), C_LineFeed1,
                        C_FullCutWithFeed, C_CancelColorPrintMode
                });
            }
        }
        /// <summary>
        /// Uses the three-byte dot-printer colors and never sends C_Select2ColorPrintMode.
        /// C_CancelColorPrintMode is still sent after the cut.
        /// </summary>
        public static byte[] SP500_TwoColorBox
        {
            get
            {
                return Flatten(new byte[][] {
                        C_CommandInitialization,
                        C_SetPrintColor_Red_For_DotPrinter,     Sb("\nRed\n"),   CreateByteRange(33, 126, 0x00), C_LineFeed1,
                        C_SetPrintColor_Black_For_DotPrinter,   Sb("\nBlack\n"), CreateByteRange(33, 126, 0x00), C_LineFeed1,
                        C_FullCutWithFeed, C_CancelColorPrintMode
                });
            }
        }
        /// <summary>
        /// Sends C_Select2ColorPrintMode like TP_TwoColorBox but uses the dot-printer color
        /// commands. It ends with the same cut-then-cancel order.
        /// </summary>
        public static byte[] SP700_TwoColorBox
        {
            get
            {
                return Flatten(new byte[][] {
                        C_CommandInitialization,
                        C_Select2ColorPrintMode,
                        C_SetPrintColor_Red_For_DotPrinter,         Sb("\nRed\n"),   CreateByteRange(33, 126, 0x00), C_LineFeed1,
                        C_SetPrintColor_Black_For_DotPrinter,     Sb("\nBlack\n"),   CreateByteRange(33, 126, 0x00), C_LineFeed1,
                        C_FullCutWithFeed, C_CancelColorPrintMode
                });
            }
        }
        /// <summary>
        /// Prints black first and then red, with no select or cancel of two-color mode. C_LineFeed1
        /// follows only the red block.
        /// </summary>
        public static byte[] TP_PrintMode
        {
            get
            {
                return Flatten(new byte[][] {
                        C_CommandInitialization,
                        C_SetPrintColor_Black,     Sb("\nBlack\n"), CreateByteRange(33, 126, 0x00),
                        C_SetPrintColor_Red,       Sb("\nRed\n"),   CreateByteRange(33, 126, 0x00), C_LineFeed1,
                        C_FullCutWithFeed
                });
            }
        }
        /// <summary>
        /// Prints an 8-row band, sets the one-pixel line feed, sends the literal feed command, and
        /// prints a second 8-row band. The gap between the two bands is what this feed produces on
        /// paper.
        /// </summary>
        public static byte[] TP_Feed10CM
        {
            get
            {
                return Flatten(new byte[][] {
                        C_CommandInitialization,
                        C_SetCalculatedPitch203x203,
                        C_PrintRaster8PixLine,
                        C_SetLineFeedAmountToOnePixel,
                        new byte[] {0x1B, 0x64, 0x65},
                        C_PrintRaster8PixLine,
                        C_FullCutWithFeed
                });
            }
        }
        /// <summary>
        /// Same structure as TP_Feed10CM. Only the third byte of the feed literal differs, 0x80
        /// here against 0x65 there.
        /// </summary>
        public static byte[] TP_Feed5IN
        {
            get
            {
                return Flatten(new byte[][] {
                        C_CommandInitialization,
                        C_SetCalculatedPitch203x203,
                        C_PrintRaster8PixLine,
                        C_SetLineFeedAmountToOnePixel,
                        new byte[] {0x1B, 0x64, 0x80},
                        C_PrintRaster8PixLine,
                        C_FullCutWithFeed
                });
            }
        }
        /// <summary>
        /// Unlike TP_Feed10CM, the one-pixel line feed is set before the first band. Three feed
        /// literals with rising third bytes go between four 8-row bands, and C_LineFeed1 follows
        /// the last band.
        /// </summary>
        public static byte[] TP_FeedExponential
        {
            get
            {
                return Flatten(new byte[][] {
                        C_CommandInitialization,
                        C_SetCalculatedPitch203x203,
                        C_SetLineFeedAmountToOnePixel,
                        C_PrintRaster8PixLine, new byte[]{0x1B, 0x64, 0x15},
                        C_PrintRaster8PixLine, new byte[]{0x1B, 0x64, 0x29},
                        C_PrintRaster8PixLine, new byte[]{0x1B, 0x64, 0x51},
                        C_PrintRaster8PixLine, C_LineFeed1,
                        C_FullCutWithFeed
                });
            }
        }
        /// <summary>
        /// After initialization it sends only sixteen 0x0A bytes, with no cut command.
        /// </summary>
        public static byte[] TP_LineFeedForCut
        {
            get
            {
                return Flatten(new byte[][] {
                        C_CommandInitialization,
                        CreateRepeatByteArray(0x0A, 16)
                });
            }
        }
        /// <summary>
        /// Prints "LineFeed\n" ten times at the printer's current line spacing, then cuts.
        /// </summary>
        public static byte[] TP_LineSpacing
        {
            get
            {
                return Flatten(new byte[][] {
                        C_CommandInitialization,
                        RepeatByteCommand(Sb("LineFeed\n"), 10),
                        C_FullCutWithFeed
                });
            }
        }

		/// <summary>
		/// The buzzer members are methods, not properties, so callers need parentheses. Each one
		/// returns the matching private sequence.
		/// </summary>
		public static byte[] TP_Buzzer1() { return C_ActivateBuzzer1_400Milliseconds; }
        public static byte[] DP_Buzzer1() { return DP_C_ActivateBuzzer1_400Milliseconds; }
		public static byte[] TP_Buzzer2() { return C_ActivateBuzzer2_400Milliseconds; }
        public static byte[] DP_Buzzer2() { return DP_C_ActivateBuzzer2_400Milliseconds; }
		
        /// <summary>
        /// Prints a block at high, middle and then low speed, each with a label and ten lines of
        /// the range 33 to 126. It cuts and then sets high speed again. Every speed command is
        /// chosen by Definitions.NewPrintSpeed_Exists at the moment it is read.
        /// </summary>
        public static byte[] TP_PrintSpeed
        {
            get
            {
                List<byte> instructionByteArray = new List<byte>(Flatten(new byte[][] { C_CommandInitialization, C_CancelColorPrintMode }));
                instructionByteArray.AddRange(Flatten(new byte[][] { C_PrintingSpeedHigh, Sb("\nPrint Speed : High Speed\n"), RepeatByteCommand(Flatten(new byte[][] { CreateByteRange(33, 126, 0x00), C_LineFeed1 }), 10) }));
                instructionByteArray.AddRange(Flatten(new byte[][] { C_PrintingSpeedMid,  Sb("\nPrint Speed : Middle Speed\n"), RepeatByteCommand(Flatten(new byte[][] { CreateByteRange(33, 126, 0x00), C_LineFeed1 }), 10) }));
                instructionByteArray.AddRange(Flatten(new byte[][] { C_PrintingSpeedLow,  Sb("\nPrint Speed : Low Speed\n"), RepeatByteCommand(Flatten(new byte[][] { CreateByteRange(33, 126, 0x00), C_LineFeed1 }), 10) }));

                instructionByteArray.AddRange(C_FullCutWithFeed);
                // Sending high speed after the cut means later prints do not run at the low speed
                // left by the last block.
                instructionByteArray.AddRange(C_PrintingSpeedHigh);

                return instructionByteArray.ToArray();
            }
        }
        /// <summary>
        /// The same bytes as TP_PrintSpeed without C_CancelColorPrintMode after initialization.
        /// </summary>
        public static byte[] TP_PrintSpeed_NotSupprtCancelColorPrintMode
        {
            get
            {
                List<byte> instructionByteArray = new List<byte>(Flatten(new byte[][] { C_CommandInitialization }));
                instructionByteArray.AddRange(Flatten(new byte[][] { C_PrintingSpeedHigh, Sb("\nPrint Speed : High Speed\n"), RepeatByteCommand(Flatten(new byte[][] { CreateByteRange(33, 126, 0x00), C_LineFeed1 }), 10) }));
                instructionByteArray.AddRange(Flatten(new byte[][] { C_PrintingSpeedMid,  Sb("\nPrint Speed : Middle Speed\n"), RepeatByteCommand(Flatten(new byte[][] { CreateByteRange(33, 126, 0x00), C_LineFeed1 }), 10) }));
                instructionByteArray.AddRange(Flatten(new byte[][] { C_PrintingSpeedLow,  Sb("\nPrint Speed : Low Speed\n"), RepeatByteCommand(Flatten(new byte[][] { CreateByteRange(33, 126, 0x00), C_LineFeed1 }), 10) }));

                instructionByteArray.AddRange(C_FullCutWithFeed);
                instructionByteArray.AddRange(C_PrintingSpeedHigh);

                return instructionByteArray.ToArray();
            }
        }
        /// <summary>
        /// No speed command is sent, so the ten sample lines print at the printer's current speed
        /// setting.
        /// </summary>
        public static byte[] TP_CurrentPrintSpeed
        {
            get
            {
                return Flatten(new byte[][] {
                        C_CommandInitialization,
                        C_CancelColorPrintMode,
                        Sb("\nCurrent Print Speed Setting\n"),
                        RepeatByteCommand(Flatten(new byte[][] { CreateByteRange(33, 126, 0x00), C_LineFeed1 }), 10),
                        C_FullCutWithFeed
                });
            }
        }
        /// <summary>
        /// Builds a raster image 128 bytes wide and 192 rows high. The eight runs of 3072 bytes add
        /// up to 24576 = 128 × 192, so they fill the image exactly. Each run is 3072 / 128 = 24
        /// rows, and in each run every byte has one bit set, moving from 128 down to 1. If the row
        /// count or run length changes, the other has to change with it.
        /// </summary>
        public static byte[] TP_StaggeredLines // You should be using a DP9 / 18 hammer check in place of this on CUTE printers.
        {
            get
            {
                return Flatten(new byte[][] {
                        C_CommandInitialization,
                        C_SetCalculatedPitch203x203,
                        Helper_PrintRasterBitImage(0x80, 0x00, 192, 0),
                        RepeatByteCommand(new byte[] {128}, 3072),
                        RepeatByteCommand(new byte[] {64 }, 3072),
                        RepeatByteCommand(new byte[] {32 }, 3072),
                        RepeatByteCommand(new byte[] {16 }, 3072),
                        RepeatByteCommand(new byte[] { 8 }, 3072),
                        RepeatByteCommand(new byte[] { 4 }, 3072),
                        RepeatByteCommand(new byte[] { 2 }, 3072),
                        RepeatByteCommand(new byte[] { 1 }, 3072),             
                        C_FullCutWithFeed
                });
            }
        }
        /// <summary>
        /// Forwards to the five-argument overload with a repeat count of 1.
        /// </summary>
        static byte[] Helper_ScatterLine(int firstAmount, Color firstColor, int secondAmount, Color secondColor)
        {
            return Helper_ScatterLine(firstAmount, firstColor, secondAmount, secondColor, 1);
        }
        /// <summary>
        /// Builds one pattern of firstAmount bytes and then secondAmount bytes, and repeats it
        /// amountOfTimesToRepeat times. For example, (3, White, 2, Black) gives 0,0,0,255,255.
        /// </summary>
        static byte[] Helper_ScatterLine(int firstAmount, Color firstColor, int secondAmount, Color secondColor, int amountOfTimesToRepeat)
        {
            List<byte> lineData = new List<byte>();

            // Only a Color equal to Color.White gives 0 bytes. Any other color, black or not,
            // gives 255.
            if (firstColor == Color.White) { lineData.AddRange(CreateRepeatByteArray(0, firstAmount)); }
            else { lineData.AddRange(CreateRepeatByteArray(255, firstAmount)); }

            if (secondColor == Color.White) { lineData.AddRange(CreateRepeatByteArray(0, secondAmount)); }
            else { lineData.AddRange(CreateRepeatByteArray(255, secondAmount)); }

            return RepeatByteCommand(lineData.ToArray(), amountOfTimesToRepeat);
        }
        /// <summary>
        /// Builds the eight-byte raster header: four fixed bytes, then the width as xL/xH and the
        /// height as yL/yH. Helper_BuildBox and the raster-line properties treat the width as xL +
        /// xH × 256 bytes per row.
        /// </summary>
        static byte[] Helper_PrintRasterBitImage(byte xL, byte xH, byte yL, byte yH) { return new byte[] { 0x1D, 0x76, 0x30, 0x30, xL, xH, yL, yH }; }
        /// <summary>
        /// Writes a header and then width × height bytes of 255. For example, xl = 0x80, xh = 0, yl
        /// = 48, yh = 0 gives 128 × 48 = 6144 data bytes after the header.
        /// </summary>
        static byte[] Helper_BuildBox(byte xl, byte xh, byte yl, byte yh)
        {
            List<byte> box = new List<byte>();

            box.AddRange(Helper_PrintRasterBitImage(xl, xh, yl, yh));
            box.AddRange(CreateRepeatByteArray(255, (xl + xh * 256) * (yl + yh * 256)));

            return box.ToArray();
        }

        /// <summary>
        /// SP500 uses the 9-wire head check instead of the raster pattern in TP_StaggeredLines.
        /// </summary>
        public static byte[] SP500_StaggeredLines // Same for SP500
        {
            get
            {
                return DP9Wire_HeadPinCheck();
            }
        }
        /// <summary>
        /// Resets the printer, prints a label row, then eight graphic blocks of 15 columns each.
        /// Each block sets one bit in every column byte, moving one place per block. Four spaces
        /// follow between two three-byte commands, then fifteen newlines, the cut bytes and a final
        /// reset.
        /// </summary>
        static byte[] DP9Wire_HeadPinCheck()
        {
            List<byte> instructionByteArray = new List<byte>();

            instructionByteArray.AddRange(new byte[] { 0x1B, 0x40 });

            // (byte)(i + 1 + 0x30) runs from 0x31 to 0x39, the ASCII digits '1' to '9'. Each digit
            // has a space on both sides, which gives 27 bytes before the newline.
            for (int i = 0; i < 9; i++) { instructionByteArray.AddRange(new byte[] { 0x20, (byte)(i + 1 + 0x30), 0x20 }); }
            instructionByteArray.Add(0x0A);

            // Each pass writes a five-byte header and then 15 data bytes. The 0x0F in the header
            // equals the 15 bytes the inner loop adds. The data byte is 0x80 >> i, so it is 0x80
            // for i = 0 and 0x01 for i = 7.
            for (int i = 0; i < 8; i++)
            {
                instructionByteArray.AddRange(new byte[] { 0x1B, 0x2A, 0x00, 0x0F, 0x00 });

                for (int j = 0; j < 15; j++) { instructionByteArray.AddRange(new byte[] { (byte)(0x80 >> i) }); }
            }

            // The two three-byte commands differ only in their last byte and bracket the four
            // spaces. They are set before the spaces and cleared after them, so text that follows
            // is not affected.
            instructionByteArray.AddRange(new byte[] { 0x1B, 0x2D, 0x01 });
            instructionByteArray.AddRange(new byte[] { 0x20, 0x20, 0x20, 0x20 });
            instructionByteArray.AddRange(new byte[] { 0x1B, 0x2D, 0x00 });

            // Fifteen newlines move the printed check past the cutter before the cut bytes are
            // sent.
            instructionByteArray.AddRange(new byte[] { 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A });

            instructionByteArray.AddRange(new byte[] { 0x1B, 0x69 }); // Paper Cut

            instructionByteArray.AddRange(new byte[] { 0x1B, 0x40 }); // Reset Command with No Paper Cut

            return instructionByteArray.ToArray();
        }
        /// <summary>
        /// SP700 uses the 18-wire head check instead of the raster pattern in TP_StaggeredLines.
        /// </summary>
        public static byte[] SP700_StaggeredLines // Same for SP700
        {
            get
            {
                return DP18Wire_HeadPinCheck();
            }
        }
        /// <summary>
        /// Builds exactly the same bytes as DP9Wire_HeadPinCheck. The two methods are separate
        /// copies, so an edit to one does not change the other's output.
        /// </summary>
        static byte[] DP18Wire_HeadPinCheck()
        {
            List<byte> instructionByteArray = new List<byte>();

            instructionByteArray.AddRange(new byte[] { 0x1B, 0x40 });

            for (int i = 0; i < 9; i++) { instructionByteArray.AddRange(new byte[] { 0x20, (byte)(i + 1 + 0x30), 0x20 }); }
            instructionByteArray.Add(0x0A);

            for (int i = 0; i < 8; i++)
            {
                instructionByteArray.AddRange(new byte[] { 0x1B, 0x2A, 0x00, 0x0F, 0x00 });

                for (int j = 0; j < 15; j++) { instructionByteArray.AddRange(new byte[] { (byte)(0x80 >> i) }); }
            }

            instructionByteArray.AddRange(new byte[] { 0x1B, 0x2D, 0x01 });
            instructionByteArray.AddRange(new byte[] { 0x20, 0x20, 0x20, 0x20 });
            instructionByteArray.AddRange(new byte[] { 0x1B, 0x2D, 0x00 });

            instructionByteArray.AddRange(new byte[] { 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A });

            instructionByteArray.AddRange(new byte[] { 0x1B, 0x69 }); // Paper Cut

            instructionByteArray.AddRange(new byte[] { 0x1B, 0x40 }); // Reset Command with No Paper Cut

            return instructionByteArray.ToArray();
        }
    }
}
