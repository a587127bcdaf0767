/// <summary>
/// Static writers that append a peripheral command for channel No1 or No2 to the caller's byte
/// list. Each one builds a two-entry channel dictionary on every call, so any other
/// PeripheralChannel value throws KeyNotFoundException at the lookup. The pulse and timing writers
/// first scale and clamp onTime into one byte, and SendPeripheralNoOp appends nothing.
/// </summary>
internal class PeripheralCommands
{
	public static void SendPeripheralPulse(System.Collections.Generic.List<byte> command, MivaDex.ZaldaNo.PeripheralChannel channel, int onTime)
	{
		// Integer division truncates toward zero, then the bound keeps the result in 1..127: 200
		// gives 20, 5 gives 0 and becomes 1, and 5000 gives 500 and becomes 127.
		onTime = onTime / 10;
		if (onTime < 1)
		{
			onTime = 1;
		}
		else if (onTime > 127)
		{
			onTime = 127;
		}
		System.Collections.Generic.Dictionary<MivaDex.ZaldaNo.PeripheralChannel, byte> dictionary = new System.Collections.Generic.Dictionary<MivaDex.ZaldaNo.PeripheralChannel, byte>();
		dictionary.Add(MivaDex.ZaldaNo.PeripheralChannel.No1, ControlByteTable.Value7);
		dictionary.Add(MivaDex.ZaldaNo.PeripheralChannel.No2, ControlByteTable.Value26);
		command.AddRange(new byte[]
		{
			ControlByteTable.Value27,
			ControlByteTable.Value7,
			(byte)onTime,
			(byte)onTime
		});
		// The channel byte goes last, after the doubled onTime byte. For an unmapped channel this
		// lookup throws with the first four bytes already in the list.
		command.Add(dictionary[channel]);
	}

	public static void SendPeripheralControl(System.Collections.Generic.List<byte> command, MivaDex.ZaldaNo.PeripheralChannel channel, int delay)
	{
		System.Collections.Generic.Dictionary<MivaDex.ZaldaNo.PeripheralChannel, byte> dictionary = new System.Collections.Generic.Dictionary<MivaDex.ZaldaNo.PeripheralChannel, byte>();
		dictionary.Add(MivaDex.ZaldaNo.PeripheralChannel.No1, 49);
		dictionary.Add(MivaDex.ZaldaNo.PeripheralChannel.No2, 50);
		command.AddRange(new byte[]
		{
			ControlByteTable.Value27,
			42,
			114,
			68,
			dictionary[channel],
			ControlByteTable.Value2
		});
	}

	public static void SendPeripheralTiming(System.Collections.Generic.List<byte> command, MivaDex.ZaldaNo.PeripheralChannel channel, int onTime)
	{
		// Halved, then bounded to 1..255: 300 gives 150, 1 gives 0 and becomes 1, and 1000 gives
		// 500 and becomes 255.
		onTime = onTime / 2;
		if (onTime < 1)
		{
			onTime = 1;
		}
		else if (onTime > 255)
		{
			onTime = 255;
		}
		System.Collections.Generic.Dictionary<MivaDex.ZaldaNo.PeripheralChannel, byte> dictionary = new System.Collections.Generic.Dictionary<MivaDex.ZaldaNo.PeripheralChannel, byte>();
		dictionary.Add(MivaDex.ZaldaNo.PeripheralChannel.No1, 48);
		dictionary.Add(MivaDex.ZaldaNo.PeripheralChannel.No2, 49);
		command.AddRange(new byte[]
		{
			ControlByteTable.Value27,
			112,
			dictionary[channel],
			(byte)onTime,
			(byte)onTime
		});
	}

	public static void SendPeripheralNoOp(System.Collections.Generic.List<byte> command, MivaDex.ZaldaNo.PeripheralChannel channel, int onTime)
	{
	}
}
