/*
 * Start-of-document sequences. StandardCommandWriter.BeginDocument uses WriteInitializeWithPrint,
 * and AlternateCommandWriter.BeginDocument uses WriteDefaultInitialize.
 */
using System.Collections.Generic;

internal class InitializationWriter
{
    public static void WriteInitialize(List<byte> builder)
    {
        builder.AddRange(new byte[] { ControlByteTable.Value27, (byte)'@' });
    }

    public static void WriteInitializeWithSetup(List<byte> builder)
    {
        // Three 27 '*' 'r' commands in one write. The last two each end with Value2, which holds
        // 0.
        builder.AddRange(new byte[]
        {
            ControlByteTable.Value27, (byte)'*', (byte)'r', (byte)'A',
            ControlByteTable.Value27, (byte)'*', (byte)'r', (byte)'P', (byte)'0', ControlByteTable.Value2,
            ControlByteTable.Value27, (byte)'*', (byte)'r', (byte)'E', (byte)'1', ControlByteTable.Value2
        });
    }

    public static void WriteInitializeWithPrint(List<byte> builder)
    {
        // The order is fixed: 27 '@', then 29 'P' with two bytes of 180, then 28 'C' '1', each
        // appended after the previous one.
        builder.AddRange(new byte[] { ControlByteTable.Value27, (byte)'@' });
        builder.AddRange(new byte[] { ControlByteTable.Value29, (byte)'P', 180, 180 });
        builder.AddRange(new byte[] { ControlByteTable.Value28, (byte)'C', (byte)'1' });
    }

    public static void WriteDefaultInitialize(List<byte> builder)
    {
        builder.AddRange(new byte[] { ControlByteTable.Value27, (byte)'@' });
    }
}
