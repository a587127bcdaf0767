/*
 * Connects the text search view to the settings model and to the printer. The constructor
 * subscribes each handler on the view, and the view then calls back: LoadForm restores the table
 * from an XML file kept next to the assembly, and LeaveForm writes it back. The send and store
 * actions build command byte arrays and pass them to the printer connection. The view holds the
 * edited values and settings the saved ones, so UpdateModel must copy the view into settings
 * before anything reads settings, such as saving, Register or the size check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using MivaDex.Helpers.CommandBuilders;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.TextSearchFn.CommandClass;
using MivaDex.PrinterUtility.TextSearchFn.Properties;

namespace MivaDex.PrinterUtility.TextSearchFn {
    internal class FunctionPresenter {
        private IPrinterConnection printerConnection;
        private IFunctionView view;
        private ITextSearchSetting settings;
        /// <summary>
        /// 0x1E00 is 7680 bytes, the limit that both send paths check the summed macro command
        /// lengths against.
        /// </summary>
        private static int MAX_MACRO_DATA_SIZE = 0x1e00;
        /// <summary>
        /// Starts with a backslash because it is appended directly to a directory path; the loader
        /// also looks for this text in a file name to tell the last-edit file from a file the user
        /// picked.
        /// </summary>
        private static string SETTING_FILE_NAME = "\\TextSearchFn_LastTimeEditData.xml";

        public FunctionPresenter(IFunctionView view, IPrinterConnection printerConnection) {
            this.view = view;
            this.printerConnection = printerConnection;
            // Settings are fixed to the connection's model and emulation at construction, and
            // loaded files are checked against the same two values.
            settings = Factory.I.New_TextSearchSetting(printerConnection.PrinterModel, printerConnection.PrinterEmulation);

            //Functional approach
            view.SubscribeSwitchTextSearchFeature(new SwitchTextSearchFeatureHandler(SwitchTextSearchFeature));
            view.SubscribeLoadTextSearchSettings(new LoadTextSearchSettingsHandler(LoadTextSearchSettings));
            view.SubscribePrintCurrentTextSearchSettingsInPrinter(new PrintCurrentTextSearchSettingsInPrinterHandler(PrintCurrentTextSearchSettingsInPrinter));
            view.SubscribeSaveTextSearchSettings(new SaveTextSearchSettingsHandler(SaveTextSearchSettings));
            view.SubscribeSendTextSearchMacroDataToPrinter(new SendTextSearchMacroDataToPrinterHandler(SendTextSearchMacroDataToPrinter));
            view.SubscribeStoreViewSettingsToPrinter(new StoreViewSettingsToPrinterHandler(StoreViewSettingsToPrinter));
            view.SubscribeChangeActionTypeHandler(new ChangeActionTypeHandler(ChangeActionType));
            view.SubscribeLoadForm(new LoadFormHandler(LoadForm));
            view.SubscribeLeaveForm(new LeaveFormHandler(LeaveForm));
            view.SubscribeLeaveFormWithoutDataGridView(new LeaveFormHandler(LeaveFormWithoutDataGridView));

            // Initialize runs after every handler is subscribed, and the feature then starts
            // disabled until a loaded file or the user turns it on.
            view.Initialize(this.printerConnection.PrinterModel, this.printerConnection.PrinterEmulation);
            view.TextSearchEnabled = false;
        }

        #region "Method bound to Event(called from View)"

        /// <summary>
        /// 開いた時の初期化処理
        /// </summary>
        private void LoadForm() {
            // 最終使用済みファイルがある場合、それをリストにロード
            string lastEditFileName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + SETTING_FILE_NAME;
            // With no file, the view keeps its initial state; after a load, UpdateModel copies the
            // restored view into settings so the two agree.
            if (System.IO.File.Exists(lastEditFileName)) {
                LoadPrinterSettingsFromXml(lastEditFileName);
                UpdateModel();
            }
        }

        /// <summary>
        /// 閉じる時の処理
        /// </summary>
        private void LeaveForm() {
            // 最終使用済みファイルパスに保存して閉じる
            string lastEditFileName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + SETTING_FILE_NAME;
            // UpdateModel must come first because SavePrinterSettingsToXml reads only settings,
            // not the view.
            UpdateModel();
            SavePrinterSettingsToXml(lastEditFileName);
        }

        /// <summary>
        /// 閉じる時の処理
        /// </summary>
        private void LeaveFormWithoutDataGridView() {
            // 最終使用済みファイルパスに保存して閉じる
            string lastEditFileName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + SETTING_FILE_NAME;
            // Skips the macro table, so the macros written are whatever settings already hold from
            // an earlier UpdateModel or load.
            UpdateModelWithoutDataGridView();
            SavePrinterSettingsToXml(lastEditFileName);
        }

        private void SwitchTextSearchFeature(bool enable) {
            view.TextSearchEnabled = enable;
        }

        // プリンターへ現在のテキストサーチ機能の各パラメータを印字する命令(デバッグ用)
        private void PrintCurrentTextSearchSettingsInPrinter() {
            ICommandSimple command = CommandFactory.I.New_Command_PrintSettingsInPrinter();
            List<byte[]> data = new List<byte[]>();
            // The settings print command is wrapped between the kanji enable and disable commands
            // built for the current code page, and a cut command goes last.
            data.Add(CommandClass.CommandCommonFunction.Enable_Kanji(printerConnection.PrinterEmulation, settings.CodePage));
            data.Add(command.Command);
            data.Add(CommandClass.CommandCommonFunction.Disable_Kanji(printerConnection.PrinterEmulation, settings.CodePage));
            CommandClass.Command_Cut c = CommandFactory.I.New_Command_Cut();
            // The cut command needs its emulation set before its Command bytes are read.
            c.Emulation = printerConnection.PrinterEmulation;
            data.Add(((ICommandSimple)c).Command);
            printerConnection.SendDataToPrinter(view.View, data.ToArray(), new int[0], 2000, 30000, ProgressBarStyle.Marquee, Resources.ProgressBar_Title, true);
        }
        #endregion

        private void LoadPrinterSettingsFromXml(string fileName) {
            using (XmlTextReader reader = new XmlTextReader(fileName)) {
                // A null XmlResolver stops the reader from fetching external resources named in
                // the file.
                reader.XmlResolver = null;
                try {
                    List<IMacro> loadedMacros = new List<IMacro>();  // ロードしたマクロを一時的に収容しておく
                    int macroIndex = 0;     // ロードしたマクロのインデックス

                    bool startLoadSettingsFlag = false;  // スイッチを投げる為のフラグ
                    while (reader.Read()) {
                        if (reader.NodeType == XmlNodeType.Element) {
                            string tagName = reader.LocalName;  // プレフィックスを除いたノードの名前
                            // Matching uses LocalName, so a namespace prefix on textsearch or any
                            // other tag is ignored.
                            if (tagName.Equals("textsearch")) {
                                startLoadSettingsFlag = true;
                                continue;
                            }
                            // Any element seen before textsearch is reported as a broken file.
                            if (!startLoadSettingsFlag) {
                                throw new InvalidDataException(Resources.Msg_BrokenFile_Message);
                            }

                            if (tagName.Equals("product")) {
                                string modelName = reader.GetAttribute("name");
                                if (!modelName.Equals(printerConnection.PrinterModel.ToString())) {
                                    // For the last-edit file, a model or emulation mismatch just
                                    // stops reading without a message; in files written by
                                    // SavePrinterSettingsToXml no macros precede product and
                                    // emulation, so an empty list then reaches SetTable.
                                    if (fileName.Contains(SETTING_FILE_NAME)) {
                                        // 最終時使用ファルの場合、ここで読み取りを終了する
                                        break;
                                    }
                                    // A file picked by the user that was made for another model is
                                    // refused, and the message names the model stored in the file.
                                    throw new InvalidDataException(string.Format(Resources.Msg_InvalidFile_DiffModel_Message, modelName));
                                }

                            } else if (tagName.Equals("emulation")) {
                                string emulationName = reader.GetAttribute("name");
                                if (!emulationName.Equals(printerConnection.PrinterEmulation.ToString())) {
                                    if (fileName.Contains(SETTING_FILE_NAME)) {
                                        // 最終時使用ファルの場合、ここで読み取りを終了する
                                        break;
                                    }
                                    throw new InvalidDataException(string.Format(Resources.Msg_InvalidFile_DiffEmulation_Message, emulationName));
                                }

                            } else if (tagName.Equals("enabled")) {
                                // Only the exact value "0" means off; "1", any other text or a
                                // missing attribute all give true.
                                view.TextSearchEnabled = reader.GetAttribute("selectedoption") == "0" ? false : true;
                            } else if (tagName.Equals("repeat")) {
                                view.RepeatCount = reader.GetAttribute("selectedoption") == "0" ? false : true;
                            } else if (tagName.Equals("print")) {
                                // int.Parse throws on a missing or non-numeric value, and the
                                // general catch reports that as a broken file.
                                view.SearchTextPrint = (TextSearchPrintSetting)int.Parse(reader.GetAttribute("selectedoption"));
                            } else if (tagName.Equals("macro")) {
                                bool macroEnabledChecked = reader.GetAttribute("enabled") == "0" ? false : true;
                                string macroTriggerText = reader.GetAttribute("trigger");
                                string macroActionComboBoxSelectedText = reader.GetAttribute("action");

                                // 旧レベルの保存形式でレベルがあった場合にシステムエラーを吐かないようにする為の苦肉の策
                                if (macroActionComboBoxSelectedText == Resources.ActionType_LogoCut1) {
                                    macroActionComboBoxSelectedText = Resources.ActionType_LogoCut;
                                }

                                string macroActionParamComboBoxText = reader.GetAttribute("parameter");

                                // An action name with no match becomes Action_Null rather than an
                                // error, so the row still loads.
                                IAction act = ActionFactory.I.New_Action(printerConnection.PrinterModel, printerConnection.PrinterEmulation, macroActionComboBoxSelectedText, settings.CodePage);
                                act.SelectedItem = macroActionParamComboBoxText;

                                IMacro macro = MacroFactory.I.New_Macro(
                                    printerConnection.PrinterModel,
                                    printerConnection.PrinterEmulation,
                                    macroEnabledChecked,
                                    macroTriggerText,
                                    act,
                                    macroIndex,
                                    settings.CodePage
                                    );
                                loadedMacros.Add(macro);
                                // macroIndex numbers the macros from 0 in file order, so the third
                                // macro element gets index 2.
                                macroIndex++;
                            }
                        }
                    }
                    // The table is replaced only after the whole file has been read; if an
                    // exception occurs first, the view keeps its previous rows, though flags set
                    // earlier in the file stay set.
                    view.SetTable(loadedMacros);

                } catch (InvalidDataException exInvalidDataException) {
                    // InvalidDataException carries a specific message for a broken file, a wrong
                    // model or a wrong emulation; any other exception gets the generic broken-file
                    // text.
                    view.ShowMessageBox(exInvalidDataException.Message, Resources.Msg_BrokenFile_Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                } catch (Exception) {
                    view.ShowMessageBox(Resources.Msg_BrokenFile_Message, Resources.Msg_BrokenFile_Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void LoadTextSearchSettings(string fileName) {
            // Any path containing xml anywhere, not only as the extension, takes the XML path;
            // other names do nothing.
            if (fileName.ToLower().Contains("xml")) {
                LoadPrinterSettingsFromXml(fileName);
                // LeaveForm copies the freshly loaded view into settings and writes the last-edit
                // file, so the loaded set is also what opens next time.
                LeaveForm();
                return;
            }
            // xml形式以外読み取ることが出来ないようになっていますから
            // 他の形式を増やす場合、ここに分岐を増やす
        }

        private void SavePrinterSettingsToXml(string fileName) {
            try {
                // The whole write sits inside the try, so any failure, not only a denied path,
                // shows the unauthorized-access message.
                using (XmlTextWriter writer = new XmlTextWriter(fileName, null)) {
                    writer.Formatting = Formatting.Indented;
                    // ドキュメントの開始
                    writer.WriteStartDocument();
                    // 要素 Root
                    writer.WriteStartElement("textsearch", "http://www.printer-vendor.example/psa/textsearch/2010/");
                    // 属性の書き込み
                    writer.WriteStartElement("product");
                    // Product and emulation are written right after the root as enum names, the
                    // order and form LoadPrinterSettingsFromXml checks against the connection.
                    writer.WriteAttributeString("name", printerConnection.PrinterModel.ToString());
                    writer.WriteEndElement();
                    // エミュレーションの書き込み
                    writer.WriteStartElement("emulation");
                    writer.WriteAttributeString("name", printerConnection.PrinterEmulation.ToString());
                    writer.WriteEndElement();
                    // テキストサーチ機能の有効/無効の書き込み
                    writer.WriteStartElement("enabled");
                    // Flags are written as 1 or 0 and the print setting as its integer value,
                    // which are the forms the loader reads back.
                    writer.WriteAttributeString("selectedoption", settings.Enable ? "1" : "0");
                    writer.WriteEndElement();
                    // リピートコマンドの書き込み
                    writer.WriteStartElement("repeat");
                    writer.WriteAttributeString("selectedoption", settings.RepeatCount ? "1" : "0");
                    writer.WriteEndElement();
                    // テキストサーチトリガーチェックの書き込み
                    writer.WriteStartElement("print");
                    writer.WriteAttributeString("selectedoption", ((int)settings.PrintSearchText).ToString());
                    writer.WriteEndElement();

                    // テーブルの書き込み
                    foreach (string[] value in settings.SerializedMacrosData) {
                        // Each serialized row is read as four strings in the order enabled,
                        // trigger, action and parameter; the loader reads them back by attribute
                        // name.
                        writer.WriteStartElement("macro");
                        writer.WriteAttributeString("enabled", value[0]);    // チェック状態ボックス書き込み
                        writer.WriteAttributeString("trigger", value[1]);    // トリガーコンボボックス書き込み
                        writer.WriteAttributeString("action", value[2]);    // アクションセル書き込み
                        writer.WriteAttributeString("parameter", value[3]);  // アクションパラメータセル書き込み
                        writer.WriteEndElement();
                    }

                    // ドキュメントの終了
                    writer.WriteEndDocument();
                }
            } catch {
                view.ShowMessageBox(Resources.Msg_ExportResult_UnauthorizedAccess_Message, Resources.Msg_ExportResult_UnauthorizedAccess_Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void SavePrinterSettingsToBinary(string fileName) {
            List<byte[]> prnData = new List<byte[]>();
            int commentLength = 0x7F;
            // PadRight fills the description to 127 (0x7F) characters when it is shorter, so a
            // 20-character text gets 107 spaces; a longer text is kept whole.
            string modelName = (printerConnection.PrinterModel.ToString() + " " + printerConnection.PrinterEmulation.ToString() + " " + printerConnection.InterfaceType.ToString()).PadRight(commentLength);
            prnData.Add(CommandCommonFunction.CommentOut(modelName, settings.CodePage)); // コメント
            // The ESC @ initialize command goes before the registration commands, the same prefix
            // the direct macro send uses.
            prnData.Add(new byte[] { 0x1B, 0x40 }); // 初期化
            prnData.AddRange(settings.Register());
            // Writes the combined bytes from Projection and replaces any existing file; exceptions
            // here are not caught in this method.
            File.WriteAllBytes(fileName, StarCommandBuilder.Projection(prnData));
        }

        private void SaveTextSearchSettings(string fileName) {
            // Copies the view into settings first, because both writers read only settings.
            UpdateModel();
            string lowerCaseFileName = fileName.ToLower();
            // xml is tested before prn, so a name containing both saves as XML; a name containing
            // neither writes nothing, but LeaveForm still updates the last-edit file.
            if (lowerCaseFileName.Contains("xml")) {
                SavePrinterSettingsToXml(fileName);
            } else if (lowerCaseFileName.Contains("prn")) {
                SavePrinterSettingsToBinary(fileName);
            }
            LeaveForm();
        }

        private void ChangeActionType(DataGridViewCell cell, string beforeValue, string actionTypeName) {
            // The action is built for the newly chosen type name; if it reports the previous cell
            // value as the same kind, the parameter list is left as it is, and otherwise the row
            // gets this action's parameter cell.
            IAction beforeAction = ActionFactory.I.New_Action(printerConnection.PrinterModel, printerConnection.PrinterEmulation, actionTypeName, settings.CodePage);
            if (beforeAction.IsSameKind(beforeValue)) {
                return;
            }
            view.UpdateActionParameterList(cell.RowIndex, beforeAction.ParameterCell);
        }

        private void SendTextSearchMacroDataToPrinter(List<DataGridViewRow> rows) {
            List<byte[]> macroCommandList = new List<byte[]>();
            // The ESC @ prefix is sent but not counted toward totalMacroCommandLength.
            macroCommandList.Add(new byte[] { 0x1B, 0x40 });
            int totalMacroCommandLength = 0;
            try {
                foreach (DataGridViewRow row in rows) {
                    // A cell value that is not a string makes the cast throw and ends in the
                    // broken-file message, while a null value leads to Action_Null.
                    string comboBoxActionText = (string)row.Cells["Action"].Value;
                    string comboBoxParamText = (string)row.Cells["ActionParameter"].Value;
                    IAction act = ActionFactory.I.New_Action(printerConnection.PrinterModel, printerConnection.PrinterEmulation, comboBoxActionText, settings.CodePage);
                    act.SelectedItem = comboBoxParamText;
                    macroCommandList.Add(act.GetCommandInterface().MacroCommand);
                    // Only Length is summed; for example, three rows of 3000 bytes give 9000,
                    // which is above 7680, so nothing is sent.
                    totalMacroCommandLength += act.GetCommandInterface().Length;
                }
                // マクロのデータサイズが大きすぎる場合はデータ送信しない
                if (totalMacroCommandLength > MAX_MACRO_DATA_SIZE) {
                    // The total is passed first and the limit in both remaining format slots.
                    string message = string.Format(Resources.Msg_MacroOverSize_Message, totalMacroCommandLength, MAX_MACRO_DATA_SIZE, MAX_MACRO_DATA_SIZE);
                    view.ShowMessageBox(message, Resources.Msg_MacroOverSize_Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                printerConnection.SendDataToPrinter(view.View, macroCommandList.ToArray(), new int[0], 2000, 30000, ProgressBarStyle.Marquee, Resources.ProgressBar_Title, true);
            } catch {
                // Any failure while building the commands or sending them shows the broken-file
                // message.
                view.ShowMessageBox(Resources.Msg_BrokenFile_Message, Resources.Msg_BrokenFile_Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        // 設定データをモデルに反映させる関数群
        private void UpdateModel() {
            // The scalar flags go first and the grid's macro rows second; the split lets
            // LeaveFormWithoutDataGridView skip the grid.
            UpdateModelWithoutDataGridView();
            settings.UpdateMacros(view.MacroView);
        }

        private void UpdateModelWithoutDataGridView() {
            settings.Enable = view.TextSearchEnabled;
            settings.RepeatCount = view.RepeatCount;
            settings.PrintSearchText = view.SearchTextPrint;
        }

        private void StoreViewSettingsToPrinter() {
            UpdateModel();
            // マクロコマンドの容量が最大データ容量を超える場合は、エラーを出して書き込まない
            if (settings.MacroCommandLength > MAX_MACRO_DATA_SIZE) {
                // The check reads settings, so UpdateModel must run first; when the size is over
                // the limit the method returns before LeaveForm, and the last-edit file is not
                // saved.
                string message = string.Format(Resources.Msg_MacroOverSize_Message, settings.MacroCommandLength, MAX_MACRO_DATA_SIZE, MAX_MACRO_DATA_SIZE);
                view.ShowMessageBox(message, Resources.Msg_MacroOverSize_Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try {
                // Register produces the command list for all current settings, which is sent as
                // one batch.
                printerConnection.SendDataToPrinter(view.View, settings.Register().ToArray(), new int[0], 2000, 30000, ProgressBarStyle.Marquee, Resources.ProgressBar_Title, true);
            } catch {
                view.ShowMessageBox(Resources.Msg_BrokenFile_Message, Resources.Msg_BrokenFile_Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Runs whether or not the send failed, since the catch only shows a message.
            LeaveForm();
        }
    }
}
