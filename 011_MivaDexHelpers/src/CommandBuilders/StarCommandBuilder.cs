/*
 * Builds raw printer byte sequences: paper cuts, raster image data, logo store and print commands,
 * MSW bank commands and a line feed. Image methods read pixels with GetPixel and pack vertical
 * dots into column bytes, with the top pixel in the most significant bit. Dot-matrix output uses
 * 16-row bands split into an even-row and an odd-row pass; thermal output uses 24-row bands; logos
 * use 8-row strips. MSW commands carry banks and 16-bit bitsets as ASCII hex digits. Projection
 * joins separate commands into one array.
 */
namespace MivaDex.Helpers.CommandBuilders {
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    public sealed class StarCommandBuilder {

        /// <summary>
        /// All members are static. The private constructor blocks instantiation.
        /// </summary>
        private StarCommandBuilder() { }

        /// <summary>
        /// Each cut property builds a new array on every get, so a caller that edits the returned
        /// bytes does not change later results.
        /// </summary>
        public static Byte[] FullCut {
            get { return new Byte[] { 0x1B, 0x64, 0x30 }; }
        }

        public static Byte[] PartialCut {
            get { return new Byte[] { 0x1B, 0x64, 0x31 }; }
        }

        public static Byte[] FullCutWithFeed {
            get { return new Byte[] { 0x1B, 0x64, 0x32 }; }
        }

        public static Byte[] ParcialCutWithFeed {
            get { return new Byte[] { 0x1B, 0x64, 0x33 }; }
        }
        
        /// <summary>
        /// For each full 16-row band it emits two blocks, even rows first and then odd rows. Each
        /// block is a 4-byte header, one byte per image column and a 3-byte trailer. Leftover rows
        /// get the same two-block treatment afterwards. Example: height 40 gives two full bands
        /// (rows 0–31) plus a remainder band of 8 rows (32–39).
        /// </summary>
        public static Byte[] BuildDotMatrixLineModeImagePrintCommand(Bitmap image) {
            List<byte> resultList = new List<byte>();

            // Integer division drops the last Height % 16 rows here; the remainder block below
            // handles them.
            int vparts = image.Height / 16;
            for (int vcount = 0; vcount < vparts; vcount++) {
                int rawCount = 0;
                // The header carries the width as a low byte then a high byte. For example, width
                // 300 gives 44 and 1.
                resultList.AddRange(new byte[] { 0x1B, 0x4C, (byte)(image.Width % 256), (byte)(image.Width / 256) }); //行イメージ開始
                // A new zeroed array is needed because ShiftBit only ORs bits in; pixels that are
                // not dots leave their bits at 0.
                byte[] TestImageData = new byte[image.Width];
                ConvertTestDataStar(vcount, TestImageData, rawCount, image);
                resultList.AddRange(TestImageData);
                // The two passes of a band differ only in the pixel rows they carry and the last
                // trailer byte: 0x01 after the even pass, 0x0F after the odd pass.
                resultList.AddRange(new byte[] { 0x1B, 0x49, 0x01 }); //EoF
                resultList.AddRange(new byte[] { 0x1B, 0x4C, (byte)(image.Width % 256), (byte)(image.Width / 256) }); //行イメージ開始
                rawCount = 1;
                byte[] TestImageData2 = new byte[image.Width];
                ConvertTestDataStar(vcount, TestImageData2, rawCount, image);
                resultList.AddRange(TestImageData2);
                resultList.AddRange(new byte[] { 0x1B, 0x49, 0x0F });//EoF
            }

            // Lastrow is 1–15 when a partial band exists. Passing vparts as the band index makes
            // its rows start at vparts × 16.
            int Lastrow = image.Height % 16;
            if (image.Height % 16 != 0) {
                int LastrawCount = 0;
                resultList.AddRange(new byte[] { 0x1B, 0x4C, (byte)(image.Width % 256), (byte)(image.Width / 256) }); //行イメージ開始
                byte[] LastrowTestImageData = new byte[image.Width];
                ConvertLastTestDataStar(vparts, LastrowTestImageData, Lastrow, LastrawCount, image);
                resultList.AddRange(LastrowTestImageData);
                resultList.AddRange(new byte[] { 0x1B, 0x49, 0x01 }); //EoF
                LastrawCount = 1;
                resultList.AddRange(new byte[] { 0x1B, 0x4C, (byte)(image.Width % 256), (byte)(image.Width / 256) }); //行イメージ開始
                byte[] LeadTestImageData = new byte[image.Width];
                ConvertLastTestDataStar(vparts, LeadTestImageData, Lastrow, LastrawCount, image);
                resultList.AddRange(LeadTestImageData);
                resultList.AddRange(new byte[] { 0x1B, 0x49, 0x0F });//EoF
            }

            return resultList.ToArray();
        }

        /// <summary>
        /// Sets one bit of column byte TestImadeData[TestWide] when the pixel at (TestWide,
        /// TestHeight + raw × bit) has a red value of exactly 0. With bit 16, the row in the band
        /// (0–15) is halved, so the even rows 0,2…14 and the odd rows 1,3…15 each map onto bits
        /// 0–7. Example: raw 2, TestHeight 5 reads row 37, halves to 2 and ORs in 32.
        /// </summary>
        private static void ShiftBit(Bitmap picData, int TestWide, int bit, int TestHeight, byte[] TestImadeData, int raw) {
            int NewTestHeight = 0;
            //8dotもあるならば2で割ってそのままで行ける。
            if (bit == 16) {
                // The halving only truncates, so rows 4 and 5 both land on bit position 2. This is
                // why each pass takes only one parity.
                NewTestHeight = TestHeight / 2;
            } else {
                NewTestHeight = TestHeight ;
            }
            // Any exception from the pixel read is caught and ignored, which leaves that bit clear
            // without stopping the image.
            try {
                // Only the red channel counts. Pure blue (0,0,255) prints a dot; pure red
                // (255,0,0) does not.
                if (picData.GetPixel(TestWide, TestHeight + raw * bit).R == 0) {
                    // Position 0 sets the top bit (128) and position 7 sets the lowest bit (1).
                    switch (NewTestHeight % 8) {
                        case 7:
                            TestImadeData[TestWide] |= 1;
                            break;

                        case 6:
                            TestImadeData[TestWide] |= 2;
                            break;

                        case 5:
                            TestImadeData[TestWide] |= 4;
                            break;

                        case 4:
                            TestImadeData[TestWide] |= 8;
                            break;

                        case 3:
                            TestImadeData[TestWide] |= 16;
                            break;

                        case 2:
                            TestImadeData[TestWide] |= 32;
                            break;

                        case 1:
                            TestImadeData[TestWide] |= 64;
                            break;

                        case 0:
                            TestImadeData[TestWide] |= 128;
                            break;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Fills one column byte per image column for band raw, using 8 rows of a single parity.
        /// rawCount 0 takes the even rows and rawCount 1 the odd rows. Any other value leaves the
        /// array all zero.
        /// </summary>
        private static void ConvertTestDataStar(int raw, byte[] TestImadeData, int rawCount, Bitmap image) {
            // Pixels are read from a copy of the image; the copy is disposed after all columns are
            // done.
            Bitmap imageData = new Bitmap(image);
            for (int TestWide = 0; TestWide < image.Width; TestWide++) {
                if (rawCount == 0) {
                    //偶数
                    for (int TestHeight = 0; TestHeight < 16; TestHeight += 2) {
                        ShiftBit(imageData, TestWide, 16, TestHeight, TestImadeData, raw);
                    }
                } else if (rawCount == 1) {
                    //奇数
                    for (int TestHeight = 1; TestHeight < 16; TestHeight += 2) {
                        ShiftBit(imageData, TestWide, 16, TestHeight, TestImadeData, raw);
                    }
                }
            }
            imageData.Dispose();
        }

        /// <summary>
        /// Same as ConvertTestDataStar for the partial last band, but only rows below Lastraw are
        /// read. Example: Lastraw 5 reads rows 0,2,4 in the even pass and rows 1,3 in the odd pass.
        /// </summary>
        private static void ConvertLastTestDataStar(int raw, byte[] TestImadeData, int Lastraw, int rawCount, Bitmap image) {
            Bitmap image2 = new Bitmap(image);
            for (int TestWide = 0; TestWide < image.Width; TestWide++) {
                if (rawCount == 0) {
                    //偶数
                    for (int TestHeight = 0; TestHeight < Lastraw; TestHeight += 2) {
                        ShiftBit(image2, TestWide, 16, TestHeight, TestImadeData, raw);
                    }
                } else if (rawCount == 1) {
                    //奇数
                    for (int TestHeight = 1; TestHeight < Lastraw; TestHeight += 2) {
                        ShiftBit(image2, TestWide, 16, TestHeight, TestImadeData, raw);
                    }
                }
            }
            image2.Dispose();
        }

        /// <summary>
        /// Splits the image into bands of 24 rows, rounding the height up. Each column of a band
        /// becomes three bytes covering rows 0–7, 8–15 and 16–23, with the top row in the most
        /// significant bit. Example: width 100 and height 50 round to 72 rows, giving 3 bands and 3
        /// × (4 + 300 + 3) = 921 bytes. The last band holds only rows 48 and 49.
        /// </summary>
        public static Byte[] BuildThermalLineModeImagePrintCommand(Bitmap image) {
            int width = image.Width;
            int height = image.Height;

            // The exact output size is computed up front: per band, a 4-byte header, 3 bytes per
            // column and a 3-byte trailer. The writes below fill it exactly.
            byte[] data = new byte[(RoundNumberTo24(height) / 24) * (4 + (width * 3) + 3)];
            int point = 0;
            for (int line = 0; line < (RoundNumberTo24(height) / 24); line++) {
                //行イメージ開始
                data[point++] = 0x1B;
                data[point++] = (byte)'X';
                // The width is written as low byte then high byte, as in the dot-matrix header.
                data[point++] = (byte)(width % 256);
                data[point++] = (byte)(width / 256);

                for (int column = 0; column < width; column++) {
                    //1バイト目
                    int yPos = line * 24;
                    // Each row is bounds-checked so the last band can be partial. Bits for rows
                    // past the height stay 0 because the array starts zeroed.
                    if (yPos < height) {
                        // A pixel is a dot when its HSL brightness is below 0.5. Gray
                        // (127,127,127) prints; gray (128,128,128) does not.
                        data[point] |= (byte)((image.GetPixel(column, yPos).GetBrightness() < 0.5 ? 0x01 : 0x00) << 7);
                    }
                    if (yPos + 1 < height) {
                        data[point] |= (byte)((image.GetPixel(column, yPos + 1).GetBrightness() < 0.5 ? 0x01 : 0x00) << 6);
                    }
                    if (yPos + 2 < height) {
                        data[point] |= (byte)((image.GetPixel(column, yPos + 2).GetBrightness() < 0.5 ? 0x01 : 0x00) << 5);
                    }
                    if (yPos + 3 < height) {
                        data[point] |= (byte)((image.GetPixel(column, yPos + 3).GetBrightness() < 0.5 ? 0x01 : 0x00) << 4);
                    }
                    if (yPos + 4 < height) {
                        data[point] |= (byte)((image.GetPixel(column, yPos + 4).GetBrightness() < 0.5 ? 0x01 : 0x00) << 3);
                    }
                    if (yPos + 5 < height) {
                        data[point] |= (byte)((image.GetPixel(column, yPos + 5).GetBrightness() < 0.5 ? 0x01 : 0x00) << 2);
                    }
                    if (yPos + 6 < height) {
                        data[point] |= (byte)((image.GetPixel(column, yPos + 6).GetBrightness() < 0.5 ? 0x01 : 0x00) << 1);
                    }
                    if (yPos + 7 < height) {
                        data[point] |= (byte)(image.GetPixel(column, yPos + 7).GetBrightness() < 0.5 ? 0x01 : 0x00);
                    }
                    point++;

                    //2バイト目
                    if (yPos + 8 < height) {
                        data[point] |= (byte)((image.GetPixel(column, yPos + 8).GetBrightness() < 0.5 ? 0x01 : 0x00) << 7);
                    }
                    if (yPos + 9 < height) {
                        data[point] |= (byte)((image.GetPixel(column, yPos + 9).GetBrightness() < 0.5 ? 0x01 : 0x00) << 6);
                    }
                    if (yPos + 10 < height) {
                        data[point] |= (byte)((image.GetPixel(column, yPos + 10).GetBrightness() < 0.5 ? 0x01 : 0x00) << 5);
                    }
                    if (yPos + 11 < height) {
                        data[point] |= (byte)((image.GetPixel(column, yPos + 11).GetBrightness() < 0.5 ? 0x01 : 0x00) << 4);
                    }
                    if (yPos + 12 < height) {
                        data[point] |= (byte)((image.GetPixel(column, yPos + 12).GetBrightness() < 0.5 ? 0x01 : 0x00) << 3);
                    }
                    if (yPos + 13 < height) {
                        data[point] |= (byte)((image.GetPixel(column, yPos + 13).GetBrightness() < 0.5 ? 0x01 : 0x00) << 2);
                    }
                    if (yPos + 14 < height) {
                        data[point] |= (byte)((image.GetPixel(column, yPos + 14).GetBrightness() < 0.5 ? 0x01 : 0x00) << 1);
                    }
                    if (yPos + 15 < height) {
                        data[point] |= (byte)(image.GetPixel(column, yPos + 15).GetBrightness() < 0.5 ? 0x01 : 0x00);
                    }
                    point++;

                    //3バイト目
                    if (yPos + 16 < height) {
                        data[point] |= (byte)((image.GetPixel(column, yPos + 16).GetBrightness() < 0.5 ? 0x01 : 0x00) << 7);
                    }
                    if (yPos + 17 < height) {
                        data[point] |= (byte)((image.GetPixel(column, yPos + 17).GetBrightness() < 0.5 ? 0x01 : 0x00) << 6);
                    }
                    if (yPos + 18 < height) {
                        data[point] |= (byte)((image.GetPixel(column, yPos + 18).GetBrightness() < 0.5 ? 0x01 : 0x00) << 5);
                    }
                    if (yPos + 19 < height) {
                        data[point] |= (byte)((image.GetPixel(column, yPos + 19).GetBrightness() < 0.5 ? 0x01 : 0x00) << 4);
                    }
                    if (yPos + 20 < height) {
                        data[point] |= (byte)((image.GetPixel(column, yPos + 20).GetBrightness() < 0.5 ? 0x01 : 0x00) << 3);
                    }
                    if (yPos + 21 < height) {
                        data[point] |= (byte)((image.GetPixel(column, yPos + 21).GetBrightness() < 0.5 ? 0x01 : 0x00) << 2);
                    }
                    if (yPos + 22 < height) {
                        data[point] |= (byte)((image.GetPixel(column, yPos + 22).GetBrightness() < 0.5 ? 0x01 : 0x00) << 1);
                    }
                    if (yPos + 23 < height) {
                        data[point] |= (byte)(image.GetPixel(column, yPos + 23).GetBrightness() < 0.5 ? 0x01 : 0x00);
                    }
                    point++;
                }

                //行イメージ終了
                data[point++] = 0x1B;
                data[point++] = (byte)'I';
                // The last trailer byte is the same 24 used as the band height.
                data[point++] = (byte)24;
            }

            return data;
        }

        /// <summary>
        /// The output is a 4-byte header holding the image count, then for each image a 4-byte size
        /// block and raster data. The size block gives the width and height in 8-dot units, each as
        /// low byte then high byte. The data runs column by column: for each of the rounded-width
        /// columns, one byte per 8-row strip. Example: a 20×10 image rounds to 24×16, writes
        /// 3,0,2,0, then 48 data bytes; columns 20–23 are zero. The total is 56 bytes.
        /// </summary>
        public static Byte[] BuildLogoStoreCommand(Bitmap[] logoImages) {
            // The count must fit in the single header byte. An empty array yields just the 4-byte
            // header.
            if (logoImages.Length > 0xff) {
                throw new ArgumentException(MivaDex.Helpers.Properties.Resources.String_TooManyLogos);

            }

            // CalculateLogoStoreCommandSize runs before any byte is written and throws for an
            // oversized image, so a failure produces no partial output.
            byte[] resultData = new byte[CalculateLogoStoreCommandSize(logoImages, true)];
            int point = 0;

            //ロゴデータヘッダ
            resultData[point++] = 0x1b;
            resultData[point++] = 0x1c;
            resultData[point++] = (byte)'q';
            resultData[point++] = (byte)logoImages.Length;

            foreach (Bitmap image in logoImages) {
                //幅、高さを8dot単位のピクセル数に変換
                int width = image.Width;
                int height = image.Height;
                int roundWidth = RoundNumberTo8(width);
                int roundHeight = RoundNumberTo8(height);

                //列データ数の計算
                int lineNum = roundHeight / 8;

                //ロゴデータフォーマットにセット
                resultData[point++] = (byte)((roundWidth / 8) % 256);
                resultData[point++] = (byte)((roundWidth / 8) / 256);
                resultData[point++] = (byte)((roundHeight / 8) % 256);
                resultData[point++] = (byte)((roundHeight / 8) / 256);
                // Despite its name, line indexes columns across the rounded width, and
                // lineCmdNumber indexes 8-row strips down that column.
                for (int line = 0; line < roundWidth; line++) {
                    for (int lineCmdNumber = 0; lineCmdNumber < lineNum; lineCmdNumber++) {
                        // Padding columns past the real width are written as 0.
                        if (line >= width) {
                            resultData[point] = 0x00;
                        } else {
                            int yPos = lineCmdNumber * 8;
                            //1バイト目
                            if (yPos < height) {
                                resultData[point] |= (byte)((image.GetPixel(line, yPos).GetBrightness() < 0.5 ? 0x01 : 0x00) << 7);
                            }
                            if (yPos + 1 < height) {
                                resultData[point] |= (byte)((image.GetPixel(line, yPos + 1).GetBrightness() < 0.5 ? 0x01 : 0x00) << 6);
                            }
                            if (yPos + 2 < height) {
                                resultData[point] |= (byte)((image.GetPixel(line, yPos + 2).GetBrightness() < 0.5 ? 0x01 : 0x00) << 5);
                            }
                            if (yPos + 3 < height) {
                                resultData[point] |= (byte)((image.GetPixel(line, yPos + 3).GetBrightness() < 0.5 ? 0x01 : 0x00) << 4);
                            }
                            if (yPos + 4 < height) {
                                resultData[point] |= (byte)((image.GetPixel(line, yPos + 4).GetBrightness() < 0.5 ? 0x01 : 0x00) << 3);
                            }
                            if (yPos + 5 < height) {
                                resultData[point] |= (byte)((image.GetPixel(line, yPos + 5).GetBrightness() < 0.5 ? 0x01 : 0x00) << 2);
                            }
                            if (yPos + 6 < height) {
                                resultData[point] |= (byte)((image.GetPixel(line, yPos + 6).GetBrightness() < 0.5 ? 0x01 : 0x00) << 1);
                            }
                            if (yPos + 7 < height) {
                                resultData[point] |= (byte)(image.GetPixel(line, yPos + 7).GetBrightness() < 0.5 ? 0x01 : 0x00);
                            }
                        }
                        // point advances once per strip byte, whether that byte is padding or
                        // pixel data.
                        point++;
                    }
                }
            }
            return resultData;
        }

        /// <summary>
        /// Returns the byte count BuildLogoStoreCommand needs. With includeCommandSize false, only
        /// the raster data bytes are counted, with no headers. It throws when an image's rounded
        /// width exceeds 1023 or its height exceeds 288 strips. Width 1016 passes but 1017 rounds
        /// to 1024 and fails; height 2304 gives exactly 288 strips, but 2305 rounds to 2312, or 289
        /// strips, and fails.
        /// </summary>
        public static int CalculateLogoStoreCommandSize(Bitmap[] logoImages, bool includeCommandSize) {
            int commandLength = 0;
            if (includeCommandSize) {
                //ロゴメモリデータヘッダ(4byte)
                commandLength += 4;
            }

            foreach (Bitmap image in logoImages) {
                if (includeCommandSize) {
                    //ロゴデータフォーマット(4byte)
                    commandLength += 4;
                }
                //幅、高さを8dot単位のピクセル数に変換
                int width = image.Width;
                int height = image.Height;
                int xTotalDots = RoundNumberTo8(width);
                int yTotalDots = RoundNumberTo8(height);

                //列データ数の計算
                int totalXDots = xTotalDots;
                int totalLineNumber = yTotalDots / 8;

                if (totalXDots > 1023 || totalLineNumber > 288) {
                    throw new ArgumentException(MivaDex.Helpers.Properties.Resources.String_Exceed_MaxLogoSize);
                }

                //コマンド長の計算
                commandLength += totalXDots * totalLineNumber;
            }
            return commandLength;
        }


        /// <summary>
        /// Accepts only ColorType.Black, or its alias Mono; any other value throws. It maps the
        /// color onto ESCPOSCommandBuilder's own enum, prefixes one 0x1b byte and appends that
        /// builder's output.
        /// </summary>
        public static Byte[] BuildLogoStoreCommand2(Bitmap logoImage, char[] keyCode, ColorType colorType) {
            List<byte> result = new List<byte>() { 0x1b };
            ESCPOSCommandBuilder.ColorType targetColor;

            if (colorType == ColorType.Black) {
                targetColor = ESCPOSCommandBuilder.ColorType.Black;
            } else {
                throw new ArgumentOutOfRangeException();
            }

            result.AddRange(ESCPOSCommandBuilder.BuildLogoStoreCommand2(logoImage, keyCode, targetColor));
            return result.ToArray();
        }

        /// <summary>
        /// Rounds up to the next multiple of 8, e.g. 13 → 13 + (8 − 5) = 16; 16 stays 16.
        /// RoundNumberTo24 works the same way, e.g. 50 → 72.
        /// </summary>
        private static int RoundNumberTo8(int roundNumber) {
            if (roundNumber % 8 == 0) {
                return roundNumber;
            }
            return roundNumber + (8 - roundNumber % 8);
        }

        private static int RoundNumberTo24(int roundNumber) {
            if (roundNumber % 24 == 0) {
                return roundNumber;
            }
            return roundNumber + (24 - roundNumber % 24);
        }

        private static int RoundNumberTo16(int roundNumber) {
            if (roundNumber % 16 == 0) {
                return roundNumber;
            }
            return roundNumber + (16 - roundNumber % 16);
        }

        /// <summary>
        /// A logo number of 0 is rejected. The result is always 5 bytes, with the number at index
        /// 3.
        /// </summary>
        public static Byte[] BuildLogoPrintCommand(Byte logoNumber) {
            if (logoNumber == 0x00) {
                throw new ArgumentException(MivaDex.Helpers.Properties.Resources.String_Invalid_LogoNumber);

            }

            //ロゴ印字コマンド長(5byte)
            Byte[] result = new Byte[5];
            int point = 0;

            //印刷コマンド
            result[point++] = 0x1b;
            result[point++] = 0x1c;
            result[point++] = (byte)'p';
            result[point++] = logoNumber;
            result[point++] = 0x30;
            return result;
        }

        /// <summary>
        /// Maps each CutType to the matching cut property, and NoCut to an empty array. A value
        /// outside the named members keeps the initial three-byte sequence ending in 0x00. The enum
        /// aliases share values with the main members, so they produce the same bytes.
        /// </summary>
        public static Byte[] BuildCutCommand(CutType cutType) {
            Byte[] result;

            result = new Byte[] { 0x1B, 0x64, 0x00 };

            if (cutType == CutType.NoCut) {
                result = new byte[0];
            } else if (cutType == CutType.FullCut) {
                result = StarCommandBuilder.FullCut;
            } else if (cutType == CutType.PartialCut) {
                result = StarCommandBuilder.PartialCut;

            } else if (cutType == CutType.FullCutWithFeed) {
                result = StarCommandBuilder.FullCutWithFeed;

            } else if (cutType == CutType.PartialCutWithFeed) {
                result = StarCommandBuilder.ParcialCutWithFeed;
            }
            return result;
        }

        /// <summary>
        /// Both variants are 11 bytes and differ only at index 3. Every value other than
        /// StoreAndSelfPrint, including Store, takes the second form.
        /// </summary>
        public static Byte[] BuildMswStoreCommand(MswCmdType type) {
            if (type == MswCmdType.StoreAndSelfPrint) {
                return new Byte[] { 0x1B, 0x1D, 0x23, 0x54, 0x30, 0x30, 0x30, 0x30, 0x30, 0x0A, 0x00 };
            }
            return new Byte[] { 0x1B, 0x1D, 0x23, 0x57, 0x30, 0x30, 0x30, 0x30, 0x30, 0x0A, 0x00 };
        }

        /// <summary>
        /// The result is two 11-byte commands back to back. The second is identical to the output
        /// of BuildMswStoreCommand(MswCmdType.Store).
        /// </summary>
        public static Byte[] BuildMswRollbackDefaultCommand() {
            return new byte[] { 0x1B, 0x1D, 0x23, 0x2a, 0x30, 0x30, 0x30, 
                0x30, 0x30, 0x0A, 0x00, 0x1B, 0x1D, 0x23, 0x57, 0x30, 0x30, 0x30, 0x30, 0x30, 0x0A, 0x00 };
        }

        //bank number: [0-9a-f]
        public static byte[] BuildMswLoadDefaultOptionCommand(byte bank) {
            // The bank goes in as one ASCII hex digit through NibbleToChar, e.g. bank 11 → 'B'.
            return new byte[] { 0x1B, 0x23, NibbleToChar(bank), 0x3B, 0x30, 0x30, 0x30, 0x30, 0x0A, 0x00 };
        }

        /// <summary>
        /// The layout is the same as BuildMswLoadDefaultOptionCommand apart from index 3.
        /// </summary>
        public static byte[] BuildMswLoadCommand(byte bank) {
            return new byte[] { 0x1B, 0x23, NibbleToChar(bank), 0x3F, 0x30, 0x30, 0x30, 0x30, 0x0A, 0x00 };
        }

        //byte [0-f]
        //shift [1-4]
        public static ushort AsciiCharToWord(byte data, int shift) {
            // shift 1 selects the most significant nibble and shift 4 the least.
            if (shift <= 0 || 4 < shift) {
                throw new System.ArgumentException("Invalid shift number");
            }
            UInt16 val = (ushort)(data & 0xFF);
            if ('0' <= val && val <= '9') {
                // The digit's value moves to its nibble position. For example, 'C' with shift 2
                // gives 12 << 8 = 0x0C00. Upper- and lower-case hex digits are both accepted; any
                // other byte throws.
                return (ushort)((val - '0') << (4 - shift) * 4);
            }
            if ('A' <= val && val <= 'F') {
                return (ushort)(((val - 'A') + 10) << (4 - shift) * 4);
            }
            if ('a' <= val && val <= 'f') {
                return (ushort)(((val - 'a') + 10) << (4 - shift) * 4);
            }
            throw new System.ArgumentException("Invalid byte data");
        }

        //return [0-9a-f]
        public static byte ExtractCharFrom(ushort bitset, int position) {
            // Reverses AsciiCharToWord: position 1 takes the top nibble. For example, 0x3A7F at
            // position 2 gives 0xA, returned as 'A'. The 0x0f mask keeps the value in 0–15, so one
            // of the two branches returns.
            byte val = (byte)((bitset >> (4 - position) * 4) & 0x0f);
            if (0 <= val && val <= 9) {
                return (byte)(val + '0');
            } else if (10 <= val && val <= 15) {
                val -= 10;
                return (byte)(val + 'A');
            } 
            return val;
        }

        /// <summary>
        /// Turns 0–9 into '0'–'9' through the decimal string, and 10–15 into 'A'–'F' (e.g. 12 →
        /// 'C').
        /// </summary>
        public static byte NibbleToChar(byte data) {
            byte val = (byte)data;
            if (val >= 10) {
                return (byte)((UInt16)(val - 10) + 'A');
            }
            return (byte)val.ToString()[0];
        }

        public static byte[] BuildMswBitSetCommand(byte bank, ushort positiveBitset) {
            // After the bank digit come four upper-case hex digits for the bitset, most
            // significant first. For example, bank 2 with 0x0104 gives '2','0','1','0','4'.
            return new byte[] { 0x1B, 0x1D, 0x23, 0x2b, (byte)NibbleToChar(bank),
                ExtractCharFrom(positiveBitset, 1), ExtractCharFrom(positiveBitset, 2),
                ExtractCharFrom(positiveBitset, 3), ExtractCharFrom(positiveBitset, 4), 0x0A, 0x00 };
        }

        //byte bank
        //ushort negativeBitset
        public static byte[] BuildMswBitResetCommand(byte bank, ushort negativeBitset) {
            // The layout is the same as BuildMswBitSetCommand apart from index 3.
            return new byte[] { 0x1B, 0x1D, 0x23, 0x2d, (byte)NibbleToChar(bank),
                ExtractCharFrom(negativeBitset, 1), ExtractCharFrom(negativeBitset, 2),
                ExtractCharFrom(negativeBitset, 3), ExtractCharFrom(negativeBitset, 4), 0x0A, 0x00 };
        }

        /// <summary>
        /// Joins the commands in list order. The first pass sums the lengths so the result is
        /// allocated once at its exact size; the second pass copies each array after the previous
        /// one. An empty list gives an empty array.
        /// </summary>
        public static byte[] Projection(List<byte[]> commands) {
            int len = 0;
            foreach (byte[] bytes in commands) {
                len += bytes.Length;
            }
            byte[] proj = new byte[len];
            int current = 0;
            foreach (byte[] bytes in commands) {
                Array.Copy(bytes, 0, proj, current, bytes.Length);
                current += bytes.Length;
            }
            return proj;
        }

        //bank number: [0-9a-f]
        public static byte[] BuildMswBankDataRegularExpression(byte bank) {
            // The bank digit sits at index 2, followed by fixed bytes. FindFirstPattern takes such
            // a byte array as its pattern and reads it as ASCII text.
            return new byte[] { 0x1B, 0x23, (byte)NibbleToChar(bank),
                0x5b, 0x5c,
                0x3f, 0x7c, 0x2c,
                0x5d,
                0x2e, 0x2e, 0x2e, 0x2e,
                0x0A, 0x00 };
        }
        //bank number: [0-9a-f]
        public static byte[] BuildMswBankDefaultDataRegularExpression(byte bank) {
            return new byte[] { 0x1B, 0x23, (byte)NibbleToChar(bank),
                0x3b,
                0x2e, 0x2e, 0x2e, 0x2e,
                0x0A, 0x00 };
        }

        /// <summary>
        /// Returns the first regex match of pattern within the first length bytes of data, or
        /// string.Empty when nothing matches. A length larger than data makes GetString throw.
        /// </summary>
        public static string FindFirstPattern(byte[] data, byte[] pattern, int length) {
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            // ASCIIEncoding turns bytes above 0x7F into '?', so such bytes can only match a
            // literal or wildcard '?'.
            string text = encoding.GetString(data, 0, length);
            // The pattern bytes are compiled as a new Regex on every call.
            System.Text.RegularExpressions.Regex match = new System.Text.RegularExpressions.Regex(encoding.GetString(pattern));
            System.Text.RegularExpressions.Match result = match.Match(text);
            if (!result.Success) {
                return string.Empty;
            }
            return result.Value;
        }

        public static Byte[] BuildFeedCommand(FeedType cutType) {
            Byte[] result;

            result = new Byte[] { };

            // Only FeedType.Line yields bytes, a single 0x0A. Any other value returns an empty
            // array.
            if (cutType == FeedType.Line) {
                return new Byte[] { 0x0A };
            }
            return result;
        }

        #region Nested types

        public enum ColorType {
            Black,
            /// <summary>
            /// Mono shares Black's value, so BuildLogoStoreCommand2 accepts both.
            /// </summary>
            Mono = Black
        }

        public enum CutType {
            NoCut,
            FullCut,
            PartialCut,
            FullCutWithFeed,
            PartialCutWithFeed,
            /// <summary>
            /// These aliases share values with the members above, and BuildCutCommand treats them
            /// identically.
            /// </summary>
            CutFeed = FullCutWithFeed,
            Partial = PartialCut,
            SemiCutWithFeed = PartialCutWithFeed
        }

        public enum FeedType {
            Line
        }

        /// <summary>
        /// BuildMswStoreCommand only checks for StoreAndSelfPrint; Store and any other value get
        /// the store-only bytes.
        /// </summary>
        public enum MswCmdType {
            Store, StoreAndSelfPrint
        }
        #endregion
    }
}
