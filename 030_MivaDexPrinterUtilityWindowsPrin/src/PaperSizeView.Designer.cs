using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using MivaDex.UACHelper;

namespace MivaDex.PrinterUtility.WindowsPrinterQueueFn
{
    /// <summary>
    /// For Designer only use
    /// </summary>
    public partial class PaperSizeView : System.Windows.Forms.Form, IPaperSizesView 
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button_Add;
        private System.Windows.Forms.Label label_Width2;
        private System.Windows.Forms.Label label_Height2;
        private System.Windows.Forms.TextBox textBox_Name;
        private System.Windows.Forms.Label label_Name;
        private NumberBox numberBox_Height;
        private NumberBox numberBox_Width;
        private System.Windows.Forms.Button button_Delete;
        private System.Windows.Forms.DataGridView dataGridView_PaperSizes;
        private System.Windows.Forms.GroupBox groupBox_ExistingPaperSize;
        private System.Windows.Forms.GroupBox groupBox_NewSize;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DataGridViewTextBoxColumn PaperName;
        private DataGridViewTextBoxColumn column_Height;
        private DataGridViewTextBoxColumn column_Width;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.button_Add = new System.Windows.Forms.Button();
            this.label_Width2 = new System.Windows.Forms.Label();
            this.label_Height2 = new System.Windows.Forms.Label();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.label_Name = new System.Windows.Forms.Label();
            this.button_Delete = new System.Windows.Forms.Button();
            this.dataGridView_PaperSizes = new System.Windows.Forms.DataGridView();
            this.groupBox_ExistingPaperSize = new System.Windows.Forms.GroupBox();
            this.groupBox_NewSize = new System.Windows.Forms.GroupBox();
            this.numberBox_Width = new NumberBox();
            this.numberBox_Height = new NumberBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.PaperName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column_Height = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column_Width = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_PaperSizes)).BeginInit();
            this.groupBox_ExistingPaperSize.SuspendLayout();
            this.groupBox_NewSize.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Add
            // 
            this.button_Add.Location = new System.Drawing.Point(161, 69);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new System.Drawing.Size(69, 27);
            this.button_Add.TabIndex = 6;
            this.button_Add.Text = "Add";
            this.button_Add.UseVisualStyleBackColor = true;
            this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
            // 
            // label_Width2
            // 
            this.label_Width2.AutoSize = true;
            this.label_Width2.Location = new System.Drawing.Point(86, 57);
            this.label_Width2.Name = "label_Width2";
            this.label_Width2.Size = new System.Drawing.Size(60, 13);
            this.label_Width2.TabIndex = 10;
            this.label_Width2.Text = "Width (mm)";
            // 
            // label_Height2
            // 
            this.label_Height2.AutoSize = true;
            this.label_Height2.Location = new System.Drawing.Point(11, 57);
            this.label_Height2.Name = "label_Height2";
            this.label_Height2.Size = new System.Drawing.Size(63, 13);
            this.label_Height2.TabIndex = 9;
            this.label_Height2.Text = "Height (mm)";
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(11, 34);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(104, 20);
            this.textBox_Name.TabIndex = 11;
            this.textBox_Name.TextChanged += new System.EventHandler(this.textBox_Name_TextChanged);
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new System.Drawing.Point(11, 18);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(89, 13);
            this.label_Name.TabIndex = 14;
            this.label_Name.Text = "Paper Size Name";
            // 
            // button_Delete
            // 
            this.button_Delete.Location = new System.Drawing.Point(6, 195);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new System.Drawing.Size(69, 27);
            this.button_Delete.TabIndex = 17;
            this.button_Delete.Text = "Delete";
            this.button_Delete.UseVisualStyleBackColor = true;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // dataGridView_PaperSizes
            // 
            this.dataGridView_PaperSizes.AllowUserToAddRows = false;
            this.dataGridView_PaperSizes.AllowUserToDeleteRows = false;
            this.dataGridView_PaperSizes.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dataGridView_PaperSizes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_PaperSizes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PaperName,
            this.column_Height,
            this.column_Width});
            this.dataGridView_PaperSizes.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridView_PaperSizes.Location = new System.Drawing.Point(3, 16);
            this.dataGridView_PaperSizes.MultiSelect = false;
            this.dataGridView_PaperSizes.Name = "dataGridView_PaperSizes";
            this.dataGridView_PaperSizes.RowHeadersVisible = false;
            this.dataGridView_PaperSizes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_PaperSizes.Size = new System.Drawing.Size(327, 173);
            this.dataGridView_PaperSizes.TabIndex = 18;
            this.dataGridView_PaperSizes.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView_PaperSizes_CellBeginEdit);
            this.dataGridView_PaperSizes.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView_PaperSizes_RowsAdded);
            this.dataGridView_PaperSizes.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_PaperSizes_CellEndEdit);
            this.dataGridView_PaperSizes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_PaperSizes_KeyDown);
            this.dataGridView_PaperSizes.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dataGridView_PaperSizes_RowsRemoved);
            // 
            // groupBox_ExistingPaperSize
            // 
            this.groupBox_ExistingPaperSize.Controls.Add(this.dataGridView_PaperSizes);
            this.groupBox_ExistingPaperSize.Controls.Add(this.button_Delete);
            this.groupBox_ExistingPaperSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_ExistingPaperSize.Location = new System.Drawing.Point(3, 3);
            this.groupBox_ExistingPaperSize.Name = "groupBox_ExistingPaperSize";
            this.groupBox_ExistingPaperSize.Size = new System.Drawing.Size(333, 229);
            this.groupBox_ExistingPaperSize.TabIndex = 19;
            this.groupBox_ExistingPaperSize.TabStop = false;
            this.groupBox_ExistingPaperSize.Text = "Existing  Paper Size";
            // 
            // groupBox_NewSize
            // 
            this.groupBox_NewSize.Controls.Add(this.button_Add);
            this.groupBox_NewSize.Controls.Add(this.label_Height2);
            this.groupBox_NewSize.Controls.Add(this.numberBox_Width);
            this.groupBox_NewSize.Controls.Add(this.label_Width2);
            this.groupBox_NewSize.Controls.Add(this.numberBox_Height);
            this.groupBox_NewSize.Controls.Add(this.textBox_Name);
            this.groupBox_NewSize.Controls.Add(this.label_Name);
            this.groupBox_NewSize.Location = new System.Drawing.Point(3, 238);
            this.groupBox_NewSize.Name = "groupBox_NewSize";
            this.groupBox_NewSize.Size = new System.Drawing.Size(295, 117);
            this.groupBox_NewSize.TabIndex = 20;
            this.groupBox_NewSize.TabStop = false;
            this.groupBox_NewSize.Text = "New Paper Size";
            // 
            // numberBox_Width
            // 
            this.numberBox_Width.Location = new System.Drawing.Point(86, 76);
            this.numberBox_Width.Name = "numberBox_Width";
            this.numberBox_Width.Size = new System.Drawing.Size(69, 20);
            this.numberBox_Width.TabIndex = 16;
            this.numberBox_Width.TextChanged += new System.EventHandler(this.numberBox_Width_TextChanged);
            // 
            // numberBox_Height
            // 
            this.numberBox_Height.Location = new System.Drawing.Point(11, 76);
            this.numberBox_Height.Name = "numberBox_Height";
            this.numberBox_Height.Size = new System.Drawing.Size(69, 20);
            this.numberBox_Height.TabIndex = 15;
            this.numberBox_Height.TextChanged += new System.EventHandler(this.numberBox_Height_TextChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox_ExistingPaperSize, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox_NewSize, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 235F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(339, 367);
            this.tableLayoutPanel1.TabIndex = 21;
            // 
            // PaperName
            // 
            this.PaperName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PaperName.FillWeight = 150F;
            this.PaperName.HeaderText = "Name";
            this.PaperName.Name = "PaperName";
            this.PaperName.ReadOnly = true;
            // 
            // column_Height
            // 
            this.column_Height.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.column_Height.HeaderText = "Height(cm)";
            this.column_Height.Name = "column_Height";
            this.column_Height.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // column_Width
            // 
            this.column_Width.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.column_Width.HeaderText = "Width(cm)";
            this.column_Width.Name = "column_Width";
            this.column_Width.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PaperSizeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 367);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(300, 375);
            this.Name = "PaperSizeView";
            this.Text = "Paper Sizes";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_PaperSizes)).EndInit();
            this.groupBox_ExistingPaperSize.ResumeLayout(false);
            this.groupBox_NewSize.ResumeLayout(false);
            this.groupBox_NewSize.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
