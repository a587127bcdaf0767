using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace MivaDex.StarCommandManager.CommandParser
{
    /// <summary>
    /// Asks for the image of the NV graphics logo stored under KeyCode (ESC GS ( L, fn 51). The
    /// reply is the 7-byte header 1B 1D 29 4C 03 00 33, the two key code bytes, one tone byte,
    /// width and height in dots (16-bit little endian, offsets 10 to 13), the raster (rows of
    /// (width + 7) / 8 bytes, most significant bit first, 1 = black), then the footer 0A 00.
    /// </summary>
    public class NVGraphicsDataLogoImageParser : CommandParser
    {
        private static readonly byte[] Header = { 0x1b, 0x1d, 0x29, 0x4c, 0x03, 0x00, 0x33 };
        private const int RasterOffset = 14;

        /// <summary>
        /// The two-character key code of the logo to read.
        /// </summary>
        public string KeyCode { get; set; }

        public override IReadOnlyList<byte> RequestCommands
        {
            get { return Header.Concat(new byte[] { (byte)KeyCode[0], (byte)KeyCode[1] }).ToArray(); }
        }

        /// <summary>
        /// The logo as black dots on white; null until Parse has succeeded.
        /// </summary>
        public Bitmap Bitmap { get; private set; }

        public override ParseResult Parse(IEnumerable<byte> data, int length)
        {
            byte[] bytes = data.Take(length).ToArray();
            int start = IndexOf(bytes, Header);
            if (start < 0 || bytes.Length - start < RasterOffset)
                return new ParseResult(ParseStatus.Incomplete);

            int width = bytes[start + 10] + (bytes[start + 11] << 8);
            int height = bytes[start + 12] + (bytes[start + 13] << 8);
            int rowBytes = (width + 7) >> 3;
            int end = start + RasterOffset + rowBytes * height;
            if (bytes.Length < end + 2)
                return new ParseResult(ParseStatus.Incomplete);
            if (width == 0 || height == 0 || bytes[end] != 0x0a || bytes[end + 1] != 0x00)
                return new ParseResult(ParseStatus.Failure);

            var bitmap = new Bitmap(width, height);
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    bool black = (bytes[start + RasterOffset + y * rowBytes + (x >> 3)] & (0x80 >> (x & 7))) != 0;
                    bitmap.SetPixel(x, y, black ? Color.Black : Color.White);
                }
            }
            Bitmap = bitmap;
            return new ParseResult(ParseStatus.Success, new Range(start, end + 2 - start));
        }

        internal static int IndexOf(byte[] bytes, byte[] pattern)
        {
            for (int i = 0; i + pattern.Length <= bytes.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && bytes[i + j] == pattern[j])
                    j++;
                if (j == pattern.Length)
                    return i;
            }
            return -1;
        }
    }
}
