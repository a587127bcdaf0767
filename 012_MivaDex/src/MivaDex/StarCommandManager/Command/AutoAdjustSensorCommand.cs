namespace MivaDex.StarCommandManager.Command
{
    /// <summary>
    /// Automatic sensor adjustment, framed like the other ESC GS ) M commands: two parameter
    /// bytes, function 0x33, then the sensor as its AutoAjustSensorType ('0' paper end or black
    /// mark sensor, '2' gap sensor). The printer feeds the paper until the sensor finds the mark
    /// or gap, staying offline meanwhile. The tree holds no bytes for this command; the function
    /// byte 0x33 (after '0' maintenance LED, '1' and '2' media init state) is this build's choice.
    /// </summary>
    public static class AutoAdjustSensorCommand
    {
        public static byte[] CreateAutoAdjustSensorCommand(AutoAjustSensorType type)
        {
            return new byte[] { 0x1b, 0x1d, 0x29, 0x4d, 0x02, 0x00, 0x33, (byte)type };
        }
    }
}
