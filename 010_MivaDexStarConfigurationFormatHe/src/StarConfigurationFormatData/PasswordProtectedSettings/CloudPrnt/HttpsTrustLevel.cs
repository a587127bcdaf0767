/*
 * Lists HTTPS trust levels, each tied by EnumMember to lowercase text; Default is zero, the value
 * an unset field holds.
 */
using System.Runtime.Serialization;

namespace MivaDex.StarConfigurationFormatHelpers.StarConfigurationFormatData.PasswordProtectedSettings.CloudPrnt
{
    public enum HttpsTrustLevel
    {
        [EnumMember(Value = "default")]
        Default = 0,
        [EnumMember(Value = "list")]
        List = 1,
        [EnumMember(Value = "custom")]
        Custom = 2,
        [EnumMember(Value = "all")]
        All = 3,
    }
}
