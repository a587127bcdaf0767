namespace MivaDex.PrinterUtility.PrinterSettingsFn.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        internal static string Setting1_BlackMark_PaperPosition_Op1 {
            get {
                return ResourceManager.GetString("Setting1_BlackMark_PaperPosition_Op1", resourceCulture);
            }
        }
        
        internal static string Setting1_BlackMark_PaperPosition_Op2 {
            get {
                return ResourceManager.GetString("Setting1_BlackMark_PaperPosition_Op2", resourceCulture);
            }
        }
        
        internal static string Setting1_BlackMark_PaperPosition_Op3 {
            get {
                return ResourceManager.GetString("Setting1_BlackMark_PaperPosition_Op3", resourceCulture);
            }
        }
        
        internal static string Setting1_BlackMark_PaperPosition_Title {
            get {
                return ResourceManager.GetString("Setting1_BlackMark_PaperPosition_Title", resourceCulture);
            }
        }
        
        internal static string Setting1_BlackMark_Title {
            get {
                return ResourceManager.GetString("Setting1_BlackMark_Title", resourceCulture);
            }
        }
        
        internal static string Setting1_BlackMark_TopSearch_Op1 {
            get {
                return ResourceManager.GetString("Setting1_BlackMark_TopSearch_Op1", resourceCulture);
            }
        }
        
        internal static string Setting1_BlackMark_TopSearch_Op2 {
            get {
                return ResourceManager.GetString("Setting1_BlackMark_TopSearch_Op2", resourceCulture);
            }
        }
        
        internal static string Setting1_BlackMark_TopSearch_Title {
            get {
                return ResourceManager.GetString("Setting1_BlackMark_TopSearch_Title", resourceCulture);
            }
        }
        
        internal static string Setting1_BlackMark_TopSeatch_Description {
            get {
                return ResourceManager.GetString("Setting1_BlackMark_TopSeatch_Description", resourceCulture);
            }
        }
        
        internal static string Setting1_BlackMarkSK1_Title {
            get {
                return ResourceManager.GetString("Setting1_BlackMarkSK1_Title", resourceCulture);
            }
        }
        
        internal static string Setting1_Font_Type_Description {
            get {
                return ResourceManager.GetString("Setting1_Font_Type_Description", resourceCulture);
            }
        }
        
        internal static string Setting1_Font_Type_ESCPOS_Description {
            get {
                return ResourceManager.GetString("Setting1_Font_Type_ESCPOS_Description", resourceCulture);
            }
        }
        
        internal static string Setting1_Font_Type_ESCPOS_Op1 {
            get {
                return ResourceManager.GetString("Setting1_Font_Type_ESCPOS_Op1", resourceCulture);
            }
        }
        
        internal static string Setting1_Font_Type_ESCPOS_Op2 {
            get {
                return ResourceManager.GetString("Setting1_Font_Type_ESCPOS_Op2", resourceCulture);
            }
        }
        
        internal static string Setting1_Font_Type_ESCPOS_Title {
            get {
                return ResourceManager.GetString("Setting1_Font_Type_ESCPOS_Title", resourceCulture);
            }
        }
        
        internal static string Setting1_Font_Type_LineMode_Description {
            get {
                return ResourceManager.GetString("Setting1_Font_Type_LineMode_Description", resourceCulture);
            }
        }
        
        internal static string Setting1_Font_Type_LineMode_Description_1 {
            get {
                return ResourceManager.GetString("Setting1_Font_Type_LineMode_Description_1", resourceCulture);
            }
        }
        
        internal static string Setting1_Font_Type_LineMode_Op1 {
            get {
                return ResourceManager.GetString("Setting1_Font_Type_LineMode_Op1", resourceCulture);
            }
        }
        
        internal static string Setting1_Font_Type_LineMode_Op2 {
            get {
                return ResourceManager.GetString("Setting1_Font_Type_LineMode_Op2", resourceCulture);
            }
        }
        
        internal static string Setting1_Font_Type_LineMode_Title {
            get {
                return ResourceManager.GetString("Setting1_Font_Type_LineMode_Title", resourceCulture);
            }
        }
        
        internal static string Setting1_Font_Type_LineMode_Title_1 {
            get {
                return ResourceManager.GetString("Setting1_Font_Type_LineMode_Title_1", resourceCulture);
            }
        }
        
        internal static string Setting1_Font_Type_Op1 {
            get {
                return ResourceManager.GetString("Setting1_Font_Type_Op1", resourceCulture);
            }
        }
        
        internal static string Setting1_Font_Type_Op2 {
            get {
                return ResourceManager.GetString("Setting1_Font_Type_Op2", resourceCulture);
            }
        }
        
        internal static string Setting1_Font_Type_Title {
            get {
                return ResourceManager.GetString("Setting1_Font_Type_Title", resourceCulture);
            }
        }
        
        internal static string Setting1_International_Chr_Description {
            get {
                return ResourceManager.GetString("Setting1_International_Chr_Description", resourceCulture);
            }
        }
        
        internal static string Setting1_International_Chr_Description_NoDBCS {
            get {
                return ResourceManager.GetString("Setting1_International_Chr_Description_NoDBCS", resourceCulture);
            }
        }
        
        internal static string Setting1_International_Chr_Op1 {
            get {
                return ResourceManager.GetString("Setting1_International_Chr_Op1", resourceCulture);
            }
        }
        
        internal static string Setting1_International_Chr_Op10 {
            get {
                return ResourceManager.GetString("Setting1_International_Chr_Op10", resourceCulture);
            }
        }
        
        internal static string Setting1_International_Chr_Op11 {
            get {
                return ResourceManager.GetString("Setting1_International_Chr_Op11", resourceCulture);
            }
        }
        
        internal static string Setting1_International_Chr_Op12 {
            get {
                return ResourceManager.GetString("Setting1_International_Chr_Op12", resourceCulture);
            }
        }
        
        internal static string Setting1_International_Chr_Op13 {
            get {
                return ResourceManager.GetString("Setting1_International_Chr_Op13", resourceCulture);
            }
        }
        
        internal static string Setting1_International_Chr_Op14 {
            get {
                return ResourceManager.GetString("Setting1_International_Chr_Op14", resourceCulture);
            }
        }
        
        internal static string Setting1_International_Chr_Op15 {
            get {
                return ResourceManager.GetString("Setting1_International_Chr_Op15", resourceCulture);
            }
        }
        
        internal static string Setting1_International_Chr_Op16 {
            get {
                return ResourceManager.GetString("Setting1_International_Chr_Op16", resourceCulture);
            }
        }
        
        internal static string Setting1_International_Chr_Op17 {
            get {
                return ResourceManager.GetString("Setting1_International_Chr_Op17", resourceCulture);
            }
        }
        
        internal static string Setting1_International_Chr_Op2 {
            get {
                return ResourceManager.GetString("Setting1_International_Chr_Op2", resourceCulture);
            }
        }
        
        internal static string Setting1_International_Chr_Op3 {
            get {
                return ResourceManager.GetString("Setting1_International_Chr_Op3", resourceCulture);
            }
        }
        
        internal static string Setting1_International_Chr_Op4 {
            get {
                return ResourceManager.GetString("Setting1_International_Chr_Op4", resourceCulture);
            }
        }
        
        internal static string Setting1_International_Chr_Op5 {
            get {
                return ResourceManager.GetString("Setting1_International_Chr_Op5", resourceCulture);
            }
        }
        
        internal static string Setting1_International_Chr_Op6 {
            get {
                return ResourceManager.GetString("Setting1_International_Chr_Op6", resourceCulture);
            }
        }
        
        internal static string Setting1_International_Chr_Op7 {
            get {
                return ResourceManager.GetString("Setting1_International_Chr_Op7", resourceCulture);
            }
        }
        
        internal static string Setting1_International_Chr_Op8 {
            get {
                return ResourceManager.GetString("Setting1_International_Chr_Op8", resourceCulture);
            }
        }
        
        internal static string Setting1_International_Chr_Op9 {
            get {
                return ResourceManager.GetString("Setting1_International_Chr_Op9", resourceCulture);
            }
        }
        
        internal static string Setting1_International_Chr_Title {
            get {
                return ResourceManager.GetString("Setting1_International_Chr_Title", resourceCulture);
            }
        }
        
        internal static string Setting1_Label_Length_Measuring_Description {
            get {
                return ResourceManager.GetString("Setting1_Label_Length_Measuring_Description", resourceCulture);
            }
        }
        
        internal static string Setting1_Label_Length_Measuring_Op1 {
            get {
                return ResourceManager.GetString("Setting1_Label_Length_Measuring_Op1", resourceCulture);
            }
        }
        
        internal static string Setting1_Label_Length_Measuring_Op2 {
            get {
                return ResourceManager.GetString("Setting1_Label_Length_Measuring_Op2", resourceCulture);
            }
        }
        
        internal static string Setting1_Label_Length_Measuring_Title {
            get {
                return ResourceManager.GetString("Setting1_Label_Length_Measuring_Title", resourceCulture);
            }
        }
        
        internal static string Setting1_Label_Page_Error_Detection_Description {
            get {
                return ResourceManager.GetString("Setting1_Label_Page_Error_Detection_Description", resourceCulture);
            }
        }
        
        internal static string Setting1_Label_Page_Error_Detection_Op1 {
            get {
                return ResourceManager.GetString("Setting1_Label_Page_Error_Detection_Op1", resourceCulture);
            }
        }
        
        internal static string Setting1_Label_Page_Error_Detection_Op2 {
            get {
                return ResourceManager.GetString("Setting1_Label_Page_Error_Detection_Op2", resourceCulture);
            }
        }
        
        internal static string Setting1_Label_Page_Error_Detection_Title {
            get {
                return ResourceManager.GetString("Setting1_Label_Page_Error_Detection_Title", resourceCulture);
            }
        }
        
        internal static string Setting1_Operation_Online_Recover_Description {
            get {
                return ResourceManager.GetString("Setting1_Operation_Online_Recover_Description", resourceCulture);
            }
        }
        
        internal static string Setting1_Operation_Online_Recover_Op1 {
            get {
                return ResourceManager.GetString("Setting1_Operation_Online_Recover_Op1", resourceCulture);
            }
        }
        
        internal static string Setting1_Operation_Online_Recover_Op2 {
            get {
                return ResourceManager.GetString("Setting1_Operation_Online_Recover_Op2", resourceCulture);
            }
        }
        
        internal static string Setting1_Operation_Online_Recover_Title {
            get {
                return ResourceManager.GetString("Setting1_Operation_Online_Recover_Title", resourceCulture);
            }
        }
        
        internal static string Setting1_Operation_Paper_Autoload_Description {
            get {
                return ResourceManager.GetString("Setting1_Operation_Paper_Autoload_Description", resourceCulture);
            }
        }
        
        internal static string Setting1_Operation_Paper_Autoload_Op1 {
            get {
                return ResourceManager.GetString("Setting1_Operation_Paper_Autoload_Op1", resourceCulture);
            }
        }
        
        internal static string Setting1_Operation_Paper_Autoload_Op2 {
            get {
                return ResourceManager.GetString("Setting1_Operation_Paper_Autoload_Op2", resourceCulture);
            }
        }
        
        internal static string Setting1_Operation_Paper_Autoload_Op3 {
            get {
                return ResourceManager.GetString("Setting1_Operation_Paper_Autoload_Op3", resourceCulture);
            }
        }
        
        internal static string Setting1_Operation_Paper_Autoload_Tile {
            get {
                return ResourceManager.GetString("Setting1_Operation_Paper_Autoload_Tile", resourceCulture);
            }
        }
        
        internal static string Setting1_Operation_Position_Correction_After_Cut_Description {
            get {
                return ResourceManager.GetString("Setting1_Operation_Position_Correction_After_Cut_Description", resourceCulture);
            }
        }
        
        internal static string Setting1_Operation_Position_Correction_After_Cut_Op1 {
            get {
                return ResourceManager.GetString("Setting1_Operation_Position_Correction_After_Cut_Op1", resourceCulture);
            }
        }
        
        internal static string Setting1_Operation_Position_Correction_After_Cut_Op2 {
            get {
                return ResourceManager.GetString("Setting1_Operation_Position_Correction_After_Cut_Op2", resourceCulture);
            }
        }
        
        internal static string Setting1_Operation_Position_Correction_After_Cut_Title {
            get {
                return ResourceManager.GetString("Setting1_Operation_Position_Correction_After_Cut_Title", resourceCulture);
            }
        }
        
        internal static string Setting1_Operation_Power_On_Cutter_Op1 {
            get {
                return ResourceManager.GetString("Setting1_Operation_Power_On_Cutter_Op1", resourceCulture);
            }
        }
        
        internal static string Setting1_Operation_Power_On_Cutter_Op2 {
            get {
                return ResourceManager.GetString("Setting1_Operation_Power_On_Cutter_Op2", resourceCulture);
            }
        }
        
        internal static string Setting1_Operation_Power_On_Description {
            get {
                return ResourceManager.GetString("Setting1_Operation_Power_On_Description", resourceCulture);
            }
        }
        
        internal static string Setting1_Operation_Power_On_Title {
            get {
                return ResourceManager.GetString("Setting1_Operation_Power_On_Title", resourceCulture);
            }
        }
        
        internal static string Setting1_Paper_Position_Back_Online_Description {
            get {
                return ResourceManager.GetString("Setting1_Paper_Position_Back_Online_Description", resourceCulture);
            }
        }
        
        internal static string Setting1_Paper_Position_Back_Online_Op1 {
            get {
                return ResourceManager.GetString("Setting1_Paper_Position_Back_Online_Op1", resourceCulture);
            }
        }
        
        internal static string Setting1_Paper_Position_Back_Online_Op2 {
            get {
                return ResourceManager.GetString("Setting1_Paper_Position_Back_Online_Op2", resourceCulture);
            }
        }
        
        internal static string Setting1_Paper_Position_Back_Online_Title {
            get {
                return ResourceManager.GetString("Setting1_Paper_Position_Back_Online_Title", resourceCulture);
            }
        }
        
        internal static string Setting1_Paper_Position_PowerOn_Description {
            get {
                return ResourceManager.GetString("Setting1_Paper_Position_PowerOn_Description", resourceCulture);
            }
        }
        
        internal static string Setting1_Paper_Position_PowerOn_Op1 {
            get {
                return ResourceManager.GetString("Setting1_Paper_Position_PowerOn_Op1", resourceCulture);
            }
        }
        
        internal static string Setting1_Paper_Position_PowerOn_Title {
            get {
                return ResourceManager.GetString("Setting1_Paper_Position_PowerOn_Title", resourceCulture);
            }
        }
        
        internal static string Setting1_Zero_Character_Description {
            get {
                return ResourceManager.GetString("Setting1_Zero_Character_Description", resourceCulture);
            }
        }
        
        internal static string Setting1_Zero_Character_Op1 {
            get {
                return ResourceManager.GetString("Setting1_Zero_Character_Op1", resourceCulture);
            }
        }
        
        internal static string Setting1_Zero_Character_Op2 {
            get {
                return ResourceManager.GetString("Setting1_Zero_Character_Op2", resourceCulture);
            }
        }
        
        internal static string Setting1_Zero_Character_Title {
            get {
                return ResourceManager.GetString("Setting1_Zero_Character_Title", resourceCulture);
            }
        }
        
        internal static string Setting2_Autoload_Description {
            get {
                return ResourceManager.GetString("Setting2_Autoload_Description", resourceCulture);
            }
        }
        
        internal static string Setting2_Autoload_Op1 {
            get {
                return ResourceManager.GetString("Setting2_Autoload_Op1", resourceCulture);
            }
        }
        
        internal static string Setting2_Autoload_Op2 {
            get {
                return ResourceManager.GetString("Setting2_Autoload_Op2", resourceCulture);
            }
        }
        
        internal static string Setting2_Autoload_Title {
            get {
                return ResourceManager.GetString("Setting2_Autoload_Title", resourceCulture);
            }
        }
        
        internal static string Setting2_Carbon_Copy_Paper_Description {
            get {
                return ResourceManager.GetString("Setting2_Carbon_Copy_Paper_Description", resourceCulture);
            }
        }
        
        internal static string Setting2_Carbon_Copy_Paper_Op1 {
            get {
                return ResourceManager.GetString("Setting2_Carbon_Copy_Paper_Op1", resourceCulture);
            }
        }
        
        internal static string Setting2_Carbon_Copy_Paper_Op2 {
            get {
                return ResourceManager.GetString("Setting2_Carbon_Copy_Paper_Op2", resourceCulture);
            }
        }
        
        internal static string Setting2_Carbon_Copy_Paper_Title {
            get {
                return ResourceManager.GetString("Setting2_Carbon_Copy_Paper_Title", resourceCulture);
            }
        }
        
        internal static string Setting2_Contextual_AutoCut_Description {
            get {
                return ResourceManager.GetString("Setting2_Contextual_AutoCut_Description", resourceCulture);
            }
        }
        
        internal static string Setting2_Contextual_AutoCut_Op1 {
            get {
                return ResourceManager.GetString("Setting2_Contextual_AutoCut_Op1", resourceCulture);
            }
        }
        
        internal static string Setting2_Contextual_AutoCut_Op2 {
            get {
                return ResourceManager.GetString("Setting2_Contextual_AutoCut_Op2", resourceCulture);
            }
        }
        
        internal static string Setting2_Contextual_AutoCut_Title {
            get {
                return ResourceManager.GetString("Setting2_Contextual_AutoCut_Title", resourceCulture);
            }
        }
        
        internal static string Setting2_Ladder_Barcode_Adjustment_Description {
            get {
                return ResourceManager.GetString("Setting2_Ladder_Barcode_Adjustment_Description", resourceCulture);
            }
        }
        
        internal static string Setting2_Ladder_Barcode_Adjustment_Description2 {
            get {
                return ResourceManager.GetString("Setting2_Ladder_Barcode_Adjustment_Description2", resourceCulture);
            }
        }
        
        internal static string Setting2_Ladder_Barcode_Adjustment_Op1 {
            get {
                return ResourceManager.GetString("Setting2_Ladder_Barcode_Adjustment_Op1", resourceCulture);
            }
        }
        
        internal static string Setting2_Ladder_Barcode_Adjustment_Op2 {
            get {
                return ResourceManager.GetString("Setting2_Ladder_Barcode_Adjustment_Op2", resourceCulture);
            }
        }
        
        internal static string Setting2_Ladder_Barcode_Adjustment_Title {
            get {
                return ResourceManager.GetString("Setting2_Ladder_Barcode_Adjustment_Title", resourceCulture);
            }
        }
        
        internal static string Setting2_Ladder_Barcode_Adjustment_Title2 {
            get {
                return ResourceManager.GetString("Setting2_Ladder_Barcode_Adjustment_Title2", resourceCulture);
            }
        }
        
        internal static string Setting2_Near_End_Sensor_Description {
            get {
                return ResourceManager.GetString("Setting2_Near_End_Sensor_Description", resourceCulture);
            }
        }
        
        internal static string Setting2_Near_End_Sensor_Op1 {
            get {
                return ResourceManager.GetString("Setting2_Near_End_Sensor_Op1", resourceCulture);
            }
        }
        
        internal static string Setting2_Near_End_Sensor_Op2 {
            get {
                return ResourceManager.GetString("Setting2_Near_End_Sensor_Op2", resourceCulture);
            }
        }
        
        internal static string Setting2_Near_End_Sensor_Op3 {
            get {
                return ResourceManager.GetString("Setting2_Near_End_Sensor_Op3", resourceCulture);
            }
        }
        
        internal static string Setting2_Near_End_Sensor_Title {
            get {
                return ResourceManager.GetString("Setting2_Near_End_Sensor_Title", resourceCulture);
            }
        }
        
        internal static string Setting2_Paper_Width_Description_SP500 {
            get {
                return ResourceManager.GetString("Setting2_Paper_Width_Description_SP500", resourceCulture);
            }
        }
        
        internal static string Setting2_Paper_Width_Description_SP700 {
            get {
                return ResourceManager.GetString("Setting2_Paper_Width_Description_SP700", resourceCulture);
            }
        }
        
        internal static string Setting2_Paper_Width_Op1 {
            get {
                return ResourceManager.GetString("Setting2_Paper_Width_Op1", resourceCulture);
            }
        }
        
        internal static string Setting2_Paper_Width_Op2 {
            get {
                return ResourceManager.GetString("Setting2_Paper_Width_Op2", resourceCulture);
            }
        }
        
        internal static string Setting2_Paper_Width_Op3 {
            get {
                return ResourceManager.GetString("Setting2_Paper_Width_Op3", resourceCulture);
            }
        }
        
        internal static string Setting2_Paper_Width_Op4 {
            get {
                return ResourceManager.GetString("Setting2_Paper_Width_Op4", resourceCulture);
            }
        }
        
        internal static string Setting2_Paper_Width_Op5 {
            get {
                return ResourceManager.GetString("Setting2_Paper_Width_Op5", resourceCulture);
            }
        }
        
        internal static string Setting2_Paper_Width_Op6 {
            get {
                return ResourceManager.GetString("Setting2_Paper_Width_Op6", resourceCulture);
            }
        }
        
        internal static string Setting2_Paper_Width_Title {
            get {
                return ResourceManager.GetString("Setting2_Paper_Width_Title", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Density_Description {
            get {
                return ResourceManager.GetString("Setting2_Print_Density_Description", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Density_Description_BSC10 {
            get {
                return ResourceManager.GetString("Setting2_Print_Density_Description_BSC10", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Density_Op_1 {
            get {
                return ResourceManager.GetString("Setting2_Print_Density_Op_1", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Density_Op_2 {
            get {
                return ResourceManager.GetString("Setting2_Print_Density_Op_2", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Density_Op_3 {
            get {
                return ResourceManager.GetString("Setting2_Print_Density_Op_3", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Density_Op_4 {
            get {
                return ResourceManager.GetString("Setting2_Print_Density_Op_4", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Density_Op_5 {
            get {
                return ResourceManager.GetString("Setting2_Print_Density_Op_5", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Density_Op_6 {
            get {
                return ResourceManager.GetString("Setting2_Print_Density_Op_6", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Density_Op_7 {
            get {
                return ResourceManager.GetString("Setting2_Print_Density_Op_7", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Density_Op_7_Not_Darkest {
            get {
                return ResourceManager.GetString("Setting2_Print_Density_Op_7_Not_Darkest", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Density_Op_8 {
            get {
                return ResourceManager.GetString("Setting2_Print_Density_Op_8", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Density_Op_Mob0 {
            get {
                return ResourceManager.GetString("Setting2_Print_Density_Op_Mob0", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Density_Op_Mob1 {
            get {
                return ResourceManager.GetString("Setting2_Print_Density_Op_Mob1", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Density_Op_Mob2 {
            get {
                return ResourceManager.GetString("Setting2_Print_Density_Op_Mob2", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Density_Op_Mob3 {
            get {
                return ResourceManager.GetString("Setting2_Print_Density_Op_Mob3", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Density_Title {
            get {
                return ResourceManager.GetString("Setting2_Print_Density_Title", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Quality_Description {
            get {
                return ResourceManager.GetString("Setting2_Print_Quality_Description", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Quality_Op1 {
            get {
                return ResourceManager.GetString("Setting2_Print_Quality_Op1", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Quality_Op2 {
            get {
                return ResourceManager.GetString("Setting2_Print_Quality_Op2", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Quality_Title {
            get {
                return ResourceManager.GetString("Setting2_Print_Quality_Title", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Speed_Description {
            get {
                return ResourceManager.GetString("Setting2_Print_Speed_Description", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Speed_Mobile_Description {
            get {
                return ResourceManager.GetString("Setting2_Print_Speed_Mobile_Description", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Speed_Mobile_Title {
            get {
                return ResourceManager.GetString("Setting2_Print_Speed_Mobile_Title", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Speed_Op_Mob1 {
            get {
                return ResourceManager.GetString("Setting2_Print_Speed_Op_Mob1", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Speed_Op_Mob2 {
            get {
                return ResourceManager.GetString("Setting2_Print_Speed_Op_Mob2", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Speed_Op_SK1_110ms {
            get {
                return ResourceManager.GetString("Setting2_Print_Speed_Op_SK1_110ms", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Speed_Op_SK1_130ms {
            get {
                return ResourceManager.GetString("Setting2_Print_Speed_Op_SK1_130ms", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Speed_Op_SK1_150ms {
            get {
                return ResourceManager.GetString("Setting2_Print_Speed_Op_SK1_150ms", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Speed_Op_SK1_170ms {
            get {
                return ResourceManager.GetString("Setting2_Print_Speed_Op_SK1_170ms", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Speed_Op_SK1_190ms {
            get {
                return ResourceManager.GetString("Setting2_Print_Speed_Op_SK1_190ms", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Speed_Op_SK1_200ms {
            get {
                return ResourceManager.GetString("Setting2_Print_Speed_Op_SK1_200ms", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Speed_Op_SK1_220ms {
            get {
                return ResourceManager.GetString("Setting2_Print_Speed_Op_SK1_220ms", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Speed_Op_SK1_250ms {
            get {
                return ResourceManager.GetString("Setting2_Print_Speed_Op_SK1_250ms", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Speed_Op1 {
            get {
                return ResourceManager.GetString("Setting2_Print_Speed_Op1", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Speed_Op2 {
            get {
                return ResourceManager.GetString("Setting2_Print_Speed_Op2", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Speed_Op3 {
            get {
                return ResourceManager.GetString("Setting2_Print_Speed_Op3", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Speed_Op4 {
            get {
                return ResourceManager.GetString("Setting2_Print_Speed_Op4", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Speed_POP10_Description {
            get {
                return ResourceManager.GetString("Setting2_Print_Speed_POP10_Description", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Speed_SK1_Description {
            get {
                return ResourceManager.GetString("Setting2_Print_Speed_SK1_Description", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Speed_Title {
            get {
                return ResourceManager.GetString("Setting2_Print_Speed_Title", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Start_Length_Description {
            get {
                return ResourceManager.GetString("Setting2_Print_Start_Length_Description", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Start_Length_Op1 {
            get {
                return ResourceManager.GetString("Setting2_Print_Start_Length_Op1", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Start_Length_Op10 {
            get {
                return ResourceManager.GetString("Setting2_Print_Start_Length_Op10", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Start_Length_Op11 {
            get {
                return ResourceManager.GetString("Setting2_Print_Start_Length_Op11", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Start_Length_Op12 {
            get {
                return ResourceManager.GetString("Setting2_Print_Start_Length_Op12", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Start_Length_Op13 {
            get {
                return ResourceManager.GetString("Setting2_Print_Start_Length_Op13", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Start_Length_Op14 {
            get {
                return ResourceManager.GetString("Setting2_Print_Start_Length_Op14", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Start_Length_Op15 {
            get {
                return ResourceManager.GetString("Setting2_Print_Start_Length_Op15", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Start_Length_Op16 {
            get {
                return ResourceManager.GetString("Setting2_Print_Start_Length_Op16", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Start_Length_Op2 {
            get {
                return ResourceManager.GetString("Setting2_Print_Start_Length_Op2", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Start_Length_Op3 {
            get {
                return ResourceManager.GetString("Setting2_Print_Start_Length_Op3", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Start_Length_Op4 {
            get {
                return ResourceManager.GetString("Setting2_Print_Start_Length_Op4", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Start_Length_Op5 {
            get {
                return ResourceManager.GetString("Setting2_Print_Start_Length_Op5", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Start_Length_Op6 {
            get {
                return ResourceManager.GetString("Setting2_Print_Start_Length_Op6", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Start_Length_Op7 {
            get {
                return ResourceManager.GetString("Setting2_Print_Start_Length_Op7", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Start_Length_Op8 {
            get {
                return ResourceManager.GetString("Setting2_Print_Start_Length_Op8", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Start_Length_Op9 {
            get {
                return ResourceManager.GetString("Setting2_Print_Start_Length_Op9", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Start_Length_Title {
            get {
                return ResourceManager.GetString("Setting2_Print_Start_Length_Title", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Start_Timing_Description_0 {
            get {
                return ResourceManager.GetString("Setting2_Print_Start_Timing_Description_0", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Start_Timing_Description_1 {
            get {
                return ResourceManager.GetString("Setting2_Print_Start_Timing_Description_1", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Start_Timing_Description_2 {
            get {
                return ResourceManager.GetString("Setting2_Print_Start_Timing_Description_2", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Start_Timing_Description_3 {
            get {
                return ResourceManager.GetString("Setting2_Print_Start_Timing_Description_3", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Start_Timing_Op1 {
            get {
                return ResourceManager.GetString("Setting2_Print_Start_Timing_Op1", resourceCulture);
            }
        }
    }
}
