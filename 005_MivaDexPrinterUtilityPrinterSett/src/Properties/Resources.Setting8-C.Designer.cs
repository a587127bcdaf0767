namespace MivaDex.PrinterUtility.PrinterSettingsFn.Properties {
    internal partial class Resources {
        
        internal static string Setting8_Font_Width_Reduction_Op2 {
            get {
                return ResourceManager.GetString("Setting8_Font_Width_Reduction_Op2", resourceCulture);
            }
        }
        
        internal static string Setting8_Font_Width_Reduction_Title {
            get {
                return ResourceManager.GetString("Setting8_Font_Width_Reduction_Title", resourceCulture);
            }
        }
        
        internal static string Setting8_PageMode_Format_Description {
            get {
                return ResourceManager.GetString("Setting8_PageMode_Format_Description", resourceCulture);
            }
        }
        
        internal static string Setting8_PageMode_Format_Op1 {
            get {
                return ResourceManager.GetString("Setting8_PageMode_Format_Op1", resourceCulture);
            }
        }
        
        internal static string Setting8_PageMode_Format_Op2 {
            get {
                return ResourceManager.GetString("Setting8_PageMode_Format_Op2", resourceCulture);
            }
        }
        
        internal static string Setting8_PageMode_Format_Op3 {
            get {
                return ResourceManager.GetString("Setting8_PageMode_Format_Op3", resourceCulture);
            }
        }
        
        internal static string Setting8_PageMode_Format_Title {
            get {
                return ResourceManager.GetString("Setting8_PageMode_Format_Title", resourceCulture);
            }
        }
        
        internal static string Setting8_ReducedSize_Printing_Landscape_Description {
            get {
                return ResourceManager.GetString("Setting8_ReducedSize_Printing_Landscape_Description", resourceCulture);
            }
        }
        
        internal static string Setting8_ReducedSize_Printing_Landscape_Description2 {
            get {
                return ResourceManager.GetString("Setting8_ReducedSize_Printing_Landscape_Description2", resourceCulture);
            }
        }
        
        internal static string Setting8_ReducedSize_Printing_Landscape_Description3 {
            get {
                return ResourceManager.GetString("Setting8_ReducedSize_Printing_Landscape_Description3", resourceCulture);
            }
        }
        
        internal static string Setting8_ReducedSize_Printing_Landscape_Description4 {
            get {
                return ResourceManager.GetString("Setting8_ReducedSize_Printing_Landscape_Description4", resourceCulture);
            }
        }
        
        internal static string Setting8_ReducedSize_Printing_Landscape_Op1 {
            get {
                return ResourceManager.GetString("Setting8_ReducedSize_Printing_Landscape_Op1", resourceCulture);
            }
        }
        
        internal static string Setting8_ReducedSize_Printing_Landscape_Op2 {
            get {
                return ResourceManager.GetString("Setting8_ReducedSize_Printing_Landscape_Op2", resourceCulture);
            }
        }
        
        internal static string Setting8_ReducedSize_Printing_Landscape_Op3 {
            get {
                return ResourceManager.GetString("Setting8_ReducedSize_Printing_Landscape_Op3", resourceCulture);
            }
        }
        
        internal static string Setting8_ReducedSize_Printing_Landscape_Op4 {
            get {
                return ResourceManager.GetString("Setting8_ReducedSize_Printing_Landscape_Op4", resourceCulture);
            }
        }
        
        internal static string Setting8_ReducedSize_Printing_Landscape_Op5 {
            get {
                return ResourceManager.GetString("Setting8_ReducedSize_Printing_Landscape_Op5", resourceCulture);
            }
        }
        
        internal static string Setting8_ReducedSize_Printing_Landscape_Title {
            get {
                return ResourceManager.GetString("Setting8_ReducedSize_Printing_Landscape_Title", resourceCulture);
            }
        }
        
        internal static string Setting8_ReducedSize_Printing_Portrait_Description {
            get {
                return ResourceManager.GetString("Setting8_ReducedSize_Printing_Portrait_Description", resourceCulture);
            }
        }
        
        internal static string Setting8_ReducedSize_Printing_Portrait_Description2 {
            get {
                return ResourceManager.GetString("Setting8_ReducedSize_Printing_Portrait_Description2", resourceCulture);
            }
        }
        
        internal static string Setting8_ReducedSize_Printing_Portrait_Description3 {
            get {
                return ResourceManager.GetString("Setting8_ReducedSize_Printing_Portrait_Description3", resourceCulture);
            }
        }
        
        internal static string Setting8_ReducedSize_Printing_Portrait_Op1 {
            get {
                return ResourceManager.GetString("Setting8_ReducedSize_Printing_Portrait_Op1", resourceCulture);
            }
        }
        
        internal static string Setting8_ReducedSize_Printing_Portrait_Op2 {
            get {
                return ResourceManager.GetString("Setting8_ReducedSize_Printing_Portrait_Op2", resourceCulture);
            }
        }
        
        internal static string Setting8_ReducedSize_Printing_Portrait_Op3 {
            get {
                return ResourceManager.GetString("Setting8_ReducedSize_Printing_Portrait_Op3", resourceCulture);
            }
        }
        
        internal static string Setting8_ReducedSize_Printing_Portrait_Title {
            get {
                return ResourceManager.GetString("Setting8_ReducedSize_Printing_Portrait_Title", resourceCulture);
            }
        }
        
        internal static string Setting8_Vertical_Length_Reduction_Description {
            get {
                return ResourceManager.GetString("Setting8_Vertical_Length_Reduction_Description", resourceCulture);
            }
        }
        
        internal static string Setting8_Vertical_Length_Reduction_Op1 {
            get {
                return ResourceManager.GetString("Setting8_Vertical_Length_Reduction_Op1", resourceCulture);
            }
        }
        
        internal static string Setting8_Vertical_Length_Reduction_Op2 {
            get {
                return ResourceManager.GetString("Setting8_Vertical_Length_Reduction_Op2", resourceCulture);
            }
        }
        
        internal static string Setting8_Vertical_Length_Reduction_Title {
            get {
                return ResourceManager.GetString("Setting8_Vertical_Length_Reduction_Title", resourceCulture);
            }
        }
        
        internal static string Setting9_Buzzer_Pulse_Width_Description {
            get {
                return ResourceManager.GetString("Setting9_Buzzer_Pulse_Width_Description", resourceCulture);
            }
        }
        
        internal static string Setting9_Buzzer_Pulse_Width_Op1 {
            get {
                return ResourceManager.GetString("Setting9_Buzzer_Pulse_Width_Op1", resourceCulture);
            }
        }
        
        internal static string Setting9_Buzzer_Pulse_Width_Op2 {
            get {
                return ResourceManager.GetString("Setting9_Buzzer_Pulse_Width_Op2", resourceCulture);
            }
        }
        
        internal static string Setting9_Buzzer_Pulse_Width_Op3 {
            get {
                return ResourceManager.GetString("Setting9_Buzzer_Pulse_Width_Op3", resourceCulture);
            }
        }
        
        internal static string Setting9_Buzzer_Pulse_Width_Op4 {
            get {
                return ResourceManager.GetString("Setting9_Buzzer_Pulse_Width_Op4", resourceCulture);
            }
        }
        
        internal static string Setting9_Buzzer_Pulse_Width_Title {
            get {
                return ResourceManager.GetString("Setting9_Buzzer_Pulse_Width_Title", resourceCulture);
            }
        }
        
        internal static string Setting9_Buzzer_Ring_Error_Description {
            get {
                return ResourceManager.GetString("Setting9_Buzzer_Ring_Error_Description", resourceCulture);
            }
        }
        
        internal static string Setting9_Buzzer_Ring_Error_Op1 {
            get {
                return ResourceManager.GetString("Setting9_Buzzer_Ring_Error_Op1", resourceCulture);
            }
        }
        
        internal static string Setting9_Buzzer_Ring_Error_Op2 {
            get {
                return ResourceManager.GetString("Setting9_Buzzer_Ring_Error_Op2", resourceCulture);
            }
        }
        
        internal static string Setting9_Buzzer_Ring_Error_Title {
            get {
                return ResourceManager.GetString("Setting9_Buzzer_Ring_Error_Title", resourceCulture);
            }
        }
        
        internal static string Setting9_Output_Buzzer_Description {
            get {
                return ResourceManager.GetString("Setting9_Output_Buzzer_Description", resourceCulture);
            }
        }
        
        internal static string Setting9_Output_Buzzer_Op1 {
            get {
                return ResourceManager.GetString("Setting9_Output_Buzzer_Op1", resourceCulture);
            }
        }
        
        internal static string Setting9_Output_Buzzer_Op2 {
            get {
                return ResourceManager.GetString("Setting9_Output_Buzzer_Op2", resourceCulture);
            }
        }
        
        internal static string Setting9_Output_Buzzer_Title {
            get {
                return ResourceManager.GetString("Setting9_Output_Buzzer_Title", resourceCulture);
            }
        }
        
        internal static string SettingA_NearEnd_Sensor_Description {
            get {
                return ResourceManager.GetString("SettingA_NearEnd_Sensor_Description", resourceCulture);
            }
        }
        
        internal static string SettingA_NearEnd_Sensor_Description_1 {
            get {
                return ResourceManager.GetString("SettingA_NearEnd_Sensor_Description_1", resourceCulture);
            }
        }
        
        internal static string SettingA_NearEnd_Sensor_Description_2 {
            get {
                return ResourceManager.GetString("SettingA_NearEnd_Sensor_Description_2", resourceCulture);
            }
        }
        
        internal static string SettingA_NearEnd_Sensor_Op1 {
            get {
                return ResourceManager.GetString("SettingA_NearEnd_Sensor_Op1", resourceCulture);
            }
        }
        
        internal static string SettingA_NearEnd_Sensor_Op2 {
            get {
                return ResourceManager.GetString("SettingA_NearEnd_Sensor_Op2", resourceCulture);
            }
        }
        
        internal static string SettingA_NearEnd_Sensor_Position_Description {
            get {
                return ResourceManager.GetString("SettingA_NearEnd_Sensor_Position_Description", resourceCulture);
            }
        }
        
        internal static string SettingA_NearEnd_Sensor_Position_Op1 {
            get {
                return ResourceManager.GetString("SettingA_NearEnd_Sensor_Position_Op1", resourceCulture);
            }
        }
        
        internal static string SettingA_NearEnd_Sensor_Position_Op2 {
            get {
                return ResourceManager.GetString("SettingA_NearEnd_Sensor_Position_Op2", resourceCulture);
            }
        }
        
        internal static string SettingA_NearEnd_Sensor_Position_Title {
            get {
                return ResourceManager.GetString("SettingA_NearEnd_Sensor_Position_Title", resourceCulture);
            }
        }
        
        internal static string SettingA_NearEnd_Sensor_Title {
            get {
                return ResourceManager.GetString("SettingA_NearEnd_Sensor_Title", resourceCulture);
            }
        }
        
        internal static string SettingA_NearEnd_Sensor_Type_Description {
            get {
                return ResourceManager.GetString("SettingA_NearEnd_Sensor_Type_Description", resourceCulture);
            }
        }
        
        internal static string SettingA_NearEnd_Sensor_Type_Op1 {
            get {
                return ResourceManager.GetString("SettingA_NearEnd_Sensor_Type_Op1", resourceCulture);
            }
        }
        
        internal static string SettingA_NearEnd_Sensor_Type_Op2 {
            get {
                return ResourceManager.GetString("SettingA_NearEnd_Sensor_Type_Op2", resourceCulture);
            }
        }
        
        internal static string SettingA_NearEnd_Sensor_Type_Title {
            get {
                return ResourceManager.GetString("SettingA_NearEnd_Sensor_Type_Title", resourceCulture);
            }
        }
        
        internal static string SettingA_NearEnd_Signal_Level_Description {
            get {
                return ResourceManager.GetString("SettingA_NearEnd_Signal_Level_Description", resourceCulture);
            }
        }
        
        internal static string SettingA_NearEnd_Signal_Level_Op1 {
            get {
                return ResourceManager.GetString("SettingA_NearEnd_Signal_Level_Op1", resourceCulture);
            }
        }
        
        internal static string SettingA_NearEnd_Signal_Level_Op2 {
            get {
                return ResourceManager.GetString("SettingA_NearEnd_Signal_Level_Op2", resourceCulture);
            }
        }
        
        internal static string SettingA_NearEnd_Signal_Level_Title {
            get {
                return ResourceManager.GetString("SettingA_NearEnd_Signal_Level_Title", resourceCulture);
            }
        }
        
        internal static string SettingA_Parallel_PaperEnd_Description {
            get {
                return ResourceManager.GetString("SettingA_Parallel_PaperEnd_Description", resourceCulture);
            }
        }
        
        internal static string SettingA_Parallel_PaperEnd_Description_2 {
            get {
                return ResourceManager.GetString("SettingA_Parallel_PaperEnd_Description_2", resourceCulture);
            }
        }
        
        internal static string SettingA_Parallel_PaperEnd_Op1 {
            get {
                return ResourceManager.GetString("SettingA_Parallel_PaperEnd_Op1", resourceCulture);
            }
        }
        
        internal static string SettingA_Parallel_PaperEnd_Op2 {
            get {
                return ResourceManager.GetString("SettingA_Parallel_PaperEnd_Op2", resourceCulture);
            }
        }
        
        internal static string SettingA_Parallel_PaperEnd_Title {
            get {
                return ResourceManager.GetString("SettingA_Parallel_PaperEnd_Title", resourceCulture);
            }
        }
        
        internal static string SettingA_Stack_Sensor_Description {
            get {
                return ResourceManager.GetString("SettingA_Stack_Sensor_Description", resourceCulture);
            }
        }
        
        internal static string SettingA_Stack_Sensor_Op1 {
            get {
                return ResourceManager.GetString("SettingA_Stack_Sensor_Op1", resourceCulture);
            }
        }
        
        internal static string SettingA_Stack_Sensor_Op2 {
            get {
                return ResourceManager.GetString("SettingA_Stack_Sensor_Op2", resourceCulture);
            }
        }
        
        internal static string SettingA_Stack_Sensor_Title {
            get {
                return ResourceManager.GetString("SettingA_Stack_Sensor_Title", resourceCulture);
            }
        }
        
        internal static string SettingA_TakenSensor_Buzzer_Description {
            get {
                return ResourceManager.GetString("SettingA_TakenSensor_Buzzer_Description", resourceCulture);
            }
        }
        
        internal static string SettingA_TakenSensor_Buzzer_Op1 {
            get {
                return ResourceManager.GetString("SettingA_TakenSensor_Buzzer_Op1", resourceCulture);
            }
        }
        
        internal static string SettingA_TakenSensor_Buzzer_Op2 {
            get {
                return ResourceManager.GetString("SettingA_TakenSensor_Buzzer_Op2", resourceCulture);
            }
        }
        
        internal static string SettingA_TakenSensor_Buzzer_Title {
            get {
                return ResourceManager.GetString("SettingA_TakenSensor_Buzzer_Title", resourceCulture);
            }
        }
        
        internal static string SettingA_TakenSensor_Function_Description {
            get {
                return ResourceManager.GetString("SettingA_TakenSensor_Function_Description", resourceCulture);
            }
        }
        
        internal static string SettingA_TakenSensor_Function_Op1 {
            get {
                return ResourceManager.GetString("SettingA_TakenSensor_Function_Op1", resourceCulture);
            }
        }
        
        internal static string SettingA_TakenSensor_Function_Op2 {
            get {
                return ResourceManager.GetString("SettingA_TakenSensor_Function_Op2", resourceCulture);
            }
        }
        
        internal static string SettingA_TakenSensor_Function_Title {
            get {
                return ResourceManager.GetString("SettingA_TakenSensor_Function_Title", resourceCulture);
            }
        }
        
        internal static string SettingA_TakenSensor_Status_Description {
            get {
                return ResourceManager.GetString("SettingA_TakenSensor_Status_Description", resourceCulture);
            }
        }
        
        internal static string SettingA_TakenSensor_Status_Op1 {
            get {
                return ResourceManager.GetString("SettingA_TakenSensor_Status_Op1", resourceCulture);
            }
        }
        
        internal static string SettingA_TakenSensor_Status_Op2 {
            get {
                return ResourceManager.GetString("SettingA_TakenSensor_Status_Op2", resourceCulture);
            }
        }
        
        internal static string SettingA_TakenSensor_Status_Title {
            get {
                return ResourceManager.GetString("SettingA_TakenSensor_Status_Title", resourceCulture);
            }
        }
        
        internal static string SettingA_TakenSensor_Timeout_Description {
            get {
                return ResourceManager.GetString("SettingA_TakenSensor_Timeout_Description", resourceCulture);
            }
        }
        
        internal static string SettingA_TakenSensor_Timeout_Op1 {
            get {
                return ResourceManager.GetString("SettingA_TakenSensor_Timeout_Op1", resourceCulture);
            }
        }
        
        internal static string SettingA_TakenSensor_Timeout_Op2 {
            get {
                return ResourceManager.GetString("SettingA_TakenSensor_Timeout_Op2", resourceCulture);
            }
        }
        
        internal static string SettingA_TakenSensor_Timeout_Op3 {
            get {
                return ResourceManager.GetString("SettingA_TakenSensor_Timeout_Op3", resourceCulture);
            }
        }
        
        internal static string SettingA_TakenSensor_Timeout_Op4 {
            get {
                return ResourceManager.GetString("SettingA_TakenSensor_Timeout_Op4", resourceCulture);
            }
        }
        
        internal static string SettingA_TakenSensor_Timeout_Title {
            get {
                return ResourceManager.GetString("SettingA_TakenSensor_Timeout_Title", resourceCulture);
            }
        }
        
        internal static string SettingB_Buffer_Clear_Description {
            get {
                return ResourceManager.GetString("SettingB_Buffer_Clear_Description", resourceCulture);
            }
        }
        
        internal static string SettingB_Buffer_Clear_Op1 {
            get {
                return ResourceManager.GetString("SettingB_Buffer_Clear_Op1", resourceCulture);
            }
        }
        
        internal static string SettingB_Buffer_Clear_Op2 {
            get {
                return ResourceManager.GetString("SettingB_Buffer_Clear_Op2", resourceCulture);
            }
        }
        
        internal static string SettingB_Buffer_Clear_Title {
            get {
                return ResourceManager.GetString("SettingB_Buffer_Clear_Title", resourceCulture);
            }
        }
        
        internal static string SettingB_Data_Pool_Mode_Description {
            get {
                return ResourceManager.GetString("SettingB_Data_Pool_Mode_Description", resourceCulture);
            }
        }
        
        internal static string SettingB_Data_Pool_Mode_Op1 {
            get {
                return ResourceManager.GetString("SettingB_Data_Pool_Mode_Op1", resourceCulture);
            }
        }
        
        internal static string SettingB_Data_Pool_Mode_Op2 {
            get {
                return ResourceManager.GetString("SettingB_Data_Pool_Mode_Op2", resourceCulture);
            }
        }
        
        internal static string SettingB_Data_Pool_Mode_Title {
            get {
                return ResourceManager.GetString("SettingB_Data_Pool_Mode_Title", resourceCulture);
            }
        }
        
        internal static string SettingB_DataTimeout_Description {
            get {
                return ResourceManager.GetString("SettingB_DataTimeout_Description", resourceCulture);
            }
        }
        
        internal static string SettingB_DataTimeout_Op1 {
            get {
                return ResourceManager.GetString("SettingB_DataTimeout_Op1", resourceCulture);
            }
        }
        
        internal static string SettingB_DataTimeout_Op2 {
            get {
                return ResourceManager.GetString("SettingB_DataTimeout_Op2", resourceCulture);
            }
        }
        
        internal static string SettingB_DataTimeout_Title {
            get {
                return ResourceManager.GetString("SettingB_DataTimeout_Title", resourceCulture);
            }
        }
        
        internal static string SettingB_DataTimeoutHW_Description {
            get {
                return ResourceManager.GetString("SettingB_DataTimeoutHW_Description", resourceCulture);
            }
        }
        
        internal static string SettingB_DataTimeoutHW_Description2 {
            get {
                return ResourceManager.GetString("SettingB_DataTimeoutHW_Description2", resourceCulture);
            }
        }
        
        internal static string SettingB_DataTimeoutHW_Description3 {
            get {
                return ResourceManager.GetString("SettingB_DataTimeoutHW_Description3", resourceCulture);
            }
        }
        
        internal static string SettingB_DataTimeoutHW_Op1 {
            get {
                return ResourceManager.GetString("SettingB_DataTimeoutHW_Op1", resourceCulture);
            }
        }
        
        internal static string SettingB_DataTimeoutHW_Op2 {
            get {
                return ResourceManager.GetString("SettingB_DataTimeoutHW_Op2", resourceCulture);
            }
        }
        
        internal static string SettingB_DataTimeoutHW_Title {
            get {
                return ResourceManager.GetString("SettingB_DataTimeoutHW_Title", resourceCulture);
            }
        }
        
        internal static string SettingB_DataTimeoutHW_Title2 {
            get {
                return ResourceManager.GetString("SettingB_DataTimeoutHW_Title2", resourceCulture);
            }
        }
        
        internal static string SettingB_Error_Recovery_Description {
            get {
                return ResourceManager.GetString("SettingB_Error_Recovery_Description", resourceCulture);
            }
        }
        
        internal static string SettingB_Error_Recovery_Op1 {
            get {
                return ResourceManager.GetString("SettingB_Error_Recovery_Op1", resourceCulture);
            }
        }
        
        internal static string SettingB_Error_Recovery_Op2 {
            get {
                return ResourceManager.GetString("SettingB_Error_Recovery_Op2", resourceCulture);
            }
        }
        
        internal static string SettingB_Error_Recovery_Title {
            get {
                return ResourceManager.GetString("SettingB_Error_Recovery_Title", resourceCulture);
            }
        }
        
        internal static string SettingB_ETB_Counter_Description {
            get {
                return ResourceManager.GetString("SettingB_ETB_Counter_Description", resourceCulture);
            }
        }
        
        internal static string SettingB_ETB_Counter_Op1 {
            get {
                return ResourceManager.GetString("SettingB_ETB_Counter_Op1", resourceCulture);
            }
        }
        
        internal static string SettingB_ETB_Counter_Op2 {
            get {
                return ResourceManager.GetString("SettingB_ETB_Counter_Op2", resourceCulture);
            }
        }
        
        internal static string SettingB_ETB_Counter_Title {
            get {
                return ResourceManager.GetString("SettingB_ETB_Counter_Title", resourceCulture);
            }
        }
        
        internal static string SettingB_PrinterResetInErrorRecovery_Description {
            get {
                return ResourceManager.GetString("SettingB_PrinterResetInErrorRecovery_Description", resourceCulture);
            }
        }
        
        internal static string SettingB_PrinterResetInErrorRecovery_Op1 {
            get {
                return ResourceManager.GetString("SettingB_PrinterResetInErrorRecovery_Op1", resourceCulture);
            }
        }
        
        internal static string SettingB_PrinterResetInErrorRecovery_Op2 {
            get {
                return ResourceManager.GetString("SettingB_PrinterResetInErrorRecovery_Op2", resourceCulture);
            }
        }
        
        internal static string SettingB_PrinterResetInErrorRecovery_Title {
            get {
                return ResourceManager.GetString("SettingB_PrinterResetInErrorRecovery_Title", resourceCulture);
            }
        }
        
        internal static string SettingB_Receive_Buffer_Size_Description {
            get {
                return ResourceManager.GetString("SettingB_Receive_Buffer_Size_Description", resourceCulture);
            }
        }
        
        internal static string SettingB_Receive_Buffer_Size_Op1 {
            get {
                return ResourceManager.GetString("SettingB_Receive_Buffer_Size_Op1", resourceCulture);
            }
        }
        
        internal static string SettingB_Receive_Buffer_Size_Op2 {
            get {
                return ResourceManager.GetString("SettingB_Receive_Buffer_Size_Op2", resourceCulture);
            }
        }
        
        internal static string SettingB_Receive_Buffer_Size_Op3 {
            get {
                return ResourceManager.GetString("SettingB_Receive_Buffer_Size_Op3", resourceCulture);
            }
        }
        
        internal static string SettingB_Receive_Buffer_Size_Op4 {
            get {
                return ResourceManager.GetString("SettingB_Receive_Buffer_Size_Op4", resourceCulture);
            }
        }
        
        internal static string SettingB_Receive_Buffer_Size_Op5 {
            get {
                return ResourceManager.GetString("SettingB_Receive_Buffer_Size_Op5", resourceCulture);
            }
        }
        
        internal static string SettingB_Receive_Buffer_Size_Op6 {
            get {
                return ResourceManager.GetString("SettingB_Receive_Buffer_Size_Op6", resourceCulture);
            }
        }
        
        internal static string SettingB_Receive_Buffer_Size_Op7 {
            get {
                return ResourceManager.GetString("SettingB_Receive_Buffer_Size_Op7", resourceCulture);
            }
        }
        
        internal static string SettingB_Receive_Buffer_Size_Op8 {
            get {
                return ResourceManager.GetString("SettingB_Receive_Buffer_Size_Op8", resourceCulture);
            }
        }
        
        internal static string SettingB_Receive_Buffer_Size_Title {
            get {
                return ResourceManager.GetString("SettingB_Receive_Buffer_Size_Title", resourceCulture);
            }
        }
        
        internal static string SettingB_Receive_Mode_Description {
            get {
                return ResourceManager.GetString("SettingB_Receive_Mode_Description", resourceCulture);
            }
        }
        
        internal static string SettingB_Receive_Mode_Op1 {
            get {
                return ResourceManager.GetString("SettingB_Receive_Mode_Op1", resourceCulture);
            }
        }
        
        internal static string SettingB_Receive_Mode_Op2 {
            get {
                return ResourceManager.GetString("SettingB_Receive_Mode_Op2", resourceCulture);
            }
        }
        
        internal static string SettingB_Receive_Mode_Title {
            get {
                return ResourceManager.GetString("SettingB_Receive_Mode_Title", resourceCulture);
            }
        }
        
        internal static string SettingB_Serial_Error_Handling_Description {
            get {
                return ResourceManager.GetString("SettingB_Serial_Error_Handling_Description", resourceCulture);
            }
        }
        
        internal static string SettingB_Serial_Error_Handling_Op1 {
            get {
                return ResourceManager.GetString("SettingB_Serial_Error_Handling_Op1", resourceCulture);
            }
        }
        
        internal static string SettingB_Serial_Error_Handling_Op2 {
            get {
                return ResourceManager.GetString("SettingB_Serial_Error_Handling_Op2", resourceCulture);
            }
        }
        
        internal static string SettingB_Serial_Error_Handling_Title {
            get {
                return ResourceManager.GetString("SettingB_Serial_Error_Handling_Title", resourceCulture);
            }
        }
        
        internal static string SettingB_Status_Sending_Condition_Description {
            get {
                return ResourceManager.GetString("SettingB_Status_Sending_Condition_Description", resourceCulture);
            }
        }
        
        internal static string SettingB_Status_Sending_Condition_Op1 {
            get {
                return ResourceManager.GetString("SettingB_Status_Sending_Condition_Op1", resourceCulture);
            }
        }
        
        internal static string SettingB_Status_Sending_Condition_Op2 {
            get {
                return ResourceManager.GetString("SettingB_Status_Sending_Condition_Op2", resourceCulture);
            }
        }
        
        internal static string SettingB_Status_Sending_Condition_Title {
            get {
                return ResourceManager.GetString("SettingB_Status_Sending_Condition_Title", resourceCulture);
            }
        }
        
        internal static string SettingB_XonXoff_Description {
            get {
                return ResourceManager.GetString("SettingB_XonXoff_Description", resourceCulture);
            }
        }
        
        internal static string SettingB_XonXoff_Op1 {
            get {
                return ResourceManager.GetString("SettingB_XonXoff_Op1", resourceCulture);
            }
        }
        
        internal static string SettingB_XonXoff_Op2 {
            get {
                return ResourceManager.GetString("SettingB_XonXoff_Op2", resourceCulture);
            }
        }
        
        internal static string SettingB_XonXoff_Title {
            get {
                return ResourceManager.GetString("SettingB_XonXoff_Title", resourceCulture);
            }
        }
        
        internal static string SettingC_1284_DeviceID_Description {
            get {
                return ResourceManager.GetString("SettingC_1284_DeviceID_Description", resourceCulture);
            }
        }
        
        internal static string SettingC_1284_DeviceID_Op1 {
            get {
                return ResourceManager.GetString("SettingC_1284_DeviceID_Op1", resourceCulture);
            }
        }
        
        internal static string SettingC_1284_DeviceID_Op2 {
            get {
                return ResourceManager.GetString("SettingC_1284_DeviceID_Op2", resourceCulture);
            }
        }
        
        internal static string SettingC_1284_DeviceID_Title {
            get {
                return ResourceManager.GetString("SettingC_1284_DeviceID_Title", resourceCulture);
            }
        }
        
        internal static string SettingC_1284ReverseMode_Description {
            get {
                return ResourceManager.GetString("SettingC_1284ReverseMode_Description", resourceCulture);
            }
        }
        
        internal static string SettingC_1284ReverseMode_Op1 {
            get {
                return ResourceManager.GetString("SettingC_1284ReverseMode_Op1", resourceCulture);
            }
        }
        
        internal static string SettingC_1284ReverseMode_Op2 {
            get {
                return ResourceManager.GetString("SettingC_1284ReverseMode_Op2", resourceCulture);
            }
        }
        
        internal static string SettingC_1284ReverseMode_Title {
            get {
                return ResourceManager.GetString("SettingC_1284ReverseMode_Title", resourceCulture);
            }
        }
        
        internal static string SettingC_Ack_Pulse_Width_Description {
            get {
                return ResourceManager.GetString("SettingC_Ack_Pulse_Width_Description", resourceCulture);
            }
        }
        
        internal static string SettingC_Ack_Pulse_Width_Op1 {
            get {
                return ResourceManager.GetString("SettingC_Ack_Pulse_Width_Op1", resourceCulture);
            }
        }
        
        internal static string SettingC_Ack_Pulse_Width_Op2 {
            get {
                return ResourceManager.GetString("SettingC_Ack_Pulse_Width_Op2", resourceCulture);
            }
        }
        
        internal static string SettingC_Ack_Pulse_Width_Title {
            get {
                return ResourceManager.GetString("SettingC_Ack_Pulse_Width_Title", resourceCulture);
            }
        }
        
        internal static string SettingC_Alternative_DeviceID_Description {
            get {
                return ResourceManager.GetString("SettingC_Alternative_DeviceID_Description", resourceCulture);
            }
        }
        
        internal static string SettingC_Alternative_DeviceID_Op1 {
            get {
                return ResourceManager.GetString("SettingC_Alternative_DeviceID_Op1", resourceCulture);
            }
        }
        
        internal static string SettingC_Alternative_DeviceID_Op2 {
            get {
                return ResourceManager.GetString("SettingC_Alternative_DeviceID_Op2", resourceCulture);
            }
        }
        
        internal static string SettingC_Alternative_DeviceID_Title {
            get {
                return ResourceManager.GetString("SettingC_Alternative_DeviceID_Title", resourceCulture);
            }
        }
        
        internal static string SettingC_InitSignalResetPrinter_Description {
            get {
                return ResourceManager.GetString("SettingC_InitSignalResetPrinter_Description", resourceCulture);
            }
        }
        
        internal static string SettingC_InitSignalResetPrinter_Op1 {
            get {
                return ResourceManager.GetString("SettingC_InitSignalResetPrinter_Op1", resourceCulture);
            }
        }
        
        internal static string SettingC_InitSignalResetPrinter_Op2 {
            get {
                return ResourceManager.GetString("SettingC_InitSignalResetPrinter_Op2", resourceCulture);
            }
        }
        
        internal static string SettingC_InitSignalResetPrinter_Title {
            get {
                return ResourceManager.GetString("SettingC_InitSignalResetPrinter_Title", resourceCulture);
            }
        }
        
        internal static string SettingC_Status_In_RasterMode_Description {
            get {
                return ResourceManager.GetString("SettingC_Status_In_RasterMode_Description", resourceCulture);
            }
        }
        
        internal static string SettingC_Status_In_RasterMode_Op1 {
            get {
                return ResourceManager.GetString("SettingC_Status_In_RasterMode_Op1", resourceCulture);
            }
        }
        
        internal static string SettingC_Status_In_RasterMode_Op2 {
            get {
                return ResourceManager.GetString("SettingC_Status_In_RasterMode_Op2", resourceCulture);
            }
        }
        
        internal static string SettingC_Status_In_RasterMode_Title {
            get {
                return ResourceManager.GetString("SettingC_Status_In_RasterMode_Title", resourceCulture);
            }
        }
        
        internal static string SettingC_Status_In_Sending_Description {
            get {
                return ResourceManager.GetString("SettingC_Status_In_Sending_Description", resourceCulture);
            }
        }
    }
}
