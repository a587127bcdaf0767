namespace MivaDex.StarCommandManager.Command
{
    /// <summary>
    /// 255 means the setting follows the memory switch instead of overriding it.
    /// </summary>
    public enum TakenSensorControlType : byte
    {
        Disabled = 0,   // Disabled
        Enabled = 1,    // Enabled
        FollowMSW = 255   // Follow MSW
    }
}
