/*
 * Turns the same print requests as FullCommandBuilder into bytes on the inherited CommandBytes
 * buffer, but routes most of them to alternative writers. Raw Append calls discard their input,
 * and QR codes are rendered to a bitmap rather than sent as symbol commands. Position-taking
 * symbol methods hand the position straight to one writer call, and their plain forms pass 0,
 * instead of emitting a separate absolute-position command first. Peripheral, sound and
 * printable-area requests use the same writers as FullCommandBuilder, so those bytes match.
 */
using System.Drawing;
using MivaDex.ZaldaNo;

internal class LimitedCommandBuilder : CommandBuilderBase
{
	public override void BeginDocument()
	{
		// Begins with InitializationWriter.WriteInitializeWithSetup instead of the plain
		// WriteInitialize used by FullCommandBuilder.
		InitializationWriter.WriteInitializeWithSetup(base.CommandBytes);
	}

	public override void EndDocument()
	{
		// Ends with DocumentWriter.WriteCharacterSetB, where FullCommandBuilder uses
		// WriteBeginDocument.
		DocumentWriter.WriteCharacterSetB(base.CommandBytes);
	}

	public override void AppendInitialization(InitializationType initialization)
	{
		InitializationCommandWriter.WriteInitializeNoOp(base.CommandBytes, initialization);
	}

	/// <summary>
	/// The body is empty, so the byte is dropped and raw commands passed here never reach
	/// CommandBytes.
	/// </summary>
	public override void Append(byte data)
	{
	}

	/// <summary>
	/// Likewise drops the array, including a null one, without touching the buffer.
	/// </summary>
	public override void Append(byte[] data)
	{
	}

	public override void AppendFontStyle(FontStyleType font)
	{
		FontStyleWriter.WriteFontStyleNoOp(base.CommandBytes, font);
	}

	public override void AppendCodePage(CodePageType definition)
	{
		CodePageCommands.AppendCodePageLimited(base.CommandBytes, definition);
	}

	public override void AppendInternational(InternationalType definition)
	{
		InternationalCharsetCommands.ClearInternationalCharset(base.CommandBytes, definition);
	}

	public override void AppendLineFeed()
	{
		LineFeedWriter.WriteLineFeedNoOp(base.CommandBytes);
	}

	public override void AppendLineFeed(int n)
	{
		LineFeedWriter.WriteLineFeedPlaceholder(base.CommandBytes, n);
	}

	public override void AppendUnitFeed(int n)
	{
		UnitFeedCommands.AppendUnitFeedLimited(base.CommandBytes, n);
	}

	public override void AppendCharacterSpace(int n)
	{
		// Character spacing goes to the same UnitFeedCommands.AppendUnitFeedLimited call as
		// AppendUnitFeed, so equal n gives equal bytes from both methods.
		UnitFeedCommands.AppendUnitFeedLimited(base.CommandBytes, n);
	}

	public override void AppendLineSpace(int n)
	{
		CharacterSpacingWriter.WriteCharacterHeightNoOp(base.CommandBytes, n);
	}

	public override void AppendEmphasis(bool preference)
	{
		EmphasisWriter.WriteEmphasisPlaceholder(base.CommandBytes, preference);
	}

	public override void AppendInvert(bool preference)
	{
		InvertWriter.WriteInvertNoOp(base.CommandBytes, preference);
	}

	public override void AppendMultiple(int width, int height)
	{
		MultipleCommands.AppendMultipleLimited(base.CommandBytes, width, height);
	}

	public override void AppendUnderLine(bool preference)
	{
		UnderlineCommands.AppendUnderlineLimited(base.CommandBytes, preference);
	}

	public override void AppendLogo(LogoSize size, int number)
	{
		LogoCommands.AppendLogoLimited(base.CommandBytes, size, number);
	}

	public override void AppendAbsolutePosition(int n)
	{
		AbsolutePositionCommands.AppendAbsolutePositionLimited(base.CommandBytes, n);
	}

	public override void AppendAlignment(AlignmentPosition alignment)
	{
		AlignmentCommands.AppendAlignmentLimited(base.CommandBytes, alignment);
	}

	public override void AppendHorizontalTabPosition(int[] tabPositions)
	{
		HorizontalTabCommands.ResetTabsNarrow(base.CommandBytes, tabPositions);
	}

	public override void AppendCutPaper(CutPaperAction action)
	{
		CutPaperWriter.WriteCutPaperExtended(base.CommandBytes, action);
	}

	public override void AppendPeripheral(PeripheralChannel channel, int onTime)
	{
		// This is the same SendPeripheralPulse call as in FullCommandBuilder: onTime 200 becomes
		// 20 after division by 10 and the 1..127 bound.
		PeripheralCommands.SendPeripheralPulse(base.CommandBytes, channel, onTime);
	}

	public override void AppendSound(SoundChannel channel, int onTime, int offTime, int repeat)
	{
		SoundCommands.WriteSoundBeep(base.CommandBytes, channel, onTime, offTime, repeat);
	}

	public override void AppendBarcode(byte[] data, BarcodeSymbology symbology, BarcodeWidth width, int height, bool hri)
	{
		// Position 0 is passed as the last argument, while AppendBarcodeWithAbsolutePosition
		// passes the caller's value to the same writer.
		BarcodeCommands.AppendBarcodeLimited(base.CommandBytes, data, symbology, width, height, hri, 0);
	}

	public override void AppendBarcodeWithAbsolutePosition(byte[] data, BarcodeSymbology symbology, BarcodeWidth width, int height, bool hri, int position)
	{
		// Unlike FullCommandBuilder, no separate AppendAbsolutePosition call precedes this, so
		// positioning is left entirely to AppendBarcodeLimited.
		BarcodeCommands.AppendBarcodeLimited(base.CommandBytes, data, symbology, width, height, hri, position);
	}

	public override void AppendPdf417(byte[] data, int column, int row, Pdf417Level errorCollectionLevel, int moduleWidth, int aspect)
	{
		Pdf417Commands.AppendPdf417Limited(base.CommandBytes, data, column, row, errorCollectionLevel, moduleWidth, aspect, 0);
	}

	public override void AppendPdf417WithAbsolutePosition(byte[] data, int column, int row, Pdf417Level errorCollectionLevel, int moduleWidth, int aspect, int position)
	{
		// Same single-call positioning as the barcode variant.
		Pdf417Commands.AppendPdf417Limited(base.CommandBytes, data, column, row, errorCollectionLevel, moduleWidth, aspect, position);
	}

	public override void AppendQrCode(byte[] data, QrCodeModel model, QrCodeLevel level, int cellSize)
	{
		// WriteQrCodeBitmap clamps cellSize to 2..8 (1 becomes 2), draws the symbol with
		// BitmapConverter.CreateQrCodeBitmap, and appends it through
		// BitmapCommands.AppendBitmapLimited at position 0. A null data array or a null rendered
		// bitmap leaves the buffer unchanged.
		QrCodeCommands.WriteQrCodeBitmap(base.CommandBytes, data, model, level, cellSize, 0);
	}

	public override void AppendQrCodeWithAbsolutePosition(byte[] data, QrCodeModel model, QrCodeLevel level, int cellSize, int position)
	{
		QrCodeCommands.WriteQrCodeBitmap(base.CommandBytes, data, model, level, cellSize, position);
	}

	internal override void AppendBitmap(RasterBitmap argument, int position, bool diffusion, bool bothScale)
	{
		// position and bothScale go to AppendBitmapLimited, the writer WriteQrCodeBitmap also uses
		// for QR images, where it passes true for bothScale.
		BitmapCommands.AppendBitmapLimited(base.CommandBytes, argument, position, bothScale);
	}

	public override void AppendBlackMark(BlackMarkType blackMark)
	{
		BlackMarkCommands.AppendBlackMarkLimited(base.CommandBytes, blackMark);
	}

	public override void BeginPageMode(Rectangle region, BitmapConverterRotation orientation)
	{
		PageModeBeginCommands.BeginPageModeLimited(base.CommandBytes, region, orientation);
	}

	public override void EndPageMode()
	{
		PageModeEndCommands.EndPageModeLimited(base.CommandBytes);
	}

	public override void AppendPageModeVerticalAbsolutePosition(int position)
	{
		PageModeVerticalCommands.AppendVerticalPositionLimited(base.CommandBytes, position);
	}

	public override void AppendPageModeRotation(BitmapConverterRotation orientation)
	{
		PageModeRotationCommands.AppendRotationLimited(base.CommandBytes, orientation);
	}

	public override void AppendTopMargin(int topMargin)
	{
		TopMarginCommands.AppendTopMarginLimited(base.CommandBytes, topMargin);
	}

	public override void AppendPrintableArea(PrintableAreaType printableArea)
	{
		// Same writer as FullCommandBuilder, so printable-area bytes match between the builders.
		PrintableAreaCommands.AppendPrintableAreaStandard(base.CommandBytes, printableArea);
	}

	public override void AppendCjkUnifiedIdeographFont(params CjkUnifiedIdeographFont[] specifications)
	{
		// Uses AppendFontClear, and with no arguments the params array is empty, not null.
		CjkFontCommands.AppendFontClear(base.CommandBytes, specifications);
	}

	public override void AppendHoldPrint(HoldPrintType action)
	{
		HoldPrintCommands.AppendHoldPrintSlotA(base.CommandBytes, action);
	}

	public override void AppendPaperPresentStatus(PaperPresentStatusType type)
	{
		PaperPresentCommands.SkipPaperPresentPrimary(base.CommandBytes, type);
	}

}
