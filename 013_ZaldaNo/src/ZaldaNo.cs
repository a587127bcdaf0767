/*
 * Builds the byte stream for a receipt printer in the order the caller asks for it.
 * ReceiptCommandBuilder passes each request to a static writer that appends bytes to the
 * CommandBytes list it inherits, and most calls add nothing else. The helper classes below turn
 * enum values into parameter bytes through lookup tables, and turn tab positions into a clamped,
 * sorted list. One flag is the builder's only state: BeginPageMode sets it, and EndPageMode,
 * BeginDocument and AppendInitialization clear it, and it picks which bitmap writer runs.
 * BarcodeChecksums computes check values for digit strings, Code 128 and Code 93 data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using MivaDex.ZaldaNo;

/// <summary>
/// Holds no byte buffer of its own: every Append method writes into the inherited CommandBytes, so
/// the order of calls is the order of bytes in the output.
/// </summary>
internal class ReceiptCommandBuilder : CommandBuilderBase
{
    /// <summary>
    /// True only between BeginPageMode and EndPageMode; AppendBitmap reads it to choose between the
    /// normal and the page-mode bitmap writer.
    /// </summary>
    private bool pageAppend;

    public ReceiptCommandBuilder()
    {
    }

    public override void BeginDocument()
    {
        InitializationWriter.WriteInitialize(this.CommandBytes);
        // Clearing the flag here means a new document starts in normal mode even if an earlier one
        // ended without EndPageMode.
        this.pageAppend = false;
    }

    public override void EndDocument()
    {
        DocumentWriter.WriteBeginDocument(this.CommandBytes);
    }

    public override void AppendInitialization(InitializationType type)
    {
        InitializationCommandWriter.WriteInitializeDefault(this.CommandBytes, type);
        // Initialization clears the flag too, so a bitmap appended after it goes through the
        // normal writer until BeginPageMode is called again.
        this.pageAppend = false;
    }

    public override void Append(byte value)
    {
        ByteAppender.AppendByte(this.CommandBytes, value);
    }

    public override void Append(byte[] value)
    {
        ByteAppender.AppendBytes(this.CommandBytes, value);
    }

    public override void AppendFontStyle(FontStyleType styleType)
    {
        FontStyleWriter.WriteFontStyle(this.CommandBytes, styleType);
    }

    public override void AppendCodePage(CodePageType type)
    {
        CodePageCommands.AppendCodePage(this.CommandBytes, type);
    }

    public override void AppendInternational(InternationalType type)
    {
        InternationalCharsetCommands.AppendInternationalCharsetStandard(this.CommandBytes, type);
    }

    public override void AppendLineFeed()
    {
        LineFeedWriter.WriteLineFeedCode(this.CommandBytes);
    }

    public override void AppendLineFeed(int n)
    {
        LineFeedWriter.WriteLineFeedClamped(this.CommandBytes, n);
    }

    public override void AppendUnitFeed(int n)
    {
        UnitFeedCommands.AppendUnitFeed(this.CommandBytes, n);
    }

    public override void AppendCharacterSpace(int n)
    {
        CharacterSpaceCommands.AppendCharacterSpace(this.CommandBytes, n);
    }

    public override void AppendLineSpace(int n)
    {
        CharacterSpacingWriter.WriteCharacterHeight(this.CommandBytes, n);
    }

    public override void AppendEmphasis(bool emphasis)
    {
        EmphasisWriter.WriteEmphasisCommand(this.CommandBytes, emphasis);
    }

    public override void AppendInvert(bool invert)
    {
        InvertWriter.WriteInvertCode(this.CommandBytes, invert);
    }

    public override void AppendMultiple(int width, int height)
    {
        MultipleCommands.AppendMultiple(this.CommandBytes, width, height);
    }

    public override void AppendUnderLine(bool underLine)
    {
        UnderlineCommands.AppendUnderLine(this.CommandBytes, underLine);
    }

    public override void AppendLogo(LogoSize LogoSize, int logoNumber)
    {
        LogoCommands.AppendLogo(this.CommandBytes, LogoSize, logoNumber);
    }

    public override void AppendAbsolutePosition(int absolutePosition)
    {
        AbsolutePositionCommands.AppendAbsolutePosition(this.CommandBytes, absolutePosition);
    }

    public override void AppendAlignment(AlignmentPosition alignment)
    {
        AlignmentCommands.AppendAlignment(this.CommandBytes, alignment);
    }

    public override void AppendHorizontalTabPosition(int[] tabPositions)
    {
        // Uses the narrow variant, so at most 16 distinct tab positions reach the output, however
        // many are passed in.
        HorizontalTabCommands.AppendTabsNarrow(this.CommandBytes, tabPositions);
    }

    public override void AppendCutPaper(CutPaperAction cutPaperAction)
    {
        CutPaperWriter.WriteCutPaperBasic(this.CommandBytes, cutPaperAction);
    }

    public override void AppendPeripheral(PeripheralChannel channel, int PowerSupplyRequiredTime)
    {
        PeripheralCommands.SendPeripheralPulse(this.CommandBytes, channel, PowerSupplyRequiredTime);
    }

    public override void AppendSound(SoundChannel channel, int onTime, int offTime, int repeat)
    {
        SoundCommands.WriteSoundBeep(this.CommandBytes, channel, onTime, offTime, repeat);
    }

    public override void AppendBarcode(byte[] value, BarcodeSymbology barcodeSymbology, BarcodeWidth barcodeWidth, int height, bool hri)
    {
        BarcodeCommands.AppendBarcode(this.CommandBytes, value, barcodeSymbology, barcodeWidth, height, hri);
    }

    public override void AppendBarcodeWithAbsolutePosition(byte[] value, BarcodeSymbology barcodeSymbology, BarcodeWidth barcodeWidth, int height, bool hri, int position)
    {
        // The position bytes must come before the barcode bytes, since both go into the same list
        // and the order of bytes is the order of calls.
        this.AppendAbsolutePosition(position);
        this.AppendBarcode(value, barcodeSymbology, barcodeWidth, height, hri);
    }

    public override void AppendPdf417(byte[] value, int column, int row, Pdf417Level level, int moduleWidth, int ecRatio)
    {
        Pdf417Commands.AppendPdf417(this.CommandBytes, value, column, row, level, moduleWidth, ecRatio);
    }

    public override void AppendPdf417WithAbsolutePosition(byte[] value, int column, int row, Pdf417Level level, int moduleWidth, int ecRatio, int position)
    {
        this.AppendAbsolutePosition(position);
        this.AppendPdf417(value, column, row, level, moduleWidth, ecRatio);
    }

    public override void AppendQrCode(byte[] value, QrCodeModel model, QrCodeLevel level, int cellSize)
    {
        QrCodeCommands.WriteQrCodeData(this.CommandBytes, value, model, level, cellSize);
    }

    public override void AppendQrCodeWithAbsolutePosition(byte[] value, QrCodeModel model, QrCodeLevel level, int cellSize, int position)
    {
        this.AppendAbsolutePosition(position);
        this.AppendQrCode(value, model, level, cellSize);
    }

    internal override void AppendBitmap(RasterBitmap value, int threshold, bool diffusion, bool rotate)
    {
        // The flag decides the writer; the same bitmap and arguments go to either one, so only the
        // command layout differs between the two modes.
        if (!this.pageAppend)
        {
            BitmapCommands.AppendBitmap(this.CommandBytes, value, threshold, diffusion, rotate);
        }
        else
        {
            BitmapCommands.AppendPageModeBitmap(this.CommandBytes, value, threshold, diffusion, rotate);
        }
    }

    public override void AppendBlackMark(BlackMarkType type)
    {
        BlackMarkCommands.AppendBlackMark(this.CommandBytes, type);
    }

    public override void BeginPageMode(Rectangle page, BitmapConverterRotation rotation)
    {
        PageModeBeginCommands.BeginPageMode(this.CommandBytes, page, rotation);
        // Set only after the begin-page bytes are written, so bitmaps appended from here on use
        // the page-mode writer.
        this.pageAppend = true;
    }

    public override void EndPageMode()
    {
        PageModeEndCommands.EndPageMode(this.CommandBytes);
        // Reset after the end bytes, so a bitmap appended after EndPageMode goes back to the
        // normal writer.
        this.pageAppend = false;
    }

    public override void AppendPageModeVerticalAbsolutePosition(int producedDots)
    {
        PageModeVerticalCommands.AppendVerticalAbsolutePosition(this.CommandBytes, producedDots);
    }

    public override void AppendPageModeRotation(BitmapConverterRotation rotation)
    {
        PageModeRotationCommands.AppendRotation(this.CommandBytes, rotation);
    }

    public override void AppendTopMargin(int n)
    {
        TopMarginCommands.AppendTopMargin(this.CommandBytes, n);
    }

    public override void AppendPrintableArea(PrintableAreaType n)
    {
        PrintableAreaCommands.AppendPrintableAreaStandard(this.CommandBytes, n);
    }

    public override void AppendCjkUnifiedIdeographFont(params CjkUnifiedIdeographFont[] font)
    {
        CjkFontCommands.AppendFontSettings(this.CommandBytes, font);
    }

    public override void AppendHoldPrint(HoldPrintType type)
    {
        HoldPrintCommands.AppendHoldPrintPrimary(this.CommandBytes, type);
    }

    public override void AppendPaperPresentStatus(PaperPresentStatusType type)
    {
        PaperPresentCommands.AppendPaperPresentStatusPrimary(this.CommandBytes, type);
    }
}

/// <summary>
/// Writes a three-byte command whose last byte selects a character set; the three methods differ
/// only in which types their tables send to 0.
/// </summary>
internal class InternationalCharsetCommands
{
    public static void AppendInternationalCharsetStandard(List<byte> command, InternationalType type)
    {
        // The table is rebuilt on every call; a type missing from it makes the indexer throw
        // KeyNotFoundException, so no bytes are added for it.
        Dictionary<InternationalType, byte> dictionary = new Dictionary<InternationalType, byte> {
            { InternationalType.USA, 0 },
            { InternationalType.France, 1 },
            { InternationalType.Germany, 2 },
            { InternationalType.UK, 3 },
            { InternationalType.Denmark, 4 },
            { InternationalType.Sweden, 5 },
            { InternationalType.Italy, 6 },
            { InternationalType.Spain, 7 },
            { InternationalType.Japan, 8 },
            { InternationalType.Norway, 9 },
            { InternationalType.Denmark2, 10 },
            { InternationalType.Spain2, 11 },
            { InternationalType.LatinAmerica, 12 },
            { InternationalType.Korea, 13 },
            { InternationalType.Ireland, 14 },
            { InternationalType.Legal, 0x40 }
        };
        // Each call adds ControlByteTable.Value27, 0x52 and the looked-up code, which runs from 0
        // to 14, or 0x40 for Legal.
        command.AddRange(new byte[] { ControlByteTable.Value27, 0x52, dictionary[type] });
    }

    public static void ClearInternationalCharset(List<byte> command, InternationalType type)
    {
    }

    public static void AppendInternationalCharsetVariantA(List<byte> command, InternationalType type)
    {
        // Matches the standard table except that Ireland and Legal map to 0, the same byte as USA.
        Dictionary<InternationalType, byte> dictionary = new Dictionary<InternationalType, byte> {
            { InternationalType.USA, 0 },
            { InternationalType.France, 1 },
            { InternationalType.Germany, 2 },
            { InternationalType.UK, 3 },
            { InternationalType.Denmark, 4 },
            { InternationalType.Sweden, 5 },
            { InternationalType.Italy, 6 },
            { InternationalType.Spain, 7 },
            { InternationalType.Japan, 8 },
            { InternationalType.Norway, 9 },
            { InternationalType.Denmark2, 10 },
            { InternationalType.Spain2, 11 },
            { InternationalType.LatinAmerica, 12 },
            { InternationalType.Korea, 13 },
            { InternationalType.Ireland, 0 },
            { InternationalType.Legal, 0 }
        };
        command.AddRange(new byte[] { ControlByteTable.Value27, 0x52, dictionary[type] });
    }

    public static void AppendInternationalCharsetVariantB(List<byte> command, InternationalType type)
    {
        // Denmark, Spain2, LatinAmerica, Korea, Ireland and Legal all map to 0 here, so they give
        // the same bytes as USA.
        Dictionary<InternationalType, byte> dictionary = new Dictionary<InternationalType, byte> {
            { InternationalType.USA, 0 },
            { InternationalType.France, 1 },
            { InternationalType.Germany, 2 },
            { InternationalType.UK, 3 },
            { InternationalType.Denmark, 0 },
            { InternationalType.Sweden, 5 },
            { InternationalType.Italy, 6 },
            { InternationalType.Spain, 7 },
            { InternationalType.Japan, 8 },
            { InternationalType.Norway, 9 },
            { InternationalType.Denmark2, 10 },
            { InternationalType.Spain2, 0 },
            { InternationalType.LatinAmerica, 0 },
            { InternationalType.Korea, 0 },
            { InternationalType.Ireland, 0 },
            { InternationalType.Legal, 0 }
        };
        command.AddRange(new byte[] { ControlByteTable.Value27, 0x52, dictionary[type] });
    }
}

internal class PaperPresentCommands
{
    /// <summary>
    /// Primary and secondary both delegate to AppendPaperPresentStatusCode, so their output is
    /// byte-for-byte identical.
    /// </summary>
    public static void AppendPaperPresentStatusPrimary(List<byte> command, PaperPresentStatusType type)
    {
        AppendPaperPresentStatusCode(command, type);
    }

    public static void AppendPaperPresentStatusSecondary(List<byte> command, PaperPresentStatusType type)
    {
        AppendPaperPresentStatusCode(command, type);
    }

    public static void SkipPaperPresentPrimary(List<byte> command, PaperPresentStatusType type)
    {
    }

    public static void SkipPaperPresentStatusA(List<byte> command, PaperPresentStatusType type)
    {
    }

    public static void SkipPaperPresentStatusB(List<byte> command, PaperPresentStatusType type)
    {
    }

    public static void SkipPaperPresentStatusC(List<byte> command, PaperPresentStatusType type)
    {
    }

    public static void AppendPaperPresentStatusCode(List<byte> command, PaperPresentStatusType type)
    {
        // Default maps to 0xff, apart from the 0 and 1 used for Invalid and Valid.
        Dictionary<PaperPresentStatusType, byte> dictionary = new Dictionary<PaperPresentStatusType, byte> {
            { PaperPresentStatusType.Invalid, 0 },
            { PaperPresentStatusType.Valid, 1 },
            { PaperPresentStatusType.Default, 0xff }
        };
        // Adds four bytes: three fixed control bytes, then the looked-up setting.
        command.AddRange(new byte[] { ControlByteTable.Value27, ControlByteTable.Value22, ControlByteTable.Value20, dictionary[type] });
    }
}

internal class PrintableAreaCommands
{
    public static void AppendPrintableAreaStandard(List<byte> command, PrintableAreaType type)
    {
        WritePrintableArea(command, type);
    }

    public static void AppendPrintableAreaAlternate(List<byte> command, PrintableAreaType type)
    {
        WritePrintableArea(command, type);
    }

    public static void ClearPrintableArea(List<byte> command, PrintableAreaType type)
    {
    }

    /// <summary>
    /// Both public entry points end here, so they produce the same four bytes, with the area type
    /// as the last byte (0 to 4).
    /// </summary>
    private static void WritePrintableArea(List<byte> command, PrintableAreaType type)
    {
        Dictionary<PrintableAreaType, byte> dictionary = new Dictionary<PrintableAreaType, byte> {
            { PrintableAreaType.Standard, 0 },
            { PrintableAreaType.Type1, 1 },
            { PrintableAreaType.Type2, 2 },
            { PrintableAreaType.Type3, 3 },
            { PrintableAreaType.Type4, 4 }
        };
        command.AddRange(new byte[] { ControlByteTable.Value27, ControlByteTable.Value30, 0x41, dictionary[type] });
    }
}

internal class HorizontalTabCommands
{
    /// <summary>
    /// Caps on how many tab positions each variant keeps: Standard 32, Narrow 16, Wide 32.
    /// </summary>
    private static readonly int AstraHorizontalTabCount = 32;
    private static readonly int EscPosHorizontalTabCount = 16;
    private static readonly int SPHorizontalTabCount = 32;

    public static void AppendTabsNarrow(List<byte> command, int[] tabPositions)
    {
        AppendTabs(command, tabPositions, EscPosHorizontalTabCount);
    }

    public static void ResetTabsNarrow(List<byte> command, int[] tabPositions)
    {
    }

    public static void AppendTabsWide(List<byte> command, int[] tabPositions)
    {
        AppendTabs(command, tabPositions, SPHorizontalTabCount);
    }

    public static void ResetTabsWide(List<byte> command, int[] tabPositions)
    {
    }

    public static void AppendTabsStandard(List<byte> command, int[] tabPositions)
    {
        AppendTabs(command, tabPositions, AstraHorizontalTabCount);
    }

    private static void AppendTabs(List<byte> command, int[] tabPositions, int maxCount)
    {
        // A null or empty array still emits a command: the two header bytes followed at once by
        // the Value2 terminator, with no positions between them.
        if (tabPositions == null || tabPositions.Length == 0)
        {
            command.AddRange(new byte[] { ControlByteTable.Value27, 0x44, ControlByteTable.Value2 });
            return;
        }
        // Positions are clamped, de-duplicated, sorted and capped before any bytes are written, so
        // the caller's array order does not matter.
        byte[] buffer = BuildTabPositions(tabPositions, maxCount);
        if (buffer.Length != 0)
        {
            command.AddRange(new byte[] { ControlByteTable.Value27, 0x44 });
            command.AddRange(buffer);
            command.Add(ControlByteTable.Value2);
        }
    }

    /// <summary>
    /// Example: {0, 300, 5, 5} becomes 1, 255 and 5, the second 5 is dropped as a duplicate, and
    /// sorting gives {1, 5, 255}.
    /// </summary>
    private static byte[] BuildTabPositions(int[] tabPositions, int maxCount)
    {
        List<int> list = new List<int>();
        foreach (int position in tabPositions)
        {
            int value = position;
            if (value < 1)
            {
                value = 1;
            }
            if (0xff < value)
            {
                value = 0xff;
            }
            // De-duplication runs after clamping, so 0 and -3 both become 1 and only one 1 is
            // kept.
            if (!list.Contains(value))
            {
                list.Add(value);
            }
        }
        // Sorting comes before truncation, so when the count is over the cap the smallest
        // positions are kept and the largest are dropped.
        list.Sort();
        if (list.Count > maxCount)
        {
            list.RemoveRange(maxCount, list.Count - maxCount);
        }
        List<byte> list2 = new List<byte>();
        foreach (int value in list)
        {
            // The cast cannot wrap, because every value was clamped to 1..255 above.
            list2.Add((byte) value);
        }
        return list2.ToArray();
    }
}

/// <summary>
/// Computes check values from barcode data without touching a command list; the callers decide
/// where the results go.
/// </summary>
internal static class BarcodeChecksums
{
    /// <summary>
    /// Reads the first length bytes as ASCII digits and returns the check digit as an ASCII digit;
    /// if data is shorter than length it returns byte 0 rather than the character '0'.
    /// </summary>
    internal static byte ComputeModulo10Digit(byte[] data, int length)
    {
        if (data.Length < length)
        {
            return 0;
        }
        int sum = 0;
        int last = length - 1;
        for (int index = last; 0 <= index; index--)
        {
            // Adding last % 2 lines the weights up from the right, so index last always gets
            // weight 3, the digit before it weight 1, and so on. Example: "12" with length 2 gives
            // 2*3 + 1*1 = 7.
            if (((index + (last % 2)) % 2) == 0)
            {
                sum += (data[index] - 0x30) * 3;
            }
            else
            {
                sum += data[index] - 0x30;
            }
        }
        // Keeps the result in 0..9: continuing the example, 7 becomes 10 - 7 = 3, returned as
        // 0x33; a sum that is already a multiple of 10 yields 0x30.
        sum %= 10;
        if (sum != 0)
        {
            sum = 10 - sum;
        }
        return (byte) (sum + 0x30);
    }

    /// <summary>
    /// data[0] is counted with weight 1 and each later value is weighted by its index; an empty
    /// list throws on data[0].
    /// </summary>
    internal static byte ComputeCode128Checksum(List<byte> data)
    {
        int num = 0;
        int num2 = num + data[0];
        for (int i = 1; i < data.Count; i += 1)
        {
            num2 += data[i] * i;
        }
        // Example: {104, 1, 2} gives 104 + 1*1 + 2*2 = 109, and 109 % 103 (0x67) = 6.
        return (byte)(num2 % 0x67);
    }

    /// <summary>
    /// Returns two bytes, C then K. K is computed over the buffer with C already appended, so C
    /// must be computed first.
    /// </summary>
    internal static byte[] BuildCode93Checksums(List<byte> buffer)
    {
        List<byte> list = new List<byte>();
        list.Add(ComputeCode93CheckC(buffer));
        List<byte> source = new List<byte>();
        source.AddRange(buffer);
        source.AddRange(list);
        list.Add(ComputeCode93CheckK(source));
        return list.ToArray();
    }

    /// <summary>
    /// Index 0 is skipped. Weights count up from the last element, which gets 1, and wrap after 20.
    /// Example: {x, 10, 20} gives 10*2 + 20*1 = 40, and 40 % 47 = 40.
    /// </summary>
    private static byte ComputeCode93CheckC(List<byte> data)
    {
        int sum = 0;
        for (int index = 1; index < data.Count; index++)
        {
            sum += data[index] * ((((data.Count - index) - 1) % 20) + 1);
        }
        return (byte)(sum % 0x2f);
    }

    /// <summary>
    /// Same scheme as the C check, but the weights wrap after 15; because the C value is last in
    /// the input, it gets weight 1 here.
    /// </summary>
    private static byte ComputeCode93CheckK(List<byte> data)
    {
        int sum = 0;
        for (int index = 1; index < data.Count; index++)
        {
            sum += data[index] * ((((data.Count - index) - 1) % 15) + 1);
        }
        return (byte)(sum % 0x2f);
    }
}
