namespace MivaDex.StarCommandManager.Command
{
    /// <summary>
    /// Taken sensor control command, framed like the other ESC GS ) commands: function 'T', two
    /// parameter bytes, selector 0x30 and then the control flags as a raw byte. The tree holds no
    /// bytes for this command; the function letter and the selector are this build's choice.
    /// </summary>
    public static class TakenSensorCommand
    {
        public static byte[] CreateControl(TakenSensorControlType type)
        {
            return new byte[] { 0x1b, 0x1d, 0x29, 0x54, 0x02, 0x00, 0x30, (byte)type };
        }
    }
}
