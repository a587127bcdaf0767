/*
 * Holds the label cut options and the event delegate signatures, most of them taken by the view's
 * subscribe methods. The apply and radio-button handlers carry the one-touch enable state, and the
 * setting-button handler carries a label number.
 */
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.OneTouchLabelFn
{
    public enum CutType
    {
        NoCut,
        PartialCut,
        FullCut,
        TearBar
    }

    internal delegate void OneTouchLabelViewLoadEventHandler();

    internal delegate void OneTouchLabelViewReloadEventHandler();

    internal delegate void OneTouchLabelApplyClickEventHandler(bool enableOneTouchLabel);

    internal delegate void OneTouchLabelSelectedRadioButtonEventHandler(bool enableOneTouchLabel);

    internal delegate void OneTouchLabelUpdateDictionaryEventHandler(OneTouchLabelInfo oneTouchLabelInfo);

    internal delegate void OneTouchLabelSettingButtonClickedEventHandler(int oneTouchLabelNumber);

    internal delegate void OpenLogoStoreViewRequestedEventHandler();
}
