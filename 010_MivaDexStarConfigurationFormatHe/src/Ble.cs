/*
 * Holds three string settings for a data-contract serializer, which writes them under snake_case
 * names in the listed order.
 */
using System.Runtime.Serialization;

namespace MivaDex.StarConfigurationFormatHelpers
{
    /// <summary>
    /// Only members marked DataMember are serialized.
    /// </summary>
    [DataContract]
    public class Ble
    {
        [DataMember(Order = 0, Name = "device_name")]
        public string BleDeviceName { get; set; }

        [DataMember(Order = 1, Name = "new_pairing")]
        public string BleNewPairing { get; set; }

        [DataMember(Order = 2, Name = "control")]
        public string BleControl { get; set; }
    }
}
