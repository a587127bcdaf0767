namespace MivaDex.PrinterUtility.LogoStoreFn
{
    partial class LogoStoreView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogoStoreView));
            this.openFileDialog_Picture = new System.Windows.Forms.OpenFileDialog();
            this.groupBox_LogoQueue = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.button_MoveDown = new System.Windows.Forms.Button();
            this.button_MoveUp = new System.Windows.Forms.Button();
            this.button_AddLogo = new System.Windows.Forms.Button();
            this.button_StoreLogos = new System.Windows.Forms.Button();
            this.listBox_Logos = new System.Windows.Forms.ListBox();
            this.button_EditLogo = new System.Windows.Forms.Button();
            this.button_DeleteLogo = new System.Windows.Forms.Button();
            this.panel_Preview = new System.Windows.Forms.Panel();
            this.pictureBox_Preview = new System.Windows.Forms.PictureBox();
            this.label_PrinterLogoImageList = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_Export = new System.Windows.Forms.Button();
            this.button_Import = new System.Windows.Forms.Button();
            this.button_TestPrint = new System.Windows.Forms.Button();
            this.label_LogoSize = new System.Windows.Forms.Label();
            this.label_LogoName = new System.Windows.Forms.Label();
            this.groupBox_PrinterLogoMemory = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.button_ClearAllLogos = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBox_PrintLogosHeightCm = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown_PrintLogosUpTo = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.button_PrintLogos = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_LogoQueue.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel_Preview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Preview)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox_PrinterLogoMemory.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PrintLogosUpTo)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog_Picture
            // 
            resources.ApplyResources(this.openFileDialog_Picture, "openFileDialog_Picture");
            this.openFileDialog_Picture.Multiselect = true;
            // 
            // groupBox_LogoQueue
            // 
            this.groupBox_LogoQueue.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox_LogoQueue, "groupBox_LogoQueue");
            this.groupBox_LogoQueue.Name = "groupBox_LogoQueue";
            this.groupBox_LogoQueue.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.button_MoveDown, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.button_MoveUp, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.button_AddLogo, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.button_StoreLogos, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.listBox_Logos, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.button_EditLogo, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.button_DeleteLogo, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.panel_Preview, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_PrinterLogoImageList, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox1, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.button_TestPrint, 6, 2);
            this.tableLayoutPanel2.Controls.Add(this.label_LogoSize, 6, 4);
            this.tableLayoutPanel2.Controls.Add(this.label_LogoName, 6, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // button_MoveDown
            // 
            resources.ApplyResources(this.button_MoveDown, "button_MoveDown");
            this.button_MoveDown.Name = "button_MoveDown";
            this.button_MoveDown.UseVisualStyleBackColor = true;
            this.button_MoveDown.Click += new System.EventHandler(this.button_MoveDown_Click);
            // 
            // button_MoveUp
            // 
            resources.ApplyResources(this.button_MoveUp, "button_MoveUp");
            this.button_MoveUp.Name = "button_MoveUp";
            this.button_MoveUp.UseVisualStyleBackColor = true;
            this.button_MoveUp.Click += new System.EventHandler(this.button_MoveUp_Click);
            // 
            // button_AddLogo
            // 
            resources.ApplyResources(this.button_AddLogo, "button_AddLogo");
            this.button_AddLogo.Name = "button_AddLogo";
            this.button_AddLogo.UseVisualStyleBackColor = true;
            this.button_AddLogo.Click += new System.EventHandler(this.button_AddLogo_Click);
            // 
            // button_StoreLogos
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.button_StoreLogos, 2);
            resources.ApplyResources(this.button_StoreLogos, "button_StoreLogos");
            this.button_StoreLogos.Name = "button_StoreLogos";
            this.button_StoreLogos.UseVisualStyleBackColor = true;
            this.button_StoreLogos.Click += new System.EventHandler(this.button_StoreLogos_Click);
            // 
            // listBox_Logos
            // 
            this.listBox_Logos.AllowDrop = true;
            this.tableLayoutPanel2.SetColumnSpan(this.listBox_Logos, 2);
            resources.ApplyResources(this.listBox_Logos, "listBox_Logos");
            this.listBox_Logos.FormattingEnabled = true;
            this.listBox_Logos.Name = "listBox_Logos";
            this.listBox_Logos.SelectedIndexChanged += new System.EventHandler(this.listBox_Logos_SelectedIndexChanged);
            // 
            // button_EditLogo
            // 
            resources.ApplyResources(this.button_EditLogo, "button_EditLogo");
            this.button_EditLogo.Name = "button_EditLogo";
            this.button_EditLogo.UseVisualStyleBackColor = true;
            this.button_EditLogo.Click += new System.EventHandler(this.button_EditLogo_Click);
            // 
            // button_DeleteLogo
            // 
            resources.ApplyResources(this.button_DeleteLogo, "button_DeleteLogo");
            this.button_DeleteLogo.Name = "button_DeleteLogo";
            this.button_DeleteLogo.UseVisualStyleBackColor = true;
            this.button_DeleteLogo.Click += new System.EventHandler(this.button_DeleteLogo_Click);
            // 
            // panel_Preview
            // 
            resources.ApplyResources(this.panel_Preview, "panel_Preview");
            this.tableLayoutPanel2.SetColumnSpan(this.panel_Preview, 4);
            this.panel_Preview.Controls.Add(this.pictureBox_Preview);
            this.panel_Preview.Name = "panel_Preview";
            this.tableLayoutPanel2.SetRowSpan(this.panel_Preview, 2);
            // 
            // pictureBox_Preview
            // 
            this.pictureBox_Preview.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.pictureBox_Preview, "pictureBox_Preview");
            this.pictureBox_Preview.Name = "pictureBox_Preview";
            this.pictureBox_Preview.TabStop = false;
            // 
            // label_PrinterLogoImageList
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.label_PrinterLogoImageList, 2);
            resources.ApplyResources(this.label_PrinterLogoImageList, "label_PrinterLogoImageList");
            this.label_PrinterLogoImageList.Name = "label_PrinterLogoImageList";
            // 
            // groupBox1
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.groupBox1, 2);
            this.groupBox1.Controls.Add(this.button_Export);
            this.groupBox1.Controls.Add(this.button_Import);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.tableLayoutPanel2.SetRowSpan(this.groupBox1, 2);
            this.groupBox1.TabStop = false;
            // 
            // button_Export
            // 
            resources.ApplyResources(this.button_Export, "button_Export");
            this.button_Export.Name = "button_Export";
            this.button_Export.UseVisualStyleBackColor = true;
            this.button_Export.Click += new System.EventHandler(this.button_Export_Click);
            // 
            // button_Import
            // 
            resources.ApplyResources(this.button_Import, "button_Import");
            this.button_Import.Name = "button_Import";
            this.button_Import.UseVisualStyleBackColor = true;
            this.button_Import.Click += new System.EventHandler(this.button_Import_Click);
            // 
            // button_TestPrint
            // 
            resources.ApplyResources(this.button_TestPrint, "button_TestPrint");
            this.button_TestPrint.Name = "button_TestPrint";
            this.button_TestPrint.UseVisualStyleBackColor = true;
            this.button_TestPrint.Click += new System.EventHandler(this.button_TestPrint_Click);
            // 
            // label_LogoSize
            // 
            resources.ApplyResources(this.label_LogoSize, "label_LogoSize");
            this.label_LogoSize.Name = "label_LogoSize";
            // 
            // label_LogoName
            // 
            resources.ApplyResources(this.label_LogoName, "label_LogoName");
            this.label_LogoName.Name = "label_LogoName";
            // 
            // groupBox_PrinterLogoMemory
            // 
            this.groupBox_PrinterLogoMemory.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.groupBox_PrinterLogoMemory, "groupBox_PrinterLogoMemory");
            this.groupBox_PrinterLogoMemory.Name = "groupBox_PrinterLogoMemory";
            this.groupBox_PrinterLogoMemory.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.button_ClearAllLogos, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // button_ClearAllLogos
            // 
            resources.ApplyResources(this.button_ClearAllLogos, "button_ClearAllLogos");
            this.button_ClearAllLogos.Name = "button_ClearAllLogos";
            this.button_ClearAllLogos.UseVisualStyleBackColor = true;
            this.button_ClearAllLogos.Click += new System.EventHandler(this.button_ClearAllLogos_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.comboBox_PrintLogosHeightCm);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.numericUpDown_PrintLogosUpTo);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.button_PrintLogos);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // comboBox_PrintLogosHeightCm
            // 
            resources.ApplyResources(this.comboBox_PrintLogosHeightCm, "comboBox_PrintLogosHeightCm");
            this.comboBox_PrintLogosHeightCm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PrintLogosHeightCm.FormattingEnabled = true;
            this.comboBox_PrintLogosHeightCm.Name = "comboBox_PrintLogosHeightCm";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // numericUpDown_PrintLogosUpTo
            // 
            this.numericUpDown_PrintLogosUpTo.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.numericUpDown_PrintLogosUpTo, "numericUpDown_PrintLogosUpTo");
            this.numericUpDown_PrintLogosUpTo.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_PrintLogosUpTo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_PrintLogosUpTo.Name = "numericUpDown_PrintLogosUpTo";
            this.numericUpDown_PrintLogosUpTo.ReadOnly = true;
            this.numericUpDown_PrintLogosUpTo.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // button_PrintLogos
            // 
            resources.ApplyResources(this.button_PrintLogos, "button_PrintLogos");
            this.button_PrintLogos.Name = "button_PrintLogos";
            this.button_PrintLogos.UseVisualStyleBackColor = true;
            this.button_PrintLogos.Click += new System.EventHandler(this.button_PrintLogos_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBox_LogoQueue, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox_PrinterLogoMemory, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // LogoStoreView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "LogoStoreView";
            this.Load += new System.EventHandler(this.LogoStoreView_Load);
            this.Disposed += new System.EventHandler(this.LogoStoreView_Leave);
            this.Leave += new System.EventHandler(this.LogoStoreView_Leave);
            this.groupBox_LogoQueue.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel_Preview.ResumeLayout(false);
            this.panel_Preview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Preview)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox_PrinterLogoMemory.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PrintLogosUpTo)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.OpenFileDialog openFileDialog_Picture;
        private System.Windows.Forms.GroupBox groupBox_LogoQueue;
        private System.Windows.Forms.Label label_LogoSize;
        private System.Windows.Forms.Label label_LogoName;
        private System.Windows.Forms.Button button_EditLogo;
        private System.Windows.Forms.Button button_StoreLogos;
        private System.Windows.Forms.PictureBox pictureBox_Preview;
        private System.Windows.Forms.Button button_DeleteLogo;
        private System.Windows.Forms.Button button_AddLogo;
        private System.Windows.Forms.GroupBox groupBox_PrinterLogoMemory;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ListBox listBox_Logos;
        private System.Windows.Forms.Panel panel_Preview;
        private System.Windows.Forms.Button button_TestPrint;
        private System.Windows.Forms.Button button_MoveDown;
        private System.Windows.Forms.Button button_MoveUp;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button button_ClearAllLogos;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.NumericUpDown numericUpDown_PrintLogosUpTo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_PrintLogos;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_PrinterLogoImageList;
        private System.Windows.Forms.Button button_Export;
        private System.Windows.Forms.Button button_Import;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBox_PrintLogosHeightCm;
    }
}
