namespace MivaDex.StarCommandManager.Command
{
    /// <summary>
    /// Sensor picked for auto adjustment. The values are ASCII '0' and '2'; 49 is not defined.
    /// </summary>
    public enum AutoAjustSensorType : byte
    {
        PaperEndOrBlackMark = 48, // Paper end sensor or black mark sensor
        Gap = 50                                  // Gap sensor (JX type)
    }
}
