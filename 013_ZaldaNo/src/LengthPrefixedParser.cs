/*
 * Finds a reply frame of four marker bytes and a two-byte length, with the low byte first. Parse
 * records where the payload starts and how long it is but copies nothing. Subclasses such as
 * ExtendedPayloadParser read PayloadOffset and PayloadLength after Success to extract the bytes.
 * Payload starts as an empty array.
 */
using MivaDex.ZaldaNo;

class LengthPrefixedParser : ParserBase, IPeripheralCommandParser
{
    /// <summary>
    /// Four marker bytes plus two length bytes.
    /// </summary>
    protected static readonly int HeaderLength = 6;

    private byte[] _payload;

    private int _payloadOffset;

    private int _payloadLength;

    public LengthPrefixedParser()
    {
        Payload = new byte[0];
    }

    public byte[] Payload
    {
        get
        {
            return _payload;
        }
        protected set
        {
            _payload = value;
        }
    }

    protected int PayloadOffset
    {
        get
        {
            return _payloadOffset;
        }
        set
        {
            _payloadOffset = value;
        }
    }

    protected int PayloadLength
    {
        get
        {
            return _payloadLength;
        }
        set
        {
            _payloadLength = value;
        }
    }

    public virtual ParseResult Parse(byte[] aBuffer, int aSize)
    {
        // The bound keeps j + 5 within aSize. A marker whose declared payload runs past aSize is
        // skipped, and the search goes on at the next position.
        for (int j = 0; j <= aSize - HeaderLength; j++)
        {
            if (aBuffer[j] == ControlByteTable.Value27 &&
                aBuffer[j + 1] == ControlByteTable.Value29 &&
                aBuffer[j + 2] == 0x42 &&
                aBuffer[j + 3] == 0x32)
            {
                // Example: length bytes 0x05, 0x01 give 5 + 1 * 256 = 261.
                int lReceiveLength = (aBuffer[j + 4] & 0xff) + (aBuffer[j + 5] & 0xff) * 256;

                if (j + HeaderLength + lReceiveLength <= aSize)
                {
                    // The offset points just past the header. The first complete frame wins, and
                    // any later frames in the buffer are ignored.
                    PayloadOffset = j + HeaderLength;
                    PayloadLength = lReceiveLength;

                    return ParseResult.Success;
                }
            }
        }

        return ParseResult.Invalid;
    }

    public virtual byte[] SendCommands
    {
        get
        {
            return new byte[] {
                ControlByteTable.Value27,
                ControlByteTable.Value29,
                0x42,
                0x32 };
        }
    }

    public virtual byte[] ReceiveCommands
    {
        get
        {
            return null;
        }
    }
}
