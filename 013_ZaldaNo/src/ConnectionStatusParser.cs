using System;
using System.Linq;
using MivaDex.ZaldaNo;

/// <summary>
/// Connection status parser class.
/// </summary>
class ConnectionStatusParser : IPeripheralConnectParser, IPeripheralCommandParser
{
	private static readonly string KCODE_NOT_READY = ResourceStrings.GetString(30244);
	private static readonly string KCODE_READY = ResourceStrings.GetString(30241);

	private bool isConnected;

	/// <summary>
	/// Parses the specified bytes.
	/// </summary>
	/// <returns>The result.</returns>
	/// <param name="bytes">Bytes.</param>
	/// <param name="position">Position.</param>
	public ParseResult Parse(byte[] bytes, int position)
	{
		// The reply header plus two length bytes takes nine bytes, so fewer than ten received
		// bytes cannot hold a reply with any content and is reported as not yet complete.
		const int BUFFER_MAX = 10;
		int length = position;
		if (length < BUFFER_MAX)
		{
			return ParseResult.Invalid;
		}

		// Scans only start positions that leave room for the fixed header and the two length
		// bytes.
		for (int i = 0; i <= position - BUFFER_MAX; i++)
		{
			if (bytes[i] != ControlByteTable.Value27)
			{
				continue;
			}

			if (bytes[i + 1] == ControlByteTable.Value29 &&
				bytes[i + 2] == 0x29 &&
				bytes[i + 3] == 0x49 &&
				bytes[i + 4] == 0x03 &&
				bytes[i + 5] == 0x00 &&
				bytes[i + 6] == 0x34)
			{
				// Reply length is little-endian, low byte first: bytes 0x05 and 0x01 give 5 + 1 *
				// 256 = 261.
				int replyLength = bytes[i + 7] + bytes[i + 8] * 0x100;
				// A header found before the whole payload has arrived reports Invalid, so the
				// caller can read more and parse again.
				if (position < i + 9 + replyLength)
				{
					return ParseResult.Invalid;
				}

				string replyValue = System.Text.Encoding.ASCII.GetString(
					bytes.Skip(i + 9).Take(replyLength).ToArray()
				);
				// Connected only when the payload contains the two resource strings joined in this
				// order.
				this.IsConnected = replyValue.Contains(KCODE_READY + KCODE_NOT_READY);
				return ParseResult.Success;
			}
		}

		return ParseResult.Invalid;
	}

	/// <summary>
	/// Gets a value indicating whether this instance is connected.
	/// </summary>
	/// <value><c>true</c> if this instance is connected; otherwise, <c>false</c>.</value>
	public bool IsConnected
	{
		get { return this.isConnected; }
		internal set { this.isConnected = value; }
	}

	/// <summary>
	/// Gets the send commands.
	/// </summary>
	/// <value>The send commands.</value>
	public byte[] SendCommands
	{
		get
		{
			// Request with a zero length field, matching the header that Parse looks for in the
			// reply.
			return new byte[] { ControlByteTable.Value27, ControlByteTable.Value29, 0x29, 0x49, 0x03, 0x00, 0x34, 0x00, 0x00 };
		}
	}

	/// <summary>
	/// Gets the receive commands.
	/// </summary>
	/// <value>The receive commands.</value>
	public byte[] ReceiveCommands
	{
		get
		{
			return null;
		}
	}
}
