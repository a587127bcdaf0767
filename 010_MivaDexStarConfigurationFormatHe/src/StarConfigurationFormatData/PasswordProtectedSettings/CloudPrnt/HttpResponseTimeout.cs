/*
 * Lists HTTP response timeout choices, each tied by EnumMember to its text; all but Default name
 * seconds.
 */
using System.Runtime.Serialization;

namespace MivaDex.StarConfigurationFormatHelpers.StarConfigurationFormatData.PasswordProtectedSettings.CloudPrnt
{
    public enum HttpResponseTimeout
    {
        [EnumMember(Value = "default")]
        Default = 0,
        [EnumMember(Value = "10")]
        Sec10 = 1,
        [EnumMember(Value = "20")]
        Sec20 = 2,
        [EnumMember(Value = "30")]
        Sec30 = 3,
        [EnumMember(Value = "40")]
        Sec40 = 4,
        [EnumMember(Value = "50")]
        Sec50 = 5,
        [EnumMember(Value = "60")]
        Sec60 = 6,
        /// <summary>
        /// Value 7 follows Sec60, so numeric order is not seconds order.
        /// </summary>
        [EnumMember(Value = "5")]
        Second_5 = 7,
    }
}
