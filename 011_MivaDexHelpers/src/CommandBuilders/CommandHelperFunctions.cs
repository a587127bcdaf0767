using System;
using System.Collections.Generic;
using System.Text;

namespace MivaDex.Helpers
{
    /// <summary>
    /// Small helpers for putting printer command byte sequences together.
    /// </summary>
    public static class CommandHelperFunctions
    {
        /// <summary>
        /// Joins the arrays in order into one new array.
        /// </summary>
        public static byte[] Flatten(params byte[][] commands)
        {
            List<byte> result = new List<byte>();
            foreach (byte[] command in commands)
                result.AddRange(command);
            return result.ToArray();
        }

        /// <summary>
        /// The text as ASCII bytes, one byte per character.
        /// </summary>
        public static byte[] Sb(string text)
        {
            return Encoding.ASCII.GetBytes(text);
        }

        /// <summary>
        /// Every byte value from 'from' to 'to', both included.
        /// </summary>
        public static byte[] CreateByteRange(byte from, byte to)
        {
            List<byte> result = new List<byte>();
            for (int value = from; value <= to; value++)
                result.Add((byte)value);
            return result.ToArray();
        }

        /// <summary>
        /// Every byte value from 'from' to 'to', both included, with the separator between each
        /// two of them.
        /// </summary>
        public static byte[] CreateByteRange(byte from, byte to, byte separator)
        {
            List<byte> result = new List<byte>();
            for (int value = from; value <= to; value++)
            {
                if (value != from)
                    result.Add(separator);
                result.Add((byte)value);
            }
            return result.ToArray();
        }

        public static byte[] CreateRepeatByteArray(byte value, int count)
        {
            byte[] result = new byte[count];
            for (int i = 0; i < count; i++)
                result[i] = value;
            return result;
        }

        /// <summary>
        /// The command written 'times' times in a row.
        /// </summary>
        public static byte[] RepeatByteCommand(byte[] command, int times)
        {
            byte[] result = new byte[command.Length * times];
            for (int i = 0; i < times; i++)
                Array.Copy(command, 0, result, i * command.Length, command.Length);
            return result;
        }
    }
}
