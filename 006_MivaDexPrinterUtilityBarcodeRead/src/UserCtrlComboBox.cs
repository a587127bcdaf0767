/*
 * Pairs a label with a drop-down list in one row control, exposing the label, the list items, the
 * selection and a shared tooltip as properties. A two-column table holds the label on the left
 * and, on the right, a sub table with the combo box. Closing the drop-down, and clicks on the
 * label or on either table, all raise the inherited Click event. A listener therefore reads
 * SelectedItemIndex or SelectItemText when Click fires.
 */
using System;
using System.ComponentModel;
using System.Drawing;
namespace MivaDex.PrinterUtility.BarcodeReaderSettings
{
    public class UserCtrlComboBox
        : System.Windows.Forms.UserControl
    {
        public event EventHandler Clicked;

        #region Constructor
        public UserCtrlComboBox()
        {
            InitializeComponent();
        }
        #endregion Constructor

        #region Event function
        [System.ComponentModel.Browsable(true)]
        public string ToolTipText
        {
            set
            {
                // Sets the same text on the label and the combo box, so hovering either shows it;
                // the property is write-only.
                this.toolTip.SetToolTip(this.linkLabel, value);
                this.toolTip.SetToolTip(this.comboBox, value);
            }
        }
        [System.ComponentModel.Browsable(true)]
        public string LabelText
        {
            get
            {
                return this.linkLabel.Text;
            }
            set
            {
                this.linkLabel.Text = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public string[] ItemsAdd
        {
            get
            {
                // Copies each item's ToString into a new array, so an empty list gives a
                // zero-length array and edits to the returned array do not change the list.
                string[] items = new string[this.comboBox.Items.Count];
                for (int indexNo = 0; indexNo < this.comboBox.Items.Count; indexNo++)
                {
                    items[indexNo] = this.comboBox.Items[indexNo].ToString();
                }
                return items;
            }
            set
            {
                // Clearing first makes the setter replace the whole list rather than append to it;
                // AddRange throws on a null array after the list has already been cleared.
                this.comboBox.Items.Clear();
                this.comboBox.Items.AddRange(value);
            }
        }

        [System.ComponentModel.Browsable(true)]
        protected virtual void OnClicked(EventArgs e)
        {
            this.Clicked?.Invoke(this, e);
        }
        [System.ComponentModel.Browsable(true)]
        public int SelectedItemIndex
        {
            get
            {
                return this.comboBox.SelectedIndex;
            }
            set
            {
                // Accepts -1 to clear the selection; any other value outside 0 to Items.Count - 1
                // throws ArgumentOutOfRangeException.
                this.comboBox.SelectedIndex = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public System.Windows.Forms.ComboBox.ObjectCollection Items
        {
            get
            {
                // Returns the combo box's live collection, so adding or removing items through it
                // changes the list shown.
                return this.comboBox.Items;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public String ItemAdd
        {
            set
            {
                // Appends one item without clearing, unlike ItemsAdd, and is hidden from the
                // designer.
                this.comboBox.Items.Add(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string SelectItemText
        {
            get
            {
                // Needs a selected item: with SelectedIndex at -1, SelectedItem is null and the
                // ToString call throws.
                return this.comboBox.SelectedItem.ToString();
            }
        }

        #endregion Event function

        #region combo box event

        /// <summary>
        /// This event is fired when table layout panel clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void tableLayoutPanel_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        /// <summary>
        /// This event is fired when the label is clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void linkLabel_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        /// <summary>
        /// This event is fired when the sub table holding the combo box is clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void tableLayoutPanelSub_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        /// <summary>
        /// This event is fired when the drop-down list is closed.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void comboBox_DropDownClosed(object sender, EventArgs e)
        {
            // Closing the list raises Click whether or not the selection changed, and this is the
            // only point where a pick reaches the owner, since SelectedIndexChanged is not handled
            // here.
            OnClick(e);
        }

        #endregion

        #region Component Designer generated code

        private IContainer components;
        private System.Windows.Forms.ComboBox comboBox;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.LinkLabel linkLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSub;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The tooltip was created inside this container, so it is disposed here too.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.comboBox = new System.Windows.Forms.ComboBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.linkLabel = new System.Windows.Forms.LinkLabel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelSub = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel.SuspendLayout();
            this.tableLayoutPanelSub.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox
            // 
            this.comboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox.FormattingEnabled = true;
            this.comboBox.Location = new Point(3, 3);
            this.comboBox.Name = "comboBox";
            this.comboBox.Size = new Size(93, 20);
            this.comboBox.TabIndex = 0;
            this.comboBox.DropDownClosed += new EventHandler(this.comboBox_DropDownClosed);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 10000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            // 
            // linkLabel
            // 
            this.linkLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.linkLabel.AutoSize = true;
            this.linkLabel.Location = new Point(70, 9);
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.Size = new Size(32, 12);
            this.linkLabel.TabIndex = 2;
            this.linkLabel.TabStop = true;
            this.linkLabel.Text = "Label";
            this.linkLabel.TextAlign = ContentAlignment.MiddleRight;
            this.linkLabel.Click += new EventHandler(this.linkLabel_Click);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.Controls.Add(this.linkLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.tableLayoutPanelSub, 1, 0);
            this.tableLayoutPanel.Location = new Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.Size = new Size(211, 30);
            this.tableLayoutPanel.TabIndex = 3;
            this.tableLayoutPanel.Click += new EventHandler(this.tableLayoutPanel_Click);
            // 
            // tableLayoutPanelSub
            // 
            this.tableLayoutPanelSub.ColumnCount = 1;
            this.tableLayoutPanelSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelSub.Controls.Add(this.comboBox, 0, 0);
            this.tableLayoutPanelSub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelSub.Location = new Point(108, 3);
            this.tableLayoutPanelSub.Name = "tableLayoutPanelSub";
            this.tableLayoutPanelSub.RowCount = 1;
            this.tableLayoutPanelSub.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelSub.Size = new Size(100, 24);
            this.tableLayoutPanelSub.TabIndex = 3;
            this.tableLayoutPanelSub.Click += new EventHandler(this.tableLayoutPanelSub_Click);
            // 
            // UserCtrlComboBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UserCtrlComboBox";
            this.Size = new Size(211, 30);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.tableLayoutPanelSub.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code
    }
}
