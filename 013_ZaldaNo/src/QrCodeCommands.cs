/// <summary>
/// Builds QR output in the caller's byte list in four ways. Three writers emit command sequences
/// around the raw data with level and cell-size settings, while WriteQrCodeBitmap renders the
/// symbol to an image and hands it to BitmapCommands.AppendBitmapLimited. Each writer with a body
/// returns without appending when data is null and clamps cellSize into 2..8. Model and level come
/// from per-call dictionaries, so an unmapped enum value throws KeyNotFoundException; in
/// WriteQrCodeData and WriteQrCodeStoredData that happens before any bytes are added.
/// WriteQrCodeNoOp appends nothing.
/// </summary>
internal class QrCodeCommands
{
	public static void WriteQrCodeData(System.Collections.Generic.List<byte> command, byte[] data, MivaDex.ZaldaNo.QrCodeModel model, MivaDex.ZaldaNo.QrCodeLevel level, int cellSize)
	{
		if (data == null)
		{
			return;
		}
		System.Collections.Generic.Dictionary<MivaDex.ZaldaNo.QrCodeModel, byte> dictionary = new System.Collections.Generic.Dictionary<MivaDex.ZaldaNo.QrCodeModel, byte>
		{
			{
				MivaDex.ZaldaNo.QrCodeModel.No1,
				1
			},
			{
				MivaDex.ZaldaNo.QrCodeModel.No2,
				2
			}
		};
		System.Collections.Generic.Dictionary<MivaDex.ZaldaNo.QrCodeLevel, byte> dictionary2 = new System.Collections.Generic.Dictionary<MivaDex.ZaldaNo.QrCodeLevel, byte>();
		dictionary2.Add(MivaDex.ZaldaNo.QrCodeLevel.L, 0);
		dictionary2.Add(MivaDex.ZaldaNo.QrCodeLevel.M, 1);
		dictionary2.Add(MivaDex.ZaldaNo.QrCodeLevel.Q, 2);
		dictionary2.Add(MivaDex.ZaldaNo.QrCodeLevel.H, 3);
		// Out-of-range sizes are pulled to the nearest bound: 1 becomes 2 and 12 becomes 8.
		if (cellSize < 2)
		{
			cellSize = 2;
		}
		else if (cellSize > 8)
		{
			cellSize = 8;
		}
		// Three setting commands in fixed order (model, then level, then cell size), each ending
		// with its mapped value.
		command.AddRange(new byte[]
		{
			ControlByteTable.Value27,
			ControlByteTable.Value29,
			121,
			83,
			48,
			dictionary[model],
			ControlByteTable.Value27,
			ControlByteTable.Value29,
			121,
			83,
			49,
			dictionary2[level],
			ControlByteTable.Value27,
			ControlByteTable.Value29,
			121,
			83,
			50,
			(byte)cellSize
		});
		// Length is split low byte first: 300 bytes gives 44 and 1. Above 65535 bytes the high
		// value no longer fits, and the default unchecked cast keeps only its low eight bits.
		int num = data.Length % 256;
		int num2 = data.Length / 256;
		command.AddRange(new byte[]
		{
			ControlByteTable.Value27,
			ControlByteTable.Value29,
			121,
			68,
			49,
			0,
			(byte)num,
			(byte)num2
		});
		command.AddRange(data);
		command.AddRange(new byte[]
		{
			ControlByteTable.Value27,
			ControlByteTable.Value29,
			121,
			80
		});
	}

	public static void WriteQrCodeBitmap(System.Collections.Generic.List<byte> command, byte[] data, MivaDex.ZaldaNo.QrCodeModel model, MivaDex.ZaldaNo.QrCodeLevel level, int cellSize, int alignment)
	{
		if (data == null)
		{
			return;
		}
		// Clamps a local copy, and that copy is what CreateQrCodeBitmap receives.
		int cellSize2 = cellSize;
		if (cellSize2 < 2)
		{
			cellSize2 = 2;
		}
		else if (cellSize2 > 8)
		{
			cellSize2 = 8;
		}
		System.Drawing.Bitmap bitmap = BitmapConverter.CreateQrCodeBitmap(data, model, level, cellSize2);
		// A null bitmap from the converter ends the call with nothing appended.
		if (bitmap == null)
		{
			return;
		}
		RasterBitmap argument = new RasterBitmap(bitmap, false, -1, true, MivaDex.ZaldaNo.BitmapConverterRotation.Normal);
		// alignment becomes AppendBitmapLimited's position, and true is passed as its last flag.
		BitmapCommands.AppendBitmapLimited(command, argument, alignment, true);
	}

	public static void WriteQrCodeStoredData(System.Collections.Generic.List<byte> command, byte[] data, MivaDex.ZaldaNo.QrCodeModel model, MivaDex.ZaldaNo.QrCodeLevel level, int cellSize)
	{
		if (data == null)
		{
			return;
		}
		System.Collections.Generic.Dictionary<MivaDex.ZaldaNo.QrCodeModel, byte> dictionary = new System.Collections.Generic.Dictionary<MivaDex.ZaldaNo.QrCodeModel, byte>
		{
			{
				MivaDex.ZaldaNo.QrCodeModel.No1,
				49
			},
			{
				MivaDex.ZaldaNo.QrCodeModel.No2,
				50
			}
		};
		System.Collections.Generic.Dictionary<MivaDex.ZaldaNo.QrCodeLevel, byte> dictionary2 = new System.Collections.Generic.Dictionary<MivaDex.ZaldaNo.QrCodeLevel, byte>();
		// These codes differ from WriteQrCodeData: models map to 49/50 and levels to 48..51
		// instead of 1/2 and 0..3.
		dictionary2.Add(MivaDex.ZaldaNo.QrCodeLevel.L, 48);
		dictionary2.Add(MivaDex.ZaldaNo.QrCodeLevel.M, 49);
		dictionary2.Add(MivaDex.ZaldaNo.QrCodeLevel.Q, 50);
		dictionary2.Add(MivaDex.ZaldaNo.QrCodeLevel.H, 51);
		if (cellSize < 2)
		{
			cellSize = 2;
		}
		else if (cellSize > 8)
		{
			cellSize = 8;
		}
		// Each pair of length bytes counts what follows it: 4,0 precedes 49,65,model,0, and 3,0
		// precedes each three-byte tail.
		command.AddRange(new byte[]
		{
			ControlByteTable.Value29,
			40,
			107,
			4,
			0,
			49,
			65,
			dictionary[model],
			0,
			ControlByteTable.Value29,
			40,
			107,
			3,
			0,
			49,
			69,
			dictionary2[level],
			ControlByteTable.Value29,
			40,
			107,
			3,
			0,
			49,
			67,
			(byte)cellSize
		});
		// The stored length counts the three bytes 49,80,48 after it plus the data: 100 bytes
		// gives 103 and 0, and 300 gives 303, split as 47 and 1. Empty data still yields 3.
		int num = (3 + data.Length) % 256;
		int num2 = (3 + data.Length) / 256;
		command.AddRange(new byte[]
		{
			ControlByteTable.Value29,
			40,
			107,
			(byte)num,
			(byte)num2,
			49,
			80,
			48
		});
		command.AddRange(data);
		command.AddRange(new byte[]
		{
			ControlByteTable.Value29,
			40,
			107,
			3,
			0,
			49,
			81,
			48
		});
	}

	public static void WriteQrCodeLegacyData(System.Collections.Generic.List<byte> command, byte[] data, MivaDex.ZaldaNo.QrCodeModel model, MivaDex.ZaldaNo.QrCodeLevel level, int cellSize)
	{
		if (data == null)
		{
			return;
		}
		System.Collections.Generic.Dictionary<MivaDex.ZaldaNo.QrCodeLevel, byte> dictionary = new System.Collections.Generic.Dictionary<MivaDex.ZaldaNo.QrCodeLevel, byte>();
		dictionary.Add(MivaDex.ZaldaNo.QrCodeLevel.L, 76);
		dictionary.Add(MivaDex.ZaldaNo.QrCodeLevel.M, 77);
		dictionary.Add(MivaDex.ZaldaNo.QrCodeLevel.Q, 81);
		dictionary.Add(MivaDex.ZaldaNo.QrCodeLevel.H, 72);
		if (cellSize < 2)
		{
			cellSize = 2;
		}
		else if (cellSize > 8)
		{
			cellSize = 8;
		}
		// This preamble is appended before the level lookup below, so an unmapped level throws
		// with these three bytes already in the list.
		command.AddRange(new byte[]
		{
			ControlByteTable.Value29,
			90,
			2
		});
		// Raw data length with no extra count, low byte first: 300 bytes gives 44 and 1.
		int num = data.Length % 256;
		int num2 = data.Length / 256;
		command.AddRange(new byte[]
		{
			ControlByteTable.Value27,
			90,
			0,
			dictionary[level],
			(byte)cellSize,
			(byte)num,
			(byte)num2
		});
		command.AddRange(data);
		command.AddRange(new byte[]
		{
			ControlByteTable.Value10
		});
	}

	public static void WriteQrCodeNoOp(System.Collections.Generic.List<byte> command, byte[] data, MivaDex.ZaldaNo.QrCodeModel model, MivaDex.ZaldaNo.QrCodeLevel level, int cellSize)
	{
	}
}
