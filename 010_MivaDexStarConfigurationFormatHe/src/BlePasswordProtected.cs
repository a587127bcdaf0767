/*
 * Carries one string, the passkey, serialized under the name passkey.
 */
using System.Runtime.Serialization;

namespace MivaDex.StarConfigurationFormatHelpers
{
    [DataContract]
    public class BlePasswordProtected
    {
        [DataMember(Order = 0, Name = "passkey")]
        public string BlePasskey { get; set; }
    }
}
