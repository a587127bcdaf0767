/*
 * Builds a group header row: a bold, left-padded label fills a small user control and re-raises
 * clicks as the Clicked event. The label's click and the control's own click are both wired to
 * label_Click, so a click anywhere on the row reaches subscribers.
 */
using System;
using System.Drawing;

namespace MivaDex.PrinterUtility.BarcodeReaderSettings
{
    /// <summary>
    /// A group header row in the settings list: one label across the row. A click on the row or the
    /// label is passed on as the Clicked event.
    /// </summary>
    public class UserCtrlLabel
        : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Handlers receive this control as sender, not the inner label.
        /// </summary>
        public event EventHandler Clicked;

        public UserCtrlLabel()
        {
            InitializeComponent();
        }

        [System.ComponentModel.Browsable(true)]
        public string LabelText
        {
            get
            {
                return this.label.Text;
            }
            set
            {
                this.label.Text = value;
            }
        }

        /// <summary>
        /// A derived control can override this to act before raising Clicked, or instead of raising
        /// it.
        /// </summary>
        protected virtual void OnClicked(EventArgs e)
        {
            this.Clicked?.Invoke(this, e);
        }

        private void label_Click(object sender, EventArgs e)
        {
            OnClicked(e);
        }

        private System.Windows.Forms.Label label;

        private void InitializeComponent()
        {
            this.label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label.Font = new Font(System.Windows.Forms.Control.DefaultFont, FontStyle.Bold);
            this.label.Name = "label";
            this.label.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.label.Text = "Label";
            this.label.TextAlign = ContentAlignment.MiddleLeft;
            this.label.Click += new EventHandler(this.label_Click);
            // 
            // UserCtrlLabel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UserCtrlLabel";
            this.Size = new Size(211, 24);
            this.Click += new EventHandler(this.label_Click);
            this.ResumeLayout(false);
        }
    }
}
