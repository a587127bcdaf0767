/*
 * Hosts the text-search settings editor: a grid of trigger texts, each with an enable check, an
 * action and an action parameter, plus enable/disable, repeat and print options. The control does
 * no printer or file work itself; each button press and action change becomes one of its private
 * events, which callers register through the IFunctionView Subscribe methods and which are raised
 * only when a handler is present. Initialize supplies the printer model and emulation, points the
 * shared codepage at that model and fills the Action column to suit it. Before settings are
 * stored, run or exported, private checks walk the grid rows, set row ErrorText and report blank
 * cells, out-of-range characters and malformed key codes. Row editing toggles AllowUserToAddRows
 * against MAX_ROW_COUNT, and inMovingLine suspends that toggling while a row is being moved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using MivaDex.Helpers.MsgBox;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.TextSearchFn.CommandClass;
using MivaDex.PrinterUtility.TextSearchFn.Properties;

namespace MivaDex.PrinterUtility.TextSearchFn
{
    /// <summary>
    /// Grid columns are addressed both by name ("Enabled_", "TriggerText", "Action",
    /// "ActionParameter") and, in copyPasteToolStripMenuItem_Click, by position 0 to 3 in that same
    /// order, so renaming or reordering columns must keep both forms in step.
    /// </summary>
    public class FunctionView : UserControl, IFunctionView
    {
        /// <summary>
        /// Row limit checked against Rows.Count, which includes the blank new row while
        /// AllowUserToAddRows is on.
        /// </summary>
        static int MAX_ROW_COUNT = 100;
        /// <summary>
        /// Upper limit on the byte count of a trigger text, measured by codepage.GetByteCount
        /// rather than by character count.
        /// </summary>
        static int MAX_TRIGGER_TEXT_BYTELENGTH = 32;
        /// <summary>
        /// Binary files chosen for a BinaryFile action must be no larger than this.
        /// </summary>
        static int MAX_FILE_SIZE = 7680;   // in [Byte]
        /// <summary>
        /// Static, so one instance is shared by every FunctionView; the SupportModel set by the
        /// latest Initialize call applies to all of them.
        /// </summary>
        static Language codepage = new Language();
        /// <summary>
        /// Action value shown before the current combo change; static, so it is shared across
        /// instances and across rows.
        /// </summary>
        static string beforeActionType = "";

        /// <summary>
        /// Kept from Initialize; copyPaste passes model and emulation to the action factory, and
        /// the store and run handlers read model to choose the key-code check.
        /// </summary>
        PrinterModel model;
        PrinterEmulation emulation;

        /// <summary>
        /// Editing controls currently hooked for the Action and ActionParameter cells; set in
        /// EditingControlShowing and cleared in CellEndEdit.
        /// </summary>
        DataGridViewComboBoxEditingControl actionComboBoxCellControl;
        DataGridViewTextBoxEditingControl actionTextBoxCellControl;
        /// <summary>
        /// True only while the up or down menu command removes and reinserts a row, so RowsRemoved
        /// and CellEndEdit leave AllowUserToAddRows alone.
        /// </summary>
        bool inMovingLine;
        /// <summary>
        /// Set by FunctionView_Leave and consumed by the next CellEnter, which then skips its F4
        /// keystroke once.
        /// </summary>
        bool leaveFormFlag;

        /// <summary>
        /// Events raised towards the subscriber; each raise site returns early when no handler is
        /// attached.
        /// </summary>
        event SwitchTextSearchFeatureHandler switchTextSearchFeatureEvent;
        event PrintCurrentTextSearchSettingsInPrinterHandler printCurrentTextSearchSettingsInPrinterEvent;
        event StoreViewSettingsToPrinterHandler storeViewSettingsToPrinterEvent;
        event ChangeActionTypeHandler changeActionTypeEvent;
        event SendTextSearchMacroDataToPrinterHandler sendTextSearchMacroDataToPrinterEvent;
        event LoadTextSearchSettingsHandler loadTextSearchSettingsEvent;
        event SaveTextSearchSettingsHandler saveTextSearchSettingsEvent;
        event LoadFormHandler loadFormEvent;
        event LeaveFormHandler leaveFormEvent;
        event LeaveFormHandler leaveFormEventWithoutDataGridView;

        /// <summary>
        /// After InitializeComponent, the column spans and column positions of the description
        /// boxes, the repeat and print controls and the grid are set in code.
        /// </summary>
        public FunctionView()
        {
            InitializeComponent();
            tableLayoutPanel1.SetColumnSpan(textBox_Description1, 3);
            tableLayoutPanel2.SetColumnSpan(textBox_Description2, 4);
            tableLayoutPanel2.SetColumn(label_RepeatCount, 1);
            tableLayoutPanel2.SetColumn(comboBox_RepeatCount, 2);
            tableLayoutPanel2.SetColumn(label_TextPrinting, 3);
            tableLayoutPanel2.SetColumn(comboBox_TextPrinting, 4);
            tableLayoutPanel3.SetColumnSpan(dataGridView_TriggerTextList, 2);
        }

        #region IUpdatableView メンバ
        /// <summary>
        /// Each Subscribe method adds the handler with +=, so several handlers accumulate and the
        /// same handler subscribed twice runs twice per raise.
        /// </summary>
        void IFunctionView.SubscribeSwitchTextSearchFeature(SwitchTextSearchFeatureHandler handler)
        {
            switchTextSearchFeatureEvent += handler;
        }
        void IFunctionView.SubscribePrintCurrentTextSearchSettingsInPrinter(PrintCurrentTextSearchSettingsInPrinterHandler handler)
        {
            printCurrentTextSearchSettingsInPrinterEvent += handler;
        }
        void IFunctionView.SubscribeStoreViewSettingsToPrinter(StoreViewSettingsToPrinterHandler handler)
        {
            storeViewSettingsToPrinterEvent += handler;
        }
        void IFunctionView.SubscribeChangeActionTypeHandler(ChangeActionTypeHandler handler)
        {
            changeActionTypeEvent += handler;
        }
        void IFunctionView.SubscribeSendTextSearchMacroDataToPrinter(SendTextSearchMacroDataToPrinterHandler handler)
        {
            sendTextSearchMacroDataToPrinterEvent += handler;
        }
        void IFunctionView.SubscribeLoadTextSearchSettings(LoadTextSearchSettingsHandler handler)
        {
            loadTextSearchSettingsEvent += handler;
        }
        void IFunctionView.SubscribeSaveTextSearchSettings(SaveTextSearchSettingsHandler handler)
        {
            saveTextSearchSettingsEvent += handler;
        }
        void IFunctionView.SubscribeLoadForm(LoadFormHandler handler)
        {
            loadFormEvent += handler;
        }
        void IFunctionView.SubscribeLeaveForm(LeaveFormHandler handler)
        {
            leaveFormEvent += handler;
        }
        void IFunctionView.SubscribeLeaveFormWithoutDataGridView(LeaveFormHandler handler)
        {
            leaveFormEventWithoutDataGridView += handler;
        }

        /// <summary>
        /// Replaces the whole ActionParameter cell of a row, which lets the caller swap in a cell
        /// of another type when the chosen action needs a different editor.
        /// </summary>
        void IFunctionView.UpdateActionParameterList(int rowIndex, DataGridViewCell cell)
        {
            dataGridView_TriggerTextList["ActionParameter", rowIndex] = cell;
        }
        #endregion
        #region IUpdatableView プロパティ
        Control IFunctionView.View
        {
            get { return this; }
        }
        /// <summary>
        /// EndEdit commits any cell still being edited, so the returned grid holds the values the
        /// user last typed.
        /// </summary>
        DataGridViewEx IFunctionView.MacroView
        {
            get 
            {
                dataGridView_TriggerTextList.EndEdit();
                return dataGridView_TriggerTextList;
            }
        }
        /// <summary>
        /// Getter reads only the Enable radio button; the setter also updates both radio buttons
        /// and enables or greys out every option control and the grid.
        /// </summary>
        bool IFunctionView.TextSearchEnabled
        {
            get
            {
                return this.radioButton_Enable.Checked;
            }
            set
            {
                bool flag = value;
                if (flag == true)
                {
                    radioButton_Enable.Checked = true;
                    radioButton_Disable.Checked = false;
                }
                else
                {
                    radioButton_Enable.Checked = false;
                    radioButton_Disable.Checked = true;
                }

                label_TextPrinting.Enabled = flag;
                label_RepeatCount.Enabled = flag;
                comboBox_RepeatCount.Enabled = flag;
                comboBox_TextPrinting.Enabled = flag;
                textBox_Description2.Enabled = flag;
                dataGridView_TriggerTextList.Enabled = flag;
                groupBox_SearchText.Enabled = flag;
                label_RunButtonDescription.Enabled = flag;
                button_RunSelectedActions.Enabled = flag;
                // Enabled grids get white cells and normal text; disabled grids get ControlLight
                // cells and GrayText, and the Action column's own style is set too since the
                // designer gives it its own white background.
                Color destColor = (flag) ? Color.White : SystemColors.ControlLight;
                dataGridView_TriggerTextList.DefaultCellStyle.BackColor = destColor;
                dataGridView_TriggerTextList.Columns["Action"].DefaultCellStyle.BackColor = destColor;
                dataGridView_TriggerTextList.DefaultCellStyle.ForeColor = (flag) ? SystemColors.ControlText : SystemColors.GrayText;
            }
        }
        /// <summary>
        /// Item index 0 maps to true; index 1, or no selection (-1), maps to false, and setting
        /// true or false selects index 0 or 1.
        /// </summary>
        bool IFunctionView.RepeatCount
        {
            get
            {
                if (this.comboBox_RepeatCount.SelectedIndex != 0) return false;
                return true;
            }
            set
            {
                this.comboBox_RepeatCount.SelectedIndex = value ? 0 : 1;
            }
        }
        /// <summary>
        /// Maps the combo index straight to the enum value and back, so the order of the three
        /// combo items must match the numeric values of TextSearchPrintSetting.
        /// </summary>
        TextSearchPrintSetting IFunctionView.SearchTextPrint
        {
            get
            {
                return (TextSearchPrintSetting)this.comboBox_TextPrinting.SelectedIndex;
            }
            set
            {
                this.comboBox_TextPrinting.SelectedIndex = (int)value;
            }
        }
        #endregion
        #region IUpdatableView メソッド
        /// <summary>
        /// When called from a worker thread, the box is shown on the UI thread through Invoke;
        /// Invoke waits for the delegate, so invokeResult holds the user's answer by the time it is
        /// returned.
        /// </summary>
        DialogResult IFunctionView.ShowMessageBox(
            string text,
            string caption,
            MessageBoxButtons buttons,
            MessageBoxIcon icon
            )
        {
            if (this.InvokeRequired)
            {
                var invokeResult = DialogResult.Ignore;
                this.Invoke(new MethodInvoker(() =>
                {
                    invokeResult = MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider()
                        .Show(text, caption, buttons, icon);
                }));
                return invokeResult;
            }
            return MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider()
                .Show(text, caption, buttons, icon);
        }

        /// <summary>
        /// Rebuilds the grid from the macro list; an empty list leaves it with no data rows.
        /// </summary>
        void IFunctionView.SetTable(List<IMacro> macros)
        {
            this.dataGridView_TriggerTextList.Rows.Clear();
            if (macros.Count < 1) return;

            // All rows are added first, then each macro is written to the row whose index is its
            // No, so every No must lie between 0 and Count-1.
            this.dataGridView_TriggerTextList.Rows.Add(macros.Count);
            foreach (IMacro macro in macros)
            {
                // Enabled holds a string; only "1" checks the box, any other value leaves it
                // unchecked.
                this.dataGridView_TriggerTextList["Enabled_", macro.No].Value = (macro.Enabled == "1") ? true : false;
                this.dataGridView_TriggerTextList["TriggerText", macro.No].Value = macro.TriggerText;
                this.dataGridView_TriggerTextList["Action", macro.No].Value = macro.ActionTypeName;
                // The parameter cell comes from the macro's action, so its cell type matches that
                // action before its value is assigned below.
                this.dataGridView_TriggerTextList["ActionParameter", macro.No] = macro.GetActionInterface().ParameterCell;
                // Any exception from assigning the parameter text is swallowed, leaving that cell
                // at the value of the newly set cell.
                try
                {
                    this.dataGridView_TriggerTextList["ActionParameter", macro.No].Value = macro.ActionParameterString;
                }
                catch { }
            }
        }
        #endregion

        /// <summary>
        /// Returns true if any row's trigger text or test-action parameter holds a disallowed
        /// character; each failing row gets ErrorText set.
        /// </summary>
        private bool existInvalidCells()
        {
            bool invalidCellExited = false;
            DataGridViewRowCollection rows = this.dataGridView_TriggerTextList.Rows;
            bool flagCanSearch = codepage.canSearch();

            foreach (DataGridViewRow row in rows)
            {
                if (row.IsNewRow == true) continue;
                // When the codepage can search, the loop ends at the first data row, so no row is
                // checked and false is returned.
                if (flagCanSearch == true) break;
                if (existInvalidTriggerCellsInRow(row) == true) invalidCellExited = true;
                if (existInvalidActionParameterCellsInRow(row) == true) invalidCellExited = true;
            }
            return invalidCellExited;
        }
        /// <summary>
        /// Flags characters below 0x20 or above 0xFF; for example "A\tB" fails at the tab (0x09).
        /// The trigger value is not null-checked here, so callers run the blank check first.
        /// </summary>
        private bool existInvalidTriggerCellsInRow(DataGridViewRow row)
        {
            bool invalidCellExited = false;
            // ToString throws on a null value, which is why button_SetPrint_Click rejects blank
            // cells before calling this.
            string triggerString = row.Cells["TriggerText"].Value.ToString();
            for (int charIndex = 0; charIndex < triggerString.Length; charIndex++)
            {
                char c = triggerString[charIndex];
                if (c < 0x20 || c > 0xff)
                {
                    row.ErrorText = Resources.Msg_InvalidText;
                    invalidCellExited = true;
                }
            }
            return invalidCellExited;
        }
        /// <summary>
        /// Only rows whose action is TestLF or TestCut have their parameter text checked; other
        /// actions always pass.
        /// </summary>
        private bool existInvalidActionParameterCellsInRow(DataGridViewRow row)
        {
            DataGridViewCell actionCell = row.Cells["Action"];
            // Both Action and ActionParameter must be non-null here;
            // button_RunSelectedActions_Click ensures this by calling existBlankActionCellsInRow
            // first.
            if (actionCell.Value.ToString() != Resources.ActionType_TestLF && actionCell.Value.ToString() != Resources.ActionType_TestCut)
            {
                return false;
            }
            bool invalidCellExited = false;
            string actionText = row.Cells["ActionParameter"].Value.ToString();
            for (int charIndex = 0; charIndex < actionText.Length; charIndex++)
            {
                char c = actionText[charIndex];
                if (c < 0x00 || c > 0xff)
                {
                    row.ErrorText = Resources.Msg_InvalidText;
                    invalidCellExited = true;
                }
            }
            return invalidCellExited;
        }

        /// <summary>
        /// Every data row is checked rather than stopping at the first failure, so each blank row
        /// receives its own ErrorText; rows that pass keep whatever ErrorText they had.
        /// </summary>
        private bool existBlankCells()
        {
            bool existBlankCell = false;
            foreach (DataGridViewRow row in this.dataGridView_TriggerTextList.Rows)
            {
                if (row.IsNewRow == true) continue;
                if (existBlankTriggerCellsInRow(row) == true) existBlankCell = true;
                if (existBlankActionCellsInRow(row) == true) existBlankCell = true;
            }
            return existBlankCell;
        }
        /// <summary>
        /// A null or empty trigger text counts as blank.
        /// </summary>
        private bool existBlankTriggerCellsInRow(DataGridViewRow row)
        {
            bool existBlankCell = false;
            DataGridViewCell triggerCell = row.Cells["TriggerText"];
            if (triggerCell.Value == null || (string)triggerCell.Value == "")
            {
                row.ErrorText = Resources.Msg_BlankCell;
                existBlankCell = true;
            }
            return existBlankCell;
        }
        /// <summary>
        /// Action is tested first; the parameter is tested only when an action is set. An empty
        /// parameter string is not treated as blank, only null.
        /// </summary>
        private bool existBlankActionCellsInRow(DataGridViewRow row)
        {
            bool existBlankCell = false;
            if (row.Cells["Action"].Value == null)
            {
                row.ErrorText = Resources.Msg_BlankCell;
                existBlankCell = true;
            }
            else if (row.Cells["ActionParameter"].Value == null)
            {
                row.ErrorText = Resources.Msg_BlankCell;
                existBlankCell = true;
            }
            return existBlankCell;
        }

        /// <summary>
        /// Applies to rows whose action is Logo, LogoCut or CutLogo: the parameter must be exactly
        /// two characters, each in 0x20..0x7E. For example "A1" passes, "A" fails the length test
        /// and "A" followed by a tab fails the character test.
        /// </summary>
        private bool existInvalidKeyCodeCells(out string errorMessage)
        {
            errorMessage = string.Empty;
            bool invalidCellsExisted = false;
            foreach (DataGridViewRow row in dataGridView_TriggerTextList.Rows)
            {
                // The placeholder new row and rows with an unset action or parameter are skipped;
                // the blank checks report those.
                if (row.IsNewRow == true) continue;

                DataGridViewCell actionCell = row.Cells["Action"];
                if (actionCell.Value == null || row.Cells["ActionParameter"].Value == null) continue;
                if (actionCell.Value.ToString() != Resources.ActionType_Logo &&
                    actionCell.Value.ToString() != Resources.ActionType_LogoCut &&
                    actionCell.Value.ToString() != Resources.ActionType_CutLogo)
                {
                    continue;
                }

                string keyCode = row.Cells["ActionParameter"].Value.ToString();
                if (keyCode.Length != 2)
                {
                    // errorMessage and the row's ErrorText get the same text; when several rows
                    // fail, errorMessage ends up with the last one's message.
                    errorMessage = row.ErrorText = Resources.Msg_KeyCodeIs2Char;
                    invalidCellsExisted = true;
                    continue;
                }

                // Key code character is: 0x20 <= x <= 0x7e
                if (isKeyCodeCharacter(keyCode[0]) == false ||
                    isKeyCodeCharacter(keyCode[1]) == false)
                {
                    // The placeholder XXXXX in the resource text is replaced by the key code in
                    // double quotes, followed by a blank line and the list of usable characters.
                    errorMessage = row.ErrorText = Resources.Msg_InvalidKeyCodeCharacter.Replace("XXXXX", "\"" + keyCode + "\"") +
                                               "\r\n\r\n" + Resources.Msg_UsableCharacter;
                    invalidCellsExisted = true;
                    continue;
                }
            }
            return invalidCellsExisted;
        }

        /// <summary>
        /// Printable ASCII only, space (0x20) to tilde (0x7E) inclusive.
        /// </summary>
        private bool isKeyCodeCharacter(char c)
        {
            if (c < 0x20 || c > 0x7e) return false;
            return true;
        }

        #region コンポーネントイベント関数
        private void button_TestPrint_Click(object sender, EventArgs e)
        {
            if (this.printCurrentTextSearchSettingsInPrinterEvent == null) return;
            this.printCurrentTextSearchSettingsInPrinterEvent();
        }

        private void radioButton_Disable_Click(object sender, EventArgs e)
        {
            if (this.switchTextSearchFeatureEvent == null) return;
            this.switchTextSearchFeatureEvent(false);
        }
        private void radioButton_Enable_Click(object sender, EventArgs e)
        {
            if (this.switchTextSearchFeatureEvent == null) return;
            this.switchTextSearchFeatureEvent(true);
        }

        /// <summary>
        /// Opens the editor or drop-down of the entered cell by sending F4 for the Action,
        /// ActionParameter and TriggerText columns.
        /// </summary>
        private void dataGridView_TriggerTextList_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The first cell entry after the grid was validated on leave is ignored once, so
            // returning to the control does not send a keystroke.
            if (this.leaveFormFlag == true)
            {
                this.leaveFormFlag = false;
                return;
            }

            DataGridView view = (DataGridView)sender;
            if (view.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
            {
                string columnName = view.Columns[e.ColumnIndex].Name;
                if (columnName == "Action" || columnName == "ActionParameter")
                {
                    // SendKeys.Send targets whatever has focus, so this keystroke reaches the grid
                    // only because CellEnter runs while the grid is focused.
                    SendKeys.Send("{F4}");
                }
            }
            else if (view.Columns[e.ColumnIndex] is DataGridViewTextBoxColumn)
            {
                string columnName = view.Columns[e.ColumnIndex].Name;
                if (columnName == "TriggerText")
                {
                    SendKeys.Send("{F4}");
                }
            }
        }

        /// <summary>
        /// The chosen path is passed to the load handler only when the user confirms the dialog and
        /// a handler is subscribed.
        /// </summary>
        private void button_Import_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = Resources.ImportDialog_Title;
            dialog.CheckFileExists = true;
            dialog.CheckPathExists = true;
            dialog.Filter = Resources.ImportDialog_Filter;

            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (this.loadTextSearchSettingsEvent == null) return;
                this.loadTextSearchSettingsEvent(dialog.FileName);
            }
        }
        /// <summary>
        /// Blank cells do not block export outright: the user may choose to export anyway.
        /// </summary>
        private void button_Export_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited so the blank check sees its latest value.
            dataGridView_TriggerTextList.EndEdit();
            if (this.existBlankCells() == true)
            {
                if (MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(Resources.Msg_Export_Allow_EmptyCells_Message, Resources.Msg_Export_Allow_EmptyCells_Title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }
            }

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Title = Resources.ExportDialog_Title;
            dialog.AddExtension = true;
            dialog.Filter = Resources.ExportDialog_Filter;

            // Repeats the save dialog until a name is accepted or the user cancels; cancelling
            // also resets the grid's cell background to white.
            while (true)
            {
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    this.dataGridView_TriggerTextList.DefaultCellStyle.BackColor = Color.White;
                    return;
                }

                // Any path containing "prn" (case-sensitive, anywhere in the path) asks for
                // confirmation; for example "C:\\a\\settings.prn" prompts, "settings.PRN" does
                // not. Answering No clears the name and shows the dialog again.
                if (dialog.FileName.Contains("prn") == false)
                {
                    break;
                }

                if (System.Windows.Forms.MessageBox.Show(
                    Resources.Msg_Export_ByBinaryFile_Confirmation_Message,
                    Resources.Msg_Export_ByBinaryFile_Confirmation_Title,
                    System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    break;
                }
                
                dialog.FileName = "";
                dialog.FilterIndex = 0;
            }

            if (this.saveTextSearchSettingsEvent == null) return;
            this.saveTextSearchSettingsEvent(dialog.FileName);
        }
        /// <summary>
        /// Re-enables the new row once removal brings Rows.Count below MAX_ROW_COUNT, except during
        /// a move where the row is reinserted straight away.
        /// </summary>
        private void dataGridView_TriggerTextList_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            DataGridView view = (DataGridView)sender;
            if (this.inMovingLine == false && view.Rows.Count < MAX_ROW_COUNT)
            {
                view.AllowUserToAddRows = true;
            }
        }
        /// <summary>
        /// With the new row shown, 100 data rows give Rows.Count 101, which exceeds MAX_ROW_COUNT
        /// and turns off row adding.
        /// </summary>
        private void dataGridView_TriggerTextList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView view = (DataGridView)sender;
            if (this.inMovingLine == false && view.Rows.Count > MAX_ROW_COUNT)
            {
                view.AllowUserToAddRows = false;
            }

            // Releases the editing controls hooked in EditingControlShowing, since the grid reuses
            // editing controls for later cells.
            if (this.actionComboBoxCellControl != null)
            {
                this.actionComboBoxCellControl.SelectedIndexChanged -= this.actionComboBoxCell_SelectedIndexChanged;
                this.actionComboBoxCellControl.SelectedIndexChanged -= this.actionComboBoxCellControl_DropDown;
                this.actionComboBoxCellControl.SelectedIndexChanged -= this.actionComboBoxCellControl_KeyDown;
                this.actionComboBoxCellControl = null;
            }
            if (this.actionTextBoxCellControl != null)
            {
                this.actionTextBoxCellControl.Click -= this.actionTextBoxCell_EditingControlValueChanged;
                this.actionTextBoxCellControl = null;
            }
        }
        /// <summary>
        /// Hooks the Action combo editor so action changes can be reported with the previous value,
        /// and for ActionParameter cells of BinaryFile rows opens a file picker at once.
        /// </summary>
        private void dataGridView_TriggerTextList_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                if (((DataGridView)sender).CurrentCell.OwningColumn.Name == "Action")
                {
                    this.actionComboBoxCellControl = (DataGridViewComboBoxEditingControl)e.Control;
                    this.actionComboBoxCellControl.KeyDown += actionComboBoxCellControl_KeyDown;
                    this.actionComboBoxCellControl.DropDown += actionComboBoxCellControl_DropDown;
                    this.actionComboBoxCellControl.SelectedIndexChanged += actionComboBoxCell_SelectedIndexChanged;
                }
            }
            else if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridView kind = (DataGridView)sender;
                if (kind.CurrentCell.OwningColumn.Name == "ActionParameter")
                {
                    this.actionTextBoxCellControl = (DataGridViewTextBoxEditingControl)e.Control;
                    this.actionTextBoxCellControl.Enter += this.actionTextBoxCell_EditingControlValueChanged;

                    // Checks the Action value of the row being edited, not the column of the
                    // current cell.
                    if ((string)kind["Action", kind.CurrentCellAddress.Y].Value == Resources.ActionType_BinaryFile)
                    {
                        OpenFileDialog dialog = new OpenFileDialog();
                        dialog.Title = Resources.BainaryFileDialog_Title;
                        dialog.CheckFileExists = true;
                        dialog.CheckPathExists = true;
                        dialog.Filter = Resources.BainaryFileDialog_Filter;

                        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            string filePath = dialog.FileName;
                            System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath);
                            // A file larger than MAX_FILE_SIZE bytes is rejected with a message
                            // showing the limit, and the cell keeps its old value.
                            if (fileInfo.Length > MAX_FILE_SIZE)
                            {
                                string message = String.Format(Resources.Msg_TooBigFileSize_Message, MAX_FILE_SIZE);
                                string caption = Resources.Msg_TooBigFileSize_Title;

                                MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                return;
                            }

                            // The path is written to both the cell and the editing control before
                            // EndEdit, so committing the edit stores the chosen path.
                            kind["ActionParameter", kind.CurrentCellAddress.Y].Value = filePath;
                            e.Control.Text = filePath;
                            kind.EndEdit();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Records the action shown before the user changes it from the keyboard.
        /// </summary>
        private void actionComboBoxCellControl_KeyDown(object sender, EventArgs e)
        {
            // ドロップダウン前のアクション選択状態を取り出す
            beforeActionType = (string)((DataGridViewComboBoxEditingControl)sender).EditingControlFormattedValue;
        }
        /// <summary>
        /// Widens the drop-down to fit the longest action name and records the action shown before
        /// the list opens.
        /// </summary>
        private void actionComboBoxCellControl_DropDown(object sender, EventArgs e)
        {
            // 必要に応じて横幅を広げる
            this.AdjustWidthComboBox_DropDown(sender, e);

            // ドロップダウン前のアクション選択状態を取り出す
            beforeActionType = (string)((DataGridViewComboBoxEditingControl)sender).EditingControlFormattedValue;
        }
        /// <summary>
        /// Reports the cell, the previous action and the new one to the subscriber, who can then
        /// replace the parameter cell through UpdateActionParameterList.
        /// </summary>
        private void actionComboBoxCell_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataGridViewComboBoxEditingControl view = (DataGridViewComboBoxEditingControl)sender;
            if (this.changeActionTypeEvent == null) return;
            this.changeActionTypeEvent(dataGridView_TriggerTextList.CurrentCell, beforeActionType, (string)this.actionComboBoxCellControl.SelectedItem);
            // Updating the stored value here means a second change during the same edit reports
            // the action chosen by the first, not the one from before the edit.
            beforeActionType = (string)this.actionComboBoxCellControl.SelectedItem;
        }

        /// <summary>
        /// Turns a black editor background back to white when the parameter text box is used.
        /// </summary>
        private void actionTextBoxCell_EditingControlValueChanged(object sender, EventArgs e)
        {
            DataGridViewTextBoxEditingControl cell = (DataGridViewTextBoxEditingControl)sender;
            if (cell.BackColor == Color.Black)
            {
                cell.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Rejects a trigger text that is empty or too long for the printer; e.Cancel keeps the
        /// user in the cell until it is corrected.
        /// </summary>
        private void dataGridView_TriggerTextList_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView view = (DataGridView)sender;
            // The new row and cells not being edited are not validated, so moving through the grid
            // does not raise errors on untouched cells.
            if (e.RowIndex == view.NewRowIndex || !view.IsCurrentCellInEditMode)
            {
                return;
            }

            if (view.Columns[e.ColumnIndex].Name == "TriggerText")
            {
                string formattedString = e.FormattedValue.ToString();
                if (formattedString == "")
                {
                    view.Rows[e.RowIndex].ErrorText = Resources.Msg_BlankCell;
                    e.Cancel = true;
                }
                else
                {
                    // The limit is in codepage bytes, so a text of fewer than 32 characters can
                    // still fail if its characters take several bytes each.
                    if (codepage.GetByteCount(formattedString) > MAX_TRIGGER_TEXT_BYTELENGTH)
                    {
                        string errorMessage = String.Format(Resources.Msg_TooLongString, MAX_TRIGGER_TEXT_BYTELENGTH);
                        view.Rows[e.RowIndex].ErrorText = errorMessage;
                        e.Cancel = true;
                   }
                }
            }
        }
        /// <summary>
        /// Runs only for rows that currently show an error, re-checking the trigger text and the
        /// action fields and clearing ErrorText once all pass, so a corrected row loses its error
        /// mark.
        /// </summary>
        private void dataGridView_TriggerTextList_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView view = (DataGridView)sender;
            if (e.RowIndex != view.NewRowIndex && view.Rows[e.RowIndex].ErrorText != "")
            {
                if (view.Columns[e.ColumnIndex].Name == "TriggerText")
                {
                    // Reads CurrentCell rather than the validated cell; for a TriggerText cell
                    // these are the same cell while it is being validated.
                    string text = (string)view.CurrentCell.Value;
                    if (text == null || text == "")
                    {
                        view.Rows[e.RowIndex].ErrorText = Resources.Msg_BlankCell;
                        return;
                    }
                    if (codepage.GetByteCount(text) > MAX_TRIGGER_TEXT_BYTELENGTH)
                    {
                        string errorMessage = String.Format(Resources.Msg_TooLongString, MAX_TRIGGER_TEXT_BYTELENGTH);
                        view.Rows[e.RowIndex].ErrorText = errorMessage;
                        return;
                    }
                }
                if (view["Action", e.RowIndex].Value == null)
                {
                    view.Rows[e.RowIndex].ErrorText = Resources.Msg_BlankCell;
                    return;
                }
                else if (view["ActionParameter", e.RowIndex].Value == null)
                {
                    view.Rows[e.RowIndex].ErrorText = Resources.Msg_BlankCell;
                    return;
                }
                view.Rows[e.RowIndex].ErrorText = null;
            }
        }
        /// <summary>
        /// Moves the current row up one place by removing the row above and reinserting it below.
        /// For current row 3, row 2 is removed, the current row becomes index 2, and the old row 2
        /// is inserted at 3. The context menu disables this at index 0.
        /// </summary>
        private void upToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int selectIndex = this.dataGridView_TriggerTextList.CurrentRow.Index;
            // At index 99 or beyond, row adding is turned off before the move.
            if (selectIndex >= MAX_ROW_COUNT - 1)
            {
                this.dataGridView_TriggerTextList.AllowUserToAddRows = false;
            }
            this.inMovingLine = true;

            DataGridViewRow temp = this.dataGridView_TriggerTextList.Rows[selectIndex - 1];
            this.dataGridView_TriggerTextList.Rows.RemoveAt(selectIndex - 1);
            this.dataGridView_TriggerTextList.Rows.Insert(selectIndex, temp);
            
            this.inMovingLine = false;
        }
        /// <summary>
        /// Moves the current row down: it is removed and reinserted at index+1, which lands it
        /// after the row that was below it. The context menu disables this when the next row is the
        /// new row or beyond the limit.
        /// </summary>
        private void downToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.inMovingLine = true;

            int selectIndex = this.dataGridView_TriggerTextList.CurrentRow.Index;
            DataGridViewRow temp = this.dataGridView_TriggerTextList.Rows[selectIndex];
            this.dataGridView_TriggerTextList.Rows.RemoveAt(selectIndex);
            this.dataGridView_TriggerTextList.Rows.Insert(selectIndex + 1, temp);
            
            this.inMovingLine = false;
        }
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int selectIndex = this.dataGridView_TriggerTextList.CurrentRow.Index;
            this.dataGridView_TriggerTextList.Rows.RemoveAt(selectIndex);
        }
        /// <summary>
        /// Inserts a copy of the current row directly below it. Columns 0 to 2 are copied by value;
        /// column 3 gets a fresh parameter cell from the action factory so its type matches the
        /// copied action, and only then its value.
        /// </summary>
        private void copyPasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int selectIndex = this.dataGridView_TriggerTextList.CurrentRow.Index;
            this.dataGridView_TriggerTextList.Rows.Insert(selectIndex + 1, new DataGridViewRow());
            this.dataGridView_TriggerTextList[0, selectIndex + 1].Value = this.dataGridView_TriggerTextList[0, selectIndex].Value;
            this.dataGridView_TriggerTextList[1, selectIndex + 1].Value = this.dataGridView_TriggerTextList[1, selectIndex].Value;
            string selectedActionType = (string)((DataGridViewComboBoxCell)this.dataGridView_TriggerTextList[2, selectIndex]).Value;
            ((DataGridViewComboBoxCell)this.dataGridView_TriggerTextList[2, selectIndex+1]).Value = selectedActionType;
            // Rows with no action chosen keep the default parameter cell and get no parameter
            // value.
            if (selectedActionType != null && selectedActionType != "")
            {
                IAction action = ActionFactory.I.New_Action(model, emulation, selectedActionType, new Language(1041));
                DataGridViewCell parameterCell =  action.ParameterCell;
                this.dataGridView_TriggerTextList[3, selectIndex + 1] = parameterCell;
                this.dataGridView_TriggerTextList[3, selectIndex + 1].Value = this.dataGridView_TriggerTextList[3, selectIndex].Value;
            }
        }
        /// <summary>
        /// The menu opens only for a single selected data row; items 0 to 4 are up, down, the
        /// separator, delete and copy.
        /// </summary>
        private void contextMenuStrip_rightClickOnTable_Opening(object sender, CancelEventArgs e)
        {
            if (this.dataGridView_TriggerTextList.CurrentRow == null) {
                e.Cancel = true;
                return;
            }
            if (this.dataGridView_TriggerTextList.CurrentRow.Index == -1 || this.dataGridView_TriggerTextList.CurrentRow.IsNewRow == true || this.dataGridView_TriggerTextList.SelectedRows.Count != 1) {
                e.Cancel = true;
                return;
            }

            ContextMenuStrip strip = (ContextMenuStrip)sender;
            int selectIndex = this.dataGridView_TriggerTextList.CurrentRow.Index;

            strip.Items[0].Enabled = (selectIndex == 0) ? false : true;
            // Down is disabled when index+1 reaches MAX_ROW_COUNT or the next row is the
            // placeholder new row, so a row is never moved below it.
            strip.Items[1].Enabled = (selectIndex + 1 >= MAX_ROW_COUNT) ? false : (this.dataGridView_TriggerTextList.Rows[selectIndex + 1].IsNewRow == true) ? false : true;
            strip.Items[3].Enabled = true;

            // Rows.Count of 100 or more turns off both the new row and the copy item; otherwise
            // both are turned back on.
            if (this.dataGridView_TriggerTextList.Rows.Count > (MAX_ROW_COUNT - 1))
            {
                this.dataGridView_TriggerTextList.AllowUserToAddRows = false;
                strip.Items[4].Enabled = false;
            }
            else
            {
                this.dataGridView_TriggerTextList.AllowUserToAddRows = true;
                strip.Items[4].Enabled = true;
            }
        }
        /// <summary>
        /// Draws the 1-based row number in the row header, 17 and 4 pixels in from the row's
        /// top-left corner; row index 0 shows "1".
        /// </summary>
        private void dataGridView_TriggerTextList_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            int rowIndex = e.RowIndex + 1;
            int headerX = e.RowBounds.Location.X;
            int headerY = e.RowBounds.Location.Y;

            using (SolidBrush indexBrush = new SolidBrush(dataGridView_TriggerTextList.RowHeadersDefaultCellStyle.ForeColor))
            {
                e.Graphics.DrawString(rowIndex.ToString(), dataGridView_TriggerTextList.DefaultCellStyle.Font,  indexBrush, headerX + 17, headerY + 4);
            }
        }

        /// <summary>
        /// Commits any cell edit before the header click selects the row.
        /// </summary>
        private void dataGridView_TriggerTextList_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ((DataGridView)sender).EndEdit();
        }
        
        /// <summary>
        /// The first-row checkbox is set only when a load handler is subscribed, and before it is
        /// raised, so the handler's data can replace it.
        /// </summary>
        private void FunctionView_Load(object sender, EventArgs e)
        {
            if (this.loadFormEvent == null) return;

            // 作成直後に入力されていない行がないのは不自然なので
            // 1行目のチェックボックスだけを有効化しておく
            this.dataGridView_TriggerTextList["Enabled_", 0].Value = true;

            this.loadFormEvent();
            this.leaveFormFlag = false;
        }
        /// <summary>
        /// Wired to the grid's Validated event; the flag makes the next CellEnter skip its F4
        /// keystroke, and EndEdit commits the cell before the leave handler reads the grid.
        /// </summary>
        private void FunctionView_Leave(object sender, EventArgs e)
        {
            if (this.leaveFormEvent == null) return;
            this.leaveFormFlag = true;
            this.dataGridView_TriggerTextList.EndEdit();
            this.leaveFormEvent();
        }
        //Dispose() → FunctionView_LeaveWithoutDataGridView()
        #region workaround: Not deallocate dataGridViewEx1 when dispose
        private void FunctionView_LeaveWithoutDataGridView(object sender, EventArgs e)
        {
            // Wired to this control's Disposed event; it raises its own event and does not touch
            // the grid.
            if (this.leaveFormEventWithoutDataGridView == null) return;
            this.leaveFormEventWithoutDataGridView();
        }
        #endregion

        /// <summary>
        /// e.RowIndex is the first row of the added batch; only when that row is the placeholder
        /// new row is its checkbox set.
        /// </summary>
        private void dataGridView_TriggerTextList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            DataGridView view = (DataGridView)sender;
            if (view.Rows[e.RowIndex].IsNewRow == true)
            {
                // 作成直後に入力されていない行しかないのは不自然なので
                // 新規行を追加したときに常に1行目のチェックボックスを有効化するようにする
                view["Enabled_", e.RowIndex].Value = true;
            }
        }

        /// <summary>
        /// Restarts editing of a text cell with its contents selected; clicks on row 0 or the
        /// header row (index -1) are ignored.
        /// </summary>
        private void dataGridView_TriggerTextList_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex <= 0) return;
            DataGridView view = (DataGridView)sender;
            if (view[e.ColumnIndex, e.RowIndex].GetType().Equals(typeof(DataGridViewTextBoxCell)))
            {
                view.EndEdit();
                view.BeginEdit(true);
            }
        }

        /// <summary>
        /// Widens a combo's drop-down to fit its widest item, never narrowing it. Each item needs
        /// its measured width plus 30 pixels, plus a scrollbar's width when there are more items
        /// than MaxDropDownItems; for example a 120-pixel item in a 12-item list showing 10 needs
        /// 150 plus the scrollbar.
        /// </summary>
        private void AdjustWidthComboBox_DropDown(object sender, EventArgs e)
        {
            ComboBox senderComboBox = (ComboBox)sender;
            int width = senderComboBox.DropDownWidth;
            Graphics g = senderComboBox.CreateGraphics();
            Font font = senderComboBox.Font;

            //スクロールバーの幅
            int vertScrollBarWidth =
              (senderComboBox.Items.Count > senderComboBox.MaxDropDownItems)
              ? SystemInformation.VerticalScrollBarWidth : 0;

            int newWidth;
            // foreach with a string loop variable casts each item, so every item in the combo must
            // be a string.
            foreach (string s in senderComboBox.Items)
            {
                newWidth = (int)g.MeasureString(s, font).Width
                  + vertScrollBarWidth + 30;
                if (width < newWidth)
                {
                    width = newWidth;
                }
            }
            // When the width is unchanged, it is first set to 1 so the final assignment is a
            // change of value.
            if (senderComboBox.DropDownWidth == width)
            {
               senderComboBox.DropDownWidth = 1;
            }
            senderComboBox.DropDownWidth = width;
        }

        private void comboBox_RepeatCount_DropDown(object sender, EventArgs e)
        {
            AdjustWidthComboBox_DropDown(sender, e);
        }

        private void comboBox_TextPrinting_DropDown(object sender, EventArgs e)
        {
            AdjustWidthComboBox_DropDown(sender, e);
        }
        #endregion

        /// <summary>
        /// Disposes the designer's component container, which owns the context menu, then the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FunctionView));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox_FileOperation = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.button_Import = new System.Windows.Forms.Button();
            this.button_Export = new System.Windows.Forms.Button();
            this.button_TestPrint = new System.Windows.Forms.Button();
            this.button_SetPrint = new System.Windows.Forms.Button();
            this.radioButton_Enable = new System.Windows.Forms.RadioButton();
            this.radioButton_Disable = new System.Windows.Forms.RadioButton();
            this.label_RepeatCount = new System.Windows.Forms.Label();
            this.comboBox_RepeatCount = new System.Windows.Forms.ComboBox();
            this.label_TextPrinting = new System.Windows.Forms.Label();
            this.comboBox_TextPrinting = new System.Windows.Forms.ComboBox();
            this.textBox_Description2 = new System.Windows.Forms.TextBox();
            this.textBox_Description1 = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox_PrinterOperation = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_SearchText = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.button_RunSelectedActions = new System.Windows.Forms.Button();
            this.label_RunButtonDescription = new System.Windows.Forms.Label();
            this.dataGridView_TriggerTextList = new MivaDex.PrinterUtility.TextSearchFn.DataGridViewEx();
            this.Enabled_ = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.TriggerText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Action = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ActionParameter = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.contextMenuStrip_rightClickOnTable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.upToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyPasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.groupBox_FileOperation.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox_PrinterOperation.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox_SearchText.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_TriggerTextList)).BeginInit();
            this.contextMenuStrip_rightClickOnTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_FileOperation
            // 
            resources.ApplyResources(this.groupBox_FileOperation, "groupBox_FileOperation");
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox_FileOperation, 2);
            this.groupBox_FileOperation.Controls.Add(this.tableLayoutPanel4);
            this.groupBox_FileOperation.Name = "groupBox_FileOperation";
            this.groupBox_FileOperation.TabStop = false;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.button_Import, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.button_Export, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // button_Import
            // 
            this.button_Import.AutoEllipsis = true;
            resources.ApplyResources(this.button_Import, "button_Import");
            this.button_Import.Name = "button_Import";
            this.button_Import.UseVisualStyleBackColor = true;
            this.button_Import.Click += new System.EventHandler(this.button_Import_Click);
            // 
            // button_Export
            // 
            this.button_Export.AutoEllipsis = true;
            resources.ApplyResources(this.button_Export, "button_Export");
            this.button_Export.Name = "button_Export";
            this.button_Export.UseVisualStyleBackColor = true;
            this.button_Export.Click += new System.EventHandler(this.button_Export_Click);
            // 
            // button_TestPrint
            // 
            this.button_TestPrint.AutoEllipsis = true;
            resources.ApplyResources(this.button_TestPrint, "button_TestPrint");
            this.button_TestPrint.Name = "button_TestPrint";
            this.button_TestPrint.UseVisualStyleBackColor = true;
            this.button_TestPrint.Click += new System.EventHandler(this.button_TestPrint_Click);
            // 
            // button_SetPrint
            // 
            this.button_SetPrint.AutoEllipsis = true;
            resources.ApplyResources(this.button_SetPrint, "button_SetPrint");
            this.button_SetPrint.Name = "button_SetPrint";
            this.button_SetPrint.UseVisualStyleBackColor = true;
            this.button_SetPrint.Click += new System.EventHandler(this.button_SetPrint_Click);
            // 
            // radioButton_Enable
            // 
            resources.ApplyResources(this.radioButton_Enable, "radioButton_Enable");
            this.radioButton_Enable.Name = "radioButton_Enable";
            this.radioButton_Enable.TabStop = true;
            this.radioButton_Enable.UseVisualStyleBackColor = true;
            this.radioButton_Enable.Click += new System.EventHandler(this.radioButton_Enable_Click);
            // 
            // radioButton_Disable
            // 
            resources.ApplyResources(this.radioButton_Disable, "radioButton_Disable");
            this.radioButton_Disable.Checked = true;
            this.radioButton_Disable.Name = "radioButton_Disable";
            this.radioButton_Disable.TabStop = true;
            this.radioButton_Disable.UseVisualStyleBackColor = true;
            this.radioButton_Disable.Click += new System.EventHandler(this.radioButton_Disable_Click);
            // 
            // label_RepeatCount
            // 
            resources.ApplyResources(this.label_RepeatCount, "label_RepeatCount");
            this.label_RepeatCount.Name = "label_RepeatCount";
            // 
            // comboBox_RepeatCount
            // 
            resources.ApplyResources(this.comboBox_RepeatCount, "comboBox_RepeatCount");
            this.comboBox_RepeatCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RepeatCount.FormattingEnabled = true;
            this.comboBox_RepeatCount.Items.AddRange(new object[] {
            resources.GetString("comboBox_RepeatCount.Items"),
            resources.GetString("comboBox_RepeatCount.Items1")});
            this.comboBox_RepeatCount.Name = "comboBox_RepeatCount";
            this.comboBox_RepeatCount.DropDown += new System.EventHandler(this.comboBox_RepeatCount_DropDown);
            // 
            // label_TextPrinting
            // 
            resources.ApplyResources(this.label_TextPrinting, "label_TextPrinting");
            this.label_TextPrinting.Name = "label_TextPrinting";
            // 
            // comboBox_TextPrinting
            // 
            resources.ApplyResources(this.comboBox_TextPrinting, "comboBox_TextPrinting");
            this.comboBox_TextPrinting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TextPrinting.FormattingEnabled = true;
            this.comboBox_TextPrinting.Items.AddRange(new object[] {
            resources.GetString("comboBox_TextPrinting.Items"),
            resources.GetString("comboBox_TextPrinting.Items1"),
            resources.GetString("comboBox_TextPrinting.Items2")});
            this.comboBox_TextPrinting.Name = "comboBox_TextPrinting";
            this.comboBox_TextPrinting.DropDown += new System.EventHandler(this.comboBox_TextPrinting_DropDown);
            // 
            // textBox_Description2
            // 
            this.textBox_Description2.BackColor = System.Drawing.Color.White;
            this.textBox_Description2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox_Description2, "textBox_Description2");
            this.tableLayoutPanel2.SetColumnSpan(this.textBox_Description2, 4);
            this.textBox_Description2.Name = "textBox_Description2";
            this.textBox_Description2.ReadOnly = true;
            this.textBox_Description2.TabStop = false;
            // 
            // textBox_Description1
            // 
            this.textBox_Description1.BackColor = System.Drawing.Color.White;
            this.textBox_Description1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox_Description1, "textBox_Description1");
            this.tableLayoutPanel1.SetColumnSpan(this.textBox_Description1, 3);
            this.textBox_Description1.Name = "textBox_Description1";
            this.textBox_Description1.ReadOnly = true;
            this.textBox_Description1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.textBox_Description1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox_PrinterOperation, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBox1, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.groupBox_FileOperation, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.tableLayoutPanel1.SetColumnSpan(this.panel2, 3);
            this.panel2.Controls.Add(this.radioButton_Enable);
            this.panel2.Controls.Add(this.radioButton_Disable);
            this.panel2.Name = "panel2";
            // 
            // groupBox_PrinterOperation
            // 
            resources.ApplyResources(this.groupBox_PrinterOperation, "groupBox_PrinterOperation");
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox_PrinterOperation, 3);
            this.groupBox_PrinterOperation.Controls.Add(this.tableLayoutPanel5);
            this.groupBox_PrinterOperation.Name = "groupBox_PrinterOperation";
            this.groupBox_PrinterOperation.TabStop = false;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.button_TestPrint, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.button_SetPrint, 0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 3);
            this.panel1.Controls.Add(this.tableLayoutPanel2);
            this.panel1.Name = "panel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.textBox_Description2, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label_RepeatCount, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.comboBox_RepeatCount, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.comboBox_TextPrinting, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_TextPrinting, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox_SearchText, 1, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // groupBox_SearchText
            // 
            resources.ApplyResources(this.groupBox_SearchText, "groupBox_SearchText");
            this.tableLayoutPanel2.SetColumnSpan(this.groupBox_SearchText, 4);
            this.groupBox_SearchText.Controls.Add(this.tableLayoutPanel3);
            this.groupBox_SearchText.Name = "groupBox_SearchText";
            this.groupBox_SearchText.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.button_RunSelectedActions, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.label_RunButtonDescription, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.dataGridView_TriggerTextList, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // button_RunSelectedActions
            // 
            this.button_RunSelectedActions.AutoEllipsis = true;
            resources.ApplyResources(this.button_RunSelectedActions, "button_RunSelectedActions");
            this.button_RunSelectedActions.Name = "button_RunSelectedActions";
            this.button_RunSelectedActions.UseVisualStyleBackColor = true;
            this.button_RunSelectedActions.Click += new System.EventHandler(this.button_RunSelectedActions_Click);
            // 
            // label_RunButtonDescription
            // 
            this.label_RunButtonDescription.AutoEllipsis = true;
            resources.ApplyResources(this.label_RunButtonDescription, "label_RunButtonDescription");
            this.label_RunButtonDescription.Name = "label_RunButtonDescription";
            // 
            // dataGridView_TriggerTextList
            // 
            this.dataGridView_TriggerTextList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dataGridView_TriggerTextList.BackgroundColor = System.Drawing.Color.White;
            resources.ApplyResources(this.dataGridView_TriggerTextList, "dataGridView_TriggerTextList");
            this.dataGridView_TriggerTextList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_TriggerTextList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Enabled_,
            this.TriggerText,
            this.Action,
            this.ActionParameter});
            this.tableLayoutPanel3.SetColumnSpan(this.dataGridView_TriggerTextList, 2);
            this.dataGridView_TriggerTextList.ContextMenuStrip = this.contextMenuStrip_rightClickOnTable;
            this.dataGridView_TriggerTextList.Cursor = System.Windows.Forms.Cursors.Default;
            this.dataGridView_TriggerTextList.Name = "dataGridView_TriggerTextList";
            this.dataGridView_TriggerTextList.RowTemplate.Height = 21;
            this.dataGridView_TriggerTextList.Validated += new System.EventHandler(this.FunctionView_Leave);
            this.dataGridView_TriggerTextList.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_TriggerTextList_CellValidated);
            this.dataGridView_TriggerTextList.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_TriggerTextList_RowPostPaint);
            this.dataGridView_TriggerTextList.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_TriggerTextList_CellContentDoubleClick);
            this.dataGridView_TriggerTextList.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView_TriggerTextList_CellValidating);
            this.dataGridView_TriggerTextList.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView_TriggerTextList_RowsAdded);
            this.dataGridView_TriggerTextList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_TriggerTextList_CellEndEdit);
            this.dataGridView_TriggerTextList.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_TriggerTextList_EditingControlShowing);
            this.dataGridView_TriggerTextList.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_TriggerTextList_CellEnter);
            this.dataGridView_TriggerTextList.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dataGridView_TriggerTextList_RowsRemoved);
            this.dataGridView_TriggerTextList.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_TriggerTextList_RowHeaderMouseClick);
            // 
            // Enabled_
            // 
            this.Enabled_.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this.Enabled_, "Enabled_");
            this.Enabled_.Name = "Enabled_";
            this.Enabled_.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // TriggerText
            // 
            this.TriggerText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.TriggerText, "TriggerText");
            this.TriggerText.Name = "TriggerText";
            // 
            // Action
            // 
            this.Action.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.Action.DefaultCellStyle = dataGridViewCellStyle1;
            this.Action.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            resources.ApplyResources(this.Action, "Action");
            this.Action.MaxDropDownItems = 10;
            this.Action.Name = "Action";
            this.Action.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ActionParameter
            // 
            this.ActionParameter.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ActionParameter, "ActionParameter");
            this.ActionParameter.Name = "ActionParameter";
            // 
            // contextMenuStrip_rightClickOnTable
            // 
            this.contextMenuStrip_rightClickOnTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.upToolStripMenuItem,
            this.downToolStripMenuItem,
            this.toolStripSeparator1,
            this.deleteToolStripMenuItem,
            this.copyPasteToolStripMenuItem});
            this.contextMenuStrip_rightClickOnTable.Name = "contextMenuStrip_rightClickOnTable";
            resources.ApplyResources(this.contextMenuStrip_rightClickOnTable, "contextMenuStrip_rightClickOnTable");
            this.contextMenuStrip_rightClickOnTable.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_rightClickOnTable_Opening);
            // 
            // upToolStripMenuItem
            // 
            this.upToolStripMenuItem.Name = "upToolStripMenuItem";
            resources.ApplyResources(this.upToolStripMenuItem, "upToolStripMenuItem");
            this.upToolStripMenuItem.Click += new System.EventHandler(this.upToolStripMenuItem_Click);
            // 
            // downToolStripMenuItem
            // 
            this.downToolStripMenuItem.Name = "downToolStripMenuItem";
            resources.ApplyResources(this.downToolStripMenuItem, "downToolStripMenuItem");
            this.downToolStripMenuItem.Click += new System.EventHandler(this.downToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // copyPasteToolStripMenuItem
            // 
            this.copyPasteToolStripMenuItem.Name = "copyPasteToolStripMenuItem";
            resources.ApplyResources(this.copyPasteToolStripMenuItem, "copyPasteToolStripMenuItem");
            this.copyPasteToolStripMenuItem.Click += new System.EventHandler(this.copyPasteToolStripMenuItem_Click);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Window;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.ForeColor = System.Drawing.Color.Red;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.tableLayoutPanel1.SetRowSpan(this.textBox1, 2);
            // 
            // FunctionView
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FunctionView";
            this.Load += new System.EventHandler(this.FunctionView_Load);
            this.Disposed += new System.EventHandler(this.FunctionView_LeaveWithoutDataGridView);
            this.groupBox_FileOperation.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox_PrinterOperation.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox_SearchText.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_TriggerTextList)).EndInit();
            this.contextMenuStrip_rightClickOnTable.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Container the designer passes to the context menu so it is disposed with this control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox_FileOperation;
        private System.Windows.Forms.Button button_Export;
        private System.Windows.Forms.Button button_Import;
        private System.Windows.Forms.Button button_TestPrint;
        private System.Windows.Forms.Button button_SetPrint;
        private System.Windows.Forms.RadioButton radioButton_Enable;
        private System.Windows.Forms.RadioButton radioButton_Disable;
        private System.Windows.Forms.Label label_RepeatCount;
        private System.Windows.Forms.ComboBox comboBox_RepeatCount;
        private System.Windows.Forms.Label label_TextPrinting;
        private System.Windows.Forms.ComboBox comboBox_TextPrinting;
        private System.Windows.Forms.TextBox textBox_Description2;
        /// <summary>
        /// DataGridViewEx is handed out through IFunctionView.MacroView, so the subscriber reads
        /// the grid directly.
        /// </summary>
        private DataGridViewEx dataGridView_TriggerTextList;
        private System.Windows.Forms.TextBox textBox_Description1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox groupBox_PrinterOperation;
        private System.Windows.Forms.GroupBox groupBox_SearchText;
        private System.Windows.Forms.Button button_RunSelectedActions;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label_RunButtonDescription;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_rightClickOnTable;
        private System.Windows.Forms.ToolStripMenuItem upToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyPasteToolStripMenuItem;
        /// <summary>
        /// Read-only red text shown beside the file buttons; Initialize hides it for the
        /// STAR_PRESTIGE emulation.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Enabled_;
        private System.Windows.Forms.DataGridViewTextBoxColumn TriggerText;
        private System.Windows.Forms.DataGridViewComboBoxColumn Action;
        private System.Windows.Forms.DataGridViewComboBoxColumn ActionParameter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;

        /// <summary>
        /// Stores the printer model and emulation, selects index 0 in both option combos and fills
        /// the Action column. Items are appended, so a second call would add the list again.
        /// </summary>
        void IFunctionView.Initialize(PrinterModel model, PrinterEmulation emulation)
        {
            this.model = model;
            this.emulation = emulation;

            codepage.SupportModel = model;

            this.comboBox_RepeatCount.SelectedIndex = 0;
            this.comboBox_TextPrinting.SelectedIndex = 0;

            if (emulation == PrinterEmulation.STAR_PRESTIGE)
            {
                this.textBox1.Visible = false;
            }

            // Set Action Menu Items
            string[] allActionMenuItems = ActionFactory.I.GetActionList(emulation);
            // MaxDropDownItems is set to the full list length even when a model shows fewer items.
            DataGridViewComboBoxColumn actionColumn = (DataGridViewComboBoxColumn)this.dataGridView_TriggerTextList.Columns["Action"];
            actionColumn.MaxDropDownItems = allActionMenuItems.Length;

            // BSC10 gets the full list without entry 5, mC_Label2 without entry 4, and TUP442 and
            // TUP452 without entries 5, 8 and 9; these models need a list of at least 11 entries.
            if (model == PrinterModel.BSC10)
            {
                string[] bsc10ActionMenuItems = { 
                    allActionMenuItems[0] , 
                    allActionMenuItems[1] , 
                    allActionMenuItems[2] , 
                    allActionMenuItems[3] , 
                    allActionMenuItems[4] , 
                    allActionMenuItems[6] , 
                    allActionMenuItems[7] , 
                    allActionMenuItems[8] , 
                    allActionMenuItems[9] ,
                    allActionMenuItems[10]
                };
                actionColumn.Items.AddRange(bsc10ActionMenuItems);
            }
            else if (model == PrinterModel.mC_Label2)
            {
                string[] mc_label2ActionMenuItems = { 
                    allActionMenuItems[0] , 
                    allActionMenuItems[1] , 
                    allActionMenuItems[2] , 
                    allActionMenuItems[3] , 
                    allActionMenuItems[5] , 
                    allActionMenuItems[6] , 
                    allActionMenuItems[7] , 
                    allActionMenuItems[8] , 
                    allActionMenuItems[9] ,
                    allActionMenuItems[10]
                };
                actionColumn.Items.AddRange(mc_label2ActionMenuItems);
            }
            else if (model == PrinterModel.TUP442 || model == PrinterModel.TUP452)
            {
                string[] tup592ActionMenuItems = { 
                    allActionMenuItems[0] , 
                    allActionMenuItems[1] , 
                    allActionMenuItems[2] , 
                    allActionMenuItems[3] , 
                    allActionMenuItems[4] , 
                    allActionMenuItems[6] , 
                    allActionMenuItems[7] , 
                    allActionMenuItems[10]
                };
                actionColumn.Items.AddRange(tup592ActionMenuItems);
            }
            else
            {
                actionColumn.Items.AddRange(allActionMenuItems);
            }
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure: blank cells, then disallowed
        /// characters, then key codes for TUP442, TUP452 and BSC10. The blank check comes first
        /// because the later checks call ToString on cell values that must not be null.
        /// </summary>
        private void button_SetPrint_Click(object sender, EventArgs e)
        {
            this.dataGridView_TriggerTextList.EndEdit();

            if (this.existBlankCells() == true)
            {
                MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(Resources.Msg_BlankCellFound_Message, Resources.Msg_BlankCellFound_Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            // existInvalidCells already returns false when the codepage can search, and this
            // condition also skips it in that case.
            if (!codepage.canSearch() && existInvalidCells())
            {
                MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(Resources.Msg_InvalidText, Resources.Msg_BlankCellFound_Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            if (this.model == PrinterModel.TUP442 || this.model == PrinterModel.TUP452 || this.model == PrinterModel.BSC10)
            {
                string errorMessage;
                if (existInvalidKeyCodeCells(out errorMessage))
                {
                    MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(
                        errorMessage,
                        Resources.Msg_BlankCellFound_Title,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
            }

            if (this.storeViewSettingsToPrinterEvent == null) return;
            this.storeViewSettingsToPrinterEvent();
        }
        /// <summary>
        /// Sends only the selected rows, after checking each one's action and parameter; trigger
        /// texts are not checked here.
        /// </summary>
        private void button_RunSelectedActions_Click(object sender, EventArgs e)
        {
            this.dataGridView_TriggerTextList.EndEdit();
            DataGridViewSelectedRowCollection selectedRow = this.dataGridView_TriggerTextList.SelectedRows;

            if (selectedRow.Count == 0)
            {
                MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(Resources.Msg_UnselectedLines_Message, Resources.Msg_UnselectedLines_Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            List<DataGridViewRow> actionRowList = new List<DataGridViewRow>();
            bool flagCanSearch = codepage.canSearch();
            foreach (DataGridViewRow row in selectedRow)
            {
                if (row.IsNewRow == true) continue;

                if (this.existBlankActionCellsInRow(row))
                {
                    MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(Resources.Msg_BlankCellFound_Message, Resources.Msg_BlankCellFound_Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                if (!flagCanSearch && this.existInvalidActionParameterCellsInRow(row))
                {
                    MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(Resources.Msg_InvalidText, Resources.Msg_BlankCellFound_Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                actionRowList.Add(row);
            }

            // existInvalidKeyCodeCells scans every row of the grid, so an invalid key code in an
            // unselected row also stops the run.
            if (this.model == PrinterModel.TUP442 || this.model == PrinterModel.TUP452 || this.model == PrinterModel.BSC10)
            {
                string errorMessage;
                if (existInvalidKeyCodeCells(out errorMessage))
                {
                    MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(
                        errorMessage,
                        Resources.Msg_BlankCellFound_Title,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
            }

            // Sorted by grid index so rows are sent in table order, whatever order SelectedRows
            // lists them in.
            actionRowList.Sort(delegate(DataGridViewRow x, DataGridViewRow y) { return x.Index.CompareTo(y.Index); });

            if (this.sendTextSearchMacroDataToPrinterEvent == null) return;
            this.sendTextSearchMacroDataToPrinterEvent(actionRowList);
        }
    }
}
