/*
 * Builds a printer command byte stream by overriding each CommandBuilderBase append method and
 * passing the inherited CommandBytes list to a static helper, so bytes appear in the order the
 * methods are called. It has the same structure as AlternateCommandWriter but picks other helpers
 * for many commands, such as initialization, font typeface, cutting and QR codes. Its one field,
 * isPageMode, is set by BeginPageMode and cleared by EndPageMode, BeginDocument and
 * AppendInitialization. AppendBitmap reads the flag to choose between a normal bitmap helper and a
 * page-mode one.
 */
using System.Drawing;
using MivaDex.ZaldaNo;

internal class StandardCommandWriter : CommandBuilderBase
{
    /// <summary>
    /// True from BeginPageMode until EndPageMode, AppendInitialization or BeginDocument. It decides
    /// which bitmap helper AppendBitmap calls.
    /// </summary>
    private bool isPageMode;

    public override void BeginDocument()
    {
        // Writes 27 '@', then 29 'P' with two bytes of 180, then 28 'C' '1', so every document
        // starts with these three sequences in that order.
        InitializationWriter.WriteInitializeWithPrint(CommandBytes);
        // Cleared so a builder reused after an unclosed page mode starts the new document on the
        // normal bitmap path.
        isPageMode = false;
    }

    public override void EndDocument()
    {
        DocumentWriter.WriteEndDocument(CommandBytes);
    }

    public override void AppendInitialization(InitializationType type)
    {
        // Appends 27 '@' 28 'C' '1' whatever the type argument is. The next line clears page mode
        // to match BeginDocument.
        InitializationCommandWriter.WriteInitializeWithCodePage(CommandBytes, type);
        isPageMode = false;
    }

    public override void Append(byte value)
    {
        ByteAppender.AppendByte(CommandBytes, value);
    }

    public override void Append(byte[] value)
    {
        // A null array appends nothing.
        ByteAppender.AppendBytes(CommandBytes, value);
    }

    public override void AppendFontStyle(FontStyleType type)
    {
        // Only FontStyleType A and B are mapped. Any other value throws KeyNotFoundException from
        // the helper's dictionary lookup.
        FontStyleWriter.WriteFontTypeface(CommandBytes, type);
    }

    public override void AppendCodePage(CodePageType type)
    {
        CodePageCommands.AppendCodePage(CommandBytes, type);
    }

    public override void AppendInternational(InternationalType type)
    {
        InternationalCharsetCommands.AppendInternationalCharsetVariantA(CommandBytes, type);
    }

    public override void AppendLineFeed()
    {
        LineFeedWriter.WriteLineFeed(CommandBytes);
    }

    public override void AppendLineFeed(int line)
    {
        // Clamps to 0..255, so a count of 300 is written as 255 and a negative count as 0.
        LineFeedWriter.WriteLineFeedLines(CommandBytes, line);
    }

    public override void AppendUnitFeed(int unit)
    {
        UnitFeedCommands.AppendUnitFeed(CommandBytes, unit);
    }

    public override void AppendCharacterSpace(int space)
    {
        CharacterSpaceCommands.AppendCharacterSpace(CommandBytes, space);
    }

    public override void AppendLineSpace(int lineSpace)
    {
        // Writes 27 '3' and the value clamped to 0..127, e.g. 200 becomes 127.
        CharacterSpacingWriter.WriteLineSpace(CommandBytes, lineSpace);
    }

    public override void AppendEmphasis(bool value)
    {
        // Appends 27 'E' followed by 1 or 0.
        EmphasisWriter.WriteEmphasisState(CommandBytes, value);
    }

    public override void AppendInvert(bool value)
    {
        // Appends 29 'B' followed by 1 or 0.
        InvertWriter.WriteInvertState(CommandBytes, value);
    }

    public override void AppendMultiple(int width, int height)
    {
        MultipleCommands.AppendMultiple(CommandBytes, width, height);
    }

    public override void AppendUnderLine(bool value)
    {
        UnderlineCommands.AppendUnderline(CommandBytes, value);
    }

    public override void AppendLogo(LogoSize size, int number)
    {
        LogoCommands.AppendLogo(CommandBytes, size, number);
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
        HorizontalTabCommands.AppendTabsWide(CommandBytes, positions);
    }

    public override void AppendCutPaper(CutPaperAction action)
    {
        // Appends 10, 29, 'V', the action character and 0. An action outside the four mapped
        // values throws KeyNotFoundException, where AlternateCommandWriter falls back to a single
        // byte 10.
        CutPaperWriter.WriteCutPaperAlternate(CommandBytes, action);
    }

    public override void AppendPeripheral(PeripheralChannel channel, int time)
    {
        PeripheralCommands.SendPeripheralTiming(CommandBytes, channel, time);
    }

    public override void AppendSound(SoundChannel channel, int repeat, int driveTime, int delayTime)
    {
        SoundCommands.WriteSoundRepeat(CommandBytes, channel, repeat, driveTime, delayTime);
    }

    public override void AppendBarcode(byte[] data, BarcodeSymbology symbology, BarcodeWidth width, int height, bool hri)
    {
        BarcodeCommands.AppendBarcode(CommandBytes, data, symbology, width, height, hri);
    }

    public override void AppendBarcodeWithAbsolutePosition(byte[] data, BarcodeSymbology symbology, BarcodeWidth width, int height, bool hri, int position)
    {
        // Position bytes are appended first so they come before the barcode in the stream. The
        // PDF417 and QR variants below keep the same order.
        AppendAbsolutePosition(position);
        AppendBarcode(data, symbology, width, height, hri);
    }

    public override void AppendPdf417(byte[] data, int columnCount, int rowCount, Pdf417Level level, int moduleWidth, int aspectRatio)
    {
        Pdf417Commands.AppendPdf417(CommandBytes, data, columnCount, rowCount, level, moduleWidth, aspectRatio);
    }

    public override void AppendPdf417WithAbsolutePosition(byte[] data, int columnCount, int rowCount, Pdf417Level level, int moduleWidth, int aspectRatio, int position)
    {
        AppendAbsolutePosition(position);
        AppendPdf417(data, columnCount, rowCount, level, moduleWidth, aspectRatio);
    }

    public override void AppendQrCode(byte[] data, QrCodeModel model, QrCodeLevel level, int cell)
    {
        // Calls WriteQrCodeStoredData, where AlternateCommandWriter calls WriteQrCodeLegacyData.
        QrCodeCommands.WriteQrCodeStoredData(CommandBytes, data, model, level, cell);
    }

    public override void AppendQrCodeWithAbsolutePosition(byte[] data, QrCodeModel model, QrCodeLevel level, int cell, int position)
    {
        AppendAbsolutePosition(position);
        AppendQrCode(data, model, level, cell);
    }

    internal override void AppendBitmap(RasterBitmap bitmap, int width, bool diffusion, bool bothScale)
    {
        // Outside page mode the normal helper runs and the method returns early. The page-mode
        // helper receives the bitmap only after BeginPageMode.
        if (!isPageMode)
        {
            BitmapCommands.AppendBitmap(CommandBytes, bitmap, width, diffusion, bothScale);
            return;
        }

        BitmapCommands.AppendPageModeBitmap(CommandBytes, bitmap, width, diffusion, bothScale);
    }

    public override void AppendBlackMark(BlackMarkType type)
    {
        BlackMarkCommands.AppendBlackMark(CommandBytes, type);
    }

    public override void BeginPageMode(Rectangle area, BitmapConverterRotation rotation)
    {
        PageModeBeginCommands.AppendBeginPageMode(CommandBytes, area, rotation);
        // Set after the begin bytes are appended, so later AppendBitmap calls take the page-mode
        // path.
        isPageMode = true;
    }

    public override void EndPageMode()
    {
        PageModeEndCommands.AppendEndPageMode(CommandBytes);
        // Cleared so bitmaps appended after this use the normal helper again.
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
        // Calls AppendPrintableAreaAlternate, where AlternateCommandWriter calls
        // ClearPrintableArea.
        PrintableAreaCommands.AppendPrintableAreaAlternate(CommandBytes, type);
    }

    public override void AppendCjkUnifiedIdeographFont(params CjkUnifiedIdeographFont[] fonts)
    {
        CjkFontCommands.AppendFontSpacing(CommandBytes, fonts);
    }

    public override void AppendHoldPrint(HoldPrintType type)
    {
        // Calls AppendHoldPrintSlotC here and SkipPaperPresentStatusB below.
        // AlternateCommandWriter calls AppendHoldPrintSlotD and SkipPaperPresentStatusC.
        HoldPrintCommands.AppendHoldPrintSlotC(CommandBytes, type);
    }

    public override void AppendPaperPresentStatus(PaperPresentStatusType type)
    {
        PaperPresentCommands.SkipPaperPresentStatusB(CommandBytes, type);
    }
}
