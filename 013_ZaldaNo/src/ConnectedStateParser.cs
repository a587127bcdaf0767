/*
 * Reads a connection status reply whose fourth marker byte is 0x31. Parse finds the marker that
 * SendCommands also returns, reads the next byte as a status, and stores bit 0x02 of it in
 * IsConnected. IsConnected starts false and is written only on Success, so it keeps its last value
 * when Parse returns Invalid.
 */
using MivaDex.ZaldaNo;

class ConnectedStateParser : IPeripheralConnectParser, IPeripheralCommandParser
{
    private bool _isConnected;

    public ConnectedStateParser()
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
        // The limit aSize - 5 keeps j + 4, the status byte, within aSize. A buffer shorter than
        // five bytes makes no comparisons and returns Invalid.
        for (int i = 0; i <= aSize - 5; i++)
        {
            for (int j = i; j <= aSize - 5; j++)
            {
                if (aBuffer[j] == ControlByteTable.Value27 &&
                    aBuffer[j + 1] == ControlByteTable.Value30 &&
                    aBuffer[j + 2] == 0x42 &&
                    aBuffer[j + 3] == 0x31)
                {
                    byte lStatus = aBuffer[j + 4];

                    // Example: a status of 0x02 or 0x06 gives true, and 0x04 gives false, because
                    // the mask tests bit 0x02 only.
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
                0x31 };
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
