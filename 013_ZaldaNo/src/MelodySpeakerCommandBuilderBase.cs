/*
 * Collects melody speaker command bytes in a list that subclasses fill through protected helpers
 * and read back through Commands. IntervalWave maps a tone value (0–15) to a sound value, and
 * IntervalSound maps each sound value to a 14-byte sequence that is appended. A value missing from
 * either table adds nothing. Subclasses supply the volume codes that ResolveVolume substitutes and
 * implement AppendSound and AppendSoundData.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MivaDex.ZaldaNo;

/// <summary>
/// This utility class provides methods to construct a command byte sequences of melody speaker.
/// </summary>
abstract class MelodySpeakerCommandBuilderBase : IMelodySpeakerCommandBuilder
{
    private List<byte> _commandList;

    /// <summary>
    /// Codes that ResolveVolume returns in place of the SoundSetting VolumeOff, VolumeMin and
    /// VolumeMax values.
    /// </summary>
    protected abstract int OffVolumeCode { get; }
    protected abstract int MinVolumeCode { get; }
    protected abstract int MaxVolumeCode { get; }

    /// <summary>
    /// Each subclass decides how a SoundSetting, with or without raw data, becomes bytes, usually
    /// through the protected helpers below.
    /// </summary>
    public abstract void AppendSound(SoundSetting aSettings);
    public abstract void AppendSoundData(byte[] aBuffer, SoundSetting aSetting);

    /// <summary>
    /// Subclasses may replace the list through the setter. Commands and every Add helper then work
    /// on the new list.
    /// </summary>
    protected List<byte> CommandList
    {
        get
        {
            return _commandList;
        }
        set
        {
            _commandList = value;
        }
    }

    #region Non-public

    /// <summary>
    /// Command sequences per sound value.
    /// </summary>
    private static Dictionary<byte, byte[]> IntervalSound
    {
        get
        {
            // A new dictionary is built on each access, so no caller can change the table another
            // caller sees.
            Dictionary<byte, byte[]> keyValues = new Dictionary<byte, byte[]>();

            // All 19 entries are 14 bytes long and differ only at positions 5, 6 and 12.
            keyValues.Add(0, new byte[] { 27, 29, 25, 17, 2, 9, 1, 27, 29, 25, 18, 2, 1, 0 });
            keyValues.Add(1, new byte[] { 27, 29, 25, 17, 2, 8, 2, 27, 29, 25, 18, 2, 1, 0 });
            keyValues.Add(3, new byte[] { 27, 29, 25, 17, 2, 7, 3, 27, 29, 25, 18, 2, 1, 0 });
            keyValues.Add(7, new byte[] { 27, 29, 25, 17, 2, 6, 4, 27, 29, 25, 18, 2, 1, 0 });
            keyValues.Add(15, new byte[] { 27, 29, 25, 17, 2, 5, 5, 27, 29, 25, 18, 2, 1, 0 });
            keyValues.Add(16, new byte[] { 27, 29, 25, 17, 2, 4, 1, 27, 29, 25, 18, 2, 2, 0 });
            keyValues.Add(31, new byte[] { 27, 29, 25, 17, 2, 4, 6, 27, 29, 25, 18, 2, 1, 0 });
            keyValues.Add(49, new byte[] { 27, 29, 25, 17, 2, 3, 2, 27, 29, 25, 18, 2, 2, 0 });
            keyValues.Add(56, new byte[] { 27, 29, 25, 17, 2, 3, 3, 27, 29, 25, 18, 2, 2, 0 });
            keyValues.Add(63, new byte[] { 27, 29, 25, 17, 2, 3, 7, 27, 29, 25, 18, 2, 1, 0 });
            keyValues.Add(121, new byte[] { 27, 29, 25, 17, 2, 2, 4, 27, 29, 25, 18, 2, 2, 0 });
            keyValues.Add(127, new byte[] { 27, 29, 25, 17, 2, 2, 8, 27, 29, 25, 18, 2, 1, 0 });
            keyValues.Add(170, new byte[] { 27, 29, 25, 17, 2, 1, 1, 27, 29, 25, 18, 2, 5, 0 });
            keyValues.Add(238, new byte[] { 27, 29, 25, 17, 2, 1, 3, 27, 29, 25, 18, 2, 3, 0 });
            keyValues.Add(247, new byte[] { 27, 29, 25, 17, 2, 1, 4, 27, 29, 25, 18, 2, 2, 0 });
            keyValues.Add(251, new byte[] { 27, 29, 25, 17, 2, 1, 5, 27, 29, 25, 18, 2, 2, 0 });
            keyValues.Add(253, new byte[] { 27, 29, 25, 17, 2, 1, 6, 27, 29, 25, 18, 2, 2, 0 });
            keyValues.Add(254, new byte[] { 27, 29, 25, 17, 2, 1, 7, 27, 29, 25, 18, 2, 2, 0 });
            keyValues.Add(255, new byte[] { 27, 29, 25, 17, 2, 1, 9, 27, 29, 25, 18, 2, 1, 0 });

            return keyValues;
        }
    }

    /// <summary>
    /// Sound value per tone value.
    /// </summary>
    private static Dictionary<byte, byte> IntervalWave
    {
        get
        {
            // Sixteen tones map to sound values. Tone 15 maps to 251, so sound values 253, 254 and
            // 255 can only be reached by calling the sound helpers directly.
            return new Dictionary<byte, byte>()
            {
                    { 0, 0 },
                    { 1, 1 },
                    { 2, 3 },
                    { 3, 7 },
                    { 4, 15 },
                    { 5, 16 },
                    { 6, 31 },
                    { 7, 49 },
                    { 8, 56 },
                    { 9, 63 },
                    { 10, 121 },
                    { 11, 127 },
                    { 12, 170 },
                    { 13, 238 },
                    { 14, 247 },
                    { 15, 251 },
            };
        }
    }

    #endregion

    public MelodySpeakerCommandBuilderBase()
    {
        CommandList = new List<byte>();
    }

    public byte[] Commands
    {
        get
        {
            // Returns a copy, so later additions do not change arrays already handed out.
            return CommandList.ToArray();
        }
    }

    /// <summary>
    /// Add a byte to the command list.
    /// </summary>
    /// <param name="aData">Command byte</param>
    protected void AddCommandByte(byte aData)
    {
        CommandList.Add(aData);
    }

    /// <summary>
    /// Add bytes to the command list.
    /// </summary>
    /// <param name="aBuffer">Command bytes</param>
    protected void AddCommandBytes(byte[] aBuffer)
    {
        CommandList.AddRange(aBuffer);
    }

    /// <summary>
    /// Add the command sequence of a sound value.
    /// </summary>
    /// <param name="aData">Sound value</param>
    protected void AddSoundByte(byte aData)
    {
        // Wraps the byte in a one-element array so a single value uses the same lookup loop.
        AddSoundBytes(new byte[] { aData });
    }

    /// <summary>
    /// Add the command sequences of sound values.
    /// </summary>
    /// <param name="aBuffer">Sound values</param>
    protected void AddSoundBytes(byte[] aBuffer)
    {
        // Values with no table entry, such as 2, are skipped silently, so the output grows by 14
        // bytes per recognised value.
        foreach (byte lData in aBuffer)
        {
            if (IntervalSound.ContainsKey(lData))
            {
                byte[] lSound = IntervalSound[lData];

                AddCommandBytes(lSound);
            }
        }
    }

    /// <summary>
    /// Add the command sequence of a tone value.
    /// </summary>
    /// <param name="aData">Tone value</param>
    protected void AddToneByte(byte aData)
    {
        AddToneBytes(new byte[] { aData });
    }

    /// <summary>
    /// Add the command sequences of tone values.
    /// </summary>
    /// <param name="aBuffer">Tone values</param>
    protected void AddToneBytes(byte[] aBuffer)
    {
        // Example: tone 4 maps to sound 15, and the 14-byte entry for 15 is appended. Tones 16 and
        // above add nothing.
        foreach (byte lData in aBuffer)
        {
            if (IntervalWave.ContainsKey(lData))
            {
                byte lWave = IntervalWave[lData];

                AddSoundByte(lWave);
            }
        }
    }

    /// <summary>
    /// Convert to corresponding sound volume.
    /// </summary>
    /// <param name="aData">Sound setting</param>
    /// <returns>Sound volume</returns>
    protected int ResolveVolume(int aData)
    {
        // Only the three sentinel values are replaced. Any other value, including one out of
        // range, is returned unchanged.
        int lData;

        if (aData == SoundSetting.VolumeOff)
        {
            lData = OffVolumeCode;
        }
        else if (aData == SoundSetting.VolumeMin)
        {
            lData = MinVolumeCode;
        }
        else if (aData == SoundSetting.VolumeMax)
        {
            lData = MaxVolumeCode;
        }
        else
        {
            lData = aData;
        }

        return lData;
    }

    /// <summary>
    /// Join strings into one command string.
    /// </summary>
    /// <param name="aBuffer">Strings</param>
    /// <returns>Command string</returns>
    protected string JoinStrings(string[] aBuffer)
    {
        // The result is an opening resource string, the items with a separator string between
        // them, then a closing resource string. Items are added as given with no escaping, an
        // empty array gives only the opening and closing strings, and a null array throws on
        // aBuffer.Length.
        StringBuilder lBuilder = new StringBuilder();

        lBuilder.Append(ResourceStrings.GetString(30432));

        for (int i = 0; i < aBuffer.Length; i++)
        {
            string lSound = aBuffer[i];

            lBuilder.Append(lSound);

            // No separator comes after the last item: {"a", "b"} gives opening + a + separator + b
            // + closing.
            if (i != aBuffer.Length - 1)
            {
                lBuilder.Append(ResourceStrings.GetString(30270));
            }
        }

        lBuilder.Append(ResourceStrings.GetString(30243));

        return lBuilder.ToString();
    }
}
