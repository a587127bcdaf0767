namespace MivaDex.PrinterUtility.LogoStoreFn
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using MivaDex.PrinterUtility.LogoStoreFn.Properties;
    using MivaDex.Helpers.MsgBox;

    /// <summary>
    /// Logo editor view.
    /// </summary>
    internal partial class LogoEditorView : Form, ILogoEditorView
    {
        /// <summary>
        /// Logo size change requested.
        /// </summary>
        private event LogoSizeChangeRequestedEventHandler LogoSizeChangeRequestedEvent;

        /// <summary>
        /// Logo dithering change requested.
        /// </summary>
        private event LogoDitheringChangeRequestedEventHandler LogoDitheringChangeRequestedEvent;

        /// <summary>
        /// Restore original logo requested.
        /// </summary>
        private event RestoreOriginalLogoRequestedEventHandler RestoreOriginalLogoRequestedEvent;

        /// <summary>
        /// Logo test print requested.
        /// </summary>
        private event LogoTestPrintRequestedEventHandler LogoTestPrintRequestedEvent;

        /// <summary>
        /// Logo export requested.
        /// </summary>
        private event LogoExportRequestedEventHandler LogoExportRequestedEvent;

        /// <summary>
        /// Closing window requested.
        /// </summary>
        private event ClosingLogoEditorWindowReqestedEventHandler ClosingLogoEditorWindowReqestedEvent;
        /// <summary>
        /// Set while the view changes its own controls, so that the ValueChanged and CheckedChanged
        /// handlers do not send those changes back as user requests.
        /// </summary>
        private bool doingUIUpdates;

        /// <summary>
        /// Whether or not changes should be persisted to the logo.
        /// </summary>
        private bool saveChangesToLogo;

        /// <summary>
        /// Initializes a new instance of the LogoEditorView class.
        /// </summary>
        public LogoEditorView()
        {
            this.InitializeComponent();
            this.Icon = Resources.AppIcon;
        }

        /// <summary>
        /// Helper method to subscribe a logo size change requested event handler.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void ILogoEditorView.SubscribeLogoSizeChangeRequestedEvent(LogoSizeChangeRequestedEventHandler handler)
        {
            this.LogoSizeChangeRequestedEvent += handler;
        }

        /// <summary>
        /// Helper method to subscribe a logo dithering change requested event handler.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void ILogoEditorView.SubscribeLogoDitheringChangeRequestedEvent(
            LogoDitheringChangeRequestedEventHandler handler)
        {
            this.LogoDitheringChangeRequestedEvent += handler;
        }

        /// <summary>
        /// Helper method to subscribe a restore original logo requested event handler.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void ILogoEditorView.SubscribeRestoreOriginalLogoRequestedEvent(
            RestoreOriginalLogoRequestedEventHandler handler)
        {
            this.RestoreOriginalLogoRequestedEvent += handler;
        }

        /// <summary>
        /// Helper method to subscribe a logo test print requested event handler.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void ILogoEditorView.SubscribeLogoTestPrintRequestedEvent(LogoTestPrintRequestedEventHandler handler)
        {
            this.LogoTestPrintRequestedEvent += handler;
        }

        /// <summary>
        /// Helper method to subscribe a logo export requested event handler.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void ILogoEditorView.SubscribeLogoExportRequestedEvent(LogoExportRequestedEventHandler handler)
        {
            this.LogoExportRequestedEvent += handler;
        }

        /// <summary>
        /// Helper method to subscribe a closing window requested event handler.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void ILogoEditorView.SubscribeClosingLogoEditorWindowReqestedEvent(
            ClosingLogoEditorWindowReqestedEventHandler handler)
        {
            this.ClosingLogoEditorWindowReqestedEvent += handler;
        }

        /// <summary>
        /// Show the view.
        /// </summary>
        void ILogoEditorView.Show()
        {
            // Modal, so this call blocks until the form closes.
            this.ShowDialog();
        }

        /// <summary>
        /// Initialize the view.
        /// </summary>
        /// <param name="logoName">Logo name.</param>
        /// <param name="maxWidth">Max homogeneous width.</param>
        void ILogoEditorView.Initialize(string logoName, int maxWidth)
        {
            // Setting the scroll bar range can raise ValueChanged, so that is suppressed here.
            this.doingUIUpdates = true;
            this.Text = logoName;
            this.hScrollBar_Size.Minimum = 1;
            // A scroll bar can only be dragged to Maximum - LargeChange + 1, so this makes
            // maxWidth the largest width the user can pick. For example, maxWidth 576 with
            // LargeChange 10 gives Maximum 585, and the user can reach 576.
            this.hScrollBar_Size.Maximum = (maxWidth - 1) + this.hScrollBar_Size.LargeChange;
            this.doingUIUpdates = false;
        }

        /// <summary>
        /// Update the logo preview.
        /// </summary>
        /// <param name="image">Logo image.</param>
        /// <param name="ditheringMethod">Dithering method.</param>
        /// <param name="brightness">Logo brightness.</param>
        void ILogoEditorView.UpdateLogoPreview(Image image, DitheringMethod ditheringMethod, float brightness)
        {
            this.doingUIUpdates = true;
            this.pictureBox_Preview.Image = image;
            // Must lie between Minimum (1) and the Maximum set in Initialize, or the scroll bar
            // throws ArgumentOutOfRangeException. Initialize must therefore run before the first
            // preview.
            this.hScrollBar_Size.Value = image.Width;
            this.label_CurrentSize.Text = image.Width.ToString() + " x " + image.Height.ToString() + " " +
                                           Resources.String_Pixels;

            // Convert to a percentage.
            brightness = (float)Math.Round((double)(brightness * 100));
            // The designer range is 0 to 209, so a brightness below 0 or above 2.09 throws here.
            this.hScrollBar_Brightness.Value = (int)brightness;

            this.label_CurrentBrightness.Text = this.hScrollBar_Brightness.Value.ToString() + "%";

            // Any method other than FloydSteignberg is shown as Straight.
            if (ditheringMethod == DitheringMethod.FloydSteignberg)
            {
                // Checking one radio button raises CheckedChanged on both, and doingUIUpdates
                // keeps that from firing a dithering request.
                this.radioButton_FloydSteirnberg_DitheringMethod.Checked = true;
            }
            else
            {
                this.radioButton_Straight_DitheringMethod.Checked = true;
            }

            this.doingUIUpdates = false;
        }

        /// <summary>
        /// Gets or Sets a value indicating whether or not printing a test page is enabled.
        /// </summary>
        bool ILogoEditorView.TestPrintEnabled
        {
            get
            {
                return this.button_TestPrint.Enabled;
            }

            set
            {
                this.button_TestPrint.Enabled = value;
            }
        }

        /// <summary>
        /// Gets the logo editor view.
        /// </summary>
        Control ILogoEditorView.View
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Show a message box.
        /// </summary>
        /// <param name="text">Text to display.</param>
        /// <param name="caption">Text to display in the caption bar.</param>
        /// <param name="buttons">Which buttons to show.</param>
        /// <param name="icon">Which icon to show in the message box.</param>
        /// <returns>Dialog result.</returns>
        DialogResult ILogoEditorView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, 
                                                    MessageBoxIcon icon)
        {
            // Invoke runs the delegate synchronously on the UI thread, so result is always
            // assigned before it is returned. The Ignore value only satisfies definite assignment.
            DialogResult result;

            // We are not on the main thread.
            if (this.InvokeRequired)
            {
                // This will be set in the lamda expression.
                result = DialogResult.Ignore;

                // Force the code onto the main thread.
                this.Invoke(new MethodInvoker(() => {
                    result = MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(text, caption, buttons, icon);
                }));

                // Return the result.
                return result;
            }

            // We are on the main thread.
            return MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(text, caption, buttons, icon);
        }

        /// <summary>
        /// Handle size scroll change.
        /// </summary>
        /// <param name="sender">Not used, but required by framework.</param>
        /// <param name="e">Not used, but required by framework.</param>
        private void hScrollBar_Size_ValueChanged(object sender, EventArgs e)
        {
            // Don't handle events being fired by the view.
            if (this.doingUIUpdates)
            {
                return;
            }

            // No event to fire.
            if (this.LogoSizeChangeRequestedEvent == null)
            {
                return;
            }

            // The scroll value is the requested logo width in pixels.
            this.LogoSizeChangeRequestedEvent(this.hScrollBar_Size.Value);
        }

        /// <summary>
        /// Handle brightness scroll change.
        /// </summary>
        /// <param name="sender">Not used, but required by framework.</param>
        /// <param name="e">Not used, but required by framework.</param>
        private void hScrollBar_Brightness_ValueChanged(object sender, EventArgs e)
        {
            this.DitheringChanged();
        }

        /// <summary>
        /// Handle Floyd Steirnberg dithering method changed.
        /// </summary>
        /// <param name="sender">Not used, but required by framework.</param>
        /// <param name="e">Not used, but required by framework.</param>
        private void radioButton_FloydSteirnberg_DitheringMethod_CheckedChanged(object sender, EventArgs e)
        {
            this.DitheringChanged();
        }

        /// <summary>
        /// Handle Straight dithering method changed.
        /// </summary>
        /// <param name="sender">Not used, but required by framework.</param>
        /// <param name="e">Not used, but required by framework.</param>
        private void radioButton_Straight_DitheringMethod_CheckedChanged(object sender, EventArgs e)
        {
            this.DitheringChanged();
        }

        /// <summary>
        /// Handle test print button clicked.
        /// </summary>
        /// <param name="sender">Not used, but required by framework.</param>
        /// <param name="e">Not used, but required by framework.</param>
        private void button_TestPrint_Click(object sender, EventArgs e)
        {
            // Don't handle events being fired by the view.
            if (this.doingUIUpdates)
            {
                return;
            }

            // No event to fire.
            if (this.LogoTestPrintRequestedEvent == null)
            {
                return;
            }

            this.LogoTestPrintRequestedEvent();
        }

        /// <summary>
        /// Handle exporting the edited image.
        /// </summary>
        /// <param name="sender">Not used, but required by framework.</param>
        /// <param name="e">Not used, but required by framework.</param>
        private void button_ExportEditedImage_Click(object sender, EventArgs e)
        {
            // Reset the dialog. 
            this.saveFileDialog1.Reset();
            // Reset clears the previous file name and filter, so the filter must be set after it.
            this.saveFileDialog1.Filter = Resources.String_FileFilter;

            // The user cancelled, do nothing.
            if (this.saveFileDialog1.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            // Don't handle events being fired by the view.
            if (this.doingUIUpdates)
            {
                return;
            }

            // No event to fire.
            if (this.LogoExportRequestedEvent == null)
            {
                return;
            }

            this.LogoExportRequestedEvent(this.saveFileDialog1.FileName);
        }

        /// <summary>
        /// Handle restoring the original logo.
        /// </summary>
        /// <param name="sender">Not used, but required by framework.</param>
        /// <param name="e">Not used, but required by framework.</param>
        private void button_RestoreOriginal_Click(object sender, EventArgs e)
        {
            // Don't handle events being fired by the view.
            if (this.doingUIUpdates)
            {
                return;
            }

            // No event to fire.
            if (this.RestoreOriginalLogoRequestedEvent == null)
            {
                return;
            }

            this.RestoreOriginalLogoRequestedEvent();
        }
 
        /// <summary>
        /// Handle escape key being pressed - trigger close.
        /// </summary>
        /// <param name="sender">Not used, but required by framework.</param>
        /// <param name="e">Not used, but required by framework.</param>
        private void LogoEditorView_KeyUp(object sender, KeyEventArgs e)
        {
            // Only a bare Escape closes the form, not Escape with Shift, Ctrl or Alt. KeyPreview
            // is on, so the form sees the key even when a child control has focus.
            if (e.KeyCode == Keys.Escape && e.Modifiers == 0)
            {
                e.Handled = true;
                // saveChangesToLogo is left untouched, so unless Close set it, this close reports
                // false, as Cancel does.
                this.Close();
            }
        }

        /// <summary>
        /// Handle close button clicked.
        /// </summary>
        /// <param name="sender">Not used, but required by framework.</param>
        /// <param name="e">Not used, but required by framework.</param>
        private void button_Close_Click(object sender, EventArgs e)
        {
            // Must be set before Close, because the FormClosing handler reads it.
            this.saveChangesToLogo = true;
            this.Close();
        }

        /// <summary>
        /// Handle cancel button clicked.
        /// </summary>
        /// <param name="sender">Not used, but required by framework.</param>
        /// <param name="e">Not used, but required by framework.</param>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.saveChangesToLogo = false;
            this.Close();
        }

        /// <summary>
        /// Helper method to invoke the logo dithering changed event.
        /// </summary>
        private void DitheringChanged()
        {
            // Don't handle events being fired by the view.
            if (this.doingUIUpdates)
            {
                return;
            }

            // No event to fire.
            if (this.LogoDitheringChangeRequestedEvent == null)
            {
                return;
            }

            // Both radio button handlers and the brightness scroll bar lead here, so every request
            // carries the current method and brightness together.
            if (this.radioButton_FloydSteirnberg_DitheringMethod.Checked)
            {
                // The float cast avoids integer division: 75 / 100 would be 0, while 75f / 100 is
                // 0.75.
                this.LogoDitheringChangeRequestedEvent(DitheringMethod.FloydSteignberg,
                    (float)this.hScrollBar_Brightness.Value / 100);
            }
            else
            {
                this.LogoDitheringChangeRequestedEvent(DitheringMethod.Straight,
                    (float)this.hScrollBar_Brightness.Value / 100);
            }
        }

        /// <summary>
        /// Handle form closing traps and fire the correct event.
        /// </summary>
        /// <param name="sender">Not used, but required by framework.</param>
        /// <param name="e">Not used, but required by framework.</param>
        private void LogoEditorView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Raised on every close path, including the title bar button and Escape. A handler
            // must be subscribed before the form closes, because this event is raised without a
            // null check.
            this.ClosingLogoEditorWindowReqestedEvent(this.saveChangesToLogo);
        }

        /// <summary>
        /// Clean up resources.
        /// </summary>
        /// <param name="disposing">Whether or not managed resources will be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
