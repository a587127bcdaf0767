/*
 * Builds a two-column row control. The left half holds a right-anchored link label, and the right
 * half holds a flow panel with a number box followed by its unit label. Properties pass straight
 * through to the inner controls. Clicks on the link label, the flow panel and the table all raise
 * this control's own Click, so a Click handler on this control covers the row. Clicks on the
 * number box and the unit label are not forwarded.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace MivaDex.PrinterUtility.BarcodeReaderSettings
{
    /// <summary>
    /// A label and a number box with its unit side by side, laid out as UserCtrlComboBox. Clicks on
    /// the label or the tables are passed on as this control's Click event.
    /// </summary>
    public class UserCtrlNumericUpDown
        : System.Windows.Forms.UserControl
    {
        public UserCtrlNumericUpDown()
        {
            InitializeComponent();
        }

        [System.ComponentModel.Browsable(true)]
        public string ToolTipText
        {
            // Write-only. The same tip goes on the link label and the number box, not on the unit
            // label.
            set
            {
                this.toolTip.SetToolTip(this.linkLabel, value);
                this.toolTip.SetToolTip(this.numericUpDown, value);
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
        public string LabelUnitText
        {
            // Write-only; the unit text is not read back.
            set
            {
                this.labelUnit.Text = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public decimal NumericValue
        {
            get
            {
                return this.numericUpDown.Value;
            }
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside
            // Minimum..Maximum, so set the range before the value.
            set
            {
                this.numericUpDown.Value = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public decimal Minimum
        {
            get
            {
                return this.numericUpDown.Minimum;
            }
            // NumericUpDown brings Value back into range when a new Minimum or Maximum leaves it
            // outside.
            set
            {
                this.numericUpDown.Minimum = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public decimal Maximum
        {
            get
            {
                return this.numericUpDown.Maximum;
            }
            set
            {
                this.numericUpDown.Maximum = value;
            }
        }

        /// <summary>
        /// Raises Click with this control as sender, whichever child was clicked. It is wired to
        /// the link label, the flow panel and the table.
        /// </summary>
        private void tableLayoutPanel_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        private IContainer components;
        /// <summary>
        /// Minimum and Maximum keep NumericUpDown's defaults of 0 and 100 until they are set
        /// through this control.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown;
        private System.Windows.Forms.Label labelUnit;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.LinkLabel linkLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelSub;

        /// <summary>
        /// The tooltip was created in components, so disposing components also disposes the
        /// tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The table has two 50% columns and one row filling its 211x30 size, so the label and the
        /// number box each get half the width.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.labelUnit = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.linkLabel = new System.Windows.Forms.LinkLabel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanelSub = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel.SuspendLayout();
            this.flowLayoutPanelSub.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDown
            // 
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new Size(60, 19);
            this.numericUpDown.TabIndex = 0;
            // 
            // labelUnit
            // 
            this.labelUnit.AutoSize = true;
            this.labelUnit.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.labelUnit.Name = "labelUnit";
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
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.TabStop = true;
            this.linkLabel.Text = "Label";
            this.linkLabel.TextAlign = ContentAlignment.MiddleRight;
            this.linkLabel.Click += new EventHandler(this.tableLayoutPanel_Click);
            // 
            // flowLayoutPanelSub
            // 
            this.flowLayoutPanelSub.Controls.Add(this.numericUpDown);
            this.flowLayoutPanelSub.Controls.Add(this.labelUnit);
            this.flowLayoutPanelSub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelSub.Name = "flowLayoutPanelSub";
            this.flowLayoutPanelSub.Click += new EventHandler(this.tableLayoutPanel_Click);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.Controls.Add(this.linkLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.flowLayoutPanelSub, 1, 0);
            this.tableLayoutPanel.Location = new Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.Size = new Size(211, 30);
            this.tableLayoutPanel.Click += new EventHandler(this.tableLayoutPanel_Click);
            // 
            // UserCtrlNumericUpDown
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UserCtrlNumericUpDown";
            this.Size = new Size(211, 30);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.flowLayoutPanelSub.ResumeLayout(false);
            this.flowLayoutPanelSub.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
