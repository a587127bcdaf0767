namespace WirelessLANUnitUtility
{
    /// <summary>
    /// The result of ICommandParser.Parse: its state and the bytes of the reply it covers.
    /// </summary>
    public class ParseResult
    {
        public ParseStatus State { get; }

        public Range Range { get; }

        public ParseResult(ParseStatus state, Range range)
        {
            State = state;
            Range = range;
        }

        public ParseResult(ParseStatus state)
            : this(state, new Range(0, 0))
        { }
    }

    /// <summary>
    /// The start and length of a reply within the received bytes.
    /// </summary>
    public class Range
    {
        public int Start { get; }

        public int Count { get; }

        public Range(int start, int count)
        {
            Start = start;
            Count = count;
        }
    }
}
