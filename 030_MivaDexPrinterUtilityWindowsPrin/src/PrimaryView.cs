/*
 * Hosts a single center panel into which the presenter swaps either the printer list or the
 * install-driver display, one at a time. It also raises the first-time event when the control
 * loads, which is what triggers the presenter's first refresh.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.WindowsPrinterQueueFn
{
    internal class PrimaryView : UserControl, IPrimaryView
    {
        private IContainer components;

        System.Windows.Forms.ToolTip toolTip_RefreshButton;

        System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel_CenterDisplay;

        private event FirstTimeEnteringFnEventHandler firstTimeEnteringFnEvent;


        public PrimaryView()
        {
            InitializeComponent();
        }

        #region IPrimaryView

        Control IPrimaryView.View
        {
            get { return this; }
        }

        event FirstTimeEnteringFnEventHandler IPrimaryView.firstTimeEnteringEvent
        {
            add { firstTimeEnteringFnEvent += value; }
            remove { firstTimeEnteringFnEvent -= value; }
        }

        /// <summary>
        /// The panel is cleared before the new display is added, so at most one display is hosted,
        /// docked to fill the panel.
        /// </summary>
        void IPrimaryView.SetDisplay(Control display)
        {
            display.Dock = DockStyle.Fill;
            panel_CenterDisplay.Controls.Clear();
            panel_CenterDisplay.Controls.Add(display);
        }
        #endregion

        private void PrimaryView_Load(object sender, EventArgs e)
        {
            // Raised from Load, so the presenter's first refresh runs after the control and its
            // center panel exist.
            firstTimeEnteringFnEvent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Nests the center panel at cell (1,1) of tableLayoutPanel1, which sits at cell (0,1) of
        /// tableLayoutPanel2; sizes and tooltips come from the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrimaryView));
            this.toolTip_RefreshButton = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_CenterDisplay = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTip_RefreshButton
            // 
            this.toolTip_RefreshButton.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip_RefreshButton.ToolTipTitle = "Refresh Button";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.toolTip_RefreshButton.SetToolTip(this.tableLayoutPanel2, resources.GetString("tableLayoutPanel2.ToolTip"));
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel_CenterDisplay, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.toolTip_RefreshButton.SetToolTip(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.ToolTip"));
            // 
            // panel_CenterDisplay
            // 
            resources.ApplyResources(this.panel_CenterDisplay, "panel_CenterDisplay");
            this.panel_CenterDisplay.Name = "panel_CenterDisplay";
            this.toolTip_RefreshButton.SetToolTip(this.panel_CenterDisplay, resources.GetString("panel_CenterDisplay.ToolTip"));
            // 
            // PrimaryView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "PrimaryView";
            this.toolTip_RefreshButton.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.PrimaryView_Load);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
