/*
 * Encodes an 11- or 12-digit ASCII number that starts with '0' into a 7-byte short form, then into
 * a pattern string, on top of BarcodeEncoderBase. NormalizeDigits checks the length and the
 * leading '0', then picks one of two compressions from where the runs of '0' fall. Each
 * compression computes a check digit and returns null when the digits do not fit.
 * BuildDisplayString looks up a parity mask from byte 6 and, bit by bit, picks the Set or Clear
 * pattern table for each of bytes 0 to 5, between fixed start and end strings. The lookup tables
 * are properties that build a new dictionary on every access.
 */
using System.Collections.Generic;
using System.Text;

using MivaDex.ZaldaNo;

internal class ParityCodedBarcodeEncoder : BarcodeEncoderBase
{

	/// <summary>
	/// Patterns for a digit whose parity-mask bit is 0; the keys are ASCII '0' (0x30) to '9'
	/// (0x39).
	/// </summary>
	static Dictionary<byte, string> PatternsParityClear
	{
		get
		{
			var dict = new Dictionary<byte, string>();
			dict.Add(0x30, ResourceStrings.GetString(0x6529));
			dict.Add(0x31, ResourceStrings.GetString(0x6511));
			dict.Add(0x32, ResourceStrings.GetString(0x6519));
			dict.Add(0x33, ResourceStrings.GetString(0x6501));
			dict.Add(0x34, ResourceStrings.GetString(0x6509));
			dict.Add(0x35, ResourceStrings.GetString(0x6571));
			dict.Add(0x36, ResourceStrings.GetString(0x6579));
			dict.Add(0x37, ResourceStrings.GetString(0x6561));
			dict.Add(0x38, ResourceStrings.GetString(0x6569));
			dict.Add(0x39, ResourceStrings.GetString(0x6551));
			return dict;
		}
	}

	/// <summary>
	/// Patterns for a digit whose parity-mask bit is 1, with the same ASCII digit keys.
	/// </summary>
	static Dictionary<byte, string> PatternsParitySet
	{
		get
		{
			var dict = new Dictionary<byte, string>();
			dict.Add(0x30, ResourceStrings.GetString(0x6559));
			dict.Add(0x31, ResourceStrings.GetString(0x6541));
			dict.Add(0x32, ResourceStrings.GetString(0x6549));
			dict.Add(0x33, ResourceStrings.GetString(0x62B1));
			dict.Add(0x34, ResourceStrings.GetString(0x62B9));
			dict.Add(0x35, ResourceStrings.GetString(0x62A1));
			dict.Add(0x36, ResourceStrings.GetString(0x62A9));
			dict.Add(0x37, ResourceStrings.GetString(0x6291));
			dict.Add(0x38, ResourceStrings.GetString(0x6299));
			dict.Add(0x39, ResourceStrings.GetString(0x6281));
			return dict;
		}
	}

	/// <summary>
	/// Six-bit masks read from bit 5 downward, one bit per encoded digit. Every value has bit 5 and
	/// exactly three bits set, so digit 0 always uses PatternsParitySet. Example: 56 is 111000
	/// (Set, Set, Set, Clear, Clear, Clear) and 37 is 100101 (Set, Clear, Clear, Set, Clear, Set).
	/// </summary>
	static Dictionary<byte, int> ParityMasks
	{
		get
		{
			var dict = new Dictionary<byte, int>();
			dict.Add(0x30, 56);
			dict.Add(0x31, 52);
			dict.Add(0x32, 50);
			dict.Add(0x33, 49);
			dict.Add(0x34, 44);
			dict.Add(0x35, 38);
			dict.Add(0x36, 35);
			dict.Add(0x37, 42);
			dict.Add(0x38, 41);
			dict.Add(0x39, 37);
			return dict;
		}
	}

	/// <summary>
	/// Mode1 to Mode5 map to 2 to 6, Mode6 to Mode9 map to 1, and each ExtMode has the same value
	/// as the Mode with its number.
	/// </summary>
	static Dictionary<MivaDex.ZaldaNo.BarcodeWidth, int> WidthRatios
	{
		get
		{
			var dict = new Dictionary<MivaDex.ZaldaNo.BarcodeWidth, int>();
			dict.Add(MivaDex.ZaldaNo.BarcodeWidth.Mode1, 2);
			dict.Add(MivaDex.ZaldaNo.BarcodeWidth.Mode2, 3);
			dict.Add(MivaDex.ZaldaNo.BarcodeWidth.Mode3, 4);
			dict.Add(MivaDex.ZaldaNo.BarcodeWidth.Mode4, 5);
			dict.Add(MivaDex.ZaldaNo.BarcodeWidth.Mode5, 6);
			dict.Add(MivaDex.ZaldaNo.BarcodeWidth.Mode6, 1);
			dict.Add(MivaDex.ZaldaNo.BarcodeWidth.Mode7, 1);
			dict.Add(MivaDex.ZaldaNo.BarcodeWidth.Mode8, 1);
			dict.Add(MivaDex.ZaldaNo.BarcodeWidth.Mode9, 1);
			dict.Add(MivaDex.ZaldaNo.BarcodeWidth.ExtMode1, 2);
			dict.Add(MivaDex.ZaldaNo.BarcodeWidth.ExtMode2, 3);
			dict.Add(MivaDex.ZaldaNo.BarcodeWidth.ExtMode3, 4);
			dict.Add(MivaDex.ZaldaNo.BarcodeWidth.ExtMode4, 5);
			dict.Add(MivaDex.ZaldaNo.BarcodeWidth.ExtMode5, 6);
			dict.Add(MivaDex.ZaldaNo.BarcodeWidth.ExtMode6, 1);
			dict.Add(MivaDex.ZaldaNo.BarcodeWidth.ExtMode7, 1);
			dict.Add(MivaDex.ZaldaNo.BarcodeWidth.ExtMode8, 1);
			dict.Add(MivaDex.ZaldaNo.BarcodeWidth.ExtMode9, 1);
			return dict;
		}
	}

	public ParityCodedBarcodeEncoder(int port) : base(port) { }

	/// <summary>
	/// All the work is delegated to the base CloseValidation, with the flag set to true.
	/// </summary>
	internal override void BuildBarcodeData(byte[] barcodeData, BarcodeWidth width)
	{
		CloseValidation(barcodeData, width, true);
	}

	/// <summary>
	/// Returns null for any length other than 11 or 12 and for a first byte other than '0'. A
	/// twelfth byte is accepted but never read, because the compressions compute their own check
	/// digit.
	/// </summary>
	protected override byte[] NormalizeDigits(byte[] barcodeData)
	{
		if (barcodeData.Length != 11 && barcodeData.Length != 12)
		{
			return null;
		}

		byte checkCode = barcodeData[0];
		byte[] newData;
		if ((checkCode == 0x30))
		{
			// A '0' at each of indices 4 to 7 selects the manufacturer compression; otherwise a
			// '0' at each of indices 6 to 9 selects the product compression. When both hold, the
			// first branch wins.
			if ((barcodeData[4] == 0x30) && (barcodeData[5] == 0x30) && (barcodeData[6] == 0x30) && (barcodeData[7] == 0x30))
			{
				newData = CompressLowManufacturer(barcodeData);
			}
			else if ((barcodeData[0] == 0x30) && (barcodeData[6] == 0x30) && (barcodeData[7] == 0x30) && (barcodeData[8] == 0x30) && (barcodeData[9] == 0x30))
			{
				newData = CompressLowProduct(barcodeData);
			}
			else
			{
				newData = null;
			}
		}
		else
		{
			newData = null;
		}

		return newData;
	}

	/// <summary>
	/// Builds five kept digits, a marker digit and the check digit. Example: "01200000345" has '0'
	/// at index 3, so it becomes 1,2,3,4,5,'0' followed by the check digit.
	/// </summary>
	private static byte[] CompressLowManufacturer(byte[] barcodeData)
	{
		// The check digit comes from the original long input, with 11 as the count argument, not
		// from the short form.
		byte checkCode = BarcodeChecksums.ComputeModulo10Digit(barcodeData, (11));

		byte[] newData = new byte[7];
		// An index-3 digit from '0' to '2' becomes the marker. Any other value also needs a '0' at
		// index 8 and uses the marker '3'.
		switch (barcodeData[3])
		{
			case 0x30:
			case 0x31:
			case 0x32:
				newData[0] = barcodeData[1];
				newData[1] = barcodeData[2];
				newData[2] = barcodeData[8];
				newData[3] = barcodeData[9];
				newData[4] = barcodeData[10];
				newData[5] = barcodeData[3];
				newData[6] = checkCode;
				break;
			default:
				if ((barcodeData[8] == 0x30))
				{
					newData[0] = barcodeData[1];
					newData[1] = barcodeData[2];
					newData[2] = barcodeData[3];
					newData[3] = barcodeData[9];
					newData[4] = barcodeData[10];
					newData[5] = 0x33;
					newData[6] = checkCode;
				}
				else
				{
					// This null is returned straight through NormalizeDigits, with no retry of the
					// product compression.
					newData = null;
				}
				break;
		}

		return newData;
	}

	/// <summary>
	/// Private and called only when indices 6 to 9 are '0'. Example: "01234000005" has '0' at index
	/// 5, so it becomes 1,2,3,4,5,'4' followed by the check digit.
	/// </summary>
	private static byte[] CompressLowProduct(byte[] barcodeData)
	{
		byte checkCode = BarcodeChecksums.ComputeModulo10Digit(barcodeData, (11));

		byte[] newData = new byte[7];
		switch (barcodeData[5])
		{
			case 0x30:
				newData[0] = barcodeData[1];
				newData[1] = barcodeData[2];
				newData[2] = barcodeData[3];
				newData[3] = barcodeData[4];
				newData[4] = barcodeData[10];
				newData[5] = 0x34;
				newData[6] = checkCode;
				break;
			default:
				// Otherwise index 5 is kept and the last digit itself is the marker, which is
				// allowed only from '5' to '9'; smaller last digits give null.
				if ((0x35 <= barcodeData[10]) && (barcodeData[10] <= 0x39))
				{
					newData[0] = barcodeData[1];
					newData[1] = barcodeData[2];
					newData[2] = barcodeData[3];
					newData[3] = barcodeData[4];
					newData[4] = barcodeData[5];
					newData[5] = barcodeData[10];
					newData[6] = checkCode;
				}
				else
				{
					newData = null;
				}
				break;
		}
		return newData;
	}

	/// <summary>
	/// Expects at least 7 bytes. Byte 6 (the check-digit position in the NormalizeDigits output)
	/// picks the mask, and bytes 0 to 5 are encoded. Returns null when any of these bytes is not an
	/// ASCII digit.
	/// </summary>
	protected override string BuildDisplayString(byte[] barcodeData)
	{
		StringBuilder pattern = new StringBuilder();
		pattern.Append(ResourceStrings.GetString(0x6289));

		bool result = ParityMasks.ContainsKey(barcodeData[6]);
		if (result == false) { return null; }

		int hex = ParityMasks[barcodeData[6]];

		for (int charIndex = 0; charIndex < 6; charIndex++)
		{
			// Testing bit 5 and then shifting left walks the mask from its high bit down, so digit
			// i is decided by bit 5 − i.
			System.Collections.Generic.Dictionary<byte, string> dic = (hex & 32) == 0 ? PatternsParityClear : PatternsParitySet;

			if (dic.ContainsKey(barcodeData[charIndex]) == false)
			{
				return null;
			}

			string str = dic[barcodeData[charIndex]];
			pattern.Append(str);
			hex = hex << 1;
		}
		pattern.Append(ResourceStrings.GetString(0x628D));
		return pattern.ToString();
	}

	/// <summary>
	/// A width missing from WidthRatios gives -1 instead of throwing.
	/// </summary>
	protected override int FindWidthRatio(BarcodeWidth width)
	{
		if (WidthRatios.ContainsKey(width) == false) { return -1; }
		return WidthRatios[width];
	}

	/// <summary>
	/// Passes 6 as the digit count to the shared width builder.
	/// </summary>
	protected override int[] GetLeftHalfWidths(byte[] data)
	{
		return BarcodeEncoderBase.BuildDigitWidths(data, 6);
	}
}
