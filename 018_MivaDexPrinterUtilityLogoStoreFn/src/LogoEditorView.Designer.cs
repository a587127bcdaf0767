namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal partial class LogoEditorView
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox_Preview;
        private System.Windows.Forms.GroupBox groupBox_Scaling;
        private System.Windows.Forms.Label label_CurrentSize;
        private System.Windows.Forms.HScrollBar hScrollBar_Size;
        private System.Windows.Forms.Label label_Large;
        private System.Windows.Forms.Label label_Small;
        private System.Windows.Forms.GroupBox groupBox_Brightness;
        private System.Windows.Forms.Label label_Brighter;
        private System.Windows.Forms.Label label_Darker;
        private System.Windows.Forms.HScrollBar hScrollBar_Brightness;
        private System.Windows.Forms.Label label_CurrentBrightness;
        private System.Windows.Forms.Panel panel_Actions;
        private System.Windows.Forms.Button button_ExportEditedImage;
        private System.Windows.Forms.Button button_TestPrint;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button_RestoreOriginal;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton_FloydSteirnberg_DitheringMethod;
        private System.Windows.Forms.RadioButton radioButton_Straight_DitheringMethod;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogoEditorView));
            this.pictureBox_Preview = new System.Windows.Forms.PictureBox();
            this.groupBox_Scaling = new System.Windows.Forms.GroupBox();
            this.label_CurrentSize = new System.Windows.Forms.Label();
            this.hScrollBar_Size = new System.Windows.Forms.HScrollBar();
            this.label_Large = new System.Windows.Forms.Label();
            this.label_Small = new System.Windows.Forms.Label();
            this.groupBox_Brightness = new System.Windows.Forms.GroupBox();
            this.label_CurrentBrightness = new System.Windows.Forms.Label();
            this.hScrollBar_Brightness = new System.Windows.Forms.HScrollBar();
            this.label_Brighter = new System.Windows.Forms.Label();
            this.label_Darker = new System.Windows.Forms.Label();
            this.panel_Actions = new System.Windows.Forms.Panel();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.button_RestoreOriginal = new System.Windows.Forms.Button();
            this.button_ExportEditedImage = new System.Windows.Forms.Button();
            this.button_TestPrint = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_FloydSteirnberg_DitheringMethod = new System.Windows.Forms.RadioButton();
            this.radioButton_Straight_DitheringMethod = new System.Windows.Forms.RadioButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Preview)).BeginInit();
            this.groupBox_Scaling.SuspendLayout();
            this.groupBox_Brightness.SuspendLayout();
            this.panel_Actions.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox_Preview
            // 
            this.pictureBox_Preview.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.pictureBox_Preview, "pictureBox_Preview");
            this.pictureBox_Preview.Name = "pictureBox_Preview";
            this.pictureBox_Preview.TabStop = false;
            // 
            // groupBox_Scaling
            // 
            resources.ApplyResources(this.groupBox_Scaling, "groupBox_Scaling");
            this.groupBox_Scaling.Controls.Add(this.label_CurrentSize);
            this.groupBox_Scaling.Controls.Add(this.hScrollBar_Size);
            this.groupBox_Scaling.Controls.Add(this.label_Large);
            this.groupBox_Scaling.Controls.Add(this.label_Small);
            this.groupBox_Scaling.Name = "groupBox_Scaling";
            this.groupBox_Scaling.TabStop = false;
            // 
            // label_CurrentSize
            // 
            resources.ApplyResources(this.label_CurrentSize, "label_CurrentSize");
            this.label_CurrentSize.Name = "label_CurrentSize";
            // 
            // hScrollBar_Size
            // 
            resources.ApplyResources(this.hScrollBar_Size, "hScrollBar_Size");
            this.hScrollBar_Size.Minimum = 1;
            this.hScrollBar_Size.Name = "hScrollBar_Size";
            this.hScrollBar_Size.Value = 100;
            this.hScrollBar_Size.ValueChanged += new System.EventHandler(this.hScrollBar_Size_ValueChanged);
            // 
            // label_Large
            // 
            resources.ApplyResources(this.label_Large, "label_Large");
            this.label_Large.Name = "label_Large";
            // 
            // label_Small
            // 
            resources.ApplyResources(this.label_Small, "label_Small");
            this.label_Small.Name = "label_Small";
            // 
            // groupBox_Brightness
            // 
            resources.ApplyResources(this.groupBox_Brightness, "groupBox_Brightness");
            this.groupBox_Brightness.Controls.Add(this.label_CurrentBrightness);
            this.groupBox_Brightness.Controls.Add(this.hScrollBar_Brightness);
            this.groupBox_Brightness.Controls.Add(this.label_Brighter);
            this.groupBox_Brightness.Controls.Add(this.label_Darker);
            this.groupBox_Brightness.Name = "groupBox_Brightness";
            this.groupBox_Brightness.TabStop = false;
            // 
            // label_CurrentBrightness
            // 
            resources.ApplyResources(this.label_CurrentBrightness, "label_CurrentBrightness");
            this.label_CurrentBrightness.Name = "label_CurrentBrightness";
            // 
            // hScrollBar_Brightness
            // 
            resources.ApplyResources(this.hScrollBar_Brightness, "hScrollBar_Brightness");
            this.hScrollBar_Brightness.Maximum = 209;
            this.hScrollBar_Brightness.Name = "hScrollBar_Brightness";
            this.hScrollBar_Brightness.Value = 100;
            this.hScrollBar_Brightness.ValueChanged += new System.EventHandler(this.hScrollBar_Brightness_ValueChanged);
            // 
            // label_Brighter
            // 
            resources.ApplyResources(this.label_Brighter, "label_Brighter");
            this.label_Brighter.Name = "label_Brighter";
            // 
            // label_Darker
            // 
            resources.ApplyResources(this.label_Darker, "label_Darker");
            this.label_Darker.Name = "label_Darker";
            // 
            // panel_Actions
            // 
            resources.ApplyResources(this.panel_Actions, "panel_Actions");
            this.panel_Actions.Controls.Add(this.button_Cancel);
            this.panel_Actions.Controls.Add(this.button_Close);
            this.panel_Actions.Controls.Add(this.button_RestoreOriginal);
            this.panel_Actions.Controls.Add(this.button_ExportEditedImage);
            this.panel_Actions.Controls.Add(this.button_TestPrint);
            this.panel_Actions.MinimumSize = new System.Drawing.Size(0, 6);
            this.panel_Actions.Name = "panel_Actions";
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_Close
            // 
            resources.ApplyResources(this.button_Close, "button_Close");
            this.button_Close.Name = "button_Close";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // button_RestoreOriginal
            // 
            resources.ApplyResources(this.button_RestoreOriginal, "button_RestoreOriginal");
            this.button_RestoreOriginal.Name = "button_RestoreOriginal";
            this.button_RestoreOriginal.UseVisualStyleBackColor = true;
            this.button_RestoreOriginal.Click += new System.EventHandler(this.button_RestoreOriginal_Click);
            // 
            // button_ExportEditedImage
            // 
            resources.ApplyResources(this.button_ExportEditedImage, "button_ExportEditedImage");
            this.button_ExportEditedImage.Name = "button_ExportEditedImage";
            this.button_ExportEditedImage.UseVisualStyleBackColor = true;
            this.button_ExportEditedImage.Click += new System.EventHandler(this.button_ExportEditedImage_Click);
            // 
            // button_TestPrint
            // 
            resources.ApplyResources(this.button_TestPrint, "button_TestPrint");
            this.button_TestPrint.Name = "button_TestPrint";
            this.button_TestPrint.UseVisualStyleBackColor = true;
            this.button_TestPrint.Click += new System.EventHandler(this.button_TestPrint_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.groupBox_Scaling);
            this.panel1.Controls.Add(this.groupBox_Brightness);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.panel_Actions);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.pictureBox_Preview);
            this.panel2.Name = "panel2";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton_FloydSteirnberg_DitheringMethod);
            this.groupBox1.Controls.Add(this.radioButton_Straight_DitheringMethod);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radioButton_FloydSteirnberg_DitheringMethod
            // 
            resources.ApplyResources(this.radioButton_FloydSteirnberg_DitheringMethod, "radioButton_FloydSteirnberg_DitheringMethod");
            this.radioButton_FloydSteirnberg_DitheringMethod.Checked = true;
            this.radioButton_FloydSteirnberg_DitheringMethod.Name = "radioButton_FloydSteirnberg_DitheringMethod";
            this.radioButton_FloydSteirnberg_DitheringMethod.TabStop = true;
            this.radioButton_FloydSteirnberg_DitheringMethod.UseVisualStyleBackColor = true;
            this.radioButton_FloydSteirnberg_DitheringMethod.CheckedChanged += new System.EventHandler(this.radioButton_FloydSteirnberg_DitheringMethod_CheckedChanged);
            // 
            // radioButton_Straight_DitheringMethod
            // 
            resources.ApplyResources(this.radioButton_Straight_DitheringMethod, "radioButton_Straight_DitheringMethod");
            this.radioButton_Straight_DitheringMethod.Name = "radioButton_Straight_DitheringMethod";
            this.radioButton_Straight_DitheringMethod.UseVisualStyleBackColor = true;
            this.radioButton_Straight_DitheringMethod.CheckedChanged += new System.EventHandler(this.radioButton_Straight_DitheringMethod_CheckedChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // LogoEditorView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LogoEditorView";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LogoEditorView_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LogoEditorView_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Preview)).EndInit();
            this.groupBox_Scaling.ResumeLayout(false);
            this.groupBox_Scaling.PerformLayout();
            this.groupBox_Brightness.ResumeLayout(false);
            this.groupBox_Brightness.PerformLayout();
            this.panel_Actions.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
