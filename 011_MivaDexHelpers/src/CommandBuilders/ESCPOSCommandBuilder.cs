using System;
using System.Drawing;
using System.Drawing.Imaging;

using MivaDex.Helpers.Properties;

using System.Drawing.Printing;
using System.ServiceProcess;

namespace MivaDex.Helpers.CommandBuilders
{
    /// <summary>
    /// Builds raw ESC/POS byte commands. Every builder is static and returns a fresh array, so no
    /// state is shared between calls.
    /// </summary>
    public sealed class ESCPOSCommandBuilder
    {
        /// <summary>
        /// Colors corresponding to the LOGO STORE (RAM) command.
        /// </summary>
        public enum ColorType
        {
            /// <summary>
            /// Black is the only colour BuildLogoStoreCommand2 accepts; any other value throws
            /// NotSupportedException.
            /// </summary>
            Black = 0,
            Mono = Black,
            K_BLACK = Black
        }

        /// <summary>
        /// Commands corresponding to the CUT (PAPER) command.
        /// </summary>
        public enum CutType
        {
            /// <summary>
            /// NoCut and any unlisted value make BuildCutCommand return an empty array rather than
            /// throw.
            /// </summary>
            NoCut = 0,
            FullCut,
            PartialCut,
            FullCutWithFeed,
            PartialCutWithFeed,
            FeedCut = FullCutWithFeed,
            Partial = PartialCut,
            SemiCutWithFeed = PartialCutWithFeed
        }

        /// <summary>
        /// Constructor for the ESCPOSCommandBuilder class.
        /// </summary>
        private ESCPOSCommandBuilder()
        {
        }

        /// <summary>
        /// Build a printer command for printing an image on thermal ESC/POS printers.
        /// </summary>
        public static byte[] BuildThermalImagePrintCommand(Bitmap image)
        {
            // This command does not support images with a width larger than 65535.
            // Monochrome images (do not contain shades of gray).
            // widthLengthSections = 3*widthLength. For every 24x8 cut Width * 3bytes.
            int width = image.Width;
            // Width is written as two bytes per band, so widths above 65535 are truncated in the
            // header while the data still holds every column.
            int height = image.Height;

            // This command of ESC/POS works with a length mulitple of 24 pixels. In case we should create a command which
            // is not multiple of 24 pixels we should create space on the buffer for the remaining bits, and
            // work with all 0 for this reason. It is a multiple of 24 if the rest of the division has no remain.
            byte[] command = new byte[(RoundNumberTo24(height) / 24) * (5 + (width * 3) + 3)];

            // The buffer is zero-filled when allocated, so the |= writes below only set bits. Rows
            // beyond the image height stay 0 and print blank. Example: height 50 rounds to 72,
            // which gives 3 bands of 5 + width*3 + 3 bytes.
            int offset = 0;
            // Each pass writes one 24-dot band: a 5-byte ESC * header, 3 bytes per column, then a
            // 3-byte feed.
            for (int k = 0; k < RoundNumberTo24(height) / 24; k++)
            {
                command[offset++] = 0x1b; // ESC
                command[offset++] = 0x2a; // *
                command[offset++] = 33; // Monochrome mode 24-Dot Double-Density Mode (210 x 180 DPI) 
                // Example: width 300 gives a low byte of 44 and a high byte of 1.
                command[offset++] = (byte)(width % 256); // Width low byte. Width of the image to print.
                command[offset++] = (byte)(width / 256); // Width high byte.

                for (int i = 0; i < width; i++)
                {
                    // Within a column the top pixel goes to bit 7 of the first byte. The three
                    // bytes cover rows y..y+7, y+8..y+15 and y+16..y+23.
                    int y = k * 24;

                    // A pixel with brightness below 0.5 is printed as a dot. The y < height guard
                    // keeps GetPixel inside the bitmap on the last, padded band.
                    if (y < height) command[offset] |= (byte)((image.GetPixel(i, y).GetBrightness() < 0.5 ? 1 : 0) << 7);
                    if (y + 1 < height) command[offset] |= (byte)((image.GetPixel(i, y + 1).GetBrightness() < 0.5 ? 1 : 0) << 6);
                    if (y + 2 < height) command[offset] |= (byte)((image.GetPixel(i, y + 2).GetBrightness() < 0.5 ? 1 : 0) << 5);
                    if (y + 3 < height) command[offset] |= (byte)((image.GetPixel(i, y + 3).GetBrightness() < 0.5 ? 1 : 0) << 4);
                    if (y + 4 < height) command[offset] |= (byte)((image.GetPixel(i, y + 4).GetBrightness() < 0.5 ? 1 : 0) << 3);
                    if (y + 5 < height) command[offset] |= (byte)((image.GetPixel(i, y + 5).GetBrightness() < 0.5 ? 1 : 0) << 2);
                    if (y + 6 < height) command[offset] |= (byte)((image.GetPixel(i, y + 6).GetBrightness() < 0.5 ? 1 : 0) << 1);
                    if (y + 7 < height) command[offset] |= (byte)((image.GetPixel(i, y + 7).GetBrightness() < 0.5 ? 1 : 0) << 0);

                    offset++;

                    if (y + 8 < height) command[offset] |= (byte)((image.GetPixel(i, y + 8).GetBrightness() < 0.5 ? 1 : 0) << 7);
                    if (y + 9 < height) command[offset] |= (byte)((image.GetPixel(i, y + 9).GetBrightness() < 0.5 ? 1 : 0) << 6);
                    if (y + 10 < height) command[offset] |= (byte)((image.GetPixel(i, y + 10).GetBrightness() < 0.5 ? 1 : 0) << 5);
                    if (y + 11 < height) command[offset] |= (byte)((image.GetPixel(i, y + 11).GetBrightness() < 0.5 ? 1 : 0) << 4);
                    if (y + 12 < height) command[offset] |= (byte)((image.GetPixel(i, y + 12).GetBrightness() < 0.5 ? 1 : 0) << 3);
                    if (y + 13 < height) command[offset] |= (byte)((image.GetPixel(i, y + 13).GetBrightness() < 0.5 ? 1 : 0) << 2);
                    if (y + 14 < height) command[offset] |= (byte)((image.GetPixel(i, y + 14).GetBrightness() < 0.5 ? 1 : 0) << 1);
                    if (y + 15 < height) command[offset] |= (byte)((image.GetPixel(i, y + 15).GetBrightness() < 0.5 ? 1 : 0) << 0);

                    offset++;

                    if (y + 16 < height) command[offset] |= (byte)((image.GetPixel(i, y + 16).GetBrightness() < 0.5 ? 1 : 0) << 7);
                    if (y + 17 < height) command[offset] |= (byte)((image.GetPixel(i, y + 17).GetBrightness() < 0.5 ? 1 : 0) << 6);
                    if (y + 18 < height) command[offset] |= (byte)((image.GetPixel(i, y + 18).GetBrightness() < 0.5 ? 1 : 0) << 5);
                    if (y + 19 < height) command[offset] |= (byte)((image.GetPixel(i, y + 19).GetBrightness() < 0.5 ? 1 : 0) << 4);
                    if (y + 20 < height) command[offset] |= (byte)((image.GetPixel(i, y + 20).GetBrightness() < 0.5 ? 1 : 0) << 3);
                    if (y + 21 < height) command[offset] |= (byte)((image.GetPixel(i, y + 21).GetBrightness() < 0.5 ? 1 : 0) << 2);
                    if (y + 22 < height) command[offset] |= (byte)((image.GetPixel(i, y + 22).GetBrightness() < 0.5 ? 1 : 0) << 1);
                    if (y + 23 < height) command[offset] |= (byte)((image.GetPixel(i, y + 23).GetBrightness() < 0.5 ? 1 : 0) << 0);

                    offset++;
                }

                // Print and feed 24 dots.
                command[offset++] = 0x1b;
                // The feed is 24 dots so the next band starts right below this one; a different
                // feed would leave gaps or overlaps.
                command[offset++] = 0x4a;
                command[offset++] = 24;
            }

            return command;
        }

        /// <summary>
        /// Convert images for ESC/POS printer (Impact Printer)
        /// </summary>
        /// <param name="raw">Print Line（24raw）× counter(1 pixcel =raw° )</param>
        /// <param name="TestImadeData">Print data to send</param>
        /// <param name="image">Image Data to print</param>
        private static void ConvertTestDataESC(int raw, byte[] TestImadeData, Bitmap image)
        {
            Bitmap bmp = new Bitmap(image);

            for (int x = 0; x < image.Width; x++)
            {
                for (int testhigh = 0; testhigh < 8; testhigh++)
                {
                    ShiftBit(bmp, x, 8, testhigh, TestImadeData, raw);
                }
            }
        }

        /// <summary>
        /// Same as ConvertTestDataESC but reads only Lastraw rows, for a final band shorter than 8.
        /// </summary>
        private static void ConvertLastTestDataESC(int raw, byte[] TestImadeData, int Lastraw, Bitmap image)
        {
            Bitmap bmp = new Bitmap(image);

            for (int x = 0; x < image.Width; x++)
            {
                for (int testhigh = 0; testhigh < Lastraw; testhigh++)
                {
                    ShiftBit(bmp, x, 8, testhigh, TestImadeData, raw);
                }
            }
        }

        /// <summary>
        /// Convert an 8-bit dot (column)
        /// </summary>
        /// <param name="picData">Image data</param>
        /// <param name="testWide">Width Size</param>
        /// <param name="testHeight">Size of Height</param>
        /// <param name="testImadeData">Print data to send</param>
        /// <param name="raw">Print line</param>
        private static void ShiftBit(Bitmap picData, int testWide, int bit, int testHeight, byte[] testImadeData, int raw)
        {
            // With bit 16, two rows map to one bit position (testHeight / 2). Every value of
            // bit8reverse % 8 (0 to 7) has a case, and row 0 sets the high bit.
            int bit8reverse;

            if (bit == 16)
            {
                bit8reverse = testHeight / 2;
            }
            else
            {
                bit8reverse = testHeight;
            }

            try
            {
                // Only pure-zero red counts as a dot here, unlike the brightness test used
                // elsewhere. GetPixel outside the bitmap throws, and the empty catch below
                // swallows it, leaving that bit clear.
                if (picData.GetPixel(testWide, testHeight + (raw * bit)).R == 0)
                {
                    switch (bit8reverse % 8)
                    {
                        case 7:
                            testImadeData[testWide] |= 1;//00000001;
                            break;
                        case 6:
                            testImadeData[testWide] |= 2;//00000010;
                            break;
                        case 5:
                            testImadeData[testWide] |= 4;//00000100;
                            break;
                        case 4:
                            testImadeData[testWide] |= 8;//00001000;
                            break;
                        case 3:
                            testImadeData[testWide] |= 16;//00010000;
                            break;
                        case 2:
                            testImadeData[testWide] |= 32;//00100000;
                            break;
                        case 1:
                            testImadeData[testWide] |= 64;//01000000;
                            break;
                        case 0:
                            testImadeData[testWide] |= 128;//10000000;
                            break;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Build a printer command for printing an image on ESC/POS dot matrix printers.
        /// </summary>
        public static byte[] BuildDotMatrixImagePrintCommand(Bitmap image)
        {
            // This command does not support images with a width larger than 65535.
            // Monochrome images (do not contain shades of gray).
            // widthLengthSections = 1*widthLength. For every 9x8 cut Width * 1byte.
            int width = image.Width;
            // Dot-matrix output uses 8-dot bands: one byte per column, with the top row in bit 7.
            int height = image.Height;

            // This command of ESC/POS works with a length mulitple of 8 pixels pixels. In case we should create a command which
            // is not multiple of 8 pixels we should create space on the buffer for the remaining bits, and
            // work with all 0 for this reason. It is a multiple of 8 if the rest of the division has no remain.
            int CommandSize = 2;
            // Example: height 20 rounds to 24, which gives 3 lines.
            int linesCount = RoundNumberTo8(height) / 8;

            // Each line is a 5-byte ESC * header, width data bytes, then ESC 3 n (3 bytes) and CR
            // LF (2 bytes).
            int linesSize = 5 + width + 3 + 2;

            // The 2 extra bytes hold the ESC @ initialisation written once at the start.
            int totalCommandSize = CommandSize + (linesCount * linesSize);

            byte[] command = new byte[totalCommandSize];

            int offset = 0;

            command[offset++] = 0x1b; // ESC
            command[offset++] = 0x40; // @ Init

            // LOOP

            for (int k = 0; k < RoundNumberTo8(height) / 8; k++)
            {
                command[offset++] = 0x1b; // ESC
                command[offset++] = 0x2a; // *
                command[offset++] = 1; // Monochrome mode 8-Dot Single-Density Mode (92 x 72 DPI)
                command[offset++] = (byte)(width % 256); // Width low byte. Width of the image to print.
                command[offset++] = (byte)(width / 256); // Width high byte.

                for (int i = 0; i < width; i++)
                {
                    int y = k * 8;

                    if (y < height) command[offset] |= (byte)((image.GetPixel(i, y).GetBrightness() < 0.5 ? 1 : 0) << 7);
                    if (y + 1 < height) command[offset] |= (byte)((image.GetPixel(i, y + 1).GetBrightness() < 0.5 ? 1 : 0) << 6);
                    if (y + 2 < height) command[offset] |= (byte)((image.GetPixel(i, y + 2).GetBrightness() < 0.5 ? 1 : 0) << 5);
                    if (y + 3 < height) command[offset] |= (byte)((image.GetPixel(i, y + 3).GetBrightness() < 0.5 ? 1 : 0) << 4);
                    if (y + 4 < height) command[offset] |= (byte)((image.GetPixel(i, y + 4).GetBrightness() < 0.5 ? 1 : 0) << 3);
                    if (y + 5 < height) command[offset] |= (byte)((image.GetPixel(i, y + 5).GetBrightness() < 0.5 ? 1 : 0) << 2);
                    if (y + 6 < height) command[offset] |= (byte)((image.GetPixel(i, y + 6).GetBrightness() < 0.5 ? 1 : 0) << 1);
                    if (y + 7 < height) command[offset] |= (byte)((image.GetPixel(i, y + 7).GetBrightness() < 0.5 ? 1 : 0) << 0);

                    offset++;
                }
                // Line spacing, then CR & LF.
                command[offset++] = 0x1b;
                // ESC 3 16 sets the line spacing used by the following CR LF between bands.
                command[offset++] = 0x33;
                command[offset++] = 16;
                command[offset++] = 0x0D; // CR
                command[offset++] = 0x0A; // LF.
            }

            return command;
        }

        /// <summary>
        /// Build a printer command for storing logo images on ESC/POS/POS Line Thread printers.
        /// </summary>
        /// <param name="logoImages">Images used for building this command which should be all monochrome (do not contain shades of gray).</param>
        /// <returns>The desired command built as an array of bytes.</returns>
        public static byte[] BuildLogoStoreCommand(Bitmap[] logoImages)
        {
            // The logo count is sent as a single byte, so more than 255 logos cannot be encoded.
            if (logoImages.Length > 255)
            {
                throw new ArgumentException(Resources.String_TooManyLogos);
            }

            // FS q n [xL xH yL yH d1....dk]1 ... [xL xH yL yH d1....dk]n
            // The image's height should be a multiple of 8. For this reason we should calculate
            // also the same amount of 0 bits for those images that have empty lines to make them multiples of 8.
            byte[] command = new byte[CalculateLogoStoreCommandSize(logoImages, true)];

            int offset = 0;

            command[offset++] = 0x1c;
            command[offset++] = 0x71;
            // The byte count below comes from CalculateLogoStoreCommandSize, so both methods must
            // keep the same per-logo layout: a 4-byte header plus data.
            command[offset++] = (byte)logoImages.Length; // Number of total logos stored (up to 255).

            foreach (Bitmap logoImage in logoImages)
            {
                // This command does not support images with a width larger than 65535.
                // Monochrome images (do not contain shades of gray).
                int width = logoImage.Width;
                int height = logoImage.Height;

                // This command of ESC/POS/POS Line Thread works with a length mulitple of 8 pixels
                // (widthLengthSections = 1*widthLength). In case we should create a command which
                // is not multiple of 8 pixels we should create space on the buffer for the remaining bits, and
                // work with all 0 for this reason. It is a multiple of 8 if the rest of the division has no remain.
                int roundedWidth = RoundNumberTo8(width); 
                int roundedHeight = RoundNumberTo8(height);

                // The width field counts 8-dot groups, so width 100 rounds to 104 and gives 13.
                int xByteLength = roundedWidth / 8; // widthLengthSections = 1*widthLength
                int yByteLength = roundedHeight / 8;

                command[offset++] = (byte)(xByteLength % 256); // Width low byte. 
                command[offset++] = (byte)(xByteLength / 256); // Width high byte.
                command[offset++] = (byte)(yByteLength % 256); // Height low byte.
                command[offset++] = (byte)(yByteLength / 256); // Height high byte.

                // Data is column-major: for each column, yByteLength bytes run top to bottom.
                // Columns past the real width are written as zero padding.
                for (int i = 0; i < roundedWidth; i++)
                {
                    for (int j = 0; j < yByteLength; j++)
                    {
                        if (i >= width)
                        {
                            command[offset] = 0x0;
                        }
                        else
                        {
                            int y = j * 8;

                            if (y < height) command[offset] |= (byte)((logoImage.GetPixel(i, y).GetBrightness() < 0.5 ? 1 : 0) << 7);
                            if (y + 1 < height) command[offset] |= (byte)((logoImage.GetPixel(i, y + 1).GetBrightness() < 0.5 ? 1 : 0) << 6);
                            if (y + 2 < height) command[offset] |= (byte)((logoImage.GetPixel(i, y + 2).GetBrightness() < 0.5 ? 1 : 0) << 5);
                            if (y + 3 < height) command[offset] |= (byte)((logoImage.GetPixel(i, y + 3).GetBrightness() < 0.5 ? 1 : 0) << 4);
                            if (y + 4 < height) command[offset] |= (byte)((logoImage.GetPixel(i, y + 4).GetBrightness() < 0.5 ? 1 : 0) << 3);
                            if (y + 5 < height) command[offset] |= (byte)((logoImage.GetPixel(i, y + 5).GetBrightness() < 0.5 ? 1 : 0) << 2);
                            if (y + 6 < height) command[offset] |= (byte)((logoImage.GetPixel(i, y + 6).GetBrightness() < 0.5 ? 1 : 0) << 1);
                            if (y + 7 < height) command[offset] |= (byte)((logoImage.GetPixel(i, y + 7).GetBrightness() < 0.5 ? 1 : 0) << 0);
                        }

                        offset++;
                    }
                }
            }

            return command;
        }

        /// <summary>
        /// Calculates the size of a FS q command.
        /// </summary>
        /// <param name="logoImages">The images to be included in the command.</param>
        /// <param name="includeCommandSize">A flag for determining if the command size should be included.</param>
        /// <returns>The size of the command in bytes.</returns>
        public static int CalculateLogoStoreCommandSize(Bitmap[] logoImages, bool includeCommandSize)
        {
            int commandSize = 0;

            if (includeCommandSize)
            {
                commandSize += 3;
            }

            foreach (Bitmap logoImage in logoImages)
            {
                if (includeCommandSize)
                {
                    commandSize += 4;
                }

                int width = logoImage.Width;
                int height = logoImage.Height;
                int roundedWidth = RoundNumberTo8(width);
                int roundedHeight = RoundNumberTo8(height);

                // This uses the rounded width in dots, not divided by 8. It matches the loop in
                // BuildLogoStoreCommand, which writes roundedWidth columns of yByteLength bytes
                // each.
                int xByteLength = roundedWidth;
                int yByteLength = roundedHeight / 8;

                // Logos over the width or height limit throw here, before any buffer is allocated.
                if (xByteLength > 1023 || yByteLength > 288)
                {
                    throw new ArgumentException(Resources.String_Exceed_MaxLogoSize);
                }

                // Example: a 100x50 logo gives 104 * 7 = 728 data bytes, plus 4 header bytes.
                commandSize += xByteLength * yByteLength;
            }

            return commandSize;
        }

        public static byte[] BuildLogoStoreCommand2(Bitmap logoImage, char[] keyCode, ColorType colorType)
        {
            if (colorType != ColorType.Black)
            {
                throw new NotSupportedException();
            }

            // A key code that is not exactly two characters returns null instead of throwing, so
            // callers must check for null.
            if (keyCode.Length != 2)
            {
                return null;
            }

            byte[] command = new byte[CalculateLogoStoreCommand2Size(logoImage, true)];

            int offset = 0;

            command[offset++] = 0x1d;
            command[offset++] = 0x38;
            command[offset++] = 0x4c;

            int pL, pH, pm, pn;

            // The parameter length excludes the 7-byte GS 8 L pL pH pm pn prefix. It is split
            // little-endian into four bytes.
            int tpL = CalculateLogoStoreCommand2Size(logoImage, false);
            pL = tpL % 256;
            pH = (tpL / 256) % 256;
            pm = (tpL / 65536) % 256;
            pn = (tpL / 16777216) % 256;

            command[offset++] = (byte)pL;
            command[offset++] = (byte)pH;
            command[offset++] = (byte)pm;
            command[offset++] = (byte)pn;

            command[offset++] = 0x30;
            command[offset++] = 0x43;
            command[offset++] = 0x30;
            // Each key character is cast straight to a byte, so only characters below 256 are kept
            // intact.
            command[offset++] = (byte)keyCode[0];
            command[offset++] = (byte)keyCode[1];
            command[offset++] = 0x01;

            // This command does not support images with a width larger than 65535.
            // Monochrome images (do not contain shades of gray).
            int width = logoImage.Width;
            int height = logoImage.Height;

            // This command of ESC/POS works with a length mulitple of 8 pixels pixels. In case we should create a command which
            // is not multiple of 8 pixels we should create space on the buffer for the remaining bits, and
            // work with all 0 for this reason. It is a multiple of 8 if the rest of the division has no remain.
            int roundedWidth = RoundNumberTo8(width);
            int roundedHeight = RoundNumberTo8(height);

            int xByteLength = roundedWidth / 8;
            // The data is row-major: one row per pixel line, with no height padding.
            int yByteLength = height;

            // The header carries the real pixel size, while each data row is padded to whole
            // bytes.
            command[offset++] = (byte)(width % 256);
            command[offset++] = (byte)(width / 256);
            command[offset++] = (byte)(height % 256);
            command[offset++] = (byte)(height / 256);

            command[offset++] = 0x31;

            for (int j = 0; j < yByteLength; j++)
            {
                for (int i = 0; i < roundedWidth; i += 8)
                {
                    // values of the next 8 pixels
                    for (int k = 0; k < 8; k++)
                    {
                        if (i + k < width)
                        {
                            // Pixel k in a group sets bit 7-k, so the leftmost pixel is the high
                            // bit. += acts like |= here because each bit is added at most once
                            // into a zeroed byte.
                            command[offset] += (byte)(((logoImage.GetPixel(i + k, j).GetBrightness() < 0.5 ? 1 : 0) << 7) >> k);
                        }
                    }

                    offset++;
                }
            }

            return command;
        }

        public static int CalculateLogoStoreCommand2Size(Bitmap logoImage, bool includeCommandSize)
        {
            int commandSize = 0;

            if (includeCommandSize)
            {
                // The 7 bytes are GS 8 L plus the four length bytes.
                commandSize += 7;
            }

            // These 10 bytes are the fixed fields and the width/height bytes written after the
            // length. The increment below accounts for the colour byte.
            commandSize += 10;

            int width = logoImage.Width;
            int height = logoImage.Height;

            int roundedWidth = RoundNumberTo8(width);
            int roundedHeight = RoundNumberTo8(height);

            int xByteLength = roundedWidth / 8;
            int yByteLength = height;

            commandSize++;

            commandSize += xByteLength * yByteLength;

            return commandSize;
        }

        /// <summary>
        /// Build a printer command for printing a logo image on ESC/POS/POS Line Thread printers.
        /// </summary>
        /// <param name="logoNumber">The logo number that was assigned when the logo store command was declared which should be different than 0.</param>
        /// <returns>The desired command built as an array of bytes.</returns>
        public static byte[] BuildLogoPrintCommand(byte logoNumber)
        {
            // Logo number 0 is rejected, as the parameter documentation requires a nonzero number.
            if (logoNumber == 0)
            {
                throw new ArgumentException(Resources.String_Invalid_LogoNumber);
            }

            byte[] command = new byte[4];

            int offset = 0;

            command[offset++] = 0x1c;
            command[offset++] = 0x70;
            command[offset++] = logoNumber;
            // 0x030 is the ASCII '0' byte (48), not the value 0.
            command[offset++] = 0x030; // LogoControl. The default value is 0.

            return command;
        }

        /// <summary>
        /// Rounds a number to a multiple of 8.
        /// </summary>
        /// <param name="roundNumber">the integer number to round.</param>
        /// <returns>the integer number of a multiple of 8.</returns>
        private static int RoundNumberTo8(int roundNumber)
        {
            // Returns 0 for 0. Negative inputs are not rounded up to a multiple.
            return roundNumber % 8 == 0 ? roundNumber : roundNumber + 8 - roundNumber % 8;
        }

        /// <summary>
        /// Rounds a number to a multiple of 24.
        /// </summary>
        /// <param name="roundNumber">the integer number to round.</param>
        /// <returns>the integer number of a multiple of 24.</returns>
        private static int RoundNumberTo24(int roundNumber)
        {
            return roundNumber % 24 == 0 ? roundNumber : roundNumber + 24 - roundNumber % 24;
        }

        /// <summary>
        /// Build a printer command for implementing cut paper on TUP and mPOP printers.
        /// </summary>
        /// <param name="cutType">The type of cut command desired.</param>
        /// <returns>The desired command built as an array of bytes.</returns>
        public static byte[] BuildCutCommand(CutType cutType)
        {
            switch (cutType)
            {
                case CutType.FullCut:
                    // The feed variants take an extra final byte; here it is always 0.
                    return new byte[]{ 0x1d, 0x56, 0 };
                case CutType.FullCutWithFeed:
                    return new byte[] { 0x1d, 0x56, 65, 0 };
                case CutType.PartialCut:
                    return new byte[] { 0x1d, 0x56, 1 };
                case CutType.PartialCutWithFeed:
                    return new byte[] { 0x1d, 0x56, 66, 0 };
                default:
                    return new byte[0];
            }
        }
    }
}
