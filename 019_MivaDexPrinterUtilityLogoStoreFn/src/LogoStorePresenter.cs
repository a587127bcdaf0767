/*
 * Connects a logo-storage window to a printer: the view raises events, and each private handler
 * here either edits an in-memory dictionary that maps two-character key codes to logos or talks to
 * the printer through a Printer object. The dictionary is the shared state for adding, renaming,
 * editing, deleting, exporting and importing. A list of stored codes, a parallel list of their
 * sizes and three nullable capacity fields mirror what ReloadStoredLogo last read from the
 * printer. CalcRestSize combines both to show the space left after storing. Printer handlers open
 * the connection, reload only while it is open, and close it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.Helpers.Imaging;
using MivaDex.Helpers.CommandBuilders;
using MivaDex.Helpers.CRC;
using System.Globalization;

namespace MivaDex.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// 表示層とロジック層の橋渡し(a bridge between the view and the logic layers)
    /// router from the view layer to the logic layer
    /// </summary>
    internal class LogoStorePresenter
    {
        /// <summary>
        /// キーコード-ロゴ
        /// </summary>
        private Dictionary<string, ILogo> logoList = new Dictionary<string, ILogo>();
        /// <summary>
        /// ユーザーインターフェース(user interface)
        /// </summary>
        private ILogoStoreView view;
        /// <summary>
        /// プリンタ(printer)
        /// </summary>
        private Printer printer;
        /// <summary>
        /// プリンタ接続情報
        /// </summary>
        private MivaDex.PrinterUtility.PrinterUtilityFn.IPrinterConnection printerConnection;

        /// <summary>
        /// ロゴエリアの空き容量
        /// </summary>
        private int? freeCapacity;
        /// <summary>
        /// 格納済みロゴサイズ
        /// </summary>
        private int? storedCapacity;
        /// <summary>
        /// ロゴエリアの全容量
        /// </summary>
        private int? totalCapacity;

        /// <summary>
        /// プリンタに記憶されているロゴのキー
        /// </summary>
        private List<string> storedKeyCodeList = new List<string>();
        /// <summary>
        /// プリンタに記憶されているロゴのサイズ
        /// </summary>
        private List<int> storedLogoSizeList = new List<int>();

        /// <summary>
        /// 最大記憶可能ロゴ数
        /// </summary>
        private const int MaxStorableLogoCount = 512;
        /// <summary>
        /// ロゴの最大高さ
        /// </summary>
        private int maxLogoHeightDot = 24 * 96;

        /// <summary>
        /// 設定ファイルのパス
        /// </summary>
        private string LastSettingFilePath = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="view">ビュー</param>
        /// <param name="printerConnection">プリンタ接続情報</param>
        public LogoStorePresenter(ILogoStoreView view, IPrinterConnection printerConnection)
        {
            // Kept so that every handler can read the current selections and push results back;
            // the Printer built on the next line is given the same view.
            this.view = view;

            // The factory builds the printer wrapper from the same connection that is stored below
            // and later checked for model and emulation.
            this.printer = Factory.I.New_Printer(printerConnection, this.view);

            this.printerConnection = printerConnection;

            // ロゴの最大高さ
            if (printerConnection.PrinterModel == PrinterModel.FVP10)
            {
                // FVP10 allows 3408 dots of logo height; WhenAddLogoRequested rejects any image
                // whose original height is above this limit.
                this.maxLogoHeightDot = 3408;
            }
            else
            {
                // Every other model gets 2304 dots, the same value the field starts with (24 *
                // 96).
                this.maxLogoHeightDot = 2304;
            }

            // The settings file is placed in the directory of the executing assembly's first
            // module, so its location follows the program's files and not the current working
            // directory.
            Module module = Assembly.GetExecutingAssembly().GetModules()[0];
            // WhenLeaveLogoStoreFnRequested writes the logo dictionary to this path and
            // WhenLoadLastSettingRequested reads it back, so both must agree on it.
            this.LastSettingFilePath = Path.GetDirectoryName(module.FullyQualifiedName) +
                Path.DirectorySeparatorChar + "LogoStoreFn2_LastEditData.bin";

            // ロゴ記憶画面のイベント登録
            view.SubscribeAddLogoRequestedEvent(new AddLogoRequestedEventHandler(WhenAddLogoRequested));
            // The view reaches every handler below only through these subscriptions, since all of
            // them are private.
            view.SubscribeDeleteLogoRequestedEvent(new DeleteLogoRequestedEventHandler(WhenDeleteLogoRequested));
            view.SubscribeTestPrintRequestedEvent(new TestPrintLogoRequestedEventHandler(WhenTestPrintLogoRequested));
            view.SubscribeExportRequestedEvent(new ExportRequestedEventHandler(WhenExportRequested));
            view.SubscribeImportRequestedEvent(new ImportRequestedEventHandler(WhenImportRequested));
            view.SubscribeEditLogoRequestedEventHandler(new EditLogoRequestedEventHandler(WhenEditLogoRequested));
            view.SubscribeStoreLogoRequestedEventHandler(new StoreLogoRequestedEventHandler(WhenStoreLogoRequested));
            // Selection changes drive the preview image and the button state.
            view.SubscribeChangeSelectedLogoRequestedEvent(new ChangeSelectedLogoRequestedEventHandler(WhenChangeSelectedLogoRequested));
            // Label edits on a list row become key-code renames in the dictionary.
            view.SubscribeEditKeyCodeRequestedEvent(new EditKeyCodeRequestedEventHandler(WhenEditKeyCodeRequested));

            // プリンタに記憶されているロゴ画面のイベント登録
            view.SubscribeTestPrintStoredLogoRequestedEvent(new TestPrintStoredLogoRequestedEventHandler(WhenTestPrintStoredLogoRequested));
            // These handlers act on key codes kept in the printer rather than on the local
            // dictionary.
            view.SubscribeDeleteStoredLogoRequestedEvent(new DeleteStoredLogoRequestedEventHandler(WhenDeleteStoredLogoRequested));
            view.SubscribeTestPrintAllStoredLogoRequestedEvent(new TestPrintAllStoredLogoRequestedEventHandler(WhenTestPrintAllStoredLogoRequested));
            view.SubscribeDeleteAllStoredLogoRequestedEvent(new DeleteAllStoredLogoRequestedEventHandler(WhenDeleteAllStoredLogoRequested));
            view.SubscribeReloadStoredLogoRequestedEvent(new ReloadStoredLogoRequestedEventHandler(WhenReloadStoredLogoRequested));

            // フォーム開始イベント登録
            view.SubscribeLoadLastSettingRequestedEvent(new LoadLastSettingRequestedEventHandler(WhenLoadLastSettingRequested));

            // フォーム終了イベント登録
            view.SubscribeLeaveLogoStoreFnRequestedEvent(new LeaveLogoStoreFnRequestedEventHandler(WhenLeaveLogoStoreFnRequested));
        }

        /// <summary>
        /// ロゴ追加ボタンを押された時に実行
        /// </summary>
        private void WhenAddLogoRequested()
        {
            // The dialog returns the chosen paths; a null result ends the handler with the list
            // unchanged.
            string[] filePath = view.ShowAddLogoFileDialog();

            if (filePath == null)
            {
                return;
            }

            int maxPrintableWidth = 0;
            int defPrintableWidth = 0;
            // Only the default width is used in this handler; the maximum is filled because the
            // mapping method returns both. An unsupported model throws NotSupportedException from
            // this call, before any file is read.
            MapPrinterModelToPrintableWidths(printerConnection.PrinterModel, out maxPrintableWidth, out defPrintableWidth);

            ///<summary>
            /// ロゴリストに格納されているイメージの個数
            /// Size of the number of images stored in the list box
            /// </summary>
            int selectedLogoListItemsCnt = view.GetLogoListItemCount();

            ///<summary>
            /// プリンタに格納されているイメージの個数
            /// Number of images stored in the printer
            /// </summary>
            int storedLogoListItemCnt = view.GetStoredLogoListItemCount();

            // 最大記憶可能ロゴ数を上回る場合は追加するファイルリストを切り詰める
            if (storedLogoListItemCnt + selectedLogoListItemsCnt + filePath.Length > MaxStorableLogoCount)
            {
                // The cap counts logos already in the printer, logos already listed and the new
                // paths together. Example: 500 stored, 10 listed and 5 chosen give 515, which is
                // over 512, so cnt is 512 - 10 - 500 = 2 and only the first two paths are kept.
                int cnt = MaxStorableLogoCount - selectedLogoListItemsCnt - storedLogoListItemCnt;
                System.Array.Resize(ref filePath, cnt);
            }

            // ロゴ追加
            foreach (string path in filePath)
            {
                // Starts as null; a logo is used only after its constructor has returned without
                // an exception.
                ILogo logo = null;

                try
                {
                    // ファイルパスからロゴを生成
                    logo = new Logo(path);
                }
                catch (System.ArgumentException /*argEx*/)
                {
                    // On an ArgumentException from the Logo constructor the user is told and the
                    // loop moves on to the next path, so one bad file does not stop the others.
                    string filename = Path.GetFileName(path);
                    view.ShowMessageBox(
                        global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_LogoCouldNotBeAdded,
                        global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Failure,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }

                // プリンタの印字幅に対して広すぎる場合
                if (logo.Size.Width > defPrintableWidth)
                {
                    // A logo wider than the model's default printable width is kept only if the
                    // user answers Yes, and it is then scaled down to that width; any other answer
                    // skips the file.
                    if (view.ShowMessageBox(
                        global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_LogoWiderThenDef_YesNo,
                        global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Warning,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.Yes)
                    {
                        continue;
                    }
                    // リサイズ
                    logo.Resize(defPrintableWidth);
                }

                // プリンタの記憶エリアに対して高すぎる場合
                if (logo.OriginalBitmap.Size.Height > maxLogoHeightDot)
                {
                    // The height test reads OriginalBitmap, and the message box uses the logo's
                    // file name as its caption so the user can tell which file was refused.
                    view.ShowMessageBox(global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_LogoTooTall,
                        logo.Filename,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }

                // Addボタン連打とかで空きが無い場合
                string code = FindUnusedMinimumKeyCode();
                // An empty result means every candidate code is already taken in the list or the
                // printer; break stops adding the remaining files as well, since nothing is freed
                // in between.
                if (code == string.Empty)
                {
                    view.ShowMessageBox(
                        global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_OverMaxItem,
                        global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Failure,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                }
                // ロゴを記憶領域に加える
                InputKeyCodeWindow win = Factory.I.New_InputKeyCodeWindow();
                // The key-code window is shown with the free code found above. The loop repeats
                // only when the entered code has a character outside 0x20 to 0x7E and otherwise
                // ends after one add attempt; cancelling the window leaves this logo out of the
                // list.
                while (win.ShowDialog(logo, view.View, code) == System.Windows.Forms.DialogResult.OK)
                {
                    string keyCode = win.KeyCode;
                    // Only the first two characters are tested here.
                    if (!IsKeyCodeCharacter(keyCode[0]) || !IsKeyCodeCharacter(keyCode[1]))
                    {
                        // XXXXX in the resource text is replaced by the quoted code, the same way
                        // the other messages in this class are built.
                        string msg = global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_InvalidKeyCodeCharacter.Replace("XXXXX", "\"" + keyCode + "\"");
                        view.ShowMessageBox(
                            msg,
                            global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Failure,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // continue shows the key-code window again for the same logo.
                        continue;
                    }
                    try
                    {
                        // Dictionary.Add throws ArgumentException when the key is already present,
                        // and that is how a duplicate code is detected; the logo is then not
                        // added. Codes already stored in the printer are not checked here.
                        logoList.Add(keyCode, logo);
                    }
                    catch (ArgumentException /*argEx*/)
                    {
                        // キーコードが重複する場合
                        view.ShowMessageBox(
                            global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_KeyCodeIsAlreadyUsed.Replace("XXXXX", "\"" + keyCode + "\""),
                            global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Failure,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception /*ex*/)
                    {
                        view.ShowMessageBox(
                            global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_LogoCouldNotBeAdded,
                            global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Failure,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Reached after one add attempt, successful or not, so a duplicate code does
                    // not reopen the window and that logo is dropped.
                    break;
                }
            }

            // ロゴエリアの空き容量
            int? restSize = CalcRestSize();
            // 残りのロゴ格納エリアの空きを画面に反映
            view.SetPrinterCapacity(totalCapacity, freeCapacity, storedCapacity, restSize);
            // Capacity, list, buttons and focus are refreshed once after all files, not once per
            // file.
            view.RefreshLogoList(logoList, printerConnection);
            view.RefreshUIButtonVisible();
            view.SetFocusToLogoList();
        }

        /// <summary>
        /// 残りのロゴ格納エリアサイズを計算
        /// </summary>
        /// <returns>結果</returns>
        private int? CalcRestSize()
        {
            // freeCapacity is null before the printer has been read and after any failed read, so
            // the remaining space is unknown and the view receives null.
            if (freeCapacity == null)
            {
                return null;
            }

            // Guards the two lists that are read by index together below.
            if (this.storedLogoSizeList == null || this.storedKeyCodeList == null)
            {
                return null;
            }

            // Sums the net bytes that storing the whole dictionary would add to the printer's logo
            // area; it can go negative when stored logos being replaced are larger than their
            // replacements.
            int newAddLogosize = 0;
            foreach (string key in logoList.Keys)
            {
                if (storedKeyCodeList.Contains(key))
                {
                    // 入れ替えでサイズが不変なので選ばれたキーコードに記憶されているロゴサイズは除外する
                    int index = storedKeyCodeList.IndexOf(key);
                    // Storing under an existing code first deletes that logo, so its stored size
                    // is subtracted. ReloadStoredLogo fills both stored lists in step, so one
                    // index serves both. Example: a stored '01' of 3000 bytes replaced by a
                    // 5000-byte logo adds a net 2000.
                    newAddLogosize -= storedLogoSizeList[index];
                }

                // L200[sp] ロゴ格納はファイルサイズを8Kバイト単位に切り上げて格納しているので、切上げ後のファイルサイズを計算
                if (printerConnection.PrinterModel == PrinterModel.Type_L200)
                {
                    // FileSize is taken in whole kilobytes by integer division before rounding.
                    int imageSize = logoList[key].FileSize;
                    imageSize = imageSize / 1024;
                    // Each case adds what lifts the kilobyte count to the next multiple of 8
                    // strictly above it. Example: a FileSize of 10000 bytes gives 9, 9 % 8 is 1,
                    // so 7 is added to reach 16, and 16 * 1024 = 16384 bytes are counted.
                    switch (imageSize % 8)
                    {
                        case 0:
                            imageSize += 8;
                            break;

                        case 1:
                            imageSize += 7;
                            break;

                        case 2:
                            imageSize += 6;
                            break;

                        case 3:
                            imageSize += 5;
                            break;

                        case 4:
                            imageSize += 4;
                            break;

                        case 5:
                            imageSize += 3;
                            break;

                        case 6:
                            imageSize += 2;
                            break;

                        case 7:
                            imageSize += 1;
                            break;

                        default:
                            break;
                    }
                    imageSize *= 1024;
                    newAddLogosize += imageSize;
                }
                else
                {
                    // Other models are charged the logo's FileSize exactly.
                    newAddLogosize += logoList[key].FileSize;
                }
            }

            // Example: free capacity 20000 with a net 2000 to add gives 18000. A negative result
            // is what WhenStoreLogoRequested treats as an overflow.
            return freeCapacity - newAddLogosize; // 記憶済みサイズを除く記憶エリアサイズの差分を返す
        }

        /// <summary>
        /// キーコードの制約上、XX形式で空いているもっとも小さなキーを探す
        /// </summary>
        /// <returns></returns>
        private string FindUnusedMinimumKeyCode()
        {
            // 数値で1-99を調べる
            for (int i = 1; i <= 99; i++)
            {
                // 使われていないキーコードのみ返す
                if (!logoList.ContainsKey(i.ToString("00")) && this.storedKeyCodeList.Contains(i.ToString("00")) == false)
                {
                    // Codes '01' to '99' are tried first as zero-padded digits; a code counts as
                    // used if it is in the local list or already stored in the printer. Example:
                    // with '01' and '02' taken, '03' is returned.
                    return i.ToString("00");
                }
            }

            // 数値で1-99を調べて無い場合は英数字記号を探す
            for (int upper = 32; upper <= 126; upper++)
            {
                // Once every numeric code is taken, each pair of printable ASCII characters from
                // 0x20 to 0x7E is tried with the first character in the outer loop, so the first
                // candidate is two spaces; pairs already tried as numbers are still taken and fall
                // through.
                for (int lower = 32; lower <= 126; lower++)
                {
                    // Concatenating with an empty string first makes the two chars a two-character
                    // string instead of adding their codes as numbers.
                    string key = "" + (char)upper + (char)lower;

                    // 使われていないキーコードのみ返す
                    if (!logoList.ContainsKey(key) && this.storedKeyCodeList.Contains(key) == false)
                    {
                        return key;
                    }
                }
            }

            // ファールセーフ
            return string.Empty;
        }

        /// <summary>
        /// ロゴ削除ボタンを押されたときに実行
        /// </summary>
        private void WhenDeleteLogoRequested()
        {
            // Only an explicit No cancels. The removal below touches the local list alone and
            // leaves logos already in the printer as they are.
            if (view.ShowMessageBox(
                global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_DeleteLogo_Confirmation,
                global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Confirmation,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            foreach (string k in view.GetSelectedKeyCode())
            {
                // Dictionary.Remove returns false for a missing key, so a selected code not in the
                // list is simply skipped.
                logoList.Remove(k);
            }
            // ロゴエリアの空き容量
            int? restSize = CalcRestSize();
            // 残りのロゴ格納エリアの空きを画面に反映
            view.SetPrinterCapacity(totalCapacity, freeCapacity, storedCapacity, restSize);
            view.RefreshLogoList(logoList, printerConnection);
            view.RefreshUIButtonVisible();
            view.SetFocusToLogoList();
            // The preview is cleared because the removed logo may have been the one shown.
            view.SetPreviewImage(null);
        }

        /// <summary>
        /// ロゴ印字ボタンを押されたときに実行
        /// </summary>
        private void WhenTestPrintLogoRequested()
        {
            // Each selected logo's scaled and dithered bitmap is printed in selection order, and
            // the first failed print stops the rest.
            foreach (string keyCode in view.GetSelectedKeyCode())
            {
                if (printer.PrintBitmap(logoList[keyCode].ScaledAndDitheredBitmap) == false)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// ロゴエクスポートボタンを押されたときに実行
        /// </summary>
        private void WhenExportRequested()
        {

            string outputFile = string.Empty;

            // fileType comes back from the export dialog: 1 selects the serialized-list format and
            // any other value the printer command format. For the command format the user must
            // confirm, and answering No shows the dialog again, so the loop ends only on Yes, on
            // type 1, or on cancel.
            int fileType = 0;

            // 警告
            do
            {
                // キャンセルを押された場合は終了
                if (!view.ShowExportFileDialog(out outputFile, out fileType))
                {
                    // Cancelling the dialog ends the export with nothing written.
                    return;
                }
            } while (fileType != 1 &&
                view.ShowMessageBox(
                global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Export_ByBinaryFile_Confirmation_Message,
                global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Confirmation,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes);

            // コマンドを作る
            List<byte> cmd = new List<byte>();



            // シリアライズ形式
            if (fileType == 1)
            {
                // The whole dictionary, codes and logos, is written with BinaryFormatter, the same
                // format that the import and the last-setting load read back; FileMode.Create
                // replaces an existing file.
                FileStream fs = null;
                try
                {
                    // ファイルの作成
                    fs = new FileStream(outputFile, FileMode.Create);
                    // フォーマッタの生成
                    BinaryFormatter bString = new BinaryFormatter();
                    // logoList をシリアライズする
                    bString.Serialize(fs, logoList);
                }
                catch
                {
                    // Any failure while creating the file or serializing is reported; the finally
                    // closes the stream if it was opened.
                    view.ShowMessageBox(
                        global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_FileCouldNotBeSaved,
                        global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Failure,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (fs != null)
                    {
                        // ファイルを閉じる
                        fs.Close();
                    }
                }
                // Returns so the command branch below does not run.
                return;
            }
            else
            {
                // コマンドを生成
                foreach (string k in logoList.Keys)
                {
                    // Only the first two characters of the key are passed as the printer's code.
                    char[] code = new char[] { k[0], k[1] };
                    byte[] c = null;
                    // The command bytes follow the connection's emulation, Star or ESC/POS raster,
                    // both in monochrome; any other emulation throws NotSupportedException, which
                    // this handler does not catch.
                    if (printerConnection.PrinterEmulation == PrinterEmulation.Star)
                    {
                        c = StarCommandBuilder.BuildLogoStoreCommand2(logoList[k].ScaledAndDitheredBitmap.Bitmap, code, StarCommandBuilder.ColorType.Mono);
                    }
                    else if (printerConnection.PrinterEmulation == PrinterEmulation.EpsonRasterEscPos)
                    {
                        c = ESCPOSCommandBuilder.BuildLogoStoreCommand2(logoList[k].ScaledAndDitheredBitmap.Bitmap, code, ESCPOSCommandBuilder.ColorType.Mono);
                    }
                    else
                    {
                        throw new System.NotSupportedException();
                    }

                    // Each logo's command is appended, so the file holds one store command per
                    // logo in the dictionary's enumeration order.
                    cmd.AddRange(c);
                }

                try
                {
                    // WriteAllBytes creates or overwrites the file with all collected commands in
                    // one write.
                    File.WriteAllBytes(outputFile, cmd.ToArray());
                }
                catch
                {
                    view.ShowMessageBox(
                        global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_FileCouldNotBeSaved,
                        global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Failure,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// ロゴインポートボタンを押されたときに実行
        /// </summary>
        private void WhenImportRequested()
        {
            // A null or empty path ends the import with the list unchanged.
            string filePath = view.ShowImportFileDialog();

            if (string.IsNullOrEmpty(filePath))
            {
                return;
            }

            // ファイルオープンエラー
            FileStream fs = null;
            try
            {
                // Opened read-only. An open failure is reported and returns before the list is
                // cleared, so the current logos survive it.
                fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            }
            catch
            {
                view.ShowMessageBox(
                    global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_ImportError,
                    global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Failure,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (fs != null)
                {
                    // ファイルを閉じる
                    fs.Close();
                }
                return;
            }

            // フォーマッタを生成する
            BinaryFormatter bf = new BinaryFormatter();
            // The file may come from anyone, so it may name only the types an exported set holds.
            bf.Binder = new LogoSetBinder();
            // ロゴリストをクリア
            logoList.Clear();
            try
            {
                // ファイルストリームを読み込んでデシリアライズされたDictionaryを得る
                logoList = (Dictionary<string, ILogo>)bf.Deserialize(fs);
            }
            catch
            {
                view.ShowMessageBox(
                    global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_ImportError,
                    global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Failure,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // ロゴリストをクリア
                logoList.Clear();
            }
            finally
            {
                // ファイルを閉じる
                fs.Close();
            }

            // シリアライズされたDictionaryに含まれるLogoインスタンスは元クラスに定義したBitmapインスタンスを除いた要素がロードされているため、
            // Bitmapインスタンスを元クラスから代入し直して一連のロゴ編集操作・記憶操作を復活させる。
            foreach (string k in logoList.Keys)
            {
                logoList[k].ReloadBitmap();
            }

            // ロゴエリアの空き容量
            int? restSize = CalcRestSize();
            // 残りのロゴ格納エリアの空きを画面に反映
            view.SetPrinterCapacity(totalCapacity, freeCapacity, storedCapacity, restSize);
            // Capacity is recomputed because the imported codes can overlap the stored codes
            // differently from the previous list.
            view.RefreshLogoList(logoList, printerConnection);

            view.RefreshUIButtonVisible();
            view.SetFocusToLogoList();
        }

        /// <summary>
        /// ロゴ編集ボタンを押されたときに実行
        /// </summary>
        private void WhenEditLogoRequested()
        {
            string[] selectedKeyCode = view.GetSelectedKeyCode();

            // 選択なしかつ複数選択は何もしない
            if (selectedKeyCode.Length != 1)
            {
                // Editing works on exactly one selected logo; none or several selected do nothing.
                return;
            }

            ILogo logo = logoList[selectedKeyCode[0]];

            int maxPrintableWidth = 0;
            int defPrintableWidth = 0;
            // Both widths go to the editor, whereas the add path uses only the default width.
            MapPrinterModelToPrintableWidths(printerConnection.PrinterModel, out maxPrintableWidth, out defPrintableWidth);
            // The editor presenter receives the logo object held in the dictionary, so changes
            // made to that object are seen here without putting it back.
            Factory.I.New_LogoEditorPresenter(
                Factory.I.New_LogoEditorView(), maxPrintableWidth, defPrintableWidth, logo, printerConnection);

            // ロゴエリアの空き容量
            int? restSize = CalcRestSize();
            // 残りのロゴ格納エリアの空きを画面に反映
            view.SetPrinterCapacity(totalCapacity, freeCapacity, storedCapacity, restSize);
            // Refreshed after the factory call returns, so any change to the logo's size shows in
            // the remaining space.
            view.RefreshLogoList(logoList, printerConnection);
            view.RefreshUIButtonVisible();
            view.SetFocusToLogoList();
        }

        /// <summary>
        /// プリンタの記憶エリアにロゴを記憶ボタンを押されたときに実行
        /// </summary>
        private void WhenStoreLogoRequested()
        {
            // プリンタとの通信失敗時
            if (printer.Open() == false)
            {
                // When the printer cannot be opened, all mirrored printer state is cleared and
                // shown as unknown, so later capacity checks see null and not stale numbers.
                this.storedKeyCodeList.Clear();
                this.storedLogoSizeList.Clear();

                this.totalCapacity = this.storedCapacity = this.freeCapacity = null;
                view.SetPrinterCapacity(null, null, null, null);

                string msg = global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_GettingPrinterInfoFailed.Replace("XXXXX", global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Reload);
                view.ShowMessageBox(msg,
                    global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Warning,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return;
            }
            try
            {
                // プリンタに記憶ているロゴ情報を再読み込み
                if (ReloadStoredLogo() == false)
                {
                    // ReloadStoredLogo has already shown its own message on failure; the finally
                    // below still closes the printer.
                    return;
                }

                // The first reload supplies the current stored codes and sizes, so this
                // remaining-space check reflects the printer as it is now.
                int? size = CalcRestSize();
                // When the capacity is unknown, size is null and the comparison is false, so that
                // case is handled like an overflow.
                bool flagRestSpaceReduction = (size >= 0); // 空き容量の減少
                List<string> dupKeys = new List<string>(); // 重複するキーコードのリスト
                foreach (string key in logoList.Keys)
                {
                    // すでにプリンタに記憶されているロゴも上書き登録してよいかの確認のため抽出
                    if (storedKeyCodeList.Contains(key))
                    {
                        // dupKeys collects codes already in the printer; they are shown for
                        // overwrite confirmation and subtracted from the count limit.
                        dupKeys.Add(key);
                    }
                }

                // メモリオーバーの場合は警告終了
                if (!flagRestSpaceReduction)
                {
                    // Stops before anything is deleted or written when the logos would not fit.
                    view.ShowMessageBox(
                        global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_LogoMemoryOverflow_Warning,
                        global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Failure,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // L200[sp]の場合はロゴ格納個数の上限は64個で、これを超えた場合は警告ダイアログ表示をして終了する
                if (logoList.Count + storedKeyCodeList.Count - dupKeys.Count > 64 &&
                    printerConnection.PrinterModel == PrinterModel.Type_L200)
                {
                    // Type_L200 holds at most 64 logos. Example: 10 listed, 60 stored and 5 shared
                    // codes give 10 + 60 - 5 = 65, over the limit.
                    view.ShowMessageBox(
                        global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_L200_LogoNumMax,
                        global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Warning,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // 置き換え時の確認
                if (dupKeys.Count > 0)
                {
                    // The shared codes follow the resource text, each with a trailing ', ', and
                    // Substring then drops the last two characters. Example: codes 01 and 05 end
                    // as '01, 05'.
                    string msgs = global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_LogoOverwriteKeyCode + "\r\n\r\n";
                    foreach (string key in dupKeys)
                    {
                        msgs += key + ", ";
                    }
                    msgs = msgs.Substring(0, msgs.Length - 2);
                    if (view.ShowMessageBox(
                        msgs,
                        global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Confirmation,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Cancel)
                    {
                        // Cancel stops before any stored logo is deleted.
                        return;
                    }
                }

                // 重複するキーコードの記憶済みロゴを１つずつ削除する
                if ((printerConnection.PrinterModel == PrinterModel.B300) || (printerConnection.PrinterModel == PrinterModel.B300BK_TypeG) ||
                    (printerConnection.PrinterModel == PrinterModel.P300) || (printerConnection.PrinterModel == PrinterModel.P300BK_TypeG) ||
                    (printerConnection.PrinterModel == PrinterModel.FVP10) ||
                    printerConnection.PrinterModel == PrinterModel.I300 ||
                    printerConnection.PrinterModel == PrinterModel.SM_T300 || printerConnection.PrinterModel == PrinterModel.SM_T300II ||
                    printerConnection.PrinterModel == PrinterModel.BSC10II_C_or_later
                    )
                {
                    // For these models each shared code is deleted in its own call with a 250 ms
                    // pause between calls; the first failed delete ends the whole store.
                    foreach (string key in dupKeys)
                    {
                        if (printer.DeleteLogo(key) == false)
                        {
                            return;
                        }
                        System.Threading.Thread.Sleep(250);
                    }
                }
                else
                {
                    // 記憶するキーコードのロゴを一括で削除する
                    if (printer.DeleteLogo(logoList.Keys) == false)
                    {
                        // Other models get a single delete call covering every code in the list,
                        // shared or not; a failure ends the handler.
                        return;
                    }
                }

                // 重複ロゴの削除を通知する
                if (Definitions.SM_T300i_Exists && (dupKeys.Count > 0))
                {
                    // Only when SM_T300i_Exists is set is the user told that the overlapping logos
                    // were deleted.
                    this.view.ShowMessageBox(
                        global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_DeleteOverlapLogo,
                        global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Confirmation,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // ロゴ記憶領域の再取得
                if (ReloadStoredLogo() == false)
                {
                    // The second reload picks up the space freed by the deletes, so the check
                    // below uses fresh numbers.
                    return;
                }

                // ロゴ記憶領域の空き容量
                size = CalcRestSize();
                // ロゴ記憶領域の空き容量が足りない場合は警告終了
                if (size < 0)
                {
                    // A shortfall still present after deleting stops the handler before any logo
                    // is written.
                    view.ShowMessageBox(
                        global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_LogoMemoryOverflow_Warning,
                        global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Failure,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Counts from 1 so that the first logo's title reads (1/N), N being the size of
                // the list.
                int processingCounter = 1;

                foreach (string key in logoList.Keys)
                {
                    // Example: the third of five logos gets the title text followed by ' (3/5)'.
                    string message = global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_ProgressBarTitle_StoringLogo + " (" + processingCounter.ToString() + "/" + logoList.Count.ToString() + ")";
                    ILogo logo = logoList[key];
                    // ロゴを記憶エリアに保存
                    if (printer.StoreLogo(key, logo, message) == false)
                    {
                        // A failed store ends the handler without trying the remaining logos.
                        return;
                    }

                    processingCounter++;
                }

                // 記憶処理の完了確認
                if (Definitions.SM_T300i_Exists)
                {
                    // With SM_T300i_Exists the user confirms the end of writing before the CRC
                    // check starts.
                    view.ShowMessageBox(
                        global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_ConfirmEndOfWrite,
                        global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Confirmation,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // 3秒ウェイトして無いとCRC取得で一部が不完全になる
                System.Threading.Thread.Sleep(3000);

                // ロゴCRCのチェック
                foreach (string key in logoList.Keys)
                {
                    // CRCを取る
                    string crcCode = printer.GetCRC(key);
                    // An empty CRC string from the printer is treated as a read failure and stops
                    // the check.
                    if (crcCode == string.Empty)
                    {
                        view.ShowMessageBox(global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_LogoCouldNotGetCrc,
                                global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // コマンドを作る
                    char[] code = new char[] { key[0], key[1] };
                    // The expected CRC comes from rebuilding the ESC/POS store command for the
                    // same bitmap and code, whichever emulation the connection uses.
                    byte[] data = ESCPOSCommandBuilder.BuildLogoStoreCommand2(logoList[key].ScaledAndDitheredBitmap.Bitmap, code, ESCPOSCommandBuilder.ColorType.Mono);

                    // ヘッダの部分を外しておく
                    byte[] logo = new byte[data.Length - 18];
                    // The first 18 bytes of the command are dropped and only the remaining bytes
                    // are checksummed.
                    Array.Copy(data, 18, logo, 0, logo.Length);

                    // The CRC32 result is compared with the printer's string; a mismatch reports
                    // an error and stops checking the remaining logos.
                    if (CRCCalculator.CalculateCRC(CRCCalculator.CRC_TYPE.CRC32, logo) != crcCode)
                    {
                        view.ShowMessageBox(global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_LogoCrcIsNotEqual,
                            global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // The list is refreshed and the stored state read a third time while still inside
                // the try, where the printer is open.
                view.RefreshLogoList(logoList, printerConnection);

                // ロゴ記憶領域の再取得
                if (this.ReloadStoredLogo() == false)
                {
                    return;
                }
            }
            finally
            {
                // Closes the connection on every exit from the try, the early returns above
                // included.
                printer.Close();
            }
            try
            {
                // ロゴ画像スペースへの転記（ロゴ記憶後）
                ShowStoredKeyCodeImage();
                // Runs after Close. The stored-image refresh and success message sit in a try
                // whose exceptions are ignored, and this point is reached only when no return
                // inside the try above was taken.
                view.ShowMessageBox(global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_LogoStoreSuccess,
                    global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Success, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception/* ex */) //例外は無視する
            {
            }
        }

        /// <summary>
        /// 記憶してあるロゴリストの選択状態が変わったときに実行
        /// </summary>
        private void WhenChangeSelectedLogoRequested()
        {
            string[] selectedKeyCode = view.GetSelectedKeyCode();

            // 選択数が０
            if (selectedKeyCode.Length == 0)
            {
                // With nothing selected the buttons are updated and the preview cleared; the
                // length test below then returns as well.
                view.RefreshUIButtonVisible();
                view.SetPreviewImage(null);
            }

            // 選択数が１でない場合は終了
            if (selectedKeyCode.Length != 1)
            {
                // Several selected logos leave the preview as it is.
                return;
            }

            // The preview shows the scaled and dithered bitmap, the same one a test print sends.
            IBitmap bitmap = logoList[selectedKeyCode[0]].ScaledAndDitheredBitmap;
            view.RefreshUIButtonVisible();
            view.SetPreviewImage(bitmap);
        }

        /// <summary>
        /// 選択している記憶済みロゴリストの行がラベル編集をしたときに実行
        /// </summary>
        /// <param name="e">ラベル編集時のイベント</param>
        private void WhenEditKeyCodeRequested(LabelEditEventArgs e)
        {
            // The list view gives a null Label when an edit ends without new text, so nothing
            // changes.
            string label = e.Label;
            if (label == null)
            {
                return;
            }

            // Key codes are exactly two characters; CancelEdit keeps the old label on screen.
            if (label.Length != 2)
            {
                view.ShowMessageBox(
                    global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_KeyCodeLength,
                    global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Warning,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.CancelEdit = true;
                return;
            }

            // Uses the same 0x20 to 0x7E rule as the add dialog, with the list of usable
            // characters appended to the message.
            if (!IsKeyCodeCharacter(label[0]) || !IsKeyCodeCharacter(label[1]))
            {
                string msg = global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_InvalidKeyCodeCharacter.Replace("XXXXX", "\"" + label + "\"");
                msg = msg + "\r\n\r\n" + global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_UsableCharacter;
                view.ShowMessageBox(
                    msg,
                    global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Warning,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.CancelEdit = true;
                return;
            }

            // Only the local list is checked; a code already stored in the printer is allowed here
            // and is handled by the overwrite confirmation when storing.
            if (logoList.ContainsKey(label))
            {
                view.ShowMessageBox(
                    global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_KeyCodeIsAlreadyUsed.Replace("XXXXX", "\"" + label + "\""),
                    global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Failure,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.CancelEdit = true;
                return;
            }

            // The row's current code is read back from the view, and the logo is moved to the new
            // key by removing and adding it.
            string key = view.GetEditingKeyCode(e.Item);
            ILogo logo = logoList[key];
            logoList.Remove(key);
            logoList.Add(label, logo);

            view.RefreshLogoList(logoList, printerConnection);
            // Setting CancelEdit even on success keeps the list view from applying the label
            // itself; the refreshed list already shows the new code.
            e.CancelEdit = true;
        }

        private bool IsKeyCodeCharacter(char c)
        {
            // True for printable ASCII from 0x20 (space) to 0x7E (~), the same range
            // FindUnusedMinimumKeyCode searches. Example: 'A' (0x41) passes and a tab (0x09)
            // fails.
            if ((c >= 0x20) && (c <= 0x7e))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 「プリンタに記憶されているロゴ」のサムネイルボタンを押されたときに実行
        /// </summary>
        private void WhenTestPrintStoredLogoRequested()
        {
            string[] selectedKeyCode = view.GetSelectedStoredLogoKeyCodes();

            for (int index = 0; index < selectedKeyCode.Length; index++)
            {
                string refToSelectedKeyCode = selectedKeyCode[index];

                // キーコードが２文字以外の場合
                if (refToSelectedKeyCode.Length != 2)
                {
                    // A selected code that is not two characters ends the loop, so codes after it
                    // are not printed either.
                    return;
                }
                /* 個別送信 T300iでは8個以上のロゴを転送すると送信エラーが発生するので1ロゴ印刷ボタン押下に対して、
                        Print()を実行する */
                if (Definitions.SM_T300i_Exists)
                {
                    // With SM_T300i_Exists each code is printed directly, and a failure stops the
                    // rest.
                    if (printer.PrintLogo(refToSelectedKeyCode, false) == false)
                    {
                        return;
                    }
                }
                else
                {
                    // Otherwise a separate test-print presenter is created for each selected code.
                    Factory.I.New_TestPrintPresenter(Factory.I.New_TestPrintView(), refToSelectedKeyCode, printerConnection);
                }
            }   // for(int index = 0; index < selectedKeyCode.Length; index++)
        }

        /// <summary>
        /// 「プリンタに記憶されているロゴ」削除ボタンを押されたときに実行
        /// </summary>
        private void WhenDeleteStoredLogoRequested()
        {
            // Only an explicit No cancels; this happens before the printer is opened.
            if (view.ShowMessageBox(
                global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_DeleteLogo_Confirmation,
                global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Confirmation,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            string[] selectedKeyCode = view.GetSelectedStoredLogoKeyCodes();

            // An open failure clears the mirrored state as in the other printer handlers and also
            // refreshes the buttons.
            if (printer.Open() == false)
            {
                this.storedKeyCodeList.Clear();
                this.storedLogoSizeList.Clear();

                this.totalCapacity = this.storedCapacity = this.freeCapacity = null;
                view.SetPrinterCapacity(null, null, null, null);

                string msg = global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_GettingPrinterInfoFailed.Replace("XXXXX", global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Reload);
                view.ShowMessageBox(msg,
                    global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Warning,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                view.RefreshUIButtonVisible();
                return;
            }

            try
            {
                // The selected codes go to the printer in one call. Only on success are they
                // dropped from the local mirror; ReloadStoredLogo then reads the full state again
                // and the stored images are redrawn.
                if (printer.DeleteLogo(selectedKeyCode))
                {
                    foreach (string s in selectedKeyCode)
                    {
                        this.storedKeyCodeList.Remove(s);
                    }
                    ReloadStoredLogo();
                    ShowStoredKeyCodeImage();
                }
            }
            finally
            {
                // Closes the printer whether or not the delete succeeded.
                printer.Close();
            }
        }

        /// <summary>
        /// 「プリンタに記憶されているロゴ」すべてのテスト印刷ボタンを押されたときに実行
        /// </summary>
        private void WhenTestPrintAllStoredLogoRequested()
        {
            // The choice rests on the Definitions flags: when this condition holds, the stored
            // codes are read and printed from here; otherwise the printer's own print-all call is
            // used.
            if (!Definitions.SM_T300i_Exists || Definitions.POP10_Exists || Definitions.MCP20_Exists ||
                Definitions.MCP30_Exists || Definitions.MCP31_Exists || Definitions.MCL21_Exists || !Definitions.BSC20_Exists ||
                Definitions.TSP100IV_Exists || Definitions.BSC10II_Exists)
            {
                // Unlike the other handlers, an open failure here leaves the mirrored state
                // untouched.
                if (printer.Open() == false)
                {
                    string msg = global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_GettingPrinterInfoFailed.Replace("XXXXX", global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Reload);
                    view.ShowMessageBox(msg,
                        global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Warning,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // A null list is a read failure, and the printer is closed before returning.
                string[] list = printer.GetAllStoredLogoKeyCode();
                if (list == null)
                {
                    string msg = global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_GettingPrinterInfoFailed.Replace("XXXXX", global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Reload);
                    view.ShowMessageBox(msg,
                        global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Warning,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    printer.Close();

                    return;
                }

                // 文字をアルファベット順にソートする（大文字小文字区別なし）
                StringComparer sc = StringComparer.Create(new CultureInfo("en"), true);
                // Sorted with an English, case-insensitive comparer. Example: 'b1', 'A2', 'a1'
                // print as 'a1', 'A2', 'b1'.
                Array.Sort(list, sc);

                // 一括でロゴ印刷
                if (Definitions.POP10_Exists || Definitions.MCP20_Exists || Definitions.MCP30_Exists ||
                    Definitions.MCP31_Exists || Definitions.MCL21_Exists || Definitions.MCL32_Exists ||
                    !Definitions.BSC20_Exists || Definitions.TSP100IV_Exists || Definitions.BSC10II_Exists)
                {
                    // With these flags the sorted list is sent in a single call.
                    printer.PrintLogo(list);
                }
                else
                {
                    /* 個別送信 T300iでは8個以上のロゴを転送すると送信エラーが発生するので１ロゴ印刷ボタン押下に対して
                        Print()を実行する */
                    foreach (string keyCode in list)
                    {
                        // キーコードが２文字以外の場合
                        if (keyCode.Length != 2)
                        {
                            // In the other case each code is printed alone; a code that is not two
                            // characters, or a failed print, closes the printer and stops.
                            printer.Close();
                            return;
                        }

                        if (printer.PrintLogo(keyCode, false) == false)
                        {
                            printer.Close();
                            return;
                        }
                    }
                }

                // Closes after every code has been sent, in either branch.
                printer.Close();
            }
            else
            {
                // 全ロゴ印刷
                printer.PrintAllLogo();
            }
        }

        /// <summary>
        /// 「プリンタに記憶されているロゴ」すべて削除ボタンを押されたときに実行
        /// </summary>
        private void WhenDeleteAllStoredLogoRequested()
        {

            // The printer is opened before the confirmation, so a Cancel still passes through the
            // finally that closes it.
            if (printer.Open() == false)
            {
                this.storedKeyCodeList.Clear();
                this.storedLogoSizeList.Clear();

                this.totalCapacity = this.storedCapacity = this.freeCapacity = null;
                view.SetPrinterCapacity(null, null, null, null);

                string msg = global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_GettingPrinterInfoFailed.Replace("XXXXX", global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Reload);
                view.ShowMessageBox(msg,
                    global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Warning,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                if (view.ShowMessageBox(
                    global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_ClearAllLogos_Confirmation,
                    global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Confirmation,
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }

                // 記憶済みロゴをすべて削除
                if (printer.DeleteAllLogo() == false)
                {
                    // A failed delete returns without the success message.
                    return;
                }
                // The success message is shown before the stored state is read again and the
                // stored images are redrawn.
                view.ShowMessageBox(global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_LogosCleared,
                    global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Success,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                // プリンタに記憶されているロゴ情報を再読み込み
                ReloadStoredLogo();

                ShowStoredKeyCodeImage();
            }
            finally
            {
                printer.Close();
            }
        }

        /// <summary>
        /// プリンタの記憶エリアからロゴリストを再取得
        ///  ロゴリストを取った後は、printer.Close();コールすること
        /// </summary>
        /// <returns>True : 成功 False : 失敗</returns>
        private bool ReloadStoredLogo()
        {
            // The caller must have opened the printer; a closed printer throws here instead of
            // returning false, and closing stays the caller's job.
            if (!printer.IsOpened)
            {
                throw new InvalidOperationException("Printer is not opened.");
            }

            // All mirrored state and the capacity display are reset first, so any failure below
            // leaves everything unknown and nothing half-updated.
            storedKeyCodeList.Clear();
            storedLogoSizeList.Clear();

            totalCapacity = storedCapacity = freeCapacity = null;

            view.SetPrinterCapacity(null, null, null, null);

            // A null list from the printer is a read failure.
            string[] list = this.printer.GetAllStoredLogoKeyCode();
            if (list == null)
            {
                string msg = global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_GettingPrinterInfoFailed.Replace("XXXXX", global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Reload);
                view.ShowMessageBox(msg,
                    global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Warning,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                totalCapacity = storedCapacity = freeCapacity = null;

                this.storedKeyCodeList.Clear();
                this.storedLogoSizeList.Clear();

                return false;
            }
            // Codes are kept in the order the printer returned them; sizes are fetched in that
            // same order so index i matches in both lists.
            this.storedKeyCodeList.AddRange(list);

            // A fresh list replaces the size list before it is filled.
            this.storedLogoSizeList = new List<int>();

            bool isSuccess = true;

            for (int i = 0; i < this.storedKeyCodeList.Count; i++)
            {
                string refKeyCode = this.storedKeyCodeList[i];

                // One size query per stored code; -1 is the failure value and stops the loop at
                // that code.
                int getLogoSizeAnswer = this.printer.GetLogoSize(refKeyCode);

                if (getLogoSizeAnswer == -1)
                {
                    isSuccess = false;
                    break;
                }

                this.storedLogoSizeList.Add(getLogoSizeAnswer);
            }   // for(int i = 0; i < this.storedKeyCodeList.Count; i++)

            // A failed size query discards the codes too, so the two lists are never left with
            // different lengths.
            if (!isSuccess)
            {
                string msg = global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_GettingPrinterInfoFailed.Replace("XXXXX", global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Reload);
                view.ShowMessageBox(msg,
                    global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Warning,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

                this.totalCapacity = this.storedCapacity = this.freeCapacity = null;

                this.storedKeyCodeList.Clear();
                this.storedLogoSizeList.Clear();
                return false;
            }

            // ロゴエリアの全容量を取得
            totalCapacity = printer.GetPrinterCapacity(Printer.PRINTER_CAPACITY_TYPE.TOTAL);
            // A null total is a failure handled like the others: message, null capacities, empty
            // lists, false.
            if (totalCapacity == null)
            {
                string msg = global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_GettingPrinterInfoFailed.Replace("XXXXX", global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Reload);
                view.ShowMessageBox(msg,
                    global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Warning,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                totalCapacity = storedCapacity = freeCapacity = null;

                this.storedKeyCodeList.Clear();
                this.storedLogoSizeList.Clear();
                return false;
            }

            // Free space is read after the total; a null here is handled the same way.
            freeCapacity = printer.GetPrinterCapacity(Printer.PRINTER_CAPACITY_TYPE.UNUSED);
            if (freeCapacity == null)
            {
                string msg = global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_GettingPrinterInfoFailed.Replace("XXXXX", global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Reload);
                view.ShowMessageBox(msg,
                    global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Warning,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                totalCapacity = storedCapacity = freeCapacity = null;

                this.storedKeyCodeList.Clear();
                this.storedLogoSizeList.Clear();
                return false;
            }

            // Stored bytes are derived, not read. Example: total 100000 and free 60000 give 40000.
            // The remaining-space figure is computed just after this, once freeCapacity and both
            // lists are set.
            this.storedCapacity = totalCapacity - freeCapacity;

            // 容量を画面に反映
            view.SetPrinterCapacity(totalCapacity, freeCapacity, storedCapacity, CalcRestSize());
            view.RefreshUIButtonVisible();

            // True only when codes, sizes, total and free capacity were all read.
            return true;
        }

        /// <summary>
        /// ロゴエリア情報をプリンタから再取得ボタンを押されたときに実行
        /// </summary>
        private void WhenReloadStoredLogoRequested()
        {
            if (printer.Open() == false)
            {
                this.storedKeyCodeList.Clear();
                this.storedLogoSizeList.Clear();

                this.totalCapacity = this.storedCapacity = this.freeCapacity = null;
                view.SetPrinterCapacity(null, null, null, null);

                // An open failure here also clears the stored-logo images, which the store and
                // delete handlers do not do.
                view.ClearStoredKeyCodeImage();

                string msg = global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_GettingPrinterInfoFailed.Replace("XXXXX", global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Reload);
                view.ShowMessageBox(msg,
                    global::MivaDex.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Warning,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                view.RefreshUIButtonVisible();
                return;
            }
            try
            {
                // プリンタに記憶ているロゴ情報を再読み込み
                ReloadStoredLogo();
            }
            finally
            {
                // The result of ReloadStoredLogo is not checked here; on failure it has already
                // shown a message and cleared the state.
                printer.Close();
            }
            try
            {
                // ロゴ画像スペースへの転記
                ShowStoredKeyCodeImage();
            }
            catch (Exception/* ex */) //例外は無視する
            {
            }
        }

        /// <summary>
        /// 記憶済みロゴのKeyCodeのみを取得し、それらの画像をロゴ画像に描画する
        /// </summary>
        private void ShowStoredKeyCodeImage()
        {
            // Only the connection is passed; drawing the stored images is left to the view.
            this.view.ShowStoredKeyCodeImage(this.printerConnection);
        }


        /// <summary>
        /// 前回の設定を呼び出す
        /// </summary>
        private void WhenLoadLastSettingRequested()
        {
            // Any failure, a missing settings file included, ends in the catch, which clears the
            // list.
            FileStream fs = null;

            try
            {
                // ファイルのオープン
                fs = new FileStream(LastSettingFilePath, FileMode.Open);
                // フォーマッタの生成
                BinaryFormatter bf = new BinaryFormatter();
                // ファイルストリームを読み込んでデシリアライズされたDictionaryを得る
                logoList = (Dictionary<string, ILogo>)bf.Deserialize(fs);

                // Bitmaps are restored for each loaded logo, as after an import; an exception here
                // also lands in the catch and empties the list.
                foreach (string k in logoList.Keys)
                {
                    logoList[k].ReloadBitmap();
                }
            }
            catch
            {
                // 失敗した場合、ロゴリストをクリアして終了
                logoList.Clear();
            }
            finally
            {
                if (fs != null)
                {
                    // ファイルを閉じる
                    fs.Close();
                }
            }

            // The list is shown whether the load worked or not; a failed load simply shows an
            // empty list.
            view.RefreshLogoList(logoList, printerConnection);
            view.RefreshUIButtonVisible();
        }

        /// <summary>
        /// フォームを閉じたときに実行
        /// </summary>
        private void WhenLeaveLogoStoreFnRequested()
        {
            // Writes the current dictionary to the settings file that WhenLoadLastSettingRequested
            // reads, replacing the previous one; any exception is swallowed so a save error raises
            // nothing here.
            FileStream fs = null;

            try
            {
                // ファイルのオープン
                fs = new FileStream(LastSettingFilePath, FileMode.Create);
                // フォーマッタの生成
                BinaryFormatter bf = new BinaryFormatter();
                // ロゴリストをシリアライズする
                bf.Serialize(fs, logoList);
            }
            catch (Exception/* ex */)
            {
            }
            finally
            {
                if (fs != null)
                {
                    // ファイルを閉じる
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// プリンタの機種に基づいて最大印字有効幅と初期プリンタ幅を設定する
        /// </summary>
        /// <param name="printerModel"></param>
        /// <param name="maxPrintableWidth"></param>
        /// <param name="defPrintableWidth"></param>
        private static void MapPrinterModelToPrintableWidths(PrinterModel printerModel, out int maxPrintableWidth, out int defPrintableWidth)
        {
            // Widths are in dots per model: the maximum printable width, and the default used when
            // adding a logo. Models not listed throw NotSupportedException, which propagates out
            // of the add or edit handler.
            switch(printerModel)
            {
                case PrinterModel.Type_L900:
                case PrinterModel.SM_L900:
                    maxPrintableWidth = 576;
                    defPrintableWidth = LogoStorePresenter.MaxStorableLogoCount;
                    break;
                case PrinterModel.SM_L100:
                    maxPrintableWidth = 576;
                    defPrintableWidth = 576;
                    break;
                case PrinterModel.Type_L100Mini:
                    maxPrintableWidth = 576;
                    defPrintableWidth = 576;
                    break;
                case PrinterModel.SM_L220:
                    maxPrintableWidth = 832;
                    defPrintableWidth = 832;
                    break;
                case PrinterModel.Type_L200:
                    maxPrintableWidth = 384;
                    defPrintableWidth = 384;
                    break;
                case PrinterModel.SM_L300:
                    maxPrintableWidth = 384;
                    defPrintableWidth = 384;
                    break;
                case PrinterModel.Type_L300F:
                    maxPrintableWidth = 384;
                    defPrintableWidth = 384;
                    break;
                case PrinterModel.Type_L300N:
                    maxPrintableWidth = 384;
                    defPrintableWidth = 384;
                    break;
                // B300 models print up to 432 dots wide but default to 384.
                case PrinterModel.B300:
                    maxPrintableWidth = 432;
                    defPrintableWidth = 384;
                    break;
                case PrinterModel.B300BK_TypeG:
                    maxPrintableWidth = 432;
                    defPrintableWidth = 384;
                    break;
                case PrinterModel.P300:
                    maxPrintableWidth = 576;
                    defPrintableWidth = 576;
                    break;
                case PrinterModel.P300BK_TypeG:
                    maxPrintableWidth = 576;
                    defPrintableWidth = 576;
                    break;
                // FVP10 also differs, with 672 dots maximum and 576 default.
                case PrinterModel.FVP10:
                    maxPrintableWidth = 672;
                    defPrintableWidth = 576;
                    break;
                case PrinterModel.mPOP:
                    maxPrintableWidth = 384;
                    defPrintableWidth = 384;
                    break;
                case PrinterModel.TUP500:
                    maxPrintableWidth = 576;
                    defPrintableWidth = 576;
                    break;
                case PrinterModel.TUP900:
                    maxPrintableWidth = 832;
                    defPrintableWidth = 832;
                    break;
                case PrinterModel.I300:
                    maxPrintableWidth = 576;
                    defPrintableWidth = 576;
                    break;
                case PrinterModel.SM_T300:
                    maxPrintableWidth = 576;
                    defPrintableWidth = 576;
                    break;
                case PrinterModel.SM_T300II:
                    maxPrintableWidth = 576;
                    defPrintableWidth = 576;
                    break;
                case PrinterModel.BSC10II_C_or_later:
                    maxPrintableWidth = 576;
                    defPrintableWidth = 576;
                    break;
                default:
                    throw new System.NotSupportedException();
            }
        }

        /// <summary>
        /// Binds the types of an exported logo set and refuses any other.
        /// </summary>
        private sealed class LogoSetBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// Only these types are bound: the dictionary, its entries, the runtime type of the
            /// default string comparer that a serialized dictionary records, the Logo class,
            /// Bitmap, Size and DitheringMethod.
            /// </summary>
            private static readonly Type[] LogoSetTypes =
            {
                typeof(Dictionary<string, ILogo>), typeof(KeyValuePair<string, ILogo>), EqualityComparer<string>.Default.GetType(),
                typeof(Logo), typeof(Bitmap), typeof(Size), typeof(DitheringMethod)
            };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Matches on the full type name only; the assembly name is not compared.
                Type type = LogoSetTypes.FirstOrDefault(t => t.FullName == typeName);
                if (type == null)
                {
                    // A name not in the list throws SerializationException, which
                    // WhenImportRequested catches and reports as an import error.
                    throw new System.Runtime.Serialization.SerializationException(typeName);
                }
                return type;
            }
        }
    }
}
