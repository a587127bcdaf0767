/*
 * Builds the sound command for a module that plays stored sounds only. AppendSound validates up to
 * five SoundSetting keys and their numeric ranges, then emits one fixed-length command with
 * storage area, sound number, repeat count, delay and interval. AppendSoundData always throws
 * InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using MivaDex.ZaldaNo;

/// <summary>
/// Legacy sound commands class.
/// </summary>
class LegacySoundCommands : MelodySpeakerCommandBuilderBase
{
    #region Properties

    /// <summary>
    /// Gets the off volume code.
    /// </summary>
    protected override int OffVolumeCode
    {
        // All three volume codes are -1, and AppendSound here never uses the volume.
        get { return -1; }
    }

    /// <summary>
    /// Gets the minimum volume code.
    /// </summary>
    protected override int MinVolumeCode
    {
        get { return -1; }
    }

    /// <summary>
    /// Gets the maximum volume code.
    /// </summary>
    protected override int MaxVolumeCode
    {
        get { return -1; }
    }

    #endregion

    /// <summary>
    /// Appends the sound settings.
    /// </summary>
    /// <param name="soundSetting">Sound setting.</param>
    public override void AppendSound(SoundSetting soundSetting)
    {
        if (soundSetting == null)
        {
            soundSetting = new SoundSetting();
        }

        string[] identifiers = soundSetting.ExcludeKeys(new string[]
        {
            ResourceStrings.GetString(30518),
            ResourceStrings.GetString(30501),
            ResourceStrings.GetString(30481),
            ResourceStrings.GetString(30491),
            ResourceStrings.GetString(30493)
        });

        if (identifiers.Length != 0)
        {
            throw new ArgumentException(this.JoinStrings(identifiers), "soundSetting");
        }

        // The keys from resources 30518 and 30501 must be set together. Each of the two checks
        // names a different parameter in its exception.
        if (soundSetting.IsChanged(ResourceStrings.GetString(30518)) && !soundSetting.IsChanged(ResourceStrings.GetString(30501)))
        {
            throw new ArgumentException(ResourceStrings.GetString(30476), ResourceStrings.GetString(29872));
        }

        if (!soundSetting.IsChanged(ResourceStrings.GetString(30518)) && soundSetting.IsChanged(ResourceStrings.GetString(30501)))
        {
            throw new ArgumentException(ResourceStrings.GetString(30476), ResourceStrings.GetString(29871));
        }

        // With the pair unset, the sound number defaults to 1, the lowest accepted value. A set
        // value must lie between 1 and 255 so that it fits in one byte.
        int soundNumber = soundSetting.SoundNumber;
        if (!soundSetting.IsChanged(ResourceStrings.GetString(30501)))
        {
            soundNumber = 1;
        }

        if (soundNumber < 1 || 255 < soundNumber)
        {
            throw new ArgumentOutOfRangeException(
                "SoundNumber",
                "SoundNumber must be setted from 1 to 255. [" + soundNumber + "]"
            );
        }

        // Count, Delay and Interval each go out as two bytes, so each is capped at 65535. Count
        // must also be at least 1, which the SoundSetting default of 1 satisfies.
        if (soundSetting.Count < 1 || 65535 < soundSetting.Count)
        {
            throw new ArgumentOutOfRangeException(
                "Count",
                "Count must be setted from 1 to 65535. [" + soundSetting.Count + "]"
            );
        }

        if (soundSetting.Delay < 0 || 65535 < soundSetting.Delay)
        {
            throw new ArgumentOutOfRangeException(
                "Delay",
                "Delay must be setted from 0 to 65535. [" + soundSetting.Delay + "]"
            );
        }

        if (soundSetting.Interval < 0 || 65535 < soundSetting.Interval)
        {
            throw new ArgumentOutOfRangeException(
                "Interval",
                "Interval must be setted from 0 to 65535. [" + soundSetting.Interval + "]"
            );
        }

        // Area1 maps to 0x00 and Area2 to 0x01. Any other enum value has no entry, and the lookup
        // throws KeyNotFoundException.
        byte soundStorageAreaValue = (byte)new Dictionary<MelodySpeakerSoundStorageArea, byte>()
        {
            { MelodySpeakerSoundStorageArea.Area1, 0x00 },
            { MelodySpeakerSoundStorageArea.Area2, 0x01 }
        }[soundSetting.SoundStorageArea];

        // Multi-byte fields are written low byte first. A Count of 300 yields 0x2c then 0x01,
        // since 300 % 256 = 44 and 300 / 256 = 1.
        this.AddCommandBytes(new byte[]
        {
            ControlByteTable.Value27, ControlByteTable.Value29, 0x73, 0x4f,0x00, soundStorageAreaValue, 
            (byte)soundNumber,
            (byte)(soundSetting.Count % 256), (byte)(soundSetting.Count / 256),
            (byte)(soundSetting.Delay % 256), (byte)(soundSetting.Delay / 256),
            (byte)(soundSetting.Interval % 256), (byte)(soundSetting.Interval / 256)
        });
    }

    /// <summary>
    /// Appends the sound data.
    /// </summary>
    /// <param name="soundData">Sound data byte array.</param>
    /// <param name="soundSetting">Sound setting.</param>
    public override void AppendSoundData(byte[] soundData, SoundSetting soundSetting)
    {
        // This module has no storage area for uploaded sound data, so this override rejects every
        // call.
        throw new InvalidOperationException("Module SM-S220i does not have storage area.");
    }
}
