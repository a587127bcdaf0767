namespace MivaDex.PrinterUtility.OneTouchLabelFn
{
    partial class OneTouchLabelView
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OneTouchLabelView));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.register_2_no_image = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label_CutType_Nunber2 = new System.Windows.Forms.Label();
            this.label_KeyCode_Nunber2 = new System.Windows.Forms.Label();
            this.btn_remove_2 = new System.Windows.Forms.Button();
            this.btn_setting_2 = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.register_3_no_image = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label_CutType_Nunber3 = new System.Windows.Forms.Label();
            this.label_KeyCode_Nunber3 = new System.Windows.Forms.Label();
            this.btn_remove_3 = new System.Windows.Forms.Button();
            this.btn_setting_3 = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.radioBtn_OneTouchLabel = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.register_1_no_image = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label_KeyCode_Nunber1 = new System.Windows.Forms.Label();
            this.label_CutType_Nunber1 = new System.Windows.Forms.Label();
            this.btn_remove_1 = new System.Windows.Forms.Button();
            this.btn_setting_1 = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btn_Apply = new System.Windows.Forms.Button();
            this.tableLayoutPanel_oneTouchLabel = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioBtn_Feed = new System.Windows.Forms.RadioButton();
            this.btn_Reload = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel_oneTouchLabel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.register_2_no_image);
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Controls.Add(this.btn_remove_2);
            this.groupBox2.Controls.Add(this.btn_setting_2);
            this.groupBox2.Controls.Add(this.pictureBox2);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // register_2_no_image
            // 
            resources.ApplyResources(this.register_2_no_image, "register_2_no_image");
            this.register_2_no_image.BackColor = System.Drawing.SystemColors.ControlDark;
            this.register_2_no_image.Name = "register_2_no_image";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label_CutType_Nunber2);
            this.groupBox5.Controls.Add(this.label_KeyCode_Nunber2);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // label_CutType_Nunber2
            // 
            resources.ApplyResources(this.label_CutType_Nunber2, "label_CutType_Nunber2");
            this.label_CutType_Nunber2.Name = "label_CutType_Nunber2";
            // 
            // label_KeyCode_Nunber2
            // 
            resources.ApplyResources(this.label_KeyCode_Nunber2, "label_KeyCode_Nunber2");
            this.label_KeyCode_Nunber2.Name = "label_KeyCode_Nunber2";
            // 
            // btn_remove_2
            // 
            this.btn_remove_2.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.btn_remove_2.FlatAppearance.BorderSize = 2;
            resources.ApplyResources(this.btn_remove_2, "btn_remove_2");
            this.btn_remove_2.Name = "btn_remove_2";
            this.btn_remove_2.UseVisualStyleBackColor = true;
            this.btn_remove_2.Click += new System.EventHandler(this.btn_delete_2_Click);
            // 
            // btn_setting_2
            // 
            resources.ApplyResources(this.btn_setting_2, "btn_setting_2");
            this.btn_setting_2.Name = "btn_setting_2";
            this.btn_setting_2.UseVisualStyleBackColor = true;
            this.btn_setting_2.Click += new System.EventHandler(this.btn_register_2_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.register_3_no_image);
            this.groupBox3.Controls.Add(this.groupBox6);
            this.groupBox3.Controls.Add(this.btn_remove_3);
            this.groupBox3.Controls.Add(this.btn_setting_3);
            this.groupBox3.Controls.Add(this.pictureBox3);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // register_3_no_image
            // 
            resources.ApplyResources(this.register_3_no_image, "register_3_no_image");
            this.register_3_no_image.BackColor = System.Drawing.SystemColors.ControlDark;
            this.register_3_no_image.Name = "register_3_no_image";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label_CutType_Nunber3);
            this.groupBox6.Controls.Add(this.label_KeyCode_Nunber3);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // label_CutType_Nunber3
            // 
            resources.ApplyResources(this.label_CutType_Nunber3, "label_CutType_Nunber3");
            this.label_CutType_Nunber3.Name = "label_CutType_Nunber3";
            // 
            // label_KeyCode_Nunber3
            // 
            resources.ApplyResources(this.label_KeyCode_Nunber3, "label_KeyCode_Nunber3");
            this.label_KeyCode_Nunber3.Name = "label_KeyCode_Nunber3";
            // 
            // btn_remove_3
            // 
            resources.ApplyResources(this.btn_remove_3, "btn_remove_3");
            this.btn_remove_3.Name = "btn_remove_3";
            this.btn_remove_3.UseVisualStyleBackColor = true;
            this.btn_remove_3.Click += new System.EventHandler(this.btn_delete_3_Click);
            // 
            // btn_setting_3
            // 
            resources.ApplyResources(this.btn_setting_3, "btn_setting_3");
            this.btn_setting_3.Name = "btn_setting_3";
            this.btn_setting_3.UseVisualStyleBackColor = true;
            this.btn_setting_3.Click += new System.EventHandler(this.btn_register_3_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // radioBtn_OneTouchLabel
            // 
            resources.ApplyResources(this.radioBtn_OneTouchLabel, "radioBtn_OneTouchLabel");
            this.radioBtn_OneTouchLabel.Name = "radioBtn_OneTouchLabel";
            this.radioBtn_OneTouchLabel.TabStop = true;
            this.radioBtn_OneTouchLabel.UseVisualStyleBackColor = true;
            this.radioBtn_OneTouchLabel.CheckedChanged += new System.EventHandler(this.radioBtn_use_onetouchlabel_function);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.register_1_no_image);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.btn_remove_1);
            this.groupBox1.Controls.Add(this.btn_setting_1);
            this.groupBox1.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // register_1_no_image
            // 
            resources.ApplyResources(this.register_1_no_image, "register_1_no_image");
            this.register_1_no_image.BackColor = System.Drawing.SystemColors.ControlDark;
            this.register_1_no_image.Name = "register_1_no_image";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label_KeyCode_Nunber1);
            this.groupBox4.Controls.Add(this.label_CutType_Nunber1);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // label_KeyCode_Nunber1
            // 
            resources.ApplyResources(this.label_KeyCode_Nunber1, "label_KeyCode_Nunber1");
            this.label_KeyCode_Nunber1.Name = "label_KeyCode_Nunber1";
            // 
            // label_CutType_Nunber1
            // 
            resources.ApplyResources(this.label_CutType_Nunber1, "label_CutType_Nunber1");
            this.label_CutType_Nunber1.Name = "label_CutType_Nunber1";
            // 
            // btn_remove_1
            // 
            resources.ApplyResources(this.btn_remove_1, "btn_remove_1");
            this.btn_remove_1.Name = "btn_remove_1";
            this.btn_remove_1.UseVisualStyleBackColor = true;
            this.btn_remove_1.Click += new System.EventHandler(this.btn_delete_1_Click);
            // 
            // btn_setting_1
            // 
            resources.ApplyResources(this.btn_setting_1, "btn_setting_1");
            this.btn_setting_1.Name = "btn_setting_1";
            this.btn_setting_1.UseVisualStyleBackColor = true;
            this.btn_setting_1.Click += new System.EventHandler(this.btn_register_1_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // btn_Apply
            // 
            resources.ApplyResources(this.btn_Apply, "btn_Apply");
            this.btn_Apply.Name = "btn_Apply";
            this.btn_Apply.UseVisualStyleBackColor = true;
            this.btn_Apply.Click += new System.EventHandler(this.btn_Apply_Click);
            // 
            // tableLayoutPanel_oneTouchLabel
            // 
            resources.ApplyResources(this.tableLayoutPanel_oneTouchLabel, "tableLayoutPanel_oneTouchLabel");
            this.tableLayoutPanel_oneTouchLabel.Controls.Add(this.groupBox3, 0, 2);
            this.tableLayoutPanel_oneTouchLabel.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel_oneTouchLabel.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel_oneTouchLabel.Name = "tableLayoutPanel_oneTouchLabel";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioBtn_Feed);
            this.panel1.Controls.Add(this.radioBtn_OneTouchLabel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // radioBtn_Feed
            // 
            resources.ApplyResources(this.radioBtn_Feed, "radioBtn_Feed");
            this.radioBtn_Feed.Name = "radioBtn_Feed";
            this.radioBtn_Feed.TabStop = true;
            this.radioBtn_Feed.UseVisualStyleBackColor = true;
            this.radioBtn_Feed.CheckedChanged += new System.EventHandler(this.radioBtn_use_as_feed_button);
            // 
            // btn_Reload
            // 
            resources.ApplyResources(this.btn_Reload, "btn_Reload");
            this.btn_Reload.Name = "btn_Reload";
            this.btn_Reload.UseVisualStyleBackColor = true;
            this.btn_Reload.Click += new System.EventHandler(this.btn_Reload_Click);
            // 
            // OneTouchLabelView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_Reload);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tableLayoutPanel_oneTouchLabel);
            this.Controls.Add(this.btn_Apply);
            this.Name = "OneTouchLabelView";
            this.Load += new System.EventHandler(this.OneTouchLabelView_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel_oneTouchLabel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Button btn_remove_2;
        private System.Windows.Forms.Button btn_setting_2;
        private System.Windows.Forms.Button btn_remove_3;
        private System.Windows.Forms.Button btn_setting_3;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label_CutType_Nunber2;
        private System.Windows.Forms.Label label_KeyCode_Nunber2;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label_CutType_Nunber3;
        private System.Windows.Forms.Label label_KeyCode_Nunber3;
        private System.Windows.Forms.Label register_2_no_image;
        private System.Windows.Forms.Label register_3_no_image;
        private System.Windows.Forms.RadioButton radioBtn_OneTouchLabel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label register_1_no_image;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label_CutType_Nunber1;
        private System.Windows.Forms.Label label_KeyCode_Nunber1;
        private System.Windows.Forms.Button btn_remove_1;
        private System.Windows.Forms.Button btn_setting_1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btn_Apply;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_oneTouchLabel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioBtn_Feed;
        private System.Windows.Forms.Button btn_Reload;
    }
}
