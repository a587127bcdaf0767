/*
 * Maps the JSON reply of a create call, which adds a "device_id" to the name and session. Every
 * key is required, so a reply that lacks one fails deserialization.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;


namespace FenraLor
{
    [DataContract]
    public class CreateResponse
    {
        [DataMember(Name = "result", IsRequired = true)]
        public ResultBody Result { get; set; }

        [DataContract()]
        public class ResultBody
        {
            [DataMember(Name = "name", IsRequired = true)]
            public string DeviceName { set; get; }

            [DataMember(Name = "device_id", IsRequired = true)]
            public string DeviceId { set; get; }

            [DataMember(Name = "session", IsRequired = true)]
            public string DeviceSession { set; get; }
        }
    }
}
