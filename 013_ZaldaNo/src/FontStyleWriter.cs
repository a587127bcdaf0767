/*
 * Helpers that write a font selection for FontStyleType A or B in several byte layouts, or write
 * nothing. Each dictionary holds only A and B, so any other value throws KeyNotFoundException.
 */
using System.Collections.Generic;
using MivaDex.ZaldaNo;

internal class FontStyleWriter
{
    public static void WriteFontStyle(List<byte> builder, FontStyleType type)
    {
        var dic = new Dictionary<FontStyleType, byte>()
        {
            { FontStyleType.A, (byte)0 },
            { FontStyleType.B, (byte)1 },
        };

        // Four bytes: 27, 30, 'F', then 0 for A or 1 for B.
        builder.AddRange(new byte[] { ControlByteTable.Value27, ControlByteTable.Value30, (byte)'F', dic[type] });
    }

    public static void WriteFontStyleNoOp(List<byte> builder, FontStyleType type)
    {
    }

    public static void WriteFontTypeface(List<byte> builder, FontStyleType type)
    {
        var dic = new Dictionary<FontStyleType, byte>()
        {
            { FontStyleType.A, (byte)0 },
            { FontStyleType.B, (byte)1 },
        };

        // StandardCommandWriter's form: 27, 'M', then 0 or 1.
        builder.AddRange(new byte[] { ControlByteTable.Value27, (byte)'M', dic[type] });
    }

    public static void WriteFontTypefaceNoOp(List<byte> builder, FontStyleType type)
    {
    }

    public static void WriteFontStyleLegacy(List<byte> builder, FontStyleType type)
    {
        var dic = new Dictionary<FontStyleType, byte>()
        {
            { FontStyleType.A, (byte)'M' },
            { FontStyleType.B, (byte)'P' },
        };

        // Here the letter alone selects the font: 'M' for A and 'P' for B.
        builder.AddRange(new byte[] { ControlByteTable.Value27, dic[type] });
    }
}
