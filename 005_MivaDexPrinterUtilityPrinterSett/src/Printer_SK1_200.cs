/*
 * Builds the SK1_200 model's list of memory-switch settings for a StarLine-emulation connection.
 * The constructor stores the connection in the inherited field and, only for StarLine, runs the
 * private append method, which adds SettingBaseInfo entries to the inherited supportedSettings
 * list from switch 1 upward. Unlike the MCP31 and POP10 lists, this one has no
 * Common.MemorySwitchNo entries, and switch 24 holds a bezel group. An RS232C connection adds
 * serial-line entries at switch 31.
 */
using System;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal class Printer_SK1_200 : PrinterSupportedSettingInfo

    {
        public Printer_SK1_200(IPrinterConnection printerConnection)
        {
            // Must come before the append call, which reads InterfaceType from this field.
            this.printerConnection = printerConnection;

            if (printerConnection.PrinterEmulation == PrinterEmulationType.StarLine)
            {
                AppendSupportedSetting_StarLineMode();
            }
        }

        /// <summary>
        /// Extra values here are more often plain literals than enum members: 7 for the top-margin
        /// adjustment and for the code page, 5 for print speed and 4 for density.
        /// </summary>
        private void AppendSupportedSetting_StarLineMode()
        {
            supportedSettings.Add(new SettingBaseInfo(1, SettingValue.AdjustTopMargin, Properties.Resources.Setting1_Adjust_TopMargin_Title, 7));
            supportedSettings.Add(new SettingBaseInfo(1, SettingValue.BlackMarkSK1, Properties.Resources.Setting1_BlackMarkSK1_Title));
            supportedSettings.Add(new SettingBaseInfo(1, SettingValue.ZeroChr, Properties.Resources.Setting1_Zero_Character_Title));
            supportedSettings.Add(new SettingBaseInfo(1, SettingValue.InternationalChrPage, Properties.Resources.Setting1_International_Chr_Title, Convert.ToUInt16(InternationalChr_Page.Japanese)));
            // Print speed is registered under the literal 112, not the 48 used by the MCP31 and
            // POP10 classes, and it carries the literal 5.
            supportedSettings.Add(new SettingBaseInfo(2, 112, Properties.Resources.Setting2_Print_Speed_Title, 5));
            supportedSettings.Add(new SettingBaseInfo(2, SettingValue.PrintDensity, Properties.Resources.Setting2_Print_Density_Title, 4));
            supportedSettings.Add(new SettingBaseInfo(3, SettingValue.CharacterCodepage, Properties.Resources.Setting3_CodePage_Title, 7));
            supportedSettings.Add(new SettingBaseInfo(3, SettingValue.AnkSize, Properties.Resources.Setting3_ANK_Character_Size_Title, Convert.ToUInt16(InitSetting_ANK_Character_Size.font_BC)));
            supportedSettings.Add(new SettingBaseInfo(3, SettingValue.LinefeedAmount, Properties.Resources.Setting3_LineFeed_Amount_Title));
            supportedSettings.Add(new SettingBaseInfo(4, SettingValue.PrintableArea, Properties.Resources.Setting4_Printable_Area_Title, Convert.ToUInt16(PrintableArea_SK1_200.P66_5mm)));
            supportedSettings.Add(new SettingBaseInfo(5, SettingValue.LedSk1Off, Properties.Resources.Setting5_LED_SK1_Title));
            // Both status entries use SK1_200-specific members, from InitSetting_AutomaticStatus
            // and from InitSetting_NormallyStatusBack_SK1_200.
            supportedSettings.Add(new SettingBaseInfo(7, SettingValue.AutomaticStatus, Properties.Resources.Setting7_Automatic_Status_Title, Convert.ToUInt16(InitSetting_AutomaticStatus.OffSK1_200)));
            supportedSettings.Add(new SettingBaseInfo(7, SettingValue.NsbSk1, Properties.Resources.Setting7_NSB_Title, Convert.ToUInt16(InitSetting_NormallyStatusBack_SK1_200.Off)));
            supportedSettings.Add(new SettingBaseInfo(10, SettingValue.NearendSensor, Properties.Resources.SettingA_NearEnd_Sensor_Title));
            // Switch 11 starts with the printer-reset-on-error-recovery entry, which carries
            // InitSetting_PrinterReset.not_printerRESET; this list has no ErrorRecovery entry like
            // the MCP31 and POP10 lists.
            supportedSettings.Add(new SettingBaseInfo(11, SettingValue.PricterResetOnErrorRecovery, Properties.Resources.SettingB_PrinterResetInErrorRecovery_Title, Convert.ToUInt16(InitSetting_PrinterReset.not_printerRESET)));
            supportedSettings.Add(new SettingBaseInfo(11, SettingValue.StatusSendingCondition, Properties.Resources.SettingB_Status_Sending_Condition_Title));
            supportedSettings.Add(new SettingBaseInfo(11, SettingValue.SerialErrorHandling, Properties.Resources.SettingB_Serial_Error_Handling_Title));
            supportedSettings.Add(new SettingBaseInfo(12, SettingValue.UsbSerialNumber, Properties.Resources.SettingC_Usb_SerialNo_Title));
            // The six bezel and sensor entries share switch 24 and are added for every interface
            // type.
            supportedSettings.Add(new SettingBaseInfo(24, SettingValue.BezelGuide, Properties.Resources.SettingO_BezelGuide_Title));
            supportedSettings.Add(new SettingBaseInfo(24, SettingValue.BezelHoldPrint, Properties.Resources.SettingO_BezelHoldPrint_Title));
            supportedSettings.Add(new SettingBaseInfo(24, SettingValue.BezelPaperStatus, Properties.Resources.SettingO_BezelPaperStatus_Title));
            supportedSettings.Add(new SettingBaseInfo(24, SettingValue.BezelUsage, Properties.Resources.SettingO_Bezel_Title));
            supportedSettings.Add(new SettingBaseInfo(24, SettingValue.BezelJamSensor, Properties.Resources.SettingO_BezelJamSensor_Title));
            supportedSettings.Add(new SettingBaseInfo(24, SettingValue.OptionalSensorType, Properties.Resources.SettingO_SensorType_Title));

            // Only RS232C connections get the five switch 31 serial entries, and of these only the
            // baud-rate entry carries a value, Setting_SerialBaudRate.b_9600. Example: a USB
            // connection ends the list at the sensor-type entry with 24 entries in all, while an
            // RS232C connection gets 29.
            if (printerConnection.InterfaceType == InterfaceType.RS232C)
            {
                supportedSettings.Add(new SettingBaseInfo(31, SettingValue.StopBit, Properties.Resources.SettingV_StopBit_Title));
                supportedSettings.Add(new SettingBaseInfo(31, SettingValue.ParityCheck, Properties.Resources.SettingV_ParityCheck_Title));
                supportedSettings.Add(new SettingBaseInfo(31, SettingValue.DataLength, Properties.Resources.SettingV_DataLength_Title));
                supportedSettings.Add(new SettingBaseInfo(31, SettingValue.BaudRate, Properties.Resources.SettingV_BaudRate_Title, Convert.ToUInt16(Setting_SerialBaudRate.b_9600)));
                supportedSettings.Add(new SettingBaseInfo(31, SettingValue.BusyControl, Properties.Resources.SettingV_BusyControl_Title));
            }
        }
    }
}
