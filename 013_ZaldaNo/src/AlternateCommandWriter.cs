/*
 * Builds a printer command byte stream by overriding each CommandBuilderBase append method and
 * handing the inherited CommandBytes list to a static helper that writes that command's bytes.
 * Bytes are appended in call order, so the stream follows the order in which callers invoke the
 * methods. The only state kept here is isPageMode: BeginPageMode sets it, and BeginDocument,
 * AppendInitialization and EndPageMode clear it. AppendBitmap passes the flag on, so bitmaps
 * written between BeginPageMode and EndPageMode are told they are in page mode. Many commands go
 * to different helpers than the ones StandardCommandWriter uses, for example for cutting, code
 * pages and QR codes.
 */
using System.Drawing;
using MivaDex.ZaldaNo;

internal class AlternateCommandWriter : CommandBuilderBase
{
    /// <summary>
    /// True only between a BeginPageMode call and the next EndPageMode, AppendInitialization or
    /// BeginDocument call. It starts false because that is the default for a bool field.
    /// </summary>
    private bool isPageMode;

    public override void BeginDocument()
    {
        // Appends only the bytes 27 and '@'. Unlike StandardCommandWriter, no further setup
        // sequences follow.
        InitializationWriter.WriteDefaultInitialize(CommandBytes);
        // Resetting the flag here means a builder reused after an unclosed page mode does not
        // carry the flag into the new document.
        isPageMode = false;
    }

    public override void EndDocument()
    {
        // WriteEndDocument has an empty body, so ending a document adds no bytes in this builder.
        DocumentWriter.WriteEndDocument(CommandBytes);
    }

    public override void AppendInitialization(InitializationType type)
    {
        // Writes 27 '@' whatever the type argument is, because WriteInitializeBasic ignores it.
        InitializationCommandWriter.WriteInitializeBasic(CommandBytes, type);
        // Cleared to match BeginDocument, so bitmaps appended after this are written with
        // isPageMode false even if EndPageMode was never called.
        isPageMode = false;
    }

    public override void Append(byte value)
    {
        ByteAppender.AppendByte(CommandBytes, value);
    }

    public override void Append(byte[] value)
    {
        // A null array appends nothing rather than throwing, because ByteAppender.AppendBytes
        // returns early on null.
        ByteAppender.AppendBytes(CommandBytes, value);
    }

    public override void AppendFontStyle(FontStyleType type)
    {
        // WriteFontTypefaceNoOp has an empty body, so this builder emits no bytes for a font
        // change. StandardCommandWriter writes 27 'M' followed by 0 or 1 instead.
        FontStyleWriter.WriteFontTypefaceNoOp(CommandBytes, type);
    }

    public override void AppendCodePage(CodePageType type)
    {
        CodePageCommands.AppendCodePageAlternate(CommandBytes, type);
    }

    public override void AppendInternational(InternationalType type)
    {
        InternationalCharsetCommands.AppendInternationalCharsetVariantB(CommandBytes, type);
    }

    public override void AppendLineFeed()
    {
        LineFeedWriter.WriteLineFeed(CommandBytes);
    }

    public override void AppendLineFeed(int line)
    {
        // The line count is clamped to 0..255 before being written as one byte, e.g. 300 becomes
        // 255 and -2 becomes 0. A count of 0 still emits the three-byte command.
        LineFeedWriter.WriteLineFeedLines(CommandBytes, line);
    }

    public override void AppendUnitFeed(int unit)
    {
        UnitFeedCommands.AppendUnitFeedAlternate(CommandBytes, unit);
    }

    public override void AppendCharacterSpace(int space)
    {
        CharacterSpaceCommands.AppendCharacterSpace(CommandBytes, space);
    }

    public override void AppendLineSpace(int lineSpace)
    {
        // WriteDefaultLineSpace produces the same bytes as the WriteLineSpace call
        // StandardCommandWriter makes: 27, '3' and the value clamped to 0..127.
        CharacterSpacingWriter.WriteDefaultLineSpace(CommandBytes, lineSpace);
    }

    public override void AppendEmphasis(bool value)
    {
        EmphasisWriter.WriteEmphasisState(CommandBytes, value);
    }

    public override void AppendInvert(bool value)
    {
        InvertWriter.WriteInvertState(CommandBytes, value);
    }

    public override void AppendMultiple(int width, int height)
    {
        MultipleCommands.AppendMultiple(CommandBytes, width, height);
    }

    public override void AppendUnderLine(bool value)
    {
        UnderlineCommands.AppendUnderlineAlternate(CommandBytes, value);
    }

    public override void AppendLogo(LogoSize size, int number)
    {
        LogoCommands.AppendLogoAlternate(CommandBytes, size, number);
    }

    public override void AppendAbsolutePosition(int position)
    {
        AbsolutePositionCommands.AppendAbsolutePosition(CommandBytes, position);
    }

    public override void AppendAlignment(AlignmentPosition position)
    {
        AlignmentCommands.AppendAlignment(CommandBytes, position);
    }

    public override void AppendHorizontalTabPosition(int[] positions)
    {
        // Calls ResetTabsWide, where StandardCommandWriter calls AppendTabsWide.
        HorizontalTabCommands.ResetTabsWide(CommandBytes, positions);
    }

    public override void AppendCutPaper(CutPaperAction action)
    {
        // WriteCutPaperFeed falls back to a single byte 10 for any action its switch does not
        // list, so it does not throw on unexpected values. StandardCommandWriter's
        // dictionary-based cut throws instead.
        CutPaperWriter.WriteCutPaperFeed(CommandBytes, action);
    }

    public override void AppendPeripheral(PeripheralChannel channel, int time)
    {
        PeripheralCommands.SendPeripheralNoOp(CommandBytes, channel, time);
    }

    public override void AppendSound(SoundChannel channel, int repeat, int driveTime, int delayTime)
    {
        SoundCommands.WriteSoundPlaceholder(CommandBytes, channel, repeat, driveTime, delayTime);
    }

    public override void AppendBarcode(byte[] data, BarcodeSymbology symbology, BarcodeWidth width, int height, bool hri)
    {
        BarcodeCommands.AppendBarcodeAlternate(CommandBytes, data, symbology, width, height, hri);
    }

    public override void AppendBarcodeWithAbsolutePosition(byte[] data, BarcodeSymbology symbology, BarcodeWidth width, int height, bool hri, int position)
    {
        // The position command is appended before the barcode bytes, so the position precedes the
        // symbol in the stream.
        AppendAbsolutePosition(position);
        AppendBarcode(data, symbology, width, height, hri);
    }

    public override void AppendPdf417(byte[] data, int columnCount, int rowCount, Pdf417Level level, int moduleWidth, int aspectRatio)
    {
        Pdf417Commands.AppendPdf417Alternate(CommandBytes, data, columnCount, rowCount, level, moduleWidth, aspectRatio);
    }

    public override void AppendPdf417WithAbsolutePosition(byte[] data, int columnCount, int rowCount, Pdf417Level level, int moduleWidth, int aspectRatio, int position)
    {
        // Same order as the barcode variant: position bytes first, then the PDF417 bytes.
        AppendAbsolutePosition(position);
        AppendPdf417(data, columnCount, rowCount, level, moduleWidth, aspectRatio);
    }

    public override void AppendQrCode(byte[] data, QrCodeModel model, QrCodeLevel level, int cell)
    {
        // Calls WriteQrCodeLegacyData, where StandardCommandWriter calls WriteQrCodeStoredData.
        QrCodeCommands.WriteQrCodeLegacyData(CommandBytes, data, model, level, cell);
    }

    public override void AppendQrCodeWithAbsolutePosition(byte[] data, QrCodeModel model, QrCodeLevel level, int cell, int position)
    {
        AppendAbsolutePosition(position);
        AppendQrCode(data, model, level, cell);
    }

    internal override void AppendBitmap(RasterBitmap bitmap, int width, bool diffusion, bool bothScale)
    {
        // Passes the page-mode flag through so one helper handles both cases.
        // StandardCommandWriter instead chooses between two helpers.
        BitmapCommands.AppendBitmapAlternate(CommandBytes, bitmap, width, diffusion, bothScale, isPageMode);
    }

    public override void AppendBlackMark(BlackMarkType type)
    {
        BlackMarkCommands.AppendBlackMarkAlternate(CommandBytes, type);
    }

    public override void BeginPageMode(Rectangle area, BitmapConverterRotation rotation)
    {
        PageModeBeginCommands.AppendBeginPageMode(CommandBytes, area, rotation);
        // Set after the begin bytes are appended, so any bitmap added before EndPageMode sees
        // true.
        isPageMode = true;
    }

    public override void EndPageMode()
    {
        PageModeEndCommands.AppendEndPageMode(CommandBytes);
        // Cleared so bitmaps added after the page is closed are written in normal mode.
        isPageMode = false;
    }

    public override void AppendPageModeVerticalAbsolutePosition(int position)
    {
        PageModeVerticalCommands.AppendVerticalAbsolutePosition(CommandBytes, position);
    }

    public override void AppendPageModeRotation(BitmapConverterRotation rotation)
    {
        PageModeRotationCommands.AppendRotation(CommandBytes, rotation);
    }

    public override void AppendTopMargin(int feedLine)
    {
        TopMarginCommands.AppendTopMargin(CommandBytes, feedLine);
    }

    public override void AppendPrintableArea(PrintableAreaType type)
    {
        // Calls ClearPrintableArea rather than the AppendPrintableAreaAlternate call
        // StandardCommandWriter makes.
        PrintableAreaCommands.ClearPrintableArea(CommandBytes, type);
    }

    public override void AppendCjkUnifiedIdeographFont(params CjkUnifiedIdeographFont[] fonts)
    {
        CjkFontCommands.AppendFontSpacing(CommandBytes, fonts);
    }

    public override void AppendHoldPrint(HoldPrintType type)
    {
        // Calls AppendHoldPrintSlotD here and SkipPaperPresentStatusC below. StandardCommandWriter
        // calls AppendHoldPrintSlotC and SkipPaperPresentStatusB.
        HoldPrintCommands.AppendHoldPrintSlotD(CommandBytes, type);
    }

    public override void AppendPaperPresentStatus(PaperPresentStatusType type)
    {
        PaperPresentCommands.SkipPaperPresentStatusC(CommandBytes, type);
    }
}
