/*
 * Encodes a 12-digit ASCII number as a pattern string, supplying the data-specific steps to
 * BarcodeEncoderBase. AppendCheckDigit accepts 11 or 12 bytes and always recomputes the twelfth
 * with ComputeModulo10Digit. FormatDisplayString joins a guard string, six patterns from the left
 * table, a centre string, six patterns from the right table and the guard string again. Any byte
 * outside ASCII '0' to '9' makes the result null.
 */
using System;
using System.Collections.Generic;
using System.Text;

using MivaDex.ZaldaNo;

internal class TwelveDigitBarcodeEncoder : BarcodeEncoderBase
{

	/// <summary>
	/// Patterns for digits 0 to 5; the keys are ASCII '0' to '9'.
	/// </summary>
	static Dictionary<byte, string> LeftDigitPatterns
	{
		get
		{
			var dict = new Dictionary<byte, string>();
			dict.Add(0x30, ResourceStrings.GetString(0x6443));
			dict.Add(0x31, ResourceStrings.GetString(0x644B));
			dict.Add(0x32, ResourceStrings.GetString(0x65B3));
			dict.Add(0x33, ResourceStrings.GetString(0x65BB));
			dict.Add(0x34, ResourceStrings.GetString(0x65A3));
			dict.Add(0x35, ResourceStrings.GetString(0x65AB));
			dict.Add(0x36, ResourceStrings.GetString(0x6593));
			dict.Add(0x37, ResourceStrings.GetString(0x659B));
			dict.Add(0x38, ResourceStrings.GetString(0x6583));
			dict.Add(0x39, ResourceStrings.GetString(0x658B));
			return dict;
		}
	}

	/// <summary>
	/// Patterns for digits 6 to 11, kept in a separate table from the left half.
	/// </summary>
	static Dictionary<byte, string> RightDigitPatterns
	{
		get
		{
			var dict = new Dictionary<byte, string>();
			dict.Add(0x30, ResourceStrings.GetString(0x65F3));
			dict.Add(0x31, ResourceStrings.GetString(0x65FB));
			dict.Add(0x32, ResourceStrings.GetString(0x65E3));
			dict.Add(0x33, ResourceStrings.GetString(0x65EB));
			dict.Add(0x34, ResourceStrings.GetString(0x65D3));
			dict.Add(0x35, ResourceStrings.GetString(0x65DB));
			dict.Add(0x36, ResourceStrings.GetString(0x65C3));
			dict.Add(0x37, ResourceStrings.GetString(0x65CB));
			dict.Add(0x38, ResourceStrings.GetString(0x6533));
			dict.Add(0x39, ResourceStrings.GetString(0x653B));
			return dict;
		}
	}

	/// <summary>
	/// Same mapping as in ParityCodedBarcodeEncoder: Mode1 to Mode5 give 2 to 6, Mode6 to Mode9
	/// give 1, and the ExtModes match the Modes.
	/// </summary>
	static Dictionary<MivaDex.ZaldaNo.BarcodeWidth, int> WidthRatios
	{
		get
		{
			var dict = new Dictionary<MivaDex.ZaldaNo.BarcodeWidth, int>();
			dict.Add(BarcodeWidth.Mode1, 2);
			dict.Add(BarcodeWidth.Mode2, 3);
			dict.Add(BarcodeWidth.Mode3, 4);
			dict.Add(BarcodeWidth.Mode4, 5);
			dict.Add(BarcodeWidth.Mode5, 6);
			dict.Add(BarcodeWidth.Mode6, 1);
			dict.Add(BarcodeWidth.Mode7, 1);
			dict.Add(BarcodeWidth.Mode8, 1);
			dict.Add(BarcodeWidth.Mode9, 1);
			dict.Add(BarcodeWidth.ExtMode1, 2);
			dict.Add(BarcodeWidth.ExtMode2, 3);
			dict.Add(BarcodeWidth.ExtMode3, 4);
			dict.Add(BarcodeWidth.ExtMode4, 5);
			dict.Add(BarcodeWidth.ExtMode5, 6);
			dict.Add(BarcodeWidth.ExtMode6, 1);
			dict.Add(BarcodeWidth.ExtMode7, 1);
			dict.Add(BarcodeWidth.ExtMode8, 1);
			dict.Add(BarcodeWidth.ExtMode9, 1);
			return dict;
		}
	}

	public TwelveDigitBarcodeEncoder(int port) : base(port) { }

	/// <summary>
	/// Delegates entirely to the base CloseValidation, with the flag set to true.
	/// </summary>
	internal override void BuildBarcode(byte[] barcodeData, BarcodeWidth width)
	{
		CloseValidation(barcodeData, width, true);
	}

	/// <summary>
	/// Example: "12345678901" and "123456789012" both yield their first eleven bytes plus a freshly
	/// computed twelfth, so a supplied twelfth byte is always replaced.
	/// </summary>
	protected override byte[] AppendCheckDigit(byte[] barcodeData)
	{
		if (barcodeData.Length != DataLength - 1 && barcodeData.Length != DataLength)
		{
			return null;
		}

		byte[] newData = new byte[DataLength];
		Array.Copy(barcodeData, 0, newData, 0, (DataLength - 1));
		// Computed from the caller's array with 11 as the count, not from the copy.
		newData[(DataLength - 1)] = BarcodeChecksums.ComputeModulo10Digit(barcodeData, (DataLength - 1));
		return newData;
	}

	/// <summary>
	/// The same guard string, 0x6523, opens and closes the pattern. A null from either half aborts
	/// the whole result.
	/// </summary>
	protected override string FormatDisplayString(byte[] barcodeData)
	{
		StringBuilder pattern = new StringBuilder();
		pattern.Append(ResourceStrings.GetString(0x6523));
		string left = BuildLeftHalf(barcodeData);
		if (left == null) { return null; }
		pattern.Append(left);
		pattern.Append(ResourceStrings.GetString(0x6527));
		string right = BuildRightHalf(barcodeData);
		if (right == null) { return null; }
		pattern.Append(right);
		pattern.Append(ResourceStrings.GetString(0x6523));
		return pattern.ToString();
	}

	/// <summary>
	/// Passes DataLength - 1, that is 11, to the shared width builder.
	/// </summary>
	protected override int[] GetElementWidths(byte[] data)
	{
		return BarcodeEncoderBase.BuildDigitWidths(data, (DataLength - 1));
	}

	protected override int GetWidthRatio(MivaDex.ZaldaNo.BarcodeWidth width)
	{
		return LookupWidthRatio(width, WidthRatios);
	}

	private static string BuildLeftHalf(byte[] barcodeData)
	{
		StringBuilder half = new StringBuilder();
		for (int i = 0; i < 6; i++)
		{
			if (LeftDigitPatterns.ContainsKey(barcodeData[i]) == false) { return null; }
			half.Append(LeftDigitPatterns[barcodeData[i]]);
		}
		return half.ToString();
	}

	/// <summary>
	/// Reads indices 6 to 11, so the data must hold at least 12 bytes, as the output of
	/// AppendCheckDigit does.
	/// </summary>
	private static string BuildRightHalf(byte[] barcodeData)
	{
		StringBuilder half = new StringBuilder();
		for (int i = 6; i < 12; i++)
		{
			if (RightDigitPatterns.ContainsKey(barcodeData[i]) == false) { return null; }
			half.Append(RightDigitPatterns[barcodeData[i]]);
		}
		return half.ToString();
	}

	/// <summary>
	/// AppendCheckDigit and GetElementWidths derive their lengths from this value, while
	/// BuildLeftHalf and BuildRightHalf use the literals 6 and 12.
	/// </summary>
	private static int DataLength = 12;
}
