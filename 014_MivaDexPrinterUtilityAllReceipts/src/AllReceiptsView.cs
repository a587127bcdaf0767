/*
 * Builds the All-Receipts page in code as label-and-control rows, and implements IAllReceiptsView
 * explicitly for the presenter. Each control event is forwarded through a private event that the
 * presenter fills via the Subscribe methods. updatingUI keeps list refills from being reported as
 * user choices of a queue. The interface properties translate control state into stored numbers:
 * list indices for MicroReceipt and QRCodeSize, and index plus one for CharacterCode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.AllReceiptsFn.Properties;

namespace MivaDex.PrinterUtility.AllReceiptsFn
{
    /// <summary>
    /// The All-Receipts page: the printer queue whose settings are shown, the cloud account and the
    /// receipt settings. Load and Leave of the page ask the presenter to read and keep the settings.
    /// </summary>
    internal class AllReceiptsView : UserControl, IAllReceiptsView
    {
        /// <summary>
        /// DropDownList, so PrinterQueue is always a listed name or null.
        /// </summary>
        private readonly ComboBox comboBox_PrinterQueue = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly Button button_Reload = new Button { Text = "Reload" };
        private readonly TextBox textBox_UserName = new TextBox();
        private readonly TextBox textBox_Password = new TextBox { PasswordChar = '*' };
        private readonly Button button_RegisterDevice = new Button { Text = Resources.String_RegisterDevice };
        private readonly Button button_ChangePassword = new Button { Text = Resources.String_ChangeThePassword };
        private readonly Label label_State = new Label();
        private readonly CheckBox checkBox_PrintMode = new CheckBox { Text = Resources.String_ChangePrintMode };
        private readonly ComboBox comboBox_MicroReceipt = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox comboBox_QRSize = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox comboBox_CharacterCode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly CheckBox checkBox_Bidirect = new CheckBox { Text = Resources.String_ChangeBidirect };
        private readonly Button button_Export = new Button { Text = "Export..." };
        /// <summary>
        /// True while SetPrinterQueues refills the queue list, so the resulting
        /// SelectedIndexChanged is not forwarded.
        /// </summary>
        private bool updatingUI;

        public AllReceiptsView()
        {
            // Item order fixes the stored numbers: MicroReceipt and QRCodeSize are indices 0 to 2,
            // and CharacterCode is the index plus one, 1 to 4.
            comboBox_MicroReceipt.Items.AddRange(new object[] { Resources.String_MicroReceipt_Disable, Resources.String_MicroReceipt_Logo_QR, Resources.String_MicroReceipt_QR_Only });
            comboBox_QRSize.Items.AddRange(new object[] { Resources.String_QRSize_Small, Resources.String_QRSize_Medium, Resources.String_QRSize_Large });
            comboBox_CharacterCode.Items.AddRange(new object[] { Resources.String_CharacterCode_Standard, Resources.String_CharacterCode_Japanese, Resources.String_CharacterCode_SimplifiedChinese, Resources.String_CharacterCode_TraditionalChinese });
            // y is the top of the next row; each Row call moves it down by 30.
            int y = 12;
            Row("Printer queue", comboBox_PrinterQueue, ref y);
            // Row has already placed the queue combo, so Reload lines up with its top.
            button_Reload.Location = new Point(420, comboBox_PrinterQueue.Top - 1);
            Row("User name", textBox_UserName, ref y);
            Row("Password", textBox_Password, ref y);
            button_RegisterDevice.Location = new Point(150, y);
            button_RegisterDevice.Size = new Size(130, 26);
            button_ChangePassword.Location = new Point(290, y);
            button_ChangePassword.Size = new Size(130, 26);
            label_State.Location = new Point(430, y + 5);
            // Leaves room below the button row before the checkbox.
            y += 40;
            checkBox_PrintMode.Location = new Point(12, y);
            checkBox_PrintMode.Size = new Size(400, 24);
            y += 32;
            Row("Micro receipt", comboBox_MicroReceipt, ref y);
            Row("QR code size", comboBox_QRSize, ref y);
            Row("Character code", comboBox_CharacterCode, ref y);
            checkBox_Bidirect.Location = new Point(12, y);
            checkBox_Bidirect.Size = new Size(400, 24);
            button_Export.Location = new Point(12, y + 36);
            button_Export.Size = new Size(130, 26);
            // Labels and row controls were added by Row; these are the controls placed by hand.
            Controls.AddRange(new Control[] { button_Reload, button_RegisterDevice, button_ChangePassword, label_State, checkBox_PrintMode, checkBox_Bidirect, button_Export });
            // Height follows the last row plus room for the Export button.
            Size = new Size(520, y + 80);
            ((IAllReceiptsView)this).Online = false;

            // The null-conditional calls let events fire safely before the presenter has
            // subscribed.
            Load += (s, e) => loadFormEvent?.Invoke();
            Leave += (s, e) => leaveFormEvent?.Invoke();
            button_RegisterDevice.Click += (s, e) => connectSCSEvent?.Invoke();
            button_Reload.Click += (s, e) => reloadEvent?.Invoke();
            button_Export.Click += (s, e) => exportConfigurationXMLEvent?.Invoke();
            // Only user selections reach the presenter; selection changes made by SetPrinterQueues
            // are dropped.
            comboBox_PrinterQueue.SelectedIndexChanged += (s, e) => { if (!updatingUI) changePrinterQueueEvent?.Invoke(); };
            button_ChangePassword.Click += button_ChangePassword_Click;
        }

        /// <summary>
        /// All setup is done by the parameterless constructor.
        /// </summary>
        public AllReceiptsView(IPrinterConnection printerConnection) : this()
        {
        }

        /// <summary>
        /// Puts a 135-wide label at x=12 and the control at x=150, width 260. Example: y=12 places
        /// the label at 15 and the control at 12, and leaves y at 42.
        /// </summary>
        private void Row(string text, Control control, ref int y)
        {
            Controls.Add(new Label { Text = text, Location = new Point(12, y + 3), Size = new Size(135, 20) });
            control.Location = new Point(150, y);
            control.Size = new Size(260, 22);
            Controls.Add(control);
            y += 30;
        }

        /// <summary>
        /// Opens the password dialog for the account; the password it checked replaces the one shown.
        /// </summary>
        private void button_ChangePassword_Click(object sender, EventArgs e)
        {
            // The dialog is given the user name currently typed, and it is disposed when closed.
            using (var dialog = new ChangePasswordView { userName = textBox_UserName.Text })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Only OK replaces the password, and the new one reaches the printer data only
                    // when SaveSettings next runs.
                    textBox_Password.Text = dialog.password;
                }
            }
        }

        #region IAllReceiptsView

        void IAllReceiptsView.SubscribeLoadFormRequestedEvent(LoadFormRequestedEventHandler handler) { loadFormEvent += handler; }
        void IAllReceiptsView.SubscribeLeaveFormRequestedEvent(LeaveFormRequestedEventHandler handler) { leaveFormEvent += handler; }
        void IAllReceiptsView.SubscribeConnectSCSRequestedEvent(ConnectSCSRequestedEventHandler handler) { connectSCSEvent += handler; }
        void IAllReceiptsView.SubscribeReloadRequestedEvent(ReloadRequestedEventHandler handler) { reloadEvent += handler; }
        void IAllReceiptsView.SubscribeChangePrinterQueueComboBoxRequestedEvent(ChangePrinterQueueComboBoxRequestedEventHandler handler) { changePrinterQueueEvent += handler; }
        void IAllReceiptsView.SubscribeExportConfigurationXMLRequestedEvent(ExportConfigurationXMLRequestedEventHandler handler) { exportConfigurationXMLEvent += handler; }

        void IAllReceiptsView.SetPrinterQueues(string[] names, string selected)
        {
            // Clear and the selection change would each raise SelectedIndexChanged; the flag marks
            // them as programmatic.
            updatingUI = true;
            comboBox_PrinterQueue.Items.Clear();
            comboBox_PrinterQueue.Items.AddRange(names);
            // A null selection leaves the combo with nothing selected.
            comboBox_PrinterQueue.SelectedItem = selected;
            updatingUI = false;
        }

        string IAllReceiptsView.PrinterQueue { get { return (string)comboBox_PrinterQueue.SelectedItem; } }
        string IAllReceiptsView.UserName { get { return textBox_UserName.Text; } set { textBox_UserName.Text = value; } }
        string IAllReceiptsView.Password { get { return textBox_Password.Text; } set { textBox_Password.Text = value; } }
        bool IAllReceiptsView.AllReceiptsEnabled { get { return checkBox_PrintMode.Checked; } set { checkBox_PrintMode.Checked = value; } }
        /// <summary>
        /// A stored value outside -1..2 makes the setter throw ArgumentOutOfRangeException, which
        /// LoadSettings catches and reports.
        /// </summary>
        int IAllReceiptsView.MicroReceipt { get { return comboBox_MicroReceipt.SelectedIndex; } set { comboBox_MicroReceipt.SelectedIndex = value; } }
        int IAllReceiptsView.QRCodeSize { get { return comboBox_QRSize.SelectedIndex; } set { comboBox_QRSize.SelectedIndex = value; } }
        /// <summary>
        /// Stored codes are one-based. Example: Japanese at index 1 is stored as 2, and a stored 0
        /// gives index -1, which shows no selection.
        /// </summary>
        int IAllReceiptsView.CharacterCode { get { return comboBox_CharacterCode.SelectedIndex + 1; } set { comboBox_CharacterCode.SelectedIndex = value - 1; } }
        bool IAllReceiptsView.Bidirectional { get { return checkBox_Bidirect.Checked; } set { checkBox_Bidirect.Checked = value; } }
        /// <summary>
        /// Write-only; it only switches the label between the online and offline texts.
        /// </summary>
        bool IAllReceiptsView.Online { set { label_State.Text = value ? Resources.String_State_Online : Resources.String_State_Offline; } }

        string IAllReceiptsView.AskExportPath()
        {
            // Offers ALLReceipts.xml as the file name and returns null on cancel.
            using (var dialog = new SaveFileDialog { Filter = "XML|*.xml", FileName = "ALLReceipts.xml" })
            {
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
            }
        }

        Control IAllReceiptsView.View { get { return this; } }

        DialogResult IAllReceiptsView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(text, caption, buttons, icon);
        }

        #endregion

        /// <summary>
        /// Backing events for the Subscribe methods; the control handlers in the constructor raise
        /// them.
        /// </summary>
        private event LoadFormRequestedEventHandler loadFormEvent;
        private event LeaveFormRequestedEventHandler leaveFormEvent;
        private event ConnectSCSRequestedEventHandler connectSCSEvent;
        private event ReloadRequestedEventHandler reloadEvent;
        private event ChangePrinterQueueComboBoxRequestedEventHandler changePrinterQueueEvent;
        private event ExportConfigurationXMLRequestedEventHandler exportConfigurationXMLEvent;
    }
}
