/*
 * Holds the full ISetting list and looks up one setting by SettingBaseInfo.
 */
using System.Collections.Generic;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal interface ISettingData
    {
        List<ISetting> Settings { get; }
        ISetting Find(SettingBaseInfo info);
    }
}
