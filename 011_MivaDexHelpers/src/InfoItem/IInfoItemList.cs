/*
 * Enumerable collection of IInfoItem entries supporting add, remove and clear. It has a settable
 * SelectedItem whose changes are reported through SelectedItemChanged, and EnsureVisible brings an
 * item into view.
 */
namespace MivaDex.Helpers.InfoItem {
    using System.Collections.Generic;
    using System.Collections;
    using System.Windows.Forms;

    public interface IInfoItemList : IEnumerable {

        event SelectedItemChangedHandler SelectedItemChanged;

        void AddItem(IInfoItem item);

        void RemoveItem(IInfoItem item);

        void Clear();

        IInfoItem SelectedItem { get; set; }

        void EnsureVisible(IInfoItem item);
    }
}
