/*
 * Builds the setting list for this printer model for Star Line connections only. The constructor
 * stores the connection in the inherited printerConnection field, and
 * AppendSupportedSetting_StarLineMode then adds SettingBaseInfo entries to the inherited
 * supportedSettings collection. None of the entries depend on the interface type, so every Star
 * Line connection gets the same list.
 */
namespace MivaDex.PrinterUtility.PrinterSettingsFn
{

    class Printer_BSC20 : PrinterSupportedSettingInfo
    {

        public Printer_BSC20(PrinterUtilityFn.IPrinterConnection printerConnection)
        {
            this.printerConnection = printerConnection;

            // Any emulation other than StarLine, EscPos included, adds no entries.
            switch (printerConnection.PrinterEmulation)
            {
                case PrinterUtilityFn.PrinterEmulation.StarLine:
                    this.AppendSupportedSetting_StarLineMode();
                    break;
            }

        }

        /// <summary>
        /// Adds 20 entries with the first argument rising and ending at group 21. Group 0 here
        /// lists the SJIS Kanji entry before the Asian character entry, the reverse of the BSC10
        /// and BSC10II. Group 15 adds a USB class entry at 0x0001.
        /// </summary>
        private void AppendSupportedSetting_StarLineMode()
        {
            supportedSettings.Add(new SettingBaseInfo(0, 0x7000, Properties.Resources.Setting0_SpecialRegison_Title));
            supportedSettings.Add(new SettingBaseInfo(0, 0x0700, Properties.Resources.Setting0_MultiByte_Title, 4));
            supportedSettings.Add(new SettingBaseInfo(0, 0x0020, Properties.Resources.Setting0_SJIS_Kanji_Title));
            supportedSettings.Add(new SettingBaseInfo(0, 0x0010, Properties.Resources.Setting0_AsianCharacter_Title));
            supportedSettings.Add(new SettingBaseInfo(1, 0x0010, Properties.Resources.Setting1_Zero_Character_Title));
            supportedSettings.Add(new SettingBaseInfo(1, 0x000F, Properties.Resources.Setting1_International_Chr_Title, 1));
            // Print speed and density pass fourth arguments 4 and 5. None of the other Star Line
            // lists passes a fourth argument for these two titles.
            supportedSettings.Add(new SettingBaseInfo(2, 0x0030, Properties.Resources.Setting2_Print_Speed_Title, 4));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0007, Properties.Resources.Setting2_Print_Density_Title, 5));
            supportedSettings.Add(new SettingBaseInfo(3, 0xFF00, Properties.Resources.Setting3_CodePage_Title, 8));
            supportedSettings.Add(new SettingBaseInfo(3, 0x0020, Properties.Resources.Setting3_Kanji_Character_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(3, 0x0010, Properties.Resources.Setting3_ANK_Character_Size_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(3, 0x0001, Properties.Resources.Setting3_LineFeed_Amount_Title));
            supportedSettings.Add(new SettingBaseInfo(4, 0x007F, Properties.Resources.Setting4_Printable_Area_Title, 10));
            // Automatic status and NSB pass fourth arguments 6 and 2. The BSC10II passes none for
            // its group 7 entries.
            supportedSettings.Add(new SettingBaseInfo(7, 0x1000, Properties.Resources.Setting7_Automatic_Status_Title, 6));
            supportedSettings.Add(new SettingBaseInfo(7, 0x0100, Properties.Resources.Setting7_NSB_Title, 2));
            supportedSettings.Add(new SettingBaseInfo(12, 0x0002, Properties.Resources.SettingC_Usb_SerialNo_Title));
            supportedSettings.Add(new SettingBaseInfo(14, 0x0F00, Properties.Resources.SettingE_IF_SW_Waiting_Time_Title));
            supportedSettings.Add(new SettingBaseInfo(15, 0x0100, Properties.Resources.SettingF_Cutter_Drive_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(15, 0x0001, Properties.Resources.SettingF_USB_Class_Title));
            supportedSettings.Add(new SettingBaseInfo(21, 0x0080, Properties.Resources.SettingL_BuildInBuzzer_Title));
        }
    }
}
