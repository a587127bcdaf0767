/*
 * Turns each high-level print request into bytes appended to the inherited CommandBytes buffer by
 * forwarding the call to a static writer in a command class. Every method passes that same buffer,
 * so output accumulates in call order and nothing is returned or flushed here. The three
 * WithAbsolutePosition variants instead call this class's own AppendAbsolutePosition and then the
 * matching append method, so the position command always precedes the symbol's bytes. The writer
 * variant each method picks decides this builder's output, and LimitedCommandBuilder overrides the
 * same members with other variants.
 */
using System.Drawing;
using MivaDex.ZaldaNo;

internal class FullCommandBuilder : CommandBuilderBase
{
	/// <summary>
	/// Appends the bytes from InitializationWriter.WriteInitialize. Call this before any content,
	/// since writers such as SendPeripheralPulse add to the end of the shared list and cannot place
	/// bytes ahead of earlier output.
	/// </summary>
	public override void BeginDocument()
	{
		InitializationWriter.WriteInitialize(base.CommandBytes);
	}

	/// <summary>
	/// Appends the closing bytes from DocumentWriter.WriteBeginDocument, so it belongs after the
	/// last content call.
	/// </summary>
	public override void EndDocument()
	{
		DocumentWriter.WriteBeginDocument(base.CommandBytes);
	}

	public override void AppendInitialization(InitializationType initialization)
	{
		InitializationCommandWriter.WriteInitializeDefault(base.CommandBytes, initialization);
	}

	public override void Append(byte data)
	{
		ByteAppender.AppendByte(base.CommandBytes, data);
	}

	public override void Append(byte[] data)
	{
		ByteAppender.AppendBytes(base.CommandBytes, data);
	}

	public override void AppendFontStyle(FontStyleType font)
	{
		FontStyleWriter.WriteFontStyleLegacy(base.CommandBytes, font);
	}

	public override void AppendCodePage(CodePageType definition)
	{
		CodePageCommands.AppendCodePageFull(base.CommandBytes, definition);
	}

	public override void AppendInternational(InternationalType definition)
	{
		InternationalCharsetCommands.AppendInternationalCharsetStandard(base.CommandBytes, definition);
	}

	public override void AppendLineFeed()
	{
		LineFeedWriter.WriteLineFeedCode(base.CommandBytes);
	}

	public override void AppendLineFeed(int n)
	{
		LineFeedWriter.WriteLineFeedClamped(base.CommandBytes, n);
	}

	public override void AppendUnitFeed(int n)
	{
		UnitFeedCommands.AppendUnitFeedFull(base.CommandBytes, n);
	}

	public override void AppendCharacterSpace(int n)
	{
		CharacterSpaceCommands.AppendCharacterSpace(base.CommandBytes, n);
	}

	public override void AppendLineSpace(int n)
	{
		CharacterSpacingWriter.WriteFeedUnits(base.CommandBytes, n);
	}

	public override void AppendEmphasis(bool preference)
	{
		EmphasisWriter.WriteEmphasisCommand(base.CommandBytes, preference);
	}

	public override void AppendInvert(bool preference)
	{
		InvertWriter.WriteInvertCode(base.CommandBytes, preference);
	}

	public override void AppendMultiple(int width, int height)
	{
		MultipleCommands.AppendMultipleFull(base.CommandBytes, width, height);
	}

	public override void AppendUnderLine(bool preference)
	{
		UnderlineCommands.AppendUnderlineFull(base.CommandBytes, preference);
	}

	public override void AppendLogo(LogoSize size, int number)
	{
		LogoCommands.AppendLogoFull(base.CommandBytes, size, number);
	}

	public override void AppendAbsolutePosition(int n)
	{
		AbsolutePositionCommands.AppendAbsolutePositionFull(base.CommandBytes, n);
	}

	public override void AppendAlignment(AlignmentPosition alignment)
	{
		AlignmentCommands.AppendAlignmentFull(base.CommandBytes, alignment);
	}

	public override void AppendHorizontalTabPosition(int[] tabPositions)
	{
		HorizontalTabCommands.AppendTabsStandard(base.CommandBytes, tabPositions);
	}

	public override void AppendCutPaper(CutPaperAction action)
	{
		CutPaperWriter.WriteCutPaperBasic(base.CommandBytes, action);
	}

	/// <summary>
	/// Routes to SendPeripheralPulse, which divides onTime by 10 and bounds it to 1..127 (200
	/// becomes 20). For a channel other than No1 or No2 it throws after four bytes are already
	/// appended.
	/// </summary>
	public override void AppendPeripheral(PeripheralChannel channel, int onTime)
	{
		PeripheralCommands.SendPeripheralPulse(base.CommandBytes, channel, onTime);
	}

	/// <summary>
	/// WriteSoundBeep bounds onTime to 1..20 as given, but divides offTime and repeat by 20 first,
	/// so offTime 1000 becomes 50.
	/// </summary>
	public override void AppendSound(SoundChannel channel, int onTime, int offTime, int repeat)
	{
		SoundCommands.WriteSoundBeep(base.CommandBytes, channel, onTime, offTime, repeat);
	}

	public override void AppendBarcode(byte[] data, BarcodeSymbology symbology, BarcodeWidth width, int height, bool hri)
	{
		BarcodeCommands.AppendBarcodeFull(base.CommandBytes, data, symbology, width, height, hri);
	}

	public override void AppendBarcodeWithAbsolutePosition(byte[] data, BarcodeSymbology symbology, BarcodeWidth width, int height, bool hri, int position)
	{
		// The position command must go in before the barcode bytes it applies to. Both calls are
		// virtual, so a subclass override of either is used here.
		AppendAbsolutePosition(position);
		AppendBarcode(data, symbology, width, height, hri);
	}

	public override void AppendPdf417(byte[] data, int column, int row, Pdf417Level errorCollectionLevel, int moduleWidth, int aspect)
	{
		Pdf417Commands.AppendPdf417Full(base.CommandBytes, data, column, row, errorCollectionLevel, moduleWidth, aspect);
	}

	public override void AppendPdf417WithAbsolutePosition(byte[] data, int column, int row, Pdf417Level errorCollectionLevel, int moduleWidth, int aspect, int position)
	{
		// Same position-then-symbol order as the barcode variant.
		AppendAbsolutePosition(position);
		AppendPdf417(data, column, row, errorCollectionLevel, moduleWidth, aspect);
	}

	public override void AppendQrCode(byte[] data, QrCodeModel model, QrCodeLevel level, int cellSize)
	{
		// WriteQrCodeNoOp has an empty body, so this appends no bytes and
		// AppendQrCodeWithAbsolutePosition leaves only the position command.
		QrCodeCommands.WriteQrCodeNoOp(base.CommandBytes, data, model, level, cellSize);
	}

	public override void AppendQrCodeWithAbsolutePosition(byte[] data, QrCodeModel model, QrCodeLevel level, int cellSize, int position)
	{
		AppendAbsolutePosition(position);
		AppendQrCode(data, model, level, cellSize);
	}

	internal override void AppendBitmap(RasterBitmap argument, int position, bool diffusion, bool bothScale)
	{
		BitmapCommands.AppendBitmapFull(base.CommandBytes, argument, position, diffusion, bothScale);
	}

	public override void AppendBlackMark(BlackMarkType blackMark)
	{
		BlackMarkCommands.AppendBlackMarkFull(base.CommandBytes, blackMark);
	}

	public override void BeginPageMode(Rectangle region, BitmapConverterRotation orientation)
	{
		// Writes the region and orientation through PageModeBeginCommands.BeginPageModeFull, and
		// EndPageMode emits the matching close.
		PageModeBeginCommands.BeginPageModeFull(base.CommandBytes, region, orientation);
	}

	public override void EndPageMode()
	{
		PageModeEndCommands.EndPageModeFull(base.CommandBytes);
	}

	public override void AppendPageModeVerticalAbsolutePosition(int position)
	{
		PageModeVerticalCommands.AppendVerticalPositionFull(base.CommandBytes, position);
	}

	public override void AppendPageModeRotation(BitmapConverterRotation orientation)
	{
		PageModeRotationCommands.AppendRotationFull(base.CommandBytes, orientation);
	}

	public override void AppendTopMargin(int topMargin)
	{
		TopMarginCommands.AppendTopMarginFull(base.CommandBytes, topMargin);
	}

	public override void AppendPrintableArea(PrintableAreaType printableArea)
	{
		PrintableAreaCommands.AppendPrintableAreaStandard(base.CommandBytes, printableArea);
	}

	public override void AppendCjkUnifiedIdeographFont(params CjkUnifiedIdeographFont[] specifications)
	{
		// Because of params, a call with no arguments passes an empty array, not null, to
		// AppendFontAlignment.
		CjkFontCommands.AppendFontAlignment(base.CommandBytes, specifications);
	}

	public override void AppendHoldPrint(HoldPrintType action)
	{
		// Uses HoldPrintCommands.AppendHoldPrintSlotB, while LimitedCommandBuilder uses
		// AppendHoldPrintSlotA for the same request.
		HoldPrintCommands.AppendHoldPrintSlotB(base.CommandBytes, action);
	}

	public override void AppendPaperPresentStatus(PaperPresentStatusType type)
	{
		PaperPresentCommands.SkipPaperPresentStatusA(base.CommandBytes, type);
	}

}
