/*
 * Shows a WinForms dialog where the tone indicator's LDN list and timeout are edited, without
 * touching any settings itself. A controller first hands in its callbacks through
 * SubscribeRequests, then fills the controls through ListLogicalDeviceNames and
 * DisplayTimeoutSetting, then opens the dialog with Show. User actions become calls to those
 * callbacks, and the updating flag keeps programmatic changes to the controls from being sent back
 * as requests. OK raises the save request and closes the dialog, while Cancel just closes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MivaDex.Helpers.InputBox;
using MivaDex.Helpers.MsgBox;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
   /// <summary>
   /// This is the form behind IToneIndicatorConfigurationView, and it implements that interface
   /// explicitly, so callers reach its members only through the interface.
   /// </summary>
   public class ToneIndicatorConfigurationView : Form, IToneIndicatorConfigurationView
   {
      #region Object Initialization

      public ToneIndicatorConfigurationView ()
      {
         this.InitializeComponent();

         this.Icon = Properties.Resources.AppIcon;

         // One message box provider is created per form and reused for every ShowMessageBox call.
         msgBoxProvider = Helpers.MsgBox.Factory.I.New_MsgBoxProvider();
      }

      #endregion

      #region IToneIndicatorConfigurationView Implementation

      /// <summary>
      /// Each handler is added with +=, so subscribing twice makes every request run twice. A null
      /// argument leaves that request unsubscribed, and the event handlers below check for that
      /// before calling.
      /// </summary>
      void IToneIndicatorConfigurationView.SubscribeRequests (AddNewToneIndicatorLDNRequestHandler addNewToneIndicatorLDNRequestHandler, DeleteToneIndicatorLDNRequestHandler deleteToneIndicatorLDNRequestHandler, ToneIndicatorTimeoutChangeRequestHandler toneindicatorTimeoutChangeRequestHandler, SaveToneIndicatorRegistrationRequestHandler saveToneIndicatorRegistrationRequestHandler, RestoreToneIndicatorDefaultsRequestHandler restoreToneIndicatorDefaultsRequestHandler)
      {
         this.addNewToneIndicatorLDNRequestHandlers += addNewToneIndicatorLDNRequestHandler;
         this.deleteToneIndicatorLDNRequestHandlers += deleteToneIndicatorLDNRequestHandler;
         this.ToneIndicatorTimeoutChangeRequestHandlers += toneindicatorTimeoutChangeRequestHandler;
         this.saveToneIndicatorRegistrationRequestHandlers += saveToneIndicatorRegistrationRequestHandler;
         this.restoreToneIndicatorDefaultsRequestHandlers += restoreToneIndicatorDefaultsRequestHandler;
      }

      /// <summary>
      /// ShowDialog blocks until OK or Cancel closes the form, so Show returns only after the user
      /// is done.
      /// </summary>
      void IToneIndicatorConfigurationView.Show (string windowTitle)
      {
         this.Text = windowTitle;

         this.ShowDialog();
      }

      DialogResult IToneIndicatorConfigurationView.ShowMessageBox (string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
      {
         return msgBoxProvider.Show(text, caption, buttons, icon);
      }

      /// <summary>
      /// A new input box provider is created for each call instead of reusing a stored one. The
      /// entered text comes back through response.
      /// </summary>
      DialogResult IToneIndicatorConfigurationView.ShowInputBox (string text, string caption, string defaultValue, bool acceptsBlackResponse, MessageBoxButtons buttons, out string response)
      {
         return Helpers.InputBox.Factory.I.New_InputBoxProvider().ShowInputBox(text, caption, defaultValue, acceptsBlackResponse, buttons, out response);
      }

      /// <summary>
      /// Only the Delete button is tied to this flag, and Add stays enabled whatever is set here.
      /// </summary>
      bool IToneIndicatorConfigurationView.LogicalDeviceActionsEnabled
      {
         get
         {
            return this.button_DeleteLDN.Enabled;
         }
         set
         {
            this.button_DeleteLDN.Enabled = value;
         }
      }

      /// <summary>
      /// Replaces the list contents and sets the selection in one step. The updating flag is raised
      /// meanwhile so the guarded handlers ignore anything this triggers.
      /// </summary>
      void IToneIndicatorConfigurationView.ListLogicalDeviceNames (string[] names, string selectedName)
      {
         updating = true;

         this.listBox_LogicalDeviceNames.Items.Clear();

         // A null array leaves the list empty and skips the selection.
         if( names != null )
         {
            this.listBox_LogicalDeviceNames.Items.AddRange(names);

            this.listBox_LogicalDeviceNames.SelectedItem = selectedName;
         }

         updating = false;
      }

      /// <summary>
      /// Setting Value raises ValueChanged. Without the updating flag, showing a stored timeout
      /// would be echoed back as a change request.
      /// </summary>
      void IToneIndicatorConfigurationView.DisplayTimeoutSetting(uint milliseconds)
      {
         updating = true;

         // NumericUpDown throws if the value is outside the 200 to 30000 range set in
         // InitializeComponent, so the caller must pass a value in that range.
         this.numericUpDown_Timeout.Value = milliseconds;

         updating = false;
      }

      #endregion

      #region Events

      /// <summary>
      /// Sends an add request. The handler decides what the new name is and refreshes the list.
      /// </summary>
      private void button_AddNewLDN_Click (object sender, EventArgs e)
      {
         // Clicks arriving while the view is being filled in code are ignored.
         if( updating )
         {
            return;
         }

         if( this.addNewToneIndicatorLDNRequestHandlers == null )
         {
            return;
         }

         this.addNewToneIndicatorLDNRequestHandlers.Invoke();
      }

      /// <summary>
      /// Sends the selected name for deletion.
      /// </summary>
      private void button_DeleteLDN_Click (object sender, EventArgs e)
      {
         if( updating )
         {
            return;
         }

         if( this.deleteToneIndicatorLDNRequestHandlers == null )
         {
            return;
         }

         // If nothing is selected, SelectedItem is null and the handler receives null.
         this.deleteToneIndicatorLDNRequestHandlers((string)this.listBox_LogicalDeviceNames.SelectedItem);
      }

      /// <summary>
      /// Every step of the spinner sends a timeout change right away, so changes reach the handler
      /// before OK is pressed.
      /// </summary>
      private void numericUpDown_Timeout_ValueChanged (object sender, EventArgs e)
      {
         if( updating )
         {
            return;
         }

         if( this.ToneIndicatorTimeoutChangeRequestHandlers == null )
         {
            return;
         }

         // The decimal-to-uint cast is exact here because the control only holds whole numbers
         // from 200 to 30000, for example 2000 becomes 2000u.
         this.ToneIndicatorTimeoutChangeRequestHandlers((uint)this.numericUpDown_Timeout.Value);
      }

      /// <summary>
      /// Only sends the request. The view changes nothing itself, and any reset values must come
      /// back through DisplayTimeoutSetting or ListLogicalDeviceNames.
      /// </summary>
      private void button_RestoreDefaults_Click (object sender, EventArgs e)
      {
         if( updating )
         {
            return;
         }

         if( this.restoreToneIndicatorDefaultsRequestHandlers == null )
         {
            return;
         }

         this.restoreToneIndicatorDefaultsRequestHandlers();
      }

      /// <summary>
      /// Unlike the other handlers this one ignores updating, so a save request is sent even while
      /// the view is being filled.
      /// </summary>
      private void button_OK_Click (object sender, EventArgs e)
      {
         if( this.saveToneIndicatorRegistrationRequestHandlers != null )
         {
            this.saveToneIndicatorRegistrationRequestHandlers();
         }

         // The form closes even when no save handler was subscribed.
         this.Close();
      }

      /// <summary>
      /// Closes without a save request. Timeout or LDN requests already sent while the dialog was
      /// open are not undone here.
      /// </summary>
      private void button_Cancel_Click (object sender, EventArgs e)
      {
         this.Close();
      }

      #endregion

      #region IDisposable Support

      /// <summary>
      /// The components container is released only on an explicit dispose (disposing is true). The
      /// base class then disposes the form and its child controls.
      /// </summary>
      protected override void Dispose (bool disposing)
      {
         if( disposing && ( components != null ) )
         {
            components.Dispose();
         }

         base.Dispose(disposing);
      }

      #endregion

      #region Designer Layout

      /// <summary>
      /// Builds the control tree and loads text, sizes and positions from the form's resources.
      /// </summary>
      private void InitializeComponent ()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToneIndicatorConfigurationView));
         this.groupBox_Settings = new System.Windows.Forms.GroupBox();
         this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
         this.label_Timeout = new System.Windows.Forms.Label();
         this.label1 = new System.Windows.Forms.Label();
         this.numericUpDown_Timeout = new System.Windows.Forms.NumericUpDown();
         this.button_RestoreDefaults = new System.Windows.Forms.Button();
         this.groupBox_LDN = new System.Windows.Forms.GroupBox();
         this.button_DeleteLDN = new System.Windows.Forms.Button();
         this.button_AddNewLDN = new System.Windows.Forms.Button();
         this.listBox_LogicalDeviceNames = new System.Windows.Forms.ListBox();
         this.button_Cancel = new System.Windows.Forms.Button();
         this.button_OK = new System.Windows.Forms.Button();
         // Layout is suspended and the spinner is put into BeginInit so the property changes below
         // are applied together instead of causing repeated layout or range checks.
         this.groupBox_Settings.SuspendLayout();
         this.tableLayoutPanel1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Timeout)).BeginInit();
         this.groupBox_LDN.SuspendLayout();
         this.SuspendLayout();
         // 
         // groupBox_Settings
         // 
         this.groupBox_Settings.Controls.Add(this.tableLayoutPanel1);
         this.groupBox_Settings.Controls.Add(this.button_RestoreDefaults);
         resources.ApplyResources(this.groupBox_Settings, "groupBox_Settings");
         this.groupBox_Settings.Name = "groupBox_Settings";
         this.groupBox_Settings.TabStop = false;
         // 
         // tableLayoutPanel1
         // 
         resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
         // The timeout label sits in column 1 of row 0 and the spinner in column 2 of the same
         // row. label1 takes row 1 across two columns.
         this.tableLayoutPanel1.Controls.Add(this.label_Timeout, 1, 0);
         this.tableLayoutPanel1.Controls.Add(this.label1, 1, 1);
         this.tableLayoutPanel1.Controls.Add(this.numericUpDown_Timeout, 2, 0);
         this.tableLayoutPanel1.Name = "tableLayoutPanel1";
         // 
         // label_Timeout
         // 
         this.label_Timeout.AutoEllipsis = true;
         resources.ApplyResources(this.label_Timeout, "label_Timeout");
         this.label_Timeout.Name = "label_Timeout";
         // 
         // label1
         // 
         this.label1.AutoEllipsis = true;
         resources.ApplyResources(this.label1, "label1");
         this.tableLayoutPanel1.SetColumnSpan(this.label1, 2);
         this.label1.Name = "label1";
         // 
         // numericUpDown_Timeout
         // 
         resources.ApplyResources(this.numericUpDown_Timeout, "numericUpDown_Timeout");
         // Maximum is set before Minimum and Value. The default of 2000 lies inside the 200 to
         // 30000 range, so none of these settings is rejected.
         this.numericUpDown_Timeout.Maximum = new decimal(new int[] { 30000, 0, 0, 0 });
         this.numericUpDown_Timeout.Minimum = new decimal(new int[] { 200, 0, 0, 0 });
         this.numericUpDown_Timeout.Name = "numericUpDown_Timeout";
         this.numericUpDown_Timeout.Value = new decimal(new int[] { 2000, 0, 0, 0 });
         // The handler is attached after the initial Value is set, so building the form sends no
         // timeout request.
         this.numericUpDown_Timeout.ValueChanged += new System.EventHandler(this.numericUpDown_Timeout_ValueChanged);
         // 
         // button_RestoreDefaults
         // 
         resources.ApplyResources(this.button_RestoreDefaults, "button_RestoreDefaults");
         this.button_RestoreDefaults.Name = "button_RestoreDefaults";
         this.button_RestoreDefaults.UseVisualStyleBackColor = true;
         this.button_RestoreDefaults.Click += new System.EventHandler(this.button_RestoreDefaults_Click);
         // 
         // groupBox_LDN
         // 
         this.groupBox_LDN.Controls.Add(this.button_DeleteLDN);
         this.groupBox_LDN.Controls.Add(this.button_AddNewLDN);
         this.groupBox_LDN.Controls.Add(this.listBox_LogicalDeviceNames);
         resources.ApplyResources(this.groupBox_LDN, "groupBox_LDN");
         this.groupBox_LDN.Name = "groupBox_LDN";
         this.groupBox_LDN.TabStop = false;
         // 
         // button_DeleteLDN
         // 
         resources.ApplyResources(this.button_DeleteLDN, "button_DeleteLDN");
         this.button_DeleteLDN.Name = "button_DeleteLDN";
         this.button_DeleteLDN.UseVisualStyleBackColor = true;
         this.button_DeleteLDN.Click += new System.EventHandler(this.button_DeleteLDN_Click);
         // 
         // button_AddNewLDN
         // 
         resources.ApplyResources(this.button_AddNewLDN, "button_AddNewLDN");
         this.button_AddNewLDN.Name = "button_AddNewLDN";
         this.button_AddNewLDN.UseVisualStyleBackColor = true;
         this.button_AddNewLDN.Click += new System.EventHandler(this.button_AddNewLDN_Click);
         // 
         // listBox_LogicalDeviceNames
         // 
         this.listBox_LogicalDeviceNames.FormattingEnabled = true;
         resources.ApplyResources(this.listBox_LogicalDeviceNames, "listBox_LogicalDeviceNames");
         this.listBox_LogicalDeviceNames.Name = "listBox_LogicalDeviceNames";
         // 
         // button_Cancel
         // 
         resources.ApplyResources(this.button_Cancel, "button_Cancel");
         this.button_Cancel.Name = "button_Cancel";
         this.button_Cancel.UseVisualStyleBackColor = true;
         this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
         // 
         // button_OK
         // 
         resources.ApplyResources(this.button_OK, "button_OK");
         this.button_OK.Name = "button_OK";
         this.button_OK.UseVisualStyleBackColor = true;
         this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
         // 
         // ToneIndicatorConfigurationView
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.Color.White;
         // With no control box the title bar has no close button, so the form is closed through OK
         // or Cancel.
         this.ControlBox = false;
         this.Controls.Add(this.button_Cancel);
         this.Controls.Add(this.button_OK);
         this.Controls.Add(this.groupBox_LDN);
         this.Controls.Add(this.groupBox_Settings);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         // KeyPreview lets the form see key presses before the focused control does.
         this.KeyPreview = true;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "ToneIndicatorConfigurationView";
         this.ShowInTaskbar = false;
         // Layout resumes in reverse order of suspension, inner containers first, and the
         // spinner's EndInit comes before the form resumes.
         this.groupBox_Settings.ResumeLayout(false);
         this.tableLayoutPanel1.ResumeLayout(false);
         this.tableLayoutPanel1.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Timeout)).EndInit();
         this.groupBox_LDN.ResumeLayout(false);
         this.ResumeLayout(false);
      }

      #endregion

      #region NonPublic Data Members

      /// <summary>
      /// Created in the constructor and used only by ShowMessageBox.
      /// </summary>
      private Helpers.MsgBox.IMsgBoxProvider msgBoxProvider;

      /// <summary>
      /// Set to true only while the view itself writes to its controls. The list, click and
      /// value-changed handlers check it and return without sending a request.
      /// </summary>
      private bool updating;

      /// <summary>
      /// These handler fields are multicast delegates filled by SubscribeRequests and stay null
      /// until then.
      /// </summary>
      private AddNewToneIndicatorLDNRequestHandler addNewToneIndicatorLDNRequestHandlers;

      private DeleteToneIndicatorLDNRequestHandler deleteToneIndicatorLDNRequestHandlers;

      private ToneIndicatorTimeoutChangeRequestHandler ToneIndicatorTimeoutChangeRequestHandlers;

      private SaveToneIndicatorRegistrationRequestHandler saveToneIndicatorRegistrationRequestHandlers;

      private RestoreToneIndicatorDefaultsRequestHandler restoreToneIndicatorDefaultsRequestHandlers;

      /// <summary>
      /// It is assigned null here and InitializeComponent never sets it, so Dispose finds nothing
      /// to release through it.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      private System.Windows.Forms.GroupBox groupBox_Settings;

      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

      private System.Windows.Forms.Label label_Timeout;

      private System.Windows.Forms.Label label1;

      private System.Windows.Forms.NumericUpDown numericUpDown_Timeout;

      private System.Windows.Forms.Button button_RestoreDefaults;

      private System.Windows.Forms.GroupBox groupBox_LDN;

      private System.Windows.Forms.Button button_DeleteLDN;

      private System.Windows.Forms.Button button_AddNewLDN;

      private System.Windows.Forms.ListBox listBox_LogicalDeviceNames;

      private System.Windows.Forms.Button button_Cancel;

      private System.Windows.Forms.Button button_OK;

      #endregion
   }
}
