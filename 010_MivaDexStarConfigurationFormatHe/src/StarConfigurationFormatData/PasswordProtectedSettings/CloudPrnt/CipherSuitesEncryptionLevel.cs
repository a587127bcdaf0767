/*
 * Lists cipher suite encryption levels, each tied by EnumMember to the text a serializer writes,
 * such as "high+medium".
 */
using System.Runtime.Serialization;

namespace MivaDex.StarConfigurationFormatHelpers.StarConfigurationFormatData.PasswordProtectedSettings.CloudPrnt
{
    public enum CipherSuitesEncryptionLevel
    {
        [EnumMember(Value = "default")]
        Default = 0,
        [EnumMember(Value = "high+medium")]
        HighMedium = 1,
        [EnumMember(Value = "medium")]
        Medium = 2,
    }
}
