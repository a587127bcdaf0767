using System.Collections.Generic;

namespace WirelessLANUnitUtility
{
    /// <summary>
    /// Defines methods to parse character command.
    /// </summary>
    public interface ICommandParser
    {
        /// <summary>
        /// Gets a collection of character string to request information.
        /// </summary>
        IReadOnlyList<byte> RequestCommands { get; }

        /// <summary>
        /// Parses the character command stored in the buffer.
        /// </summary>
        /// <param name="buffer">The buffer that stores its character command.</param>
        /// <param name="length">The length of character command.</param>
        ParseResult Parse(IEnumerable<byte> buffer, int length);
    }
}
