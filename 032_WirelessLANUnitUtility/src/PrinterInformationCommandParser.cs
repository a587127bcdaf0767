using System.Collections.Generic;
using StarCommandParser = MivaDex.StarCommandManager.CommandParser;

namespace WirelessLANUnitUtility
{
    /// <summary>
    /// The printer information parser is 012's PrinterInformationParser (request ESC GS ) I 01 00
    /// 31, the tag table, Informations keyed by 012's PrinterInformation); this class only lets
    /// ExecutePrinterCommandAsync drive it through ICommandParser.
    /// </summary>
    internal class PrinterInformationCommandParser : StarCommandParser.PrinterInformationParser, ICommandParser
    {
        #region ICommandParser メンバ

        IReadOnlyList<byte> ICommandParser.RequestCommands
        {
            get { return RequestCommands; }
        }

        ParseResult ICommandParser.Parse(IEnumerable<byte> data, int length)
        {
            StarCommandParser.ParseResult result = Parse(data, length);
            return new ParseResult((ParseStatus)result.State, new Range(result.Range.Start, result.Range.Count));
        }

        #endregion
    }
}
