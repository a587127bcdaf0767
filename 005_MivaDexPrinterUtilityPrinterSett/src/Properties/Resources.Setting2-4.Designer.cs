namespace MivaDex.PrinterUtility.PrinterSettingsFn.Properties {
    internal partial class Resources {
        
        internal static string Setting2_Print_Start_Timing_Op2 {
            get {
                return ResourceManager.GetString("Setting2_Print_Start_Timing_Op2", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Start_Timing_Op3 {
            get {
                return ResourceManager.GetString("Setting2_Print_Start_Timing_Op3", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Start_Timing_Op4 {
            get {
                return ResourceManager.GetString("Setting2_Print_Start_Timing_Op4", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Start_Timing_Title {
            get {
                return ResourceManager.GetString("Setting2_Print_Start_Timing_Title", resourceCulture);
            }
        }
        
        internal static string Setting2_PrinterPerformance_Description {
            get {
                return ResourceManager.GetString("Setting2_PrinterPerformance_Description", resourceCulture);
            }
        }
        
        internal static string Setting2_PrinterPerformance_Op1 {
            get {
                return ResourceManager.GetString("Setting2_PrinterPerformance_Op1", resourceCulture);
            }
        }
        
        internal static string Setting2_PrinterPerformance_Op2 {
            get {
                return ResourceManager.GetString("Setting2_PrinterPerformance_Op2", resourceCulture);
            }
        }
        
        internal static string Setting2_PrinterPerformance_Title {
            get {
                return ResourceManager.GetString("Setting2_PrinterPerformance_Title", resourceCulture);
            }
        }
        
        internal static string Setting2_Recovery_After_Error_Decription {
            get {
                return ResourceManager.GetString("Setting2_Recovery_After_Error_Decription", resourceCulture);
            }
        }
        
        internal static string Setting2_Recovery_After_Error_Op1 {
            get {
                return ResourceManager.GetString("Setting2_Recovery_After_Error_Op1", resourceCulture);
            }
        }
        
        internal static string Setting2_Recovery_After_Error_Op2 {
            get {
                return ResourceManager.GetString("Setting2_Recovery_After_Error_Op2", resourceCulture);
            }
        }
        
        internal static string Setting2_Recovery_After_Error_Title {
            get {
                return ResourceManager.GetString("Setting2_Recovery_After_Error_Title", resourceCulture);
            }
        }
        
        internal static string Setting2_Refresh_Description {
            get {
                return ResourceManager.GetString("Setting2_Refresh_Description", resourceCulture);
            }
        }
        
        internal static string Setting2_Refresh_Op1 {
            get {
                return ResourceManager.GetString("Setting2_Refresh_Op1", resourceCulture);
            }
        }
        
        internal static string Setting2_Refresh_Op2 {
            get {
                return ResourceManager.GetString("Setting2_Refresh_Op2", resourceCulture);
            }
        }
        
        internal static string Setting2_Refresh_Title {
            get {
                return ResourceManager.GetString("Setting2_Refresh_Title", resourceCulture);
            }
        }
        
        internal static string Setting2_Upside_Down_Description {
            get {
                return ResourceManager.GetString("Setting2_Upside_Down_Description", resourceCulture);
            }
        }
        
        internal static string Setting2_Upside_Down_Op1 {
            get {
                return ResourceManager.GetString("Setting2_Upside_Down_Op1", resourceCulture);
            }
        }
        
        internal static string Setting2_Upside_Down_Op2 {
            get {
                return ResourceManager.GetString("Setting2_Upside_Down_Op2", resourceCulture);
            }
        }
        
        internal static string Setting2_Upside_Down_Title {
            get {
                return ResourceManager.GetString("Setting2_Upside_Down_Title", resourceCulture);
            }
        }
        
        internal static string Setting3_ANK_Character_Size_Description {
            get {
                return ResourceManager.GetString("Setting3_ANK_Character_Size_Description", resourceCulture);
            }
        }
        
        internal static string Setting3_ANK_Character_Size_Mob_Op1 {
            get {
                return ResourceManager.GetString("Setting3_ANK_Character_Size_Mob_Op1", resourceCulture);
            }
        }
        
        internal static string Setting3_ANK_Character_Size_Mob_Op2 {
            get {
                return ResourceManager.GetString("Setting3_ANK_Character_Size_Mob_Op2", resourceCulture);
            }
        }
        
        internal static string Setting3_ANK_Character_Size_Op1 {
            get {
                return ResourceManager.GetString("Setting3_ANK_Character_Size_Op1", resourceCulture);
            }
        }
        
        internal static string Setting3_ANK_Character_Size_Op2 {
            get {
                return ResourceManager.GetString("Setting3_ANK_Character_Size_Op2", resourceCulture);
            }
        }
        
        internal static string Setting3_ANK_Character_Size_SK1_Op1 {
            get {
                return ResourceManager.GetString("Setting3_ANK_Character_Size_SK1_Op1", resourceCulture);
            }
        }
        
        internal static string Setting3_ANK_Character_Size_SK1_Op2 {
            get {
                return ResourceManager.GetString("Setting3_ANK_Character_Size_SK1_Op2", resourceCulture);
            }
        }
        
        internal static string Setting3_ANK_Character_Size_Title {
            get {
                return ResourceManager.GetString("Setting3_ANK_Character_Size_Title", resourceCulture);
            }
        }
        
        internal static string Setting3_ANK_Dot_Count_Description {
            get {
                return ResourceManager.GetString("Setting3_ANK_Dot_Count_Description", resourceCulture);
            }
        }
        
        internal static string Setting3_ANK_Dot_Count_Op1 {
            get {
                return ResourceManager.GetString("Setting3_ANK_Dot_Count_Op1", resourceCulture);
            }
        }
        
        internal static string Setting3_ANK_Dot_Count_Op2 {
            get {
                return ResourceManager.GetString("Setting3_ANK_Dot_Count_Op2", resourceCulture);
            }
        }
        
        internal static string Setting3_ANK_Dot_Count_Title {
            get {
                return ResourceManager.GetString("Setting3_ANK_Dot_Count_Title", resourceCulture);
            }
        }
        
        internal static string Setting3_ANK_Right_Spacing_Description {
            get {
                return ResourceManager.GetString("Setting3_ANK_Right_Spacing_Description", resourceCulture);
            }
        }
        
        internal static string Setting3_ANK_Right_Spacing_Op1 {
            get {
                return ResourceManager.GetString("Setting3_ANK_Right_Spacing_Op1", resourceCulture);
            }
        }
        
        internal static string Setting3_ANK_Right_Spacing_Op2 {
            get {
                return ResourceManager.GetString("Setting3_ANK_Right_Spacing_Op2", resourceCulture);
            }
        }
        
        internal static string Setting3_ANK_Right_Spacing_Op3 {
            get {
                return ResourceManager.GetString("Setting3_ANK_Right_Spacing_Op3", resourceCulture);
            }
        }
        
        internal static string Setting3_ANK_Right_Spacing_Op4 {
            get {
                return ResourceManager.GetString("Setting3_ANK_Right_Spacing_Op4", resourceCulture);
            }
        }
        
        internal static string Setting3_ANK_Right_Spacing_Title {
            get {
                return ResourceManager.GetString("Setting3_ANK_Right_Spacing_Title", resourceCulture);
            }
        }
        
        internal static string Setting3_Chinese_Dot_Count_Description {
            get {
                return ResourceManager.GetString("Setting3_Chinese_Dot_Count_Description", resourceCulture);
            }
        }
        
        internal static string Setting3_Chinese_Dot_Count_Op1 {
            get {
                return ResourceManager.GetString("Setting3_Chinese_Dot_Count_Op1", resourceCulture);
            }
        }
        
        internal static string Setting3_Chinese_Dot_Count_Op2 {
            get {
                return ResourceManager.GetString("Setting3_Chinese_Dot_Count_Op2", resourceCulture);
            }
        }
        
        internal static string Setting3_Chinese_Dot_Count_Op3 {
            get {
                return ResourceManager.GetString("Setting3_Chinese_Dot_Count_Op3", resourceCulture);
            }
        }
        
        internal static string Setting3_Chinese_Dot_Count_Op4 {
            get {
                return ResourceManager.GetString("Setting3_Chinese_Dot_Count_Op4", resourceCulture);
            }
        }
        
        internal static string Setting3_Chinese_Dot_Count_Title {
            get {
                return ResourceManager.GetString("Setting3_Chinese_Dot_Count_Title", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Description_Dot {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Description_Dot", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Description_Thermal {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Description_Thermal", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Description_Thermal_NoDBCS {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Description_Thermal_NoDBCS", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op01 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op01", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op02 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op02", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op03 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op03", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op04 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op04", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op05 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op05", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op06 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op06", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op07 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op07", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op08 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op08", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op09 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op09", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op10 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op10", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op11 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op11", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op12 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op12", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op13 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op13", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op14 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op14", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op15 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op15", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op16 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op16", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op17 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op17", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op18 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op18", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op19 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op19", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op20 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op20", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op21 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op21", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op22 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op22", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op23 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op23", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op24 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op24", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op25 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op25", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op26 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op26", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op27 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op27", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op28 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op28", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op29 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op29", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op30 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op30", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op31 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op31", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op32 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op32", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op33 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op33", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op34 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op34", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op35 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op35", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op36 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op36", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op37 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op37", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op38 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op38", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op39 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op39", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op40 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op40", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op41 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op41", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op42 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op42", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op43 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op43", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op44 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op44", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op45 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op45", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op46 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op46", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op47 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op47", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op48 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op48", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op49 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op49", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op50 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op50", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op51 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op51", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Op52 {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Op52", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Tcvn_3_Capital {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Tcvn_3_Capital", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Tcvn_3_Small {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Tcvn_3_Small", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Title {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Title", resourceCulture);
            }
        }
        
        internal static string Setting3_CR_Code_Description_Dot {
            get {
                return ResourceManager.GetString("Setting3_CR_Code_Description_Dot", resourceCulture);
            }
        }
        
        internal static string Setting3_CR_Code_Description_Thermal {
            get {
                return ResourceManager.GetString("Setting3_CR_Code_Description_Thermal", resourceCulture);
            }
        }
        
        internal static string Setting3_CR_Code_Op1 {
            get {
                return ResourceManager.GetString("Setting3_CR_Code_Op1", resourceCulture);
            }
        }
        
        internal static string Setting3_CR_Code_Op2 {
            get {
                return ResourceManager.GetString("Setting3_CR_Code_Op2", resourceCulture);
            }
        }
        
        internal static string Setting3_CR_Code_Op3 {
            get {
                return ResourceManager.GetString("Setting3_CR_Code_Op3", resourceCulture);
            }
        }
        
        internal static string Setting3_CR_Code_Op4 {
            get {
                return ResourceManager.GetString("Setting3_CR_Code_Op4", resourceCulture);
            }
        }
        
        internal static string Setting3_CR_Code_Title {
            get {
                return ResourceManager.GetString("Setting3_CR_Code_Title", resourceCulture);
            }
        }
        
        internal static string Setting3_Kanji_Character_Size_Description {
            get {
                return ResourceManager.GetString("Setting3_Kanji_Character_Size_Description", resourceCulture);
            }
        }
        
        internal static string Setting3_Kanji_Character_Size_Op1 {
            get {
                return ResourceManager.GetString("Setting3_Kanji_Character_Size_Op1", resourceCulture);
            }
        }
        
        internal static string Setting3_Kanji_Character_Size_Op2 {
            get {
                return ResourceManager.GetString("Setting3_Kanji_Character_Size_Op2", resourceCulture);
            }
        }
        
        internal static string Setting3_Kanji_Character_Size_Title {
            get {
                return ResourceManager.GetString("Setting3_Kanji_Character_Size_Title", resourceCulture);
            }
        }
        
        internal static string Setting3_LineFeed_Amount_Description {
            get {
                return ResourceManager.GetString("Setting3_LineFeed_Amount_Description", resourceCulture);
            }
        }
        
        internal static string Setting3_LineFeed_Amount_Op1 {
            get {
                return ResourceManager.GetString("Setting3_LineFeed_Amount_Op1", resourceCulture);
            }
        }
        
        internal static string Setting3_LineFeed_Amount_Op2 {
            get {
                return ResourceManager.GetString("Setting3_LineFeed_Amount_Op2", resourceCulture);
            }
        }
        
        internal static string Setting3_LineFeed_Amount_Title {
            get {
                return ResourceManager.GetString("Setting3_LineFeed_Amount_Title", resourceCulture);
            }
        }
        
        internal static string Setting3_ShiftJIS_Description {
            get {
                return ResourceManager.GetString("Setting3_ShiftJIS_Description", resourceCulture);
            }
        }
        
        internal static string Setting3_ShiftJIS_Op1 {
            get {
                return ResourceManager.GetString("Setting3_ShiftJIS_Op1", resourceCulture);
            }
        }
        
        internal static string Setting3_ShiftJIS_Op2 {
            get {
                return ResourceManager.GetString("Setting3_ShiftJIS_Op2", resourceCulture);
            }
        }
        
        internal static string Setting3_ShiftJIS_Title {
            get {
                return ResourceManager.GetString("Setting3_ShiftJIS_Title", resourceCulture);
            }
        }
        
        internal static string Setting4_Automatic_Status_Description {
            get {
                return ResourceManager.GetString("Setting4_Automatic_Status_Description", resourceCulture);
            }
        }
        
        internal static string Setting4_Automatic_Status_Op1 {
            get {
                return ResourceManager.GetString("Setting4_Automatic_Status_Op1", resourceCulture);
            }
        }
        
        internal static string Setting4_Automatic_Status_Op2 {
            get {
                return ResourceManager.GetString("Setting4_Automatic_Status_Op2", resourceCulture);
            }
        }
        
        internal static string Setting4_Automatic_Status_Title {
            get {
                return ResourceManager.GetString("Setting4_Automatic_Status_Title", resourceCulture);
            }
        }
        
        internal static string Setting4_BasicCalcPitch_Description {
            get {
                return ResourceManager.GetString("Setting4_BasicCalcPitch_Description", resourceCulture);
            }
        }
        
        internal static string Setting4_BasicCalcPitch_Op1 {
            get {
                return ResourceManager.GetString("Setting4_BasicCalcPitch_Op1", resourceCulture);
            }
        }
        
        internal static string Setting4_BasicCalcPitch_Op2 {
            get {
                return ResourceManager.GetString("Setting4_BasicCalcPitch_Op2", resourceCulture);
            }
        }
        
        internal static string Setting4_BasicCalcPitch_Title {
            get {
                return ResourceManager.GetString("Setting4_BasicCalcPitch_Title", resourceCulture);
            }
        }
        
        internal static string Setting4_Broken_Head_Description {
            get {
                return ResourceManager.GetString("Setting4_Broken_Head_Description", resourceCulture);
            }
        }
        
        internal static string Setting4_Broken_Head_Op1 {
            get {
                return ResourceManager.GetString("Setting4_Broken_Head_Op1", resourceCulture);
            }
        }
        
        internal static string Setting4_Broken_Head_Op2 {
            get {
                return ResourceManager.GetString("Setting4_Broken_Head_Op2", resourceCulture);
            }
        }
        
        internal static string Setting4_Broken_Head_Title {
            get {
                return ResourceManager.GetString("Setting4_Broken_Head_Title", resourceCulture);
            }
        }
        
        internal static string Setting4_Color_Printing_Description_1 {
            get {
                return ResourceManager.GetString("Setting4_Color_Printing_Description_1", resourceCulture);
            }
        }
        
        internal static string Setting4_Color_Printing_Description_2 {
            get {
                return ResourceManager.GetString("Setting4_Color_Printing_Description_2", resourceCulture);
            }
        }
        
        internal static string Setting4_Color_Printing_Op1 {
            get {
                return ResourceManager.GetString("Setting4_Color_Printing_Op1", resourceCulture);
            }
        }
        
        internal static string Setting4_Color_Printing_Op2 {
            get {
                return ResourceManager.GetString("Setting4_Color_Printing_Op2", resourceCulture);
            }
        }
        
        internal static string Setting4_Color_Printing_Op3 {
            get {
                return ResourceManager.GetString("Setting4_Color_Printing_Op3", resourceCulture);
            }
        }
        
        internal static string Setting4_Color_Printing_Title {
            get {
                return ResourceManager.GetString("Setting4_Color_Printing_Title", resourceCulture);
            }
        }
        
        internal static string Setting4_Color_Printing_Title2 {
            get {
                return ResourceManager.GetString("Setting4_Color_Printing_Title2", resourceCulture);
            }
        }
        
        internal static string Setting4_Data_Reception_Error_Description {
            get {
                return ResourceManager.GetString("Setting4_Data_Reception_Error_Description", resourceCulture);
            }
        }
        
        internal static string Setting4_Data_Reception_Error_Op1 {
            get {
                return ResourceManager.GetString("Setting4_Data_Reception_Error_Op1", resourceCulture);
            }
        }
        
        internal static string Setting4_Data_Reception_Error_Op2 {
            get {
                return ResourceManager.GetString("Setting4_Data_Reception_Error_Op2", resourceCulture);
            }
        }
        
        internal static string Setting4_Data_Reception_Error_Title {
            get {
                return ResourceManager.GetString("Setting4_Data_Reception_Error_Title", resourceCulture);
            }
        }
        
        internal static string Setting4_DSR_Check_Description {
            get {
                return ResourceManager.GetString("Setting4_DSR_Check_Description", resourceCulture);
            }
        }
        
        internal static string Setting4_DSR_Check_Op1 {
            get {
                return ResourceManager.GetString("Setting4_DSR_Check_Op1", resourceCulture);
            }
        }
        
        internal static string Setting4_DSR_Check_Op2 {
            get {
                return ResourceManager.GetString("Setting4_DSR_Check_Op2", resourceCulture);
            }
        }
        
        internal static string Setting4_DSR_Check_Title {
            get {
                return ResourceManager.GetString("Setting4_DSR_Check_Title", resourceCulture);
            }
        }
        
        internal static string Setting4_EPSON_Compatible_Description_0 {
            get {
                return ResourceManager.GetString("Setting4_EPSON_Compatible_Description_0", resourceCulture);
            }
        }
        
        internal static string Setting4_EPSON_Compatible_Description_1 {
            get {
                return ResourceManager.GetString("Setting4_EPSON_Compatible_Description_1", resourceCulture);
            }
        }
        
        internal static string Setting4_EPSON_Compatible_Op1 {
            get {
                return ResourceManager.GetString("Setting4_EPSON_Compatible_Op1", resourceCulture);
            }
        }
        
        internal static string Setting4_EPSON_Compatible_Op2 {
            get {
                return ResourceManager.GetString("Setting4_EPSON_Compatible_Op2", resourceCulture);
            }
        }
        
        internal static string Setting4_EPSON_Compatible_Title {
            get {
                return ResourceManager.GetString("Setting4_EPSON_Compatible_Title", resourceCulture);
            }
        }
        
        internal static string Setting4_Function_ESC_RS_a_Description {
            get {
                return ResourceManager.GetString("Setting4_Function_ESC_RS_a_Description", resourceCulture);
            }
        }
        
        internal static string Setting4_Function_ESC_RS_a_Op1 {
            get {
                return ResourceManager.GetString("Setting4_Function_ESC_RS_a_Op1", resourceCulture);
            }
        }
        
        internal static string Setting4_Function_ESC_RS_a_Op2 {
            get {
                return ResourceManager.GetString("Setting4_Function_ESC_RS_a_Op2", resourceCulture);
            }
        }
        
        internal static string Setting4_Function_ESC_RS_a_Title {
            get {
                return ResourceManager.GetString("Setting4_Function_ESC_RS_a_Title", resourceCulture);
            }
        }
        
        internal static string Setting4_NSB_Description {
            get {
                return ResourceManager.GetString("Setting4_NSB_Description", resourceCulture);
            }
        }
        
        internal static string Setting4_NSB_Op1 {
            get {
                return ResourceManager.GetString("Setting4_NSB_Op1", resourceCulture);
            }
        }
        
        internal static string Setting4_NSB_Op2 {
            get {
                return ResourceManager.GetString("Setting4_NSB_Op2", resourceCulture);
            }
        }
        
        internal static string Setting4_NSB_Title {
            get {
                return ResourceManager.GetString("Setting4_NSB_Title", resourceCulture);
            }
        }
        
        internal static string Setting4_Paper_Size_Title {
            get {
                return ResourceManager.GetString("Setting4_Paper_Size_Title", resourceCulture);
            }
        }
        
        internal static string Setting4_Printable_Area_Description_0 {
            get {
                return ResourceManager.GetString("Setting4_Printable_Area_Description_0", resourceCulture);
            }
        }
        
        internal static string Setting4_Printable_Area_Description_1 {
            get {
                return ResourceManager.GetString("Setting4_Printable_Area_Description_1", resourceCulture);
            }
        }
        
        internal static string Setting4_Printable_Area_Description_2 {
            get {
                return ResourceManager.GetString("Setting4_Printable_Area_Description_2", resourceCulture);
            }
        }
        
        internal static string Setting4_Printable_Area_Description_3 {
            get {
                return ResourceManager.GetString("Setting4_Printable_Area_Description_3", resourceCulture);
            }
        }
        
        internal static string Setting4_Printable_Area_Description_4 {
            get {
                return ResourceManager.GetString("Setting4_Printable_Area_Description_4", resourceCulture);
            }
        }
        
        internal static string Setting4_Printable_Area_Op_104 {
            get {
                return ResourceManager.GetString("Setting4_Printable_Area_Op_104", resourceCulture);
            }
        }
        
        internal static string Setting4_Printable_Area_Op_30 {
            get {
                return ResourceManager.GetString("Setting4_Printable_Area_Op_30", resourceCulture);
            }
        }
        
        internal static string Setting4_Printable_Area_Op_31 {
            get {
                return ResourceManager.GetString("Setting4_Printable_Area_Op_31", resourceCulture);
            }
        }
        
        internal static string Setting4_Printable_Area_Op_32 {
            get {
                return ResourceManager.GetString("Setting4_Printable_Area_Op_32", resourceCulture);
            }
        }
        
        internal static string Setting4_Printable_Area_Op_33 {
            get {
                return ResourceManager.GetString("Setting4_Printable_Area_Op_33", resourceCulture);
            }
        }
        
        internal static string Setting4_Printable_Area_Op_34 {
            get {
                return ResourceManager.GetString("Setting4_Printable_Area_Op_34", resourceCulture);
            }
        }
        
        internal static string Setting4_Printable_Area_Op_345 {
            get {
                return ResourceManager.GetString("Setting4_Printable_Area_Op_345", resourceCulture);
            }
        }
        
        internal static string Setting4_Printable_Area_Op_35 {
            get {
                return ResourceManager.GetString("Setting4_Printable_Area_Op_35", resourceCulture);
            }
        }
        
        internal static string Setting4_Printable_Area_Op_36 {
            get {
                return ResourceManager.GetString("Setting4_Printable_Area_Op_36", resourceCulture);
            }
        }
        
        internal static string Setting4_Printable_Area_Op_37 {
            get {
                return ResourceManager.GetString("Setting4_Printable_Area_Op_37", resourceCulture);
            }
        }
        
        internal static string Setting4_Printable_Area_Op_38 {
            get {
                return ResourceManager.GetString("Setting4_Printable_Area_Op_38", resourceCulture);
            }
        }
        
        internal static string Setting4_Printable_Area_Op_39 {
            get {
                return ResourceManager.GetString("Setting4_Printable_Area_Op_39", resourceCulture);
            }
        }
        
        internal static string Setting4_Printable_Area_Op_40 {
            get {
                return ResourceManager.GetString("Setting4_Printable_Area_Op_40", resourceCulture);
            }
        }
        
        internal static string Setting4_Printable_Area_Op_41 {
            get {
                return ResourceManager.GetString("Setting4_Printable_Area_Op_41", resourceCulture);
            }
        }
        
        internal static string Setting4_Printable_Area_Op_42 {
            get {
                return ResourceManager.GetString("Setting4_Printable_Area_Op_42", resourceCulture);
            }
        }
        
        internal static string Setting4_Printable_Area_Op_43 {
            get {
                return ResourceManager.GetString("Setting4_Printable_Area_Op_43", resourceCulture);
            }
        }
        
        internal static string Setting4_Printable_Area_Op_44 {
            get {
                return ResourceManager.GetString("Setting4_Printable_Area_Op_44", resourceCulture);
            }
        }
    }
}
