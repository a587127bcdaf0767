/*
 * Maps a login reply that may carry a "result" body or an "error" body. The result body holds the
 * retailer session, key, name and id, and the error body holds a message and code.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;


namespace FenraLor
{
    [DataContract]
    public class LoginResponse
    {
        /// <summary>
        /// Optional, so an error reply without "result" still deserializes and leaves this property
        /// null.
        /// </summary>
        [DataMember(Name = "result", IsRequired = false)]
        public ResultBody Result { get; set; }

        [DataMember(Name = "error", IsRequired = false)]
        public ErrorResultBody ErrorResult { set; get; }


        [DataContract()]
        public class ResultBody
        {
            [DataMember(Name = "session", IsRequired = true)]
            public string RetailerSession { set; get; }

            [DataMember(Name = "key", IsRequired = true)]
            public string Key { set; get; }

            [DataMember(Name = "name", IsRequired = true)]
            public string RetailerName { set; get; }

            [DataMember(Name = "retailer_id", IsRequired = true)]
            public string RetailerId { set; get; }

        }


        [DataContract()]
        public class ErrorResultBody
        {
            [DataMember(Name = "message", IsRequired = true)]
            public string ErrorMessage { set; get; }

            /// <summary>
            /// Declared as a string, so the JSON "code" value is read into a string property.
            /// </summary>
            [DataMember(Name = "code", IsRequired = true)]
            public string ErrorCode { set; get; }

        }
    }
}
