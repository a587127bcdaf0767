using System.Collections.Generic;
using System.Linq;
using MivaDex.ZaldaNo;

/// <summary>
/// CJK unified ideograph font commands.
/// </summary>
class CjkFontCommands
{
	/// <summary>
	/// Appends the font settings.
	/// </summary>
	/// <param name="commands">Commands.</param>
	/// <param name="e">Fonts.</param>
	public static void AppendFontSettings(List<byte> commands, params CjkUnifiedIdeographFont[] e)
	{
		// Four font-code bytes always follow the seven-byte header.
		byte[] array = GetArrayForSendingCjkFont(e);
		commands.AddRange(new byte[] { ControlByteTable.Value27, ControlByteTable.Value29, 0x29, 0x55, 0x05, 0x00, 0x41 });
		commands.AddRange(array);
	}

	/// <summary>
	/// Appends the font clear.
	/// </summary>
	/// <param name="commands">Commands.</param>
	/// <param name="e">Fonts.</param>
	public static void AppendFontClear(List<byte> commands, params CjkUnifiedIdeographFont[] e)
	{
	}

	/// <summary>
	/// Appends the font spacing.
	/// </summary>
	/// <param name="commands">Commands.</param>
	/// <param name="e">Fonts.</param>
	public static void AppendFontSpacing(List<byte> commands, params CjkUnifiedIdeographFont[] e)
	{
	}

	/// <summary>
	/// Appends the font alignment.
	/// </summary>
	/// <param name="commands">Commands.</param>
	/// <param name="e">Fonts.</param>
	public static void AppendFontAlignment(List<byte> commands, params CjkUnifiedIdeographFont[] e)
	{
	}

	/// <summary>
	/// Gets the font codes in order of priority.
	/// </summary>
	/// <returns>The font codes.</returns>
	/// <param name="values">Fonts.</param>
	private static byte[] GetArrayForSendingCjkFont(params CjkUnifiedIdeographFont[] values)
	{
		Dictionary<CjkUnifiedIdeographFont, byte> dictionary = new Dictionary<CjkUnifiedIdeographFont, byte>();
		dictionary.Add(CjkUnifiedIdeographFont.Japanese, 0x01);
		dictionary.Add(CjkUnifiedIdeographFont.SimplifiedChinese, 0x02);
		dictionary.Add(CjkUnifiedIdeographFont.TraditionalChinese, 0x03);
		dictionary.Add(CjkUnifiedIdeographFont.Hangul, 0x04);

		// Unused slots stay 0, and an empty argument list sends four zero bytes.
		byte[] result = new byte[4];
		if (values.Length <= 0)
		{
			return result;
		}

		// Duplicates are dropped while first-seen order is kept, so four distinct fonts fill every
		// slot; Japanese, Japanese, Hangul gives 01 04 00 00.
		CjkUnifiedIdeographFont[] distinct = values.Distinct().ToArray();
		for(int i = 0; i < distinct.Length; i++)
		{
			result[i] = dictionary[distinct[i]];
		}

		return result;
	}
}
