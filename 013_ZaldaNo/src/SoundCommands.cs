/// <summary>
/// Writes a two-command sound sequence for channel No1 or No2 into the caller's byte list.
/// WriteSoundBeep and WriteSoundRepeat append the same bytes for the same arguments; the first
/// reassigns its parameters and the second uses locals. WriteSoundNoOp and WriteSoundPlaceholder
/// append nothing. An unmapped channel throws KeyNotFoundException at the lookup, before any bytes
/// are added.
/// </summary>
internal class SoundCommands
{
	public static void WriteSoundBeep(System.Collections.Generic.List<byte> command, MivaDex.ZaldaNo.SoundChannel channel, int onTime, int offTime, int repeat)
	{
		System.Collections.Generic.Dictionary<MivaDex.ZaldaNo.SoundChannel, byte> dictionary = new System.Collections.Generic.Dictionary<MivaDex.ZaldaNo.SoundChannel, byte>();
		dictionary.Add(MivaDex.ZaldaNo.SoundChannel.No1, 49);
		dictionary.Add(MivaDex.ZaldaNo.SoundChannel.No2, 50);
		// onTime is bounded without scaling through MathUtilities.Clamp(onTime, 1, 20), whereas
		// offTime and repeat are first divided by 20: offTime 1000 becomes 50, repeat 30 becomes
		// 1, and repeat 19 becomes 0.
		onTime = MathUtilities.Clamp(onTime, 1, 20);
		offTime = offTime / 20;
		offTime = MathUtilities.Clamp(offTime, 0, 255);
		repeat /= 20;
		repeat = MathUtilities.Clamp(repeat, 0, 255);
		// The first command carries the off and repeat values, and the second carries onTime
		// followed by a 0.
		command.AddRange(new byte[]
		{
			ControlByteTable.Value27,
			ControlByteTable.Value29,
			ControlByteTable.Value25,
			ControlByteTable.Value17,
			dictionary[channel],
			(byte)offTime,
			(byte)repeat
		});
		command.AddRange(new byte[]
		{
			ControlByteTable.Value27,
			ControlByteTable.Value29,
			ControlByteTable.Value25,
			ControlByteTable.Value18,
			dictionary[channel],
			(byte)onTime,
			0
		});
	}

	public static void WriteSoundNoOp(System.Collections.Generic.List<byte> command, MivaDex.ZaldaNo.SoundChannel channel, int onTime, int offTime, int repeat)
	{
	}

	public static void WriteSoundRepeat(System.Collections.Generic.List<byte> command, MivaDex.ZaldaNo.SoundChannel channel, int onTime, int offTime, int repeat)
	{
		System.Collections.Generic.Dictionary<MivaDex.ZaldaNo.SoundChannel, byte> channelCodes = new System.Collections.Generic.Dictionary<MivaDex.ZaldaNo.SoundChannel, byte>();
		channelCodes.Add(MivaDex.ZaldaNo.SoundChannel.No1, 49);
		channelCodes.Add(MivaDex.ZaldaNo.SoundChannel.No2, 50);
		// Same scaling as WriteSoundBeep, computed once into locals and reused in both commands.
		int clampedOnTime = MathUtilities.Clamp(onTime, 1, 20);
		int offUnits = MathUtilities.Clamp(offTime / 20, 0, 255);
		int repeatUnits = MathUtilities.Clamp(repeat / 20, 0, 255);
		byte code = channelCodes[channel];
		command.AddRange(new byte[]
		{
			ControlByteTable.Value27,
			ControlByteTable.Value29,
			ControlByteTable.Value25,
			ControlByteTable.Value17,
			code,
			(byte)offUnits,
			(byte)repeatUnits
		});
		command.AddRange(new byte[]
		{
			ControlByteTable.Value27,
			ControlByteTable.Value29,
			ControlByteTable.Value25,
			ControlByteTable.Value18,
			code,
			(byte)clampedOnTime,
			0
		});
	}

	public static void WriteSoundPlaceholder(System.Collections.Generic.List<byte> command, MivaDex.ZaldaNo.SoundChannel channel, int onTime, int offTime, int repeat)
	{
	}
}
