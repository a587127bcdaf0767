using System;
using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.StarConfigurationSettingsFn
{
    /// <summary>
    /// One setting row: the setting's name and a drop-down list of its choices. Clicks on the row
    /// and closing the list are passed on as this control's Click event.
    /// </summary>
    public class CustomComboBox : SettingRow
    {
        private readonly ComboBox comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Anchor = AnchorStyles.Left, Width = 200 };
        private readonly ToolTip toolTip = new ToolTip();

        public CustomComboBox()
        {
            AddEditor(comboBox);
            comboBox.DropDownClosed += (s, e) => OnClick(e);
        }

        public string ToolTipText
        {
            set
            {
                toolTip.SetToolTip(label, value);
                toolTip.SetToolTip(comboBox, value);
            }
        }

        public string[] ItemsAdd
        {
            set
            {
                comboBox.Items.Clear();
                comboBox.Items.AddRange(value);
            }
        }

        public int SelectedItemIndex
        {
            get { return comboBox.SelectedIndex; }
            set { comboBox.SelectedIndex = value; }
        }

        public string SelectItemText
        {
            get { return comboBox.SelectedItem.ToString(); }
        }
    }
}
