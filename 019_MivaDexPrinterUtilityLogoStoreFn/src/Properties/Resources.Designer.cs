namespace MivaDex.PrinterUtility.LogoStoreFn2.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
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
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、
        ///   すべての検索リソースの CurrentUICulture プロパティをオーバーライドします。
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

        internal static System.Drawing.Icon AppIcon {
            get {
                object obj = ResourceManager.GetObject("AppIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap Image_NoSupportedLogoPreview_en {
            get {
                object obj = ResourceManager.GetObject("Image_NoSupportedLogoPreview_en", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Image_NoSupportedLogoPreview_ja {
            get {
                object obj = ResourceManager.GetObject("Image_NoSupportedLogoPreview_ja", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Image_UtilityFnIcon {
            get {
                object obj = ResourceManager.GetObject("Image_UtilityFnIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string String_AsciiCode {
            get {
                return ResourceManager.GetString("String_AsciiCode", resourceCulture);
            }
        }

        internal static string String_ClearAllLogos_Confirmation {
            get {
                return ResourceManager.GetString("String_ClearAllLogos_Confirmation", resourceCulture);
            }
        }

        internal static string String_CommProblem_CheckPrinter_TryAgain {
            get {
                return ResourceManager.GetString("String_CommProblem_CheckPrinter_TryAgain", resourceCulture);
            }
        }

        internal static string String_Confirmation {
            get {
                return ResourceManager.GetString("String_Confirmation", resourceCulture);
            }
        }

        internal static string String_ConfirmEndOfWrite {
            get {
                return ResourceManager.GetString("String_ConfirmEndOfWrite", resourceCulture);
            }
        }

        internal static string String_Could_not_load_logo_image {
            get {
                return ResourceManager.GetString("String_Could_not_load_logo_image", resourceCulture);
            }
        }

        internal static string String_DeleteLogo_Confirmation {
            get {
                return ResourceManager.GetString("String_DeleteLogo_Confirmation", resourceCulture);
            }
        }

        internal static string String_DeleteOverlapLogo {
            get {
                return ResourceManager.GetString("String_DeleteOverlapLogo", resourceCulture);
            }
        }

        internal static string String_Export_ByBinaryFile_Confirmation_Message {
            get {
                return ResourceManager.GetString("String_Export_ByBinaryFile_Confirmation_Message", resourceCulture);
            }
        }

        internal static string String_ExportFileFilter {
            get {
                return ResourceManager.GetString("String_ExportFileFilter", resourceCulture);
            }
        }

        internal static string String_ExportLogoSaveDialog {
            get {
                return ResourceManager.GetString("String_ExportLogoSaveDialog", resourceCulture);
            }
        }

        internal static string String_Failure {
            get {
                return ResourceManager.GetString("String_Failure", resourceCulture);
            }
        }

        internal static string String_FileCouldNotBeSaved {
            get {
                return ResourceManager.GetString("String_FileCouldNotBeSaved", resourceCulture);
            }
        }

        internal static string String_FileFilter {
            get {
                return ResourceManager.GetString("String_FileFilter", resourceCulture);
            }
        }

        internal static string String_FileNotFound {
            get {
                return ResourceManager.GetString("String_FileNotFound", resourceCulture);
            }
        }

        internal static string String_filterImage {
            get {
                return ResourceManager.GetString("String_filterImage", resourceCulture);
            }
        }

        internal static string String_filterPrn {
            get {
                return ResourceManager.GetString("String_filterPrn", resourceCulture);
            }
        }

        internal static string String_filterSet {
            get {
                return ResourceManager.GetString("String_filterSet", resourceCulture);
            }
        }

        internal static string String_GettingPrinterInfoFailed {
            get {
                return ResourceManager.GetString("String_GettingPrinterInfoFailed", resourceCulture);
            }
        }

        internal static string String_ImportError {
            get {
                return ResourceManager.GetString("String_ImportError", resourceCulture);
            }
        }

        internal static string String_ImportFileFilter {
            get {
                return ResourceManager.GetString("String_ImportFileFilter", resourceCulture);
            }
        }

        internal static string String_ImportLogoOpenDialog {
            get {
                return ResourceManager.GetString("String_ImportLogoOpenDialog", resourceCulture);
            }
        }

        internal static string String_InputKeyCode {
            get {
                return ResourceManager.GetString("String_InputKeyCode", resourceCulture);
            }
        }

        internal static string String_InvalidKeyCodeCharacter {
            get {
                return ResourceManager.GetString("String_InvalidKeyCodeCharacter", resourceCulture);
            }
        }

        internal static string String_KeyCodeIsAlreadyUsed {
            get {
                return ResourceManager.GetString("String_KeyCodeIsAlreadyUsed", resourceCulture);
            }
        }

        internal static string String_KeyCodeLength {
            get {
                return ResourceManager.GetString("String_KeyCodeLength", resourceCulture);
            }
        }

        internal static string String_L200_LogoNumMax {
            get {
                return ResourceManager.GetString("String_L200_LogoNumMax", resourceCulture);
            }
        }

        internal static string String_LoadingLastEditData {
            get {
                return ResourceManager.GetString("String_LoadingLastEditData", resourceCulture);
            }
        }

        internal static string String_LogoCouldNotBeAdded {
            get {
                return ResourceManager.GetString("String_LogoCouldNotBeAdded", resourceCulture);
            }
        }

        internal static string String_LogoCouldNotGetCrc {
            get {
                return ResourceManager.GetString("String_LogoCouldNotGetCrc", resourceCulture);
            }
        }

        internal static string String_LogoCouldNotGetPrinterInfo {
            get {
                return ResourceManager.GetString("String_LogoCouldNotGetPrinterInfo", resourceCulture);
            }
        }

        internal static string String_LogoCrcIsNotEqual {
            get {
                return ResourceManager.GetString("String_LogoCrcIsNotEqual", resourceCulture);
            }
        }

        internal static string String_LogoMemoryOverflow_Warning {
            get {
                return ResourceManager.GetString("String_LogoMemoryOverflow_Warning", resourceCulture);
            }
        }

        internal static string String_LogoOverwriteKeyCode {
            get {
                return ResourceManager.GetString("String_LogoOverwriteKeyCode", resourceCulture);
            }
        }

        internal static string String_LogosCleared {
            get {
                return ResourceManager.GetString("String_LogosCleared", resourceCulture);
            }
        }

        internal static string String_LogoStore_FnDescription {
            get {
                return ResourceManager.GetString("String_LogoStore_FnDescription", resourceCulture);
            }
        }

        internal static string String_LogoStore_FnTitle {
            get {
                return ResourceManager.GetString("String_LogoStore_FnTitle", resourceCulture);
            }
        }

        internal static string String_LogoStore_FnTitle_ESCPOS {
            get {
                return ResourceManager.GetString("String_LogoStore_FnTitle_ESCPOS", resourceCulture);
            }
        }

        internal static string String_LogoStored_PrintThem_YesNo {
            get {
                return ResourceManager.GetString("String_LogoStored_PrintThem_YesNo", resourceCulture);
            }
        }

        internal static string String_LogoStoreFn2_Description {
            get {
                return ResourceManager.GetString("String_LogoStoreFn2_Description", resourceCulture);
            }
        }

        internal static string String_LogoStoreFn2_Title {
            get {
                return ResourceManager.GetString("String_LogoStoreFn2_Title", resourceCulture);
            }
        }

        internal static string String_LogoStoreSuccess {
            get {
                return ResourceManager.GetString("String_LogoStoreSuccess", resourceCulture);
            }
        }

        internal static string String_LogoTooTall {
            get {
                return ResourceManager.GetString("String_LogoTooTall", resourceCulture);
            }
        }

        internal static string String_LogoWiderThenDef_YesNo {
            get {
                return ResourceManager.GetString("String_LogoWiderThenDef_YesNo", resourceCulture);
            }
        }

        internal static string String_LogoWiderThenDef_YesNo2 {
            get {
                return ResourceManager.GetString("String_LogoWiderThenDef_YesNo2", resourceCulture);
            }
        }

        internal static string String_LogoWiderThenMax_YesNo {
            get {
                return ResourceManager.GetString("String_LogoWiderThenMax_YesNo", resourceCulture);
            }
        }

        internal static string String_OpenLogo {
            get {
                return ResourceManager.GetString("String_OpenLogo", resourceCulture);
            }
        }

        internal static string String_OverMaxItem {
            get {
                return ResourceManager.GetString("String_OverMaxItem", resourceCulture);
            }
        }

        internal static string String_Pixels {
            get {
                return ResourceManager.GetString("String_Pixels", resourceCulture);
            }
        }

        internal static string String_PortInUse_TryAgain {
            get {
                return ResourceManager.GetString("String_PortInUse_TryAgain", resourceCulture);
            }
        }

        internal static string String_PrinterQueueNameChanged_Fail_Message {
            get {
                return ResourceManager.GetString("String_PrinterQueueNameChanged_Fail_Message", resourceCulture);
            }
        }

        internal static string String_ProgressBarTitle_ClearAllLogos {
            get {
                return ResourceManager.GetString("String_ProgressBarTitle_ClearAllLogos", resourceCulture);
            }
        }

        internal static string String_ProgressBarTitle_PrintingLogo {
            get {
                return ResourceManager.GetString("String_ProgressBarTitle_PrintingLogo", resourceCulture);
            }
        }

        internal static string String_ProgressBarTitle_StoringLogo {
            get {
                return ResourceManager.GetString("String_ProgressBarTitle_StoringLogo", resourceCulture);
            }
        }

        internal static string String_Reload {
            get {
                return ResourceManager.GetString("String_Reload", resourceCulture);
            }
        }

        internal static string String_Success {
            get {
                return ResourceManager.GetString("String_Success", resourceCulture);
            }
        }

        internal static string String_UnknownSize {
            get {
                return ResourceManager.GetString("String_UnknownSize", resourceCulture);
            }
        }

        internal static string String_UsableCharacter {
            get {
                return ResourceManager.GetString("String_UsableCharacter", resourceCulture);
            }
        }

        internal static string String_WarnDeleteStoredLogoBeforeStore {
            get {
                return ResourceManager.GetString("String_WarnDeleteStoredLogoBeforeStore", resourceCulture);
            }
        }

        internal static string String_Warning {
            get {
                return ResourceManager.GetString("String_Warning", resourceCulture);
            }
        }

        internal static string String_WarnKeyCodeOverlap {
            get {
                return ResourceManager.GetString("String_WarnKeyCodeOverlap", resourceCulture);
            }
        }

        internal static string String_WarnOnResizeOverDefPrintableWidth {
            get {
                return ResourceManager.GetString("String_WarnOnResizeOverDefPrintableWidth", resourceCulture);
            }
        }

        internal static string String_Working {
            get {
                return ResourceManager.GetString("String_Working", resourceCulture);
            }
        }
    }
}
