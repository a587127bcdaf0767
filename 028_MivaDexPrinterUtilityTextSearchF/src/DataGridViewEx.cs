/*
 * A grid that turns Enter into Tab-style cell movement and asks for confirmation before rows are
 * deleted. Both key hooks send Enter to ProcessTabKey, while the Delete and arrow handling depend
 * on the fixed column indexes 1 and 3.
 */
using System.Windows.Forms;
using MivaDex.PrinterUtility.TextSearchFn.Properties;

namespace MivaDex.PrinterUtility.TextSearchFn {
    internal class DataGridViewEx : DataGridView {
        /// <summary>
        /// DataGridViewのEnterキーをタブキーとして処理する
        /// </summary>
        /// <param name="keyData">入力情報</param>
        protected override bool ProcessDialogKey(Keys keyData) {
            // Masking with Keys.KeyCode drops the modifier bits, so Shift+Enter or Ctrl+Enter also
            // count as Enter here.
            if ((keyData & Keys.KeyCode) == Keys.Return) {
                return ProcessTabKey(keyData);
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// データグリッドビューでのキー入力イベントの処理
        /// </summary>
        protected override bool ProcessDataGridViewKey(KeyEventArgs e) {
            switch (e.KeyCode) {
                case Keys.Return:
                    return ProcessTabKey(e.KeyCode);

                case Keys.Delete:
                    // Delete in column 1 only blanks the cell text and never removes a row.
                    if (CurrentCellAddress.X == 1) {
                        CurrentCell.Value = "";
                    } else {
                        DataGridViewSelectedRowCollection selectedRows = SelectedRows;
                        // The confirmation is only shown when a real row is selected; a lone
                        // new-row placeholder or no selection falls through to return true, so the
                        // key is consumed and nothing is deleted.
                        if (selectedRows.Count > 1 || (selectedRows.Count == 1 && !selectedRows[0].IsNewRow)) {
                            DialogResult result = MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(
                                Resources.Msg_DeleteLineConfirmation_Message,
                                Resources.Msg_DeleteLineConfirmation_Title,
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question
                                );
                            if (result == DialogResult.OK) {
                                // Only after OK does the base grid's own Delete handling run on
                                // the selected rows.
                                return base.ProcessDataGridViewKey(e);
                            }
                        }
                    }
                    return true;

                case Keys.Right:
                case Keys.Left:
                    if (!CurrentCell.IsInEditMode) {
                        return base.ProcessDataGridViewKey(e);
                    }
                    int columnNo = CurrentCellAddress.X;
                    // While a cell in column 1 or 3 is being edited, Left and Right are reported
                    // as handled, so the base grid navigation does not run; other columns fall
                    // through to the base handling.
                    if (columnNo == 1 || columnNo == 3) {
                        return true;
                    }
                    break;
            }
            return base.ProcessDataGridViewKey(e);
        }
    }
}
