namespace MivaDex.StarCommandManager.Command
{
    /// <summary>
    /// Counter index, 0 to 2. It is sent as a raw byte value, not as an ASCII digit.
    /// </summary>
    public enum MaintenanceCounter : byte
    {
        // Print head
        PrintHead = 0,
        // LF motor
        LFMotor = 1,
        // Cutter
        Cutter = 2
    }
}
