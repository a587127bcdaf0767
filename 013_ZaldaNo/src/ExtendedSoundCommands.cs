/*
 * Builds melody speaker commands for a module whose volume runs from 0 to 15, as a subclass of
 * MelodySpeakerCommandBuilderBase. AppendSound checks which SoundSetting keys were set and rejects
 * any key outside its three allowed ones. It then picks one command: play a stored sound from area
 * 1 or 2, set the volume, play with a volume, or end the sequence. Each command writes a 0xfd code
 * through AddSoundBytes and two parameter bytes through AddToneBytes. AppendSoundData parses a WAV
 * byte array with WaveParser and validates its format and size, then emits a header with
 * resolution, volume and a three-byte length, followed by the samples.
 */
using System;
using MivaDex.ZaldaNo;

/// <summary>
/// Extended sound commands class.
/// </summary>
class ExtendedSoundCommands : MelodySpeakerCommandBuilderBase
{
    #region Properties

    /// <summary>
    /// Gets the off volume code.
    /// </summary>
    protected override int OffVolumeCode
    {
        // The three volume codes are consumed by the base class. Together they give this module an
        // off code of 0 and a range of 1 to 15, and the range checks below enforce 0 to 15 after
        // ResolveVolume.
        get { return 0; }
    }

    /// <summary>
    /// Gets the minimum volume code.
    /// </summary>
    protected override int MinVolumeCode
    {
        get { return 1; }
    }

    /// <summary>
    /// Gets the maximum volume code.
    /// </summary>
    protected override int MaxVolumeCode
    {
        get { return 15; }
    }

    #endregion

    /// <summary>
    /// Appends the sound settings.
    /// </summary>
    /// <param name="soundSetting">Sound setting.</param>
    public override void AppendSound(SoundSetting soundSetting)
    {
        // A null setting is replaced by a fresh one with no keys changed. Such a setting reaches
        // only the final branch and appends the end-of-sound sequence.
        if (soundSetting == null)
        {
            soundSetting = new SoundSetting();
        }

        // ExcludeKeys returns every key that was set on the setting other than the three listed
        // here. Any other property the caller assigned, such as Count, therefore makes this array
        // non-empty.
        string[] identifiers = soundSetting.ExcludeKeys(new string[]
        {
            ResourceStrings.GetString(29807),
            ResourceStrings.GetString(29790),
            ResourceStrings.GetString(29770)
        });

        if (identifiers.Length != 0)
        {
            // The exception message lists the offending keys, joined by the base class's
            // JoinStrings.
            throw new ArgumentException(this.JoinStrings(identifiers), "soundSetting");
        }

        // The keys from resources 29807 and 29790 must be set together. These two checks reject
        // either one set alone, so later branches see only both or neither.
        if (soundSetting.IsChanged(ResourceStrings.GetString(29807)) && !soundSetting.IsChanged(ResourceStrings.GetString(29790)))
        {
            throw new ArgumentException("SoundStorageArea must be set with SoundNumber.", "soundSetting");
        }

        if (!soundSetting.IsChanged(ResourceStrings.GetString(29807)) && soundSetting.IsChanged(ResourceStrings.GetString(29790)))
        {
            throw new ArgumentException("SoundStorageArea must be set with SoundNumber.", "soundSetting");
        }

        // Branch selection follows from that pairing. Both keys set without the volume key plays a
        // stored sound from area 1 or 2, and only the volume key sets the volume. All three set
        // plays a sound with a volume, and none set ends the sound sequence. If no branch matches,
        // nothing is appended.
        if (
            soundSetting.SoundStorageArea == MelodySpeakerSoundStorageArea.Area1 &&
            soundSetting.IsChanged(ResourceStrings.GetString(29790)) && !soundSetting.IsChanged(ResourceStrings.GetString(29770))
        ) {
            this.AppendSoundArea1(soundSetting.SoundNumber);
        }
        else if (
            soundSetting.SoundStorageArea == MelodySpeakerSoundStorageArea.Area2 &&
            soundSetting.IsChanged(ResourceStrings.GetString(29790)) && !soundSetting.IsChanged(ResourceStrings.GetString(29770))
        ) {
            this.AppendSoundArea2(soundSetting.SoundNumber);
        }
        else if (
            !soundSetting.IsChanged(ResourceStrings.GetString(29807)) &&
            !soundSetting.IsChanged(ResourceStrings.GetString(29790)) &&
            soundSetting.IsChanged(ResourceStrings.GetString(29770))
        ) {
            this.AppendSoundVolume(soundSetting.Volume);
        }
        else if (
            soundSetting.SoundStorageArea == MelodySpeakerSoundStorageArea.Area1 &&
            soundSetting.IsChanged(ResourceStrings.GetString(29790)) && soundSetting.IsChanged(ResourceStrings.GetString(29770))
        ) {
            this.AppendAreaVolumeSoundArea1(soundSetting.SoundNumber, soundSetting.Volume);
        }
        else if (
            soundSetting.SoundStorageArea == MelodySpeakerSoundStorageArea.Area2 &&
            soundSetting.IsChanged(ResourceStrings.GetString(29790)) && soundSetting.IsChanged(ResourceStrings.GetString(29770))
        ) {
            this.AppendAreaVolumeSoundArea2(soundSetting.SoundNumber, soundSetting.Volume);
        }
        else if (
            !soundSetting.IsChanged(ResourceStrings.GetString(29807)) &&
            !soundSetting.IsChanged(ResourceStrings.GetString(29790)) &&
            !soundSetting.IsChanged(ResourceStrings.GetString(29770))
        ) {
            this.AppendEndSoundSettingSequence();
        }
    }

    /// <summary>
    /// Sets melody sound from melody-1MB IC.
    /// </summary>
    /// <param name="soundNumber">Sound number.</param>
    private void AppendSoundArea1(int soundNumber)
    {
        // Only sound numbers 0 to 7 are accepted. Anything else throws before any bytes are added,
        // so the command stream is left untouched.
        int value = soundNumber;
        {
            if (value < 0)
            {
                throw new ArgumentOutOfRangeException(
                    "SoundNumber",
                    string.Format(ResourceStrings.GetString(30014), soundNumber)
                );
            }

            if (7 < value)
            {
                throw new ArgumentOutOfRangeException(
                    "SoundNumber",
                    string.Format(ResourceStrings.GetString(30014), soundNumber)
                );
            }
        }

        // Code 0xfd 0x01 selects area 1. The tone bytes carry the sound number and a zero volume
        // byte.
        this.AddSoundBytes(new byte[] { 0xfd, 0x01 });
        this.AddToneBytes(new byte[] { (byte)soundNumber, 0x00 });
    }

    /// <summary>
    /// Sets melody sound from melody-8MB IC.
    /// </summary>
    /// <param name="soundNumber">Sound number.</param>
    private void AppendSoundArea2(int soundNumber)
    {
        int value = soundNumber;
        {
            if (value < 0)
            {
                throw new ArgumentOutOfRangeException(
                    "SoundNumber",
                    string.Format(ResourceStrings.GetString(29967), soundNumber)
                );
            }

            if (7 < value)
            {
                throw new ArgumentOutOfRangeException(
                    "SoundNumber",
                    string.Format(ResourceStrings.GetString(29967), soundNumber)
                );
            }
        }

        // The layout is the same as for area 1, but with code 0x03.
        this.AddSoundBytes(new byte[] { 0xfd, 0x03 });
        this.AddToneBytes(new byte[] { (byte)soundNumber, 0x00 });
    }

    /// <summary>
    /// Sets melody sound Volume.
    /// </summary>
    /// <param name="volume">Sound Volume.</param>
    private void AppendSoundVolume(int volume)
    {
        int value = volume;
        {
            // ResolveVolume from the base class turns the caller's value into a module code. The
            // resolved result, not the raw input, is range-checked and sent, so the error message
            // shows the resolved value.
            value = this.ResolveVolume(value);
        }

        {
            int range_from = 0;
            int range_to = 15;
            if (value < range_from)
            {
                throw new ArgumentOutOfRangeException(
                    "Volume",
                    string.Format(ResourceStrings.GetString(30037), value)
                );
            }

            if (range_to < value)
            {
                throw new ArgumentOutOfRangeException(
                    "Volume",
                    string.Format(ResourceStrings.GetString(30037), value)
                );
            }
        }

        // Code 0x07 sets the volume only. The sound number byte is zero and the volume sits in the
        // second tone byte.
        this.AddSoundBytes(new byte[] { 0xfd, 0x07 });
        this.AddToneBytes(new byte[] { 0x00, (byte)value });
    }

    /// <summary>
    /// Sets melody sound Volume and plays sound from melody-1MB IC.
    /// </summary>
    /// <param name="soundNumber">Sound number.</param>
    /// <param name="volume">Sound volume.</param>
    private void AppendAreaVolumeSoundArea1(int soundNumber, int volume)
    {
        // The sound number (0 to 7) and the resolved volume (0 to 15) are both validated before
        // anything is written. A bad volume therefore never leaves half a command behind.
        int soundValue = soundNumber;
        {
            if (soundValue < 0)
            {
                throw new ArgumentOutOfRangeException(
                    "SoundNumber",
                    string.Format(ResourceStrings.GetString(29349), soundNumber)
                );
            }

            if (7 < soundValue)
            {
                throw new ArgumentOutOfRangeException(
                    "SoundNumber",
                    string.Format(ResourceStrings.GetString(29349), soundNumber)
                );
            }
        }

        int value = volume;
        {
            value = this.ResolveVolume(value);
        }

        {
            int range_from = 0;
            int range_to = 15;
            if (value < range_from)
            {
                throw new ArgumentOutOfRangeException(
                    "Volume",
                    string.Format(ResourceStrings.GetString(29427), value)
                );
            }

            if (range_to < value)
            {
                throw new ArgumentOutOfRangeException(
                    "Volume",
                    string.Format(ResourceStrings.GetString(29427), value)
                );
            }
        }

        // Code 0x0f pairs area 1 with a volume. The tone bytes are the sound number, then the
        // volume, so sound 3 at volume 10 gives 0x03 0x0a.
        this.AddSoundBytes(new byte[] { 0xfd, 0x0f });
        this.AddToneBytes(new byte[] { (byte)soundNumber, (byte)value });
    }

    /// <summary>
    /// Sets melody sound Volume and plays sound from melody-8MB IC.
    /// </summary>
    /// <param name="soundNumber">Sound number.</param>
    /// <param name="volume">Sound volume.</param>
    private void AppendAreaVolumeSoundArea2(int soundNumber, int volume)
    {
        int soundValue = soundNumber;
        {
            if (soundValue < 0)
            {
                throw new ArgumentOutOfRangeException(
                    "SoundNumber",
                    string.Format(ResourceStrings.GetString(29379), soundValue)
                );
            }

            if (7 < soundValue)
            {
                throw new ArgumentOutOfRangeException(
                    "SoundNumber",
                    string.Format(ResourceStrings.GetString(29379), soundValue)
                );
            }
        }

        int value = volume;
        {
            value = this.ResolveVolume(value);
        }

        {
            int range_from = 0;
            int range_to = 15;
            if (value < range_from)
            {
                throw new ArgumentOutOfRangeException(
                    "Volume",
                    string.Format(ResourceStrings.GetString(29225), value)
                );
            }

            if (range_to < value)
            {
                throw new ArgumentOutOfRangeException(
                    "Volume",
                    string.Format(ResourceStrings.GetString(29225), value)
                );
            }
        }

        // Code 0x10 is the area 2 counterpart of 0x0f, with the same tone byte order.
        this.AddSoundBytes(new byte[] { 0xfd, 0x10 });
        this.AddToneBytes(new byte[] { (byte)soundNumber, (byte)value });
    }

    /// <summary>
    /// Stop playing sound.
    /// </summary>
    private void AppendEndSoundSettingSequence()
    {
        // Code 0x1f ends the sound setting sequence, with both tone bytes zero.
        this.AddSoundBytes(new byte[] { 0xfd, 0x1f });
        this.AddToneBytes(new byte[] { 0x00, 0x00 });
    }

    /// <summary>
    /// Appends the sound data.
    /// </summary>
    /// <param name="soundData">Sound data byte array.</param>
    /// <param name="soundSetting">Sound setting.</param>
    public override void AppendSoundData(byte[] soundData, SoundSetting soundSetting)
    {
        if (soundSetting == null)
        {
            soundSetting = new SoundSetting();
        }

        // Only the key from resource 29189 may be set for sound data. Any other assigned key
        // throws, and the exception lists those keys by name.
        string[] identifiers = soundSetting.ExcludeKeys(new string[]
        {
            ResourceStrings.GetString(29189)
        });

        if (identifiers.Length != 0)
        {
            throw new ArgumentException(this.JoinStrings(identifiers), "soundSetting");
        }

        WaveParser parser = new WaveParser();
        // Any exception from WaveParser, such as a missing chunk ID, is rethrown as a
        // FormatException. The caller thus sees one error type for unparseable input.
        try
        {
            parser.Parse(soundData);
        }
        catch (Exception)
        {
            throw new FormatException("This is not WAV format.");
        }

        WaveData waveData = parser.Parsed;
        // Validation must run before ToResolutionType, which throws InvalidOperationException for
        // any sample rate or bit depth it does not map.
        this.ValidateWAVData(waveData);

        // The limit is 128000 bytes of sample data, counted after the header chunks are stripped.
        // A 16-bit mono clip at 12800 Hz uses 25600 bytes per second, so at most five seconds fit.
        if(128000 < waveData.SoundData.Length) // 128KB
        {
            throw new ArgumentOutOfRangeException(
                "soundData",
                "SoundData must be less than 128KB. [" + waveData.SoundData.Length + "]"
            );
        }

        byte[] sound;
        // WAV stores 8-bit samples unsigned, with 0x80 as silence. Shifting each sample by 0x80
        // turns it into a two's-complement signed byte: 0x80 becomes 0x00, 0xff becomes 0x7f and
        // 0x00 becomes 0x80. 16-bit data is sent as parsed.
        if (waveData.BitPerSample == 8)
        {
        	sound = Array.ConvertAll<byte, byte>(waveData.SoundData, delegate(byte e)
        	{
                int a = (int)e;
                if ((int)e < 0x80) a += 0x80; else a -= 0x80;
                return (byte)a;
            });
        }
        else
        {
            sound = waveData.SoundData;
        }

        // The resolution code is 1 for 8-bit samples and 2 for 16-bit samples.
        byte resolution = this.ToResolutionType(waveData);
        // The volume is resolved and range-checked even when the caller never set it. In that case
        // the SoundSetting default of 0 is what gets resolved.
        int volume = this.ResolveVolume(soundSetting.Volume);
        if (volume < 0 || 15 < volume)
        {
            throw new ArgumentOutOfRangeException(
                "Volume",
                "Volume must be setted from 0 to 15. [" + volume + "]"
            );
        }

        byte appliedVolume;
        if (!soundSetting.IsChanged(ResourceStrings.GetString(29189)))
        {
            // When the volume key was not set, 0xff is sent in place of a volume code, and the
            // value checked above goes unused.
            appliedVolume = 0xff;
        }
        else
        {
            appliedVolume = (byte)volume;
        }

        // The sample byte count is split into three little-endian bytes. For 70000 bytes, sa3 = 1,
        // sa2 = 17 (0x11) and sa1 = 112 (0x70). Three bytes are enough because the size check caps
        // the length at 128000.
        int sampling = sound.Length;
        int sa3 = sampling / 0x10000;
        int sa2 = (sampling - (sa3 * 0x10000)) / 0x100;
        int sa1 = (sampling - (sa3 * 0x10000) - (sa2 * 0x100)) % 0x100;

        // The header holds two control bytes, 0x73 0x52, the resolution, the volume, then the
        // three length bytes from low to high. The sample bytes follow directly after it.
        this.AddCommandBytes(new byte[] { ControlByteTable.Value27, ControlByteTable.Value29, 0x73, 0x52, resolution, appliedVolume, (byte)sa1, (byte)sa2, (byte)sa3 });
        this.AddCommandBytes(sound);
    }

    /// <summary>
    /// Converts to resolution.
    /// </summary>
    /// <returns>Resolution.</returns>
    /// <param name="e">WAV data.</param>
    private byte ToResolutionType(WaveData e)
    {
        // Both branches require 12800 Hz, so only the bit depth chooses the code.
        int sample = e.SampleRate;
        int sampleMax = 12800;
        if (sample == sampleMax)
        {
            int bit = e.BitPerSample;
            int bit8 = 8;
            if (bit == bit8)
            {
                return 1;
            }
        }

        if (e.SampleRate == sampleMax)
        {
            int bit = e.BitPerSample;
            int bit16 = 16;
            if (bit == bit16)
            {
                return 2;
            }
        }

        // This throw is reached only for data that has not passed ValidateWAVData's sample rate
        // and bit depth checks.
        throw new InvalidOperationException();
    }

    /// <summary>
    /// Validates WAV data.
    /// </summary>
    /// <param name="e">WAV data.</param>
    private void ValidateWAVData(WaveData e)
    {
        // The checks run in order: linear format (code 1 in WaveParser), a sample rate of exactly
        // 12800 Hz, 8 or 16 bits per sample, then a single channel. The first failure throws a
        // FormatException.
        if (e.AudioFormat != AudioFormat.LInear)
        {
            throw new FormatException(ResourceStrings.GetString(29488));
        }

        int sampling = e.SampleRate;
        int samplingMax = 12800; // 12.8kHz
        if (sampling != samplingMax)
        {
            throw new FormatException("Module SM-T300i supports only WAV file saved as 12.8 kHz sampling.");
        }

        int bit = e.BitPerSample;
        int bit8 = 8;
        int bit16 = 16;
        if (bit != bit16 && bit != bit8)
        {
            throw new FormatException("Module SM-T300i supports only WAV file saved as 8 bit or 16 bit.");
        }

        int channel = e.Channel;
        int channelMono = 1;
        if (channel != channelMono)
        {
            throw new FormatException("Module SM-T300i supports only WAV file saved as mono.");
        }
    }
}
