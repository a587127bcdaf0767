using System;

namespace MivaDex.StarCommandManager.CommandParser
{
    /// <summary>
    /// Mutable, so a Range handed to several owners shows every change to all of them.
    /// </summary>
    public class Range
    {
        int start;
        int count;

        /// <summary>
        /// The character to start processing at.
        /// </summary>
        public int Start
        {
            get { return start; }
            set { start = value; }
        }

        /// <summary>
        /// The number of characters to process.
        /// </summary>
        public int Count
        {
            get { return count; }
            set { count = value; }
        }

        public Range(int start, int count)
        {
            this.Start = start;
            this.Count = count;
        }
    }
}
