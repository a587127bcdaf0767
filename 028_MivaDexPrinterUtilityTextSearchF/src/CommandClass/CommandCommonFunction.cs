/*
 * Builds small printer byte sequences that the command classes share. One method joins a fixed
 * command prefix with its parameters, two wrap text or raw bytes in a length-prefixed comment
 * block, and two choose the sequences that switch Kanji mode on or off. Every method is static,
 * keeps no state and returns a new array, so callers can combine the results in any order.
 */
using System.Collections.Generic;
using System.Text;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.Helpers.CommandBuilders;

namespace MivaDex.PrinterUtility.TextSearchFn.CommandClass
{
    public class CommandCommonFunction

    {

        /// <summary>
        /// Copies trailer first and parameters after it into a new array; for example trailer
        /// {0x1B, 0x1D} with parameters {0x01} gives {0x1B, 0x1D, 0x01}.
        /// </summary>
        public static byte[] AppendParameters(byte[] trailer, byte[] parameters)
        {
            List<byte> params_merged = new List<byte>();

            params_merged.AddRange(trailer);
            params_merged.AddRange(parameters);

            return params_merged.ToArray();
        }

        /// <summary>
        /// Encodes info with the code page chosen by the Language object, then emits the fixed
        /// three-byte prefix, a two-byte count (low byte of the encoded length, then 0x00) and the
        /// text; the count only matches when the encoded text is at most 255 bytes.
        /// </summary>
        public static byte[] CommentOut(string info, Language codepage)
        {
            byte[] comment = codepage.GetBytes(info);
            List<byte[]> sequence = new List<byte[]>();
            sequence.Add(new byte[] { 0x1B, 0x1D, 0x18 });
            sequence.Add(new byte[] { (byte)comment.Length, 0x00 });
            sequence.Add(comment);
            return StarCommandBuilder.Projection(sequence);
        }

        /// <summary>
        /// Same layout as the text overload, but the caller's bytes are wrapped as they are, with
        /// no encoding step.
        /// </summary>
        public static byte[] CommentOut(byte[] sequence)
        {
            List<byte[]> innerSeq = new List<byte[]>();
            innerSeq.Add(new byte[] { 0x1B, 0x1D, 0x18 });
            innerSeq.Add(new byte[] { (byte)sequence.Length, 0x00 });
            innerSeq.Add(sequence);
            return StarCommandBuilder.Projection(innerSeq);
        }
        /// <summary>
        /// ESC/POS and every other emulation get different sequences, and within each branch the
        /// choice rests only on whether the Language is Japanese.
        /// </summary>
        public static byte[] Enable_Kanji(PrinterEmulation emulation, Language codepage)
        {
            byte[] commandSequence;
            if (emulation == PrinterEmulation.ESCPOS)
            {
                if (codepage.isJapanese())
                    commandSequence = new byte[] { 0x1B, 0x40, 0x1C, 0x43, 0x01 };
                else
                    commandSequence = new byte[] { 0x1B, 0x40, 0x1C, 0x26 };
            }
            else
            {
                if (codepage.isJapanese())
                    commandSequence = new byte[] { 0x1B, 0x40, 0x1B, 0x24, 0x01 };
                else
                    commandSequence = new byte[] { 0x1B, 0x40 };
            }
            return commandSequence;
        }

        /// <summary>
        /// Mirrors Enable_Kanji; for a non-ESC/POS emulation with a non-Japanese language it
        /// returns an empty array, so appending it adds nothing.
        /// </summary>
        public static byte[] Disable_Kanji(PrinterEmulation emulation, Language codepage)
        {
            byte[] commandSequence;
            if (emulation == PrinterEmulation.ESCPOS)
            {
                if (codepage.isJapanese())
                    commandSequence = new byte[] { 0x1C, 0x43, 0x00 };
                else
                    commandSequence = new byte[] { 0x1C, 0x2E };
            }
            else
            {
                if (codepage.isJapanese())
                    commandSequence = new byte[] { 0x1B, 0x24, 0x00 };
                else
                    commandSequence = new byte[] { };
            }
            return commandSequence;
        }

    }
}
