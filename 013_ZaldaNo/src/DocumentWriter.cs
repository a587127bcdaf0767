/*
 * Document bracketing helpers: the begin and end methods append nothing, while WriteCharacterSetB
 * appends 27 '*' 'r' 'B'.
 */
using System.Collections.Generic;

internal class DocumentWriter
{
    public static void WriteBeginDocument(List<byte> builder)
    {
    }

    public static void WriteCharacterSetB(List<byte> builder)
    {
        builder.AddRange(new byte[] { ControlByteTable.Value27, (byte)'*', (byte)'r', (byte)'B' });
    }

    public static void WriteEndDocument(List<byte> builder)
    {
    }
}
