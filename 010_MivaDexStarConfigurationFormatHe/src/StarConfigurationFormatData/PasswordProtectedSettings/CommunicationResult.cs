/*
 * Lists communication outcomes; the first four carry EnumMember text that a serializer reads or
 * writes.
 */
using System.Runtime.Serialization;

namespace MivaDex.StarConfigurationFormatHelpers.StarConfigurationFormatData.PasswordProtectedSettings
{
    public enum CommunicationResult
    {
        [EnumMember(Value = "password_unchanged")]
        PasswordUnchanged = 0,
        [EnumMember(Value = "success")]
        Success = 1,
        [EnumMember(Value = "wrong_password")]
        WrongPassword = 2,
        [EnumMember(Value = "")]
        Empty = 3,
        /// <summary>
        /// ConnectionError and Timeout have no EnumMember text of their own.
        /// </summary>
        ConnectionError = 4,
        Timeout = 5,
    }
}
