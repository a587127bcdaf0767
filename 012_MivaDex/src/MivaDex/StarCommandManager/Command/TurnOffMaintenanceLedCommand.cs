namespace MivaDex.StarCommandManager.Command
{
    /// <summary>
    /// Maintenance LED command, framed like the other ESC GS ) commands: function 'M', two
    /// parameter bytes, selector 0x30 and then the type as a raw byte (0 or 1, not an ASCII digit,
    /// as for MaintenanceCounter). The tree holds no bytes for this command; the function letter
    /// and the selector are this build's choice.
    /// </summary>
    public static class TurnOffMaintenanceLedCommand
    {
        public static byte[] CreateRequestTurnOffMaintenanceLedCommand(TurnOffMaintenanceLedType type)
        {
            return new byte[] { 0x1b, 0x1d, 0x29, 0x4d, 0x02, 0x00, 0x30, (byte)type };
        }
    }
}
