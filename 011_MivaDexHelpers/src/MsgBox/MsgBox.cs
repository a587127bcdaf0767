/*
 * Builds a modal message box form from a text, a caption, a button set and an icon, and places
 * every control in code. The constructor's order matters. InitializeComponent creates the
 * controls, then the text and icon are filled in and AddButtons fills the button row. Only after
 * that does LayoutContent measure the text and the finished row to set positions and the client
 * size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.Helpers.MsgBox
{
    /// <summary>
    /// A message box form with the parameters of the standard one: the text beside the icon, and
    /// the buttons right-aligned below. DialogResult holds the button chosen.
    /// </summary>
    internal class MsgBox : Form
    {
        /// <summary>
        /// This is the widest a line of text may get before it wraps; past it, the label grows
        /// taller instead.
        /// </summary>
        private const int MaxTextWidth = 420;
        /// <summary>
        /// Used as the margin at the form's edges and as the gap between icon, text and button row,
        /// in pixels that AutoScaleMode None leaves unscaled.
        /// </summary>
        private const int Spacing = 12;

        private PictureBox pictureBox_Icon;
        private Label label_Text;
        private FlowLayoutPanel panel_Buttons;

        public MsgBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            InitializeComponent();

            Text = caption;
            label_Text.Text = text;

            // A null icon, for None or any value IconFor does not list, hides the picture box and
            // lets the text start at the left margin.
            Icon systemIcon = IconFor(icon);
            if (systemIcon != null)
            {
                pictureBox_Icon.Image = systemIcon.ToBitmap();
            }
            else
            {
                pictureBox_Icon.Visible = false;
            }

            AddButtons(buttons);
            LayoutContent(systemIcon != null);
        }

        /// <summary>
        /// Error, Stop and Hand share one value, as do Warning and Exclamation, and Information
        /// and Asterisk.
        /// </summary>
        private static Icon IconFor(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Hand:
                    return SystemIcons.Hand;
                case MessageBoxIcon.Question:
                    return SystemIcons.Question;
                case MessageBoxIcon.Exclamation:
                    return SystemIcons.Exclamation;
                case MessageBoxIcon.Asterisk:
                    return SystemIcons.Asterisk;
                default:
                    return null;
            }
        }

        /// <summary>
        /// The first button is the default. Escape and the close box answer Cancel where there is
        /// one, and OK for the OK-only box; YesNo and AbortRetryIgnore have no close box.
        /// </summary>
        private void AddButtons(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OK:
                    CancelButton = AddButton("OK", DialogResult.OK);
                    break;
                case MessageBoxButtons.OKCancel:
                    AddButton("OK", DialogResult.OK);
                    CancelButton = AddButton("Cancel", DialogResult.Cancel);
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    AddButton("Abort", DialogResult.Abort);
                    AddButton("Retry", DialogResult.Retry);
                    AddButton("Ignore", DialogResult.Ignore);
                    ControlBox = false;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    AddButton("Yes", DialogResult.Yes);
                    AddButton("No", DialogResult.No);
                    CancelButton = AddButton("Cancel", DialogResult.Cancel);
                    break;
                case MessageBoxButtons.YesNo:
                    AddButton("Yes", DialogResult.Yes);
                    AddButton("No", DialogResult.No);
                    ControlBox = false;
                    break;
                case MessageBoxButtons.RetryCancel:
                    AddButton("Retry", DialogResult.Retry);
                    CancelButton = AddButton("Cancel", DialogResult.Cancel);
                    break;
            }

            // A value outside the six cases adds no button, so reading the first one here throws
            // ArgumentOutOfRangeException.
            AcceptButton = (IButtonControl)panel_Buttons.Controls[0];
        }

        private Button AddButton(string text, DialogResult result)
        {
            Button button = new Button();
            button.Text = text;
            button.DialogResult = result;
            button.Size = new Size(88, 26);
            // Taken from the count before adding, so the buttons get tab indices 0, 1, 2 in the
            // order they appear from left to right.
            button.TabIndex = panel_Buttons.Controls.Count;
            button.UseVisualStyleBackColor = true;
            panel_Buttons.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// The text wraps at a fixed width, and the form grows to hold the text and the button row.
        /// </summary>
        private void LayoutContent(bool hasIcon)
        {
            // With the 32-pixel icon the text starts at 12 + 32 + 12 = 56; without it, the text
            // starts at 12.
            int textLeft = hasIcon ? Spacing + pictureBox_Icon.Width + Spacing : Spacing;
            Size textSize = TextRenderer.MeasureText(label_Text.Text ?? string.Empty, label_Text.Font,
                new Size(MaxTextWidth, int.MaxValue), TextFormatFlags.WordBreak);

            label_Text.Location = new Point(textLeft, Spacing);
            // The label is at least as tall as the icon, and its MiddleLeft alignment centres a
            // short line beside it. For example, text measuring 100 by 15 gives a 104 by 32 label
            // at (56, 12), with Right 160 and Bottom 44.
            label_Text.Size = new Size(textSize.Width + 4, Math.Max(textSize.Height, hasIcon ? pictureBox_Icon.Height : 0));

            Size buttonsSize = panel_Buttons.GetPreferredSize(Size.Empty);
            // This takes the wider of the text and the button row, each with its margins; in the
            // example the row then sits at top 56.
            int contentWidth = Math.Max(label_Text.Right + Spacing, buttonsSize.Width + 2 * Spacing);
            int buttonsTop = label_Text.Bottom + Spacing;

            panel_Buttons.Location = new Point(contentWidth - Spacing - buttonsSize.Width, buttonsTop);
            panel_Buttons.Size = buttonsSize;

            // The 200-pixel minimum can make the form wider than contentWidth, so the next line
            // right-aligns the button row again against the final width.
            ClientSize = new Size(Math.Max(contentWidth, 200), panel_Buttons.Bottom + Spacing);
            panel_Buttons.Left = ClientSize.Width - Spacing - buttonsSize.Width;
        }

        private void InitializeComponent()
        {
            this.pictureBox_Icon = new System.Windows.Forms.PictureBox();
            this.label_Text = new System.Windows.Forms.Label();
            this.panel_Buttons = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_Icon
            // 
            this.pictureBox_Icon.Location = new System.Drawing.Point(12, 12);
            this.pictureBox_Icon.Name = "pictureBox_Icon";
            this.pictureBox_Icon.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_Icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_Icon.TabStop = false;
            // 
            // label_Text
            // 
            this.label_Text.Name = "label_Text";
            this.label_Text.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_Buttons
            // 
            this.panel_Buttons.AutoSize = true;
            this.panel_Buttons.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.panel_Buttons.Name = "panel_Buttons";
            this.panel_Buttons.WrapContents = false;
            // 
            // MsgBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pictureBox_Icon);
            this.Controls.Add(this.label_Text);
            this.Controls.Add(this.panel_Buttons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MsgBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
