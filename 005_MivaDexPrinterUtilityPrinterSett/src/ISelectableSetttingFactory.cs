/*
 * Provides selectable settings both as display controls and as an ISetting list.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal interface ISelectableSetttingFactory
    {
        Control[] SelectableSettings { get; }
        List<ISetting> SelectableSettingList { get; }

    }
}
