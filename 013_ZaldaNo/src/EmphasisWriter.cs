/*
 * Helpers that write an emphasis on or off command in one of two byte forms, or write nothing.
 */
using System.Collections.Generic;

internal class EmphasisWriter
{
    public static void WriteEmphasisCommand(List<byte> builder, bool value)
    {
        // Two-byte form, where the letter itself carries the state: 'E' for true and 'F' for
        // false.
        var dic = new Dictionary<bool, byte>()
        {
            { false, (byte)'F' },
            { true, (byte)'E' }
        };

        builder.AddRange(new byte[] { ControlByteTable.Value27, dic[value] });
    }

    public static void WriteEmphasisPlaceholder(List<byte> builder, bool value)
    {
    }

    public static void WriteEmphasisState(List<byte> builder, bool value)
    {
        var dic = new Dictionary<bool, byte>()
        {
            { false, (byte)0 },
            { true, (byte)1 }
        };

        // Three-byte form used by both command writers: 27, 'E', then 1 or 0.
        builder.AddRange(new byte[] { ControlByteTable.Value27, (byte)'E', dic[value] });
    }
}
