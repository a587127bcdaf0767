namespace MivaDex.Helpers.Printing
{
    /// <summary>
    /// Values of the DCB fields that the COM port settings read and write, as the Win32 serial
    /// headers define them.
    /// </summary>
    public static class CommConfig
    {
        public enum BaudRates : uint
        {
            CBR_1200 = 1200,
            CBR_2400 = 2400,
            CBR_4800 = 4800,
            CBR_9600 = 9600,
            CBR_19200 = 19200,
            CBR_38400 = 38400,
            CBR_57600 = 57600,
            CBR_115200 = 115200
        }

        public enum Parity : byte
        {
            NOPARITY = 0,
            ODDPARITY = 1,
            EVENPARITY = 2
        }

        /// <summary>
        /// The DCB code, not the number of bits: 0 is one stop bit, 2 is two.
        /// </summary>
        public enum StopBits : byte
        {
            ONESTOPBIT = 0,
            TWOSTOPBITS = 2
        }

        public enum CharByteSetting : byte
        {
            SevenBit = 7,
            EightBit = 8
        }

        public enum DtrControl : uint
        {
            DTR_CONTROL_HANDSHAKE = 0x02
        }

        public enum RtsControl : uint
        {
            RTS_CONTROL_HANDSHAKE = 0x02
        }
    }

    /// <summary>
    /// Information levels passed to the spooler functions; each names the structure returned.
    /// </summary>
    public enum DriverInfoLevels : uint
    {
        DRIVER_INFO_6W = 6
    }

    public enum PrinterInfoLevels : uint
    {
        PRINTER_INFO_2 = 2
    }

    public enum PortInfoLevels : uint
    {
        PORT_INFO_2 = 2
    }

    public enum FormInfoLevels : uint
    {
        FORM_INFO_1 = 1
    }
}
