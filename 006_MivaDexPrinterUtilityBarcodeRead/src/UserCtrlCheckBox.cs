/*
 * Wraps a label and a check box into one row control, exposing the check state, the label text and
 * a shared tooltip as properties. A two-column table holds the label on the left and, on the
 * right, a sub table that holds the check box. Changes of the inner check box surface as this
 * control's CheckedChanged, with this control as sender. Clicks on the label or on either table
 * surface as the inherited Click event.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace MivaDex.PrinterUtility.BarcodeReaderSettings
{
    public class UserCtrlCheckBox
        : System.Windows.Forms.UserControl
    {
        public event EventHandler<EventArgs> CheckedChanged;
        public event EventHandler Clicked;

        #region Constructor
        public UserCtrlCheckBox()
        {
            InitializeComponent();
        }
        #endregion Constructor

        [System.ComponentModel.Browsable(true)]
        public string ToolTipText
        {
            set
            {
                // The same text goes on both the label and the check box, so hovering either one
                // shows it; the property has no getter, so the text cannot be read back through
                // it.
                this.toolTip.SetToolTip(this.linkLabel, value);
                this.toolTip.SetToolTip(this.checkBox, value);
            }
        }
        #region Event function

        [System.ComponentModel.Browsable(true)]
        protected virtual void OnCheckedChanged(EventArgs e)
        {
            this.CheckedChanged?.Invoke(this, e);
        }
        [System.ComponentModel.Browsable(true)]
        protected virtual void OnClicked(EventArgs e)
        {
            this.Clicked?.Invoke(this, e);
        }
        #endregion Event function

        #region Property
        [System.ComponentModel.Browsable(true)]
        public bool Checked
        {
            get
            {
                return this.checkBox.Checked;
            }
            set
            {
                // Setting this from code raises the inner check box's CheckedChanged only when the
                // value actually changes, and through it this control's CheckedChanged; assigning
                // the current value raises nothing.
                this.checkBox.Checked = value;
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
        #endregion Property

        #region check box event

        /// <summary>
        /// This event is fired when check status is changed.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Passes EventArgs.Empty rather than the inner event args, so subscribers get this
            // control as sender and no data from the inner check box.
            OnCheckedChanged(EventArgs.Empty);
        }

        /// <summary>
        /// This event is fired when table layout panel clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void tableLayoutPanel_Click(object sender, EventArgs e)
        {
            // Raises the inherited Click of this user control rather than Clicked; a click on the
            // check box itself is not routed here and only toggles the state.
            OnClick(e);
        }

        /// <summary>
        /// This event is fired when the sub table holding the check box is clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void tableLayoutPanelSub_Click(object sender, EventArgs e)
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

        #endregion

        #region Component Designer generated code

        private IContainer components;
        private System.Windows.Forms.CheckBox checkBox;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.LinkLabel linkLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSub;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The tooltip is created inside this container, so disposing the container also
                // disposes the tooltip.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.checkBox = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.linkLabel = new System.Windows.Forms.LinkLabel();
            this.tableLayoutPanelSub = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel.SuspendLayout();
            this.tableLayoutPanelSub.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox
            // 
            this.checkBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox.AutoSize = true;
            this.checkBox.Location = new Point(3, 5);
            this.checkBox.Name = "checkBox";
            this.checkBox.Size = new Size(15, 14);
            this.checkBox.TabIndex = 1;
            this.checkBox.UseVisualStyleBackColor = true;
            this.checkBox.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 10000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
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
            this.tableLayoutPanel.Size = new Size(213, 30);
            this.tableLayoutPanel.TabIndex = 2;
            this.tableLayoutPanel.Click += new EventHandler(this.tableLayoutPanel_Click);
            // 
            // linkLabel
            // 
            this.linkLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.linkLabel.AutoSize = true;
            this.linkLabel.Location = new Point(71, 9);
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.Size = new Size(32, 12);
            this.linkLabel.TabIndex = 4;
            this.linkLabel.TabStop = true;
            this.linkLabel.Text = "Label";
            this.linkLabel.TextAlign = ContentAlignment.MiddleRight;
            this.linkLabel.Click += new EventHandler(this.linkLabel_Click);
            // 
            // tableLayoutPanelSub
            // 
            this.tableLayoutPanelSub.ColumnCount = 1;
            this.tableLayoutPanelSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelSub.Controls.Add(this.checkBox, 0, 0);
            this.tableLayoutPanelSub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelSub.Location = new Point(109, 3);
            this.tableLayoutPanelSub.Name = "tableLayoutPanelSub";
            this.tableLayoutPanelSub.RowCount = 1;
            this.tableLayoutPanelSub.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelSub.Size = new Size(101, 24);
            this.tableLayoutPanelSub.TabIndex = 5;
            this.tableLayoutPanelSub.Click += new EventHandler(this.tableLayoutPanelSub_Click);
            // 
            // UserCtrlCheckBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UserCtrlCheckBox";
            this.Size = new Size(211, 30);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.tableLayoutPanelSub.ResumeLayout(false);
            this.tableLayoutPanelSub.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code
    }
}
