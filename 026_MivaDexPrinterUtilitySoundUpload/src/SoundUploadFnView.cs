/*
 * Implements ISoundUploadFnView as a passive WinForms control. The control holds no sound data of
 * its own. It shows the rows, file and message dialogs, and remaining time that a subscriber
 * pushes in through RefreshList, SetRestTime, MaxPostUploadSoundNum and SelectedIndex. In the
 * other direction, it turns clicks, drag and drop, the Delete key, Load, Leave and Disposed into
 * request events, passing only DragEventArgs and no other data. Button enablement is derived
 * state: SetUIStatus recomputes it from the list's row count and selection after every refresh and
 * every selection change. The constructor must run InitializeComponent before any handler can
 * fire, and the text-clearing guard on the number box exists only once
 * SetNumericUpDownValidationEvent has been called.
 */
using System.Collections.Generic;
using System.Drawing;
using System;
using System.Windows.Forms;
using MsgBox = MivaDex.Helpers.MsgBox;
using MivaDex.PrinterUtility.SoundUploadFn.Properties;

namespace MivaDex.PrinterUtility.SoundUploadFn
{
	/// <summary>
	/// 音声登録機能のビュー
	/// </summary>
	public class SoundUploadFnView : UserControl, ISoundUploadFnView
	{

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// コンストラクタ
		/// </summary>
		internal SoundUploadFnView() {
			// InitializeComponent creates every child control and attaches all handlers, including
			// Load, Leave, Disposed and SizeChanged, so no request event can be raised before this
			// call returns.
			InitializeComponent();
		}

		/// <summary>
		/// 格納済み音声番号の最大値
		/// </summary>
		decimal ISoundUploadFnView.MaxPostUploadSoundNum {
			// Maximum is assigned first, and Minimum, the group's Enabled state and Value then
			// follow from it, so each assignment resets the selection to the first slot. For
			// example, value 10 gives range 1..10 with Value 1. Value 0 gives range 0..0, Value 0
			// and a disabled post-upload group, so slot 0 can never be requested.
			set {
				numericUpDownStoredSoundNumber.Maximum = value;
				numericUpDownStoredSoundNumber.Minimum = value > 0 ? 1 : 0;
				groupPostUploadCheck.Enabled = 0 < value;
				numericUpDownStoredSoundNumber.Value = value > 0 ? 1 : 0;
			}
		}
	
		/// <summary>
		/// 選択されているレコードのインデックスを取得
		/// </summary>
		int ISoundUploadFnView.SelectedIndex {

			// Reports only the first entry of SelectedItems, or -1 when nothing is selected;
			// GetSelectedIndices returns the full set.
			get {
				if (0 == listViewFiles.SelectedItems.Count) {
					return -1;
				}
				return listViewFiles.SelectedItems[0].Index;
			}

			// Out-of-range values are clamped rather than rejected. With 3 rows, 5 becomes 2 and
			// -1 becomes 0; with no rows the call does nothing.
			set {
				//一つもアイテムがない場合
				if (0 == listViewFiles.Items.Count) {
					return;
				}
				//範囲外を補正
				if (0 > value) {
					value = 0;
				}
				if (value >= listViewFiles.Items.Count) {
					value = listViewFiles.Items.Count - 1;
				}
				//選択状態を変更
				listViewFiles.Items[value].Selected = true;
				// Moves keyboard focus to the list so that a following Delete key press reaches
				// listViewFiles_KeyDown.
				listViewFiles.Select();
			}
		}

		/// <summary>
		/// プリンタのスピーカーを使用
		/// </summary>
		bool ISoundUploadFnView.IsPrinterSpeaker {
			// Read live from the checkbox on each access, so it reflects the state at the moment
			// the subscriber asks.
			get { return checkIsPrinterSpeaker.Checked; }
		}

		/// <summary>
		/// Disabling the UserControl disables every child control with it, whatever SetUIStatus
		/// last decided for them.
		/// </summary>
		bool ISoundUploadFnView.IsFormEnable {
			set { this.Enabled = value; }
		}

		/// <summary>
		/// ビュー自身取得コントロール取得
		/// </summary>
		System.Windows.Forms.Control ISoundUploadFnView.View {
			get { return this; }
		}

		/// <summary>
		/// 音声データ格納番号を取得
		/// </summary>
		int ISoundUploadFnView.SelectedPostUploadSoundNum {
			// Value always lies within the range set by MaxPostUploadSoundNum, and whole numbers
			// are assumed, so the cast keeps the number; it is 0 only when that maximum was 0.
			get { return (int)(numericUpDownStoredSoundNumber.Value); }
		}

		/// <summary>
		/// 親画面のロード通知イベント
		/// </summary>
		event loadMainFormRequested ISoundUploadFnView.loadMainFormReq {
			add { this._loadMainFormReq += value; }
			remove { this._loadMainFormReq -= value; }
		}
		/// <summary>
		/// Each explicit interface event forwards add and remove to a private event of the same
		/// delegate type. The handlers below can then null-check and raise it, because an explicit
		/// interface event cannot be invoked by name. The same pattern repeats for every request
		/// event that follows.
		/// </summary>
		private event loadMainFormRequested _loadMainFormReq;

		/// <summary>
		/// 親画面の終了通知イベント
		/// </summary>
		event leaveMainFormRequested ISoundUploadFnView.leaveMainFormReq {
			add { this._leaveMainFormReq += value; }
			remove { this._leaveMainFormReq -= value; }
		}
		private event leaveMainFormRequested _leaveMainFormReq;

		/// <summary>
		/// ホスト側再生イベント
		/// </summary>
		event playOnHostRequested ISoundUploadFnView.playOnHostReq
		{
			add { this._playOnHostReq += value; }
			remove { this._playOnHostReq -= value; }
		}
		private event playOnHostRequested _playOnHostReq;

		/// <summary>
		/// 未格納の音声データを停止イベント
		/// </summary>
		event stopPreStoredSoundRequested ISoundUploadFnView.stopPreStoredSoundReq
		{
			add { this._stopPreStoredSoundReq += value; }
			remove { this._stopPreStoredSoundReq -= value; }
		}
		private event stopPreStoredSoundRequested _stopPreStoredSoundReq;

		/// <summary>
		/// 格納済み再生イベント
		/// </summary>
		event playStoredSoundRequested ISoundUploadFnView.playStoredSoundReq
		{
			add { this._playStoredSoundReq += value; }
			remove { this._playStoredSoundReq -= value; }
		}
		private event playStoredSoundRequested _playStoredSoundReq;

		/// <summary>
		/// 再生中の音声停止イベント
		/// </summary>
		event stopStoredSoundRequested ISoundUploadFnView.stopStoredSoundReq
		{
			add { this._stopStoredSoundReq += value; }
			remove { this._stopStoredSoundReq -= value; }
		}
		private event stopStoredSoundRequested _stopStoredSoundReq;

		/// <summary>
		/// ドラッグエンターイベント通知
		/// </summary>
		event dragEnterRequested ISoundUploadFnView.dragEnterReq
		{
			add { this._dragEnterReq += value; }
			remove { this._dragEnterReq -= value; }
		}
		private event dragEnterRequested _dragEnterReq;

		/// <summary>
		/// ドラッグドロップイベント通知
		/// </summary>
		event dragDropRequested ISoundUploadFnView.dragDropReq
		{
			add { this._dragDropReq += value; }
			remove { this._dragDropReq -= value; }
		}
		private event dragDropRequested _dragDropReq;

		/// <summary>
		/// キーダウンイベント通知
		/// </summary>
		event keyDownRequested ISoundUploadFnView.keyDownReq
		{
			add { this._keyDownReq += value; }
			remove { this._keyDownReq -= value; }
		}
		private event keyDownRequested _keyDownReq;

		/// <summary>
		/// 指定データ上部へ移動イベント
		/// </summary>
		event upItemRequested ISoundUploadFnView.upItemReq
		{
			add { this._upItemReq += value; }
			remove { this._upItemReq -= value; }
		}
		private event upItemRequested _upItemReq;

		/// <summary>
		/// 指定データ下部へ移動イベント
		/// </summary>
		event downItemRequested ISoundUploadFnView.downItemReq
		{
			add { this._downItemReq += value; }
			remove { this._downItemReq -= value; }
		}
		private event downItemRequested _downItemReq;

		/// <summary>
		/// データ追加イベント
		/// </summary>
		event addItemRequested ISoundUploadFnView.addItemReq
		{
			add { this._addItemReq += value; }
			remove { this._addItemReq -= value; }
		}
		private event addItemRequested _addItemReq;

		/// <summary>
		/// データ削除イベント
		/// </summary>
		event removeItemRequested ISoundUploadFnView.removeItemReq
		{
			add { this._removeItemReq += value; }
			remove { this._removeItemReq -= value; }
		}
		private event removeItemRequested _removeItemReq;

		/// <summary>
		/// エクスポートイベント
		/// </summary>
		event exportRequested ISoundUploadFnView.exportReq
		{
			add { this._exportReq += value; }
			remove { this._exportReq -= value; }
		}
		private event exportRequested _exportReq;

		/// <summary>
		/// インポートイベント
		/// </summary>
		event importRequested ISoundUploadFnView.importReq
		{
			add { this._importReq += value; }
			remove { this._importReq -= value; }
		}
		private event importRequested _importReq;


		/// <summary>
		/// 全音声削除イベント
		/// </summary>
		event deleteAllSoundsRequested ISoundUploadFnView.deleteAllSoundsReq {
			add { this._deleteAllSoundsReq += value; }
			remove { this._deleteAllSoundsReq -= value; }
		}
		private event deleteAllSoundsRequested _deleteAllSoundsReq;

		/// <summary>
		/// アップロードイベント
		/// </summary>
		event uploadRequested ISoundUploadFnView.uploadReq
		{
			add { this._uploadReq += value; }
			remove { this._uploadReq -= value; }
		}
		private event uploadRequested _uploadReq;

		/// <summary>
		/// メッセージ表示
		/// </summary>
		/// <param name="text">メッセージ内容</param>
		/// <param name="caption">メッセージタイトル</param>
		/// <param name="buttons">ボタン</param>
		/// <param name="icon">アイコン</param>
		/// <returns>選択されたボタン</returns>
		DialogResult ISoundUploadFnView.ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
			// When called off the UI thread, the box is shown through Invoke, which blocks until
			// the lambda has run, so result is already assigned on return. Ignore is only the
			// starting value for the closure.
			if (InvokeRequired) {
				DialogResult result = DialogResult.Ignore;
				Invoke(new MethodInvoker(() => { result = MsgBox.Factory.I.New_MsgBoxProvider().Show(text, caption, buttons, icon); }));
				return result;
			}
			return MsgBox.Factory.I.New_MsgBoxProvider().Show(text, caption, buttons, icon);
		}
	
		/// <summary>
		/// ファイル追加処理でエラーが発生した場合のエラーダイアログを表示
		/// </summary>
		/// <param name="errorList">エラー情報リスト</param>
		void ISoundUploadFnView.ShowAddItemErrorDialog(List<ErrorInfo> errorList) {
			// A null or empty list shows no dialog, so callers may pass their error list
			// unconditionally.
			if (null == errorList || errorList.Count == 0) {
				return;
			}
			AddItemErrorDialog dialog = new AddItemErrorDialog(errorList);
			dialog.StartPosition = FormStartPosition.CenterScreen;
			dialog.ShowDialog();
			// ShowDialog does not dispose the form when it closes, so the dialog is disposed here
			// after the modal loop ends.
			dialog.Dispose();
		}

		/// <summary>
		/// 選択されているレコードを取得
		/// </summary>
		/// <returns>選択されているレコード</returns>
		List<int> ISoundUploadFnView.GetSelectedIndices() {
			// Indices come in SelectedItems order, and the list is empty rather than null when
			// nothing is selected.
			List<int> selectedIndexList = new List<int>();
			for (int selectedItem = 0; selectedItem < listViewFiles.SelectedItems.Count; selectedItem++) {
				selectedIndexList.Add(listViewFiles.SelectedItems[selectedItem].Index);
			}
			return selectedIndexList;
		}

		/// <summary>
		/// 残容量の設定
		/// </summary>
		/// <param name="totalSec">残時間[秒]</param>
		void ISoundUploadFnView.SetRestTime(int totalSec) {
			// Both parts are padded to at least two digits. 125 seconds gives "02" and "05"; 6000
			// seconds gives "100" and "00", since d2 only pads and never truncates.
			string min = (totalSec / 60).ToString("d2");
			string sec = (totalSec % 60).ToString("d2");
			labelRemainsCapacity.Text = Resources.labelRemainsCapacity + "     " + min + " \' " + sec +" \'\'";
		}

		/// <summary>
		/// リストを最新の情報に更新
		/// </summary>
		void ISoundUploadFnView.RefreshList(SoundData[] audioDataList) {
			//リストのクリア
			listViewFiles.Items.Clear();

			//すべてのファイルに対し、リストを作っていく
			for (int index = 0; index < audioDataList.Length; index++) {
				// ADPCM_Time is treated as whole seconds. 75 becomes 1 ' 15 '' with the seconds
				// padded and the minutes not, while 45 stays 45 ''.
				string time = null;
				if (audioDataList[index].ADPCM_Time >= 60) {
					int minutes = audioDataList[index].ADPCM_Time / 60;
					int seconds = audioDataList[index].ADPCM_Time % 60;
					time = minutes.ToString() + " \' " + seconds.ToString("d2") + " \'\'";
				} else {
					time = audioDataList[index].ADPCM_Time + " \'\'";
				}
				
				// Cells follow the column order columnNo, columnFile, columnTime. The number is
				// one-based, and only the file name of SourceWavPath is shown, not the full path.
				string[] lvi = new string[] {
					(index + 1).ToString(),
					System.IO.Path.GetFileName((audioDataList[index].SourceWavPath)),
					time
				};
				// Rows are added unselected after the Clear above, so the SetUIStatus that follows
				// disables Up, Down, Remove and the pre-upload group until SelectedIndex selects a
				// row again.
				listViewFiles.Items.Add(new ListViewItem(lvi));
			}

			//UI状態を更新して終了
			SetUIStatus();
		}

		/// <summary>
		/// UI状態更新
		/// </summary>
		void ISoundUploadFnView.SetUIStatus() {
			// The interface member delegates to the private method, so event handlers inside the
			// class can refresh the state without casting themselves to the interface.
			SetUIStatus();
		}

		/// <summary>
		/// 数値入力ボックスのテキストボックスのTextChangeをハンドルして、空文字列が入力されたとき「1」をセットするように指定する関数
		/// </summary>
		void ISoundUploadFnView.SetNumericUpDownValidationEvent() {
			// Every call attaches one more anonymous handler. Writing "1" raises TextChanged
			// again, but the text is then not empty, so the handler does not recurse further.
			numericUpDownStoredSoundNumber.TextChanged += delegate(object sender, EventArgs e) {
											if (numericUpDownStoredSoundNumber.Text == string.Empty) {
												numericUpDownStoredSoundNumber.Text = "1";
											}
			};
		}

		/// <summary>
		/// ファイル追加ダイアログを開く
		/// </summary>
		bool ISoundUploadFnView.ShowAddFileDialog(out List<string> filenames) {
			// On cancel the out list is empty rather than null, so callers can iterate it without
			// checking the return value.
			filenames = new List<string>();

			System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
			ofd.Multiselect = true;
			ofd.Filter = Resources.filterWav;
			if (System.Windows.Forms.DialogResult.OK != ofd.ShowDialog()) {
				return false;
			}
			for (int file = 0; file < ofd.FileNames.Length; file++) {
				filenames.Add(ofd.FileNames[file]);
			}
			return true;
		}

		/// <summary>
		/// インポート対象ファイルを開く
		/// </summary>
		bool ISoundUploadFnView.ShowImportFileDialog(out string filename, out int filterIndex) {
			// On cancel, filename is the empty string and filterIndex is -1. On OK, FilterIndex is
			// the one-based position of the chosen filter.
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.FileName = string.Empty;
			ofd.Filter = Resources.filterXml;
			if (DialogResult.OK != ofd.ShowDialog()) {
				filterIndex = -1;
				filename = string.Empty;
				return false;
			}
			filename = ofd.FileName;
			filterIndex = ofd.FilterIndex;
			return true;
		}

		/// <summary>
		/// エクスポート先のファイルパスを設定する
		/// </summary>
		bool ISoundUploadFnView.ShowExportFileDialog(out string filePath, out int filterIndex) {
			// The outputs are preset to empty and -1, so every cancel inside the loop leaves them
			// in that state.
			filePath = string.Empty;
			filterIndex = -1;
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.Filter = Resources.filterXml + "|" + Resources.filterBin;
			sfd.AddExtension = true;
			// The dialog is shown repeatedly until the user cancels, picks the first filter, or
			// confirms the warning for the second filter.
			while (true) {
				if (DialogResult.OK != sfd.ShowDialog()) {
					return false;
				}

				//バイナリ出力を選んでる場合は、注意を促して承認出来次第ループを抜ける
				if (2 == sfd.FilterIndex) {
					DialogResult result = MessageBox.Show(Resources.msgExportByBinaryFileConfirmation, Resources.titleConfirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (DialogResult.Yes != result) {
						// Declining the warning switches the dialog back to the first filter and
						// clears the name before it is shown again.
						sfd.FilterIndex = 1;
						sfd.FileName = string.Empty;
						continue;
					}
				}
				break;
			}
			filePath = sfd.FileName;
			filterIndex = sfd.FilterIndex;
			sfd.Dispose();
			return true;
		}
		#region プライベートメソッド
		/// <summary>
		/// UIの各状態を更新
		/// </summary>
		private void SetUIStatus() {
			// These rules follow from the row count and selection alone. Up and Down need exactly
			// one selected row that is not at the respective end. Add stays on while there are
			// fewer than 255 rows, Remove needs any selection, and Export and Upload need at least
			// one row. For example, with 3 rows and row 0 selected, Up is off and Down is on.
			buttonUp.Enabled = (1 == listViewFiles.SelectedItems.Count) && (listViewFiles.SelectedItems[0].Index != 0);
			buttonDown.Enabled = (1 == listViewFiles.SelectedItems.Count) && (listViewFiles.SelectedItems[0].Index != listViewFiles.Items.Count -1);
			buttonAdd.Enabled = (listViewFiles.Items.Count < 255);
			buttonRemove.Enabled = (0 < listViewFiles.SelectedItems.Count);
			buttonExport.Enabled = 0 < listViewFiles.Items.Count;
			groupPreUploadCheck.Enabled = 1 == listViewFiles.SelectedItems.Count;
			buttonUpload.Enabled = 0 < listViewFiles.Items.Count;
		}
		#endregion

		#region イベントハンドラ
		/// <summary>
		/// ロード時
		/// メイン画面ロードを通知
		/// </summary>
		private void SoundUploadFnView_Load(object sender, EventArgs e) {
			// Raised once the control is loaded, after InitializeComponent has built all children.
			if (null != _loadMainFormReq) {
				_loadMainFormReq();
			}
		}

		/// <summary>
		/// 破棄時
		/// メイン画面終了を通知
		/// </summary>
		private void SoundUploadFnView_Disposed(object sender, EventArgs e) {
			// Leave and Disposed both raise the same request, so a subscriber can receive it more
			// than once, for example Leave followed by Disposed.
			if (null != _leaveMainFormReq) {
				_leaveMainFormReq();
			}
		}

		/// <summary>
		/// フォーカスが外されたとき
		/// 一応、ダイアログが起動したときにメイン画面が終了しないのでこの処理
		/// </summary>
		private void SoundUploadFnView_Leave(object sender, EventArgs e) {
			if (null != _leaveMainFormReq) {
				_leaveMainFormReq();
			}
		}

		/// <summary>
		/// エクスポートボタン処理
		/// </summary>
		private void buttonExport_Click(object sender, EventArgs e) {
			// The click handlers only forward to their request events. For buttons managed by
			// SetUIStatus, the emptiness and selection checks happen earlier, through Enabled.
			if (null != _exportReq) {
				_exportReq();
			}
		}

		/// <summary>
		/// インポートボタン処理
		/// </summary>
		private void buttonImport_Click(object sender, EventArgs e) {
			if (null != _importReq) {
				_importReq();
			}
		}

		/// <summary>
		/// アップロードボタン処理
		/// </summary>
		private void buttonUpload_Click(object sender, EventArgs e) {
			if (null != _uploadReq) {
				_uploadReq();
			}
		}

		/// <summary>
		/// 音声追加ボタン処理
		/// </summary>
		private void buttonAdd_Click(object sender, EventArgs e) {
			if (null != _addItemReq) {
				_addItemReq();
			}
		}

		/// <summary>
		/// 音声削除ボタン処理
		/// </summary>
		private void buttonRemove_Click(object sender, EventArgs e) {
			if (null != _removeItemReq) {
				_removeItemReq();
			}
		}

		/// <summary>
		/// 上へボタン
		/// </summary>
		private void buttonUp_Click(object sender, EventArgs e) {
			if (null != _upItemReq) {
				_upItemReq();
			}
		}

		/// <summary>
		/// 下へボタン
		/// </summary>
		private void buttonDown_Click(object sender, EventArgs e) {
			if (null != _downItemReq) {
				_downItemReq();
			}
		}

		/// <summary>
		/// プリンタ送信前で、ホスト側音声再生ボタン
		/// </summary>
		private void buttonPlayOnHost_Click(object sender, EventArgs e) {
			if (null != _playOnHostReq) {
				_playOnHostReq();
			}
		}

		/// <summary>
		/// プリンタ送信前で、ホスト側音声停止ボタン処理
		/// </summary>
		private void buttonStopNotStoredSound_Click(object sender, EventArgs e) {
			if (null != _stopPreStoredSoundReq) {
				_stopPreStoredSoundReq();
			}
		}

		/// <summary>
		/// エクスプローラのドラッグをファイルリストに入れたとき
		/// </summary>
		private void listViewFiles_DragEnter(object sender, DragEventArgs e) {
			if (null != _dragEnterReq) {
				// The raw DragEventArgs is handed on so the subscriber can read e.Data and set
				// e.Effect, which controls whether the drop is accepted.
				_dragEnterReq(e);
			}
		}

		/// <summary>
		/// エクスプローラのドラッグを離したとき(ドロップ)
		/// </summary>
		private void listViewFiles_DragDrop(object sender, DragEventArgs e) {
			if (null != _dragDropReq) {
				_dragDropReq(e);
			}
		}

		/// <summary>
		/// キー操作
		/// </summary>
		private void listViewFiles_KeyDown(object sender, KeyEventArgs e) {
			// Only the Delete key is forwarded, and the request carries no key information; every
			// other key is ignored here.
			if (null != _keyDownReq && e.KeyCode == Keys.Delete) {
				_keyDownReq();
			}
		}

		/// <summary>
		/// 格納済みの音声を再生するとき
		/// </summary>
		private void buttonPlayStoredSound_Click(object sender, EventArgs e)
		{
			if (null != _playStoredSoundReq) {
				_playStoredSoundReq();
			}
		}

		/// <summary>
		/// 格納済みの音声を停止するとき
		/// </summary>
		private void buttonStopStoredSound_Click(object sender, EventArgs e)
		{
			if (null != _stopStoredSoundReq) {
				_stopStoredSoundReq();
			}
		}

		/// <summary>
		/// サイズ変更時にListViewを見やすくするための処理
		/// </summary>
		private void SoundUploadFnView_SizeChanged(object sender, EventArgs e) {
			// The file column takes the width that is left over. For example, with a 400 px list,
			// a 40 px number column and an 80 px time column, 400 - 40 - 80 - 20 gives 260, and
			// anything under 10 is raised to 10.
			int fileCell_Width = listViewFiles.Width - listViewFiles.Columns[0].Width - listViewFiles.Columns[2].Width - 20;
			listViewFiles.Columns[1].Width = fileCell_Width > 10 ? fileCell_Width : 10;
		}

		/// <summary>
		/// 項目選択状態に変化があったとき
		/// </summary>
		private void listViewFiles_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
			// Fires for every select and deselect, so the enablement always matches the current
			// selection.
			SetUIStatus();
		}

		/// <summary>
		/// 全削除ボタン
		/// </summary>
		private void buttonSetAsDefault_Click(object sender, EventArgs e) {
			// buttonClearAll's Click is wired to this handler, which raises the delete-all
			// request.
			if (null != _deleteAllSoundsReq) {
				_deleteAllSoundsReq();
			}
		}

		/// <summary>
		/// プリンタのスピーカーチェックボックスの処理
		/// </summary>
		private void checkIsPrinterSpeaker_CheckedChanged(object sender, EventArgs e)
		{
			// The pre-upload stop button is usable only while the printer-speaker box is
			// unchecked.
			buttonStopPreUploadSound.Enabled = !checkIsPrinterSpeaker.Checked;
		}

		/// <summary>
		/// 有効状態変更処理
		/// </summary>
		private void buttonPlayStoredSound_EnabledChanged(object sender, EventArgs e)
		{
			// Each EnabledChanged handler swaps in the matching enabled or disabled bitmap. It
			// makes white pixels transparent so the button face shows through, and centres the
			// image; the three handlers below do the same for their own buttons.
			Bitmap bmp = buttonPlayPostUploadSound.Enabled ? Resources.play_Enable : Resources.play_Disable;
			bmp.MakeTransparent(Color.White);
			buttonPlayPostUploadSound.BackgroundImage = bmp;
			buttonPlayPostUploadSound.BackgroundImageLayout = ImageLayout.Center;
		}

		/// <summary>
		/// 有効状態変更処理
		/// </summary>
		private void buttonStopStoredSound_EnabledChanged(object sender, EventArgs e)
		{
			Bitmap bmp = buttonStopPostUploadSound.Enabled ? Resources.stop_Enable : Resources.stop_Disable;
			bmp.MakeTransparent(Color.White);
			buttonStopPostUploadSound.BackgroundImage = bmp;
			buttonStopPostUploadSound.BackgroundImageLayout = ImageLayout.Center;
		}

		/// <summary>
		/// 有効状態変更処理
		/// </summary>
		private void buttonPlayUnstoredSound_EnabledChanged(object sender, EventArgs e)
		{
			Bitmap bmp = buttonPlayPreUploadSound.Enabled ? Resources.play_Enable : Resources.play_Disable;
			bmp.MakeTransparent(Color.White);
			buttonPlayPreUploadSound.BackgroundImage = bmp;
			buttonPlayPreUploadSound.BackgroundImageLayout = ImageLayout.Center;
		}

		/// <summary>
		/// 有効状態変更処理
		/// </summary>
		private void buttonStopUnstoredSound_EnabledChanged(object sender, EventArgs e)
		{
			Bitmap bmp = buttonStopPreUploadSound.Enabled ? Resources.stop_Enable : Resources.stop_Disable;
			bmp.MakeTransparent(Color.White);
			buttonStopPreUploadSound.BackgroundImage = bmp;
			buttonStopPreUploadSound.BackgroundImageLayout = ImageLayout.Center;
		}
		#endregion

		#region ウィンドウフォーム デザイナによって生成されたコード

		/// <summary>
		/// base.Dispose raises the Disposed event, which SoundUploadFnView_Disposed turns into a
		/// leave request.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoundUploadFnView));
			this.buttonExport = new System.Windows.Forms.Button();
			this.buttonImport = new System.Windows.Forms.Button();
			this.buttonUpload = new System.Windows.Forms.Button();
			this.listViewFiles = new System.Windows.Forms.ListView();
			this.columnNo = new System.Windows.Forms.ColumnHeader();
			this.columnFile = new System.Windows.Forms.ColumnHeader();
			this.columnTime = new System.Windows.Forms.ColumnHeader();
			this.labelRemainsCapacity = new System.Windows.Forms.Label();
			this.groupPostUploadCheck = new System.Windows.Forms.GroupBox();
			this.buttonStopPostUploadSound = new System.Windows.Forms.Button();
			this.numericUpDownStoredSoundNumber = new System.Windows.Forms.NumericUpDown();
			this.labelNo = new System.Windows.Forms.Label();
			this.buttonPlayPostUploadSound = new System.Windows.Forms.Button();
			this.groupMain = new System.Windows.Forms.GroupBox();
			this.tableStripSoundUpload = new System.Windows.Forms.TableLayoutPanel();
			this.tableSoundUpload = new System.Windows.Forms.TableLayoutPanel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.groupPreUploadCheck = new System.Windows.Forms.GroupBox();
			this.buttonStopPreUploadSound = new System.Windows.Forms.Button();
			this.checkIsPrinterSpeaker = new System.Windows.Forms.CheckBox();
			this.buttonPlayPreUploadSound = new System.Windows.Forms.Button();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonRemove = new System.Windows.Forms.Button();
			this.buttonDown = new System.Windows.Forms.Button();
			this.buttonUp = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.label1ch = new System.Windows.Forms.Label();
			this.label16bit = new System.Windows.Forms.Label();
			this.labelSamplingBit = new System.Windows.Forms.Label();
			this.label11025Hz = new System.Windows.Forms.Label();
			this.labelChannel = new System.Windows.Forms.Label();
			this.labelSamplingRate = new System.Windows.Forms.Label();
			this.labelDescription = new System.Windows.Forms.Label();
			this.labelFormat = new System.Windows.Forms.Label();
			this.groupFileManagement = new System.Windows.Forms.GroupBox();
			this.groupUpload = new System.Windows.Forms.GroupBox();
			this.buttonClearAll = new System.Windows.Forms.Button();
			this.tableBase = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.groupPostUploadCheck.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStoredSoundNumber)).BeginInit();
			this.groupMain.SuspendLayout();
			this.tableStripSoundUpload.SuspendLayout();
			this.tableSoundUpload.SuspendLayout();
			this.panel2.SuspendLayout();
			this.groupPreUploadCheck.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.groupFileManagement.SuspendLayout();
			this.groupUpload.SuspendLayout();
			this.tableBase.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonExport
			// 
			resources.ApplyResources(this.buttonExport, "buttonExport");
			this.buttonExport.Name = "buttonExport";
			this.buttonExport.UseVisualStyleBackColor = true;
			this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
			// 
			// buttonImport
			// 
			resources.ApplyResources(this.buttonImport, "buttonImport");
			this.buttonImport.Name = "buttonImport";
			this.buttonImport.UseVisualStyleBackColor = true;
			this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
			// 
			// buttonUpload
			// 
			resources.ApplyResources(this.buttonUpload, "buttonUpload");
			this.buttonUpload.Name = "buttonUpload";
			this.buttonUpload.UseVisualStyleBackColor = true;
			this.buttonUpload.Click += new System.EventHandler(this.buttonUpload_Click);
			// 
			// listViewFiles
			// 
			this.listViewFiles.AllowDrop = true;
			this.listViewFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnNo,
            this.columnFile,
            this.columnTime});
			this.listViewFiles.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.listViewFiles, "listViewFiles");
			this.listViewFiles.FullRowSelect = true;
			this.listViewFiles.GridLines = true;
			this.listViewFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewFiles.HideSelection = false;
			this.listViewFiles.Name = "listViewFiles";
			this.listViewFiles.UseCompatibleStateImageBehavior = false;
			this.listViewFiles.View = System.Windows.Forms.View.Details;
			this.listViewFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.listViewFiles_DragDrop);
			this.listViewFiles.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewFiles_ItemSelectionChanged);
			this.listViewFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.listViewFiles_DragEnter);
			this.listViewFiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewFiles_KeyDown);
			// 
			// columnNo
			// 
			resources.ApplyResources(this.columnNo, "columnNo");
			// 
			// columnFile
			// 
			resources.ApplyResources(this.columnFile, "columnFile");
			// 
			// columnTime
			// 
			resources.ApplyResources(this.columnTime, "columnTime");
			// 
			// labelRemainsCapacity
			// 
			resources.ApplyResources(this.labelRemainsCapacity, "labelRemainsCapacity");
			this.labelRemainsCapacity.Name = "labelRemainsCapacity";
			// 
			// groupPostUploadCheck
			// 
			this.groupPostUploadCheck.Controls.Add(this.buttonStopPostUploadSound);
			this.groupPostUploadCheck.Controls.Add(this.numericUpDownStoredSoundNumber);
			this.groupPostUploadCheck.Controls.Add(this.labelNo);
			this.groupPostUploadCheck.Controls.Add(this.buttonPlayPostUploadSound);
			resources.ApplyResources(this.groupPostUploadCheck, "groupPostUploadCheck");
			this.groupPostUploadCheck.Name = "groupPostUploadCheck";
			this.groupPostUploadCheck.TabStop = false;
			// 
			// buttonStopPostUploadSound
			// 
			resources.ApplyResources(this.buttonStopPostUploadSound, "buttonStopPostUploadSound");
			this.buttonStopPostUploadSound.Name = "buttonStopPostUploadSound";
			this.buttonStopPostUploadSound.UseVisualStyleBackColor = true;
			this.buttonStopPostUploadSound.Click += new System.EventHandler(this.buttonStopStoredSound_Click);
			this.buttonStopPostUploadSound.EnabledChanged += new System.EventHandler(this.buttonStopStoredSound_EnabledChanged);
			// 
			// numericUpDownStoredSoundNumber
			// 
			this.numericUpDownStoredSoundNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.numericUpDownStoredSoundNumber, "numericUpDownStoredSoundNumber");
			this.numericUpDownStoredSoundNumber.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.numericUpDownStoredSoundNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownStoredSoundNumber.Name = "numericUpDownStoredSoundNumber";
			this.numericUpDownStoredSoundNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// labelNo
			// 
			this.labelNo.AutoEllipsis = true;
			resources.ApplyResources(this.labelNo, "labelNo");
			this.labelNo.Name = "labelNo";
			// 
			// buttonPlayPostUploadSound
			// 
			this.buttonPlayPostUploadSound.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.buttonPlayPostUploadSound, "buttonPlayPostUploadSound");
			this.buttonPlayPostUploadSound.Name = "buttonPlayPostUploadSound";
			this.buttonPlayPostUploadSound.UseVisualStyleBackColor = true;
			this.buttonPlayPostUploadSound.Click += new System.EventHandler(this.buttonPlayStoredSound_Click);
			this.buttonPlayPostUploadSound.EnabledChanged += new System.EventHandler(this.buttonPlayStoredSound_EnabledChanged);
			// 
			// groupMain
			// 
			this.groupMain.Controls.Add(this.tableStripSoundUpload);
			resources.ApplyResources(this.groupMain, "groupMain");
			this.groupMain.Name = "groupMain";
			this.groupMain.TabStop = false;
			// 
			// tableStripSoundUpload
			// 
			resources.ApplyResources(this.tableStripSoundUpload, "tableStripSoundUpload");
			this.tableStripSoundUpload.Controls.Add(this.tableSoundUpload, 0, 1);
			this.tableStripSoundUpload.Controls.Add(this.tableLayoutPanel2, 0, 0);
			this.tableStripSoundUpload.Name = "tableStripSoundUpload";
			// 
			// tableSoundUpload
			// 
			resources.ApplyResources(this.tableSoundUpload, "tableSoundUpload");
			this.tableSoundUpload.Controls.Add(this.panel2, 1, 0);
			this.tableSoundUpload.Controls.Add(this.listViewFiles, 0, 0);
			this.tableSoundUpload.Controls.Add(this.panel1, 0, 1);
			this.tableSoundUpload.Name = "tableSoundUpload";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.groupPreUploadCheck);
			this.panel2.Controls.Add(this.buttonAdd);
			this.panel2.Controls.Add(this.buttonRemove);
			this.panel2.Controls.Add(this.buttonDown);
			this.panel2.Controls.Add(this.buttonUp);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// groupPreUploadCheck
			// 
			this.groupPreUploadCheck.Controls.Add(this.buttonStopPreUploadSound);
			this.groupPreUploadCheck.Controls.Add(this.checkIsPrinterSpeaker);
			this.groupPreUploadCheck.Controls.Add(this.buttonPlayPreUploadSound);
			resources.ApplyResources(this.groupPreUploadCheck, "groupPreUploadCheck");
			this.groupPreUploadCheck.Name = "groupPreUploadCheck";
			this.groupPreUploadCheck.TabStop = false;
			// 
			// buttonStopPreUploadSound
			// 
			resources.ApplyResources(this.buttonStopPreUploadSound, "buttonStopPreUploadSound");
			this.buttonStopPreUploadSound.Name = "buttonStopPreUploadSound";
			this.buttonStopPreUploadSound.UseVisualStyleBackColor = true;
			this.buttonStopPreUploadSound.Click += new System.EventHandler(this.buttonStopNotStoredSound_Click);
			this.buttonStopPreUploadSound.EnabledChanged += new System.EventHandler(this.buttonStopUnstoredSound_EnabledChanged);
			// 
			// checkIsPrinterSpeaker
			// 
			resources.ApplyResources(this.checkIsPrinterSpeaker, "checkIsPrinterSpeaker");
			this.checkIsPrinterSpeaker.Name = "checkIsPrinterSpeaker";
			this.checkIsPrinterSpeaker.UseVisualStyleBackColor = true;
			this.checkIsPrinterSpeaker.CheckedChanged += new System.EventHandler(this.checkIsPrinterSpeaker_CheckedChanged);
			// 
			// buttonPlayPreUploadSound
			// 
			resources.ApplyResources(this.buttonPlayPreUploadSound, "buttonPlayPreUploadSound");
			this.buttonPlayPreUploadSound.Name = "buttonPlayPreUploadSound";
			this.buttonPlayPreUploadSound.UseVisualStyleBackColor = true;
			this.buttonPlayPreUploadSound.Click += new System.EventHandler(this.buttonPlayOnHost_Click);
			this.buttonPlayPreUploadSound.EnabledChanged += new System.EventHandler(this.buttonPlayUnstoredSound_EnabledChanged);
			// 
			// buttonAdd
			// 
			resources.ApplyResources(this.buttonAdd, "buttonAdd");
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.UseVisualStyleBackColor = true;
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// buttonRemove
			// 
			resources.ApplyResources(this.buttonRemove, "buttonRemove");
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.UseVisualStyleBackColor = true;
			this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
			// 
			// buttonDown
			// 
			resources.ApplyResources(this.buttonDown, "buttonDown");
			this.buttonDown.Name = "buttonDown";
			this.buttonDown.UseVisualStyleBackColor = true;
			this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
			// 
			// buttonUp
			// 
			resources.ApplyResources(this.buttonUp, "buttonUp");
			this.buttonUp.Name = "buttonUp";
			this.buttonUp.UseVisualStyleBackColor = true;
			this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.labelRemainsCapacity);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.label1ch, 3, 3);
			this.tableLayoutPanel2.Controls.Add(this.label16bit, 3, 2);
			this.tableLayoutPanel2.Controls.Add(this.labelSamplingBit, 2, 2);
			this.tableLayoutPanel2.Controls.Add(this.label11025Hz, 3, 1);
			this.tableLayoutPanel2.Controls.Add(this.labelChannel, 2, 3);
			this.tableLayoutPanel2.Controls.Add(this.labelSamplingRate, 2, 1);
			this.tableLayoutPanel2.Controls.Add(this.labelDescription, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.labelFormat, 2, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// label1ch
			// 
			resources.ApplyResources(this.label1ch, "label1ch");
			this.label1ch.Name = "label1ch";
			// 
			// label16bit
			// 
			resources.ApplyResources(this.label16bit, "label16bit");
			this.label16bit.Name = "label16bit";
			// 
			// labelSamplingBit
			// 
			this.labelSamplingBit.AutoEllipsis = true;
			resources.ApplyResources(this.labelSamplingBit, "labelSamplingBit");
			this.labelSamplingBit.Name = "labelSamplingBit";
			// 
			// label11025Hz
			// 
			resources.ApplyResources(this.label11025Hz, "label11025Hz");
			this.label11025Hz.Name = "label11025Hz";
			// 
			// labelChannel
			// 
			this.labelChannel.AutoEllipsis = true;
			resources.ApplyResources(this.labelChannel, "labelChannel");
			this.labelChannel.Name = "labelChannel";
			// 
			// labelSamplingRate
			// 
			this.labelSamplingRate.AutoEllipsis = true;
			resources.ApplyResources(this.labelSamplingRate, "labelSamplingRate");
			this.labelSamplingRate.Name = "labelSamplingRate";
			// 
			// labelDescription
			// 
			this.labelDescription.AutoEllipsis = true;
			resources.ApplyResources(this.labelDescription, "labelDescription");
			this.tableLayoutPanel2.SetColumnSpan(this.labelDescription, 2);
			this.labelDescription.Name = "labelDescription";
			this.tableLayoutPanel2.SetRowSpan(this.labelDescription, 2);
			// 
			// labelFormat
			// 
			this.labelFormat.AutoEllipsis = true;
			resources.ApplyResources(this.labelFormat, "labelFormat");
			this.tableLayoutPanel2.SetColumnSpan(this.labelFormat, 2);
			this.labelFormat.Name = "labelFormat";
			// 
			// groupFileManagement
			// 
			this.groupFileManagement.Controls.Add(this.buttonExport);
			this.groupFileManagement.Controls.Add(this.buttonImport);
			resources.ApplyResources(this.groupFileManagement, "groupFileManagement");
			this.groupFileManagement.Name = "groupFileManagement";
			this.groupFileManagement.TabStop = false;
			// 
			// groupUpload
			// 
			this.groupUpload.Controls.Add(this.buttonClearAll);
			this.groupUpload.Controls.Add(this.buttonUpload);
			resources.ApplyResources(this.groupUpload, "groupUpload");
			this.groupUpload.Name = "groupUpload";
			this.groupUpload.TabStop = false;
			// 
			// buttonClearAll
			// 
			resources.ApplyResources(this.buttonClearAll, "buttonClearAll");
			this.buttonClearAll.Name = "buttonClearAll";
			this.buttonClearAll.UseVisualStyleBackColor = true;
			this.buttonClearAll.Click += new System.EventHandler(this.buttonSetAsDefault_Click);
			// 
			// tableBase
			// 
			resources.ApplyResources(this.tableBase, "tableBase");
			this.tableBase.Controls.Add(this.tableLayoutPanel1, 0, 1);
			this.tableBase.Controls.Add(this.groupMain, 0, 0);
			this.tableBase.Name = "tableBase";
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.groupFileManagement, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.groupUpload, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.groupPostUploadCheck, 1, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// SoundUploadFnView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.tableBase);
			this.Name = "SoundUploadFnView";
			this.Load += new System.EventHandler(this.SoundUploadFnView_Load);
			this.Disposed += new System.EventHandler(this.SoundUploadFnView_Disposed);
			this.Leave += new System.EventHandler(this.SoundUploadFnView_Leave);
			this.SizeChanged += new System.EventHandler(this.SoundUploadFnView_SizeChanged);
			this.groupPostUploadCheck.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStoredSoundNumber)).EndInit();
			this.groupMain.ResumeLayout(false);
			this.tableStripSoundUpload.ResumeLayout(false);
			this.tableSoundUpload.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.groupPreUploadCheck.ResumeLayout(false);
			this.groupPreUploadCheck.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.groupFileManagement.ResumeLayout(false);
			this.groupUpload.ResumeLayout(false);
			this.tableBase.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		private System.Windows.Forms.Button buttonExport;
		private System.Windows.Forms.Button buttonImport;
		private System.Windows.Forms.Button buttonUpload;
		/// <summary>
		/// The list is the only place that holds rows and selection, and SelectedIndex,
		/// GetSelectedIndices and SetUIStatus all read from it directly.
		/// </summary>
		private System.Windows.Forms.ListView listViewFiles;
		private System.Windows.Forms.Label labelRemainsCapacity;
		private System.Windows.Forms.ColumnHeader columnNo;
		private System.Windows.Forms.ColumnHeader columnFile;
		private System.Windows.Forms.ColumnHeader columnTime;
		private System.Windows.Forms.GroupBox groupPostUploadCheck;
		private System.Windows.Forms.Button buttonPlayPostUploadSound;
		private System.Windows.Forms.GroupBox groupMain;
		private System.Windows.Forms.Label labelNo;
		private System.Windows.Forms.Button buttonStopPostUploadSound;
		/// <summary>
		/// Its design-time range is 1 to 255 with value 1, until MaxPostUploadSoundNum replaces
		/// those values.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDownStoredSoundNumber;
		private System.Windows.Forms.GroupBox groupFileManagement;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.Label label16bit;
		private System.Windows.Forms.Label label1ch;
		private System.Windows.Forms.Label label11025Hz;
		private System.Windows.Forms.Label labelChannel;
		private System.Windows.Forms.Label labelSamplingBit;
		private System.Windows.Forms.Label labelSamplingRate;
		private System.Windows.Forms.Label labelFormat;
		private System.Windows.Forms.GroupBox groupUpload;
		private System.Windows.Forms.TableLayoutPanel tableBase;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TableLayoutPanel tableStripSoundUpload;
		private System.Windows.Forms.TableLayoutPanel tableSoundUpload;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button buttonDown;
		private System.Windows.Forms.Button buttonUp;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.GroupBox groupPreUploadCheck;
		private System.Windows.Forms.Button buttonStopPreUploadSound;
		private System.Windows.Forms.CheckBox checkIsPrinterSpeaker;
		private System.Windows.Forms.Button buttonPlayPreUploadSound;
		private System.Windows.Forms.Button buttonRemove;
		private System.Windows.Forms.Button buttonClearAll;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		#endregion
	}
}
