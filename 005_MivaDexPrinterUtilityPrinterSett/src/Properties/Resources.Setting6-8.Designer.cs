namespace MivaDex.PrinterUtility.PrinterSettingsFn.Properties {
    using System.CodeDom.Compiler;
    using System.Resources;
    
    
    internal partial class Resources {
        
        /// <summary>
        /// Every property in this class reads its text at the moment it is accessed, through
        /// ResourceManager.GetString with resourceCulture. Nothing is cached here, so a culture
        /// change takes effect on the next read. When resourceCulture is null, the lookup uses the
        /// current thread's CurrentUICulture. A key missing from the chosen culture falls back
        /// through the parent cultures to the neutral resources. A key missing everywhere returns
        /// null rather than throwing, so code that puts the result into a control has to cope with
        /// null. GetString does throw MissingManifestResourceException when no neutral resources
        /// can be found at all, and InvalidOperationException when the entry is not a string. The
        /// literal key must match the resource entry exactly, case included. Renaming a property
        /// without renaming the entry leaves the property reading the old key.
        /// </summary>
        internal static string Setting6_BUSY_Condition_Description {
            get {
                return ResourceManager.GetString("Setting6_BUSY_Condition_Description", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Setting6 BUSY Condition keys are independent of the Setting7 BUSY Condition keys
        /// further down. Both carry two options and may hold different texts, so each setting page
        /// has to read its own prefix.
        /// </summary>
        internal static string Setting6_BUSY_Condition_Op1 {
            get {
                return ResourceManager.GetString("Setting6_BUSY_Condition_Op1", resourceCulture);
            }
        }
        
        internal static string Setting6_BUSY_Condition_Op2 {
            get {
                return ResourceManager.GetString("Setting6_BUSY_Condition_Op2", resourceCulture);
            }
        }
        
        internal static string Setting6_BUSY_Condition_Title {
            get {
                return ResourceManager.GetString("Setting6_BUSY_Condition_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// DeviceID Transmission offers two options, read from Op1 and Op2.
        /// </summary>
        internal static string Setting6_DeviceID_Transmission_Description {
            get {
                return ResourceManager.GetString("Setting6_DeviceID_Transmission_Description", resourceCulture);
            }
        }
        
        internal static string Setting6_DeviceID_Transmission_Op1 {
            get {
                return ResourceManager.GetString("Setting6_DeviceID_Transmission_Op1", resourceCulture);
            }
        }
        
        internal static string Setting6_DeviceID_Transmission_Op2 {
            get {
                return ResourceManager.GetString("Setting6_DeviceID_Transmission_Op2", resourceCulture);
            }
        }
        
        internal static string Setting6_DeviceID_Transmission_Title {
            get {
                return ResourceManager.GetString("Setting6_DeviceID_Transmission_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Interrupt Data Handle offers two options, read from Op1 and Op2.
        /// </summary>
        internal static string Setting6_Interrupt_Data_Handle_Description {
            get {
                return ResourceManager.GetString("Setting6_Interrupt_Data_Handle_Description", resourceCulture);
            }
        }
        
        internal static string Setting6_Interrupt_Data_Handle_Op1 {
            get {
                return ResourceManager.GetString("Setting6_Interrupt_Data_Handle_Op1", resourceCulture);
            }
        }
        
        internal static string Setting6_Interrupt_Data_Handle_Op2 {
            get {
                return ResourceManager.GetString("Setting6_Interrupt_Data_Handle_Op2", resourceCulture);
            }
        }
        
        internal static string Setting6_Interrupt_Data_Handle_Title {
            get {
                return ResourceManager.GetString("Setting6_Interrupt_Data_Handle_Title", resourceCulture);
            }
        }
        
        internal static string Setting6_nInit_Signal_Resets_Description {
            get {
                return ResourceManager.GetString("Setting6_nInit_Signal_Resets_Description", resourceCulture);
            }
        }
        
        internal static string Setting6_nInit_Signal_Resets_Op1 {
            get {
                return ResourceManager.GetString("Setting6_nInit_Signal_Resets_Op1", resourceCulture);
            }
        }
        
        internal static string Setting6_nInit_Signal_Resets_Op2 {
            get {
                return ResourceManager.GetString("Setting6_nInit_Signal_Resets_Op2", resourceCulture);
            }
        }
        
        /// <summary>
        /// nInit Signal Resets has a third option, Op3. A list built from this group needs three
        /// entries, unlike the two-option groups around it.
        /// </summary>
        internal static string Setting6_nInit_Signal_Resets_Op3 {
            get {
                return ResourceManager.GetString("Setting6_nInit_Signal_Resets_Op3", resourceCulture);
            }
        }
        
        internal static string Setting6_nInit_Signal_Resets_Title {
            get {
                return ResourceManager.GetString("Setting6_nInit_Signal_Resets_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// No Paper Error offers two options, read from Op1 and Op2.
        /// </summary>
        internal static string Setting6_No_Paper_Error_Description {
            get {
                return ResourceManager.GetString("Setting6_No_Paper_Error_Description", resourceCulture);
            }
        }
        
        internal static string Setting6_No_Paper_Error_Op1 {
            get {
                return ResourceManager.GetString("Setting6_No_Paper_Error_Op1", resourceCulture);
            }
        }
        
        internal static string Setting6_No_Paper_Error_Op2 {
            get {
                return ResourceManager.GetString("Setting6_No_Paper_Error_Op2", resourceCulture);
            }
        }
        
        internal static string Setting6_No_Paper_Error_Title {
            get {
                return ResourceManager.GetString("Setting6_No_Paper_Error_Title", resourceCulture);
            }
        }
        
        internal static string Setting6_Paper_InPresenter_AtPowerOn_Description {
            get {
                return ResourceManager.GetString("Setting6_Paper_InPresenter_AtPowerOn_Description", resourceCulture);
            }
        }
        
        /// <summary>
        /// Paper In Presenter At Power On has three options, Op1 to Op3, plus the separate SK1_Op3
        /// key.
        /// </summary>
        internal static string Setting6_Paper_InPresenter_AtPowerOn_Op1 {
            get {
                return ResourceManager.GetString("Setting6_Paper_InPresenter_AtPowerOn_Op1", resourceCulture);
            }
        }
        
        internal static string Setting6_Paper_InPresenter_AtPowerOn_Op2 {
            get {
                return ResourceManager.GetString("Setting6_Paper_InPresenter_AtPowerOn_Op2", resourceCulture);
            }
        }
        
        internal static string Setting6_Paper_InPresenter_AtPowerOn_Op3 {
            get {
                return ResourceManager.GetString("Setting6_Paper_InPresenter_AtPowerOn_Op3", resourceCulture);
            }
        }
        
        /// <summary>
        /// SK1_Op3 is a key of its own beside Op3 and does not replace it. This class never chooses
        /// between them; whichever one is read is the one shown. Op1 and Op2 have no SK1
        /// counterpart.
        /// </summary>
        internal static string Setting6_Paper_InPresenter_AtPowerOn_SK1_Op3 {
            get {
                return ResourceManager.GetString("Setting6_Paper_InPresenter_AtPowerOn_SK1_Op3", resourceCulture);
            }
        }
        
        internal static string Setting6_Paper_InPresenter_AtPowerOn_Title {
            get {
                return ResourceManager.GetString("Setting6_Paper_InPresenter_AtPowerOn_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Presenter Mode has five options, Op1 to Op5. This is the largest of the Setting6 option
        /// groups shown.
        /// </summary>
        internal static string Setting6_PresenterMode_Description {
            get {
                return ResourceManager.GetString("Setting6_PresenterMode_Description", resourceCulture);
            }
        }
        
        internal static string Setting6_PresenterMode_Op1 {
            get {
                return ResourceManager.GetString("Setting6_PresenterMode_Op1", resourceCulture);
            }
        }
        
        internal static string Setting6_PresenterMode_Op2 {
            get {
                return ResourceManager.GetString("Setting6_PresenterMode_Op2", resourceCulture);
            }
        }
        
        internal static string Setting6_PresenterMode_Op3 {
            get {
                return ResourceManager.GetString("Setting6_PresenterMode_Op3", resourceCulture);
            }
        }
        
        internal static string Setting6_PresenterMode_Op4 {
            get {
                return ResourceManager.GetString("Setting6_PresenterMode_Op4", resourceCulture);
            }
        }
        
        internal static string Setting6_PresenterMode_Op5 {
            get {
                return ResourceManager.GetString("Setting6_PresenterMode_Op5", resourceCulture);
            }
        }
        
        internal static string Setting6_PresenterMode_Title {
            get {
                return ResourceManager.GetString("Setting6_PresenterMode_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reverse Mode offers two options, read from Op1 and Op2.
        /// </summary>
        internal static string Setting6_Reverse_Mode_Description {
            get {
                return ResourceManager.GetString("Setting6_Reverse_Mode_Description", resourceCulture);
            }
        }
        
        internal static string Setting6_Reverse_Mode_Op1 {
            get {
                return ResourceManager.GetString("Setting6_Reverse_Mode_Op1", resourceCulture);
            }
        }
        
        internal static string Setting6_Reverse_Mode_Op2 {
            get {
                return ResourceManager.GetString("Setting6_Reverse_Mode_Op2", resourceCulture);
            }
        }
        
        internal static string Setting6_Reverse_Mode_Title {
            get {
                return ResourceManager.GetString("Setting6_Reverse_Mode_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The base Automatic Status description stays a key of its own alongside the interface
        /// variants below it.
        /// </summary>
        internal static string Setting7_Automatic_Status_Description {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_Description", resourceCulture);
            }
        }
        
        /// <summary>
        /// The per-interface descriptions (Bluetooth, LAN, USB_A, USB_B, USB_C, WLAN) are keys
        /// separate from the base Setting7_Automatic_Status_Description. Each one may be translated
        /// differently, and a missing translation falls back on its own key, not on the base text.
        /// </summary>
        internal static string Setting7_Automatic_Status_Description_Bluetooth {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_Description_Bluetooth", resourceCulture);
            }
        }
        
        internal static string Setting7_Automatic_Status_Description_LAN {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_Description_LAN", resourceCulture);
            }
        }
        
        internal static string Setting7_Automatic_Status_Description_USB_A {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_Description_USB_A", resourceCulture);
            }
        }
        
        internal static string Setting7_Automatic_Status_Description_USB_B {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_Description_USB_B", resourceCulture);
            }
        }
        
        internal static string Setting7_Automatic_Status_Description_USB_C {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_Description_USB_C", resourceCulture);
            }
        }
        
        internal static string Setting7_Automatic_Status_Description_WLAN {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_Description_WLAN", resourceCulture);
            }
        }
        
        /// <summary>
        /// In this group the SK1 keys put the number after "Op_SK1_", as in
        /// "Setting7_Automatic_Status_Op_SK1_2". The presenter group uses "_SK1_Op3" instead. One
        /// pattern cannot produce keys for both groups.
        /// </summary>
        internal static string Setting7_Automatic_Status_Op_SK1_1 {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_Op_SK1_1", resourceCulture);
            }
        }
        
        internal static string Setting7_Automatic_Status_Op_SK1_2 {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_Op_SK1_2", resourceCulture);
            }
        }
        
        internal static string Setting7_Automatic_Status_Op1 {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_Op1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Op10 sits between Op1 and Op2 because members are ordered by key text, not by number.
        /// The order in this file says nothing about the order in which options are offered. The
        /// Automatic Status options run from Op1 to Op10, ten keys in all, with no leading zero.
        /// </summary>
        internal static string Setting7_Automatic_Status_Op10 {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_Op10", resourceCulture);
            }
        }
        
        internal static string Setting7_Automatic_Status_Op2 {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_Op2", resourceCulture);
            }
        }
        
        internal static string Setting7_Automatic_Status_Op3 {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_Op3", resourceCulture);
            }
        }
        
        internal static string Setting7_Automatic_Status_Op4 {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_Op4", resourceCulture);
            }
        }
        
        internal static string Setting7_Automatic_Status_Op5 {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_Op5", resourceCulture);
            }
        }
        
        internal static string Setting7_Automatic_Status_Op6 {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_Op6", resourceCulture);
            }
        }
        
        internal static string Setting7_Automatic_Status_Op7 {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_Op7", resourceCulture);
            }
        }
        
        internal static string Setting7_Automatic_Status_Op8 {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_Op8", resourceCulture);
            }
        }
        
        internal static string Setting7_Automatic_Status_Op9 {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_Op9", resourceCulture);
            }
        }
        
        /// <summary>
        /// The base Automatic Status title is read separately from the interface titles that follow
        /// it. Each suffix is its own resource entry with its own fallback.
        /// </summary>
        internal static string Setting7_Automatic_Status_Title {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The title suffix here is BT, while the matching description suffix is Bluetooth.
        /// Swapping Description for Title in "Setting7_Automatic_Status_Description_Bluetooth"
        /// gives "Setting7_Automatic_Status_Title_Bluetooth", which has no property. That lookup
        /// would return null.
        /// </summary>
        internal static string Setting7_Automatic_Status_Title_BT {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_Title_BT", resourceCulture);
            }
        }
        
        internal static string Setting7_Automatic_Status_Title_LAN {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_Title_LAN", resourceCulture);
            }
        }
        
        internal static string Setting7_Automatic_Status_Title_USB_A {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_Title_USB_A", resourceCulture);
            }
        }
        
        internal static string Setting7_Automatic_Status_Title_USB_B {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_Title_USB_B", resourceCulture);
            }
        }
        
        internal static string Setting7_Automatic_Status_Title_USB_C {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_Title_USB_C", resourceCulture);
            }
        }
        
        internal static string Setting7_Automatic_Status_Title_WLAN {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_Title_WLAN", resourceCulture);
            }
        }
        
        /// <summary>
        /// USB_Description, USB_Op1 and USB_Op2 form their own two-option group. They are separate
        /// from the per-interface keys Description_USB_A, Description_USB_B and Description_USB_C
        /// above. Here "USB" comes before "Description", so these keys cannot be formed by
        /// appending an interface suffix to the base description key.
        /// </summary>
        internal static string Setting7_Automatic_Status_USB_Description {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_USB_Description", resourceCulture);
            }
        }
        
        internal static string Setting7_Automatic_Status_USB_Op1 {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_USB_Op1", resourceCulture);
            }
        }
        
        internal static string Setting7_Automatic_Status_USB_Op2 {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_USB_Op2", resourceCulture);
            }
        }
        
        /// <summary>
        /// These keys hold the same BUSY Condition texts under the Setting7 prefix. They are
        /// separate entries from the Setting6 ones, and a change to one set does not reach the
        /// other.
        /// </summary>
        internal static string Setting7_BUSY_Condition_Description {
            get {
                return ResourceManager.GetString("Setting7_BUSY_Condition_Description", resourceCulture);
            }
        }
        
        internal static string Setting7_BUSY_Condition_Op1 {
            get {
                return ResourceManager.GetString("Setting7_BUSY_Condition_Op1", resourceCulture);
            }
        }
        
        internal static string Setting7_BUSY_Condition_Op2 {
            get {
                return ResourceManager.GetString("Setting7_BUSY_Condition_Op2", resourceCulture);
            }
        }
        
        internal static string Setting7_BUSY_Condition_Title {
            get {
                return ResourceManager.GetString("Setting7_BUSY_Condition_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The buzzer-by-speaker setting offers two options, read from Op1 and Op2.
        /// </summary>
        internal static string Setting7_BuzzerSound_By_Speaker_Description {
            get {
                return ResourceManager.GetString("Setting7_BuzzerSound_By_Speaker_Description", resourceCulture);
            }
        }
        
        internal static string Setting7_BuzzerSound_By_Speaker_Op1 {
            get {
                return ResourceManager.GetString("Setting7_BuzzerSound_By_Speaker_Op1", resourceCulture);
            }
        }
        
        internal static string Setting7_BuzzerSound_By_Speaker_Op2 {
            get {
                return ResourceManager.GetString("Setting7_BuzzerSound_By_Speaker_Op2", resourceCulture);
            }
        }
        
        internal static string Setting7_BuzzerSound_By_Speaker_Title {
            get {
                return ResourceManager.GetString("Setting7_BuzzerSound_By_Speaker_Title", resourceCulture);
            }
        }
        
        internal static string Setting7_Error_Sound_Description {
            get {
                return ResourceManager.GetString("Setting7_Error_Sound_Description", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MCS variant exists only for the description and the title. The error sound options
        /// Op1 and Op2 have no MCS keys, so both texts share the same two option strings.
        /// </summary>
        internal static string Setting7_Error_Sound_Description_MCS {
            get {
                return ResourceManager.GetString("Setting7_Error_Sound_Description_MCS", resourceCulture);
            }
        }
        
        internal static string Setting7_Error_Sound_Op1 {
            get {
                return ResourceManager.GetString("Setting7_Error_Sound_Op1", resourceCulture);
            }
        }
        
        internal static string Setting7_Error_Sound_Op2 {
            get {
                return ResourceManager.GetString("Setting7_Error_Sound_Op2", resourceCulture);
            }
        }
        
        internal static string Setting7_Error_Sound_Title {
            get {
                return ResourceManager.GetString("Setting7_Error_Sound_Title", resourceCulture);
            }
        }
        
        internal static string Setting7_Error_Sound_Title_MCS {
            get {
                return ResourceManager.GetString("Setting7_Error_Sound_Title_MCS", resourceCulture);
            }
        }
        
        internal static string Setting7_Fine_Adjustments_TOF_Description {
            get {
                return ResourceManager.GetString("Setting7_Fine_Adjustments_TOF_Description", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Fine Adjustments TOF keys are padded to two digits, Op01 to Op11, eleven entries. A
        /// key built from index 7 must read "Setting7_Fine_Adjustments_TOF_Op07". "Op7" has no
        /// entry and yields null.
        /// </summary>
        internal static string Setting7_Fine_Adjustments_TOF_Op01 {
            get {
                return ResourceManager.GetString("Setting7_Fine_Adjustments_TOF_Op01", resourceCulture);
            }
        }
        
        internal static string Setting7_Fine_Adjustments_TOF_Op02 {
            get {
                return ResourceManager.GetString("Setting7_Fine_Adjustments_TOF_Op02", resourceCulture);
            }
        }
        
        internal static string Setting7_Fine_Adjustments_TOF_Op03 {
            get {
                return ResourceManager.GetString("Setting7_Fine_Adjustments_TOF_Op03", resourceCulture);
            }
        }
        
        internal static string Setting7_Fine_Adjustments_TOF_Op04 {
            get {
                return ResourceManager.GetString("Setting7_Fine_Adjustments_TOF_Op04", resourceCulture);
            }
        }
        
        internal static string Setting7_Fine_Adjustments_TOF_Op05 {
            get {
                return ResourceManager.GetString("Setting7_Fine_Adjustments_TOF_Op05", resourceCulture);
            }
        }
        
        internal static string Setting7_Fine_Adjustments_TOF_Op06 {
            get {
                return ResourceManager.GetString("Setting7_Fine_Adjustments_TOF_Op06", resourceCulture);
            }
        }
        
        internal static string Setting7_Fine_Adjustments_TOF_Op07 {
            get {
                return ResourceManager.GetString("Setting7_Fine_Adjustments_TOF_Op07", resourceCulture);
            }
        }
        
        internal static string Setting7_Fine_Adjustments_TOF_Op08 {
            get {
                return ResourceManager.GetString("Setting7_Fine_Adjustments_TOF_Op08", resourceCulture);
            }
        }
        
        internal static string Setting7_Fine_Adjustments_TOF_Op09 {
            get {
                return ResourceManager.GetString("Setting7_Fine_Adjustments_TOF_Op09", resourceCulture);
            }
        }
        
        internal static string Setting7_Fine_Adjustments_TOF_Op10 {
            get {
                return ResourceManager.GetString("Setting7_Fine_Adjustments_TOF_Op10", resourceCulture);
            }
        }
        
        internal static string Setting7_Fine_Adjustments_TOF_Op11 {
            get {
                return ResourceManager.GetString("Setting7_Fine_Adjustments_TOF_Op11", resourceCulture);
            }
        }
        
        internal static string Setting7_Fine_Adjustments_TOF_Title {
            get {
                return ResourceManager.GetString("Setting7_Fine_Adjustments_TOF_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// NSB descriptions exist for LAN, USB_B, USB_C and WLAN only. Unlike Automatic Status
        /// there is no USB_A or Bluetooth variant, so those suffixes return null in this group.
        /// </summary>
        internal static string Setting7_NSB_Description {
            get {
                return ResourceManager.GetString("Setting7_NSB_Description", resourceCulture);
            }
        }
        
        internal static string Setting7_NSB_Description_LAN {
            get {
                return ResourceManager.GetString("Setting7_NSB_Description_LAN", resourceCulture);
            }
        }
        
        internal static string Setting7_NSB_Description_USB_B {
            get {
                return ResourceManager.GetString("Setting7_NSB_Description_USB_B", resourceCulture);
            }
        }
        
        internal static string Setting7_NSB_Description_USB_C {
            get {
                return ResourceManager.GetString("Setting7_NSB_Description_USB_C", resourceCulture);
            }
        }
        
        internal static string Setting7_NSB_Description_WLAN {
            get {
                return ResourceManager.GetString("Setting7_NSB_Description_WLAN", resourceCulture);
            }
        }
        
        internal static string Setting7_NSB_Op_SK1_1 {
            get {
                return ResourceManager.GetString("Setting7_NSB_Op_SK1_1", resourceCulture);
            }
        }
        
        internal static string Setting7_NSB_Op_SK1_2 {
            get {
                return ResourceManager.GetString("Setting7_NSB_Op_SK1_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The NSB options are Op1 to Op8, eight keys without zero padding, plus the two SK1 keys
        /// above them.
        /// </summary>
        internal static string Setting7_NSB_Op1 {
            get {
                return ResourceManager.GetString("Setting7_NSB_Op1", resourceCulture);
            }
        }
        
        internal static string Setting7_NSB_Op2 {
            get {
                return ResourceManager.GetString("Setting7_NSB_Op2", resourceCulture);
            }
        }
        
        internal static string Setting7_NSB_Op3 {
            get {
                return ResourceManager.GetString("Setting7_NSB_Op3", resourceCulture);
            }
        }
        
        internal static string Setting7_NSB_Op4 {
            get {
                return ResourceManager.GetString("Setting7_NSB_Op4", resourceCulture);
            }
        }
        
        internal static string Setting7_NSB_Op5 {
            get {
                return ResourceManager.GetString("Setting7_NSB_Op5", resourceCulture);
            }
        }
        
        internal static string Setting7_NSB_Op6 {
            get {
                return ResourceManager.GetString("Setting7_NSB_Op6", resourceCulture);
            }
        }
        
        internal static string Setting7_NSB_Op7 {
            get {
                return ResourceManager.GetString("Setting7_NSB_Op7", resourceCulture);
            }
        }
        
        internal static string Setting7_NSB_Op8 {
            get {
                return ResourceManager.GetString("Setting7_NSB_Op8", resourceCulture);
            }
        }
        
        /// <summary>
        /// The base NSB title stays a key of its own beside the LAN, POP10, USB_B, USB_C and WLAN
        /// titles.
        /// </summary>
        internal static string Setting7_NSB_Title {
            get {
                return ResourceManager.GetString("Setting7_NSB_Title", resourceCulture);
            }
        }
        
        internal static string Setting7_NSB_Title_LAN {
            get {
                return ResourceManager.GetString("Setting7_NSB_Title_LAN", resourceCulture);
            }
        }
        
        /// <summary>
        /// The POP10 title has no matching NSB description key. A page that shows this title next
        /// to a description has to read one of the other NSB descriptions, or get null from a key
        /// built with the POP10 suffix.
        /// </summary>
        internal static string Setting7_NSB_Title_POP10 {
            get {
                return ResourceManager.GetString("Setting7_NSB_Title_POP10", resourceCulture);
            }
        }
        
        internal static string Setting7_NSB_Title_USB_B {
            get {
                return ResourceManager.GetString("Setting7_NSB_Title_USB_B", resourceCulture);
            }
        }
        
        internal static string Setting7_NSB_Title_USB_C {
            get {
                return ResourceManager.GetString("Setting7_NSB_Title_USB_C", resourceCulture);
            }
        }
        
        internal static string Setting7_NSB_Title_WLAN {
            get {
                return ResourceManager.GetString("Setting7_NSB_Title_WLAN", resourceCulture);
            }
        }
        
        /// <summary>
        /// Select External Buzzer offers two options, read from Op1 and Op2.
        /// </summary>
        internal static string Setting7_Select_External_Buzzer_Description {
            get {
                return ResourceManager.GetString("Setting7_Select_External_Buzzer_Description", resourceCulture);
            }
        }
        
        internal static string Setting7_Select_External_Buzzer_Op1 {
            get {
                return ResourceManager.GetString("Setting7_Select_External_Buzzer_Op1", resourceCulture);
            }
        }
        
        internal static string Setting7_Select_External_Buzzer_Op2 {
            get {
                return ResourceManager.GetString("Setting7_Select_External_Buzzer_Op2", resourceCulture);
            }
        }
        
        internal static string Setting7_Select_External_Buzzer_Title {
            get {
                return ResourceManager.GetString("Setting7_Select_External_Buzzer_Title", resourceCulture);
            }
        }
        
        internal static string Setting7_TOF_Amount_Description {
            get {
                return ResourceManager.GetString("Setting7_TOF_Amount_Description", resourceCulture);
            }
        }
        
        /// <summary>
        /// The TOF Amount keys are also padded to two digits, Op01 to Op21, twenty-one entries.
        /// Index 3 gives "Setting7_TOF_Amount_Op03". This list is longer than the Fine Adjustments
        /// list, so one index range cannot serve both.
        /// </summary>
        internal static string Setting7_TOF_Amount_Op01 {
            get {
                return ResourceManager.GetString("Setting7_TOF_Amount_Op01", resourceCulture);
            }
        }
        
        internal static string Setting7_TOF_Amount_Op02 {
            get {
                return ResourceManager.GetString("Setting7_TOF_Amount_Op02", resourceCulture);
            }
        }
        
        internal static string Setting7_TOF_Amount_Op03 {
            get {
                return ResourceManager.GetString("Setting7_TOF_Amount_Op03", resourceCulture);
            }
        }
        
        internal static string Setting7_TOF_Amount_Op04 {
            get {
                return ResourceManager.GetString("Setting7_TOF_Amount_Op04", resourceCulture);
            }
        }
        
        internal static string Setting7_TOF_Amount_Op05 {
            get {
                return ResourceManager.GetString("Setting7_TOF_Amount_Op05", resourceCulture);
            }
        }
        
        internal static string Setting7_TOF_Amount_Op06 {
            get {
                return ResourceManager.GetString("Setting7_TOF_Amount_Op06", resourceCulture);
            }
        }
        
        internal static string Setting7_TOF_Amount_Op07 {
            get {
                return ResourceManager.GetString("Setting7_TOF_Amount_Op07", resourceCulture);
            }
        }
        
        internal static string Setting7_TOF_Amount_Op08 {
            get {
                return ResourceManager.GetString("Setting7_TOF_Amount_Op08", resourceCulture);
            }
        }
        
        internal static string Setting7_TOF_Amount_Op09 {
            get {
                return ResourceManager.GetString("Setting7_TOF_Amount_Op09", resourceCulture);
            }
        }
        
        internal static string Setting7_TOF_Amount_Op10 {
            get {
                return ResourceManager.GetString("Setting7_TOF_Amount_Op10", resourceCulture);
            }
        }
        
        internal static string Setting7_TOF_Amount_Op11 {
            get {
                return ResourceManager.GetString("Setting7_TOF_Amount_Op11", resourceCulture);
            }
        }
        
        internal static string Setting7_TOF_Amount_Op12 {
            get {
                return ResourceManager.GetString("Setting7_TOF_Amount_Op12", resourceCulture);
            }
        }
        
        internal static string Setting7_TOF_Amount_Op13 {
            get {
                return ResourceManager.GetString("Setting7_TOF_Amount_Op13", resourceCulture);
            }
        }
        
        internal static string Setting7_TOF_Amount_Op14 {
            get {
                return ResourceManager.GetString("Setting7_TOF_Amount_Op14", resourceCulture);
            }
        }
        
        internal static string Setting7_TOF_Amount_Op15 {
            get {
                return ResourceManager.GetString("Setting7_TOF_Amount_Op15", resourceCulture);
            }
        }
        
        internal static string Setting7_TOF_Amount_Op16 {
            get {
                return ResourceManager.GetString("Setting7_TOF_Amount_Op16", resourceCulture);
            }
        }
        
        internal static string Setting7_TOF_Amount_Op17 {
            get {
                return ResourceManager.GetString("Setting7_TOF_Amount_Op17", resourceCulture);
            }
        }
        
        internal static string Setting7_TOF_Amount_Op18 {
            get {
                return ResourceManager.GetString("Setting7_TOF_Amount_Op18", resourceCulture);
            }
        }
        
        internal static string Setting7_TOF_Amount_Op19 {
            get {
                return ResourceManager.GetString("Setting7_TOF_Amount_Op19", resourceCulture);
            }
        }
        
        internal static string Setting7_TOF_Amount_Op20 {
            get {
                return ResourceManager.GetString("Setting7_TOF_Amount_Op20", resourceCulture);
            }
        }
        
        internal static string Setting7_TOF_Amount_Op21 {
            get {
                return ResourceManager.GetString("Setting7_TOF_Amount_Op21", resourceCulture);
            }
        }
        
        internal static string Setting7_TOF_Amount_Title {
            get {
                return ResourceManager.GetString("Setting7_TOF_Amount_Title", resourceCulture);
            }
        }
        
        internal static string Setting8_Autoload_Length_Description {
            get {
                return ResourceManager.GetString("Setting8_Autoload_Length_Description", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Autoload Length keys run from Op1 to Op22 without zero padding, twenty-two entries.
        /// Sorted as text they read Op1, Op10 to Op19, Op2, Op20 to Op22, then Op3 to Op9. Index 5
        /// gives "Setting8_Autoload_Length_Op5". The same index in the TOF groups would need
        /// "Op05".
        /// </summary>
        internal static string Setting8_Autoload_Length_Op1 {
            get {
                return ResourceManager.GetString("Setting8_Autoload_Length_Op1", resourceCulture);
            }
        }
        
        internal static string Setting8_Autoload_Length_Op10 {
            get {
                return ResourceManager.GetString("Setting8_Autoload_Length_Op10", resourceCulture);
            }
        }
        
        internal static string Setting8_Autoload_Length_Op11 {
            get {
                return ResourceManager.GetString("Setting8_Autoload_Length_Op11", resourceCulture);
            }
        }
        
        internal static string Setting8_Autoload_Length_Op12 {
            get {
                return ResourceManager.GetString("Setting8_Autoload_Length_Op12", resourceCulture);
            }
        }
        
        internal static string Setting8_Autoload_Length_Op13 {
            get {
                return ResourceManager.GetString("Setting8_Autoload_Length_Op13", resourceCulture);
            }
        }
        
        internal static string Setting8_Autoload_Length_Op14 {
            get {
                return ResourceManager.GetString("Setting8_Autoload_Length_Op14", resourceCulture);
            }
        }
        
        internal static string Setting8_Autoload_Length_Op15 {
            get {
                return ResourceManager.GetString("Setting8_Autoload_Length_Op15", resourceCulture);
            }
        }
        
        internal static string Setting8_Autoload_Length_Op16 {
            get {
                return ResourceManager.GetString("Setting8_Autoload_Length_Op16", resourceCulture);
            }
        }
        
        internal static string Setting8_Autoload_Length_Op17 {
            get {
                return ResourceManager.GetString("Setting8_Autoload_Length_Op17", resourceCulture);
            }
        }
        
        internal static string Setting8_Autoload_Length_Op18 {
            get {
                return ResourceManager.GetString("Setting8_Autoload_Length_Op18", resourceCulture);
            }
        }
        
        internal static string Setting8_Autoload_Length_Op19 {
            get {
                return ResourceManager.GetString("Setting8_Autoload_Length_Op19", resourceCulture);
            }
        }
        
        internal static string Setting8_Autoload_Length_Op2 {
            get {
                return ResourceManager.GetString("Setting8_Autoload_Length_Op2", resourceCulture);
            }
        }
        
        internal static string Setting8_Autoload_Length_Op20 {
            get {
                return ResourceManager.GetString("Setting8_Autoload_Length_Op20", resourceCulture);
            }
        }
        
        internal static string Setting8_Autoload_Length_Op21 {
            get {
                return ResourceManager.GetString("Setting8_Autoload_Length_Op21", resourceCulture);
            }
        }
        
        internal static string Setting8_Autoload_Length_Op22 {
            get {
                return ResourceManager.GetString("Setting8_Autoload_Length_Op22", resourceCulture);
            }
        }
        
        internal static string Setting8_Autoload_Length_Op3 {
            get {
                return ResourceManager.GetString("Setting8_Autoload_Length_Op3", resourceCulture);
            }
        }
        
        internal static string Setting8_Autoload_Length_Op4 {
            get {
                return ResourceManager.GetString("Setting8_Autoload_Length_Op4", resourceCulture);
            }
        }
        
        internal static string Setting8_Autoload_Length_Op5 {
            get {
                return ResourceManager.GetString("Setting8_Autoload_Length_Op5", resourceCulture);
            }
        }
        
        internal static string Setting8_Autoload_Length_Op6 {
            get {
                return ResourceManager.GetString("Setting8_Autoload_Length_Op6", resourceCulture);
            }
        }
        
        internal static string Setting8_Autoload_Length_Op7 {
            get {
                return ResourceManager.GetString("Setting8_Autoload_Length_Op7", resourceCulture);
            }
        }
        
        internal static string Setting8_Autoload_Length_Op8 {
            get {
                return ResourceManager.GetString("Setting8_Autoload_Length_Op8", resourceCulture);
            }
        }
        
        internal static string Setting8_Autoload_Length_Op9 {
            get {
                return ResourceManager.GetString("Setting8_Autoload_Length_Op9", resourceCulture);
            }
        }
        
        internal static string Setting8_Autoload_Length_Title {
            get {
                return ResourceManager.GetString("Setting8_Autoload_Length_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is spelled "BarcodeCompless" exactly as in the property name. A lookup with any
        /// other spelling finds no entry and returns null.
        /// </summary>
        internal static string Setting8_BarcodeCompless_Description {
            get {
                return ResourceManager.GetString("Setting8_BarcodeCompless_Description", resourceCulture);
            }
        }
        
        internal static string Setting8_BarcodeCompless_Op1 {
            get {
                return ResourceManager.GetString("Setting8_BarcodeCompless_Op1", resourceCulture);
            }
        }
        
        internal static string Setting8_BarcodeCompless_Op2 {
            get {
                return ResourceManager.GetString("Setting8_BarcodeCompless_Op2", resourceCulture);
            }
        }
        
        internal static string Setting8_BarcodeCompless_Title {
            get {
                return ResourceManager.GetString("Setting8_BarcodeCompless_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Cutter Position Correction offers two options, Op1 and Op2, next to its title and
        /// description.
        /// </summary>
        internal static string Setting8_Cutter_Position_Correction_Description {
            get {
                return ResourceManager.GetString("Setting8_Cutter_Position_Correction_Description", resourceCulture);
            }
        }
        
        internal static string Setting8_Cutter_Position_Correction_Op1 {
            get {
                return ResourceManager.GetString("Setting8_Cutter_Position_Correction_Op1", resourceCulture);
            }
        }
        
        internal static string Setting8_Cutter_Position_Correction_Op2 {
            get {
                return ResourceManager.GetString("Setting8_Cutter_Position_Correction_Op2", resourceCulture);
            }
        }
        
        internal static string Setting8_Cutter_Position_Correction_Title {
            get {
                return ResourceManager.GetString("Setting8_Cutter_Position_Correction_Title", resourceCulture);
            }
        }
        
        internal static string Setting8_Font_Width_Reduction_Description {
            get {
                return ResourceManager.GetString("Setting8_Font_Width_Reduction_Description", resourceCulture);
            }
        }
        
        internal static string Setting8_Font_Width_Reduction_Op1 {
            get {
                return ResourceManager.GetString("Setting8_Font_Width_Reduction_Op1", resourceCulture);
            }
        }
    }
}
