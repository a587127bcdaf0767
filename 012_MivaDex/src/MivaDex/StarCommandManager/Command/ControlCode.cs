namespace MivaDex.StarCommandManager.Command
{
    /// <summary>
    /// ASCII control bytes 0 to 31, used to frame commands and replies. Each value must equal its
    /// ASCII code point.
    /// </summary>
    public enum ControlCode : byte
    {
        Nul = 0, // Null
        Soh = 1, // Start of heading (SOH)
        Stx = 2, // Start of text (STX)
        Etx = 3, // End of text (ETX)
        Eot = 4, // End of transmission (EOT)
        Enq = 5, // Enquiry (ENQ)
        Ack = 6, // Acknowledge (ACK)
        Bel = 7, // Bell (BEL)
        BS = 8, // Back space (BS)
        HT = 9, // Horizontal Tab (HT)
        LF = 10, // Line Feed (LF)
        VT = 11, // Vertical Tab (VT)
        FF = 12, // Form Feed (FF)
        CR = 13, // Carriage Return (CR)
        SO = 14, // Shift Out (SO)
        SI = 15, // Shift In (SI)
        Dle = 16, // Data link escape (DLE)
        DC1 = 17, // Device control 1 (XON)
        // Device Control 2
        DC2 = 18,
        // Device Control 3 (XOFF)
        DC3 = 19,
        // Device control 4
        DC4 = 20,
        // Negative acknowledge (NAK)
        Nak = 21,
        // Synchronous idle (SYN)
        Syn = 22,
        // End of transmission block (ETB)
        Etb = 23,
        // Cancel (CAN)
        Can = 24,
        // End of medium (EM)
        EM = 25,
        // Substitute - SUB
        Sub = 26,
        // Escape (ESC)
        Esc = 27,
        // File Separator (FS)
        FS = 28,
        // Information Separator Three (GS)
        GS = 29,
        // Record separator (RS)
        RS = 30,
        // Unit separator (US)
        US = 31
    }
}
