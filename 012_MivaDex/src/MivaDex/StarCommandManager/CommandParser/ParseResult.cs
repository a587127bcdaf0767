using System;
using System.Linq;

namespace MivaDex.StarCommandManager.CommandParser
{
    public class ParseResult
    {
        readonly ParseStatus state;
        /// <summary>
        /// Readonly fixes only which Range this result holds; the Range itself stays mutable, so
        /// callers can still change its start and count.
        /// </summary>
        readonly Range range;

        /// <summary>
        /// The chunk state from the last parse.
        /// </summary>
        public ParseStatus State { get { return state; } }

        /// <summary>
        /// The range of characters in the chunk.
        /// </summary>
        public Range Range { get { return range; } }

        public ParseResult(ParseStatus state, Range range)
        {
            this.state = state;
            this.range = range;
        }

        /// <summary>
        /// A status-only result gets its own new empty range starting at zero, never a shared
        /// instance.
        /// </summary>
        public ParseResult(ParseStatus state)
            : this(state, new Range(0, 0))
        { }
    }
}
