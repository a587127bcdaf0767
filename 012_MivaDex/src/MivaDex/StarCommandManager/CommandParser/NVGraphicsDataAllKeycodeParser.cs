using System.Collections.Generic;
using System.Linq;

namespace MivaDex.StarCommandManager.CommandParser
{
    /// <summary>
    /// Asks for the key codes of every NV graphics logo stored in the printer (ESC GS ( L, fn 50).
    /// The reply is the 7-byte header 1B 1D 29 4C 03 00 32, two bytes that are skipped, then two
    /// bytes for each stored key code, then the footer 0A 00.
    /// </summary>
    public class NVGraphicsDataAllKeycodeParser : CommandParser
    {
        private static readonly byte[] Header = { 0x1b, 0x1d, 0x29, 0x4c, 0x03, 0x00, 0x32 };

        public override IReadOnlyList<byte> RequestCommands
        {
            get { return new byte[] { 0x1b, 0x1d, 0x29, 0x4c, 0x03, 0x00, 0x32, 0x00, 0x00 }; }
        }

        /// <summary>
        /// The key codes in the order the printer sent them; empty until Parse has succeeded.
        /// </summary>
        public List<string> KeyCodeList { get; private set; } = new List<string>();

        public override ParseResult Parse(IEnumerable<byte> data, int length)
        {
            byte[] bytes = data.Take(length).ToArray();
            int start = NVGraphicsDataLogoImageParser.IndexOf(bytes, Header);
            if (start < 0)
                return new ParseResult(ParseStatus.Incomplete);

            var keyCodes = new List<string>();
            // Key codes are printable characters, so 0A 00 can only be the footer.
            for (int i = start + Header.Length + 2; i + 1 < bytes.Length; i += 2)
            {
                if (bytes[i] == 0x0a && bytes[i + 1] == 0x00)
                {
                    KeyCodeList = keyCodes;
                    return new ParseResult(ParseStatus.Success, new Range(start, i + 2 - start));
                }
                keyCodes.Add(new string(new char[] { (char)bytes[i], (char)bytes[i + 1] }));
            }
            return new ParseResult(ParseStatus.Incomplete);
        }
    }
}
