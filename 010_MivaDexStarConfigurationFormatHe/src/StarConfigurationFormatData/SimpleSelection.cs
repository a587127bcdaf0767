/*
 * Gives a shared default, disabled or enabled choice; Default is zero, so an unset field reads as
 * Default.
 */
using System.Runtime.Serialization;

namespace MivaDex.StarConfigurationFormatHelpers.StarConfigurationFormatData
{
    public enum SimpleSelection
    {
        [EnumMember(Value = "default")]
        Default = 0,
        [EnumMember(Value = "disabled")]
        Disabled = 1,
        [EnumMember(Value = "enabled")]
        Enabled = 2,
    }
}
