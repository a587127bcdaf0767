/*
 * Builds the byte streams for printer troubleshooting tests: each public method returns one job as
 * a byte array, covering print speed, density, color, feeds and cuts, code pages and character
 * sets, barcodes, head-pin and dotted-line patterns, presenter modes, buzzers, indicator colors
 * and external device pulses. Every member is static, and every command property allocates a new
 * array on each read, so calls share no state and a caller can alter a returned array without
 * affecting later jobs. Print tests generally follow one order: initialization, mode commands,
 * printed content, a cut, and sometimes a default setting re-sent after the cut. Most jobs hand
 * their parts, in print order, to CommandHelperFunctions.Flatten, while the three raster helpers
 * fill a List<byte> and return its array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using MivaDex.Helpers;

namespace MivaDex.PrinterUtility.TroubleshootingFn
{
    /// <summary>
    /// Has no instance state: every member is static, so each result depends only on the arguments
    /// and, for TP_PrintSpeed_Mobile, on the Definitions flags read at call time.
    /// </summary>
    internal class StarCommands
    {
        /// <summary>
        /// Row-start values for the hex labels in TP_CodePage and TP_FullCharacterSet.
        /// ToString("X2") renders each as two uppercase hex digits, e.g. NUMBER144 gives "90", so
        /// that row's label reads "0x90: ". Each label's constant has to match the first argument
        /// of the CreateByteRange call beside it, or the label would name the wrong row.
        /// </summary>
        private const byte NUMBER128 = 128;
        private const byte NUMBER144 = 144;
        private const byte NUMBER160 = 160;
        private const byte NUMBER176 = 176;
        private const byte NUMBER192 = 192;
        private const byte NUMBER208 = 208;
        private const byte NUMBER224 = 224;
        private const byte NUMBER240 = 240;
        private const byte NUMBER1 = 1;
        private const byte NUMBER32 = 32;
        private const byte NUMBER48 = 48;
        private const byte NUMBER64 = 64;
        private const byte NUMBER80 = 80;
        private const byte NUMBER96 = 96;
        private const byte NUMBER112 = 112;

        /// <summary>
        /// Each command is a get-only property that builds a new array on every read. A caller that
        /// modifies a returned array changes only its own copy, and naming the same property
        /// several times in one job, as the feed runs do, yields separate arrays.
        /// </summary>
        private static byte[] C_CenterAlignment { get { return new byte[] { 0x1b, 0x1d, 0x61, 0x31 }; } }
        private static byte[] C_CommandInitialization { get { return new byte[] { 0x1b, 0x40 }; } }
        private static byte[] C_DisableSjis { get { return new byte[] { 0x1b, 0x24, 0x30 }; } }
        private static byte[] C_AnkSpace0 { get { return new byte[] { 0x1b, 0x20, 0x30 }; } }
        private static byte[] C_AutoCutterFullCut { get { return new byte[] { 0x1b, 0x64, 0x30 }; } }
        private static byte[] C_AutoCutterPartialCut { get { return new byte[] { 0x1b, 0x64, 0x31 }; } }
        private static byte[] C_AutoCutterFullCutWithFeed { get { return new byte[] { 0x1b, 0x64, 0x32 }; } }
        private static byte[] C_AutoCutterPartialCutWithFeed { get { return new byte[] { 0x1b, 0x64, 0x33 }; } }
        private static byte[] C_Select2ColorPrintMode { get { return new byte[] { 0x1b, 0x1e, 0x43, 0x31 }; } }
        private static byte[] C_Cancel2ColorPrintMode { get { return new byte[] { 0x1b, 0x1e, 0x43, 0x30 }; } }
        private static byte[] C_SetPrintColor_Black { get { return new byte[] { 0x1b, 0x1e, 0x63, 0x30 }; } }
        private static byte[] C_SetPrintColor_Black_For_DotPrinter { get { return new byte[] { 0x1b, 0x35 }; } }
        private static byte[] C_SetPrintColor_Red { get { return new byte[] { 0x1b, 0x1e, 0x63, 0x31 }; } }
        private static byte[] C_SetPrintColor_Red_For_DotPrinter { get { return new byte[] { 0x1b, 0x1e, 0x43, 0x31, 0x1b, 0x34 }; } }
        /// <summary>
        /// The density sequences differ only in their last byte, and several names share one value:
        /// 1_3, Middle and 0 end in 0x30; 1_2, Low and 1 in 0x31; 1_1, High and 2 in 0x32; 1_0,
        /// Special and 3 in 0x33; 0_9 and 4 in 0x34. Editing one property does not change the
        /// others that share its bytes.
        /// </summary>
        private static byte[] C_SetPrintDensity_0_7 { get { return new byte[] { 0x1b, 0x1e, 0x64, 0x36 }; } }
        private static byte[] C_SetPrintDensity_0_8 { get { return new byte[] { 0x1b, 0x1e, 0x64, 0x35 }; } }
        private static byte[] C_SetPrintDensity_0_9 { get { return new byte[] { 0x1b, 0x1e, 0x64, 0x34 }; } }
        private static byte[] C_SetPrintDensity_1_0 { get { return new byte[] { 0x1b, 0x1e, 0x64, 0x33 }; } }
        private static byte[] C_SetPrintDensity_1_1 { get { return new byte[] { 0x1b, 0x1e, 0x64, 0x32 }; } }
        private static byte[] C_SetPrintDensity_1_2 { get { return new byte[] { 0x1b, 0x1e, 0x64, 0x31 }; } }
        private static byte[] C_SetPrintDensity_1_3 { get { return new byte[] { 0x1b, 0x1e, 0x64, 0x30 }; } }
        private static byte[] C_SetPrintDensity_1_4 { get { return new byte[] { 0x1b, 0x1e, 0x64, 0x37 }; } }
        private static byte[] C_SetPrintDensity_Low { get { return new byte[] { 0x1b, 0x1e, 0x64, 0x31 }; } }
        private static byte[] C_SetPrintDensity_Middle { get { return new byte[] { 0x1b, 0x1e, 0x64, 0x30 }; } }
        private static byte[] C_SetPrintDensity_High { get { return new byte[] { 0x1b, 0x1e, 0x64, 0x32 }; } }
        private static byte[] C_SetPrintDensity_Special { get { return new byte[] { 0x1b, 0x1e, 0x64, 0x33 }; } }
        private static byte[] C_SetPrintDensity_0 { get { return new byte[] { 0x1b, 0x1e, 0x64, 0x30 }; } }
        private static byte[] C_SetPrintDensity_1 { get { return new byte[] { 0x1b, 0x1e, 0x64, 0x31 }; } }
        private static byte[] C_SetPrintDensity_2 { get { return new byte[] { 0x1b, 0x1e, 0x64, 0x32 }; } }
        private static byte[] C_SetPrintDensity_3 { get { return new byte[] { 0x1b, 0x1e, 0x64, 0x33 }; } }
        private static byte[] C_SetPrintDensity_4 { get { return new byte[] { 0x1b, 0x1e, 0x64, 0x34 }; } }
        /// <summary>
        /// The five device-1 sequences differ only in their third byte (0x0A, 0x14, 0x28, 0x50,
        /// 0x78 for the 100, 200, 400, 800 and 1200 names). The device-2 sequences keep that shape
        /// but end in 0x1A instead of 0x07.
        /// </summary>
        private static byte[] C_SetExternalDriverDevice1PulseWidth_400_DriverInstruction { get { return new byte[] { 0x1B, 0x07, 0x28, 0x14, 0x07 }; } }
        private static byte[] C_SetExternalDriverDevice1PulseWidth_100_DriverInstruction { get { return new byte[] { 0x1B, 0x07, 0x0A, 0x14, 0x07 }; } }
        private static byte[] C_SetExternalDriverDevice1PulseWidth_800_DriverInstruction { get { return new byte[] { 0x1B, 0x07, 0x50, 0x14, 0x07 }; } }
        private static byte[] C_SetExternalDriverDevice1PulseWidth_1200_DriverInstruction { get { return new byte[] { 0x1B, 0x07, 0x78, 0x14, 0x07 }; } }
        private static byte[] C_SetExternalDriverDevice1PulseWidth_200_DriverInstruction { get { return new byte[] { 0x1B, 0x07, 0x14, 0x14, 0x07 }; } }
        /// <summary>
        /// Same bytes as the device-1 200 sequence except for the last byte, 0x1A in place of 0x07;
        /// TP_Peripheral2Activated200Milliseconds returns it.
        /// </summary>
        private static byte[] C_ExternalDevice2DriveInstruction { get { return new byte[] { 0x1B, 0x07, 0x14, 0x14, 0x1A }; } }
        private static byte[] C_SetExternalDriverDevice2PulseWidth_400_DriverInstruction { get { return new byte[] { 0x1B, 0x07, 0x28, 0x14,0x1A }; } }
        private static byte[] C_SetExternalDriverDevice2PulseWidth_800_DriverInstruction { get { return new byte[] { 0x1B, 0x07, 0x50, 0x14, 0x1A }; } }
        /// <summary>
        /// Devices 3 and 4 use a twelve-byte form made of two commands that each begin 0x1B, 0x1D,
        /// 0x19. The device byte, 0x33 here and 0x34 for device 4, appears at two places.
        /// </summary>
        private static byte[] C_SetExternalDriverDevice3PulseWidth_200_DriverInstruction { get { return new byte[] { 0x1B, 0x1D, 0x19, 0x13, 0x33, 0x14, 0x14, 0x1B, 0x1D, 0x19, 0x14, 0x33 }; } }
        private static byte[] C_SetExternalDriverDevice4PulseWidth_200_DriverInstruction { get { return new byte[] { 0x1B, 0x1D, 0x19, 0x13, 0x34, 0x14, 0x14, 0x1B, 0x1D, 0x19, 0x14, 0x34 }; } }
        /// <summary>
        /// The mm/s speeds reuse the three numbered ones: 250mm matches 0, 190mm matches 1 and
        /// 110mm matches 2. The speeds 220, 200, 170, 150 and 130 add the last bytes 0x33 to 0x37,
        /// so the last byte does not rise or fall in step with the speed.
        /// </summary>
        private static byte[] C_SetPrintingSpeed_0 { get { return new byte[] { 0x1b, 0x1e, 0x72, 0x30 }; } }
        private static byte[] C_SetPrintingSpeed_1 { get { return new byte[] { 0x1b, 0x1e, 0x72, 0x31 }; } }
        private static byte[] C_SetPrintingSpeed_2 { get { return new byte[] { 0x1b, 0x1e, 0x72, 0x32 }; } }
        private static byte[] C_SetPrintingSpeed_250mm { get { return new byte[] { 0x1b, 0x1e, 0x72, 0x30 }; } }
        private static byte[] C_SetPrintingSpeed_220mm { get { return new byte[] { 0x1b, 0x1e, 0x72, 0x33 }; } }
        private static byte[] C_SetPrintingSpeed_200mm { get { return new byte[] { 0x1b, 0x1e, 0x72, 0x34 }; } }
        private static byte[] C_SetPrintingSpeed_190mm { get { return new byte[] { 0x1b, 0x1e, 0x72, 0x31 }; } }
        private static byte[] C_SetPrintingSpeed_170mm { get { return new byte[] { 0x1b, 0x1e, 0x72, 0x35 }; } }
        private static byte[] C_SetPrintingSpeed_150mm { get { return new byte[] { 0x1b, 0x1e, 0x72, 0x36 }; } }
        private static byte[] C_SetPrintingSpeed_130mm { get { return new byte[] { 0x1b, 0x1e, 0x72, 0x37 }; } }
        private static byte[] C_SetPrintingSpeed_110mm { get { return new byte[] { 0x1b, 0x1e, 0x72, 0x32 }; } }
        /// <summary>
        /// Each feed carries its amount in one trailing byte, equal to the number in its name, e.g.
        /// 0x18 for 24. So 255 (0xff) is the largest single feed. Longer gaps are built by
        /// repeating these properties, as in TP_FiveInchLineFeed.
        /// </summary>
        private static byte[] C_Feed8DotsPerMM_24 { get { return new byte[] { 0x1b, 0x49, 0x18 }; } }
        private static byte[] C_Feed8DotsPerMM_80 { get { return new byte[] { 0x1b, 0x49, 0x50 }; } }
        private static byte[] C_Feed8DotsPerMM_40 { get { return new byte[] { 0x1b, 0x49, 0x28 }; } }
        private static byte[] C_Feed8DotsPerMM_8 { get { return new byte[] { 0x1b, 0x49, 0x08 }; } }
        private static byte[] C_Feed8DotsPerMM_255 { get { return new byte[] { 0x1b, 0x49, 0xff }; } }
        private static byte[] C_Feed8DotsPerMM_12 { get { return new byte[] { 0x1b, 0x49, 0x0c }; } }
        private static byte[] C_Feed8DotsPerMM_51 { get { return new byte[] { 0x1b, 0x49, 0x33 }; } }
        private static byte[] C_Feed8DotsPerMM_160 { get { return new byte[] { 0x1b, 0x49, 0xA0 }; } }
        private static byte[] C_LineFeed { get { return new byte[] { 0x0a }; } }
        private static byte[] C_FormFeed { get { return new byte[] { 0x0c }; } }
        private static byte[] C_CRCode { get { return new byte[] { 0x0d }; } }

        /// <summary>
        /// Returns a four-byte command on its own, with no initialization before it, unlike the TP_
        /// print jobs. The single array still goes through Flatten like every other assembled job.
        /// </summary>
        public static byte[] C_SelfPrinting()
        {
            return CommandHelperFunctions.Flatten(
                 new byte[] { 0x1b, 0x3f, 0x0a, 0x00 });
        }

        /// <summary>
        /// The barcode builders share one layout: a six-byte header, the caller's data bytes as
        /// passed, and a 0x1E terminator. Across the nine builders only the header's third byte
        /// differs, from 0x30 here to 0x38 for NW-7. The builders do not check the data's length or
        /// characters.
        /// </summary>
        private static byte[] C_BarCode_UPC_E(byte[] charactersToPrint)
        {
            return CommandHelperFunctions.Flatten(
                new byte[] { 0x1b, 0x62, 0x30, 0x32, 0x33, 0x46 },
                charactersToPrint, new byte[] { 0x1E } );
        }

        /// <summary>
        /// Differs from C_BarCode_UPC_E only in the third header byte, 0x31.
        /// </summary>
        private static byte[] C_BarCode_UPC_A(byte[] charactersToPrint)
        {
            return CommandHelperFunctions.Flatten(new byte[] { 0x1b, 0x62, 0x31, 0x32, 0x33, 0x46 },
                charactersToPrint, new byte[] { 0x1E });
        }

        private static byte[] C_BarCode_JAN_EAN8(byte[] charactersToPrint)
        {
            return CommandHelperFunctions.Flatten(new byte[] { 0x1b, 0x62, 0x32, 0x32, 0x33, 0x46 },
                charactersToPrint, new byte[] { 0x1E });
        }

        private static byte[] C_BarCode_JAN_EAN13(byte[] charactersToPrint)
        {
            return CommandHelperFunctions.Flatten(
                new byte[] { 0x1b, 0x62, 0x33, 0x32, 0x33, 0x46 },
                charactersToPrint, new byte[] { 0x1E } );
        }

        private static byte[] C_BarCode_Code39(byte[] charactersToPrint)
        {
            return CommandHelperFunctions.Flatten(
                new byte[] { 0x1b, 0x62, 0x34, 0x32, 0x33, 0x46 },
                charactersToPrint, new byte[] { 0x1E });
        }

        private static byte[] C_BarCode_ITF(byte[] charactersToPrint)
        {
            return CommandHelperFunctions.Flatten(
                new byte[] { 0x1b, 0x62, 0x35, 0x32, 0x33, 0x46 },
                charactersToPrint, new byte[] { 0x1E });
        }

        private static byte[] C_BarCode_Code128(byte[] charactersToPrint)
        {
            return CommandHelperFunctions.Flatten(
                new byte[] { 0x1b, 0x62, 0x36, 0x32, 0x33, 0x46 },
                charactersToPrint, new byte[] { 0x1E });
        }

        private static byte[] C_BarCode_Code93(byte[] charactersToPrint)
        {
            return CommandHelperFunctions.Flatten(
                new byte[] { 0x1b, 0x62, 0x37, 0x32, 0x33, 0x46 },
                charactersToPrint, new byte[] { 0x1E });
        }

        /// <summary>
        /// Last of the nine builders; its third header byte is 0x38, and the shared 0x32, 0x33,
        /// 0x46 that follows is the same in all of them.
        /// </summary>
        private static byte[] C_BarCode_NW_7(byte[] charactersToPrint)
        {
            return CommandHelperFunctions.Flatten(
                new byte[] { 0x1b, 0x62, 0x38, 0x32, 0x33, 0x46 },
                charactersToPrint, new byte[] { 0x1E });
        }

        /// <summary>
        /// A solid band. After each of the two headers comes a run of 255 bytes: 600 after the
        /// first and 2304 after the second. A 24 feed follows. The run of 600 is three times the
        /// 200 in the first header. If the helpers return exactly the runs and parts asked for, the
        /// value is 4 + 600 + 4 + 2304 + 3 = 2915 bytes, rebuilt on each read.
        /// </summary>
        private static byte[] ThreeMMLine
        {
            get
            {
                return CommandHelperFunctions.Flatten(
                    new byte[] { 0x1b, 0x58, ( 200 ), 0x00 },
                    CommandHelperFunctions.CreateRepeatByteArray( 255, 600 ),
                    new byte[] { 0x1b, 0x58, 0x00, 0x03 },
                    CommandHelperFunctions.CreateRepeatByteArray( 255, 2304 ),
                    C_Feed8DotsPerMM_24
                );
            }
        }

        /// <summary>
        /// A single-header band with 750 bytes of 255, three times the 250 in its header. Unlike
        /// ThreeMMLine it has no trailing feed, so whatever follows it decides the spacing.
        /// </summary>
        private static byte[] PixelWidth250ThreeMMLine
        {
            get
            {
                return CommandHelperFunctions.Flatten(
                    new byte[] { 0x1b, 0x58, ( 250 ), 0x00 },
                    CommandHelperFunctions.CreateRepeatByteArray( 255, 750 )
                );
            }
        }

        /// <summary>
        /// Uses the same two headers as ThreeMMLine, but each repeat is the three-byte group 255,
        /// 0, 0, so only the first byte of each group is filled. It asks for 200 groups after the
        /// first header and 256 * 3 = 768 after the second, the same 600 and 2304 byte counts as
        /// ThreeMMLine. It ends with an 8 feed instead of 24.
        /// </summary>
        private static byte[] EightPixelLine
        {
            get
            {
                return CommandHelperFunctions.Flatten(
                    new byte[] { 0x1b, 0x58, ( 200 ), 0x00 },
                    CommandHelperFunctions.RepeatByteCommand( new byte[] { 255, 0, 0 }, 200 ),
                    new byte[] { 0x1b, 0x58, 0x00, 0x03 },
                    CommandHelperFunctions.RepeatByteCommand( new byte[] { 255, 0, 0 }, 256 * 3 ),
                    C_Feed8DotsPerMM_8
                );
            }
        }

        /// <summary>
        /// Within each buzzer family the sequences differ only in the buzzer digit byte, 0x31 to
        /// 0x34. In the fourteen-byte forms that byte appears at two places. The DP and StarPRNT
        /// sequences for buzzers 1 and 2 are identical.
        /// </summary>
        private static byte[] C_ActivateBuzzer1_400Milliseconds { get { return new byte[] { 0x1b, 0x1d, 0x07, 0x31, 0x14, 0x14 }; } }
        private static byte[] C_ActivateBuzzer1_400MillisecondsForDP { get { return new byte[] { 0x1b, 0x1d, 0x19, 0x11, 0x31, 0x14, 0x14, 0x1b, 0x1d, 0x19, 0x12, 0x31, 0x01, 0x00 }; } }
        private static byte[] C_ActivateBuzzer1_400MillisecondsForStarPRNT { get { return new byte[] { 0x1b, 0x1d, 0x19, 0x11, 0x31, 0x14, 0x14, 0x1b, 0x1d, 0x19, 0x12, 0x31, 0x01, 0x00 }; } }
        private static byte[] C_MCSoundDefault { get { return new byte[] {  }; } }
        private static byte[] C_ActivateBuzzer2_400Milliseconds { get { return new byte[] { 0x1b, 0x1d, 0x07, 0x32, 0x14, 0x14 }; } }
        private static byte[] C_ActivateBuzzer2_400MillisecondsForDP { get { return new byte[] { 0x1b, 0x1d, 0x19, 0x11, 0x32, 0x14, 0x14, 0x1b, 0x1d, 0x19, 0x12, 0x32, 0x01, 0x00 }; } }
        private static byte[] C_ActivateBuzzer2_400MillisecondsForStarPRNT { get { return new byte[] { 0x1b, 0x1d, 0x19, 0x11, 0x32, 0x14, 0x14, 0x1b, 0x1d, 0x19, 0x12, 0x32, 0x01, 0x00 }; } }
        private static byte[] C_ActivateBuzzer3_400MillisecondsForStarPRNT { get { return new byte[] { 0x1b, 0x1d, 0x19, 0x11, 0x33, 0x14, 0x14, 0x1b, 0x1d, 0x19, 0x12, 0x33, 0x01, 0x00 }; } }
        private static byte[] C_ActivateBuzzer4_400MillisecondsForStarPRNT { get { return new byte[] { 0x1b, 0x1d, 0x19, 0x11, 0x34, 0x14, 0x14, 0x1b, 0x1d, 0x19, 0x12, 0x34, 0x01, 0x00 }; } }
        /// <summary>
        /// Green and red differ only in the fifth byte, 0x01 or 0x02.
        /// </summary>
        private static byte[] C_ActivateSnoutGreen { get { return new byte[] { 0x1b, 0x1d, 0x1a, 0x13, 0x01, 0x06, 0x06 }; } }
        private static byte[] C_ActivateSnoutRed { get { return new byte[] { 0x1b, 0x1d, 0x1a, 0x13, 0x02, 0x06, 0x06 }; } }

        /// <summary>
        /// Each presenter mode is two commands back to back. The four variants differ only in the
        /// fourth byte, 0x00 to 0x03, and share the trailing 0x1b, 0x16, 0x31, 0x03 command. Each
        /// TP_Presenter job sends its mode right after initialization and before any content.
        /// </summary>
        private static byte[] C_PresenterLoopHoldRetract { get { return new byte[] { 0x1b, 0x16, 0x32, 0x00, 0x1b, 0x16, 0x31, 0x03 }; } }
        private static byte[] C_PresenterLoopHoldEject { get { return new byte[] { 0x1b, 0x16, 0x32, 0x01, 0x1b, 0x16, 0x31, 0x03 }; } }
        private static byte[] C_PresenterNoLoopHoldRetract { get { return new byte[] { 0x1b, 0x16, 0x32, 0x02, 0x1b, 0x16, 0x31, 0x03 }; } }
        private static byte[] C_PresenterNoLoopHoldEject { get { return new byte[] { 0x1b, 0x16, 0x32, 0x03, 0x1b, 0x16, 0x31, 0x03 }; } }
        /// <summary>
        /// Fifteen bytes forming two commands that each begin 0x1b, 0x1c, 0x26. It is the first
        /// part of TP_ResetPINCode, with no initialization before it.
        /// </summary>
        private static byte[] C_ResetPINCode { get { return new byte[] { 0x1b, 0x1c, 0x26, 0x53, 0x31, 0x04, 0x00, 0x31, 0x32, 0x33, 0x34, 0x1b, 0x1c, 0x26, 0x57 }; } }

        /// <summary>
        /// Returns the bytes from startValue up to but not including endValue, e.g. (33, 37) gives
        /// 33, 34, 35, 36. Equal arguments give an empty array.
        /// </summary>
        private static byte[] CreateRangeByteArray(byte startValue, byte endValue)
        {
            // The subtraction is done as int and then cast to byte, so a reversed pair wraps
            // instead of failing. For example, (10, 5) gives -5, which becomes a length of 251.
            var range = new byte[(byte)(endValue - startValue)];
            byte current = startValue;
            for (int i = 0; i < range.Length; i++)
            {
                range[i] = current;
                // A byte increment wraps from 255 to 0 in the default unchecked context. So the
                // reversed (10, 5) case fills 10 through 255 and then 0 through 4, 246 + 5 = 251
                // values.
                current++;
            }
            return range;
        }

        /// <summary>
        /// Initializes, cancels two-color mode, asks for ten copies of ThreeMMLine (each band with
        /// its own 24 feed, about 29 KB in all), then full-cuts with feed.
        /// </summary>
        public static byte[] TP_BlackBox()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization,
                C_Cancel2ColorPrintMode,
                CommandHelperFunctions.RepeatByteCommand( ThreeMMLine, 10 ),
                C_AutoCutterFullCutWithFeed
            } );
        }

        /// <summary>
        /// Prints the same block under speed settings 0, 1 and 2, labelled high, middle and low.
        /// Each block is the speed command, a label line, then ten lines of the codes 33 to 126,
        /// the printable ASCII characters other than space. Each speed command precedes its own
        /// label, so the label is printed at the speed it names. After the full cut the job
        /// re-sends C_SetPrintingSpeed_0, so speed 0 is the last speed setting in the stream.
        /// </summary>
        public static byte[] TP_PrintSpeed()
        {
            return CommandHelperFunctions.Flatten( new byte[][] {
                C_CommandInitialization, C_Cancel2ColorPrintMode,
                C_SetPrintingSpeed_0, CommandHelperFunctions.Sb( "\nPrint Speed: High Speed\n" ),
                CommandHelperFunctions.RepeatByteCommand(
                    CommandHelperFunctions.Flatten(
                        CommandHelperFunctions.CreateByteRange( 33, 126 ),
                        CommandHelperFunctions.Sb( "\n" )
                    ), 10
                ),
                C_SetPrintingSpeed_1, CommandHelperFunctions.Sb( "\nPrint Speed: Middle Speed\n" ),
                CommandHelperFunctions.RepeatByteCommand(
                    CommandHelperFunctions.Flatten(
                        CommandHelperFunctions.CreateByteRange( 33, 126 ),
                        CommandHelperFunctions.Sb( "\n" )
                    ), 10
                ),
                C_SetPrintingSpeed_2, CommandHelperFunctions.Sb( "\nPrint Speed: Low Speed\n" ),
                CommandHelperFunctions.RepeatByteCommand(
                    CommandHelperFunctions.Flatten(
                        CommandHelperFunctions.CreateByteRange( 33, 126 ),
                        CommandHelperFunctions.Sb( "\n" )
                    ), 10
                ),
                C_AutoCutterFullCutWithFeed, C_SetPrintingSpeed_0
            } );
        }

        /// <summary>
        /// Builds one of two jobs depending on the Definitions flags. Both print a block at speed 0
        /// and then at one other speed, partial-cut, and re-send speed 0.
        /// </summary>
        public static byte[] TP_PrintSpeed_Mobile()
        {
            // If any one of the four flags is set, the job uses speeds 0 and 2, labelled standard
            // and low, and never sends speed 1. For example, with only MCP30_Exists true this
            // branch runs.
            if( Definitions.POP10_Exists ||
                Definitions.MCP20_Exists ||
                Definitions.MCP30_Exists ||
                Definitions.MCP31_Exists
            ) {
                return CommandHelperFunctions.Flatten( new byte[][] {
                    C_CommandInitialization, C_Cancel2ColorPrintMode,
                    C_SetPrintingSpeed_0, CommandHelperFunctions.Sb( "\nPrint Speed: Standard Speed\n" ),
                    CommandHelperFunctions.RepeatByteCommand(
                        CommandHelperFunctions.Flatten(
                            CommandHelperFunctions.CreateByteRange( 33, 126 ),
                            CommandHelperFunctions.Sb( "\n" )
                        ), 10
                    ),
                    C_SetPrintingSpeed_2, CommandHelperFunctions.Sb( "\nPrint Speed: Low Speed\n" ),
                    CommandHelperFunctions.RepeatByteCommand(
                        CommandHelperFunctions.Flatten(
                            CommandHelperFunctions.CreateByteRange( 33, 126 ),
                            CommandHelperFunctions.Sb( "\n" )
                        ), 10
                    ),
                    C_AutoCutterPartialCutWithFeed, C_SetPrintingSpeed_0
                } );
            } else {
                // With all four flags false, the job uses speeds 0 and 1 instead, labelled as the
                // high-speed low-quality and low-speed high-quality pair, and never sends speed 2.
                return CommandHelperFunctions.Flatten( new byte[][] {
                    C_CommandInitialization, C_Cancel2ColorPrintMode,
                    C_SetPrintingSpeed_0, CommandHelperFunctions.Sb( "\nPrint Speed: High Speed (Low Quality)\n" ),
                    CommandHelperFunctions.RepeatByteCommand(
                        CommandHelperFunctions.Flatten(
                            CommandHelperFunctions.CreateByteRange( 33, 126 ),
                            CommandHelperFunctions.Sb( "\n" )
                        ), 10
                    ),
                    C_SetPrintingSpeed_1, CommandHelperFunctions.Sb( "\nPrint Speed: Low Speed (High Quality)\n" ),
                    CommandHelperFunctions.RepeatByteCommand(
                        CommandHelperFunctions.Flatten(
                            CommandHelperFunctions.CreateByteRange( 33, 126 ),
                            CommandHelperFunctions.Sb( "\n" )
                        ), 10
                    ),
                    C_AutoCutterPartialCutWithFeed, C_SetPrintingSpeed_0
                } );
            }
        }

        /// <summary>
        /// Prints eight speed blocks in descending order of their mm/s labels, 250 down to 110,
        /// each with ten lines of codes 33 to 126. The order follows the labels, not the command
        /// bytes, whose last bytes run 0x30, 0x33, 0x34, 0x31, 0x35, 0x36, 0x37, 0x32. It ends with
        /// a full cut and then C_SetPrintingSpeed_250mm, whose bytes equal C_SetPrintingSpeed_0.
        /// </summary>
        public static byte[] TP_PrintSpeed_SK1()
        {
            return CommandHelperFunctions.Flatten( new byte[][] {
                C_CommandInitialization, C_Cancel2ColorPrintMode,
                C_SetPrintingSpeed_250mm, CommandHelperFunctions.Sb( "\nPrint Speed: 250mm/s\n" ),
                CommandHelperFunctions.RepeatByteCommand(
                    CommandHelperFunctions.Flatten(
                        CommandHelperFunctions.CreateByteRange( 33, 126 ),
                        CommandHelperFunctions.Sb( "\n" )
                    ), 10
                ),
                C_SetPrintingSpeed_220mm, CommandHelperFunctions.Sb( "\nPrint Speed: 220mm/s\n" ),
                CommandHelperFunctions.RepeatByteCommand(
                    CommandHelperFunctions.Flatten(
                        CommandHelperFunctions.CreateByteRange( 33, 126 ),
                        CommandHelperFunctions.Sb( "\n" )
                    ), 10
                ),
                C_SetPrintingSpeed_200mm, CommandHelperFunctions.Sb( "\nPrint Speed: 200mm/s\n" ),
                CommandHelperFunctions.RepeatByteCommand(
                    CommandHelperFunctions.Flatten(
                        CommandHelperFunctions.CreateByteRange( 33, 126 ),
                        CommandHelperFunctions.Sb( "\n" )
                    ), 10
                ),
                C_SetPrintingSpeed_190mm, CommandHelperFunctions.Sb( "\nPrint Speed: 190mm/s\n" ),
                CommandHelperFunctions.RepeatByteCommand(
                    CommandHelperFunctions.Flatten(
                        CommandHelperFunctions.CreateByteRange( 33, 126 ),
                        CommandHelperFunctions.Sb( "\n" )
                    ), 10
                ),
                C_SetPrintingSpeed_170mm, CommandHelperFunctions.Sb( "\nPrint Speed: 170mm/s\n" ),
                CommandHelperFunctions.RepeatByteCommand(
                    CommandHelperFunctions.Flatten(
                        CommandHelperFunctions.CreateByteRange( 33, 126 ),
                        CommandHelperFunctions.Sb( "\n" )
                    ), 10
                ),
                C_SetPrintingSpeed_150mm, CommandHelperFunctions.Sb( "\nPrint Speed: 150mm/s\n" ),
                CommandHelperFunctions.RepeatByteCommand(
                    CommandHelperFunctions.Flatten(
                        CommandHelperFunctions.CreateByteRange( 33, 126 ),
                        CommandHelperFunctions.Sb( "\n" )
                    ), 10
                ),
                C_SetPrintingSpeed_130mm, CommandHelperFunctions.Sb( "\nPrint Speed: 130mm/s\n" ),
                CommandHelperFunctions.RepeatByteCommand(
                    CommandHelperFunctions.Flatten(
                        CommandHelperFunctions.CreateByteRange( 33, 126 ),
                        CommandHelperFunctions.Sb( "\n" )
                    ), 10
                ),
                C_SetPrintingSpeed_110mm, CommandHelperFunctions.Sb( "\nPrint Speed: 110mm/s\n" ),
                CommandHelperFunctions.RepeatByteCommand(
                    CommandHelperFunctions.Flatten(
                        CommandHelperFunctions.CreateByteRange( 33, 126 ),
                        CommandHelperFunctions.Sb( "\n" )
                    ), 10
                ),
                C_AutoCutterFullCutWithFeed, C_SetPrintingSpeed_250mm
            } );
        }

        /// <summary>
        /// Same as TP_PrintSpeed with the middle block removed, so speed 1 is never sent, and with
        /// a partial cut instead of a full one.
        /// </summary>
        public static byte[] TP_PrintSpeed_BSC20()
        {
            return CommandHelperFunctions.Flatten( new byte[][] {
                C_CommandInitialization, C_Cancel2ColorPrintMode,
                C_SetPrintingSpeed_0, CommandHelperFunctions.Sb( "\nPrint Speed: High Speed\n" ),
                CommandHelperFunctions.RepeatByteCommand(
                    CommandHelperFunctions.Flatten(
                        CommandHelperFunctions.CreateByteRange( 33, 126 ),
                        CommandHelperFunctions.Sb( "\n" )
                    ), 10
                ),
                C_SetPrintingSpeed_2, CommandHelperFunctions.Sb( "\nPrint Speed: Low Speed\n" ),
                CommandHelperFunctions.RepeatByteCommand(
                    CommandHelperFunctions.Flatten(
                        CommandHelperFunctions.CreateByteRange( 33, 126 ),
                        CommandHelperFunctions.Sb( "\n" )
                    ), 10
                ),
                C_AutoCutterPartialCutWithFeed, C_SetPrintingSpeed_0
            } );
        }

        /// <summary>
        /// Selects two-color mode, prints a red block and then a black block of codes 33 to 126,
        /// and full-cuts. It sends C_Cancel2ColorPrintMode after the cut, so the stream ends with
        /// two-color mode cancelled, the state most other print tests set at their start.
        /// </summary>
        public static byte[] TP_ColorPrinting()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization, C_Select2ColorPrintMode,

                C_SetPrintColor_Red, CommandHelperFunctions.Sb( "Red\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_SetPrintColor_Black, CommandHelperFunctions.Sb( "Black\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_AutoCutterFullCutWithFeed,
                C_Cancel2ColorPrintMode
            } );
        }

        /// <summary>
        /// Uses the dot-printer color commands and labels the blocks Reverse and Normal.
        /// C_SetPrintColor_Red_For_DotPrinter already begins with the four bytes of
        /// C_Select2ColorPrintMode, so that sequence is sent twice in this job. Unlike
        /// TP_ColorPrinting, no cancel follows the cut.
        /// </summary>
        public static byte[] SP500_ColorPrinting()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization, C_Select2ColorPrintMode,

                C_SetPrintColor_Red_For_DotPrinter, CommandHelperFunctions.Sb( "Reverse\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_SetPrintColor_Black_For_DotPrinter, CommandHelperFunctions.Sb( "Normal\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_AutoCutterFullCutWithFeed
            } );
        }

        /// <summary>
        /// Sends the same command bytes as SP500_ColorPrinting; only the two labels differ, Red and
        /// Black.
        /// </summary>
        public static byte[] DP_ColorPrinting()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization, C_Select2ColorPrintMode,

                C_SetPrintColor_Red_For_DotPrinter, CommandHelperFunctions.Sb( "Red\n" ),
                CommandHelperFunctions.CreateByteRange(33, 126), CommandHelperFunctions.Sb("\n\n"),

                C_SetPrintColor_Black_For_DotPrinter, CommandHelperFunctions.Sb( "Black\n" ),
                CommandHelperFunctions.CreateByteRange(33, 126), CommandHelperFunctions.Sb("\n\n"),

                C_AutoCutterFullCutWithFeed
            } );
        }

        /// <summary>
        /// Prints seven density steps from -3 to +3. Each step is the command, a label, one line of
        /// codes 33 to 126 and a blank line. The command's last byte counts down from 0x36 at -3 to
        /// 0x30 at +3. After the partial cut the job re-sends C_SetPrintDensity_1_0, the step
        /// labelled Standard.
        /// </summary>
        public static byte[] TP_Density()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization, C_Cancel2ColorPrintMode,
                C_SetPrintDensity_0_7, CommandHelperFunctions.Sb( "Print Density: -3(Lightest)\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_SetPrintDensity_0_8, CommandHelperFunctions.Sb( "Print Density: -2\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_SetPrintDensity_0_9, CommandHelperFunctions.Sb( "Print Density: -1\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_SetPrintDensity_1_0, CommandHelperFunctions.Sb( "Print Density: Standard\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_SetPrintDensity_1_1, CommandHelperFunctions.Sb( "Print Density: +1\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_SetPrintDensity_1_2, CommandHelperFunctions.Sb( "Print Density: +2\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_SetPrintDensity_1_3, CommandHelperFunctions.Sb( "Print Density: +3(Darkest)\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_AutoCutterPartialCutWithFeed, C_SetPrintDensity_1_0
            } );
        }

        /// <summary>
        /// Keeps only the Standard to +3 steps of TP_Density. The lighter commands 0_7 to 0_9 are
        /// never sent. It ends the same way, with a partial cut and 1_0.
        /// </summary>
        public static byte[] TP_Density_POP10()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization, C_Cancel2ColorPrintMode,
                
                C_SetPrintDensity_1_0, CommandHelperFunctions.Sb( "Print Density: Standard\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_SetPrintDensity_1_1, CommandHelperFunctions.Sb( "Print Density: +1\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_SetPrintDensity_1_2, CommandHelperFunctions.Sb( "Print Density: +2\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_SetPrintDensity_1_3, CommandHelperFunctions.Sb( "Print Density: +3(Darkest)\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_AutoCutterPartialCutWithFeed, C_SetPrintDensity_1_0
            } );
        }

        /// <summary>
        /// Adds an eighth step to TP_Density: C_SetPrintDensity_1_4, last byte 0x37, labelled +4.
        /// Here the +3 label no longer says darkest. The job still partial-cuts and re-sends 1_0.
        /// </summary>
        public static byte[] TP_Density_MCP30()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization, C_Cancel2ColorPrintMode,
                C_SetPrintDensity_0_7, CommandHelperFunctions.Sb( "Print Density: -3(Lightest)\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_SetPrintDensity_0_8, CommandHelperFunctions.Sb( "Print Density: -2\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_SetPrintDensity_0_9, CommandHelperFunctions.Sb( "Print Density: -1\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_SetPrintDensity_1_0, CommandHelperFunctions.Sb( "Print Density: Standard\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_SetPrintDensity_1_1, CommandHelperFunctions.Sb( "Print Density: +1\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_SetPrintDensity_1_2, CommandHelperFunctions.Sb( "Print Density: +2\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_SetPrintDensity_1_3, CommandHelperFunctions.Sb( "Print Density: +3\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_SetPrintDensity_1_4, CommandHelperFunctions.Sb( "Print Density: +4(Darkest)\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_AutoCutterPartialCutWithFeed, C_SetPrintDensity_1_0
            } );
        }

        /// <summary>
        /// Prints three named steps, Low, Middle and High, then full-cuts and re-sends Middle.
        /// Their bytes equal the TP_Density steps labelled +2, +3 and +1.
        /// </summary>
        public static byte[] TP_Density_Mobile()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization, C_Cancel2ColorPrintMode,
                C_SetPrintDensity_Low, CommandHelperFunctions.Sb( "Print Density: Low\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_SetPrintDensity_Middle, CommandHelperFunctions.Sb( "Print Density: Middle\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_SetPrintDensity_High, CommandHelperFunctions.Sb( "Print Density: High\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_AutoCutterFullCutWithFeed, C_SetPrintDensity_Middle
            } );
        }

        /// <summary>
        /// TP_Density_Mobile plus a fourth step, Special, whose bytes equal the step that
        /// TP_Density labels Standard.
        /// </summary>
        public static byte[] TP_Density_Mobile_L200()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization, C_Cancel2ColorPrintMode,
                C_SetPrintDensity_Low, CommandHelperFunctions.Sb( "Print Density: Low\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_SetPrintDensity_Middle, CommandHelperFunctions.Sb( "Print Density: Middle\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_SetPrintDensity_High, CommandHelperFunctions.Sb( "Print Density: High\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_SetPrintDensity_Special, CommandHelperFunctions.Sb( "Print Density: Special\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_AutoCutterFullCutWithFeed, C_SetPrintDensity_Middle
            } );
        }

        /// <summary>
        /// Uses the numbered commands 4, 3, 2 and 1 in that order, labelled -1 to +2. After the
        /// partial cut it re-sends C_SetPrintDensity_3, the command labelled Standard here.
        /// </summary>
        public static byte[] TP_Density_BSC20()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization, C_Cancel2ColorPrintMode,
                C_SetPrintDensity_4, CommandHelperFunctions.Sb( "Print Density: -1(Lightest)\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_SetPrintDensity_3, CommandHelperFunctions.Sb( "Print Density: Standard\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_SetPrintDensity_2, CommandHelperFunctions.Sb( "Print Density: +1\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_SetPrintDensity_1, CommandHelperFunctions.Sb( "Print Density: +2\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_AutoCutterPartialCutWithFeed, C_SetPrintDensity_3
            } );
        }

        /// <summary>
        /// Prints a marker line, feeds 255 * 4 + 12 = 1032 units across five feed commands, prints
        /// a second marker and full-cuts, so the feed shows as the gap between the markers. One
        /// feed command holds at most 255, hence the split. To change the gap, change the number of
        /// 255 feeds or the final remainder.
        /// </summary>
        public static byte[] TP_FiveInchLineFeed()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization, C_Cancel2ColorPrintMode,
                EightPixelLine,
                C_Feed8DotsPerMM_255, C_Feed8DotsPerMM_255, C_Feed8DotsPerMM_255, C_Feed8DotsPerMM_255, C_Feed8DotsPerMM_12,
                EightPixelLine, C_AutoCutterFullCutWithFeed
            } );
        }

        /// <summary>
        /// Same layout as TP_FiveInchLineFeed, with 255 * 3 + 51 = 816 units between the two
        /// markers.
        /// </summary>
        public static byte[] TP_TenCMLineFeed()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization, C_Cancel2ColorPrintMode,
                EightPixelLine,
                C_Feed8DotsPerMM_255, C_Feed8DotsPerMM_255, C_Feed8DotsPerMM_255, C_Feed8DotsPerMM_51,
                EightPixelLine, C_AutoCutterFullCutWithFeed
            } );
        }

        /// <summary>
        /// Prints a label with no line feed, feeds 160, then sends the full cut with feed.
        /// Two-color mode is not touched.
        /// </summary>
        public static byte[] TP_FullCut()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization, 
                CommandHelperFunctions.Sb("Full Cut Test"),
                C_Feed8DotsPerMM_160,
                C_AutoCutterFullCutWithFeed
            } );
        }

        /// <summary>
        /// Same as TP_FullCut but with four 160 feeds, 640 in all, before the cut.
        /// </summary>
        public static byte[] TP_FullCut_SK1_Presenter()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization, 
                CommandHelperFunctions.Sb("Full Cut Test"),
                C_Feed8DotsPerMM_160, C_Feed8DotsPerMM_160, C_Feed8DotsPerMM_160, C_Feed8DotsPerMM_160,
                C_AutoCutterFullCutWithFeed
            } );
        }

        /// <summary>
        /// Produces the same bytes as TP_Cut except for the label text.
        /// </summary>
        public static byte[] TP_PartialCut()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization, 
                CommandHelperFunctions.Sb("Partial Cut Test"),
                C_Feed8DotsPerMM_160, C_AutoCutterPartialCutWithFeed
            } );
        }
        
        public static byte[] TP_Cut()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization, 
                CommandHelperFunctions.Sb("Cut Test"),
                C_Feed8DotsPerMM_160, C_AutoCutterPartialCutWithFeed
            } );
        }

        /// <summary>
        /// Each peripheral method returns one driver sequence on its own, with no initialization
        /// and nothing printed. Because the properties allocate, each call gets a new array.
        /// </summary>
        public static byte[] TP_Peripheral2Activated200Milliseconds()
        {
            return C_ExternalDevice2DriveInstruction;
        }

        public static byte[] TP_Peripheral2Activated400Milliseconds()
        {
            return C_SetExternalDriverDevice2PulseWidth_400_DriverInstruction;
        }

        public static byte[] TP_Peripheral2Activated800Milliseconds()
        {
            return C_SetExternalDriverDevice2PulseWidth_800_DriverInstruction;
        }

        public static byte[] TP_Peripheral3Activated200Milliseconds()
        {
            return C_SetExternalDriverDevice3PulseWidth_200_DriverInstruction;
        }

        public static byte[] TP_Peripheral4Activated200Milliseconds()
        {
            return C_SetExternalDriverDevice4PulseWidth_200_DriverInstruction;
        }

        public static byte[] TP_Peripheral1Activated200Milliseconds()
        {
            return C_SetExternalDriverDevice1PulseWidth_200_DriverInstruction;
        }

        public static byte[] TP_Peripheral1Activated800Milliseconds()
        {
            return C_SetExternalDriverDevice1PulseWidth_800_DriverInstruction;
        }

        public static byte[] TP_Peripheral1Activated400Milliseconds()
        {
            return C_SetExternalDriverDevice1PulseWidth_400_DriverInstruction;
        }

        public static byte[] TP_Peripheral1Activated1200Milliseconds()
        {
            return C_SetExternalDriverDevice1PulseWidth_1200_DriverInstruction;
        }

        /// <summary>
        /// Returns only C_AutoCutterFullCutWithFeed, with no initialization and nothing printed
        /// before it.
        /// </summary>
        public static byte[] TP_BlackMark()
        {
            return C_AutoCutterFullCutWithFeed;
        }

        /// <summary>
        /// Prints eight rows covering 0x80 to 0xFF, one row per step of 16. Each row is a hex
        /// label, the codes from the row start to row start + 15, then a line feed. For example,
        /// NUMBER208 gives "0xD0: " before CreateByteRange(208, 223, 32). The job ends with a full
        /// cut.
        /// </summary>
        public static byte[] TP_CodePage()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization,
                CommandHelperFunctions.Sb("0x" + NUMBER128.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(128, 143, 32), C_LineFeed,
                CommandHelperFunctions.Sb("0x" + NUMBER144.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(144, 159, 32), C_LineFeed,
                CommandHelperFunctions.Sb("0x" + NUMBER160.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(160, 175, 32), C_LineFeed,
                CommandHelperFunctions.Sb("0x" + NUMBER176.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(176, 191, 32), C_LineFeed,
                CommandHelperFunctions.Sb("0x" + NUMBER192.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(192, 207, 32), C_LineFeed,
                CommandHelperFunctions.Sb("0x" + NUMBER208.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(208, 223, 32), C_LineFeed,
                CommandHelperFunctions.Sb("0x" + NUMBER224.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(224, 239, 32), C_LineFeed,
                CommandHelperFunctions.Sb("0x" + NUMBER240.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(240, 255, 32), C_LineFeed,
                C_AutoCutterFullCutWithFeed
            } );
        }

        /// <summary>
        /// Extends TP_CodePage downward with rows starting at 0x20, giving 14 rows from 32 to 255,
        /// and ends with a partial cut instead of a full one. The dashed rule is indented by six
        /// spaces, the width of a label such as "0x20: ", so it lines up with the codes.
        /// </summary>
        public static byte[] TP_FullCharacterSet()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization,
                CommandHelperFunctions.Sb( "" ), C_LineFeed,
                CommandHelperFunctions.Sb( "      -------------------------------" ), C_LineFeed,
                CommandHelperFunctions.Sb( "0x" + NUMBER32.ToString("X2") + ": " ), CommandHelperFunctions.CreateByteRange( 32, 47, 32 ), C_LineFeed,
                CommandHelperFunctions.Sb( "0x" + NUMBER48.ToString("X2") + ": " ), CommandHelperFunctions.CreateByteRange( 48, 63, 32 ), C_LineFeed,
                CommandHelperFunctions.Sb( "0x" + NUMBER64.ToString("X2") + ": " ), CommandHelperFunctions.CreateByteRange( 64, 79, 32 ), C_LineFeed,
                CommandHelperFunctions.Sb( "0x" + NUMBER80.ToString("X2") + ": " ), CommandHelperFunctions.CreateByteRange( 80, 95, 32 ), C_LineFeed,
                CommandHelperFunctions.Sb( "0x" + NUMBER96.ToString("X2") + ": " ), CommandHelperFunctions.CreateByteRange( 96, 111, 32 ), C_LineFeed,
                CommandHelperFunctions.Sb( "0x" + NUMBER112.ToString("X2") + ": " ), CommandHelperFunctions.CreateByteRange( 112, 127, 32 ), C_LineFeed,
                CommandHelperFunctions.Sb( "0x" + NUMBER128.ToString("X2") + ": " ), CommandHelperFunctions.CreateByteRange( 128, 143, 32 ), C_LineFeed,
                CommandHelperFunctions.Sb( "0x" + NUMBER144.ToString("X2") + ": " ), CommandHelperFunctions.CreateByteRange( 144, 159, 32 ), C_LineFeed,
                CommandHelperFunctions.Sb( "0x" + NUMBER160.ToString("X2") + ": " ), CommandHelperFunctions.CreateByteRange( 160, 175, 32 ), C_LineFeed,
                CommandHelperFunctions.Sb( "0x" + NUMBER176.ToString("X2") + ": " ), CommandHelperFunctions.CreateByteRange( 176, 191, 32 ), C_LineFeed,
                CommandHelperFunctions.Sb( "0x" + NUMBER192.ToString("X2") + ": " ), CommandHelperFunctions.CreateByteRange( 192, 207, 32 ), C_LineFeed,
                CommandHelperFunctions.Sb( "0x" + NUMBER208.ToString("X2") + ": " ), CommandHelperFunctions.CreateByteRange( 208, 223, 32 ), C_LineFeed,
                CommandHelperFunctions.Sb( "0x" + NUMBER224.ToString("X2") + ": " ), CommandHelperFunctions.CreateByteRange( 224, 239, 32 ), C_LineFeed,
                CommandHelperFunctions.Sb( "0x" + NUMBER240.ToString("X2") + ": " ), CommandHelperFunctions.CreateByteRange( 240, 255, 32 ), C_LineFeed,
                C_AutoCutterPartialCutWithFeed
            } );
        }

        /// <summary>
        /// Prints the same fourteen ranges with no hex labels and an unindented rule. C_DisableSjis
        /// and C_AnkSpace0 are sent before any text. C_CommandInitialization is sent again just
        /// before the partial cut, so initialization is the last command ahead of the cut.
        /// </summary>
        public static byte[] TP_FullCharacterSet2inch()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization,
                C_DisableSjis,
                C_AnkSpace0,
                CommandHelperFunctions.Sb( "" ), C_LineFeed,
                CommandHelperFunctions.Sb( "-------------------------------" ), C_LineFeed,
                CommandHelperFunctions.CreateByteRange( 32, 47, 32 ), C_LineFeed,
                CommandHelperFunctions.CreateByteRange( 48, 63, 32 ), C_LineFeed,
                CommandHelperFunctions.CreateByteRange( 64, 79, 32 ), C_LineFeed,
                CommandHelperFunctions.CreateByteRange( 80, 95, 32 ), C_LineFeed,
                CommandHelperFunctions.CreateByteRange( 96, 111, 32 ), C_LineFeed,
                CommandHelperFunctions.CreateByteRange( 112, 127, 32 ), C_LineFeed,
                CommandHelperFunctions.CreateByteRange( 128, 143, 32 ), C_LineFeed,
                CommandHelperFunctions.CreateByteRange( 144, 159, 32 ), C_LineFeed,
                CommandHelperFunctions.CreateByteRange( 160, 175, 32 ), C_LineFeed,
                CommandHelperFunctions.CreateByteRange( 176, 191, 32 ), C_LineFeed,
                CommandHelperFunctions.CreateByteRange( 192, 207, 32 ), C_LineFeed,
                CommandHelperFunctions.CreateByteRange( 208, 223, 32 ), C_LineFeed,
                CommandHelperFunctions.CreateByteRange( 224, 239, 32 ), C_LineFeed,
                CommandHelperFunctions.CreateByteRange( 240, 255, 32 ), C_LineFeed,
                C_CommandInitialization,
                C_AutoCutterPartialCutWithFeed
            } );
        }

        /// <summary>
        /// Prints eleven single code points between 0x23 and 0x7E, one per line with a hex label.
        /// The last one has no line feed before the full cut.
        /// </summary>
        public static byte[] TP_InternationalCharSet()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization,
                CommandHelperFunctions.Sb( "0x23: " ), new byte[]{0x23}, C_LineFeed,
                CommandHelperFunctions.Sb( "0x24: " ), new byte[]{0x24}, C_LineFeed,
                CommandHelperFunctions.Sb( "0x40: " ), new byte[]{0x40}, C_LineFeed,
                CommandHelperFunctions.Sb( "0x5B: " ), new byte[]{0x5B}, C_LineFeed,
                CommandHelperFunctions.Sb( "0x5C: " ), new byte[]{0x5C}, C_LineFeed,
                CommandHelperFunctions.Sb( "0x5E: " ), new byte[]{0x5E}, C_LineFeed,
                CommandHelperFunctions.Sb( "0x60: " ), new byte[]{0x60}, C_LineFeed,
                CommandHelperFunctions.Sb( "0x7B: " ), new byte[]{0x7B}, C_LineFeed,
                CommandHelperFunctions.Sb( "0x7C: " ), new byte[]{0x7C}, C_LineFeed,
                CommandHelperFunctions.Sb( "0x7d: " ), new byte[]{0x7D}, C_LineFeed,
                CommandHelperFunctions.Sb( "0x7e: " ), new byte[]{0x7E},
                C_AutoCutterFullCutWithFeed
            } );
        }

        /// <summary>
        /// Sends no speed command, so the ten lines print at the speed already set. Nothing is
        /// re-sent after the full cut.
        /// </summary>
        public static byte[] TP_CurrentPrintSpeed()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization, C_Cancel2ColorPrintMode,
                CommandHelperFunctions.Sb( "\nPrint Speed: Current Speed\n" ),
                CommandHelperFunctions.RepeatByteCommand(
                    CommandHelperFunctions.Flatten(
                        CommandHelperFunctions.CreateByteRange( 33, 126 ),
                        CommandHelperFunctions.Sb( "\n" )
                    ), 10
                ),
                C_AutoCutterFullCutWithFeed
            } );
        }

        /// <summary>
        /// Sends no density command, so one line prints at the density already set, then the job
        /// full-cuts.
        /// </summary>
        public static byte[] TP_CurrentDensity()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization, C_Cancel2ColorPrintMode,
                CommandHelperFunctions.Sb( "Print Density: Current Density\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),
                C_AutoCutterFullCutWithFeed
            } );
        }

        /// <summary>
        /// Prints four marker lines separated by gaps of one, two and four 160 feeds (160, 320,
        /// 640), so each gap is double the one before. A 51 feed follows before the full cut.
        /// </summary>
        public static byte[] TP_FeedExponential()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization, C_Cancel2ColorPrintMode,
                EightPixelLine,
                C_Feed8DotsPerMM_160, EightPixelLine,
                C_Feed8DotsPerMM_160, C_Feed8DotsPerMM_160, EightPixelLine,
                C_Feed8DotsPerMM_160, C_Feed8DotsPerMM_160, C_Feed8DotsPerMM_160, C_Feed8DotsPerMM_160, EightPixelLine,
                C_Feed8DotsPerMM_51, C_AutoCutterFullCutWithFeed
            } );
        }
        /// <summary>
        /// Prints 30 copies of "1234567890" with no line feeds between them, then one line feed and
        /// a partial cut. The SK1 presenter variant below asks for 90 copies.
        /// </summary>
        public static byte[] TP_CharacterPitch()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization,
                CommandHelperFunctions.RepeatByteCommand( CommandHelperFunctions.Sb("1234567890"), 30 ),
                C_LineFeed,
                C_AutoCutterPartialCutWithFeed
            } );
        }

        public static byte[] TP_CharacterPitch_SK1_Presenter()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization,
                CommandHelperFunctions.RepeatByteCommand( CommandHelperFunctions.Sb("1234567890"), 90 ),
                C_LineFeed,
                C_AutoCutterPartialCutWithFeed
            } );
        }

        /// <summary>
        /// Feeds 80 and ends with a form feed; no cut command is sent.
        /// </summary>
        public static byte[] TP_FormFeed()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization, C_Feed8DotsPerMM_80, C_FormFeed
            } );
        }

        /// <summary>
        /// Sends eight carriage returns with nothing printed, then C_AutoCutterFullCut, the cut
        /// without a feed.
        /// </summary>
        public static byte[] TP_CRCode()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization, CommandHelperFunctions.RepeatByteCommand( C_CRCode, 8 ), C_AutoCutterFullCut
            } );
        }

        /// <summary>
        /// Sends the black and red color commands without first selecting two-color mode, unlike
        /// TP_ColorPrinting, and prints black before red.
        /// </summary>
        public static byte[] TP_PrintMode()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization,
                C_SetPrintColor_Black, CommandHelperFunctions.Sb( "Black\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_SetPrintColor_Red, CommandHelperFunctions.Sb( "Red\n" ),
                CommandHelperFunctions.CreateByteRange( 33, 126 ), CommandHelperFunctions.Sb( "\n\n" ),

                C_AutoCutterFullCutWithFeed
            } );
        }

        /// <summary>
        /// Prints ten identical "Line Feed" lines, each ended by C_LineFeed, so the line spacing
        /// shows between them, then partial-cuts.
        /// </summary>
        public static byte[] TP_LineSpacing()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization,
                CommandHelperFunctions.Sb( "Line Feed" ), C_LineFeed,
                CommandHelperFunctions.Sb( "Line Feed" ), C_LineFeed,
                CommandHelperFunctions.Sb( "Line Feed" ), C_LineFeed,
                CommandHelperFunctions.Sb( "Line Feed" ), C_LineFeed,
                CommandHelperFunctions.Sb( "Line Feed" ), C_LineFeed,
                CommandHelperFunctions.Sb( "Line Feed" ), C_LineFeed,
                CommandHelperFunctions.Sb( "Line Feed" ), C_LineFeed,
                CommandHelperFunctions.Sb( "Line Feed" ), C_LineFeed,
                CommandHelperFunctions.Sb( "Line Feed" ), C_LineFeed,
                CommandHelperFunctions.Sb( "Line Feed" ), C_LineFeed,
                C_AutoCutterPartialCutWithFeed
            } );
        }

        /// <summary>
        /// Sends sixteen line feeds after initialization and no cut command.
        /// </summary>
        public static byte[] TP_LineFeedForCut()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization,
                CommandHelperFunctions.RepeatByteCommand(C_LineFeed, 16)
            } );
        }

        /// <summary>
        /// Each buzzer method returns a single activation sequence with no initialization. The TP_
        /// forms are six bytes; the DP_ and StarPRNT_ forms are fourteen.
        /// </summary>
        public static byte[] TP_Buzzer1()
        {
            return C_ActivateBuzzer1_400Milliseconds;
        }

        public static byte[] DP_Buzzer1()
        {
            return C_ActivateBuzzer1_400MillisecondsForDP;
        }

        public static byte[] StarPRNT_Buzzer1()
        {
            return C_ActivateBuzzer1_400MillisecondsForStarPRNT;
        }

        public static byte[] MCSound()
        {
            return C_MCSoundDefault;
        }

        public static byte[] TP_Buzzer2()
        {
            return C_ActivateBuzzer2_400Milliseconds;
        }

        public static byte[] DP_Buzzer2()
        {
            return C_ActivateBuzzer2_400MillisecondsForDP;
        }

        public static byte[] StarPRNT_Buzzer2()
        {
            return C_ActivateBuzzer2_400MillisecondsForStarPRNT;
        }

        public static byte[] StarPRNT_Buzzer3()
        {
            return C_ActivateBuzzer3_400MillisecondsForStarPRNT;
        }

        public static byte[] StarPRNT_Buzzer4()
        {
            return C_ActivateBuzzer4_400MillisecondsForStarPRNT;
        }

        /// <summary>
        /// Returns the indicator sequence alone; the green and red methods differ only in the
        /// property they return.
        /// </summary>
        public static byte[] TP_SnoutGreen()
        {
            return C_ActivateSnoutGreen;
        }

        public static byte[] TP_SnoutRed()
        {
            return C_ActivateSnoutRed;
        }


        /// <summary>
        /// Sets the presenter mode right after initialization and prints two title lines. It then
        /// prints rows from Helper_DotedLine600 with offsets cycling 0 to 7, each followed by a 24
        /// feed, and adds one more 24 feed before the partial cut. Each row is 2500 bytes, so the
        /// job runs to tens of kilobytes. The four presenter jobs differ mainly in the mode
        /// property and the second title line.
        /// </summary>
        public static byte[] TP_PresenterLoopHoldRetract()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization, C_PresenterLoopHoldRetract,
                CommandHelperFunctions.Sb("Presenter Test"), C_LineFeed,
                CommandHelperFunctions.Sb("Loop - Hold(Await Removal) - Retract"), C_LineFeed,

                Helper_DotedLine600(0), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(1), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(2), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(3), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(4), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(5), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(6), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(7), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(0), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(1), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(2), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(3), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(4), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(5), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(6), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(7), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(0), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(0), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(1), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(2), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(3), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(4), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(5), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(6), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(7), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(0), C_Feed8DotsPerMM_24,
                C_Feed8DotsPerMM_24,

                C_AutoCutterPartialCutWithFeed
            } );
        }

        /// <summary>
        /// As TP_PresenterLoopHoldRetract, but uses C_PresenterLoopHoldEject, the mode whose fourth
        /// byte is 0x01.
        /// </summary>
        public static byte[] TP_PresenterLoopHoldEject()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization, C_PresenterLoopHoldEject,
                CommandHelperFunctions.Sb("Presenter Test"), C_LineFeed,
                CommandHelperFunctions.Sb("Loop - Hold(Await Removal) - Eject"), C_LineFeed,

                Helper_DotedLine600(0), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(1), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(2), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(3), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(4), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(5), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(6), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(7), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(0), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(0), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(1), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(2), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(3), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(4), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(5), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(6), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(7), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(0), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(0), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(1), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(2), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(3), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(4), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(5), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(6), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(7), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(0), C_Feed8DotsPerMM_24,
                C_Feed8DotsPerMM_24,

                C_AutoCutterPartialCutWithFeed
            } );
        }

        /// <summary>
        /// As the other presenter jobs, with C_PresenterNoLoopHoldRetract, fourth byte 0x02.
        /// </summary>
        public static byte[] TP_PresenterNoLoopHoldRetract()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization, C_PresenterNoLoopHoldRetract,
                CommandHelperFunctions.Sb("Presenter Test"), C_LineFeed,
                CommandHelperFunctions.Sb("NoLoop - Hold(Await Removal) - Retract"), C_LineFeed,

                Helper_DotedLine600(0), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(1), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(2), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(3), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(4), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(5), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(6), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(7), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(0), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(0), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(1), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(2), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(3), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(4), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(5), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(6), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(7), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(0), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(0), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(1), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(2), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(3), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(4), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(5), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(6), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(7), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(0), C_Feed8DotsPerMM_24,
                C_Feed8DotsPerMM_24,

                C_AutoCutterPartialCutWithFeed
            } );
        }

        /// <summary>
        /// As the other presenter jobs, with C_PresenterNoLoopHoldEject, fourth byte 0x03.
        /// </summary>
        public static byte[] TP_PresenterNoLoopHoldEject()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization, C_PresenterNoLoopHoldEject,
                CommandHelperFunctions.Sb("Presenter Test"), C_LineFeed,
                CommandHelperFunctions.Sb("NoLoop - Hold(Await Removal) - Eject"), C_LineFeed,

                Helper_DotedLine600(0), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(1), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(2), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(3), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(4), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(5), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(6), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(7), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(0), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(1), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(2), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(3), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(4), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(5), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(6), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(7), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(0), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(0), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(1), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(2), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(3), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(4), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(5), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(6), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(7), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(0), C_Feed8DotsPerMM_24,
                C_Feed8DotsPerMM_24,

                C_AutoCutterPartialCutWithFeed
            } );
        }

        /// <summary>
        /// Prints one full cycle of Helper_DotedLine600 offsets 0 to 7. Column c is filled only in
        /// the row whose offset is c mod 8, so across the eight rows every column gets exactly one
        /// dot. An extra 24 feed and a partial cut follow.
        /// </summary>
        public static byte[] TP_StaggeredLines()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization,
                Helper_DotedLine600(0), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(1), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(2), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(3), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(4), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(5), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(6), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(7), C_Feed8DotsPerMM_24,
                C_Feed8DotsPerMM_24,

                C_AutoCutterPartialCutWithFeed
            } );
        }

        /// <summary>
        /// Prints four cycles of the same eight staggered rows, 32 in all, before the extra feed
        /// and cut.
        /// </summary>
        public static byte[] TP_StaggeredLines_SK1_Presenter()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization,
                Helper_DotedLine600(0), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(1), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(2), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(3), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(4), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(5), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(6), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(7), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(0), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(1), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(2), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(3), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(4), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(5), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(6), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(7), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(0), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(1), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(2), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(3), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(4), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(5), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(6), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(7), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(0), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(1), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(2), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(3), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(4), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(5), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(6), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(7), C_Feed8DotsPerMM_24,
                C_Feed8DotsPerMM_24,

                C_AutoCutterPartialCutWithFeed
            } );
        }

        /// <summary>
        /// Delegates to DP9Wire_HeadPinCheck; no further commands are added.
        /// </summary>
        public static byte[] SP500_StaggeredLines()
        {
            return DP9Wire_HeadPinCheck();
        }

        /// <summary>
        /// Delegates to DP18Wire_HeadPinCheck; no further commands are added.
        /// </summary>
        public static byte[] SP700_StaggeredLines()
        {
            return DP18Wire_HeadPinCheck();
        }

        /// <summary>
        /// Prints nine barcode types in turn, each as a label line followed by its builder with
        /// sample data, then partial-cuts. The builders pass data through unchecked, so each sample
        /// must already fit its symbology, e.g. the JAN/EAN13 sample has 13 digits and the JAN/EAN8
        /// sample 8.
        /// </summary>
        public static byte[] TP_BarCodes()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization,
                CommandHelperFunctions.Sb( "UPC-E\n" ), C_BarCode_UPC_E( CommandHelperFunctions.Sb( "01234500005" ) ),
                CommandHelperFunctions.Sb( "\nUPC-A\n" ), C_BarCode_UPC_A( CommandHelperFunctions.Sb( "12345678901" ) ),
                CommandHelperFunctions.Sb( "\nJAN/EAN8\n" ), C_BarCode_JAN_EAN8( CommandHelperFunctions.Sb( "12345670" ) ),
                CommandHelperFunctions.Sb( "\nJAN/EAN13\n" ), C_BarCode_JAN_EAN13( CommandHelperFunctions.Sb( "1234567890128" ) ),
                CommandHelperFunctions.Sb( "\nCode39\n" ), C_BarCode_Code39( CommandHelperFunctions.Sb( "ABC123" ) ),
                CommandHelperFunctions.Sb( "\nITF\n" ), C_BarCode_ITF( CommandHelperFunctions.Sb( "123456" ) ),
                CommandHelperFunctions.Sb( "\nCode128\n" ), C_BarCode_Code128( CommandHelperFunctions.Sb( "" ) ),
                CommandHelperFunctions.Sb( "\nCode93\n" ), C_BarCode_Code93( CommandHelperFunctions.Sb( "" ) ),
                CommandHelperFunctions.Sb( "\nNW-7\n" ), C_BarCode_NW_7( CommandHelperFunctions.Sb( "A1234$/+B" ) ),
                C_AutoCutterPartialCutWithFeed
            } );
        }

        /// <summary>
        /// Prints the same nine types in the same label order, with shorter Code39 and NW-7 samples
        /// and different Code128 and Code93 samples.
        /// </summary>
        public static byte[] TP_BarCodes2inch()
        {
            return CommandHelperFunctions.Flatten( new byte[][]
            {
                C_CommandInitialization,
                CommandHelperFunctions.Sb( "UPC-E\n" ), C_BarCode_UPC_E( CommandHelperFunctions.Sb( "01234500005" ) ),
                CommandHelperFunctions.Sb( "\nUPC-A\n" ), C_BarCode_UPC_A( CommandHelperFunctions.Sb( "12345678901" ) ),
                CommandHelperFunctions.Sb( "\nJAN/EAN8\n" ), C_BarCode_JAN_EAN8( CommandHelperFunctions.Sb( "12345670" ) ),
                CommandHelperFunctions.Sb( "\nJAN/EAN13\n" ), C_BarCode_JAN_EAN13( CommandHelperFunctions.Sb( "1234567890128" ) ),
                CommandHelperFunctions.Sb( "\nCode39\n" ), C_BarCode_Code39( CommandHelperFunctions.Sb( "A123" ) ),
                CommandHelperFunctions.Sb( "\nITF\n" ), C_BarCode_ITF( CommandHelperFunctions.Sb( "123456" ) ),
                CommandHelperFunctions.Sb( "\nCode128\n" ), C_BarCode_Code128( CommandHelperFunctions.Sb( "AB123" ) ),
                CommandHelperFunctions.Sb( "\nCode93\n" ), C_BarCode_Code93( CommandHelperFunctions.Sb( "ABC123" ) ),
                CommandHelperFunctions.Sb( "\nNW-7\n" ), C_BarCode_NW_7( CommandHelperFunctions.Sb( "A12$/+B" ) ),
                C_AutoCutterPartialCutWithFeed
            } );
        }

        /// <summary>
        /// Prints only the ITF type, followed by a full cut rather than a partial one.
        /// </summary>
        public static byte[] DP_BarCodes()
        {
            return CommandHelperFunctions.Flatten( new byte[][] {
                C_CommandInitialization,
                CommandHelperFunctions.Sb( "\nITF\n" ), C_BarCode_ITF(CommandHelperFunctions.Sb("123456")),
                C_AutoCutterFullCutWithFeed
            } );
        }

        /// <summary>
        /// Builds one dotted raster row. The list starts with the four-byte header, then gets
        /// whiteOffSet blank three-byte groups, then pattern groups up to 832 (4 * 208) in a cycle
        /// of one 0xff group and seven blank groups. For offsets 0 to 832 the row always holds 832
        /// groups, 2500 bytes with the header, and the offset only shifts where the dots fall. An
        /// offset above 832 skips the pattern loop, leaving only that many blank groups.
        /// </summary>
        private static byte[] Helper_DotedLine600(int whiteOffSet)
        {
            var tempList = new List<byte>( new byte[] { 0x1B, 0x58, 0x40, 0x03 } );
            for( int whiteOffSetIndex = 0; whiteOffSetIndex < whiteOffSet; whiteOffSetIndex++ )
                tempList.AddRange( new byte[] { 0x00, 0x00, 0x00 } );

            // line counts groups within the current phase and drawLine selects the phase. Trace
            // with whiteOffSet 2: groups 0 and 1 are padding, group 2 is filled, groups 3 to 9 are
            // blank while line goes 1 to 7, and group 10 is filled again.
            int line = 1;
            bool drawLine = true;
            // The loop starts at whiteOffSet rather than 0, so padding plus pattern stays at 832
            // groups. A negative offset adds no padding but runs the pattern loop more than 832
            // times.
            for( int widthIndex = whiteOffSet; widthIndex < 4 * 208; widthIndex++ )
            {
                if( drawLine == true )
                {
                    tempList.AddRange( new byte[] { 0xff, 0xff, 0xff } );
                    if( line == 1 )
                    {
                        line = 0;
                        drawLine = false;
                    }
                }
                else
                {
                    tempList.AddRange( new byte[] { 0x00, 0x00, 0x00 } );
                    if( line == 7 )
                    {
                        line = 0;
                        drawLine = true;
                    }
                }

                // Runs after either branch, so a reset to 0 becomes 1 before the next group. That
                // is why the filled run lasts one group and the blank run lasts seven.
                line++;
            }
            return tempList.ToArray();
        }

        /// <summary>
        /// Builds a nine-position check on its own rather than through the shared properties. It
        /// starts with the same two bytes as C_CommandInitialization and then prints a title row.
        /// Each title cell is 0x20, the ASCII digit for titleIndex + 1 (0x31 to 0x39), and 0x20,
        /// giving labels 1 to 9. Nine raster rows follow, each moving a single set bit one
        /// position, and a three-byte closing command.
        /// </summary>
        private static byte[] DP9Wire_HeadPinCheck()
        {
            var tempList = new List<byte>();
            tempList.AddRange( new byte[] { 0x1B, 0x40 } );

            //Draw Title Row
            for( int titleIndex = 0; titleIndex < 9; titleIndex++ )
                tempList.AddRange( new byte[]{ 0x20, ( byte )( ( titleIndex + 0x30 ) + 1 ), 0x20 } );

            //Print Line
            tempList.Add( 0x0A );

            //Specify Half Dot Mode
            for( int scanlineIndex = 0; scanlineIndex < 8; scanlineIndex++ )
            {
                // Each of the eight rows repeats the same five-byte header before its data. The
                // third byte, 0x00, is where the 18-wire version uses 0x04.
                tempList.AddRange( new byte[] { 0x1B, 0x5E, 0x00, 0x0F, 0x00 } );

                for( int widthIndex = 0; widthIndex < 15; widthIndex++ )
                {
                    // 0x80 >> scanlineIndex moves the single set bit down one place per row: 0x80
                    // on row 0, 0x40 on row 1, down to 0x01 on row 7. Each value is paired with
                    // 0x00, and the pair is written 15 times across the row.
                    tempList.AddRange( new byte[] { ( byte )( 0x80 >> scanlineIndex ), 0x00 } );
                }
            }

            // A ninth row sets the top bit of the second byte instead, so the rows cover nine bit
            // positions in all, one for each title label.
            tempList.AddRange( new byte[] { 0x1B, 0x5E, 0x00, 0x0F, 0x00 } );
            for( int widthIndex = 0; widthIndex < 15; widthIndex++ )
            {
                tempList.AddRange( new byte[] { 0x00, 0x80 } );
            }

            // Ends with this three-byte command rather than a cut property. Its last byte is 0x03,
            // unlike the 0x33 of C_AutoCutterPartialCutWithFeed.
            tempList.AddRange( new byte[] { 0x1B, 0x64, 0x03 } );

            return tempList.ToArray();
        }

        /// <summary>
        /// Covers eighteen positions in two labelled blocks using three-byte groups. The first
        /// title row labels 1 to 9 over nine rows. The second row's cells are 0x20, the ASCII digit
        /// 1, then the digit for titleIndex, giving labels 10 to 18 over nine more rows. In total
        /// the bit moves through 8 + 1 positions, then 7 + 2.
        /// </summary>
        private static byte[] DP18Wire_HeadPinCheck()
        {
            var tempList = new List<byte>();
            tempList.AddRange( new byte[] { 0x1B, 0x40 } );

            //Draw Title Row
            for( int titleIndex = 0; titleIndex < 9; titleIndex++ )
                tempList.AddRange( new byte[] { 0x20, ( byte )( ( titleIndex + 0x30 ) + 1 ), 0x20 } );

            //Print Line
            tempList.Add( 0x0A );

            //Specify Half Dot Mode
            for( int scanlineIndex = 0; scanlineIndex < 8; scanlineIndex++ )
            {
                // Same header shape as the 9-wire check, but with 0x04 as its third byte, and each
                // column is three bytes instead of two.
                tempList.AddRange( new byte[] { 0x1B, 0x5E, 0x04, 0x0F, 0x00 } );

                for( int widthIndex = 0; widthIndex < 15; widthIndex++ )
                {
                    // Walks the set bit through the first byte of each group, 0x80 on row 0 down
                    // to 0x01 on row 7, for positions 1 to 8.
                    tempList.AddRange( new byte[] { ( byte )( 0x80 >> scanlineIndex ), 0x00, 0x00 } );
                }
            }

            // Position 9 is the top bit of the middle byte, closing the first labelled block
            // before the line feed and second title row.
            tempList.AddRange( new byte[] { 0x1B, 0x5E, 0x04, 0x0F, 0x00 } );
            for( int widthIndex = 0; widthIndex < 15; widthIndex++ )
            {
                tempList.AddRange( new byte[] { 0x00, 0x80, 0x00 } );
            }

            //Print Line
            tempList.Add( 0x0A );

            //Draw Title Row
            for( int titleIndex = 0; titleIndex < 9; titleIndex++ )
                tempList.AddRange( new byte[] { 0x20, 0x31, ( byte )( titleIndex + 0x30 ) } );

            //Print Line
            tempList.Add( 0x0A );


            //Specify Half Dot Mode
            for( int scanlineIndex = 0; scanlineIndex < 7; scanlineIndex++ )
            {
                tempList.AddRange( new byte[] { 0x1B, 0x5E, 0x04, 0x0F, 0x00 } );

                for( int widthIndex = 0; widthIndex < 15; widthIndex++ )
                {
                    // scanlineIndex + 1 skips the 0x80 already used for position 9, so these seven
                    // rows run 0x40 down to 0x01 in the middle byte, positions 10 to 16.
                    tempList.AddRange( new byte[] { 0x00, ( byte )( 0x80 >> ( scanlineIndex + 1 ) ), 0x00 } );
                }
            }

            for( int scanlineIndex = 0; scanlineIndex < 2; scanlineIndex++ )
            {
                tempList.AddRange( new byte[] { 0x1B, 0x5E, 0x04, 0x0F, 0x00 } );

                for( int widthIndex = 0; widthIndex < 15; widthIndex++ )
                {
                    // The last two rows set 0x80 and then 0x40 in the third byte, positions 17 and
                    // 18, matching the ninth label of the second row.
                    tempList.AddRange( new byte[] { 0x00, 0x00, ( byte )( 0x80 >> scanlineIndex ) } );
                }
            }

            // Ends with the same three-byte closing command as the 9-wire check.
            tempList.AddRange( new byte[] { 0x1B, 0x64, 0x03 } );

            return tempList.ToArray();
        }

        /// <summary>
        /// Sends C_ResetPINCode first, with no initialization before it. Then come two Sb parts: a
        /// message asking for the device power to be turned off and on, and four newline
        /// characters. No cut command is sent.
        /// </summary>
        public static byte[] TP_ResetPINCode()
        {
            return CommandHelperFunctions.Flatten( new byte[][] {
                StarCommands.C_ResetPINCode,
                CommandHelperFunctions.Sb("Reset PIN Code to \"1234\"" + "\n" + "Please turn the device power OFF and ON."), CommandHelperFunctions.Sb("\n\n\n\n")
            } );
        }
    }
}
