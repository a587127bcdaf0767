/*
 * Builds the list of settings this printer family exposes, choosing entries by the connection's
 * emulation, model, interface type and port name. The constructor stores the connection in the
 * inherited printerConnection field, then runs one of two builders. Each builder appends
 * SettingBaseInfo entries to the inherited supportedSettings list in a fixed order, grouped by
 * their first argument. Within each group the masks shown do not overlap, so each entry claims its
 * own bits. Emulations other than StarLine and EscPosMobile append nothing here.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.PrinterSettingsFn.Properties;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// The constructor is the only entry point. After it returns, supportedSettings holds the
    /// finished list, and nothing in this class later removes or reorders entries.
    /// </summary>
    class Printer_SP500 : PrinterSupportedSettingInfo
    {
        public Printer_SP500(IPrinterConnection printerConnection) : base()
        {
            // This must be assigned before either builder runs, because both builders read
            // PrinterModel, InterfaceType and PortName through this field.
            this.printerConnection = printerConnection;

            // The switch has no default, so any other emulation leaves supportedSettings exactly
            // as the base constructor left it.
            switch (printerConnection.PrinterEmulation)
            {
                case PrinterEmulation.StarLine:
                    {
                        AppendSupportedSetting_StarLineMode();
                        break;
                    }
                case PrinterEmulation.EscPosMobile:
                    {
                        AppendSupportedSetting_ESCPOSMode();
                        break;
                    }
            }
        }

        /// <summary>
        /// Appends StarLine entries in group order 0, 1, 2, 3, 4, 6, 7, 8, and the model and
        /// interface checks only add or drop entries or change their fourth argument. For example,
        /// a non-SP541 printer on Ethernet gets 5 entries in each of groups 0 to 3. It gets 4 in
        /// group 4 (buffer size, automatic status 1, NSB 1, ESC RS a), BUSY alone in group 6, 2 in
        /// group 7 and 1 in group 8, for 28 in total.
        /// </summary>
        void AppendSupportedSetting_StarLineMode()
        {
            supportedSettings.Add(new SettingBaseInfo(0, 0x7000, Resources.Setting0_Chinese_Inversion_Command_Title));
            supportedSettings.Add(new SettingBaseInfo(0, 0x0C00, Resources.Setting0_Inversion_Command_Title));
            supportedSettings.Add(new SettingBaseInfo(0, 0x0200, Resources.Setting0_Space_Character_Adornment_Title));
            supportedSettings.Add(new SettingBaseInfo(0, 0x0010, Resources.Setting0_AsianCharacter_Title));
            // The mask is 0x000C either way, and only the fourth argument differs: 2 for SP541 and
            // 1 for every other model.
            if (printerConnection.PrinterModel == PrinterModel.SP541)
            {
                supportedSettings.Add(new SettingBaseInfo(0, 0x000C, Resources.Setting0_FF_Command_Title, 2));
            }
            else
            {
                supportedSettings.Add(new SettingBaseInfo(0, 0x000C, Resources.Setting0_FF_Command_Title, 1));
            }

            supportedSettings.Add(new SettingBaseInfo(1, 0xC000, Resources.Setting1_Operation_Paper_Autoload_Tile));
            supportedSettings.Add(new SettingBaseInfo(1, 0x1000, Resources.Setting1_Operation_Power_On_Title));
            supportedSettings.Add(new SettingBaseInfo(1, 0x0100, Resources.Setting1_BlackMark_Title));
            supportedSettings.Add(new SettingBaseInfo(1, 0x0010, Resources.Setting1_Zero_Character_Title));
            supportedSettings.Add(new SettingBaseInfo(1, 0x000F, Resources.Setting1_International_Chr_Title, 1));

            supportedSettings.Add(new SettingBaseInfo(2, 0x4000, Resources.Setting2_Recovery_After_Error_Title));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0C00, Resources.Setting2_Paper_Width_Title, 2));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0080, Resources.Setting2_Carbon_Copy_Paper_Title));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0040, Resources.Setting2_Autoload_Title));
            // Contextual auto cut is listed only for SP541, so other models have no entry for bit
            // 0x0008 of group 2.
            if (printerConnection.PrinterModel == PrinterModel.SP541)
            {
                supportedSettings.Add(new SettingBaseInfo(2, 0x0008, Resources.Setting2_Contextual_AutoCut_Title));
            }

            supportedSettings.Add(new SettingBaseInfo(2, 0x0003, Resources.Setting2_Near_End_Sensor_Title));


            supportedSettings.Add(new SettingBaseInfo(3, 0x8000, Resources.Setting3_ShiftJIS_Title));
            // 0x7F00 spans seven bits, the widest mask in group 3, which leaves bit 0x8000 to the
            // ShiftJIS entry above.
            supportedSettings.Add(new SettingBaseInfo(3, 0x7F00, Resources.Setting3_CodePage_Title, 3));
            supportedSettings.Add(new SettingBaseInfo(3, 0x0080, Resources.Setting3_Chinese_Dot_Count_Title, 0));
            supportedSettings.Add(new SettingBaseInfo(3, 0x0040, Resources.Setting3_ANK_Dot_Count_Title));
            supportedSettings.Add(new SettingBaseInfo(3, 0x0003, Resources.Setting3_CR_Code_Title, 0));

            // XON/XOFF timing is listed only on serial connections.
            if (printerConnection.InterfaceType == InterfaceType.Serial)
            {
                supportedSettings.Add(new SettingBaseInfo(4, 0x1000, Resources.Setting4_XON_XOFF_Timing_Title));
            }

            supportedSettings.Add(new SettingBaseInfo(4, 0x0200, Resources.Setting4_Reception_Buffer_Size_Title, 1));
            // The automatic status entry depends on the interface. Serial and parallel get 0,
            // Ethernet gets 1, and USB gets 0 or 1 by port name. Bluetooth, Unknown and any other
            // value get no entry.
            switch (printerConnection.InterfaceType)
            {
                case InterfaceType.Serial:
                case InterfaceType.ParallelCentronics:
                    supportedSettings.Add(new SettingBaseInfo(4, 0x0100, Resources.Setting4_Automatic_Status_Title, 0));
                    break;
                case InterfaceType.USB:
                    // A USB port name starting with "USBVEN:" takes 0, like serial and parallel,
                    // and any other USB port name takes 1, like Ethernet. The same test recurs for
                    // NSB below.
                    if (printerConnection.PortName.StartsWith("USBVEN:"))
                    {
                        supportedSettings.Add(new SettingBaseInfo(4, 0x0100, Resources.Setting4_Automatic_Status_Title, 0));
                    }
                    else
                    {
                        supportedSettings.Add(new SettingBaseInfo(4, 0x0100, Resources.Setting4_Automatic_Status_Title, 1));
                    }
                    break;
                case InterfaceType.Ethernet:
                    supportedSettings.Add(new SettingBaseInfo(4, 0x0100, Resources.Setting4_Automatic_Status_Title, 1));
                    break;
                case InterfaceType.Bluetooth:
                case InterfaceType.Unknown:
                default:
                    break;
            }

            // NSB follows the same pattern as automatic status, except that serial also gets no
            // entry, so a serial connection has nothing at mask 0x0080 in group 4.
            switch (printerConnection.InterfaceType)
            {
                case InterfaceType.ParallelCentronics:
                    supportedSettings.Add(new SettingBaseInfo(4, 0x0080, Resources.Setting4_NSB_Title, 0));
                    break;
                case InterfaceType.USB:
                    if (printerConnection.PortName.StartsWith("USBVEN:"))
                    {
                        supportedSettings.Add(new SettingBaseInfo(4, 0x0080, Resources.Setting4_NSB_Title, 0));
                    }
                    else
                    {
                        supportedSettings.Add(new SettingBaseInfo(4, 0x0080, Resources.Setting4_NSB_Title, 1));
                    }
                    break;
                case InterfaceType.Ethernet:
                    supportedSettings.Add(new SettingBaseInfo(4, 0x0080, Resources.Setting4_NSB_Title, 1));
                    break;
                case InterfaceType.Serial:
                case InterfaceType.Bluetooth:
                case InterfaceType.Unknown:
                default:
                    break;
            }

            supportedSettings.Add(new SettingBaseInfo(4, 0x0008, Resources.Setting4_Function_ESC_RS_a_Title));
            // Data reception error is serial-only, like XON/XOFF above. A serial connection
            // therefore gets both, plus automatic status 0 and no NSB.
            if (printerConnection.InterfaceType == InterfaceType.Serial)
            {
                supportedSettings.Add(new SettingBaseInfo(4, 0x0001, Resources.Setting4_Data_Reception_Error_Title));
            }

            // The five parallel-only group 6 entries come before BUSY, which every interface gets.
            // A parallel connection thus has six group 6 entries and any other interface has one;
            // for a non-SP541 parallel printer this brings the StarLine total to 33.
            if (printerConnection.InterfaceType == InterfaceType.ParallelCentronics)
            {
                supportedSettings.Add(new SettingBaseInfo(6, 0x8000, Resources.Setting6_No_Paper_Error_Title));

                supportedSettings.Add(new SettingBaseInfo(6, 0x6000, Resources.Setting6_nInit_Signal_Resets_Title));
                supportedSettings.Add(new SettingBaseInfo(6, 0x1000, Resources.Setting6_DeviceID_Transmission_Title));
                supportedSettings.Add(new SettingBaseInfo(6, 0x0800, Resources.Setting6_Interrupt_Data_Handle_Title));
                supportedSettings.Add(new SettingBaseInfo(6, 0x0400, Resources.Setting6_Reverse_Mode_Title));
            }

            supportedSettings.Add(new SettingBaseInfo(6, 0x0200, Resources.Setting6_BUSY_Condition_Title));

            // The two group 7 masks together cover all 16 bits: 0xF800 is the top five and 0x07FF
            // the low eleven.
            supportedSettings.Add(new SettingBaseInfo(7, 0xF800, Resources.Setting7_Fine_Adjustments_TOF_Title));
            supportedSettings.Add(new SettingBaseInfo(7, 0x07FF, Resources.Setting7_TOF_Amount_Title));

            supportedSettings.Add(new SettingBaseInfo(8, 0x003F, Resources.Setting8_Autoload_Length_Title, 1));
        }

        /// <summary>
        /// Follows the StarLine builder's order, but group 0 has no FF command entry and group 1
        /// has no zero-character or international entries. Group 3 has no ShiftJIS or code page
        /// entries, and NSB is never listed. Paper width carries 3 instead of 2, Chinese dot count
        /// 1 instead of 0, and reception buffer 3 instead of 1.
        /// </summary>
        void AppendSupportedSetting_ESCPOSMode()
        {
            supportedSettings.Add(new SettingBaseInfo(0, 0x7000, Resources.Setting0_Chinese_Inversion_Command_Title));
            supportedSettings.Add(new SettingBaseInfo(0, 0x0C00, Resources.Setting0_Inversion_Command_Title));
            supportedSettings.Add(new SettingBaseInfo(0, 0x0200, Resources.Setting0_Space_Character_Adornment_Title));
            supportedSettings.Add(new SettingBaseInfo(0, 0x0010, Resources.Setting0_AsianCharacter_Title));

            supportedSettings.Add(new SettingBaseInfo(1, 0xC000, Resources.Setting1_Operation_Paper_Autoload_Tile));
            supportedSettings.Add(new SettingBaseInfo(1, 0x1000, Resources.Setting1_Operation_Power_On_Title));
            // Only SP541 gets bit 0x0800 in group 1, and the same model check adds bit 0x1000 in
            // group 8 further down.
            if (printerConnection.PrinterModel == PrinterModel.SP541)
            {
                supportedSettings.Add(new SettingBaseInfo(1, 0x0800, Resources.Setting1_Operation_Position_Correction_After_Cut_Title));
            }

            supportedSettings.Add(new SettingBaseInfo(1, 0x0400, Resources.Setting1_Black_Mark_Error_Recovery_Title));
            supportedSettings.Add(new SettingBaseInfo(1, 0x0100, Resources.Setting1_BlackMark_Title));

            supportedSettings.Add(new SettingBaseInfo(2, 0x4000, Resources.Setting2_Recovery_After_Error_Title));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0C00, Resources.Setting2_Paper_Width_Title, 3));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0080, Resources.Setting2_Carbon_Copy_Paper_Title));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0040, Resources.Setting2_Autoload_Title));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0003, Resources.Setting2_Near_End_Sensor_Title));

            supportedSettings.Add(new SettingBaseInfo(3, 0x0080, Resources.Setting3_Chinese_Dot_Count_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(3, 0x0040, Resources.Setting3_ANK_Dot_Count_Title));
            // The CR code entry keeps mask 0x0003 but takes 1 on parallel and 2 on every other
            // interface, including Bluetooth and Unknown.
            if (printerConnection.InterfaceType == InterfaceType.ParallelCentronics)
            {
                supportedSettings.Add(new SettingBaseInfo(3, 0x0003, Resources.Setting3_CR_Code_Title, 1));
            }
            else
            {
                supportedSettings.Add(new SettingBaseInfo(3, 0x0003, Resources.Setting3_CR_Code_Title, 2));
            }

            supportedSettings.Add(new SettingBaseInfo(4, 0x0200, Resources.Setting4_Reception_Buffer_Size_Title, 3));
            switch (printerConnection.InterfaceType)
            {
                case InterfaceType.Serial:
                case InterfaceType.ParallelCentronics:
                    supportedSettings.Add(new SettingBaseInfo(4, 0x0100, Resources.Setting4_Automatic_Status_Title, 0));
                    break;
                case InterfaceType.USB:
                    if (printerConnection.PortName.StartsWith("USBVEN:"))
                    {
                        supportedSettings.Add(new SettingBaseInfo(4, 0x0100, Resources.Setting4_Automatic_Status_Title, 0));
                    }
                    else
                    {
                        supportedSettings.Add(new SettingBaseInfo(4, 0x0100, Resources.Setting4_Automatic_Status_Title, 1));
                    }
                    break;
                case InterfaceType.Ethernet:
                    supportedSettings.Add(new SettingBaseInfo(4, 0x0100, Resources.Setting4_Automatic_Status_Title, 1));
                    break;
                case InterfaceType.Bluetooth:
                case InterfaceType.Unknown:
                default:
                    break;
            }

            // A serial connection adds DSR check (0x0020) alongside data reception error, while
            // the StarLine builder never lists DSR check.
            if (printerConnection.InterfaceType == InterfaceType.Serial)
            {
                supportedSettings.Add(new SettingBaseInfo(4, 0x0020, Resources.Setting4_DSR_Check_Title));
                supportedSettings.Add(new SettingBaseInfo(4, 0x0001, Resources.Setting4_Data_Reception_Error_Title));
            }

            // Only three of the StarLine builder's five parallel entries appear here: no-paper
            // error (0x8000) and interrupt data handling (0x0800) are not added.
            if (printerConnection.InterfaceType == InterfaceType.ParallelCentronics)
            {
                supportedSettings.Add(new SettingBaseInfo(6, 0x6000, Resources.Setting6_nInit_Signal_Resets_Title));

                supportedSettings.Add(new SettingBaseInfo(6, 0x1000, Resources.Setting6_DeviceID_Transmission_Title));
                supportedSettings.Add(new SettingBaseInfo(6, 0x0400, Resources.Setting6_Reverse_Mode_Title));
            }

            supportedSettings.Add(new SettingBaseInfo(6, 0x0200, Resources.Setting6_BUSY_Condition_Title));

            supportedSettings.Add(new SettingBaseInfo(7, 0xF800, Resources.Setting7_Fine_Adjustments_TOF_Title));
            supportedSettings.Add(new SettingBaseInfo(7, 0x07FF, Resources.Setting7_TOF_Amount_Title));

            // SP541's cutter position correction is added before the autoload length entry, so
            // group 8 stays in descending mask order.
            if (printerConnection.PrinterModel == PrinterModel.SP541)
            {
                supportedSettings.Add(new SettingBaseInfo(8, 0x1000, Resources.Setting8_Cutter_Position_Correction_Title));
            }

            supportedSettings.Add(new SettingBaseInfo(8, 0x003F, Resources.Setting8_Autoload_Length_Title, 1));
        }
    }
}
