/*
 * Lists path types used with HTTPS trust levels, tied by EnumMember to text; zero means Url.
 */
using System.Runtime.Serialization;

namespace MivaDex.StarConfigurationFormatHelpers.StarConfigurationFormatData.PasswordProtectedSettings.CloudPrnt
{
    public enum HttpsTrustLevelPathType
    {
        [EnumMember(Value = "url")]
        Url = 0,
        [EnumMember(Value = "path")]
        Path = 1,
        [EnumMember(Value = "internal_file")]
        InternalFile = 2,
    }
}
