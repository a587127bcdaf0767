/*
 * Static helpers that turn a CutPaperAction into a cut command, each with its own byte layout.
 * Three of them map the action through a dictionary, built on every call, that holds only FullCut,
 * PartialCut and their WithFeed forms. Any other value therefore throws KeyNotFoundException.
 * WriteCutPaperFeed instead uses a switch whose default case covers such values.
 */
using System.Collections.Generic;
using MivaDex.ZaldaNo;

internal class CutPaperWriter
{
    public static void WriteCutPaperBasic(List<byte> builder, CutPaperAction action)
    {
        var cutTypeDictionary = new Dictionary<CutPaperAction, byte>()
        {
            { CutPaperAction.FullCut, (byte)'0' },
            { CutPaperAction.PartialCut, (byte)'1' },
            { CutPaperAction.FullCutWithFeed, (byte)'2' },
            { CutPaperAction.PartialCutWithFeed, (byte)'3' }
        };

        // Starts with a byte 10 before the 27 'd' command and the action's character.
        builder.AddRange(new byte[] { ControlByteTable.Value10, ControlByteTable.Value27, (byte)'d', cutTypeDictionary[action] });
    }

    public static void WriteCutPaperExtended(List<byte> builder, CutPaperAction action)
    {
        var cutTypeDictionary = new Dictionary<CutPaperAction, byte[]>()
        {
            { CutPaperAction.FullCut, new byte[] { (byte)'8', ControlByteTable.Value2 } },
            { CutPaperAction.PartialCut, new byte[] { (byte)'1', (byte)'2', ControlByteTable.Value2 } },
            { CutPaperAction.FullCutWithFeed, new byte[] { (byte)'9', ControlByteTable.Value2 } },
            { CutPaperAction.PartialCutWithFeed, new byte[] { (byte)'1', (byte)'3', ControlByteTable.Value2 } }
        };

        // The action bytes are written twice, once after 27 '*' 'r' 'e' and once after 27 '*' 'r'
        // 'F'. Each action array ends with Value2, which holds 0.
        builder.AddRange(new byte[] { ControlByteTable.Value27, (byte)'*', (byte)'r', (byte)'e' });
        builder.AddRange(cutTypeDictionary[action]);
        builder.AddRange(new byte[] { ControlByteTable.Value27, ControlByteTable.Value12, ControlByteTable.Value25 });

        builder.AddRange(new byte[] { ControlByteTable.Value27, (byte)'*', (byte)'r', (byte)'F' });
        builder.AddRange(cutTypeDictionary[action]);

        // The closing sequence also ends in Value2, so the output ends with 27, 12, 0.
        builder.AddRange(new byte[] { ControlByteTable.Value27, ControlByteTable.Value12, ControlByteTable.Value2 });
    }

    public static void WriteCutPaperAlternate(List<byte> builder, CutPaperAction action)
    {
        var cutTypeDictionary = new Dictionary<CutPaperAction, byte>()
        {
            { CutPaperAction.FullCut, (byte)'0' },
            { CutPaperAction.PartialCut, (byte)'1' },
            { CutPaperAction.FullCutWithFeed, (byte)'A' },
            { CutPaperAction.PartialCutWithFeed, (byte)'B' }
        };

        // Five bytes: 10, 29, 'V', the action character and a trailing 0. StandardCommandWriter
        // uses this form.
        builder.AddRange(new byte[] { ControlByteTable.Value10, ControlByteTable.Value29, (byte)'V', cutTypeDictionary[action], 0 });
    }

    public static void WriteCutPaperFeed(List<byte> builder, CutPaperAction action)
    {
        switch (action)
        {
            case CutPaperAction.FullCut:
            case CutPaperAction.PartialCut:
            default:
                builder.AddRange(new byte[] { ControlByteTable.Value10 });
                break;

            case CutPaperAction.FullCutWithFeed:
            case CutPaperAction.PartialCutWithFeed:
                // The WithFeed variants write four bytes of 10 instead of one.
                builder.AddRange(new byte[] { ControlByteTable.Value10, ControlByteTable.Value10, ControlByteTable.Value10, ControlByteTable.Value10 });
                break;
        }

        // Appended after either branch, so every action ends with the same four bytes.
        builder.AddRange(new byte[] { ControlByteTable.Value27, (byte)'z', ControlByteTable.Value27, (byte)'y' });
    }
}
