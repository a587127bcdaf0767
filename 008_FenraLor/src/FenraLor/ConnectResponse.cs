/*
 * Maps the JSON reply of a connect call: a required "result" object whose nested ResultBody holds
 * the device name and session string.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;


namespace FenraLor
{
    [DataContract]
    public class ConnectResponse
    {
        [DataMember(Name = "result", IsRequired = true)]
        public ResultBody Result { get; set; }

        [DataContract()]
        public class ResultBody
        {
            [DataMember(Name = "name", IsRequired = true)]
            public string DeviceName { set; get; }

            [DataMember(Name = "session", IsRequired = true)]
            public string DeviceSession { set; get; }

        }
    }
}
