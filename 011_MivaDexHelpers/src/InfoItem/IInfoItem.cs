/*
 * One selectable entry with title, body, icon and separate selected and deselected colors. View
 * supplies the Control to display, and InfoItemSelected passes the item itself as sender.
 */
namespace MivaDex.Helpers.InfoItem {
    using System;
    using System.Windows.Forms;
    using System.Drawing;

    public interface IInfoItem {

        event InfoItemSelectedEventHandler InfoItemSelected;

        Control View { get; }

        String Title { get; set; }

        String Body { get; set; }

        Image Icon { get; set; }

        Boolean Selected { get; set; }

        Color DeselectedColor { get; set; }

        Color SelectedColor { get; set; }
    }
}
