using System;
using System.Collections.Generic;
using System.Drawing;

using MivaDex.Helpers.Properties;

namespace MivaDex.Helpers.CommandBuilders
{
    /// <summary>
    /// Page-mode builders. Each command enters page mode, sets the page size, draws, prints the
    /// page and exits page mode, in that order.
    /// </summary>
    public sealed class StarPageCommandBuilder
    {
        #region Private Constants
        private const int STAR_PAGE_MODE_MAX_HEIGHT_MILLIS = 250;
        private const int STAR_PAGE_MODE_MAX_HEIGHT_DOTS = 2000;
        #endregion
        #region Public Enumerations

        /// <summary>
        /// Commands corresponding to the CUT (PAPER) command.
        /// </summary>
        public enum CutType
        {
            NoCut = 0,
            FullCutWithFeed,
            CutFeed = FullCutWithFeed
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor for the StarPageCommandBuilder class.
        /// </summary>
        private StarPageCommandBuilder()
        {
        }

        #endregion

        #region Thermal Methods

        #region BuildThermalPageModeImagePrintCommand

        /// <summary>
        /// Build a printer command for printing an image on thermal printers.
        /// </summary>
        public static byte[] BuildThermalPageModeImagePrintCommand(Bitmap image, int maxHeightDots)
        {
            List<byte> commandBytes = new List<byte>();

            // Enter Page Mode:
            //
            byte[] command_enterPageMode = new byte[]{ 0x1b, 0x43, 0x0a, 0x00 }; // [ESC][C][LF][NUL]
            commandBytes.AddRange(command_enterPageMode);

            // Compute the maximum height of the page
            //
            int maxHeightBytes = 0;
            int maxHeightDots0 = 0;
            // A height above maxHeightDots sets the page to maxHeightDots, and the raster loop
            // below emits only that many rows of the image.
            if (image.Height > maxHeightDots)
            {
                // The Height of the image is larger than the maximum user specified height.
                // So, we use the user specified height.
                maxHeightBytes = RoundNumberTo8(maxHeightDots) / 8;
                maxHeightDots0 = maxHeightDots;
            }
            else
            {
                // The Height of the image is smaller or equal to the maximum
                // user specified height. So, we use the Height of the image.
                maxHeightBytes = RoundNumberTo8(image.Height) / 8;
                maxHeightDots0 = image.Height;
            }
            // Convert max height to char array
            char[] maxHeightChars = maxHeightDots0.ToString("D4").ToCharArray();
            // Convert max height bytes to char array
            char[] maxHeightBytesChars = maxHeightBytes.ToString("D3").ToCharArray();


            // Conver the width to bytes to char array. Check the maximum width first.
            int widthBytes = RoundNumberTo8(image.Width) / 8;
            // The width limit is 104 bytes, i.e. 832 dots. ArgumentOutOfRangeException is thrown
            // with no parameter name.
            if (widthBytes > 104)
            {
                throw new ArgumentOutOfRangeException();
            }
            char[] widthBytesChars = widthBytes.ToString("D3").ToCharArray();

            byte[] command_pageModeSpecifySize = new byte[]{0x1b, 0x44, // [ESC][D]
                                                            (byte)maxHeightBytesChars[0], (byte)maxHeightBytesChars[1], (byte)maxHeightBytesChars[2],
                                                            0x30, 0x0a, 0x00
                                                           }; // Page Mode: Specify size:
                                                              //                   n1        n2         n3      n4   [LF][NUL]
            commandBytes.AddRange(command_pageModeSpecifySize);

            // Raster Graphics.
            //           [ESC][Q][;][a1][a2][a3][a4][,][x1][x2][x3][,][d1]...[dk]...[LF][NUL]
            List<byte> command_imageData = new List<byte>(new byte[]{0x1b, 0x51, 0x3b,
                                                                     0x30, 0x30, 0x30, 0x30, 0x2c, // a1,a2,a3,a4
                                                                     0x30, 0x30, 0x30, 0x30, 0x2c // x1,x2,x3,x4
                                                                    });
            command_imageData.AddRange(new byte[]{(byte)maxHeightChars[0], (byte)maxHeightChars[1],
                                                  (byte)maxHeightChars[2], (byte)maxHeightChars[3],
                                                  0x2c // d1,d2,d3,d4
                                                 });
            command_imageData.AddRange(new byte[] {(byte)widthBytesChars[0], (byte)widthBytesChars[1],
                                                  (byte)widthBytesChars[2], 0x2c
                                                });

            for (int y = 0; y < maxHeightDots0; y++)
            {
                for (int x = 0; x < widthBytes; x++)
                {
                    int x0 = x * 8;
                    byte segment = 0;
                    for (int xi = 0; xi < 8; xi++)
                    {
                        if (x0 + xi < image.Width)
                        {
                            // Pixel xi goes to bit 7-xi, so the leftmost pixel is the high bit.
                            // Bits past the image width stay 0.
                            segment |= (byte)((image.GetPixel(x0 + xi, y).GetBrightness() < 0.5 ? 1 : 0) << 7 - xi);
                        }
                    }
                    command_imageData.Add(segment);
                }
            }

            // The data is the d1..dk bytes alone, followed by one LF and NUL.
            command_imageData.Add((byte)0x0a);
            command_imageData.Add((byte)0x00);

            commandBytes.AddRange(command_imageData.ToArray());

            // Page print
            //      - [ESC][B][LF][NUL]
            byte[] command_pagePrint = new byte[]{0x1b, 0x42, 0x0a, 0x00};
            commandBytes.AddRange(command_pagePrint);

            // Exit Page Mode
            //      - [ESC][I][LF][NUL]
            byte[] command_exitPageMode = new byte[]{0x1b, 0x49, 0x0a, 0x00};
            commandBytes.AddRange(command_exitPageMode);

            return commandBytes.ToArray();
        }

        /// <summary>
        /// Rounds a number to a multiple of 8.
        /// </summary>
        /// <param name="roundNumber">the integer number to round.</param>
        /// <returns>the integer number of a multiple of 8.</returns>
        private static int RoundNumberTo8(int roundNumber)
        {
            return roundNumber % 8 == 0 ? roundNumber : roundNumber + 8 - roundNumber % 8;
        }

        #endregion
        #endregion

        #region Methods shared between different printer types

        /// <summary>
        /// Build a printer command for implementing cut paper on mPOP printers.
        /// </summary>
        /// <param name="cutType">The type of cut command desired.</param>
        /// <returns>The desired command built as an array of bytes.</returns>
        public static byte[] BuildCutCommand(CutType cutType)
        {
            List<byte> commandBytes = new List<byte>();

            // Enter Page Mode:
            //
            byte[] command_enterPageMode = new byte[] { 0x1b, 0x43, 0x0a, 0x00 }; // [ESC][C][LF][NUL]
            commandBytes.AddRange(command_enterPageMode);

            // The page size is fixed at the digits 0,0,0,1, a minimal page that only carries the
            // cut.
            byte[] command_pageModeSpecifySize = new byte[]{0x1b, 0x44, // [ESC][D]
                                                            0x30, 0x30, 0x30, 0x31,  
                                                            0x0a, 0x00
                                                           }; // Page Mode: Specify size:
            //                   n1        n2         n3      n4   [LF][NUL]
            commandBytes.AddRange(command_pageModeSpecifySize);

            byte[] command_pagePrint;
            switch (cutType)
            {
                case CutType.NoCut:
                    // The extra 0x40 byte selects print without cut. FullCutWithFeed and any other
                    // value send the plain ESC B.
                    command_pagePrint = new byte[] { 0x1b, 0x42, 0x40, 0x0a, 0x00 };
                    break;
                case CutType.FullCutWithFeed:
                    command_pagePrint = new byte[] { 0x1b, 0x42, 0x0a, 0x00 };
                    break;
                default:
                    command_pagePrint = new byte[] { 0x1b, 0x42, 0x0a, 0x00 };
                    break;
            }
            commandBytes.AddRange(command_pagePrint);

            // Exit Page Mode
            //      - [ESC][I][LF][NUL]
            byte[] command_pageModeExit = new byte[] { 0x1b, 0x49, 0x0a, 0x00 };
            commandBytes.AddRange(command_pageModeExit);

            return commandBytes.ToArray();

        }

        /// <summary>
        /// Build a printer command for storing logo images on mPOP printers.
        /// </summary>
        /// <param name="logoImages">Images used for building this command which should be all monochrome (do not contain shades of gray).</param>
        /// <returns>The desired command built as an array of bytes.</returns>
        public static byte[] BuildLogoStoreCommand(Bitmap[] logoImages)
        {
            // Delegates to StarCommandBuilder, so the data format is whatever that builder
            // produces.
            return StarCommandBuilder.BuildLogoStoreCommand(logoImages);
        }

        /// <summary>
        /// Calculates the size of a FS q command.
        /// </summary>
        /// <param name="logoImages">The images to be included in the command.</param>
        /// <param name="includeCommandSize">A flag for determining if the command size should be included.</param>
        /// <returns>The size of the command in bytes.</returns>
        public static int CalculateLogoStoreCommandSize(Bitmap[] logoImages, bool includeCommandSize)
        {
            return StarCommandBuilder.CalculateLogoStoreCommandSize(logoImages, includeCommandSize);
        }

        /// <summary>
        /// Build a printer command for printing a logo image on mPOP printers.
        /// </summary>
        /// <param name="logoNumber">The logo number that was assigned when the logo store command was declared which should be different than 0.</param>
        /// <returns>The desired command built as an array of bytes.</returns>
        public static byte[] BuildLogoPrintCommand(byte logoNumber, int heightPixel)
        {
            if (logoNumber == 0)
            {
                throw new ArgumentException(Resources.String_Invalid_LogoNumber);
            }

            // A non-positive height is rejected before any bytes are built.
            if (heightPixel <= 0)
            {
                throw new ArgumentException();
            }

            // Star Page Mode
            List<byte> commandBytes = new List<byte>();

            // Enter Page Mode:
            //
            byte[] command_enterPageMode = new byte[] { 0x1b, 0x43, 0x0a, 0x00 }; // [ESC][C][LF][NUL]
            commandBytes.AddRange(command_enterPageMode);

            // Compute the height of the page
            //
            int heightBytes = RoundNumberTo8(heightPixel) / 8;
            // Convert height bytes to char array
            char[] heightBytesChars = heightBytes.ToString("D3").ToCharArray();

            byte[] command_pageModeSpecifySize = new byte[]{0x1b, 0x44, // [ESC][D]
                                                            (byte)heightBytesChars[0], (byte)heightBytesChars[1], (byte)heightBytesChars[2],
                                                            0x30, 0x0a, 0x00
                                                           }; // Page Mode: Specify size:
                                                              //                   n1        n2         n3      n4   [LF][NUL]
            commandBytes.AddRange(command_pageModeSpecifySize);

            // Convert logo number to char array
            char[] logoNumberChars = logoNumber.ToString("D3").ToCharArray();

            // Print a Logo Image
            //      - [ESC][K][:][n1][n2][n3][n4][,][n1][n2][n3][n4][,][n1][n2][n3][LF][NUL]
            byte[] command_pagemodePrint = new byte[]{0x1b, 0x4b, 0x3a, // [ESC][K][:]
                                                      0x30, 0x30, 0x30, 0x30, 0x2c, // n1,n2,n3,n4
                                                      0x30, 0x30, 0x30, 0x30, 0x2c, // n1,n2,n3,n4
                                                      (byte)logoNumberChars[0], (byte)logoNumberChars[1], (byte)logoNumberChars[2], // n1,n2,n3
                                                      0x0a, 0x00
                                                     }; // [LF][NUL]
            commandBytes.AddRange(command_pagemodePrint);

            // Page print
            //      - [ESC][B][LF][NUL]
            byte[] command_pagePrint = new byte[]{0x1b, 0x42, 0x40, 0x0a, 0x00};
            commandBytes.AddRange(command_pagePrint);

            // Exit Page Mode
            //      - [ESC][I][LF][NUL]
            byte[] command_pageModeExit = new byte[]{0x1b, 0x49, 0x0a, 0x00};
            commandBytes.AddRange(command_pageModeExit);

            // Enter Page Mode:
            commandBytes.AddRange(command_enterPageMode);

            // Cancel the print area
            byte[] command_pagemodeSpecifySize2 = new byte[]{0x1b, 0x44, // [ESC][D]
                                                             0x30, 0x30, 0x38, 0x30, 
                                                             0x0a, 0x00
                                                            }; // Page Mode: Specify size:
                                                               //                   n1        n2         n3      n4   [LF][NUL]
            commandBytes.AddRange(command_pagemodeSpecifySize2);

            // Page print
            commandBytes.AddRange(command_pagePrint);

            // Exit Page Mode
            commandBytes.AddRange(command_pageModeExit);

            return commandBytes.ToArray();
        }

        #endregion
    }
}
