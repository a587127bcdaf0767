/*
 * Callback passing the list and its newly selected IInfoItem.
 */
namespace MivaDex.Helpers.InfoItem {
    public delegate void SelectedItemChangedHandler(IInfoItemList sender, IInfoItem selectedItem);
}
