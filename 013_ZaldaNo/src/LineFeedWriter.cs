/*
 * Line-feed helpers that write a single byte 10, a clamped multi-line feed command, or nothing.
 */
using System.Collections.Generic;

internal class LineFeedWriter
{
    public static void WriteLineFeedCode(List<byte> builder)
    {
        builder.Add(ControlByteTable.Value10);
    }

    public static void WriteLineFeedNoOp(List<byte> builder)
    {
    }

    public static void WriteLineFeed(List<byte> builder)
    {
        builder.Add(ControlByteTable.Value10);
    }

    public static void WriteLineFeedClamped(List<byte> builder, int unitLine)
    {
        var checkedLine = unitLine;

        var maxLine = 127;
        var minLine = 0;

        // Clamped to 0..127 before the byte cast, e.g. 150 becomes 127.
        if (checkedLine > maxLine)
        {
            checkedLine = maxLine;
        }
        else if (checkedLine < minLine)
        {
            checkedLine = minLine;
        }

        // A request of zero, or any negative value clamped to zero, appends nothing at all.
        if (checkedLine == minLine)
        {
            return;
        }

        builder.AddRange(new byte[] { ControlByteTable.Value27, (byte)'a', (byte)checkedLine });
    }

    public static void WriteLineFeedPlaceholder(List<byte> builder, int unitLine)
    {
    }

    public static void WriteLineFeedLines(List<byte> builder, int unitLine)
    {
        var checkedLine = unitLine;

        var maxLine = 255;
        var minLine = 0;

        // The range here is 0..255, e.g. 300 becomes 255. Both command writers call this method.
        if (checkedLine > maxLine)
        {
            checkedLine = maxLine;
        }
        else if (checkedLine < minLine)
        {
            checkedLine = minLine;
        }

        // Unlike WriteLineFeedClamped, a zero count still appends 27 'd' 0.
        builder.AddRange(new byte[] { ControlByteTable.Value27, (byte)'d', (byte)checkedLine });
    }
}
