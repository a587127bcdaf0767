/*
 * A Windows Forms dialog that implements ITestPrintView only through explicit interface members,
 * so the presenter reaches its controls only through that interface. It exposes the copy count,
 * the page and end cut choices, the preview image, the no-preview label and full-cut availability.
 * It raises two parameterless events: a load request when the form is first shown and a print
 * request when Print is clicked. Each cut choice is read by finding the checked radio button in
 * its group box and mapping that button's name to a CutLogoAction. Message boxes are marshalled
 * onto the UI thread when requested from another thread.
 */
using MivaDex.Helpers;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// テストプリントを行うためのView
    /// </summary>
    [CLSCompliant(false)]
    public class TestPrintView : Form, ITestPrintView
    {
        #region コンストラクタ
        /// <summary>
        /// TestPrintViewのコンストラクタ
        /// </summary>
        public TestPrintView()
        {
            InitializeComponent();
        }
        #endregion

        #region プロパティ
        Control ITestPrintView.View { get { return this; } }

        /// <summary>
        /// The control's range is set to 1 to 50 in InitializeComponent, so the conversion to int
        /// cannot overflow.
        /// </summary>
        int ITestPrintView.PrintCount { get { return decimal.ToInt32(numericUpDown_PrintCopies.Value); } }

        CutLogoAction ITestPrintView.PageCutAction
        {
            get
            {
                return GetCutType(groupBox_PageCut);
            }
        }

        CutLogoAction ITestPrintView.EndCutAction
        {
            get
            {
                // The end group holds only the partial and full buttons, so this yields only
                // PartialCut or FullCut.
                return GetCutType(groupBox_EndCut);
            }
        }

        Bitmap ITestPrintView.LogoImage { set { pictureBox_Image.Image = value; } }

        bool ITestPrintView.IsVisibleNoPreviewImageMessage { set { label_no_preview_image.Visible = value; } }

        bool ITestPrintView.IsSupportedFullCut
        {
            set
            {
                // フルカット非対応プリンタでは選択禁止
                radioBtn_PageCut_FullCut.Enabled = value;
                // Disabling a button does not change which button is checked; the partial buttons
                // are checked by default in InitializeComponent.
                radioBtn_EndCut_FullCut.Enabled = value;
            }
        }
        #endregion

        #region イベント
        private event PrintLogoRequestedEventHandler printLogoRequestedEvent;
        /// <summary>
        /// Handlers are added with +=, so subscribing the same handler twice would make it run
        /// twice per event.
        /// </summary>
        void ITestPrintView.SubscribePrintLogoRequestedEvent(PrintLogoRequestedEventHandler handler) { printLogoRequestedEvent += handler; }

        private event LoadPrintLogoViewRequestedEventHandler loadPrintLogoViewRequestedEvent;
        void ITestPrintView.SubscribeLoadPrintLogoViewRequestedEvent(LoadPrintLogoViewRequestedEventHandler handler) { loadPrintLogoViewRequestedEvent += handler; }

        /// <summary>
        /// Viewを閉じる
        /// </summary>
        void ITestPrintView.CloseView()
        {
            this.Close();
        }
        #endregion

        #region その他メソッド
        /// <summary>
        /// メッセージボックスを表示する
        /// </summary>
        /// <param name="text">表示文字列</param>
        /// <param name="caption">タイトル</param>
        /// <param name="buttons">どのボタンを表示するか</param>
        /// <param name="icon">どのアイコンを表示するか</param>
        /// <returns>押下したボタンの種類</returns>
        DialogResult ITestPrintView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Off the UI thread the box is shown through a blocking Invoke, and the initial Ignore
            // value is overwritten inside the delegate before Invoke returns.
            if (this.InvokeRequired)
            {
                DialogResult result = DialogResult.Ignore;
                this.Invoke((MethodInvoker)delegate ()
                {
                    result = MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(this, text, caption, buttons, icon);

                });
                return result;
            }
            else
            {
                return MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(this, text, caption, buttons, icon);
            }
        }

        CutLogoAction GetCutType(GroupBox groupBox)
        {
            // Finds the checked RadioButton among the group's direct child controls.
            var selectedRadio = (from radio in groupBox.Controls.OfType<RadioButton>()
                                 where radio.Checked == true
                                 select radio).SingleOrDefault();
            CutLogoAction cutType = CutLogoAction.NoCut;
            // The mapping goes by control name: the page NoCut name gives NoCut, and either
            // FullCut name gives FullCut. Every other name, such as the two PartialCut buttons,
            // falls to default and gives PartialCut; where default sits among the cases does not
            // affect matching.
            switch (selectedRadio.Name)
            {
                case "radioBtn_PageCut_NoCut":
                    cutType = CutLogoAction.NoCut;
                    break;
                default:
                    cutType = CutLogoAction.PartialCut;
                    break;
                case "radioBtn_PageCut_FullCut":
                case "radioBtn_EndCut_FullCut":
                    cutType = CutLogoAction.FullCut;
                    break;
            }
            return cutType;
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// 印刷ボタン押下処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">印刷ボタン押下イベント</param>
        private void btn_Print_Click(object sender, EventArgs e)
        {
            // Raised only when a handler is subscribed; the presenter's handler is async, so this
            // returns once that handler reaches its first pending await.
            if (printLogoRequestedEvent != null)
            {
                printLogoRequestedEvent(); // presenter.WhenPrintLogoRequested に対するデリゲートが実行される
            }
        }

        /// <summary>
        /// 終了ボタンクリック処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">終了ボタンクリックイベント</param>
        private void btn_CloseView(object sender, EventArgs e)
        {
            this.Close();
        }

        private void TestPrintView_Shown(object sender, EventArgs e)
        {
            // Shown fires only the first time the form is displayed, so the load request runs once
            // per dialog.
            if (loadPrintLogoViewRequestedEvent != null)
            {
                loadPrintLogoViewRequestedEvent(); // presenter.WhenPrintLogoViewRequested に対するデリゲートが実行される
            }
        }

        #endregion

        #region ウィンドウのデザイナが生成したコード

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.GroupBox groupBox_PageCut;
        private System.Windows.Forms.RadioButton radioBtn_PageCut_FullCut;
        private System.Windows.Forms.RadioButton radioBtn_PageCut_PartialCut;
        private System.Windows.Forms.RadioButton radioBtn_PageCut_NoCut;
        private System.Windows.Forms.GroupBox groupBox_EndCut;
        private System.Windows.Forms.RadioButton radioBtn_EndCut_FullCut;
        private System.Windows.Forms.RadioButton radioBtn_EndCut_PartialCut;
        private System.Windows.Forms.NumericUpDown numericUpDown_PrintCopies;
        private System.Windows.Forms.Label label_PrintCopiles;
        private System.Windows.Forms.PictureBox pictureBox_Image;
        private System.Windows.Forms.Button btn_Print;
        private System.Windows.Forms.Label label_no_preview_image;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestPrintView));
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.groupBox_PageCut = new System.Windows.Forms.GroupBox();
            this.radioBtn_PageCut_FullCut = new System.Windows.Forms.RadioButton();
            this.radioBtn_PageCut_PartialCut = new System.Windows.Forms.RadioButton();
            this.radioBtn_PageCut_NoCut = new System.Windows.Forms.RadioButton();
            this.groupBox_EndCut = new System.Windows.Forms.GroupBox();
            this.radioBtn_EndCut_FullCut = new System.Windows.Forms.RadioButton();
            this.radioBtn_EndCut_PartialCut = new System.Windows.Forms.RadioButton();
            this.numericUpDown_PrintCopies = new System.Windows.Forms.NumericUpDown();
            this.label_PrintCopiles = new System.Windows.Forms.Label();
            this.pictureBox_Image = new System.Windows.Forms.PictureBox();
            this.btn_Print = new System.Windows.Forms.Button();
            this.label_no_preview_image = new System.Windows.Forms.Label();
            this.groupBox_PageCut.SuspendLayout();
            this.groupBox_EndCut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PrintCopies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Image)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            resources.ApplyResources(this.btn_Cancel, "btn_Cancel");
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_CloseView);
            // 
            // groupBox_PageCut
            // 
            resources.ApplyResources(this.groupBox_PageCut, "groupBox_PageCut");
            this.groupBox_PageCut.Controls.Add(this.radioBtn_PageCut_FullCut);
            this.groupBox_PageCut.Controls.Add(this.radioBtn_PageCut_PartialCut);
            this.groupBox_PageCut.Controls.Add(this.radioBtn_PageCut_NoCut);
            this.groupBox_PageCut.Name = "groupBox_PageCut";
            this.groupBox_PageCut.TabStop = false;
            // 
            // radioBtn_PageCut_FullCut
            // 
            resources.ApplyResources(this.radioBtn_PageCut_FullCut, "radioBtn_PageCut_FullCut");
            this.radioBtn_PageCut_FullCut.Name = "radioBtn_PageCut_FullCut";
            this.radioBtn_PageCut_FullCut.UseVisualStyleBackColor = true;
            // 
            // radioBtn_PageCut_PartialCut
            // 
            resources.ApplyResources(this.radioBtn_PageCut_PartialCut, "radioBtn_PageCut_PartialCut");
            this.radioBtn_PageCut_PartialCut.Checked = true;
            this.radioBtn_PageCut_PartialCut.Name = "radioBtn_PageCut_PartialCut";
            this.radioBtn_PageCut_PartialCut.TabStop = true;
            this.radioBtn_PageCut_PartialCut.UseVisualStyleBackColor = true;
            // 
            // radioBtn_PageCut_NoCut
            // 
            resources.ApplyResources(this.radioBtn_PageCut_NoCut, "radioBtn_PageCut_NoCut");
            this.radioBtn_PageCut_NoCut.Name = "radioBtn_PageCut_NoCut";
            this.radioBtn_PageCut_NoCut.UseVisualStyleBackColor = true;
            // 
            // groupBox_EndCut
            // 
            resources.ApplyResources(this.groupBox_EndCut, "groupBox_EndCut");
            this.groupBox_EndCut.Controls.Add(this.radioBtn_EndCut_FullCut);
            this.groupBox_EndCut.Controls.Add(this.radioBtn_EndCut_PartialCut);
            this.groupBox_EndCut.Name = "groupBox_EndCut";
            this.groupBox_EndCut.TabStop = false;
            // 
            // radioBtn_EndCut_FullCut
            // 
            resources.ApplyResources(this.radioBtn_EndCut_FullCut, "radioBtn_EndCut_FullCut");
            this.radioBtn_EndCut_FullCut.Name = "radioBtn_EndCut_FullCut";
            this.radioBtn_EndCut_FullCut.UseVisualStyleBackColor = true;
            // 
            // radioBtn_EndCut_PartialCut
            // 
            resources.ApplyResources(this.radioBtn_EndCut_PartialCut, "radioBtn_EndCut_PartialCut");
            this.radioBtn_EndCut_PartialCut.Checked = true;
            this.radioBtn_EndCut_PartialCut.Name = "radioBtn_EndCut_PartialCut";
            this.radioBtn_EndCut_PartialCut.TabStop = true;
            this.radioBtn_EndCut_PartialCut.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_PrintCopies
            // 
            resources.ApplyResources(this.numericUpDown_PrintCopies, "numericUpDown_PrintCopies");
            this.numericUpDown_PrintCopies.BackColor = System.Drawing.Color.White;
            this.numericUpDown_PrintCopies.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDown_PrintCopies.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_PrintCopies.Name = "numericUpDown_PrintCopies";
            this.numericUpDown_PrintCopies.ReadOnly = true;
            this.numericUpDown_PrintCopies.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_PrintCopiles
            // 
            resources.ApplyResources(this.label_PrintCopiles, "label_PrintCopiles");
            this.label_PrintCopiles.Name = "label_PrintCopiles";
            // 
            // pictureBox_Image
            // 
            resources.ApplyResources(this.pictureBox_Image, "pictureBox_Image");
            this.pictureBox_Image.BackColor = System.Drawing.Color.Silver;
            this.pictureBox_Image.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_Image.Name = "pictureBox_Image";
            this.pictureBox_Image.TabStop = false;
            // 
            // btn_Print
            // 
            resources.ApplyResources(this.btn_Print, "btn_Print");
            this.btn_Print.Name = "btn_Print";
            this.btn_Print.UseVisualStyleBackColor = true;
            this.btn_Print.Click += new System.EventHandler(this.btn_Print_Click);
            // 
            // label_no_preview_image
            // 
            resources.ApplyResources(this.label_no_preview_image, "label_no_preview_image");
            this.label_no_preview_image.BackColor = System.Drawing.Color.Transparent;
            this.label_no_preview_image.Name = "label_no_preview_image";
            // 
            // TestPrintView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_no_preview_image);
            this.Controls.Add(this.pictureBox_Image);
            this.Controls.Add(this.label_PrintCopiles);
            this.Controls.Add(this.numericUpDown_PrintCopies);
            this.Controls.Add(this.groupBox_EndCut);
            this.Controls.Add(this.groupBox_PageCut);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Print);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TestPrintView";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.TestPrintView_Shown);
            this.groupBox_PageCut.ResumeLayout(false);
            this.groupBox_PageCut.PerformLayout();
            this.groupBox_EndCut.ResumeLayout(false);
            this.groupBox_EndCut.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PrintCopies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Image)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Explicit member so the presenter can show the form modally through the interface; it
        /// returns after the form closes.
        /// </summary>
        DialogResult ITestPrintView.ShowDialog()
        {
            return this.ShowDialog();
        }
        #endregion
    }
}
