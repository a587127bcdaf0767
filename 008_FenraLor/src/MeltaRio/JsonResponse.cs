/*
 * Data contracts that the JSON replies of the login, device create and device connect calls are
 * read into. Each DataMember Name gives the JSON key that a property maps to. LoginResponse
 * carries a result body, an error body or neither, since both are optional, so after reading one
 * the caller must check which is non-null. The create and connect types require a result, so a
 * reply without one makes deserialization fail instead of giving null. Each nested ResultBody is a
 * separate type, even though they share a name.
 */
using System.Xml.Serialization;

namespace MeltaRio
{
    /// <summary>
    /// 認証API
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class LoginResponse
    {
        /// <summary>
        /// 通信が成功した場合
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "result", IsRequired = false)]
        public ResultBody Result{get; set;}
        /// <summary>
        /// 通信が失敗した場合
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "error", IsRequired = false)]
        public ErrorResultBody ErrorResult { get; set; }

        /// <summary>
        /// Fields of a successful login. Every member is required, so if a result object lacks any
        /// of session, key, name or retailer_id, the data contract serializer throws instead of
        /// leaving that property null.
        /// </summary>
        [System.Runtime.Serialization.DataContract]
        public class ResultBody
        {
            /// <summary>
            /// セッションID
            /// </summary>
            [System.Runtime.Serialization.DataMember(Name = "session", IsRequired = true)]
            public string RetailerSession { get; set; }
            /// <summary>
            /// マスターキー
            /// </summary>
            [System.Runtime.Serialization.DataMember(Name = "key", IsRequired = true)]
            public string Key { get; set; }
            /// <summary>
            /// 店舗名
            /// </summary>
            [System.Runtime.Serialization.DataMember(Name = "name", IsRequired = true)]
            public string RetailerName { get; set; }
            /// <summary>
            /// 店舗ID
            /// </summary>
            [System.Runtime.Serialization.DataMember(Name = "retailer_id", IsRequired = true)]
            public string RetailerId { get; set; }
        }

        /// <summary>
        /// Error body of a failed login. Once the error object is present, message and code are
        /// both required, and the code is kept as a string.
        /// </summary>
        [System.Runtime.Serialization.DataContract]
        public class ErrorResultBody
        {
            /// <summary>
            /// エラーメッセージ
            /// </summary>
            [System.Runtime.Serialization.DataMember(Name = "message", IsRequired = true)]
            public string ErrorMessage { get; set; }
            /// <summary>
            /// エラーコード
            /// </summary>
            [System.Runtime.Serialization.DataMember(Name = "code", IsRequired = true)]  
            public string ErrorCode { get; set; }            
        }
    }

    /// <summary>
    /// デバイスの作成，取得API
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class CreateResponse
    {
        /// <summary>
        /// This result is required, unlike LoginResponse.Result, and there is no error branch, so a
        /// reply without a result key cannot be read into this type.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "result", IsRequired = true)]
        public ResultBody Result { get; set; }

        /// <summary>
        /// Device details from the create call. The session key here fills DeviceSession, not the
        /// retailer session of the login result.
        /// </summary>
        [System.Runtime.Serialization.DataContract]
        public class ResultBody
        {
            /// <summary>
            /// デバイス名
            /// </summary>
            [System.Runtime.Serialization.DataMember(Name = "name", IsRequired = true)]
            public string DeviceName { get; set; }
            /// <summary>
            /// デバイスID
            /// </summary>
            [System.Runtime.Serialization.DataMember(Name = "device_id", IsRequired = true)]
            public string DeviceId { get; set; }
            /// <summary>
            /// デバイスセッションID
            /// </summary>
            [System.Runtime.Serialization.DataMember(Name = "session", IsRequired = true)]
            public string DeviceSession { get; set; }            
        }        
    }

    /// <summary>
    /// デバイスの作成，取得API
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class ConnectResponse
    {
        [System.Runtime.Serialization.DataMember(Name = "result", IsRequired = true)]
        public ResultBody Result { get; set; }

        /// <summary>
        /// Same as the create result but without device_id, so it carries only the device name and
        /// the device session.
        /// </summary>
        [System.Runtime.Serialization.DataContract]
        public class ResultBody
        {
            /// <summary>
            /// デバイス名
            /// </summary>
            [System.Runtime.Serialization.DataMember(Name = "name", IsRequired = true)]
            public string DeviceName { get; set; }            
            /// <summary>
            /// デバイスセッションID
            /// </summary>
            [System.Runtime.Serialization.DataMember(Name = "session", IsRequired = true)]
            public string DeviceSession { get; set; }
        }        
    }

   

}
