namespace MivaDex.PrinterUtility.PrinterSettingsFn.Properties {
    internal partial class Resources {
        
        internal static string SettingC_Status_In_Sending_Op1 {
            get {
                return ResourceManager.GetString("SettingC_Status_In_Sending_Op1", resourceCulture);
            }
        }
        
        internal static string SettingC_Status_In_Sending_Op2 {
            get {
                return ResourceManager.GetString("SettingC_Status_In_Sending_Op2", resourceCulture);
            }
        }
        
        internal static string SettingC_Status_In_Sending_Title {
            get {
                return ResourceManager.GetString("SettingC_Status_In_Sending_Title", resourceCulture);
            }
        }
        
        internal static string SettingC_Usb_Power_Delivery_Description {
            get {
                return ResourceManager.GetString("SettingC_Usb_Power_Delivery_Description", resourceCulture);
            }
        }
        
        internal static string SettingC_Usb_Power_Delivery_Op1 {
            get {
                return ResourceManager.GetString("SettingC_Usb_Power_Delivery_Op1", resourceCulture);
            }
        }
        
        internal static string SettingC_Usb_Power_Delivery_Op2 {
            get {
                return ResourceManager.GetString("SettingC_Usb_Power_Delivery_Op2", resourceCulture);
            }
        }
        
        internal static string SettingC_Usb_Power_Delivery_Op3 {
            get {
                return ResourceManager.GetString("SettingC_Usb_Power_Delivery_Op3", resourceCulture);
            }
        }
        
        internal static string SettingC_Usb_Power_Delivery_Title {
            get {
                return ResourceManager.GetString("SettingC_Usb_Power_Delivery_Title", resourceCulture);
            }
        }
        
        internal static string SettingC_Usb_SerialNo_Description {
            get {
                return ResourceManager.GetString("SettingC_Usb_SerialNo_Description", resourceCulture);
            }
        }
        
        internal static string SettingC_Usb_SerialNo_Op1 {
            get {
                return ResourceManager.GetString("SettingC_Usb_SerialNo_Op1", resourceCulture);
            }
        }
        
        internal static string SettingC_Usb_SerialNo_Op2 {
            get {
                return ResourceManager.GetString("SettingC_Usb_SerialNo_Op2", resourceCulture);
            }
        }
        
        internal static string SettingC_Usb_SerialNo_Title {
            get {
                return ResourceManager.GetString("SettingC_Usb_SerialNo_Title", resourceCulture);
            }
        }
        
        internal static string SettingC_USB_Substitute_DeviceID_Description {
            get {
                return ResourceManager.GetString("SettingC_USB_Substitute_DeviceID_Description", resourceCulture);
            }
        }
        
        internal static string SettingC_USB_Substitute_DeviceID_Op1 {
            get {
                return ResourceManager.GetString("SettingC_USB_Substitute_DeviceID_Op1", resourceCulture);
            }
        }
        
        internal static string SettingC_USB_Substitute_DeviceID_Op2 {
            get {
                return ResourceManager.GetString("SettingC_USB_Substitute_DeviceID_Op2", resourceCulture);
            }
        }
        
        internal static string SettingC_USB_Substitute_DeviceID_Title {
            get {
                return ResourceManager.GetString("SettingC_USB_Substitute_DeviceID_Title", resourceCulture);
            }
        }
        
        internal static string SettingD_Raster_Graphic_Command_Description {
            get {
                return ResourceManager.GetString("SettingD_Raster_Graphic_Command_Description", resourceCulture);
            }
        }
        
        internal static string SettingD_Raster_Graphic_Command_Op1 {
            get {
                return ResourceManager.GetString("SettingD_Raster_Graphic_Command_Op1", resourceCulture);
            }
        }
        
        internal static string SettingD_Raster_Graphic_Command_Op2 {
            get {
                return ResourceManager.GetString("SettingD_Raster_Graphic_Command_Op2", resourceCulture);
            }
        }
        
        internal static string SettingD_Raster_Graphic_Command_Title {
            get {
                return ResourceManager.GetString("SettingD_Raster_Graphic_Command_Title", resourceCulture);
            }
        }
        
        internal static string SettingD_Raster_Graphic_Speed_Description {
            get {
                return ResourceManager.GetString("SettingD_Raster_Graphic_Speed_Description", resourceCulture);
            }
        }
        
        internal static string SettingD_Raster_Graphic_Speed_Op1 {
            get {
                return ResourceManager.GetString("SettingD_Raster_Graphic_Speed_Op1", resourceCulture);
            }
        }
        
        internal static string SettingD_Raster_Graphic_Speed_Op2 {
            get {
                return ResourceManager.GetString("SettingD_Raster_Graphic_Speed_Op2", resourceCulture);
            }
        }
        
        internal static string SettingD_Raster_Graphic_Speed_Op3 {
            get {
                return ResourceManager.GetString("SettingD_Raster_Graphic_Speed_Op3", resourceCulture);
            }
        }
        
        internal static string SettingD_Raster_Graphic_Speed_Title {
            get {
                return ResourceManager.GetString("SettingD_Raster_Graphic_Speed_Title", resourceCulture);
            }
        }
        
        internal static string SettingE_IF_SW_Waiting_Time_Description {
            get {
                return ResourceManager.GetString("SettingE_IF_SW_Waiting_Time_Description", resourceCulture);
            }
        }
        
        internal static string SettingE_IF_SW_Waiting_Time_Op1 {
            get {
                return ResourceManager.GetString("SettingE_IF_SW_Waiting_Time_Op1", resourceCulture);
            }
        }
        
        internal static string SettingE_IF_SW_Waiting_Time_Op10 {
            get {
                return ResourceManager.GetString("SettingE_IF_SW_Waiting_Time_Op10", resourceCulture);
            }
        }
        
        internal static string SettingE_IF_SW_Waiting_Time_Op2 {
            get {
                return ResourceManager.GetString("SettingE_IF_SW_Waiting_Time_Op2", resourceCulture);
            }
        }
        
        internal static string SettingE_IF_SW_Waiting_Time_Op3 {
            get {
                return ResourceManager.GetString("SettingE_IF_SW_Waiting_Time_Op3", resourceCulture);
            }
        }
        
        internal static string SettingE_IF_SW_Waiting_Time_Op4 {
            get {
                return ResourceManager.GetString("SettingE_IF_SW_Waiting_Time_Op4", resourceCulture);
            }
        }
        
        internal static string SettingE_IF_SW_Waiting_Time_Op5 {
            get {
                return ResourceManager.GetString("SettingE_IF_SW_Waiting_Time_Op5", resourceCulture);
            }
        }
        
        internal static string SettingE_IF_SW_Waiting_Time_Op6 {
            get {
                return ResourceManager.GetString("SettingE_IF_SW_Waiting_Time_Op6", resourceCulture);
            }
        }
        
        internal static string SettingE_IF_SW_Waiting_Time_Op7 {
            get {
                return ResourceManager.GetString("SettingE_IF_SW_Waiting_Time_Op7", resourceCulture);
            }
        }
        
        internal static string SettingE_IF_SW_Waiting_Time_Op8 {
            get {
                return ResourceManager.GetString("SettingE_IF_SW_Waiting_Time_Op8", resourceCulture);
            }
        }
        
        internal static string SettingE_IF_SW_Waiting_Time_Op9 {
            get {
                return ResourceManager.GetString("SettingE_IF_SW_Waiting_Time_Op9", resourceCulture);
            }
        }
        
        internal static string SettingE_IF_SW_Waiting_Time_Title {
            get {
                return ResourceManager.GetString("SettingE_IF_SW_Waiting_Time_Title", resourceCulture);
            }
        }
        
        internal static string SettingF_Consecutive_LF_CutType_Description {
            get {
                return ResourceManager.GetString("SettingF_Consecutive_LF_CutType_Description", resourceCulture);
            }
        }
        
        internal static string SettingF_Consecutive_LF_CutType_Op1 {
            get {
                return ResourceManager.GetString("SettingF_Consecutive_LF_CutType_Op1", resourceCulture);
            }
        }
        
        internal static string SettingF_Consecutive_LF_CutType_Op2 {
            get {
                return ResourceManager.GetString("SettingF_Consecutive_LF_CutType_Op2", resourceCulture);
            }
        }
        
        internal static string SettingF_Consecutive_LF_CutType_Title {
            get {
                return ResourceManager.GetString("SettingF_Consecutive_LF_CutType_Title", resourceCulture);
            }
        }
        
        internal static string SettingF_Consecutive_LF_Description {
            get {
                return ResourceManager.GetString("SettingF_Consecutive_LF_Description", resourceCulture);
            }
        }
        
        internal static string SettingF_Consecutive_LF_Op1 {
            get {
                return ResourceManager.GetString("SettingF_Consecutive_LF_Op1", resourceCulture);
            }
        }
        
        internal static string SettingF_Consecutive_LF_Op10 {
            get {
                return ResourceManager.GetString("SettingF_Consecutive_LF_Op10", resourceCulture);
            }
        }
        
        internal static string SettingF_Consecutive_LF_Op11 {
            get {
                return ResourceManager.GetString("SettingF_Consecutive_LF_Op11", resourceCulture);
            }
        }
        
        internal static string SettingF_Consecutive_LF_Op12 {
            get {
                return ResourceManager.GetString("SettingF_Consecutive_LF_Op12", resourceCulture);
            }
        }
        
        internal static string SettingF_Consecutive_LF_Op13 {
            get {
                return ResourceManager.GetString("SettingF_Consecutive_LF_Op13", resourceCulture);
            }
        }
        
        internal static string SettingF_Consecutive_LF_Op14 {
            get {
                return ResourceManager.GetString("SettingF_Consecutive_LF_Op14", resourceCulture);
            }
        }
        
        internal static string SettingF_Consecutive_LF_Op15 {
            get {
                return ResourceManager.GetString("SettingF_Consecutive_LF_Op15", resourceCulture);
            }
        }
        
        internal static string SettingF_Consecutive_LF_Op16 {
            get {
                return ResourceManager.GetString("SettingF_Consecutive_LF_Op16", resourceCulture);
            }
        }
        
        internal static string SettingF_Consecutive_LF_Op2 {
            get {
                return ResourceManager.GetString("SettingF_Consecutive_LF_Op2", resourceCulture);
            }
        }
        
        internal static string SettingF_Consecutive_LF_Op3 {
            get {
                return ResourceManager.GetString("SettingF_Consecutive_LF_Op3", resourceCulture);
            }
        }
        
        internal static string SettingF_Consecutive_LF_Op4 {
            get {
                return ResourceManager.GetString("SettingF_Consecutive_LF_Op4", resourceCulture);
            }
        }
        
        internal static string SettingF_Consecutive_LF_Op5 {
            get {
                return ResourceManager.GetString("SettingF_Consecutive_LF_Op5", resourceCulture);
            }
        }
        
        internal static string SettingF_Consecutive_LF_Op6 {
            get {
                return ResourceManager.GetString("SettingF_Consecutive_LF_Op6", resourceCulture);
            }
        }
        
        internal static string SettingF_Consecutive_LF_Op7 {
            get {
                return ResourceManager.GetString("SettingF_Consecutive_LF_Op7", resourceCulture);
            }
        }
        
        internal static string SettingF_Consecutive_LF_Op8 {
            get {
                return ResourceManager.GetString("SettingF_Consecutive_LF_Op8", resourceCulture);
            }
        }
        
        internal static string SettingF_Consecutive_LF_Op9 {
            get {
                return ResourceManager.GetString("SettingF_Consecutive_LF_Op9", resourceCulture);
            }
        }
        
        internal static string SettingF_Consecutive_LF_Title {
            get {
                return ResourceManager.GetString("SettingF_Consecutive_LF_Title", resourceCulture);
            }
        }
        
        internal static string SettingF_Cutter_Drive_Description {
            get {
                return ResourceManager.GetString("SettingF_Cutter_Drive_Description", resourceCulture);
            }
        }
        
        internal static string SettingF_Cutter_Drive_Op1 {
            get {
                return ResourceManager.GetString("SettingF_Cutter_Drive_Op1", resourceCulture);
            }
        }
        
        internal static string SettingF_Cutter_Drive_Op2 {
            get {
                return ResourceManager.GetString("SettingF_Cutter_Drive_Op2", resourceCulture);
            }
        }
        
        internal static string SettingF_Cutter_Drive_Title {
            get {
                return ResourceManager.GetString("SettingF_Cutter_Drive_Title", resourceCulture);
            }
        }
        
        internal static string SettingF_Feed_Button_Description {
            get {
                return ResourceManager.GetString("SettingF_Feed_Button_Description", resourceCulture);
            }
        }
        
        internal static string SettingF_Feed_Button_Op1 {
            get {
                return ResourceManager.GetString("SettingF_Feed_Button_Op1", resourceCulture);
            }
        }
        
        internal static string SettingF_Feed_Button_Op2 {
            get {
                return ResourceManager.GetString("SettingF_Feed_Button_Op2", resourceCulture);
            }
        }
        
        internal static string SettingF_Feed_Button_Title {
            get {
                return ResourceManager.GetString("SettingF_Feed_Button_Title", resourceCulture);
            }
        }
        
        internal static string SettingF_Label_Sensor_Description {
            get {
                return ResourceManager.GetString("SettingF_Label_Sensor_Description", resourceCulture);
            }
        }
        
        internal static string SettingF_Label_Sensor_Op1 {
            get {
                return ResourceManager.GetString("SettingF_Label_Sensor_Op1", resourceCulture);
            }
        }
        
        internal static string SettingF_Label_Sensor_Op2 {
            get {
                return ResourceManager.GetString("SettingF_Label_Sensor_Op2", resourceCulture);
            }
        }
        
        internal static string SettingF_Label_Sensor_Op3 {
            get {
                return ResourceManager.GetString("SettingF_Label_Sensor_Op3", resourceCulture);
            }
        }
        
        internal static string SettingF_Label_Sensor_Title {
            get {
                return ResourceManager.GetString("SettingF_Label_Sensor_Title", resourceCulture);
            }
        }
        
        internal static string SettingF_Power_Button_Description {
            get {
                return ResourceManager.GetString("SettingF_Power_Button_Description", resourceCulture);
            }
        }
        
        internal static string SettingF_Power_Button_Op1 {
            get {
                return ResourceManager.GetString("SettingF_Power_Button_Op1", resourceCulture);
            }
        }
        
        internal static string SettingF_Power_Button_Op2 {
            get {
                return ResourceManager.GetString("SettingF_Power_Button_Op2", resourceCulture);
            }
        }
        
        internal static string SettingF_Power_Button_Title {
            get {
                return ResourceManager.GetString("SettingF_Power_Button_Title", resourceCulture);
            }
        }
        
        internal static string SettingF_USB_Class_Description {
            get {
                return ResourceManager.GetString("SettingF_USB_Class_Description", resourceCulture);
            }
        }
        
        internal static string SettingF_USB_Class_Op1 {
            get {
                return ResourceManager.GetString("SettingF_USB_Class_Op1", resourceCulture);
            }
        }
        
        internal static string SettingF_USB_Class_Op2 {
            get {
                return ResourceManager.GetString("SettingF_USB_Class_Op2", resourceCulture);
            }
        }
        
        internal static string SettingF_USB_Class_Title {
            get {
                return ResourceManager.GetString("SettingF_USB_Class_Title", resourceCulture);
            }
        }
        
        internal static string SettingL_BuildInBuzzer_Description {
            get {
                return ResourceManager.GetString("SettingL_BuildInBuzzer_Description", resourceCulture);
            }
        }
        
        internal static string SettingL_BuildInBuzzer_Op1 {
            get {
                return ResourceManager.GetString("SettingL_BuildInBuzzer_Op1", resourceCulture);
            }
        }
        
        internal static string SettingL_BuildInBuzzer_Op2 {
            get {
                return ResourceManager.GetString("SettingL_BuildInBuzzer_Op2", resourceCulture);
            }
        }
        
        internal static string SettingL_BuildInBuzzer_Title {
            get {
                return ResourceManager.GetString("SettingL_BuildInBuzzer_Title", resourceCulture);
            }
        }
        
        internal static string SettingL_SmartPower_Description {
            get {
                return ResourceManager.GetString("SettingL_SmartPower_Description", resourceCulture);
            }
        }
        
        internal static string SettingL_SmartPower_Op1 {
            get {
                return ResourceManager.GetString("SettingL_SmartPower_Op1", resourceCulture);
            }
        }
        
        internal static string SettingL_SmartPower_Op2 {
            get {
                return ResourceManager.GetString("SettingL_SmartPower_Op2", resourceCulture);
            }
        }
        
        internal static string SettingL_SmartPower_Title {
            get {
                return ResourceManager.GetString("SettingL_SmartPower_Title", resourceCulture);
            }
        }
        
        internal static string SettingO_Bezel_Description {
            get {
                return ResourceManager.GetString("SettingO_Bezel_Description", resourceCulture);
            }
        }
        
        internal static string SettingO_Bezel_Op1 {
            get {
                return ResourceManager.GetString("SettingO_Bezel_Op1", resourceCulture);
            }
        }
        
        internal static string SettingO_Bezel_Op2 {
            get {
                return ResourceManager.GetString("SettingO_Bezel_Op2", resourceCulture);
            }
        }
        
        internal static string SettingO_Bezel_Title {
            get {
                return ResourceManager.GetString("SettingO_Bezel_Title", resourceCulture);
            }
        }
        
        internal static string SettingO_BezelGuide_Description {
            get {
                return ResourceManager.GetString("SettingO_BezelGuide_Description", resourceCulture);
            }
        }
        
        internal static string SettingO_BezelGuide_Op1 {
            get {
                return ResourceManager.GetString("SettingO_BezelGuide_Op1", resourceCulture);
            }
        }
        
        internal static string SettingO_BezelGuide_Op2 {
            get {
                return ResourceManager.GetString("SettingO_BezelGuide_Op2", resourceCulture);
            }
        }
        
        internal static string SettingO_BezelGuide_Title {
            get {
                return ResourceManager.GetString("SettingO_BezelGuide_Title", resourceCulture);
            }
        }
        
        internal static string SettingO_BezelHoldPrint_Description {
            get {
                return ResourceManager.GetString("SettingO_BezelHoldPrint_Description", resourceCulture);
            }
        }
        
        internal static string SettingO_BezelHoldPrint_Op1 {
            get {
                return ResourceManager.GetString("SettingO_BezelHoldPrint_Op1", resourceCulture);
            }
        }
        
        internal static string SettingO_BezelHoldPrint_Op2 {
            get {
                return ResourceManager.GetString("SettingO_BezelHoldPrint_Op2", resourceCulture);
            }
        }
        
        internal static string SettingO_BezelHoldPrint_Title {
            get {
                return ResourceManager.GetString("SettingO_BezelHoldPrint_Title", resourceCulture);
            }
        }
        
        internal static string SettingO_BezelJamSensor_Description {
            get {
                return ResourceManager.GetString("SettingO_BezelJamSensor_Description", resourceCulture);
            }
        }
        
        internal static string SettingO_BezelJamSensor_Op1 {
            get {
                return ResourceManager.GetString("SettingO_BezelJamSensor_Op1", resourceCulture);
            }
        }
        
        internal static string SettingO_BezelJamSensor_Op2 {
            get {
                return ResourceManager.GetString("SettingO_BezelJamSensor_Op2", resourceCulture);
            }
        }
        
        internal static string SettingO_BezelJamSensor_Title {
            get {
                return ResourceManager.GetString("SettingO_BezelJamSensor_Title", resourceCulture);
            }
        }
        
        internal static string SettingO_BezelPaperStatus_Description {
            get {
                return ResourceManager.GetString("SettingO_BezelPaperStatus_Description", resourceCulture);
            }
        }
        
        internal static string SettingO_BezelPaperStatus_Op1 {
            get {
                return ResourceManager.GetString("SettingO_BezelPaperStatus_Op1", resourceCulture);
            }
        }
        
        internal static string SettingO_BezelPaperStatus_Op2 {
            get {
                return ResourceManager.GetString("SettingO_BezelPaperStatus_Op2", resourceCulture);
            }
        }
        
        internal static string SettingO_BezelPaperStatus_Title {
            get {
                return ResourceManager.GetString("SettingO_BezelPaperStatus_Title", resourceCulture);
            }
        }
        
        internal static string SettingO_PresenterGuide_Description {
            get {
                return ResourceManager.GetString("SettingO_PresenterGuide_Description", resourceCulture);
            }
        }
        
        internal static string SettingO_PresenterGuide_Op1 {
            get {
                return ResourceManager.GetString("SettingO_PresenterGuide_Op1", resourceCulture);
            }
        }
        
        internal static string SettingO_PresenterGuide_Op2 {
            get {
                return ResourceManager.GetString("SettingO_PresenterGuide_Op2", resourceCulture);
            }
        }
        
        internal static string SettingO_PresenterGuide_Op3 {
            get {
                return ResourceManager.GetString("SettingO_PresenterGuide_Op3", resourceCulture);
            }
        }
        
        internal static string SettingO_PresenterGuide_Op4 {
            get {
                return ResourceManager.GetString("SettingO_PresenterGuide_Op4", resourceCulture);
            }
        }
        
        internal static string SettingO_PresenterGuide_Title {
            get {
                return ResourceManager.GetString("SettingO_PresenterGuide_Title", resourceCulture);
            }
        }
        
        internal static string SettingO_SensorType_Description {
            get {
                return ResourceManager.GetString("SettingO_SensorType_Description", resourceCulture);
            }
        }
        
        internal static string SettingO_SensorType_Op1 {
            get {
                return ResourceManager.GetString("SettingO_SensorType_Op1", resourceCulture);
            }
        }
        
        internal static string SettingO_SensorType_Op2 {
            get {
                return ResourceManager.GetString("SettingO_SensorType_Op2", resourceCulture);
            }
        }
        
        internal static string SettingO_SensorType_Title {
            get {
                return ResourceManager.GetString("SettingO_SensorType_Title", resourceCulture);
            }
        }
        
        internal static string SettingR_AutomaticExternalDeviceDrive_Description {
            get {
                return ResourceManager.GetString("SettingR_AutomaticExternalDeviceDrive_Description", resourceCulture);
            }
        }
        
        internal static string SettingR_AutomaticExternalDeviceDrive_Op1 {
            get {
                return ResourceManager.GetString("SettingR_AutomaticExternalDeviceDrive_Op1", resourceCulture);
            }
        }
        
        internal static string SettingR_AutomaticExternalDeviceDrive_Op2 {
            get {
                return ResourceManager.GetString("SettingR_AutomaticExternalDeviceDrive_Op2", resourceCulture);
            }
        }
        
        internal static string SettingR_AutomaticExternalDeviceDrive_Op3 {
            get {
                return ResourceManager.GetString("SettingR_AutomaticExternalDeviceDrive_Op3", resourceCulture);
            }
        }
        
        internal static string SettingR_AutomaticExternalDeviceDrive_Op4 {
            get {
                return ResourceManager.GetString("SettingR_AutomaticExternalDeviceDrive_Op4", resourceCulture);
            }
        }
        
        internal static string SettingR_AutomaticExternalDeviceDrive_Title {
            get {
                return ResourceManager.GetString("SettingR_AutomaticExternalDeviceDrive_Title", resourceCulture);
            }
        }
        
        internal static string SettingR_BMSensor_Description {
            get {
                return ResourceManager.GetString("SettingR_BMSensor_Description", resourceCulture);
            }
        }
        
        internal static string SettingR_BMSensor_Op1 {
            get {
                return ResourceManager.GetString("SettingR_BMSensor_Op1", resourceCulture);
            }
        }
        
        internal static string SettingR_BMSensor_Op2 {
            get {
                return ResourceManager.GetString("SettingR_BMSensor_Op2", resourceCulture);
            }
        }
        
        internal static string SettingR_BMSensor_Op3 {
            get {
                return ResourceManager.GetString("SettingR_BMSensor_Op3", resourceCulture);
            }
        }
        
        internal static string SettingR_BMSensor_Op4 {
            get {
                return ResourceManager.GetString("SettingR_BMSensor_Op4", resourceCulture);
            }
        }
        
        internal static string SettingR_BMSensor_Op5 {
            get {
                return ResourceManager.GetString("SettingR_BMSensor_Op5", resourceCulture);
            }
        }
        
        internal static string SettingR_BMSensor_Title {
            get {
                return ResourceManager.GetString("SettingR_BMSensor_Title", resourceCulture);
            }
        }
        
        internal static string SettingR_PaperType_Description {
            get {
                return ResourceManager.GetString("SettingR_PaperType_Description", resourceCulture);
            }
        }
        
        internal static string SettingR_PaperType_Description1 {
            get {
                return ResourceManager.GetString("SettingR_PaperType_Description1", resourceCulture);
            }
        }
        
        internal static string SettingR_PaperType_L300_Description {
            get {
                return ResourceManager.GetString("SettingR_PaperType_L300_Description", resourceCulture);
            }
        }
        
        internal static string SettingR_PaperType_L300_Op1 {
            get {
                return ResourceManager.GetString("SettingR_PaperType_L300_Op1", resourceCulture);
            }
        }
        
        internal static string SettingR_PaperType_L300_Op2 {
            get {
                return ResourceManager.GetString("SettingR_PaperType_L300_Op2", resourceCulture);
            }
        }
        
        internal static string SettingR_PaperType_L300_Title {
            get {
                return ResourceManager.GetString("SettingR_PaperType_L300_Title", resourceCulture);
            }
        }
        
        internal static string SettingR_PaperType_Op1 {
            get {
                return ResourceManager.GetString("SettingR_PaperType_Op1", resourceCulture);
            }
        }
        
        internal static string SettingR_PaperType_Op2 {
            get {
                return ResourceManager.GetString("SettingR_PaperType_Op2", resourceCulture);
            }
        }
        
        internal static string SettingR_PaperType_Op3 {
            get {
                return ResourceManager.GetString("SettingR_PaperType_Op3", resourceCulture);
            }
        }
        
        internal static string SettingR_PaperType_Title {
            get {
                return ResourceManager.GetString("SettingR_PaperType_Title", resourceCulture);
            }
        }
        
        internal static string SettingR_TopMargin_Description {
            get {
                return ResourceManager.GetString("SettingR_TopMargin_Description", resourceCulture);
            }
        }
        
        internal static string SettingR_TopMargin_Description_1 {
            get {
                return ResourceManager.GetString("SettingR_TopMargin_Description_1", resourceCulture);
            }
        }
        
        internal static string SettingR_TopMargin_Op0 {
            get {
                return ResourceManager.GetString("SettingR_TopMargin_Op0", resourceCulture);
            }
        }
        
        internal static string SettingR_TopMargin_Op1 {
            get {
                return ResourceManager.GetString("SettingR_TopMargin_Op1", resourceCulture);
            }
        }
        
        internal static string SettingR_TopMargin_Op10 {
            get {
                return ResourceManager.GetString("SettingR_TopMargin_Op10", resourceCulture);
            }
        }
        
        internal static string SettingR_TopMargin_Op11 {
            get {
                return ResourceManager.GetString("SettingR_TopMargin_Op11", resourceCulture);
            }
        }
        
        internal static string SettingR_TopMargin_Op13 {
            get {
                return ResourceManager.GetString("SettingR_TopMargin_Op13", resourceCulture);
            }
        }
        
        internal static string SettingR_TopMargin_Op2 {
            get {
                return ResourceManager.GetString("SettingR_TopMargin_Op2", resourceCulture);
            }
        }
        
        internal static string SettingR_TopMargin_Op3 {
            get {
                return ResourceManager.GetString("SettingR_TopMargin_Op3", resourceCulture);
            }
        }
        
        internal static string SettingR_TopMargin_Op4 {
            get {
                return ResourceManager.GetString("SettingR_TopMargin_Op4", resourceCulture);
            }
        }
        
        internal static string SettingR_TopMargin_Op5 {
            get {
                return ResourceManager.GetString("SettingR_TopMargin_Op5", resourceCulture);
            }
        }
        
        internal static string SettingR_TopMargin_Op6 {
            get {
                return ResourceManager.GetString("SettingR_TopMargin_Op6", resourceCulture);
            }
        }
        
        internal static string SettingR_TopMargin_Op7 {
            get {
                return ResourceManager.GetString("SettingR_TopMargin_Op7", resourceCulture);
            }
        }
        
        internal static string SettingR_TopMargin_Op8 {
            get {
                return ResourceManager.GetString("SettingR_TopMargin_Op8", resourceCulture);
            }
        }
        
        internal static string SettingR_TopMargin_Op9 {
            get {
                return ResourceManager.GetString("SettingR_TopMargin_Op9", resourceCulture);
            }
        }
        
        internal static string SettingR_TopMargin_Title {
            get {
                return ResourceManager.GetString("SettingR_TopMargin_Title", resourceCulture);
            }
        }
        
        internal static string SettingV_AutoConnection_Description {
            get {
                return ResourceManager.GetString("SettingV_AutoConnection_Description", resourceCulture);
            }
        }
        
        internal static string SettingV_AutoConnection_Op1 {
            get {
                return ResourceManager.GetString("SettingV_AutoConnection_Op1", resourceCulture);
            }
        }
        
        internal static string SettingV_AutoConnection_Op2 {
            get {
                return ResourceManager.GetString("SettingV_AutoConnection_Op2", resourceCulture);
            }
        }
        
        internal static string SettingV_AutoConnection_Title {
            get {
                return ResourceManager.GetString("SettingV_AutoConnection_Title", resourceCulture);
            }
        }
        
        internal static string SettingV_BaudRate_Description {
            get {
                return ResourceManager.GetString("SettingV_BaudRate_Description", resourceCulture);
            }
        }
        
        internal static string SettingV_BaudRate_Op115200 {
            get {
                return ResourceManager.GetString("SettingV_BaudRate_Op115200", resourceCulture);
            }
        }
        
        internal static string SettingV_BaudRate_Op1200 {
            get {
                return ResourceManager.GetString("SettingV_BaudRate_Op1200", resourceCulture);
            }
        }
        
        internal static string SettingV_BaudRate_Op19200 {
            get {
                return ResourceManager.GetString("SettingV_BaudRate_Op19200", resourceCulture);
            }
        }
        
        internal static string SettingV_BaudRate_Op2400 {
            get {
                return ResourceManager.GetString("SettingV_BaudRate_Op2400", resourceCulture);
            }
        }
        
        internal static string SettingV_BaudRate_Op38400 {
            get {
                return ResourceManager.GetString("SettingV_BaudRate_Op38400", resourceCulture);
            }
        }
        
        internal static string SettingV_BaudRate_Op4800 {
            get {
                return ResourceManager.GetString("SettingV_BaudRate_Op4800", resourceCulture);
            }
        }
        
        internal static string SettingV_BaudRate_Op57600 {
            get {
                return ResourceManager.GetString("SettingV_BaudRate_Op57600", resourceCulture);
            }
        }
        
        internal static string SettingV_BaudRate_Op9600 {
            get {
                return ResourceManager.GetString("SettingV_BaudRate_Op9600", resourceCulture);
            }
        }
        
        internal static string SettingV_BaudRate_Title {
            get {
                return ResourceManager.GetString("SettingV_BaudRate_Title", resourceCulture);
            }
        }
        
        internal static string SettingV_BusyControl_Description {
            get {
                return ResourceManager.GetString("SettingV_BusyControl_Description", resourceCulture);
            }
        }
        
        internal static string SettingV_BusyControl_OpRtsCts {
            get {
                return ResourceManager.GetString("SettingV_BusyControl_OpRtsCts", resourceCulture);
            }
        }
        
        internal static string SettingV_BusyControl_OpXonXoff {
            get {
                return ResourceManager.GetString("SettingV_BusyControl_OpXonXoff", resourceCulture);
            }
        }
        
        internal static string SettingV_BusyControl_Title {
            get {
                return ResourceManager.GetString("SettingV_BusyControl_Title", resourceCulture);
            }
        }
        
        internal static string SettingV_CommunicationMode_Description {
            get {
                return ResourceManager.GetString("SettingV_CommunicationMode_Description", resourceCulture);
            }
        }
        
        internal static string SettingV_CommunicationMode_Op1 {
            get {
                return ResourceManager.GetString("SettingV_CommunicationMode_Op1", resourceCulture);
            }
        }
        
        internal static string SettingV_CommunicationMode_Op2 {
            get {
                return ResourceManager.GetString("SettingV_CommunicationMode_Op2", resourceCulture);
            }
        }
        
        internal static string SettingV_CommunicationMode_Op3 {
            get {
                return ResourceManager.GetString("SettingV_CommunicationMode_Op3", resourceCulture);
            }
        }
        
        internal static string SettingV_CommunicationMode_Title {
            get {
                return ResourceManager.GetString("SettingV_CommunicationMode_Title", resourceCulture);
            }
        }
        
        internal static string SettingV_DataLength_Description {
            get {
                return ResourceManager.GetString("SettingV_DataLength_Description", resourceCulture);
            }
        }
    }
}
