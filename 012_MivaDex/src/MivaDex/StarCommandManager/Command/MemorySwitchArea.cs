namespace MivaDex.StarCommandManager.Command
{
    /// <summary>
    /// Memory switch area selector. User is ASCII '?' and Factory is ASCII ';'.
    /// </summary>
    public enum MemorySwitchArea : byte
    {
        // User setting area
        User = 63,
        // Factory setting area
        Factory = 59
    }
}
