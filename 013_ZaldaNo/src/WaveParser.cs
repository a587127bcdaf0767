/*
 * Extracts format fields and sample bytes from a WAV byte array. Parse decodes the whole array as
 * ASCII so that chunk IDs can be found by string search, with each character index serving as the
 * byte offset. It then reads the fmt fields in order with BitConverter and copies the data chunk's
 * samples into Parsed.
 */
using System;
using System.IO;
using System.Linq;

/// <summary>
/// WAV parser.
/// </summary>
class WaveParser
{
	private readonly static string CHUNK_ID_RIFF;
	private readonly static string CHUNK_ID_fmt;
	private readonly static string FORMAT_CHUNK_ID;
	private readonly static string SUBCHUNK2_ID;

	private WaveData parsedData;

	/// <summary>
	/// Gets or sets the parsed data.
	/// </summary>
	/// <value>The parsed data.</value>
	public WaveData Parsed
	{
		get { return this.parsedData; }
		set { this.parsedData = value; }
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="WaveParser"/> class.
	/// </summary>
	public WaveParser()
	{
		this.Parsed = default(WaveData);
	}

	/// <summary>
	/// Parses the WAV byte array.
	/// </summary>
	/// <param name="e">WAV byte array.</param>
	public void Parse(byte[] e)
	{
		// Parsed is cleared first, so a failed parse leaves the default value rather than data
		// from an earlier call.
		this.Parsed = default(WaveData);
		WaveData data = default(WaveData);

		string ascii = System.Text.Encoding.ASCII.GetString(e);
		if (!ascii.Contains(CHUNK_ID_RIFF))
		{
			throw new InvalidDataException("This is not WAVE format.");
		}
		if (!ascii.Contains(CHUNK_ID_fmt))
		{
			throw new InvalidDataException("This is not fmt format.");
		}

		int findAddress = ascii.ToUpper().IndexOf(FORMAT_CHUNK_ID);
		if (findAddress < 0)
		{
			throw new InvalidDataException("chunk ID fmt could not be found.");
		}

		// The fmt fields follow the ID in a fixed order: a 4-byte chunk size, then format,
		// channels, sample rate, byte rate, block alignment and bits per sample. BitConverter
		// reads them in the machine's byte order.
		int i = findAddress + FORMAT_CHUNK_ID.Length;
		data.ChunkSize = BitConverter.ToInt32(e.Skip(i).Take(4).ToArray(), 0);
		i = i + 4;
		int audioFormat = BitConverter.ToInt16(e.Skip(i).Take(2).ToArray(), 0);
		data.AudioFormat = this.ToAudioFormat(audioFormat);
		i = i + 2;
		data.Channel = BitConverter.ToInt16(e.Skip(i).Take(2).ToArray(), 0);
		i = i + 2;
		data.SampleRate = BitConverter.ToInt32(e.Skip(i).Take(4).ToArray(), 0);
		i = i + 4;
		data.ByteRate = BitConverter.ToInt32(e.Skip(i).Take(4).ToArray(), 0);
		i = i + 4;
		data.BlockAlignment = BitConverter.ToInt16(e.Skip(i).Take(2).ToArray(), 0);
		i = i + 2;
		data.BitPerSample = BitConverter.ToInt16(e.Skip(i).Take(2).ToArray(), 0);

		// The data ID is matched in upper case against the upper-cased text. The four bytes after
		// it give the sample byte count, and Take stops at the end of the array if fewer bytes
		// remain.
		int findAddress2 = ascii.ToUpper().IndexOf(SUBCHUNK2_ID.ToUpper());
		if (findAddress2 < 0)
		{
			throw new InvalidDataException("Subchunk ID could not be found.");
		}

		i = findAddress2 + SUBCHUNK2_ID.Length;
		int nextSubchunk = BitConverter.ToInt32(e.Skip(i).Take(4).ToArray(), 0);
		data.Subchunk2Size = nextSubchunk;
		i = i + 4;

		data.SoundData = e.Skip(i).Take(nextSubchunk).ToArray();

		// Play time in milliseconds is the data size divided by the byte rate, times 1000. For
		// example, 25600 bytes at 25600 bytes per second gives 1000.
		data.PlayTime = (int)((double)data.Subchunk2Size / (double)data.ByteRate * 1000.0d);
		this.Parsed = data;
	}

	private AudioFormat ToAudioFormat(int value)
	{
		switch (value)
		{
			case 1:
				return AudioFormat.LInear;
			case 2:
				return AudioFormat.MicrosoftADPCM;
			case 5:
				return AudioFormat.IMAADPCM;
			case 6:
				return AudioFormat.ITUG711a;
			case 7:
				return AudioFormat.ITUG711Mulaw;
		}

		// Format codes other than 1, 2, 5, 6 and 7 map to Invalid rather than throwing.
		return AudioFormat.Invalid;
	}

	static WaveParser()
	{
		CHUNK_ID_RIFF = "RIFF";
		CHUNK_ID_fmt = "fmt";
		FORMAT_CHUNK_ID = ResourceStrings.GetString(30664);
		SUBCHUNK2_ID = "data";
	}
}
