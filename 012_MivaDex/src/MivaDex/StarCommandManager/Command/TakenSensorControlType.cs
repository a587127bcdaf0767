namespace MivaDex.StarCommandManager.Command
{
    /// <summary>
    /// 255 means the setting follows the memory switch instead of overriding it. The other
    /// values are bit flags that can be combined: DryContactOpen | BuzzerOn.
    /// </summary>
    [System.Flags]
    public enum TakenSensorControlType : byte
    {
        Disabled = 0,   // Disabled
        Enabled = 1,    // Enabled
        DryContactOpen = 2, // Open the dry contact (drawer kick) while the paper waits to be taken
        BuzzerOn = 4,   // Sound the buzzer while the paper waits to be taken
        FollowMSW = 255   // Follow MSW
    }
}
