/*
 * Two static helpers append either one byte or a whole array to a caller's byte list, skipping
 * null arrays.
 */
using System.Collections.Generic;

internal class ByteAppender
{
    public static void AppendByte(List<byte> builder, byte value)
    {
        builder.Add(value);
    }

    public static void AppendBytes(List<byte> builder, byte[] value)
    {
        if (value == null)
        {
            return;
        }

        builder.AddRange(value);
    }
}
