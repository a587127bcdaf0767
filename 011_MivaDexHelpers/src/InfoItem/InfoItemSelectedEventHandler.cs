/*
 * Callback whose only argument is the IInfoItem that was selected.
 */
namespace MivaDex.Helpers.InfoItem {
    public delegate void InfoItemSelectedEventHandler(IInfoItem sender);
}
