/*
 * Turns each builder call into printer command bytes appended to the inherited CommandBytes
 * buffer, with one static writer per kind of command. Each override is a single forwarding call
 * except the three WithAbsolutePosition methods, which combine two of the class's own calls. The
 * class keeps no state between calls. Page-mode begin and end only emit their commands, and
 * bitmaps always go through AppendBitmapDirect whatever mode was opened earlier. Bytes accumulate
 * in exactly the order the methods are called.
 */
using System.Drawing;

using MivaDex.ZaldaNo;

class DirectCommandBuilder : CommandBuilderBase
{

	/// <summary>
	/// Appends the initialization sequence; unlike PageModeCommandBuilder there is no mode flag to
	/// reset here.
	/// </summary>
	public override void BeginDocument()
	{
		InitializationWriter.WriteInitialize(this.CommandBytes);
	}

	public override void EndDocument()
	{
		DocumentWriter.WriteBeginDocument(this.CommandBytes);
	}

	public override void AppendInitialization(InitializationType type)
	{
		InitializationCommandWriter.WriteInitializeDefault(this.CommandBytes, type);
	}

	/// <summary>
	/// Raw pass-through for commands without a dedicated method; this class does not interpret the
	/// bytes.
	/// </summary>
	public override void Append(byte data)
	{
		ByteAppender.AppendByte(this.CommandBytes, data);
	}

	public override void Append(byte[] data)
	{
		ByteAppender.AppendBytes(this.CommandBytes, data);
	}

	public override void AppendFontStyle(FontStyleType type)
	{
		FontStyleWriter.WriteFontStyle(this.CommandBytes, type);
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

	/// <summary>
	/// The line count goes unchanged to WriteLineFeedClamped, so any range handling for it lives in
	/// that writer.
	/// </summary>
	public override void AppendLineFeed(int line)
	{
		LineFeedWriter.WriteLineFeedClamped(this.CommandBytes, line);
	}

	public override void AppendUnitFeed(int unit)
	{
		UnitFeedCommands.AppendUnitFeed(this.CommandBytes, unit);
	}

	public override void AppendCharacterSpace(int space)
	{
		CharacterSpaceCommands.AppendCharacterSpace(this.CommandBytes, space);
	}

	public override void AppendLineSpace(int space)
	{
		CharacterSpacingWriter.WriteCharacterHeight(this.CommandBytes, space);
	}

	public override void AppendEmphasis(bool enable)
	{
		EmphasisWriter.WriteEmphasisCommand(this.CommandBytes, enable);
	}

	public override void AppendInvert(bool enable)
	{
		InvertWriter.WriteInvertCode(this.CommandBytes, enable);
	}

	public override void AppendMultiple(int width, int height)
	{
		MultipleCommands.AppendMultiple(this.CommandBytes, width, height);
	}

	public override void AppendUnderLine(bool enable)
	{
		UnderlineCommands.AppendUnderline(this.CommandBytes, enable);
	}

	/// <summary>
	/// Uses the Primary logo writer, where PageModeCommandBuilder uses AppendLogoSecondary for the
	/// same call.
	/// </summary>
	public override void AppendLogo(LogoSize size, int key)
	{
		LogoCommands.AppendLogoPrimary(this.CommandBytes, size, key);
	}

	public override void AppendAbsolutePosition(int position)
	{
		AbsolutePositionCommands.AppendAbsolutePosition(this.CommandBytes, position);
	}

	public override void AppendAlignment(AlignmentPosition position)
	{
		AlignmentCommands.AppendAlignment(this.CommandBytes, position);
	}

	public override void AppendHorizontalTabPosition(int[] tab)
	{
		HorizontalTabCommands.AppendTabsNarrow(this.CommandBytes, tab);
	}

	public override void AppendCutPaper(CutPaperAction action)
	{
		CutPaperWriter.WriteCutPaperBasic(this.CommandBytes, action);
	}

	public override void AppendPeripheral(PeripheralChannel channel, int time)
	{
		PeripheralCommands.SendPeripheralPulse(this.CommandBytes, channel, time);
	}

	public override void AppendSound(SoundChannel channel, int cycle, int from, int to)
	{
		SoundCommands.WriteSoundBeep(this.CommandBytes, channel, cycle, from, to);
	}

	public override void AppendBarcode(byte[] data, BarcodeSymbology symbology, BarcodeWidth width, int height, bool hri)
	{
		BarcodeCommands.AppendBarcode(this.CommandBytes, data, symbology, width, height, hri);
	}

	/// <summary>
	/// The position command is appended first and the barcode right after it. Both go through
	/// virtual methods, so a subclass override of either is used here too.
	/// </summary>
	public override void AppendBarcodeWithAbsolutePosition(byte[] data, BarcodeSymbology symbology, BarcodeWidth width, int height, bool hri, int position)
	{
		this.AppendAbsolutePosition(position);
		this.AppendBarcode(data, symbology, width, height, hri);
	}

	public override void AppendPdf417(byte[] data, int column, int height, Pdf417Level level, int horizontal, int vertical)
	{
		Pdf417Commands.AppendPdf417(this.CommandBytes, data, column, height, level, horizontal, vertical);
	}

	/// <summary>
	/// Same two-step order as the barcode variant: the absolute position first, then the PDF417
	/// command.
	/// </summary>
	public override void AppendPdf417WithAbsolutePosition(byte[] data, int column, int height, Pdf417Level level, int horizontal, int vertical, int position)
	{
		this.AppendAbsolutePosition(position);
		this.AppendPdf417(data, column, height, level, horizontal, vertical);
	}

	public override void AppendQrCode(byte[] data, QrCodeModel model, QrCodeLevel level, int cell)
	{
		QrCodeCommands.WriteQrCodeData(this.CommandBytes, data, model, level, cell);
	}

	/// <summary>
	/// Same order again: the absolute position first, then the QR code command.
	/// </summary>
	public override void AppendQrCodeWithAbsolutePosition(byte[] data, QrCodeModel model, QrCodeLevel level, int cell, int position)
	{
		this.AppendAbsolutePosition(position);
		this.AppendQrCode(data, model, level, cell);
	}

	/// <summary>
	/// Always the Direct bitmap writer, even after BeginPageMode, because this builder does not
	/// track whether page mode is open.
	/// </summary>
	internal override void AppendBitmap(RasterBitmap data, int width, bool bothScale, bool diffusion)
	{
		BitmapCommands.AppendBitmapDirect(this.CommandBytes, data, width, bothScale, diffusion);
	}

	public override void AppendBlackMark(BlackMarkType type)
	{
		BlackMarkCommands.AppendBlackMarkPrimary(this.CommandBytes, type);
	}

	/// <summary>
	/// Only emits the begin command; no flag is set, so later calls behave the same inside and
	/// outside page mode.
	/// </summary>
	public override void BeginPageMode(Rectangle region, BitmapConverterRotation rotation)
	{
		PageModeBeginCommands.AppendBeginPageMode(this.CommandBytes, region, rotation);
	}

	/// <summary>
	/// Only emits the end command; there is no state here to clear.
	/// </summary>
	public override void EndPageMode()
	{
		PageModeEndCommands.AppendEndPageMode(this.CommandBytes);
	}

	public override void AppendPageModeVerticalAbsolutePosition(int position)
	{
		PageModeVerticalCommands.AppendVerticalAbsolutePosition(this.CommandBytes, position);
	}

	public override void AppendPageModeRotation(BitmapConverterRotation rotation)
	{
		PageModeRotationCommands.AppendRotation(this.CommandBytes, rotation);
	}

	/// <summary>
	/// Uses the Secondary top-margin writer; the page-mode builder uses AppendTopMarginPrimary.
	/// </summary>
	public override void AppendTopMargin(int margin)
	{
		TopMarginCommands.AppendTopMarginSecondary(this.CommandBytes, margin);
	}

	public override void AppendPrintableArea(PrintableAreaType type)
	{
		PrintableAreaCommands.AppendPrintableAreaStandard(this.CommandBytes, type);
	}

	public override void AppendCjkUnifiedIdeographFont(params CjkUnifiedIdeographFont[] fonts)
	{
		CjkFontCommands.AppendFontSettings(this.CommandBytes, fonts);
	}

	/// <summary>
	/// Secondary hold-print writer, the opposite choice from PageModeCommandBuilder.
	/// </summary>
	public override void AppendHoldPrint(HoldPrintType type)
	{
		HoldPrintCommands.AppendHoldPrintSecondary(this.CommandBytes, type);
	}

	/// <summary>
	/// Secondary paper-present writer; the page-mode builder calls the Primary variant.
	/// </summary>
	public override void AppendPaperPresentStatus(PaperPresentStatusType type)
	{
		PaperPresentCommands.AppendPaperPresentStatusSecondary(this.CommandBytes, type);
	}
}
