/*
 * Lists NTP server choices, each tied by EnumMember to its lowercase text; Default is zero, the
 * unset value.
 */
using System.Runtime.Serialization;

namespace MivaDex.StarConfigurationFormatHelpers.StarConfigurationFormatData.PasswordProtectedSettings.CloudPrnt
{
    public enum NtpServer
    {
        [EnumMember(Value = "default")]
        Default = 0,
        [EnumMember(Value = "star")]
        Star = 1,
        [EnumMember(Value = "custom")]
        Custom = 2,
    }
}
