/*
 * Holds wireless network settings as strings, each serialized under the snake_case name in its
 * DataMember attribute and ordered by Order.
 */
using System.Runtime.Serialization;

namespace MivaDex.StarConfigurationFormatHelpers
{
    [DataContract]
    public class Wlan
    {
        /// <summary>
        /// The serialized name stays network_mode whatever the property's spelling.
        /// </summary>
        [DataMember(Order = 0, Name = "network_mode")]
        public string NetWorkMode { get; set; }

        [DataMember(Order = 1, Name = "ssid")]
        public string Ssid { get; set; }

        [DataMember(Order = 2, Name = "security_type")]
        public string SecurityType { get; set; }

        [DataMember(Order = 3, Name = "security_key")]
        public string SecurityKey { get; set; }

        [DataMember(Order = 4, Name = "auto_reset")]
        public string AutoReset { get; set; }
    }
}
