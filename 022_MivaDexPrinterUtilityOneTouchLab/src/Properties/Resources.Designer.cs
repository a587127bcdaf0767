namespace MivaDex.PrinterUtility.OneTouchLabelFn.Properties {
    /// <summary>
    ///   リソースのローカライズなどに使用する、型指定された文字列リソースです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MivaDex.PrinterUtility.OneTouchLabelFn.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての resource lookup の
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        
        internal static System.Drawing.Bitmap Image_UtilityFnIcon {
            get {
                object obj = ResourceManager.GetObject("Image_UtilityFnIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string String_Button_Abort {
            get {
                return ResourceManager.GetString("String_Button_Abort", resourceCulture);
            }
        }
        
        internal static string String_Button_Cancel {
            get {
                return ResourceManager.GetString("String_Button_Cancel", resourceCulture);
            }
        }
        
        internal static string String_Button_Ignore {
            get {
                return ResourceManager.GetString("String_Button_Ignore", resourceCulture);
            }
        }
        
        internal static string String_Button_No {
            get {
                return ResourceManager.GetString("String_Button_No", resourceCulture);
            }
        }
        
        internal static string String_Button_OK {
            get {
                return ResourceManager.GetString("String_Button_OK", resourceCulture);
            }
        }
        
        internal static string String_Button_Retry {
            get {
                return ResourceManager.GetString("String_Button_Retry", resourceCulture);
            }
        }
        
        internal static string String_Button_Yes {
            get {
                return ResourceManager.GetString("String_Button_Yes", resourceCulture);
            }
        }
        
        internal static string String_Communicating {
            get {
                return ResourceManager.GetString("String_Communicating", resourceCulture);
            }
        }
        
        internal static string String_CutType {
            get {
                return ResourceManager.GetString("String_CutType", resourceCulture);
            }
        }
        
        internal static string String_Failure {
            get {
                return ResourceManager.GetString("String_Failure", resourceCulture);
            }
        }
        
        internal static string String_Failure_Title {
            get {
                return ResourceManager.GetString("String_Failure_Title", resourceCulture);
            }
        }
        
        internal static string String_FullCut {
            get {
                return ResourceManager.GetString("String_FullCut", resourceCulture);
            }
        }
        
        internal static string String_KeyCode {
            get {
                return ResourceManager.GetString("String_KeyCode", resourceCulture);
            }
        }
        
        internal static string String_NoCut {
            get {
                return ResourceManager.GetString("String_NoCut", resourceCulture);
            }
        }
        
        internal static string String_OneTouchLabel_FnDescription {
            get {
                return ResourceManager.GetString("String_OneTouchLabel_FnDescription", resourceCulture);
            }
        }
        
        internal static string String_OneTouchLabel_FnTitle {
            get {
                return ResourceManager.GetString("String_OneTouchLabel_FnTitle", resourceCulture);
            }
        }
        
        internal static string String_PartialCut {
            get {
                return ResourceManager.GetString("String_PartialCut", resourceCulture);
            }
        }
        
        internal static string String_PrintSettings_Result_Failure_Message {
            get {
                return ResourceManager.GetString("String_PrintSettings_Result_Failure_Message", resourceCulture);
            }
        }
        
        internal static string String_StoreSuccess {
            get {
                return ResourceManager.GetString("String_StoreSuccess", resourceCulture);
            }
        }
        
        internal static string String_Success {
            get {
                return ResourceManager.GetString("String_Success", resourceCulture);
            }
        }
        
        internal static string String_TeadBar {
            get {
                return ResourceManager.GetString("String_TeadBar", resourceCulture);
            }
        }
    }
}
