using System;
using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.StarConfigurationSettingsFn
{
    /// <summary>
    /// One setting row: the setting's name and a drop-down list of its choices. Clicks on the row
    /// and closing the list are passed on as this control's Click event.
    /// </summary>
    public class CustomComboBox : UserControl
    {
        private readonly Label label = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleRight, Dock = DockStyle.Fill };
        private readonly ComboBox comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Anchor = AnchorStyles.Left, Width = 200 };
        private readonly ToolTip toolTip = new ToolTip();

        public CustomComboBox()
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 1 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            table.Controls.Add(label, 0, 0);
            table.Controls.Add(comboBox, 1, 0);
            table.Click += (s, e) => OnClick(e);
            label.Click += (s, e) => OnClick(e);
            comboBox.DropDownClosed += (s, e) => OnClick(e);
            Controls.Add(table);
            Margin = new Padding(0);
            Size = new Size(500, 30);
        }

        public string LabelText
        {
            get { return label.Text; }
            set { label.Text = value; }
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
