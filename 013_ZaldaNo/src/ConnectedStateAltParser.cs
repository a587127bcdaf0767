/*
 * Reads a connection status reply. Parse looks for the same four-byte marker that SendCommands
 * returns, takes the byte right after it as a status, and sets IsConnected from bit 0x02.
 * IsConnected starts false and changes only when Parse finds a marker, so a failed parse keeps the
 * previous value. ReceiveCommands returns null.
 */
using MivaDex.ZaldaNo;

class ConnectedStateAltParser : IPeripheralConnectParser, IPeripheralCommandParser
{
    private bool _isConnected;

    public ConnectedStateAltParser()
    {
        IsConnected = false;
    }

    public bool IsConnected
    {
        get
        {
            return _isConnected;
        }

        private set
        {
            _isConnected = value;
        }
    }

    public ParseResult Parse(byte[] aBuffer, int aSize)
    {
        // Both bounds stop at aSize - 5, so the marker and status byte (j to j + 4) stay inside
        // aSize. With fewer than five bytes no index is read and Invalid is returned.
        for (int i = 0; i <= aSize - 5; i++)
        {
            for (int j = i; j <= aSize - 5; j++)
            {
                if (aBuffer[j] == ControlByteTable.Value27 &&
                    aBuffer[j + 1] == ControlByteTable.Value30 &&
                    aBuffer[j + 2] == 0x42 &&
                    aBuffer[j + 3] == 0x41)
                {
                    byte lStatus = aBuffer[j + 4];

                    // Only bit 0x02 counts: status 0x03 sets IsConnected true, and 0x01 or 0x00
                    // sets it false.
                    IsConnected = ((lStatus & 0x02) == 0x02);

                    return ParseResult.Success;
                }
            }
        }

        return ParseResult.Invalid;
    }

    public byte[] SendCommands
    {
        get
        {
            return new byte[] {
                ControlByteTable.Value27,
                ControlByteTable.Value30,
                0x42,
                0x41 };
        }
    }

    public byte[] ReceiveCommands
    {
        get
        {
            return null;
        }
    }
}
