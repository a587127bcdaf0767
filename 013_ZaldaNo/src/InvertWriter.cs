/*
 * Helpers that write an invert on or off command in one of two byte forms, or write nothing.
 */
using System.Collections.Generic;

internal class InvertWriter
{
    public static void WriteInvertCode(List<byte> builder, bool value)
    {
        var dic = new Dictionary<bool, byte>()
        {
            { false, (byte)'5' },
            { true, (byte)'4' }
        };

        // The letter carries the state: '4' for true and '5' for false.
        builder.AddRange(new byte[] { ControlByteTable.Value27, dic[value] });
    }

    public static void WriteInvertNoOp(List<byte> builder, bool value)
    {
    }

    public static void WriteInvertState(List<byte> builder, bool value)
    {
        var dic = new Dictionary<bool, byte>()
        {
            { false, (byte)0 },
            { true, (byte)1 }
        };

        // Used by both command writers: 29, 'B', then 1 or 0. Both bool keys are present, so the
        // lookup never fails.
        builder.AddRange(new byte[] { ControlByteTable.Value29, (byte)'B', dic[value] });
    }
}
