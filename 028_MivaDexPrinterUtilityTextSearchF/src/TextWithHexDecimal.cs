/*
 * Converts text to bytes with the given Language while letting the text embed single bytes written
 * as \xAA or \0xAA. GetBytes keeps handing the rest of the text to TrimStarWithHexDecimal, which
 * consumes either one escape or the plain run before the next one, until nothing is left.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace MivaDex.PrinterUtility.TextSearchFn
{
    
    internal class TextWithHexDecimal
    {
        private string text;
        private Language codepage;
        private Match match;
        /// <summary>
        /// Matches a backslash, an optional 0, x, and one or two hex digits, so "\x4" gives 0x04
        /// and "\x41B" stops after 41, leaving B as text.
        /// </summary>
        Regex regex = new Regex(@"\\0?x[0-9a-fA-F][0-9a-fA-F]?");

        public TextWithHexDecimal(Language codepage)
        {
            this.codepage = codepage;
        }

        private byte[] TrimStarWithHexDecimal(ref string inputString)
        {
            List<byte> commandSequence = new List<byte>();
            match = regex.Match(inputString); // 左部分最短一致

            if (match.Success)
            {
                int startPosition = match.Index;

                // String is started by \xAA or \0xAA
                if (startPosition == 0)
                {
                    // TrimStart removes the backslash and x but stops at a leading 0, leaving
                    // "0x41" for \0x41, which the base-16 conversion accepts.
                    commandSequence.Add(Convert.ToByte(match.Value.TrimStart('\\', 'x'), 16));
                    inputString = inputString.Substring(match.Length);
                }
                else
                {
                    string temporaryString = inputString.Substring(0, startPosition);
                    commandSequence.AddRange(this.codepage.GetBytes(temporaryString));
                    inputString = inputString.Substring(startPosition);
                }
                return commandSequence.ToArray();
            }
            else
            {
                byte[] commandBlock = codepage.GetBytes(inputString);
                // Setting the text to null is what ends the loop in GetBytes.
                inputString = null;
                return commandBlock;
            }
        }

        /// <summary>
        /// テキストに対するバイト列を返す。
        /// ただし、テキストには同時に16進数表記(\xAA, \0xAA)を
        /// 埋め込むことが出来る。
        /// このメソッドでは、16進数表記を解析、変換する。
        /// </summary>
        /// <param name="inputText"></param>
        /// <returns></returns>
        public byte[] GetBytes(string inputText)
        {
            text = inputText;
            List<byte> commandSequence = new List<byte>();
            // "AB\x41C" takes three passes: the bytes of "AB", then 0x41, then the bytes of "C".
            // An empty string yields an empty array, and null skips the loop.
            while (text != null)
                commandSequence.AddRange(this.TrimStarWithHexDecimal(ref text));

            return commandSequence.ToArray();
        }
    }

}
