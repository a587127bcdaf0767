using System.ComponentModel;
using System.Windows.Forms;
using MivaDex.PrinterUtility.OPOSRegistryFn.Properties;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
    public partial class AllDeviceListView : Form
    {
        private global::MivaDex.Helpers.MsgBox.IMsgBoxProvider msgBoxProvider;
        private global::System.ComponentModel.IContainer components = null;

        private global::System.Windows.Forms.ListBox listBox_POSDevices;
        private global::System.Windows.Forms.Button  button_Close;
        private global::System.Windows.Forms.Button  button_Delete;

        #region Required Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            
            base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent()
        {
            this.listBox_POSDevices = new global::System.Windows.Forms.ListBox();
            this.button_Close       = new global::System.Windows.Forms.Button();
            this.button_Delete      = new global::System.Windows.Forms.Button();

            System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(MivaDex.PrinterUtility.OPOSRegistryFn.AllDeviceListView));
            this.SuspendLayout();
            // 
            // listBox_POSDevices
            // 
            this.listBox_POSDevices.AccessibleDescription = null;
            this.listBox_POSDevices.AccessibleName        = null;
            resources.ApplyResources(this.listBox_POSDevices, "listBox_POSDevices");
            this.listBox_POSDevices.BackgroundImage       = null;
            this.listBox_POSDevices.Font                  = null;
            this.listBox_POSDevices.FormattingEnabled     = true;
            this.listBox_POSDevices.Name                  = "listBox_POSDevices";
            this.listBox_POSDevices.SelectedIndexChanged += new System.EventHandler(this.listBox_POSDevices_SelectedIndexChanged);
            this.listBox_POSDevices.KeyDown              += new System.Windows.Forms.KeyEventHandler(this.listBox_POSDevices_KeyDown);
            // 
            // button_Close
            // 
            this.button_Close.AccessibleDescription   = null;
            this.button_Close.AccessibleName          = null;
            resources.ApplyResources(this.button_Close, "button_Close");
            this.button_Close.BackgroundImage         = null;
            this.button_Close.Font                    = null;
            this.button_Close.Name                    = "button_Close";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click                  += new System.EventHandler(this.button_Close_Click);
            this.button_Close.KeyDown                += new System.Windows.Forms.KeyEventHandler(this.button_Close_KeyDown);
            // 
            // button_Delete
            // 
            this.button_Delete.AccessibleDescription  = null;
            this.button_Delete.AccessibleName         = null;
            resources.ApplyResources(this.button_Delete, "button_Delete");
            this.button_Delete.BackgroundImage        = null;
            this.button_Delete.Font                   = null;
            this.button_Delete.Name                   = "button_Delete";
            this.button_Delete.UseVisualStyleBackColor = true;
            this.button_Delete.Click                  += new System.EventHandler(this.button_Delete_Click);
            this.button_Delete.KeyDown                += new System.Windows.Forms.KeyEventHandler(this.button_Delete_KeyDown);
            // 
            // $this
            // 
            this.AccessibleDescription = null;
            this.AccessibleName        = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode         = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage       = null;
            this.Controls.Add(this.button_Delete);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.listBox_POSDevices);
            this.Font                  = null;
            this.Icon                  = null;
            this.MaximizeBox           = false;
            this.MinimizeBox           = false;
            this.Name                  = "AllDeviceListView";
            this.KeyDown              += new System.Windows.Forms.KeyEventHandler(this.AllDeviceListView_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
