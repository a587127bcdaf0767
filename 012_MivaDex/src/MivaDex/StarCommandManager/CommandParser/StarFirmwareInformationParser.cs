using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MivaDex.StarCommandManager.CommandParser
{
    /// <summary>
    /// Asks for the firmware information (ESC # * LF NUL). The reply is "&lt;model&gt; Ver&lt;version&gt;"
    /// followed by LF NUL, for example "TSP100IV Ver1.2" gives Name "TSP100IV" and Version "1.2".
    /// </summary>
    public class StarFirmwareInformationParser : FirmwareInformationParser
    {
        public override IReadOnlyList<byte> RequestCommands
        {
            get { return new byte[] { 0x1b, 0x23, 0x2a, 0x0a, 0x00 }; }
        }

        public override ParseResult Parse(IEnumerable<byte> data, int length)
        {
            byte[] bytes = data.Take(length).ToArray();
            for (int i = 1; i < bytes.Length; i++)
            {
                if (bytes[i - 1] == '\n' && bytes[i] == '\0')
                {
                    string text = Encoding.ASCII.GetString(bytes, 0, i - 1).Trim();
                    int ver = text.LastIndexOf(" Ver");
                    if (ver < 0)
                    {
                        return new ParseResult(ParseStatus.Failure);
                    }
                    Name = text.Substring(0, ver).Trim();
                    Version = text.Substring(ver + 4).Trim();
                    return new ParseResult(ParseStatus.Success, new Range(0, i - 1));
                }
            }
            return new ParseResult(ParseStatus.Incomplete);
        }
    }
}
