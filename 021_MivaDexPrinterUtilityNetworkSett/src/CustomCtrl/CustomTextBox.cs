/*
 * A TextBox subclass that adds a CustomText string property and owns a component container it
 * disposes with the control. Its paint and key-press overrides only pass calls through to the
 * base.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.NetworkSettingsFn.CustomCtrl
{
    public class CustomTextBox : TextBox
    {
        private IContainer components;
        string _customTextBox = String.Empty;

        public CustomTextBox()
        {
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// Stored apart from Text; setting it invalidates the control to ask for a repaint.
        /// </summary>
        public string CustomText
        {
            set { _customTextBox = value; this.Invalidate(); }
            get { return _customTextBox; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
