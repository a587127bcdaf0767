namespace MivaDex.StarCommandManager.Command
{
    /// <summary>
    /// Configuration area selector. Factory shares byte 59 with MemorySwitchArea.Factory.
    /// </summary>
    public enum StarConfigurationFormatArea : byte
    {
        // User setting area
        User = 35,
        // Factory setting area
        Factory = 59,
        // Factory setting area default value
        Default = 60
    }
}
