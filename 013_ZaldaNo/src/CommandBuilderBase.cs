/*
 * Collects printer command bytes in one growing list that every append call writes to, in call
 * order. Each primitive here is abstract, so a concrete subclass decides which bytes a command
 * emits. The helper overloads in the Append part build on these primitives, mostly by switching a
 * mode on, emitting the data through Append, then restoring a default such as Left alignment or 1
 * by 1 magnification. Callers read the result through Commands, which builds a new array from the
 * list, and empty it with Clear.
 */
using System.Collections.Generic;
using System.Drawing;
using MivaDex.ZaldaNo;

abstract partial class CommandBuilderBase : ICommandBuilder
{ 
    /// <summary>
    /// Holds every emitted byte. The Append helpers write to it through ByteAppender, so the order
    /// of calls is the order of bytes in the output.
    /// </summary>
    protected List<byte> CommandBytes;

    public CommandBuilderBase()
    {
        // Starts empty, so Commands on a fresh builder yields a zero-length array.
        CommandBytes = new List<byte>();
    }

    #region method

    // Document
    public abstract void BeginDocument();

    public abstract void EndDocument();

    // Basic commands
    public abstract void AppendInitialization(InitializationType type);

    public abstract void Append(byte data);

    /// <summary>
    /// The data-wrapping helpers call this between the mode-on and mode-off commands.
    /// </summary>
    public abstract void Append(byte[] data);

    public abstract void AppendFontStyle(FontStyleType type);

    public abstract void AppendCodePage(CodePageType type);

    public abstract void AppendInternational(InternationalType type);

    public abstract void AppendLineFeed();

    public abstract void AppendLineFeed(int line);

    public abstract void AppendUnitFeed(int unit);

    public abstract void AppendCharacterSpace(int space);

    public abstract void AppendLineSpace(int space);

    public abstract void AppendEmphasis(bool emphasis);

    public abstract void AppendInvert(bool invert);

    public abstract void AppendMultiple(int width, int height);

    public abstract void AppendUnderLine(bool underLine);

    public abstract void AppendLogo(LogoSize size, int number);

    /// <summary>
    /// AppendAbsolutePosition(data, position) emits this and then the data, with no reset
    /// afterwards.
    /// </summary>
    public abstract void AppendAbsolutePosition(int position);

    /// <summary>
    /// The helpers that take an AlignmentPosition call this twice, the second time with Left.
    /// </summary>
    public abstract void AppendAlignment(AlignmentPosition position);

    public abstract void AppendHorizontalTabPosition(int[] positions);

    public abstract void AppendCutPaper(CutPaperAction action);

    /// <summary>
    /// The overload without a time passes 200.
    /// </summary>
    public abstract void AppendPeripheral(PeripheralChannel channel, int time);

    /// <summary>
    /// The shorter overloads fill in repeat 1, driveTime 200 and delayTime 200.
    /// </summary>
    public abstract void AppendSound(SoundChannel channel, int repeat, int driveTime, int delayTime);

    public abstract void AppendBarcode(byte[] data, BarcodeSymbology symbology, BarcodeWidth width, int height, bool hri);

    public abstract void AppendBarcodeWithAbsolutePosition(byte[] data, BarcodeSymbology symbology, BarcodeWidth width, int height, bool hri, int position);

    public abstract void AppendPdf417(byte[] data, int line, int column, Pdf417Level level, int module, int aspect);

    public abstract void AppendPdf417WithAbsolutePosition(byte[] data, int line, int column, Pdf417Level level, int module, int aspect, int position);

    public abstract void AppendQrCode(byte[] data, QrCodeModel model, QrCodeLevel level, int cell);

    public abstract void AppendQrCodeWithAbsolutePosition(byte[] data, QrCodeModel model, QrCodeLevel level, int cell, int position);

    // Raster commands
    internal abstract void AppendBitmap(RasterBitmap rasterBitmap, int position, bool absolute, bool resetAlignment);

    // Page mode commands
    public abstract void AppendBlackMark(BlackMarkType type);

    public abstract void BeginPageMode(Rectangle rectangle, BitmapConverterRotation rotation);

    public abstract void EndPageMode();

    public abstract void AppendPageModeVerticalAbsolutePosition(int position);

    public abstract void AppendPageModeRotation(BitmapConverterRotation rotation);

    public abstract void AppendTopMargin(int margin);

    public abstract void AppendPrintableArea(PrintableAreaType type);

    public abstract void AppendCjkUnifiedIdeographFont(params CjkUnifiedIdeographFont[] fonts);

    public abstract void AppendHoldPrint(HoldPrintType type);

    public abstract void AppendPaperPresentStatus(PaperPresentStatusType type);

    #endregion
}
