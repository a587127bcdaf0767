/*
 * Builds the list of memory-switch settings that the MCP31 model offers, for a connection whose
 * emulation is StarLine. The constructor keeps the connection in the inherited printerConnection
 * field and then, only for StarLine, calls the private append method, which pushes SettingBaseInfo
 * entries onto the inherited supportedSettings list. Each entry pairs a switch number with a
 * SettingValue, a resource title and, for some entries, an extra ushort value. For any other
 * emulation this class adds nothing, and one entry depends on the connection's interface type.
 */
using System;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal class Printer_MCP31 : PrinterSupportedSettingInfo

    {
        public Printer_MCP31(IPrinterConnection printerConnection)
        {
            // The field must be assigned first because the append method reads InterfaceType
            // through this field rather than through the constructor parameter, so calling it
            // earlier would read whatever the field held before.
            this.printerConnection = printerConnection;

            // Only StarLine emulation gets entries from this class; any other value leaves
            // supportedSettings as the base class set it.
            if (printerConnection.PrinterEmulation == PrinterEmulationType.StarLine)
            {
                AppendSupportedSetting_StarLineMode();
            }
        }

        /// <summary>
        /// Appends entries grouped by switch number in ascending order: the Common.MemorySwitchNo
        /// group first, then switches 1 to 4, 7, 8, 10, 11, 12, 14, 15 and 27. Entries with a
        /// fourth argument pass either a plain literal or an enum member through Convert.ToUInt16,
        /// which throws OverflowException if the enum's value falls outside 0 to 65535.
        /// </summary>
        private void AppendSupportedSetting_StarLineMode()
        {
            supportedSettings.Add(new SettingBaseInfo(Common.MemorySwitchNo, SettingValue.SpecialRegisonChr, Properties.Resources.Setting0_SpecialRegison_Title));
            // For this model the multi-byte entry carries MultiByte.SJIS, while the POP10 class
            // puts MultiByte.KS in the same slot.
            supportedSettings.Add(new SettingBaseInfo(Common.MemorySwitchNo, SettingValue.MultiByte, Properties.Resources.Setting0_MultiByte_Title, Convert.ToUInt16(MultiByte.SJIS)));
            supportedSettings.Add(new SettingBaseInfo(Common.MemorySwitchNo, SettingValue.AsianCharacter, Properties.Resources.Setting0_AsianCharacter_Title));
            supportedSettings.Add(new SettingBaseInfo(Common.MemorySwitchNo, SettingValue.SJISKanji, Properties.Resources.Setting0_SJIS_Kanji_Title));
            supportedSettings.Add(new SettingBaseInfo(1, SettingValue.FontTypeLinemode, Properties.Resources.Setting1_Font_Type_LineMode_Title));
            supportedSettings.Add(new SettingBaseInfo(1, SettingValue.ZeroChr, Properties.Resources.Setting1_Zero_Character_Title));
            supportedSettings.Add(new SettingBaseInfo(1, SettingValue.InternationalChrPage, Properties.Resources.Setting1_International_Chr_Title, Convert.ToUInt16(ASB_SymbolSet.MCP31_Default)));
            supportedSettings.Add(new SettingBaseInfo(2, SettingValue.UpsideDown, Properties.Resources.Setting2_Upside_Down_Title, Convert.ToUInt16(Start_UpsideDown.OFF)));
            supportedSettings.Add(new SettingBaseInfo(2, SettingValue.PrintStartTiming, Properties.Resources.Setting2_Print_Start_Timing_Title, Convert.ToUInt16(InitSetting_PrintStartTiming.SoftwarePrintInstruction)));
            // Print speed is registered under the literal 48 rather than a SettingValue member and
            // carries no extra value, while the density entry after it carries the literal 6.
            supportedSettings.Add(new SettingBaseInfo(2, 48, Properties.Resources.Setting2_Print_Speed_Title));
            supportedSettings.Add(new SettingBaseInfo(2, SettingValue.PrintDensity, Properties.Resources.Setting2_Print_Density_Title, 6));
            supportedSettings.Add(new SettingBaseInfo(3, SettingValue.CharacterCodepage, Properties.Resources.Setting3_CodePage_Title, Convert.ToUInt16(InternationalChr_Page.English)));
            supportedSettings.Add(new SettingBaseInfo(3, SettingValue.KanjiSize, Properties.Resources.Setting3_Kanji_Character_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(3, SettingValue.AnkSize, Properties.Resources.Setting3_ANK_Character_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(3, SettingValue.LinefeedAmount, Properties.Resources.Setting3_LineFeed_Amount_Title));
            supportedSettings.Add(new SettingBaseInfo(4, SettingValue.PrintableArea, Properties.Resources.Setting4_Printable_Area_Title, Convert.ToUInt16(PrintableArea_MCP31.P76_0mm)));
            // Switch 7 holds separate automatic-status and NSB entries per link (LAN, BT, USB port
            // A and B) plus the error-sound entry, and all of them are added whatever the
            // connection's interface type.
            supportedSettings.Add(new SettingBaseInfo(7, SettingValue.AutomaticStatusBackLAN, Properties.Resources.Setting7_Automatic_Status_Title_LAN));
            supportedSettings.Add(new SettingBaseInfo(7, SettingValue.NormallyStatusBackLAN, Properties.Resources.Setting7_NSB_Title_LAN));
            supportedSettings.Add(new SettingBaseInfo(7, SettingValue.AutomaticStatusBackBT, Properties.Resources.Setting7_Automatic_Status_Title_BT));
            supportedSettings.Add(new SettingBaseInfo(7, SettingValue.AutomaticStatusBackUsbPortA, Properties.Resources.Setting7_Automatic_Status_Title_USB_A));
            supportedSettings.Add(new SettingBaseInfo(7, SettingValue.AutomaticStatusBackUsbPortB, Properties.Resources.Setting7_Automatic_Status_Title_USB_B));
            supportedSettings.Add(new SettingBaseInfo(7, SettingValue.NormallyStatusBackUsbPortB, Properties.Resources.Setting7_NSB_Title_USB_B));
            supportedSettings.Add(new SettingBaseInfo(7, SettingValue.ErrorSoundMCS, Properties.Resources.Setting7_Error_Sound_Title_MCS, Convert.ToUInt16(InitSetting_ErrorSoundMCS.CoverOpenAndNoPaper)));
            supportedSettings.Add(new SettingBaseInfo(8, SettingValue.ReducedSizePrintingLandscape, Properties.Resources.Setting8_ReducedSize_Printing_Landscape_Title, Convert.ToUInt16(SettingReducedSizePrintingLandscape_MCP31.scala100de100)));
            supportedSettings.Add(new SettingBaseInfo(8, SettingValue.BarcodeComplessMcp, Properties.Resources.Setting8_BarcodeCompless_Title));
            supportedSettings.Add(new SettingBaseInfo(8, SettingValue.VerticalLengthReduction, Properties.Resources.Setting8_Vertical_Length_Reduction_Title));
            supportedSettings.Add(new SettingBaseInfo(8, SettingValue.FontWidthReduction, Properties.Resources.Setting8_Font_Width_Reduction_Title));
            supportedSettings.Add(new SettingBaseInfo(10, SettingValue.NearendSensor, Properties.Resources.SettingA_NearEnd_Sensor_Title));

            // The iButton data-timeout entry is the only conditional one here, and it sits between
            // the switch 10 entry and the other switch 11 entries, so the list keeps its ascending
            // switch order with or without it. Example: a non-iButton connection gets two switch
            // 11 entries, ErrorRecovery and StatusSendingCondition; an iButton connection gets
            // three, with the timeout first.
            if (printerConnection.InterfaceType == InterfaceType.Ibutton)
            {
                supportedSettings.Add(new SettingBaseInfo(11, SettingValue.DataTimeoutDsIButton, Properties.Resources.SettingB_DataTimeoutHW_Title2));
            }

            supportedSettings.Add(new SettingBaseInfo(11, SettingValue.ErrorRecovery, Properties.Resources.SettingB_Error_Recovery_Title, Convert.ToUInt16(ErrorRecovery.USC_Cancel)));
            supportedSettings.Add(new SettingBaseInfo(11, SettingValue.StatusSendingCondition, Properties.Resources.SettingB_Status_Sending_Condition_Title));
            supportedSettings.Add(new SettingBaseInfo(12, SettingValue.UsbSerialNumber, Properties.Resources.SettingC_Usb_SerialNo_Title));
            supportedSettings.Add(new SettingBaseInfo(12, SettingValue.UsbPowerDelivery, Properties.Resources.SettingC_Usb_Power_Delivery_Title));
            supportedSettings.Add(new SettingBaseInfo(14, SettingValue.InterfaceSwWaitingTime, Properties.Resources.SettingE_IF_SW_Waiting_Time_Title));
            supportedSettings.Add(new SettingBaseInfo(15, SettingValue.CutterControl, Properties.Resources.SettingF_Cutter_Drive_Title, Convert.ToUInt16(InitSetting_CutterControl.Enable)));
            supportedSettings.Add(new SettingBaseInfo(15, SettingValue.FeedButton, Properties.Resources.SettingF_Feed_Button_Title, Convert.ToUInt16(InitSetting_FeedButton.Enable)));
            supportedSettings.Add(new SettingBaseInfo(15, SettingValue.PowerButton, Properties.Resources.SettingF_Power_Button_Title, Convert.ToUInt16(InitSetting_PowerButton.Enable)));
            // The switch 27 entries close the list, and only the top-margin one carries an extra
            // value.
            supportedSettings.Add(new SettingBaseInfo(27, SettingValue.TopMargin, Properties.Resources.SettingR_TopMargin_Title, Convert.ToUInt16(TopMargin_MCP31.setvalue_Mcp26_p71_2mm)));
            supportedSettings.Add(new SettingBaseInfo(27, SettingValue.AutomaticDrive, Properties.Resources.SettingR_AutomaticExternalDeviceDrive_Title));
        }
    }
}
