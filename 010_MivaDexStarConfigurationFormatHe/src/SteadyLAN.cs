/*
 * Defines two small contracts: SteadyLAN with control and mode strings, and TetherLAN with a
 * single control string. Both use the key control.
 */
using System.Runtime.Serialization;

namespace MivaDex.StarConfigurationFormatHelpers
{
    [DataContract]
    public class SteadyLAN
    {
        [DataMember(Order = 0, Name = "control")]
        public string SteadyLANControl { get; set; }

        [DataMember(Order = 1, Name = "mode")]
        public string SteadyLANMode { get; set; }
    }
	
    [DataContract]
    public class TetherLAN
    {
        [DataMember(Order = 0, Name = "control")]
        public string TetherLANControl { get; set; }
    }
}
