namespace MivaDex.PrinterUtility.LogoStoreFn2
{
    partial class LogoStoreView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogoStoreView));
            this.button_StoreLogos = new System.Windows.Forms.Button();
            this.button_ReloadPrinterInfo = new System.Windows.Forms.Button();
            this.label_FreeArea = new System.Windows.Forms.Label();
            this.button_TestPrintStoredLogo = new System.Windows.Forms.Button();
            this.button_DeleteStoredLogo = new System.Windows.Forms.Button();
            this.groupBox_LogoQueue = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.listViewLogoList = new System.Windows.Forms.ListView();
            this.columnHeaderKeyCode = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSize = new System.Windows.Forms.ColumnHeader();
            this.button_AddLogo = new System.Windows.Forms.Button();
            this.pictureBox_Preview = new System.Windows.Forms.PictureBox();
            this.button_Import = new System.Windows.Forms.Button();
            this.button_DeleteLogo = new System.Windows.Forms.Button();
            this.button_Export = new System.Windows.Forms.Button();
            this.label_Preview = new System.Windows.Forms.Label();
            this.label_PreviewSize = new System.Windows.Forms.Label();
            this.button_TestPrintLogo = new System.Windows.Forms.Button();
            this.button_EditLogo = new System.Windows.Forms.Button();
            this.groupBox_PrinterLogoMemory = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel_StoredKeyCode = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_PrinterNVTitle = new System.Windows.Forms.Label();
            this.label_StoredArea = new System.Windows.Forms.Label();
            this.label_TotalCapacityTitle = new System.Windows.Forms.Label();
            this.label_StoredAreaTitle = new System.Windows.Forms.Label();
            this.label_FreeAreaTitle = new System.Windows.Forms.Label();
            this.label_TotalCapacity = new System.Windows.Forms.Label();
            this.button_TestPrintAllStoredLogo = new System.Windows.Forms.Button();
            this.button_ClearAllLogos = new System.Windows.Forms.Button();
            this.label_RestTitle = new System.Windows.Forms.Label();
            this.label_Rest = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox_LogoQueue.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Preview)).BeginInit();
            this.groupBox_PrinterLogoMemory.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_StoreLogos
            // 
            resources.ApplyResources(this.button_StoreLogos, "button_StoreLogos");
            this.button_StoreLogos.AutoEllipsis = true;
            this.button_StoreLogos.Name = "button_StoreLogos";
            this.button_StoreLogos.UseVisualStyleBackColor = true;
            this.button_StoreLogos.Click += new System.EventHandler(this.buttonStoreLogo_Click);
            // 
            // button_ReloadPrinterInfo
            // 
            resources.ApplyResources(this.button_ReloadPrinterInfo, "button_ReloadPrinterInfo");
            this.button_ReloadPrinterInfo.AutoEllipsis = true;
            this.button_ReloadPrinterInfo.Name = "button_ReloadPrinterInfo";
            this.button_ReloadPrinterInfo.UseVisualStyleBackColor = true;
            this.button_ReloadPrinterInfo.Click += new System.EventHandler(this.buttonReloadStoredKeycode_Click);
            // 
            // label_FreeArea
            // 
            resources.ApplyResources(this.label_FreeArea, "label_FreeArea");
            this.label_FreeArea.Name = "label_FreeArea";
            // 
            // button_TestPrintStoredLogo
            // 
            resources.ApplyResources(this.button_TestPrintStoredLogo, "button_TestPrintStoredLogo");
            this.button_TestPrintStoredLogo.AutoEllipsis = true;
            this.button_TestPrintStoredLogo.Name = "button_TestPrintStoredLogo";
            this.button_TestPrintStoredLogo.UseVisualStyleBackColor = true;
            this.button_TestPrintStoredLogo.Click += new System.EventHandler(this.buttonTestPrintStoredLogo_Click);
            // 
            // button_DeleteStoredLogo
            // 
            resources.ApplyResources(this.button_DeleteStoredLogo, "button_DeleteStoredLogo");
            this.button_DeleteStoredLogo.AutoEllipsis = true;
            this.button_DeleteStoredLogo.Name = "button_DeleteStoredLogo";
            this.button_DeleteStoredLogo.UseVisualStyleBackColor = true;
            this.button_DeleteStoredLogo.Click += new System.EventHandler(this.buttonDeleteStoredLogo_Click);
            // 
            // groupBox_LogoQueue
            // 
            resources.ApplyResources(this.groupBox_LogoQueue, "groupBox_LogoQueue");
            this.tableLayoutPanel3.SetColumnSpan(this.groupBox_LogoQueue, 3);
            this.groupBox_LogoQueue.Controls.Add(this.tableLayoutPanel1);
            this.groupBox_LogoQueue.Name = "groupBox_LogoQueue";
            this.groupBox_LogoQueue.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.listViewLogoList, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.button_AddLogo, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_Preview, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.button_Import, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.button_DeleteLogo, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.button_Export, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label_Preview, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_PreviewSize, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.button_TestPrintLogo, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.button_EditLogo, 2, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // listViewLogoList
            // 
            this.listViewLogoList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderKeyCode,
            this.columnHeaderName,
            this.columnHeaderSize});
            resources.ApplyResources(this.listViewLogoList, "listViewLogoList");
            this.listViewLogoList.FullRowSelect = true;
            this.listViewLogoList.GridLines = true;
            this.listViewLogoList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewLogoList.HideSelection = false;
            this.listViewLogoList.LabelEdit = true;
            this.listViewLogoList.Name = "listViewLogoList";
            this.tableLayoutPanel1.SetRowSpan(this.listViewLogoList, 7);
            this.listViewLogoList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewLogoList.UseCompatibleStateImageBehavior = false;
            this.listViewLogoList.View = System.Windows.Forms.View.Details;
            this.listViewLogoList.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listViewLogoList_AfterLabelEdit);
            this.listViewLogoList.SelectedIndexChanged += new System.EventHandler(this.listViewLogoList_SelectedIndexChanged);
            this.listViewLogoList.SizeChanged += new System.EventHandler(this.listViewLogoList_SizeChanged);
            this.listViewLogoList.DoubleClick += new System.EventHandler(this.listViewLogoList_DoubleClick);
            this.listViewLogoList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewLogoList_KeyDown);
            // 
            // columnHeaderKeyCode
            // 
            resources.ApplyResources(this.columnHeaderKeyCode, "columnHeaderKeyCode");
            // 
            // columnHeaderName
            // 
            resources.ApplyResources(this.columnHeaderName, "columnHeaderName");
            // 
            // columnHeaderSize
            // 
            resources.ApplyResources(this.columnHeaderSize, "columnHeaderSize");
            // 
            // button_AddLogo
            // 
            resources.ApplyResources(this.button_AddLogo, "button_AddLogo");
            this.button_AddLogo.AutoEllipsis = true;
            this.button_AddLogo.Name = "button_AddLogo";
            this.button_AddLogo.UseVisualStyleBackColor = true;
            this.button_AddLogo.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // pictureBox_Preview
            // 
            this.pictureBox_Preview.BackColor = System.Drawing.Color.Silver;
            this.pictureBox_Preview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox_Preview, "pictureBox_Preview");
            this.pictureBox_Preview.Name = "pictureBox_Preview";
            this.tableLayoutPanel1.SetRowSpan(this.pictureBox_Preview, 3);
            this.pictureBox_Preview.TabStop = false;
            // 
            // button_Import
            // 
            resources.ApplyResources(this.button_Import, "button_Import");
            this.button_Import.AutoEllipsis = true;
            this.button_Import.Name = "button_Import";
            this.tableLayoutPanel1.SetRowSpan(this.button_Import, 2);
            this.button_Import.UseVisualStyleBackColor = true;
            this.button_Import.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // button_DeleteLogo
            // 
            resources.ApplyResources(this.button_DeleteLogo, "button_DeleteLogo");
            this.button_DeleteLogo.AutoEllipsis = true;
            this.button_DeleteLogo.Name = "button_DeleteLogo";
            this.button_DeleteLogo.UseVisualStyleBackColor = true;
            this.button_DeleteLogo.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // button_Export
            // 
            resources.ApplyResources(this.button_Export, "button_Export");
            this.button_Export.AutoEllipsis = true;
            this.button_Export.Name = "button_Export";
            this.button_Export.UseVisualStyleBackColor = true;
            this.button_Export.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // label_Preview
            // 
            resources.ApplyResources(this.label_Preview, "label_Preview");
            this.label_Preview.Name = "label_Preview";
            // 
            // label_PreviewSize
            // 
            resources.ApplyResources(this.label_PreviewSize, "label_PreviewSize");
            this.label_PreviewSize.Name = "label_PreviewSize";
            // 
            // button_TestPrintLogo
            // 
            resources.ApplyResources(this.button_TestPrintLogo, "button_TestPrintLogo");
            this.button_TestPrintLogo.AutoEllipsis = true;
            this.button_TestPrintLogo.Name = "button_TestPrintLogo";
            this.button_TestPrintLogo.UseVisualStyleBackColor = true;
            this.button_TestPrintLogo.Click += new System.EventHandler(this.buttonTestPrint_Click);
            // 
            // button_EditLogo
            // 
            resources.ApplyResources(this.button_EditLogo, "button_EditLogo");
            this.button_EditLogo.AutoEllipsis = true;
            this.button_EditLogo.Name = "button_EditLogo";
            this.button_EditLogo.UseVisualStyleBackColor = true;
            this.button_EditLogo.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // groupBox_PrinterLogoMemory
            // 
            resources.ApplyResources(this.groupBox_PrinterLogoMemory, "groupBox_PrinterLogoMemory");
            this.tableLayoutPanel3.SetColumnSpan(this.groupBox_PrinterLogoMemory, 3);
            this.groupBox_PrinterLogoMemory.Controls.Add(this.flowLayoutPanel_StoredKeyCode);
            this.groupBox_PrinterLogoMemory.Controls.Add(this.panel1);
            this.groupBox_PrinterLogoMemory.Controls.Add(this.button_DeleteStoredLogo);
            this.groupBox_PrinterLogoMemory.Controls.Add(this.button_ReloadPrinterInfo);
            this.groupBox_PrinterLogoMemory.Controls.Add(this.button_TestPrintAllStoredLogo);
            this.groupBox_PrinterLogoMemory.Controls.Add(this.button_ClearAllLogos);
            this.groupBox_PrinterLogoMemory.Controls.Add(this.button_TestPrintStoredLogo);
            this.groupBox_PrinterLogoMemory.Name = "groupBox_PrinterLogoMemory";
            this.groupBox_PrinterLogoMemory.TabStop = false;
            // 
            // flowLayoutPanel_StoredKeyCode
            // 
            resources.ApplyResources(this.flowLayoutPanel_StoredKeyCode, "flowLayoutPanel_StoredKeyCode");
            this.flowLayoutPanel_StoredKeyCode.Name = "flowLayoutPanel_StoredKeyCode";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.label_PrinterNVTitle);
            this.panel1.Controls.Add(this.label_FreeArea);
            this.panel1.Controls.Add(this.label_StoredArea);
            this.panel1.Controls.Add(this.label_TotalCapacityTitle);
            this.panel1.Controls.Add(this.label_StoredAreaTitle);
            this.panel1.Controls.Add(this.label_FreeAreaTitle);
            this.panel1.Controls.Add(this.label_TotalCapacity);
            this.panel1.Name = "panel1";
            // 
            // label_PrinterNVTitle
            // 
            resources.ApplyResources(this.label_PrinterNVTitle, "label_PrinterNVTitle");
            this.label_PrinterNVTitle.Name = "label_PrinterNVTitle";
            // 
            // label_StoredArea
            // 
            resources.ApplyResources(this.label_StoredArea, "label_StoredArea");
            this.label_StoredArea.Name = "label_StoredArea";
            // 
            // label_TotalCapacityTitle
            // 
            resources.ApplyResources(this.label_TotalCapacityTitle, "label_TotalCapacityTitle");
            this.label_TotalCapacityTitle.Name = "label_TotalCapacityTitle";
            // 
            // label_StoredAreaTitle
            // 
            resources.ApplyResources(this.label_StoredAreaTitle, "label_StoredAreaTitle");
            this.label_StoredAreaTitle.Name = "label_StoredAreaTitle";
            // 
            // label_FreeAreaTitle
            // 
            resources.ApplyResources(this.label_FreeAreaTitle, "label_FreeAreaTitle");
            this.label_FreeAreaTitle.Name = "label_FreeAreaTitle";
            // 
            // label_TotalCapacity
            // 
            resources.ApplyResources(this.label_TotalCapacity, "label_TotalCapacity");
            this.label_TotalCapacity.Name = "label_TotalCapacity";
            // 
            // button_TestPrintAllStoredLogo
            // 
            resources.ApplyResources(this.button_TestPrintAllStoredLogo, "button_TestPrintAllStoredLogo");
            this.button_TestPrintAllStoredLogo.AutoEllipsis = true;
            this.button_TestPrintAllStoredLogo.Name = "button_TestPrintAllStoredLogo";
            this.button_TestPrintAllStoredLogo.UseVisualStyleBackColor = true;
            this.button_TestPrintAllStoredLogo.Click += new System.EventHandler(this.buttonTestPrintAllStoredLogo_Click);
            // 
            // button_ClearAllLogos
            // 
            resources.ApplyResources(this.button_ClearAllLogos, "button_ClearAllLogos");
            this.button_ClearAllLogos.AutoEllipsis = true;
            this.button_ClearAllLogos.Name = "button_ClearAllLogos";
            this.button_ClearAllLogos.UseVisualStyleBackColor = true;
            this.button_ClearAllLogos.Click += new System.EventHandler(this.buttonDeleteAllStoredLogo_Click);
            // 
            // label_RestTitle
            // 
            resources.ApplyResources(this.label_RestTitle, "label_RestTitle");
            this.label_RestTitle.Name = "label_RestTitle";
            // 
            // label_Rest
            // 
            resources.ApplyResources(this.label_Rest, "label_Rest");
            this.label_Rest.Name = "label_Rest";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.groupBox_PrinterLogoMemory, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.groupBox_LogoQueue, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel3, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.button_StoreLogos, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.label_RestTitle);
            this.panel3.Controls.Add(this.label_Rest);
            this.panel3.Name = "panel3";
            // 
            // LogoStoreView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "LogoStoreView";
            this.Load += new System.EventHandler(this.LogoStoreView_Load);
            this.Leave += new System.EventHandler(this.LogoStoreView_Leave);
            this.groupBox_LogoQueue.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Preview)).EndInit();
            this.groupBox_PrinterLogoMemory.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button_StoreLogos;
        private System.Windows.Forms.Button button_ReloadPrinterInfo;
        private System.Windows.Forms.Label label_FreeArea;
        private System.Windows.Forms.Button button_TestPrintStoredLogo;
        private System.Windows.Forms.Button button_DeleteStoredLogo;
        private System.Windows.Forms.GroupBox groupBox_LogoQueue;
        private System.Windows.Forms.GroupBox groupBox_PrinterLogoMemory;
        private System.Windows.Forms.Button button_ClearAllLogos;
        private System.Windows.Forms.Button button_TestPrintAllStoredLogo;
        private System.Windows.Forms.Label label_TotalCapacity;
        private System.Windows.Forms.Label label_TotalCapacityTitle;
        private System.Windows.Forms.Label label_FreeAreaTitle;
        private System.Windows.Forms.Label label_StoredAreaTitle;
        private System.Windows.Forms.Label label_StoredArea;
        private System.Windows.Forms.Label label_RestTitle;
        private System.Windows.Forms.Label label_Rest;
        private System.Windows.Forms.Label label_PrinterNVTitle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ListView listViewLogoList;
        private System.Windows.Forms.ColumnHeader columnHeaderKeyCode;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderSize;
        private System.Windows.Forms.Button button_AddLogo;
        private System.Windows.Forms.Button button_EditLogo;
        private System.Windows.Forms.PictureBox pictureBox_Preview;
        private System.Windows.Forms.Button button_TestPrintLogo;
        private System.Windows.Forms.Button button_DeleteLogo;
        private System.Windows.Forms.Button button_Export;
        private System.Windows.Forms.Label label_Preview;
        private System.Windows.Forms.Button button_Import;
        private System.Windows.Forms.Label label_PreviewSize;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_StoredKeyCode;
    }
}
