namespace MivaDex.PrinterUtility.ConnectPrinterNetworkUtilityFn.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MivaDex.PrinterUtility.ConnectPrinterNetworkUtilityFn.Properties.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opens the printer&apos;s web configuration page, where its cloud services are set up..
        /// </summary>
        internal static string CloudSettingsFn_Description {
            get {
                return ResourceManager.GetString("CloudSettingsFn_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opens the web configuration page of the BSC10II, where its cloud services are set up. The printer must be connected over LAN..
        /// </summary>
        internal static string CloudSettingsFn_Description_BSC10II {
            get {
                return ResourceManager.GetString("CloudSettingsFn_Description_BSC10II", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cloud Settings.
        /// </summary>
        internal static string CloudSettingsFn_Title {
            get {
                return ResourceManager.GetString("CloudSettingsFn_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Image_UtilityFnIcon {
            get {
                object obj = ResourceManager.GetObject("Image_UtilityFnIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The printer is not connected over LAN. Connect to it over LAN, then open the page again..
        /// </summary>
        internal static string Msg_Change_Connection_Message {
            get {
                return ResourceManager.GetString("Msg_Change_Connection_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        internal static string Msg_Warning_Title {
            get {
                return ResourceManager.GetString("Msg_Warning_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open the printer&apos;s settings page (Web Configuration).
        /// </summary>
        internal static string WebConfigurationLinkLabelText {
            get {
                return ResourceManager.GetString("WebConfigurationLinkLabelText", resourceCulture);
            }
        }
    }
}
