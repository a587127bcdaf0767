/*
 * Describes the top-level shape of a printer configuration document as a serializable object
 * graph. Scalar settings are held as strings, each settings group is a nested object, and logos
 * are a list. The DataMember names give the snake_case keys used on the wire. The Order values fix
 * the order in which members are written by serializers that honor data contract attributes, such
 * as DataContractSerializer and Json.NET.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Runtime;
using System.Runtime.Serialization;

namespace MivaDex.StarConfigurationFormatHelpers
{
    /// <summary>
    /// With DataContract applied, member serialization is opt-in, so a property added without
    /// DataMember is left out of serialized output.
    /// </summary>
    [DataContract]
    public class Configurations
    {
        [DataMember(Order = 0, Name = "device_name")]
        public string DeviceName { get; set; }

        [DataMember(Order = 1, Name = "print_type")]
        public string PrintType { get; set; }

        /// <summary>
        /// These flags are strings, not booleans, and this class does no parsing or validation of
        /// their values.
        /// </summary>
        [DataMember(Order = 2, Name = "print_before_writing")]
        public string PrintBeforeWriting { get; set; }

        [DataMember(Order = 3, Name = "reset_settings_to_default")]
        public string ResetSettingsToDefault { get; set; }

        [DataMember(Order = 4, Name = "selftest_after_writing")]
        public string SelftestAfterWriting { get; set; }

        [DataMember(Order = 5, Name = "password_protected_settings")]
        public PasswordProtectedSettings PasswordProtectedSettings { get; set; }

        [DataMember(Order = 6, Name = "printer_control")]
        public PrinterControl PrinterControl { get; set; }

        [DataMember(Order = 7, Name = "printer_status")]
        public PrinterStatus PrinterStatus { get; set; }

        [DataMember(Order = 8, Name = "printer_button")]
        public PrinterButton PrinterButton { get; set; }

        [DataMember(Order = 9, Name = "printer_sensor")]
        public PrinterSensor PrinterSensor { get; set; }

        [DataMember(Order = 10, Name = "reduced_printing")]
        public ReducedPrinting ReducedPrinting { get; set; }

        [DataMember(Order = 11, Name = "interface")]
        public Interface Interface { get; set; }

        [DataMember(Order = 12, Name = "character")]
        public Character Character { get; set; }

        /// <summary>
        /// A JSON array maps to this list, and an absent key leaves it null rather than empty,
        /// since the property has no initializer.
        /// </summary>
        [DataMember(Order = 13, Name = "logo")]
        public List<Logo> Logo { get; set; }

        [DataMember(Order = 14, Name = "printer_server_tls")]
        public PrinterServerTLS PrinterServerTLS { get; set; }

        [DataMember(Order = 15, Name = "sound")]
        public Sound Sound { get; set; }

        [DataMember(Order = 16, Name = "steadylan")]
        public SteadyLAN SteadyLAN { get; set; }

        [DataMember(Order = 17, Name = "tetherlan")]
        public TetherLAN TetherLAN { get; set; }

        [DataMember(Order = 18, Name = "maintenance")]
        public Maintenance Maintenance { get; set; }

    }
}
