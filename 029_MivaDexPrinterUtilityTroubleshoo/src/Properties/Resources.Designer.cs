namespace MivaDex.PrinterUtility.TroubleshootingFn.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MivaDex.PrinterUtility.TroubleshootingFn.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string BARCODE_DESCRIPTION {
            get {
                return ResourceManager.GetString("BARCODE_DESCRIPTION", resourceCulture);
            }
        }

        internal static string BARCODE_NAME {
            get {
                return ResourceManager.GetString("BARCODE_NAME", resourceCulture);
            }
        }

        internal static string BUZZER1400MILLS_DESCRIPTION {
            get {
                return ResourceManager.GetString("BUZZER1400MILLS_DESCRIPTION", resourceCulture);
            }
        }

        internal static string BUZZER1400MILLS_NAME {
            get {
                return ResourceManager.GetString("BUZZER1400MILLS_NAME", resourceCulture);
            }
        }

        internal static string BUZZER2400MILLS_DESCRIPTION {
            get {
                return ResourceManager.GetString("BUZZER2400MILLS_DESCRIPTION", resourceCulture);
            }
        }

        internal static string BUZZER2400MILLS_NAME {
            get {
                return ResourceManager.GetString("BUZZER2400MILLS_NAME", resourceCulture);
            }
        }

        internal static string BUZZER3400MILLS_DESCRIPTION {
            get {
                return ResourceManager.GetString("BUZZER3400MILLS_DESCRIPTION", resourceCulture);
            }
        }

        internal static string BUZZER3400MILLS_NAME {
            get {
                return ResourceManager.GetString("BUZZER3400MILLS_NAME", resourceCulture);
            }
        }

        internal static string BUZZER4400MILLS_DESCRIPTION {
            get {
                return ResourceManager.GetString("BUZZER4400MILLS_DESCRIPTION", resourceCulture);
            }
        }

        internal static string BUZZER4400MILLS_NAME {
            get {
                return ResourceManager.GetString("BUZZER4400MILLS_NAME", resourceCulture);
            }
        }

        internal static string CASHDRAWER1_200PULSE_DESCRIPTION {
            get {
                return ResourceManager.GetString("CASHDRAWER1_200PULSE_DESCRIPTION", resourceCulture);
            }
        }

        internal static string CASHDRAWER1_200PULSE_NAME {
            get {
                return ResourceManager.GetString("CASHDRAWER1_200PULSE_NAME", resourceCulture);
            }
        }

        internal static string CASHDRAWER1_400PULSE_DESCRIPTION {
            get {
                return ResourceManager.GetString("CASHDRAWER1_400PULSE_DESCRIPTION", resourceCulture);
            }
        }

        internal static string CASHDRAWER1_400PULSE_NAME {
            get {
                return ResourceManager.GetString("CASHDRAWER1_400PULSE_NAME", resourceCulture);
            }
        }

        internal static string CASHDRAWER1_800PULSE_DESCRIPTION {
            get {
                return ResourceManager.GetString("CASHDRAWER1_800PULSE_DESCRIPTION", resourceCulture);
            }
        }

        internal static string CASHDRAWER1_800PULSE_NAME {
            get {
                return ResourceManager.GetString("CASHDRAWER1_800PULSE_NAME", resourceCulture);
            }
        }

        internal static string CASHDRAWER1HIGH_DESCRIPTION {
            get {
                return ResourceManager.GetString("CASHDRAWER1HIGH_DESCRIPTION", resourceCulture);
            }
        }

        internal static string CASHDRAWER1HIGH_NAME {
            get {
                return ResourceManager.GetString("CASHDRAWER1HIGH_NAME", resourceCulture);
            }
        }

        internal static string CASHDRAWER2_400PULSE_DESCRIPTION {
            get {
                return ResourceManager.GetString("CASHDRAWER2_400PULSE_DESCRIPTION", resourceCulture);
            }
        }

        internal static string CASHDRAWER2_400PULSE_NAME {
            get {
                return ResourceManager.GetString("CASHDRAWER2_400PULSE_NAME", resourceCulture);
            }
        }

        internal static string CASHDRAWER2_800PULSE_DESCRIPTION {
            get {
                return ResourceManager.GetString("CASHDRAWER2_800PULSE_DESCRIPTION", resourceCulture);
            }
        }

        internal static string CASHDRAWER2_800PULSE_NAME {
            get {
                return ResourceManager.GetString("CASHDRAWER2_800PULSE_NAME", resourceCulture);
            }
        }

        internal static string CASHDRAWER2_DESCRIPTION {
            get {
                return ResourceManager.GetString("CASHDRAWER2_DESCRIPTION", resourceCulture);
            }
        }

        internal static string CASHDRAWER2_NAME {
            get {
                return ResourceManager.GetString("CASHDRAWER2_NAME", resourceCulture);
            }
        }

        internal static string CASHDRAWER3_200PULSE_DESCRIPTION {
            get {
                return ResourceManager.GetString("CASHDRAWER3_200PULSE_DESCRIPTION", resourceCulture);
            }
        }

        internal static string CASHDRAWER3_200PULSE_NAME {
            get {
                return ResourceManager.GetString("CASHDRAWER3_200PULSE_NAME", resourceCulture);
            }
        }

        internal static string CASHDRAWER4_200PULSE_DESCRIPTION {
            get {
                return ResourceManager.GetString("CASHDRAWER4_200PULSE_DESCRIPTION", resourceCulture);
            }
        }

        internal static string CASHDRAWER4_200PULSE_NAME {
            get {
                return ResourceManager.GetString("CASHDRAWER4_200PULSE_NAME", resourceCulture);
            }
        }

        internal static string CHARACTERPITCH_DESCRIPTION {
            get {
                return ResourceManager.GetString("CHARACTERPITCH_DESCRIPTION", resourceCulture);
            }
        }

        internal static string CHARACTERPITCH_NAME {
            get {
                return ResourceManager.GetString("CHARACTERPITCH_NAME", resourceCulture);
            }
        }

        internal static string COLORPRINTING_DESCRIPTION {
            get {
                return ResourceManager.GetString("COLORPRINTING_DESCRIPTION", resourceCulture);
            }
        }

        internal static string COLORPRINTING_DESCRIPTION_DP {
            get {
                return ResourceManager.GetString("COLORPRINTING_DESCRIPTION_DP", resourceCulture);
            }
        }

        internal static string COLORPRINTING_NAME {
            get {
                return ResourceManager.GetString("COLORPRINTING_NAME", resourceCulture);
            }
        }

        internal static string CRCODE_DESCRIPTION {
            get {
                return ResourceManager.GetString("CRCODE_DESCRIPTION", resourceCulture);
            }
        }

        internal static string CRCODE_NAME {
            get {
                return ResourceManager.GetString("CRCODE_NAME", resourceCulture);
            }
        }

        internal static string CUT_DESCRIPTION {
            get {
                return ResourceManager.GetString("CUT_DESCRIPTION", resourceCulture);
            }
        }

        internal static string CUT_NAME {
            get {
                return ResourceManager.GetString("CUT_NAME", resourceCulture);
            }
        }

        internal static string CUTTERCLASS_DESCRIPTION {
            get {
                return ResourceManager.GetString("CUTTERCLASS_DESCRIPTION", resourceCulture);
            }
        }

        internal static string CUTTERCLASS_NAME {
            get {
                return ResourceManager.GetString("CUTTERCLASS_NAME", resourceCulture);
            }
        }

        internal static string DENSITY_DESCRIPTION {
            get {
                return ResourceManager.GetString("DENSITY_DESCRIPTION", resourceCulture);
            }
        }

        internal static string DENSITY_NAME {
            get {
                return ResourceManager.GetString("DENSITY_NAME", resourceCulture);
            }
        }

        internal static string FEEDCLASS_DESCRIPTION {
            get {
                return ResourceManager.GetString("FEEDCLASS_DESCRIPTION", resourceCulture);
            }
        }

        internal static string FEEDCLASS_NAME {
            get {
                return ResourceManager.GetString("FEEDCLASS_NAME", resourceCulture);
            }
        }

        internal static string FEEDINCREASING_DESCRIPTION {
            get {
                return ResourceManager.GetString("FEEDINCREASING_DESCRIPTION", resourceCulture);
            }
        }

        internal static string FEEDINCREASING_NAME {
            get {
                return ResourceManager.GetString("FEEDINCREASING_NAME", resourceCulture);
            }
        }

        internal static string FULLCHARACTERSET_DESCRIPTION {
            get {
                return ResourceManager.GetString("FULLCHARACTERSET_DESCRIPTION", resourceCulture);
            }
        }

        internal static string FULLCHARACTERSET_DESCRIPTION_1 {
            get {
                return ResourceManager.GetString("FULLCHARACTERSET_DESCRIPTION_1", resourceCulture);
            }
        }

        internal static string FULLCHARACTERSET_NAME {
            get {
                return ResourceManager.GetString("FULLCHARACTERSET_NAME", resourceCulture);
            }
        }

        internal static string FULLCUT_DESCRIPTION {
            get {
                return ResourceManager.GetString("FULLCUT_DESCRIPTION", resourceCulture);
            }
        }

        internal static string FULLCUT_NAME {
            get {
                return ResourceManager.GetString("FULLCUT_NAME", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Image_UtilityFnIcon {
            get {
                object obj = ResourceManager.GetObject("Image_UtilityFnIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string LEDCLASS_DESCRIPTION {
            get {
                return ResourceManager.GetString("LEDCLASS_DESCRIPTION", resourceCulture);
            }
        }

        internal static string LEDCLASS_NAME {
            get {
                return ResourceManager.GetString("LEDCLASS_NAME", resourceCulture);
            }
        }

        internal static string LINEFEEDFORCUT_DESCRIPTION {
            get {
                return ResourceManager.GetString("LINEFEEDFORCUT_DESCRIPTION", resourceCulture);
            }
        }

        internal static string LINEFEEDFORCUT_NAME {
            get {
                return ResourceManager.GetString("LINEFEEDFORCUT_NAME", resourceCulture);
            }
        }

        internal static string LINESPACING_DESCRIPTION {
            get {
                return ResourceManager.GetString("LINESPACING_DESCRIPTION", resourceCulture);
            }
        }

        internal static string LINESPACING_NAME {
            get {
                return ResourceManager.GetString("LINESPACING_NAME", resourceCulture);
            }
        }

        internal static string MCSOUND_DESCRIPTION {
            get {
                return ResourceManager.GetString("MCSOUND_DESCRIPTION", resourceCulture);
            }
        }

        internal static string MCSOUND_NAME {
            get {
                return ResourceManager.GetString("MCSOUND_NAME", resourceCulture);
            }
        }

        internal static string MSG_ERROR {
            get {
                return ResourceManager.GetString("MSG_ERROR", resourceCulture);
            }
        }

        internal static string MSG_OPENPORT_FAILED {
            get {
                return ResourceManager.GetString("MSG_OPENPORT_FAILED", resourceCulture);
            }
        }

        internal static string MSG_READFILE_FAILED {
            get {
                return ResourceManager.GetString("MSG_READFILE_FAILED", resourceCulture);
            }
        }

        internal static string MSG_TEST_FAILED {
            get {
                return ResourceManager.GetString("MSG_TEST_FAILED", resourceCulture);
            }
        }

        internal static string OPENDIALOG_FILTER {
            get {
                return ResourceManager.GetString("OPENDIALOG_FILTER", resourceCulture);
            }
        }

        internal static string OPENDIALOG_TITLE {
            get {
                return ResourceManager.GetString("OPENDIALOG_TITLE", resourceCulture);
            }
        }

        internal static string PARTIALCUT_DESCRIPTION {
            get {
                return ResourceManager.GetString("PARTIALCUT_DESCRIPTION", resourceCulture);
            }
        }

        internal static string PARTIALCUT_NAME {
            get {
                return ResourceManager.GetString("PARTIALCUT_NAME", resourceCulture);
            }
        }

        internal static string PERIPHERALCLASS_DESCRIPTION {
            get {
                return ResourceManager.GetString("PERIPHERALCLASS_DESCRIPTION", resourceCulture);
            }
        }

        internal static string PERIPHERALCLASS_NAME {
            get {
                return ResourceManager.GetString("PERIPHERALCLASS_NAME", resourceCulture);
            }
        }

        internal static string PIXELPRINT_DESCRIPTION {
            get {
                return ResourceManager.GetString("PIXELPRINT_DESCRIPTION", resourceCulture);
            }
        }

        internal static string PIXELPRINT_DESCRIPTION_DOTPRINTER {
            get {
                return ResourceManager.GetString("PIXELPRINT_DESCRIPTION_DOTPRINTER", resourceCulture);
            }
        }

        internal static string PIXELPRINT_NAME {
            get {
                return ResourceManager.GetString("PIXELPRINT_NAME", resourceCulture);
            }
        }

        internal static string PLUGIN_DESCRIPTION {
            get {
                return ResourceManager.GetString("PLUGIN_DESCRIPTION", resourceCulture);
            }
        }

        internal static string PLUGIN_TITLE {
            get {
                return ResourceManager.GetString("PLUGIN_TITLE", resourceCulture);
            }
        }

        internal static string PLUGIN_TITLE_ESCPOS {
            get {
                return ResourceManager.GetString("PLUGIN_TITLE_ESCPOS", resourceCulture);
            }
        }

        internal static string PORTINUSE_TRYAGAIN {
            get {
                return ResourceManager.GetString("PORTINUSE_TRYAGAIN", resourceCulture);
            }
        }

        internal static string PRESENTERCLASS_DESCRIPTION {
            get {
                return ResourceManager.GetString("PRESENTERCLASS_DESCRIPTION", resourceCulture);
            }
        }

        internal static string PRESENTERCLASS_NAME {
            get {
                return ResourceManager.GetString("PRESENTERCLASS_NAME", resourceCulture);
            }
        }

        internal static string PRINTERSETTINGSCLASS_DESCRIPTION {
            get {
                return ResourceManager.GetString("PRINTERSETTINGSCLASS_DESCRIPTION", resourceCulture);
            }
        }

        internal static string PRINTERSETTINGSCLASS_NAME {
            get {
                return ResourceManager.GetString("PRINTERSETTINGSCLASS_NAME", resourceCulture);
            }
        }

        internal static string PRINTHEADCLASS_DESCRIPTION {
            get {
                return ResourceManager.GetString("PRINTHEADCLASS_DESCRIPTION", resourceCulture);
            }
        }

        internal static string PRINTHEADCLASS_NAME {
            get {
                return ResourceManager.GetString("PRINTHEADCLASS_NAME", resourceCulture);
            }
        }

        internal static string PRINTQUALITY_NAME {
            get {
                return ResourceManager.GetString("PRINTQUALITY_NAME", resourceCulture);
            }
        }

        internal static string PRINTSPEED_DESCRIPTION {
            get {
                return ResourceManager.GetString("PRINTSPEED_DESCRIPTION", resourceCulture);
            }
        }

        internal static string PRINTSPEED_NAME {
            get {
                return ResourceManager.GetString("PRINTSPEED_NAME", resourceCulture);
            }
        }

        internal static string PROGRESSBAR_TITLE {
            get {
                return ResourceManager.GetString("PROGRESSBAR_TITLE", resourceCulture);
            }
        }

        internal static string RESETPINCODE_DESCRIPTION {
            get {
                return ResourceManager.GetString("RESETPINCODE_DESCRIPTION", resourceCulture);
            }
        }

        internal static string RESETPINCODE_NAME {
            get {
                return ResourceManager.GetString("RESETPINCODE_NAME", resourceCulture);
            }
        }

        internal static string SELFPRINTING_DESCRIPTION {
            get {
                return ResourceManager.GetString("SELFPRINTING_DESCRIPTION", resourceCulture);
            }
        }

        internal static string SELFPRINTING_NAME {
            get {
                return ResourceManager.GetString("SELFPRINTING_NAME", resourceCulture);
            }
        }

        internal static string SK1_LED_GREEN_NAME {
            get {
                return ResourceManager.GetString("SK1_LED_GREEN_NAME", resourceCulture);
            }
        }

        internal static string SK1_LED_RED_NAME {
            get {
                return ResourceManager.GetString("SK1_LED_RED_NAME", resourceCulture);
            }
        }

        internal static string SK1_PRESENTER_LOOP_HOLD_EJECT_DESCRIPTION {
            get {
                return ResourceManager.GetString("SK1_PRESENTER_LOOP_HOLD_EJECT_DESCRIPTION", resourceCulture);
            }
        }

        internal static string SK1_PRESENTER_LOOP_HOLD_EJECT_NAME {
            get {
                return ResourceManager.GetString("SK1_PRESENTER_LOOP_HOLD_EJECT_NAME", resourceCulture);
            }
        }

        internal static string SK1_PRESENTER_LOOP_HOLD_RETRACT_DESCRIPTION {
            get {
                return ResourceManager.GetString("SK1_PRESENTER_LOOP_HOLD_RETRACT_DESCRIPTION", resourceCulture);
            }
        }

        internal static string SK1_PRESENTER_LOOP_HOLD_RETRACT_NAME {
            get {
                return ResourceManager.GetString("SK1_PRESENTER_LOOP_HOLD_RETRACT_NAME", resourceCulture);
            }
        }

        internal static string SK1_PRESENTER_NOLOOP_HOLD_EJECT_DESCRIPTION {
            get {
                return ResourceManager.GetString("SK1_PRESENTER_NOLOOP_HOLD_EJECT_DESCRIPTION", resourceCulture);
            }
        }

        internal static string SK1_PRESENTER_NOLOOP_HOLD_EJECT_NAME {
            get {
                return ResourceManager.GetString("SK1_PRESENTER_NOLOOP_HOLD_EJECT_NAME", resourceCulture);
            }
        }

        internal static string SK1_PRESENTER_NOLOOP_HOLD_RETRACT_DESCRIPTION {
            get {
                return ResourceManager.GetString("SK1_PRESENTER_NOLOOP_HOLD_RETRACT_DESCRIPTION", resourceCulture);
            }
        }

        internal static string SK1_PRESENTER_NOLOOP_HOLD_RETRACT_NAME {
            get {
                return ResourceManager.GetString("SK1_PRESENTER_NOLOOP_HOLD_RETRACT_NAME", resourceCulture);
            }
        }

        internal static string SNOUT_LED_DESCRIPTION {
            get {
                return ResourceManager.GetString("SNOUT_LED_DESCRIPTION", resourceCulture);
            }
        }

        internal static string SNOUT_LED_GREEN_NAME {
            get {
                return ResourceManager.GetString("SNOUT_LED_GREEN_NAME", resourceCulture);
            }
        }

        internal static string SNOUT_LED_RED_NAME {
            get {
                return ResourceManager.GetString("SNOUT_LED_RED_NAME", resourceCulture);
            }
        }
    }
}
