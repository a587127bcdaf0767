using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MivaDex.StarCommandManager.Command;

namespace MivaDex.StarCommandManager.CommandParser
{
    /// <summary>
    /// Asks for the printer's interface list (ESC GS ) I 01 00 32). The reply is the 7 request
    /// bytes echoed as a header, the interfaces as decimal PrinerInterfaceListInformation values
    /// separated by commas ("2,5,7"), then '\n' and '\0'. The function byte and the body are this
    /// build's choice, in the frame of PrinterInformationParser.
    /// </summary>
    public class PrinerInterfaceListInformationParser : CommandParser
    {
        public override IReadOnlyList<byte> RequestCommands
        {
            get { return new byte[] { 0x1b, 0x1d, 0x29, 0x49, 0x01, 0x00, 0x32 }; }
        }

        private List<PrinerInterfaceListInformation> _InformationList = null;
        /// <summary>
        /// The printer's interfaces. Reading it before a Parse call succeeded throws
        /// InvalidOperationException.
        /// </summary>
        public List<PrinerInterfaceListInformation> InformationList
        {
            get
            {
                if (_InformationList == null)
                {
                    throw new InvalidOperationException("Parse has not succeeded.");
                }
                return _InformationList;
            }
        }

        public override ParseResult Parse(IEnumerable<byte> data, int length)
        {
            byte[] bytes = data.Take(length).ToArray();
            byte[] header = RequestCommands.ToArray();
            for (int i = 0; i + header.Length + 2 <= bytes.Length; i++)
            {
                if (!bytes.Skip(i).Take(header.Length).SequenceEqual(header))
                    continue;
                int start = i + header.Length;
                for (int j = start + 1; j < bytes.Length; j++)
                {
                    if (bytes[j - 1] != '\n' || bytes[j] != '\0')
                        continue;
                    var list = new List<PrinerInterfaceListInformation>();
                    foreach (string item in Encoding.ASCII.GetString(bytes, start, j - 1 - start).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        int value;
                        if (!int.TryParse(item.Trim(), out value) || !Enum.IsDefined(typeof(PrinerInterfaceListInformation), value))
                            return new ParseResult(ParseStatus.Failure);
                        list.Add((PrinerInterfaceListInformation)value);
                    }
                    _InformationList = list;
                    return new ParseResult(ParseStatus.Success, new Range(start, j - 1 - start));
                }
            }
            return new ParseResult(ParseStatus.Incomplete);
        }
    }
}
