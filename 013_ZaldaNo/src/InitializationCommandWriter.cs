/*
 * Initialization variants chosen by each command writer. Every method ignores its
 * InitializationType argument.
 */
using System.Collections.Generic;
using MivaDex.ZaldaNo;

internal class InitializationCommandWriter
{
    public static void WriteInitializeDefault(List<byte> builder, InitializationType type)
    {
        builder.AddRange(new byte[] { ControlByteTable.Value27, (byte)'@' });
    }

    public static void WriteInitializeNoOp(List<byte> builder, InitializationType type)
    {
    }

    public static void WriteInitializeWithCodePage(List<byte> builder, InitializationType type)
    {
        // StandardCommandWriter's form appends 28 'C' '1' after the 27 '@' pair, in one five-byte
        // write.
        builder.AddRange(new byte[] { ControlByteTable.Value27, (byte)'@', ControlByteTable.Value28, (byte)'C', (byte)'1' });
    }

    public static void WriteInitializeBasic(List<byte> builder, InitializationType type)
    {
        // Same two bytes as WriteInitializeDefault. AlternateCommandWriter uses this method.
        builder.AddRange(new byte[] { ControlByteTable.Value27, (byte)'@' });
    }
}
