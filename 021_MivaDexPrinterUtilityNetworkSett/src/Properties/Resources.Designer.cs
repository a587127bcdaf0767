namespace MivaDex.PrinterUtility.NetworkSettingsFn.Properties
{
    /// <summary>
    /// Strongly typed access to the plug-in's strings and icon (Resources.resx).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("MivaDex.PrinterUtility.NetworkSettingsFn.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap Image_UtilityFnIcon => (System.Drawing.Bitmap)ResourceManager.GetObject("Image_UtilityFnIcon", resourceCulture);

        internal static string String_Button_Cancel => ResourceManager.GetString("String_Button_Cancel", resourceCulture);
        internal static string String_Button_No => ResourceManager.GetString("String_Button_No", resourceCulture);
        internal static string String_Button_OK => ResourceManager.GetString("String_Button_OK", resourceCulture);
        internal static string String_Button_Retry => ResourceManager.GetString("String_Button_Retry", resourceCulture);
        internal static string String_Button_Yes => ResourceManager.GetString("String_Button_Yes", resourceCulture);
        internal static string String_Confirmation => ResourceManager.GetString("String_Confirmation", resourceCulture);
        internal static string String_DHCP => ResourceManager.GetString("String_DHCP", resourceCulture);
        internal static string String_DHCP_Timeout => ResourceManager.GetString("String_DHCP_Timeout", resourceCulture);
        internal static string String_DNS1 => ResourceManager.GetString("String_DNS1", resourceCulture);
        internal static string String_DNS2 => ResourceManager.GetString("String_DNS2", resourceCulture);
        internal static string String_DNS_CheckBox => ResourceManager.GetString("String_DNS_CheckBox", resourceCulture);
        internal static string String_DNS_Settings_Titile => ResourceManager.GetString("String_DNS_Settings_Titile", resourceCulture);
        internal static string String_Default_Gateway => ResourceManager.GetString("String_Default_Gateway", resourceCulture);
        internal static string String_Detail_Settings_Title => ResourceManager.GetString("String_Detail_Settings_Title", resourceCulture);
        internal static string String_Failure => ResourceManager.GetString("String_Failure", resourceCulture);
        internal static string String_Failure_Message => ResourceManager.GetString("String_Failure_Message", resourceCulture);
        internal static string String_IPAddress => ResourceManager.GetString("String_IPAddress", resourceCulture);
        internal static string String_Input_login_password => ResourceManager.GetString("String_Input_login_password", resourceCulture);
        internal static string String_LAN_Protocol => ResourceManager.GetString("String_LAN_Protocol", resourceCulture);
        internal static string String_Plugin_Description => ResourceManager.GetString("String_Plugin_Description", resourceCulture);
        internal static string String_Plugin_Title => ResourceManager.GetString("String_Plugin_Title", resourceCulture);
        internal static string String_ProgressBarTitle_Loading => ResourceManager.GetString("String_ProgressBarTitle_Loading", resourceCulture);
        internal static string String_ProgressBarTitle_Storing => ResourceManager.GetString("String_ProgressBarTitle_Storing", resourceCulture);
        internal static string String_StoreSuccess_Message => ResourceManager.GetString("String_StoreSuccess_Message", resourceCulture);
        internal static string String_Subnet_Mask => ResourceManager.GetString("String_Subnet_Mask", resourceCulture);
        internal static string String_Success => ResourceManager.GetString("String_Success", resourceCulture);
        internal static string String_TCP_Port80 => ResourceManager.GetString("String_TCP_Port80", resourceCulture);
        internal static string String_TCP_Port9100_Data_Timeout => ResourceManager.GetString("String_TCP_Port9100_Data_Timeout", resourceCulture);
        internal static string String_TCP_Port9100_Multi_Session => ResourceManager.GetString("String_TCP_Port9100_Multi_Session", resourceCulture);
        internal static string String_Unique_ID => ResourceManager.GetString("String_Unique_ID", resourceCulture);
        internal static string String_Warning_LAN_Protocol_Disabled => ResourceManager.GetString("String_Warning_LAN_Protocol_Disabled", resourceCulture);
        internal static string String_WirelessLAN_Title => ResourceManager.GetString("String_WirelessLAN_Title", resourceCulture);
        internal static string String_Wireless_LAN_CheckBox => ResourceManager.GetString("String_Wireless_LAN_CheckBox", resourceCulture);
        internal static string String_Wireless_LAN_Control_Title => ResourceManager.GetString("String_Wireless_LAN_Control_Title", resourceCulture);
    }
}
