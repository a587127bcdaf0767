/*
 * Emits the same printer command bytes as DirectCommandBuilder through the same static writers,
 * but remembers whether a page-mode block is open so that bitmaps are encoded for the current
 * mode. The private isPageMode flag is the only state. BeginPageMode sets it, and EndPageMode,
 * BeginDocument and AppendInitialization clear it, each after appending its command. AppendBitmap
 * reads the flag to choose between the standard and page-mode bitmap writers. Logo, black mark,
 * top margin, hold print and paper-present status also use different writer variants from the
 * direct builder.
 */
using System.Drawing;

using MivaDex.ZaldaNo;

class PageModeCommandBuilder : CommandBuilderBase
{

	/// <summary>
	/// True from a BeginPageMode call until the next EndPageMode, BeginDocument or
	/// AppendInitialization. It reflects only calls made on this builder; page-mode commands passed
	/// in through Append(byte[]) do not change it.
	/// </summary>
	private bool isPageMode = false;

	public override void BeginDocument()
	{
		InitializationWriter.WriteInitialize(this.CommandBytes);
		// A new document starts with the flag cleared, so a bitmap appended before any
		// BeginPageMode uses the standard writer.
		this.isPageMode = false;
	}

	public override void EndDocument()
	{
		DocumentWriter.WriteBeginDocument(this.CommandBytes);
	}

	public override void AppendInitialization(InitializationType type)
	{
		InitializationCommandWriter.WriteInitializeDefault(this.CommandBytes, type);
		// Every initialization command clears the flag, whatever its type.
		this.isPageMode = false;
	}

	/// <summary>
	/// Raw bytes never touch isPageMode, even if they begin or end page mode themselves.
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
	/// Uses AppendLogoSecondary, where DirectCommandBuilder calls the Primary variant.
	/// </summary>
	public override void AppendLogo(LogoSize size, int key)
	{
		LogoCommands.AppendLogoSecondary(this.CommandBytes, size, key);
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
	/// The position command is appended first and the barcode second, through virtual calls.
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

	public override void AppendPdf417WithAbsolutePosition(byte[] data, int column, int height, Pdf417Level level, int horizontal, int vertical, int position)
	{
		this.AppendAbsolutePosition(position);
		this.AppendPdf417(data, column, height, level, horizontal, vertical);
	}

	public override void AppendQrCode(byte[] data, QrCodeModel model, QrCodeLevel level, int cell)
	{
		QrCodeCommands.WriteQrCodeData(this.CommandBytes, data, model, level, cell);
	}

	public override void AppendQrCodeWithAbsolutePosition(byte[] data, QrCodeModel model, QrCodeLevel level, int cell, int position)
	{
		this.AppendAbsolutePosition(position);
		this.AppendQrCode(data, model, level, cell);
	}

	/// <summary>
	/// Chooses the bitmap writer from the flag at call time. Example: BeginPageMode, AppendBitmap,
	/// EndPageMode, AppendBitmap writes the first image with AppendBitmapPageMode and the second
	/// with AppendBitmapStandard.
	/// </summary>
	internal override void AppendBitmap(RasterBitmap data, int width, bool bothScale, bool diffusion)
	{
		if (this.isPageMode == false)
		{
			BitmapCommands.AppendBitmapStandard(this.CommandBytes, data, width, bothScale, diffusion);
		}
		else
		{
			BitmapCommands.AppendBitmapPageMode(this.CommandBytes, data, width, bothScale, diffusion);
		}
	}

	public override void AppendBlackMark(BlackMarkType type)
	{
		// Secondary black-mark writer, the opposite of DirectCommandBuilder's Primary.
		BlackMarkCommands.AppendBlackMarkSecondary(this.CommandBytes, type);
	}

	public override void BeginPageMode(Rectangle region, BitmapConverterRotation rotation)
	{
		PageModeBeginCommands.AppendBeginPageMode(this.CommandBytes, region, rotation);
		// The flag is set only after the begin command is in the buffer, so the command itself is
		// unaffected by the new mode.
		this.isPageMode = true;
	}

	public override void EndPageMode()
	{
		PageModeEndCommands.AppendEndPageMode(this.CommandBytes);
		// Cleared after the end command, so the next bitmap uses the standard writer.
		this.isPageMode = false;
	}

	public override void AppendPageModeVerticalAbsolutePosition(int position)
	{
		PageModeVerticalCommands.AppendVerticalAbsolutePosition(this.CommandBytes, position);
	}

	public override void AppendPageModeRotation(BitmapConverterRotation rotation)
	{
		PageModeRotationCommands.AppendRotation(this.CommandBytes, rotation);
	}

	public override void AppendTopMargin(int margin)
	{
		// Primary top-margin writer, where the direct builder uses the Secondary one.
		TopMarginCommands.AppendTopMarginPrimary(this.CommandBytes, margin);
	}

	public override void AppendPrintableArea(PrintableAreaType type)
	{
		PrintableAreaCommands.AppendPrintableAreaStandard(this.CommandBytes, type);
	}

	public override void AppendCjkUnifiedIdeographFont(params CjkUnifiedIdeographFont[] fonts)
	{
		CjkFontCommands.AppendFontSettings(this.CommandBytes, fonts);
	}

	public override void AppendHoldPrint(HoldPrintType type)
	{
		// Primary hold-print writer; DirectCommandBuilder calls AppendHoldPrintSecondary.
		HoldPrintCommands.AppendHoldPrintPrimary(this.CommandBytes, type);
	}

	public override void AppendPaperPresentStatus(PaperPresentStatusType type)
	{
		// Primary paper-present writer, the reverse of the direct builder's choice.
		PaperPresentCommands.AppendPaperPresentStatusPrimary(this.CommandBytes, type);
	}
}
