using System;
using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The layout the media-setting views share: a title, the page count ("Step 3 of 8") on the
    /// right, a picture on the left with the description beside it, and room below for a step's
    /// own controls (panel_Choices). Its members may be called from any thread.
    /// </summary>
    internal class MediaSettingStepView : UserControl
    {
        private readonly Label label_Title = new Label();
        private readonly Label label_PageCount = new Label();
        private readonly PictureBox pictureBox_Step = new PictureBox();
        private readonly Label label_Description = new Label();
        protected readonly Panel panel_Choices = new Panel();

        public MediaSettingStepView(string name, string title)
        {
            this.SuspendLayout();
            this.label_Title.Name = "label_Title";
            this.label_Title.Text = title;
            this.label_Title.Font = new Font(this.Font, FontStyle.Bold);
            this.label_Title.Location = new Point(12, 12);
            this.label_Title.Size = new Size(440, 22);
            this.label_PageCount.Name = "label_PageCount";
            this.label_PageCount.TextAlign = ContentAlignment.TopRight;
            this.label_PageCount.Location = new Point(456, 12);
            this.label_PageCount.Size = new Size(120, 22);
            this.pictureBox_Step.Name = "pictureBox_Step";
            this.pictureBox_Step.Location = new Point(12, 42);
            this.pictureBox_Step.Size = new Size(200, 150);
            this.pictureBox_Step.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox_Step.BorderStyle = BorderStyle.FixedSingle;
            this.label_Description.Name = "label_Description";
            this.label_Description.Location = new Point(226, 42);
            this.label_Description.Size = new Size(350, 150);
            this.panel_Choices.Name = "panel_Choices";
            this.panel_Choices.Location = new Point(12, 200);
            this.panel_Choices.Size = new Size(564, 200);
            this.Controls.AddRange(new Control[] { this.label_Title, this.label_PageCount, this.pictureBox_Step, this.label_Description, this.panel_Choices });
            this.Name = name;
            this.Size = new Size(588, 410);
            this.ResumeLayout(false);
        }

        protected void ShowTitle(string text) { OnUIThread(() => this.label_Title.Text = text); }

        protected void ShowPicture(Image image) { OnUIThread(() => this.pictureBox_Step.Image = image); }

        /// <summary>
        /// For a step without a picture: the description takes its place.
        /// </summary>
        protected void HidePicture()
        {
            this.pictureBox_Step.Visible = false;
            this.label_Description.Bounds = Rectangle.FromLTRB(this.pictureBox_Step.Left, this.label_Description.Top, this.label_Description.Right, this.label_Description.Bottom);
        }

        protected void ShowDescription(string text) { OnUIThread(() => this.label_Description.Text = text); }

        protected void ShowPageCount(int currentPageCount, int totalPageCount)
        {
            OnUIThread(() => this.label_PageCount.Text = string.Format("Step {0} of {1}", currentPageCount, totalPageCount));
        }

        /// <summary>
        /// Presenters may talk to the view from a worker; the controls are changed on the thread
        /// that made them.
        /// </summary>
        protected void OnUIThread(Action action)
        {
            if (this.InvokeRequired) this.Invoke(action);
            else action();
        }
    }
}
