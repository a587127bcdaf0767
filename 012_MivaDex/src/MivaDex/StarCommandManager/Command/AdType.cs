namespace MivaDex.StarCommandManager.Command
{
    /// <summary>
    /// Selects which AD reading the printer reports. Values start at 48, the ASCII digit '0', so
    /// each value is one printable byte in the command.
    /// </summary>
    public enum AdType : byte
    {
        // AD conversion value of VM voltage (power supply voltage)
        VM = 48,
        // AD conversion value of head driver temperature HDTH voltage
        HDTH = 49,
        // Sensor voltage value (SPE side)
        SNSPE = 50,
        // Sensor voltage value (SNE side)
        SNSNE = 51,
        // AD conversion value of head temperature voltage value
        HeadHighTemp = 52,
        // AD conversion value of board temperature voltage value
        BoardHighTemp = 53,
        // Dot missing correction value
        DotMissing = 54,
        // Paper width sensor voltage value
        PaperWidth = 55,
        // Gap (JX type) sensor voltage value
        GapSensorVoltage = 56,
        // Voltage at ambient temperature
        AmbientTemp = 57,
        // Board Temperature Voltage AD Conversion Value 1
        BoardHighTempCalibration1 = 58,
        // Board Temperature Voltage AD Conversion Value 2
        BoardHighTempCalibration2 = 59
    }
}
