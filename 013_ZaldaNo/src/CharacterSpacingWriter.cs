/*
 * Static helpers that clamp a spacing or feed amount into a fixed range, then append a three-byte
 * command whose last byte is that value.
 */
using System.Collections.Generic;

internal class CharacterSpacingWriter
{
    public static void WriteCharacterHeight(List<byte> builder, int lineSpaceUnit)
    {
        var minUnit = 24;
        var maxUnit = 32;

        var dic = new Dictionary<int, byte>()
        {
            { minUnit, (byte)'0' },
            { maxUnit, (byte)'1' }
        };

        var checkedUnit = lineSpaceUnit;

        // Any value up to 24 maps to 24 and anything above maps to 32, e.g. 28 becomes 32. The
        // dictionary lookup therefore always finds a key and writes '0' or '1'.
        if (checkedUnit <= minUnit)
        {
            checkedUnit = minUnit;
        }
        else
        {
            checkedUnit = maxUnit;
        }

        builder.AddRange(new byte[] { ControlByteTable.Value27, (byte)'z', dic[checkedUnit] });
    }

    public static void WriteCharacterHeightNoOp(List<byte> builder, int lineSpaceUnit)
    {
    }

    public static void WriteLineSpace(List<byte> builder, int unitIn180DPI)
    {
        var maxUnitIn180DPI = 127;
        var minUnitIn180DPI = 0;

        var checkedUnit = unitIn180DPI;

        // Clamping to 0..127 keeps the later byte cast from wrapping: 200 becomes 127 and -5
        // becomes 0, whereas an unclamped 300 would be cast to 44.
        if (checkedUnit > maxUnitIn180DPI)
        {
            checkedUnit = maxUnitIn180DPI;
        }
        else if (checkedUnit < minUnitIn180DPI)
        {
            checkedUnit = minUnitIn180DPI;
        }

        builder.AddRange(new byte[] { ControlByteTable.Value27, (byte)'3', (byte)checkedUnit });
    }

    public static void WriteDefaultLineSpace(List<byte> builder, int unitIn180DPI)
    {
        var maxUnitIn180DPI = 127;
        var minUnitIn180DPI = 0;

        var checkedUnit = unitIn180DPI;

        // Same range and bytes as WriteLineSpace. AlternateCommandWriter calls this method and
        // StandardCommandWriter calls WriteLineSpace.
        if (checkedUnit > maxUnitIn180DPI)
        {
            checkedUnit = maxUnitIn180DPI;
        }
        else if (checkedUnit < minUnitIn180DPI)
        {
            checkedUnit = minUnitIn180DPI;
        }

        builder.AddRange(new byte[] { ControlByteTable.Value27, (byte)'3', (byte)checkedUnit });
    }

    public static void WriteFeedUnits(List<byte> builder, int unitIn360DPI)
    {
        var maxUnitIn360DPI = 255;
        var minUnitIn360DPI = 0;

        var checkedUnit = unitIn360DPI;

        // Allows the full byte range 0..255, so only negative values and values above 255 change,
        // e.g. 256 becomes 255.
        if (checkedUnit > maxUnitIn360DPI)
        {
            checkedUnit = maxUnitIn360DPI;
        }
        else if (checkedUnit < minUnitIn360DPI)
        {
            checkedUnit = minUnitIn360DPI;
        }

        builder.AddRange(new byte[] { ControlByteTable.Value27, (byte)'y', (byte)checkedUnit });
    }
}
