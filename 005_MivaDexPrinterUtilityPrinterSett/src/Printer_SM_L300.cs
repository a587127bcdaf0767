/*
 * Declares the supported settings for another model in the same pattern: the constructor keeps the
 * connection and, only under StarLine emulation, appends SettingBaseInfo entries to the inherited
 * supportedSettings collection. Inside the append method, the interface type decides two optional
 * entries, one for IFBD and one for Ethernet. As long as InterfaceType reports one value per
 * connection, at most one of them is added. The StarLine list has 18 fixed entries, so it ends
 * with 18 or 19.
 */
using MivaDex.PrinterUtility.PrinterSettingsFn.Properties;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    class Printer_SM_L300 : PrinterSupportedSettingInfo
    {
        public Printer_SM_L300(IPrinterConnection printerConnection)
        {
            // Stored first because AppendSupportedSetting_StarLineMode reads
            // this.printerConnection rather than the parameter.
            this.printerConnection = printerConnection;

            if (printerConnection.PrinterEmulation == PrinterEmulation.StarLine)
                this.AppendSupportedSetting_StarLineMode();
        }

        private void AppendSupportedSetting_StarLineMode()
        {
            // Unlike the other models here, group 0 starts with 0x0700, which has bits 8 through
            // 10 set and stays clear of the 0x0010 and 0x0020 values added next.
            this.supportedSettings.Add(new SettingBaseInfo(0, 0x0700, Resources.Setting0_MultiByte_Title, 3));
            this.supportedSettings.Add(new SettingBaseInfo(0, 0x0010, Resources.Setting0_AsianCharacter_Title));
            this.supportedSettings.Add(new SettingBaseInfo(0, 0x0020, Resources.Setting0_SJIS_Kanji_Title, 1));

            this.supportedSettings.Add(new SettingBaseInfo(1, 0x0010, Resources.Setting1_Zero_Character_Title));
            this.supportedSettings.Add(new SettingBaseInfo(1, 0x000F, Resources.Setting1_International_Chr_Title, 1));

            this.supportedSettings.Add(new SettingBaseInfo(2, 0x0007, Resources.Setting2_Print_Density_Title, 3));
            this.supportedSettings.Add(new SettingBaseInfo(3, 0xff00, Resources.Setting3_CodePage_Title, 4));
            this.supportedSettings.Add(new SettingBaseInfo(3, 0x0020, Resources.Setting3_Kanji_Character_Size_Title));
            this.supportedSettings.Add(new SettingBaseInfo(3, 0x0010, Resources.Setting3_ANK_Character_Size_Title, 1));
            this.supportedSettings.Add(new SettingBaseInfo(3, 0x0001, Resources.Setting3_LineFeed_Amount_Title));

            this.supportedSettings.Add(new SettingBaseInfo(4, 0x007f, Resources.Setting4_Printable_Area_Title, 6));

            this.supportedSettings.Add(new SettingBaseInfo(7, 0x1000, Resources.Setting7_Automatic_Status_Title, 3));
            if (this.printerConnection.InterfaceType == InterfaceType.IFBD)
                this.supportedSettings.Add(new SettingBaseInfo(7, 0x0100, Resources.Setting7_NSB_Title, 2));

            if (this.printerConnection.InterfaceType == InterfaceType.Ethernet)
                this.supportedSettings.Add(new SettingBaseInfo(11, 0x8000, Resources.SettingB_DataTimeout_Title));

            this.supportedSettings.Add(new SettingBaseInfo(11, 0x0020, Resources.SettingB_Status_Sending_Condition_Title));

            this.supportedSettings.Add(new SettingBaseInfo(12, 0x0002, Resources.SettingC_Usb_SerialNo_Title));
            this.supportedSettings.Add(new SettingBaseInfo(21, 0x0800, Resources.SettingL_SmartPower_Title));
            
            // Three entries share 27, and 0x0007, 0x0010 and 0x0f00 have no bits in common. The
            // paper-type title used here also differs from the one the L200 list pairs with
            // 0x0003.
            this.supportedSettings.Add(new SettingBaseInfo(27, 0x0007, Resources.SettingR_BMSensor_Title));
            this.supportedSettings.Add(new SettingBaseInfo(27, 0x0010, Resources.SettingR_PaperType_L300_Title));
            this.supportedSettings.Add(new SettingBaseInfo(27, 0x0f00, Resources.SettingR_TopMargin_Title));
        }
    }
}
