using System.Collections.Generic;
using MivaDex.ZaldaNo;

/// <summary>
/// Hold print commands.
/// </summary>
class HoldPrintCommands
{
    /// <summary>
    /// Appends the hold print.
    /// </summary>
    /// <param name="commands">Commands.</param>
    /// <param name="e">Hold print type.</param>
    public static void AppendHoldPrintPrimary(List<byte> commands, HoldPrintType e)
    {
        // The primary and secondary methods both write the same command.
        AppendHoldPrintCode(commands, e);
    }

    /// <summary>
    /// Appends the hold print.
    /// </summary>
    /// <param name="commands">Commands.</param>
    /// <param name="e">Hold print type.</param>
    public static void AppendHoldPrintSecondary(List<byte> commands, HoldPrintType e)
    {
        AppendHoldPrintCode(commands, e);
    }

    /// <summary>
    /// Appends nothing for this hold print slot.
    /// </summary>
    /// <param name="commands">Commands.</param>
    /// <param name="e">Hold print type.</param>
    public static void AppendHoldPrintSlotA(List<byte> commands, HoldPrintType e)
    {
    }

    /// <summary>
    /// Appends nothing for this hold print slot.
    /// </summary>
    /// <param name="commands">Commands.</param>
    /// <param name="e">Hold print type.</param>
    public static void AppendHoldPrintSlotB(List<byte> commands, HoldPrintType e)
    {
    }

    /// <summary>
    /// Appends nothing for this hold print slot.
    /// </summary>
    /// <param name="commands">Commands.</param>
    /// <param name="e">Hold print type.</param>
    public static void AppendHoldPrintSlotC(List<byte> commands, HoldPrintType e)
    {
    }

    /// <summary>
    /// Appends nothing for this hold print slot.
    /// </summary>
    /// <param name="commands">Commands.</param>
    /// <param name="e">Hold print type.</param>
    public static void AppendHoldPrintSlotD(List<byte> commands, HoldPrintType e)
    {
    }

    /// <summary>
    /// Appends the value.
    /// </summary>
    /// <param name="commands">Commands.</param>
    /// <param name="e">Hold print type.</param>
    public static void AppendHoldPrintCode(List<byte> commands, HoldPrintType e)
    {
        // Invalid, Valid and Default map to 0x00, 0x01 and 0xFF; a type with no entry throws
        // KeyNotFoundException.
        Dictionary<HoldPrintType, byte> dictionary = new Dictionary<HoldPrintType, byte>()
        {
            { HoldPrintType.Invalid, 0x00 },
            { HoldPrintType.Valid, 0x01 },
            { HoldPrintType.Default, 0xff }
        };

        commands.AddRange(new byte[] { ControlByteTable.Value27, ControlByteTable.Value22, ControlByteTable.Value19, dictionary[e] });
    }
}
