/*
 * Drives the printer settings screen: it reads the printer's configuration as JSON, shows one
 * control per setting for the chosen category, and writes edited, reset, imported or exported
 * settings back. The constructor subscribes to the view's events. The first paint builds the
 * controls and starts a load. Load, store and reset run through one progress display, which reads
 * IProgressDriver.Function to learn which worker to run, so progressDriverFuncSelect must be set
 * before that display is shown. detailModel and fwVersion are shared by every call that builds
 * setting data, and cacheMediaType feeds the warnings shown by FlowLayoutPanelFocus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;

using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.StarConfigurationFormatHelpers;
using MivaDex.PrinterUtility.StarConfigurationSettingsFn.Properties;
using MivaDex.Helpers.ProgressDisplay;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using StarIO = MivaDex.StarIO;
using Parser = MivaDex.StarCommandManager.CommandParser;
using Command = MivaDex.StarCommandManager.Command;

using MivaDex.StarCommandManager.CommandParser;
using MivaDex.VelvoRiaHelpers.StarPrinterWrapper;
using MivaDex.Helpers.Threading;

using CommandParser = MivaDex.StarCommandManager.CommandParser.CommandParser;
using System.Globalization;

using MivaDex.PrinterUtility.StarConfigurationSettingsFn.InputBox;
using MivaDex.PrinterUtility.CloudPRNTSettingsFn;
using System.Threading;

namespace MivaDex.PrinterUtility.StarConfigurationSettingsFn
{
    internal partial class StarConfigurationPresenter : IProgressDriver
    {
        /// <summary>
        /// Captured when the presenter is created, so it holds the creating thread's UI culture;
        /// background workers copy it onto their own thread before using resource strings.
        /// </summary>
        private CultureInfo culture = Thread.CurrentThread.CurrentUICulture;

        /// <summary>
        /// Background for every second visible setting control, giving alternating row shading
        /// against the view's own back color.
        /// </summary>
        private readonly Color USER_CONTROL_COLOR = Color.FromArgb(248, 248, 248);

        /// <summary>
        /// Set from the configuration JSON on each successful load and compared with
        /// "linerless_label" and "receipt" in FlowLayoutPanelFocus; while it is empty, neither
        /// warning can appear.
        /// </summary>
        private string cacheMediaType = string.Empty;
        /// <summary>
        /// Receives the text of an imported file. The load, reset and export methods declare their
        /// own local named json, which hides this field inside those methods.
        /// </summary>
        private string json = string.Empty;
        /// <summary>
        /// Empty when the firmware query fails; passed with detailModel to every
        /// StarConfigurationDataFactory call, so the setting data depends on both values.
        /// </summary>
        private string fwVersion = string.Empty;

        private IStarConfigurationView view = null;
        private IPrinterConnection printerConnection = null;
        private IProgressDisplay progressDisplay = null;
        /// <summary>
        /// Holds a PROGRESSBAR_DRIVER_FUNC_SELECT value cast to int; ShowWaitForm writes it and the
        /// IProgressDriver.Function getter reads it to choose the worker.
        /// </summary>
        private int progressDriverFuncSelect;

        /// <summary>
        /// Null until ThreadLoadConfig finds a model name in the printer information, and set back
        /// to null when the name is missing.
        /// </summary>
        private PrinterDetailModel detailModel = null;


        /// <summary>
        /// Typed delegates let lambdas be passed to Control.Invoke, which takes a Delegate and
        /// cannot infer a type from a bare lambda.
        /// </summary>
        private delegate void SetUserCtrlNumericUpDownStatusChange(CustomNumericUpDown ctrl, decimal status);
        private delegate void SetUserCtrlComboBoxStatusChange(CustomComboBox ctrl, int status);

        private delegate string[] GetUserCtrlNumericUpDownStatus(CustomNumericUpDown ctrl);
        private delegate string[] GetUserCtrlComboBoxStatus(CustomComboBox ctrl);

        private delegate void UserControlClickEventHandler();

        /// <summary>
        /// These nested Action and Func types hide System.Action and System.Func inside this class,
        /// so a bare Action or Func here means these parameterless types, while Action&lt;T&gt;
        /// still resolves to the generic System type.
        /// </summary>
        private delegate void Action();
        private delegate void Actions(params object[] args);

        private delegate void ChangeControlBackColor(Control ctrl, Color color);

        private delegate object Func();
        private delegate object Funcs(params object[] args);


        /// <summary>
        /// Indexes the worker that IProgressDriver.Function hands to the progress display.
        /// </summary>
        private enum PROGRESSBAR_DRIVER_FUNC_SELECT
        {
            LOAD,
            STORE,
            RESET
        }


        /// <summary>
        /// All view events are wired here once, so each handler below runs for as long as the view
        /// raises events into this presenter.
        /// </summary>
        public StarConfigurationPresenter(IStarConfigurationView _view, IPrinterConnection _printerConnection)
        {
            view = _view;
            printerConnection = _printerConnection;

            view.SubscribeLoadSettingsRequestedEvent(new LoadSettingsRequestedEventHandler(WhenLoadSettingsRequested));
            view.SubscribeExportButtonClickEvent(new ExportButtonClickEventHandler(WhenExportButtonClick));
            view.SubscribeImportButtonClickEvent(new ImportButtonClickEventHandler(WhenImportButtonClick));
            view.SubscribeResetDefaultsButtonClickEvent(new ResetDefaultsButtonClickEventHandler(WhenResetDefaultsButtonClick));
            view.SubscribeStoreButtonClickEvent(new StoreButtonClickEventHandler(WhenStoreButtonClick));
            view.SubscribeReloadButtonClickEvent(new ReloadButtonClickEventHandler(WhenReloadButtonClick));
            view.SubscribePrintSettingButtonClickEvent(new PrintSettingButtonClickEventHandler(WhenPrintSettingButtonClick));
            view.SubscribeFlowLayoutPanelLayoutEvent(new FlowLayoutPanelLayoutEventHandler(WhenFlowLayoutPanelLayout));
            view.SubscribeSelectFunctionChangedEvent(new SelectFunctionChangedEventHandler(WhenSelectFunctionChanged));
            view.SubscribeSelectFunctionDropDownClosedEvent(new SelectFunctionDropDownClosedEventHandler(WhenSelectFunctionDropDownClosed));
            view.SubscribeFlowLayoutPanelClickEvent(new FlowLayoutPanelClickEventHandler(WhenFlowLayoutPanelClick));
        }

        /// <summary>
        /// Called first by the load, store and reset workers so their resource lookups use the
        /// culture captured in the culture field.
        /// </summary>
        private void ThreadStartSettings()
        {
            Thread.CurrentThread.CurrentUICulture = culture;
        }

        #region Event

        /// <summary>
        /// Fills the category list and disables Store until a load succeeds. Building the controls
        /// is deferred to the first Paint of the view.
        /// </summary>
        private void WhenLoadSettingsRequested()
        {
            view.ComboBoxSelectFunction.SuspendLayout();
            SetCategoryComboBox();
            view.ComboBoxSelectFunction.ResumeLayout();
            view.ComboBoxSelectFunction.SelectedIndex = 0;
            view.ButtonStoreEnabled = false;

            // The print-settings button is hidden for this one model only.
            if (printerConnection.PrinterModel == PrinterModel.TSP654IIBI)
            {
                view.ButtonPrintSettingsVisible = false;
            }

            view.WarningMessage = string.Empty;
            view.ImportMessage = string.Empty;

            //Controlの描画終了後にController表示制御実行
            view.View.Paint += Shown;
        }

        /// <summary>
        /// Detaches itself first, so later repaints do not rebuild the controls or reload the
        /// printer.
        /// </summary>
        private void Shown(object sender, EventArgs e)
        {
            view.View.Paint -= Shown;

            //Get Firmaware Version
            fwVersion = GetFrimawareVersion();

            //Controller表示制御実行
            Action<List<Control>> Callback = DoCommandControlsAdd;
            // This first build runs with detailModel still null on a fresh screen;
            // ThreadLoadConfig rebuilds the controls after it has read the model.
            DoCommandControls(Callback);

            // Starts the background load that fills the new controls with the printer's current
            // values.
            LoadConfig();
            FlowLayoutPanelFocus();
        }

        /// <summary>
        /// Uses the change callback, which shows or hides the controls already in the panel by name
        /// instead of recreating them, so values that have been loaded or edited are kept.
        /// </summary>
        private void WhenSelectFunctionChanged()
        {
            Action<List<Control>> Callback = DoCommandControlsChange;
            DoCommandControls(Callback);
            FlowLayoutPanelFocus();
        }

        private void WhenSelectFunctionDropDownClosed()
        {
            FlowLayoutPanelFocus();
        }

        /// <summary>
        /// Asks for confirmation first; choosing No leaves the printer untouched.
        /// </summary>
        private void WhenResetDefaultsButtonClick()
        {
            if (view.ShowMessageBox(Resources.String_ResetDefaults_Warning, Resources.String_Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                ShowWaitForm(Resources.String_StoringData, (int)PROGRESSBAR_DRIVER_FUNC_SELECT.RESET);
            }
        }

        /// <summary>
        /// Called on every layout pass of the panel, so the child widths follow each resize.
        /// </summary>
        private void WhenFlowLayoutPanelLayout()
        {
            FlowLayoutPanelControlLayout();
        }

        private void WhenFlowLayoutPanelClick()
        {
            FlowLayoutPanelFocus();
        }

        /// <summary>
        /// An empty file is reported as broken and stops the import. Any exception while reading
        /// the file ends in the could-not-load message. ImportSettings returns once its thread is
        /// started, so failures inside that thread are not caught here.
        /// </summary>
        private void WhenImportButtonClick()
        {
            view.OpenConfigFileDialog.Title = Resources.String_ImportOpenDialog;
            view.OpenConfigFileDialog.Filter = Resources.String_ImportFileFilter;
            if (view.OpenConfigFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    var starIoExtManager = MivaDex.VelvoRiaHelpers.StarPrinterWrapper.Factory.I.New_StarPrinterWrapper(printerConnection.PortName);
                    using (StreamReader reader = new StreamReader(view.OpenConfigFileDialog.FileName, new System.Text.UTF8Encoding(false)))
                    {
                        json = reader.ReadToEnd();
                    }

                    // Zero length is checked separately; text that is not valid JSON still reaches
                    // ImportSettings.
                    if (json.Length == 0)
                    {
                        view.ShowMessageBox(Resources.Msg_BrokenFile_Message, Resources.String_Failure_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Runs only after the file text has been stored in the json field.
                    ImportSettings();
                }
                catch (Exception)
                {
                    view.ShowMessageBox(Resources.String_FileCouldNotBeLoaded, Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Cancel on the save dialog stops the export. Otherwise the user chooses between a
        /// password-protected export, which needs a login password, and a plain export with a null
        /// password.
        /// </summary>
        private void WhenExportButtonClick()
        {
            view.SaveConfigFileDialog.Title = Resources.String_ExportSaveDialog;
            view.SaveConfigFileDialog.Filter = Resources.String_ExportFileFilter;
            view.SaveConfigFileDialog.FileName = "star-config.json";
            if (view.SaveConfigFileDialog.ShowDialog() == DialogResult.Cancel) { return; }


            // If the password prompt is cancelled, nothing is exported.
            if (view.ShowMessageBox(Resources.String_Export_Password_Protected, Resources.String_Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                string loginPassword = string.Empty;
                if (ShowInputMessageBox(view.View, Resources.String_Input_login_password, Resources.String_Confirmation, MessageBoxButtons.OKCancel, out loginPassword) == DialogResult.OK)
                {
                    ExportSettings(loginPassword);
                }
            }
            else
            {
                // A null password makes ExportSettings skip the password result check.
                ExportSettings(null);
            }
        }


        private void WhenPrintSettingButtonClick()
        {
            PrintSettings();
        }

        private void WhenReloadButtonClick()
        {
            LoadConfig();
        }

        private void WhenStoreButtonClick()
        {
            ShowWaitForm(Resources.String_StoringData, (int)PROGRESSBAR_DRIVER_FUNC_SELECT.STORE);
        }

        #endregion //Event


        #region Control分制御メソッド
        /// <summary>
        /// Control表示状態変更メソッド
        /// </summary>
        /// <param name="ctrl">変更対象Control</param>
        /// <param name="color">Color</param>
        private void ChangeCommandControlBackColor(Control ctrl, Color color)
        {
            // Re-invokes itself on the UI thread when called from a worker, so BackColor is only
            // set on the thread that owns the control.
            if (view.View.InvokeRequired)
            {
                view.View.Invoke(new ChangeControlBackColor(ChangeCommandControlBackColor), new object[] { ctrl, color });
            }
            else
            {
                ctrl.BackColor = color;
            }
        }

        /// <summary>
        /// Control表示制御実行メソッド
        /// </summary>
        /// <param name="del">Delegate</param>
        private void DoCommandControls(Delegate del)
        {
            // Builds fresh controls for the category currently selected in the combo box and
            // passes them to the given callback, which either replaces the panel content or only
            // uses their names to show or hide existing controls. Layout is suspended and the
            // scroll reset for the duration. Each UI access is marshalled when called off the UI
            // thread.
            var addCtrls = new HashSet<Control>();
            StarConfigurationDataFactory.CreateStarConfigurationData(printerConnection, detailModel, fwVersion);

            // Scrolling back to the origin before the rebuild keeps the new list from opening
            // partway down.
            Action suspendLayoutCallback = () =>
            {
                view.FlowLayoutPanelCommandView.SuspendLayout();
                view.FlowLayoutPanelCommandView.AutoScrollPosition = new Point(0, 0);
            };

            Func GetSelectedItemCallback = () =>
            {
                return view.ComboBoxSelectFunction.SelectedItem.ToString();
            };

            Action resumeLayoutCallback = () =>
            {
                view.FlowLayoutPanelCommandView.ResumeLayout();
            };

            if (view.View.InvokeRequired)
            {
                view.View.Invoke(suspendLayoutCallback);
            }
            else
            {
                suspendLayoutCallback();
            }

            string categorySelected;
            if (view.View.InvokeRequired)
            {
                categorySelected = (string)view.View.Invoke(GetSelectedItemCallback);
            }
            else
            {
                categorySelected = (string)GetSelectedItemCallback();
            }

            // The displayed category text is mapped back to a CATEGORY value, whose map values
            // name the groups of settings that belong to it.
            CATEGORY category = Category.MapValue(categorySelected);

            Configurations configurations = new Configurations();
            Type classType = configurations.GetType();
            System.Reflection.PropertyInfo[] properties = classType.GetProperties();

            // Spaces are removed so a map value written as several words matches a property name
            // that joins those words.
            string[] categoryValues = Category.GetMapValues(category).Values.ToArray();
            categoryValues = Array.ConvertAll(categoryValues, new Converter<string, string>(RemoveSpace));

            // foreach captured the original array, so reassigning properties and classType below
            // does not change which properties this loop visits.
            foreach (PropertyInfo property in properties)
            {
                int index = Array.IndexOf(categoryValues, property.Name);
                if (0 <= index)
                {
                    // Each matching group property is walked down to its string leaves by AddItem.
                    classType = property.PropertyType;
                    properties = classType.GetProperties();
                    AddItem(addCtrls, ref classType, ref properties);
                }
            }

            // The callback receives a list even when it is empty; both callbacks do nothing in
            // that case.
            del.DynamicInvoke(new object[] { addCtrls.ToList<Control>() });

            if (view.View.InvokeRequired)
            {
                view.View.Invoke(resumeLayoutCallback);
            }
            else
            {
                resumeLayoutCallback();
            }
        }

        /// <summary>
        /// Keeps the panel's controls and sets each one visible only if a control with the same
        /// Name is in the new list. Shading counts matches only, so the 1st, 2nd and 3rd visible
        /// controls get the view color, USER_CONTROL_COLOR and the view color again. An empty list
        /// leaves every control as it was.
        /// </summary>
        private void DoCommandControlsChange(List<Control> showCtrls)
        {
            if (0 < showCtrls.Count)
            {
                int count = 0;
                foreach (Control ctrl in view.FlowLayoutPanelCommandView.Controls)
                {
                    bool visible = false;
                    foreach (Control ctrlTmp in showCtrls)
                    {
                        if (ctrlTmp.Name == ctrl.Name)
                        {
                            // Pre-increment means the first match gives count 1, which is odd and
                            // gets the view color.
                            if ((++count % 2) == 0)
                            {
                                ChangeCommandControlBackColor(ctrl, USER_CONTROL_COLOR);
                            }
                            else
                            {
                                ChangeCommandControlBackColor(ctrl, view.View.BackColor);
                            }
                            visible = true;
                            break;
                        }
                    }
                    // Controls with no match are hidden, not removed, so their values stay in the
                    // panel.
                    ctrl.Visible = visible;
                }
            }
        }

        /// <summary>
        /// Replaces the entire panel content with the new controls. An empty list leaves the
        /// current controls in place.
        /// </summary>
        private void DoCommandControlsAdd(List<Control> addCtrls)
        {
            Action<List<Control>> controlsAddCallback = (ctrls) =>
            {
                view.FlowLayoutPanelCommandView.Controls.Clear();
                view.FlowLayoutPanelCommandView.Controls.AddRange(ctrls.ToArray());
            };

            // Shading is set before the controls are added, on every second item of the list.
            if (0 < addCtrls.Count)
            {
                int count = 0;
                // Only even positions are colored; odd positions keep whatever BackColor the new
                // control starts with.
                foreach (Control ctrl in addCtrls)
                {
                    if ((++count % 2) == 0)
                    {
                        ChangeCommandControlBackColor(ctrl, USER_CONTROL_COLOR);
                    }
                }
                if (view.View.InvokeRequired)
                {
                    view.View.Invoke(controlsAddCallback, addCtrls);
                }
                else
                {
                    controlsAddCallback(addCtrls);
                }
            }
        }
        #endregion

        #region プログレスバー制御メソッド
        /// <summary>
        /// The worker choice is stored before the display is created with this presenter as its
        /// driver, so the display reads the matching ProgressHandler from IProgressDriver.Function.
        /// </summary>
        private void ShowWaitForm(string title, int function)
        {
            // Load, store and reset share this one field, so the value chosen at the last
            // ShowWaitForm call decides which worker runs.
            progressDriverFuncSelect = function;
            progressDisplay = MivaDex.Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay(this, view.View);
            progressDisplay.Title = title;
            progressDisplay.Style = ProgressBarStyle.Marquee;
            progressDisplay.Maximum = 100;
            progressDisplay.Size = new Size(200, 70);
            progressDisplay.MarqueeAnimationSpeed = 20;

            progressDisplay.Show(view.View);
        }

        /// <summary>
        /// Any exception from Close is swallowed, so the finally blocks of the workers cannot fail
        /// here.
        /// </summary>
        private void CloseWaitForm()
        {
            try
            {
                progressDisplay.Close();
            }
            catch { }
        }
        #endregion

        #region バックグランド処理メソッド
        /// <summary>
        /// コンフィグ情報取得メソッド
        /// </summary>
        private void LoadConfig()
        {
            //Load時の取得をスレッドにてWaitForm実装
            ShowWaitForm(Resources.String_LoadingData, (int)PROGRESSBAR_DRIVER_FUNC_SELECT.LOAD);
        }

        /// <summary>
        /// (スレッド用)コンフィグ情報取得メソッド
        /// </summary>
        private async void ThreadLoadConfig()
        {
            // Rebuilding through DoCommandControlsAdd replaces the panel with controls made with
            // the freshly read detailModel and fwVersion, and the loop below fills those new
            // controls.
            Action _FlowLayoutPanelSuspend = () =>
                            {
                                view.FlowLayoutPanelCommandView.SuspendLayout();
                    //Control初期化時のみ実行
                    Action<List<Control>> Callback = DoCommandControlsAdd;
                                DoCommandControls(Callback);
                            };

            Func _GetFlowLayoutPanelControls = () => { return view.FlowLayoutPanelCommandView.Controls; };

            SetUserCtrlNumericUpDownStatusChange _SetUserCtrlNumericUpDownStatus = (ctrl, status) => ctrl.NumericValue = status;
            SetUserCtrlComboBoxStatusChange _SetUserCtrlComboBoxStatus = (ctrl, status) => ctrl.SelectedItemIndex = status;
            Action<Control> _FlowLayoutPanelRemoveControls = (removeCtrl) => view.FlowLayoutPanelCommandView.Controls.Remove(removeCtrl);

            Action _FlowLayoutPanelResume = () =>
                            {
                                view.FlowLayoutPanelCommandView.ResumeLayout();
                            };

            // Only turns Store on, never off: once a load has succeeded, a later failed load
            // leaves Store enabled.
            Action<bool> _LoadComplete = (enabledButton) =>
            {
                if (!view.ButtonStoreEnabled)
                {
                    view.ButtonStoreEnabled = enabledButton;
                }
            FlowLayoutPanelFocus();
            };


            // Worker threads do not inherit the UI culture, so the culture captured at
            // construction is applied here to keep resource strings the same as in the UI.
            ThreadStartSettings();
            bool EnabledStoreButton = false;
            try
            {
                var printerInformationparser = new Parser.PrinterInformationParser();
                // Reads the printer information with a 10-second timeout; its model entry picks
                // the detailed model used for all setting data.
                printerInformationparser = await MivaDex.VelvoRiaHelpers.StarPrinterWrapper.Factory.I.New_StarPrinterWrapper(printerConnection.PortName).GetStarCommandParserAsync(printerInformationparser, 10000) as Parser.PrinterInformationParser;
                if (printerInformationparser.Informations.TryGetValue(Command.PrinterInformation.Model, out string modelName))
                {
                    // detailModel and fwVersion are updated before the settings JSON is read, so
                    // the controls built next match the connected printer.
                    detailModel = PrinterDetailModel.GetByDetailModelName(modelName);
                }
                else
                {
                    detailModel = null;
                }

                //Get Firmaware Version
                fwVersion = GetFrimawareVersion();


                // Reads the current configuration with a 60-second timeout and no password.
                string json = MivaDex.VelvoRiaHelpers.StarPrinterWrapper.Factory.I.New_StarPrinterWrapper(printerConnection.PortName).GetStarConfigurationAsync(null, 60000).Result;

                // FlowLayoutPanelの子に対して、foreachで値の設定
                view.View.Invoke(_FlowLayoutPanelSuspend);

                // The collection is fetched through Invoke but enumerated here, after the rebuild
                // has filled it.
                System.Windows.Forms.Control.ControlCollection controls = (System.Windows.Forms.Control.ControlCollection)view.View.Invoke(_GetFlowLayoutPanelControls);
                IStarConfigurationDataFactory starConfigurationData = StarConfigurationDataFactory.CreateStarConfigurationData(printerConnection, detailModel, fwVersion);
                var jsonUtil = new JsonUtil();
                var jsonKey = jsonUtil.GetJsonPath(JSON_KEY.PAPER_CUT_CATEGORY_CUT_TYPE);
                // Cached for FlowLayoutPanelFocus, which compares it against media type names.
                cacheMediaType = jsonUtil.GetJsonValue(json, jsonKey);


                // Controls whose setting is absent from the JSON are collected and removed after
                // the loop, so the collection is not changed while it is being enumerated.
                List<Control> itemNameNotFound_CtrlCollection = new List<Control>();

                foreach (Control ctrl in controls)
                {
                    string ctrlName = ctrl.Name;
                    var parameters = starConfigurationData.GetStarConfigData(ctrlName).Paramerters;
                    string jsonPath = starConfigurationData.GetStarConfigData(ctrlName).JsonPath;
                    string fwSettingValue = jsonUtil.GetJsonValue(json, jsonPath);

                    //取得したJSONのパスがなかったらコントローラーを消す
                    if (string.IsNullOrEmpty(fwSettingValue))
                    {
                        // An empty or missing value means the printer does not report this
                        // setting, and its control will be removed.
                        itemNameNotFound_CtrlCollection.Add(ctrl);
                        continue;
                    }

                    // The raw value can map to several localized candidates; the first candidate
                    // found in the control's parameter list gives the item index. Example:
                    // candidates {"a", "b"} and parameters {"x", "b"} miss at i = 0 and match at i
                    // = 1, giving index 1. With no match the index stays 0, the first item.
                    var fwSettingValues = jsonUtil.GetLocalizedJsonValue(fwSettingValue);
                    int setIndex = 0;
                    for (int i = 0; i < fwSettingValues.Length; i++)
                    {
                        setIndex = 0;
                        var value = fwSettingValues[i];
                        if (Array.Exists(parameters, value1 => value1 == value))
                        {
                            setIndex = Array.IndexOf(parameters, value);
                            break;
                        }
                    }

                    CONTROL_TYPE controlType = starConfigurationData.GetStarConfigData(ctrlName).ControlItemInfo.ControlType;

                    // Any type other than NUMERIC_UPDOWN is treated as a combo box, so such a
                    // control must be a CustomComboBox or the cast fails and the whole load ends
                    // in the failure message.
                    switch (controlType)
                    {
                        case CONTROL_TYPE.COMBOBOX:
                        default:
                            {
                                view.View.Invoke(_SetUserCtrlComboBoxStatus, (CustomComboBox)ctrl, setIndex);
                            }
                            break;

                        case CONTROL_TYPE.NUMERIC_UPDOWN:
                            {
                                var unitStr = starConfigurationData.GetStarConfigData(ctrlName).UnitString;
                                // The unit text is stripped before parsing; with a unit string
                                // "mm", the value "12mm" becomes 12. Text left over after
                                // stripping makes Convert.ToDecimal throw, which ends the load in
                                // the catch block.
                                fwSettingValue = fwSettingValue.Replace(unitStr, string.Empty);
                                // Convert.ToDecimal uses the invariant culture, because the JSON
                                // value does not follow the number format of the local system.
                                decimal convertedValue = Convert.ToDecimal(fwSettingValue, CultureInfo.InvariantCulture);
                                view.View.Invoke(_SetUserCtrlNumericUpDownStatus, (CustomNumericUpDown)ctrl, convertedValue);
                            }
                            break;
                    }
                }

                // Removal runs through Invoke because the panel belongs to the UI thread.
                foreach (var ctrl in itemNameNotFound_CtrlCollection)
                {
                    view.View.Invoke(_FlowLayoutPanelRemoveControls, ctrl);
                }

                view.View.Invoke(_FlowLayoutPanelResume);
                //ボタンの表示制御を実行
                EnabledStoreButton = true;
                // Store is enabled only after every value has been set and the unsupported
                // controls removed.
                view.View.Invoke(_LoadComplete, EnabledStoreButton);
            }
            catch (Exception)
            {
                // Any failure, whether reading, parsing or setting a control, shows the failure
                // message and leaves Store in its current state.
                view.ShowMessageBox(Resources.String_PrintSettings_Result_Failure_Message, Resources.String_Failure_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                view.View.Invoke(_LoadComplete, EnabledStoreButton);
            }
            finally
            {
                CloseWaitForm();
            }
        }

        /// <summary>
        /// Returns an empty string when the port cannot be opened within 5 seconds, the query fails
        /// or the information has no FirmwareVersion key, because all exceptions are swallowed.
        /// </summary>
        private string GetFrimawareVersion()
        {
            StarIO.IPort port = null;
            string firMawareVersion = string.Empty;

            try
            {
                port = StarIO.Factory.I.GetPort(printerConnection.PortName, printerConnection.PortSettings, 5000);
                Dictionary<string, string> firmwareInformation = new Dictionary<string, string>();

                firmwareInformation = port.GetFirmwareInformation();
                firMawareVersion = firmwareInformation["FirmwareVersion"];
            }
            catch (Exception)
            {
            }
            finally
            {
                // The port is released on every path, including failures, so a later call can open
                // it again.
                if (port != null)
                {
                    StarIO.Factory.I.ReleasePort(port);
                    port = null;
                }
            }
            return firMawareVersion;
        }

        /// <summary>
        /// (スレッド用)デフォルト情報設定メソッド
        /// </summary>
        private void ThreadResetDefaults()
        {
            // Restores the factory defaults while keeping what GetDefaultJsonForUtility takes from
            // the current configuration, which is read alongside the defaults. The merged JSON is
            // stripped of nulls and empty containers, sent compact, and then the worker waits for
            // the printer to reconnect before reporting success.
            ThreadStartSettings();
            try
            {
                var starPrinterWrapper = MivaDex.VelvoRiaHelpers.StarPrinterWrapper.Factory.I.New_StarPrinterWrapper(printerConnection.PortName);
                // Both reads block with a 60-second timeout each.
                string json = starPrinterWrapper.GetDefaultStarConfigurationAsync(60000).Result;
                string presetJson = starPrinterWrapper.GetStarConfigurationAsync(null, 60000).Result;

                // The merge takes the defaults and the current configuration; which parts each one
                // supplies is decided inside JsonUtil.
                var model = new JsonUtil().GetDefaultJsonForUtility(json, presetJson);
                var jObject = JObject.Parse(model);
                RemoveNullValues(jObject);
                var jsonString = jObject.ToString(Formatting.None);

                // Wait() makes any error from the write surface here and go to the catch block.
                starPrinterWrapper.SetStarConfigurationAsync(jsonString, 60000).Wait();

                //Storeしてからの待ち時間 
                Thread.Sleep(2000);

                // The fixed 2-second pause runs first, so reconnection polling only starts after
                // it; the wait then allows up to 60 seconds.
                starPrinterWrapper.WaitForReconnection(60000).Wait();
                view.ShowMessageBox(Resources.String_StoreSuccess, Resources.String_Success, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception)
            {
                view.ShowMessageBox(Resources.String_PrintSettings_Result_Failure_Message, Resources.String_Failure_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                CloseWaitForm();
            }
        }

        /// <summary>
        /// (スレッド用)設定情報登録メソッド
        /// </summary>
        private void ThreadStoreButton()
        {
            // Reads every control in the panel, turns its value into a JSON path and value pair,
            // builds the configuration JSON from those pairs, and writes it to the printer.
            // Building the JSON happens outside the try block, so an exception there escapes this
            // worker before the wait form is closed.
            Func _GetFlowLayoutPanelControls = () => { return view.FlowLayoutPanelCommandView.Controls; };
            // Numbers are formatted with the invariant culture so the JSON uses a dot decimal
            // separator whatever the UI culture.
            GetUserCtrlNumericUpDownStatus _GetUserCtrlNumericUpDownStatus = (args) => new string[] { args.Name, args.NumericValue.ToString(CultureInfo.InvariantCulture) };
            // A combo box reports its selected display text, which is converted back to the JSON
            // value below.
            GetUserCtrlComboBoxStatus _GetUserCtrlComboBoxStatus = (args) => new string[] { args.Name, args.SelectItemText };

            ThreadStartSettings();

            string comboBoxSetVal = null;
            string ctrlName = null;

            // FlowLayoutPanelの子に対して、foreachで値の設定
            System.Windows.Forms.Control.ControlCollection controls = (System.Windows.Forms.Control.ControlCollection)view.View.Invoke(_GetFlowLayoutPanelControls);
            // Built with the detailModel and fwVersion stored by the last load, so the paths match
            // the controls that load created.
            IStarConfigurationDataFactory starConfigurationData = StarConfigurationDataFactory.CreateStarConfigurationData(printerConnection, detailModel, fwVersion);
            StarConfigurationFormat starConfigurationFormat = starConfigurationData.GetStarConfigurationFormat();

            string deviceName = starConfigurationData.GetJsonDeviceName();

            var jsonUtil = new JsonUtil();
            // The device name pair goes first and is followed by one pair per control.
            var fileSettingsValueList = new List<string[]>
            {
                new string[] { "device_name", deviceName },
            };
            foreach (Control ctrl in controls)
            {
                string JsonValue = string.Empty;

                // Controls that are hidden by a category change are still in the panel and are
                // written too.
                if (ctrl is CustomComboBox)
                {
                    var ret = (string[])view.View.Invoke(_GetUserCtrlComboBoxStatus, ctrl);
                    ctrlName = ret[0];
                    comboBoxSetVal = ret[1];

                    string jsonPath = starConfigurationData.GetStarConfigData(ctrlName).JsonPath;

                    // Maps the localized display text back to the raw JSON value for this path.
                    JsonValue = jsonUtil.GetJsonValueFromDictionary(comboBoxSetVal, jsonPath);
                }
                else if (ctrl is CustomNumericUpDown)
                {
                    var ret = (string[])view.View.Invoke(_GetUserCtrlNumericUpDownStatus, ctrl);
                    ctrlName = ret[0];
                    comboBoxSetVal = ret[1];

                    // The unit string is appended back, so a value of 12 with a unit string "mm"
                    // is sent as "12mm".
                    JsonValue = comboBoxSetVal + starConfigurationData.GetStarConfigData(ctrl.Name).UnitString;
                }

                // ctrlName is a variable shared across iterations and is set by the branch above
                // for combo boxes and numeric controls.
                string jsonPath2 = starConfigurationData.GetStarConfigData(ctrlName).JsonPath;
                fileSettingsValueList.Add(new string[] { jsonPath2, JsonValue });
            }

            //jsonを生成
            string configurationJson = jsonUtil.CreateJson(starConfigurationFormat, fileSettingsValueList);

            // Stripping nulls and empty containers before the write means settings without a value
            // are omitted from the JSON sent.
            var jObject = JObject.Parse(configurationJson);
            RemoveNullValues(jObject);
            var jsonString = jObject.ToString(Formatting.None);


            try
            {
                // Same write, pause and reconnection wait as the reset worker.
                var starPrinterWrapper = MivaDex.VelvoRiaHelpers.StarPrinterWrapper.Factory.I.New_StarPrinterWrapper(printerConnection.PortName);
                starPrinterWrapper.SetStarConfigurationAsync(jsonString, 60000).Wait();

                //Storeしてからの待ち時間 
                Thread.Sleep(2000);

                starPrinterWrapper.WaitForReconnection(60000).Wait();
                view.ShowMessageBox(Resources.String_StoreSuccess, Resources.String_Success, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception)
            {
                view.ShowMessageBox(Resources.String_PrintSettings_Result_Failure_Message, Resources.String_Failure_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                CloseWaitForm();
            }
        }

        /// <summary>
        /// NullとEmptyを値を削除する
        /// </summary>
        private static void RemoveNullValues(JToken token)
        {
            // One pass cannot remove a container that it has just emptied, because a child is
            // tested before the pass descends into it. Example: {"a":{"b":null}} becomes {"a":{}}
            // after the first pass and {} after the second. Containers that only become empty
            // after two rounds of removal are kept.
            RemoveNullValuesInner(token);

            // Should Remove '[]' or '{}'
            RemoveNullValuesInner(token);
        }

        /// <summary>
        /// JSON null values and objects or arrays with no children are removed; empty strings and
        /// other scalar values are kept. A null token returns at once.
        /// </summary>
        private static void RemoveNullValuesInner(JToken token)
        {
            if (token == null) { return; }
            if (token.Type == JTokenType.Object)
            {
                // Removals are deferred until the scan ends so the children being enumerated are
                // not changed mid-loop.
                var emptyPropertyList = new List<JProperty>();

                foreach (var property in token.Children<JProperty>())
                {
                    if (property.Value.Type == JTokenType.Null
                        || (property.Value.Type == JTokenType.Object && !property.Value.HasValues)
                        || (property.Value.Type == JTokenType.Array && !property.Value.HasValues))
                    {
                        emptyPropertyList.Add(property);
                    }
                    else
                    {
                        RemoveNullValuesInner(property.Value);
                    }
                }

                // JProperty.Remove detaches the name and value pair from its parent object.
                foreach (var property in emptyPropertyList)
                {
                    property.Remove();
                }
            }
            else if (token.Type == JTokenType.Array)
            {
                // Arrays are handled like objects: empty or null elements are removed and the
                // others are searched in turn.
                var tokenValueList = new List<JToken>();

                foreach (var value in token.Children())
                {
                    if (value.Type == JTokenType.Null
                        || (value.Type == JTokenType.Object && !value.HasValues)
                        || (value.Type == JTokenType.Array && !value.HasValues))
                    {
                        tokenValueList.Add(value);
                    }
                    else
                    {
                        RemoveNullValuesInner(value);
                    }
                }

                foreach (var value in tokenValueList)
                {
                    value.Remove();
                }
            }
        }



        /// <summary>
        /// プリント設定メソッド
        /// </summary>
        private void PrintSettings()
        {
            // This display gets no driver; it only shows activity while PrintSettingsWorker runs
            // on its own thread and closes the display when done.
            IProgressDisplay progressDisplay = MivaDex.Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay();
            progressDisplay.Title = Resources.String_Working;
            progressDisplay.Size = new Size(200, 60);
            progressDisplay.Style = ProgressBarStyle.Marquee;
            progressDisplay.MarqueeAnimationSpeed = 20;
            // The display is passed as the thread parameter so the worker can close it.
            MivaDex.Helpers.Threading.Factory.I.New_Thread(new ParameterizedThreadStart(PrintSettingsWorker)).Start(progressDisplay);
            progressDisplay.Show(view.View);
        }

        /// <summary>
        /// FlowLayoutPanelBox間の隙間横幅調整
        /// </summary>
        private void FlowLayoutPanelControlLayout()
        {
            // Each control is stretched to the panel's client width, which puts one setting per
            // row in the flow layout.
            view.FlowLayoutPanelCommandView.SuspendLayout();
            foreach (Control ctrl in view.FlowLayoutPanelCommandView.Controls)
            {
                ctrl.Width = view.FlowLayoutPanelCommandView.ClientSize.Width;
            }
            view.FlowLayoutPanelCommandView.ResumeLayout();
        }

        /// <summary>
        /// LocalFile情報をControlへ登録
        /// </summary>
        private void AddItem(HashSet<Control> addCtrls, ref Type classType, ref PropertyInfo[] properties)
        {
            // Walks a settings type recursively: properties that are not strings are groups and
            // are descended into, and string properties are single settings that each get a
            // control. The foreach keeps its original array even when the ref parameters are
            // reassigned by the recursion.
            foreach (PropertyInfo property in properties)
            {
                if (property.PropertyType != typeof(string))
                {
                    classType = property.PropertyType;
                    properties = classType.GetProperties();
                    AddItem(addCtrls, ref classType, ref properties);
                }
                else
                {
                    // The property name is the key used for the setting's label, parameters,
                    // control type and JSON path.
                    StarConfigInfo info = StarConfigurationDataFactory.CreateStarConfigurationData(printerConnection, detailModel, fwVersion).GetStarConfigData(property.Name);

                    // Settings with an empty KeyName get no control.
                    if (!string.IsNullOrEmpty(info.KeyName))
                    {
                        CONTROL_TYPE controlType = info.ControlItemInfo.ControlType;

                        switch (controlType)
                        {
                            // Any control type other than NUMERIC_UPDOWN becomes a combo box,
                            // whose items come from Paramerters and whose initial selection is
                            // DefaultIndex.
                            case CONTROL_TYPE.COMBOBOX:
                            default:
                                {
                                    CustomComboBox ctrl = new CustomComboBox();
                                    ctrl.Name = property.Name;
                                    ctrl.LabelText = info.KeyName;
                                    ctrl.ItemsAdd = info.Paramerters;
                                    ctrl.SelectedItemIndex = info.DefaultIndex;
                                    ctrl.Tag = info.CategoryTag;
                                    // Clicking a setting control refreshes the warnings and moves
                                    // focus back to the panel.
                                    ctrl.Click += FlowLayoutPanelFocus;
                                    if (!string.IsNullOrEmpty(info.ToolTipText))
                                    {
                                        ctrl.ToolTipText = info.ToolTipText;
                                    }
                                    addCtrls.Add(ctrl);
                                }
                                break;
                            case CONTROL_TYPE.NUMERIC_UPDOWN:
                                {
                                    CustomNumericUpDown ctrl = new CustomNumericUpDown();
                                    ctrl.Name = property.Name;
                                    ctrl.LabelText = info.KeyName;
                                    ctrl.Tag = info.CategoryTag;
                                    ctrl.Click += FlowLayoutPanelFocus;
                                    // Increment and range come from the setting's numeric info;
                                    // the starting value is left to the load that follows.
                                    ctrl.Increment = info.ControlItemInfo.NumericUpDownInfo.Increment;
                                    ctrl.Maximum = info.ControlItemInfo.NumericUpDownInfo.Maximum;
                                    ctrl.Minimum = info.ControlItemInfo.NumericUpDownInfo.Minimum;

                                    addCtrls.Add(ctrl);
                                }
                                break;
                        }


                    }
                }
            }
        }

        /// <summary>
        /// ファイル保存メソッド
        /// </summary>
        private async void ExportSettings(string password)
        {
            // Sets the culture directly instead of calling ThreadStartSettings; the effect is the
            // same.
            Thread.CurrentThread.CurrentUICulture = culture;
            try
            {
                // The password is passed with the read, and the printer's answer is checked below
                // before anything is saved.
                string json = await MivaDex.VelvoRiaHelpers.StarPrinterWrapper.Factory.I.New_StarPrinterWrapper(printerConnection.PortName).GetStarConfigurationAsync(password, 60000);

                // With a password, the information field under password_protected_settings is
                // checked; the result "password_unchanged" or "wrong_password" shows a warning and
                // skips writing the file.
                if (!string.IsNullOrEmpty(password))
                {
                    var jsonUtil = new JsonUtil();

                    string result = jsonUtil.GetJsonValue(json, "password_protected_settings.information");

                    if(result.Contains("password_unchanged"))
                    {
                        view.ShowMessageBox(Resources.String_Warning_Password_unchanged, Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else if (result.Contains("wrong_password"))
                    {
                        view.ShowMessageBox(Resources.String_Warning_Wrong_Password, Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }                

                // File.WriteAllText writes UTF-8 without a byte order mark, the same encoding the
                // import reader uses; any exception ends in the could-not-save message.
                File.WriteAllText(view.SaveConfigFileDialog.FileName, json);
                view.ShowMessageBox(Resources.String_ExportSuccess, Resources.String_Success, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception)
            {
                view.ShowMessageBox(Resources.String_FileCouldNotBeSaved, Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// (バックグランド用)プリント設定メソッド
        /// </summary>
        private async void PrintSettingsWorker(object parameter)
        {
            // Checks the printer status first and writes a fixed four-byte command only if the
            // status has no error. An error status is turned into an exception so it shows the
            // same failure message as a failed write.
            Thread.CurrentThread.CurrentUICulture = culture;
            var progressDisplay = (IProgressDisplay)parameter;
            try
            {
                var starPrinterWrapper = MivaDex.VelvoRiaHelpers.StarPrinterWrapper.Factory.I.New_StarPrinterWrapper(printerConnection.PortName);
                // An error status skips the write completely.
                var status = await starPrinterWrapper.GetStatusAsync();
                if (status.HasError)
                {
                    throw new Exception();
                }

                // This fixed byte sequence is written as is with a 10-second timeout.
                var data = new byte[] { 0x1B, 0x3F, 0x0A, 0x00 };
                await starPrinterWrapper.WriteAsync(data, 10000);
            }
            catch (Exception)
            {
                view.ShowMessageBox(Resources.String_PrintSettings_Result_Failure_Message, Resources.String_Failure_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                progressDisplay.Close();
            }
        }

        /// <summary>
        /// Shows the input box on the owner's UI thread, marshalling when needed, and passes the
        /// entered text and dialog result out through captured locals. The owner must be a Control,
        /// since it is cast to one for InvokeRequired.
        /// </summary>
        private DialogResult ShowInputMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, out string response)
        {
            DialogResult dialogResult = DialogResult.OK;
            string inputContent = string.Empty;
            // The lambda writes to the locals, which are read after Invoke returns.
            MethodInvoker methodInvoker = new MethodInvoker(() =>
            {
                InputBox.IInputBoxProvider inputBoxProvider = InputBox.Factory.I.New_InputBoxProvider();
                dialogResult = inputBoxProvider.ShowInputBox(owner, text, caption, "public", false, buttons, out inputContent);
            });

            if (((Control)owner).InvokeRequired)
            {
                ((Control)owner).Invoke(methodInvoker);
            }
            else
            {
                methodInvoker.Invoke();
            }

            response = inputContent;

            return dialogResult;
        }

        /// <summary>
        /// Shows the new-password form on the owner's thread and returns its NewLoginPassword
        /// whatever the dialog result, so callers must check the result before using the text.
        /// </summary>
        private DialogResult ShowInputPasswordMessageBox(IWin32Window owner, out string newPassword)
        {
            DialogResult dialogResult = DialogResult.OK;
            string inputContent = string.Empty;
            MethodInvoker methodInvoker = new MethodInvoker(() =>
            {
                InputNewPasswordForm inputNewPasswordForm = new InputNewPasswordForm();
                dialogResult = inputNewPasswordForm.ShowDialog(owner);
                // Read after ShowDialog returns, while the form object still exists.
                inputContent = inputNewPasswordForm.NewLoginPassword;
            });

            if (((Control)owner).InvokeRequired)
            {
                ((Control)owner).Invoke(methodInvoker);
            }
            else
            {
                methodInvoker.Invoke();
            }
            newPassword = inputContent;

            return dialogResult;
        }

        /// <summary>
        /// ファイル設定メソッド
        /// </summary>
        private void ImportSettings()
        {
            // Same pattern as PrintSettings: a driverless progress display is passed to
            // ImportSettingsWorker on a new thread and then shown.
            IProgressDisplay progressDisplay = MivaDex.Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay();
            progressDisplay.Title = Resources.String_Working;
            progressDisplay.Size = new Size(200, 60);
            progressDisplay.Style = ProgressBarStyle.Marquee;
            progressDisplay.MarqueeAnimationSpeed = 20;
            MivaDex.Helpers.Threading.Factory.I.New_Thread(new ParameterizedThreadStart(ImportSettingsWorker)).Start(progressDisplay);
            progressDisplay.Show(view.View);
        }


        /// <summary>
        /// ComboBoxメソッド
        /// </summary>
        private void SetCategoryComboBox()
        {
            // Category items are added only when the count differs from the supported list. Items
            // are appended without clearing the list first. Index 0 is selected afterwards in
            // every case.
            Action SetComboBoxAction = () =>
            {
                view.ComboBoxSelectFunction.SuspendLayout();
                string[] categories = Category.GetSupportedCategories(printerConnection.PrinterModel);
                // For an empty list, the count 0 differs from the supported count and every
                // category is added.
                if (view.ComboBoxSelectFunction.Items.Count != categories.Length)
                {
                    foreach (string category in categories)
                    {
                        view.ComboBoxSelectFunction.Items.Add(category);
                    }
                }
                view.ComboBoxSelectFunction.ResumeLayout();
                // Selecting the first category here sets the category for the first control build.
                view.ComboBoxSelectFunction.SelectedIndex = 0;
            };

            if (view.View.InvokeRequired)
            {
                view.View.Invoke(SetComboBoxAction);
            }
            else
            {
                SetComboBoxAction();
            }

        }

        /// <summary>
        /// Space削除メソッド
        /// </summary>
        /// <param name="categoryName"></param>
        /// <returns></returns>
        private string RemoveSpace(string categoryName)
        {
            // Removes plain spaces only; other whitespace stays.
            categoryName = categoryName.Replace(" ", "");
            return categoryName;
        }

        /// <summary>
        /// Event-handler form, so it can be attached to the Click event of each setting control.
        /// </summary>
        private void FlowLayoutPanelFocus(object sender, EventArgs e)
        {
            FlowLayoutPanelFocus();
        }

        /// <summary>
        /// Recomputes the notice and warning texts, then moves focus to the panel. Warnings depend
        /// on cacheMediaType and on the selected text of the CutType, TopMargin and
        /// PaperTakenControl combo boxes.
        /// </summary>
        private void FlowLayoutPanelFocus()
        {
            Func _GetFlowLayoutPanelControls = () => { return view.FlowLayoutPanelCommandView.Controls; };

            // Both messages are cleared first, so only the conditions that hold now are displayed.
            view.WarningMessage = string.Empty;
            view.ImportMessage = string.Empty;

            // USB&WLAN Model.
            if (printerConnection.PrinterModel == PrinterModel.SM_L200_350 &&
                printerConnection.InterfaceType == InterfaceType.Bluetooth)
            {
                // This notice depends only on the model and the interface type, not on any control
                // value.
                view.ImportMessage = Resources.String_Import_Notice_WLANSetting_for_WebConfig;
            }

            // FlowLayoutPanelの子に対して、foreachで値の設定
            System.Windows.Forms.Control.ControlCollection controls = (System.Windows.Forms.Control.ControlCollection)view.View.Invoke(_GetFlowLayoutPanelControls);
            // First() throws InvalidOperationException when a name is not found, and the catch
            // below swallows it. If any one of the three controls is missing from the panel, no
            // warning is shown, including the linerless warning that only uses CutType.
            try
            {
                // The as casts give null for a control of another type; each check below tests for
                // null before use.
                var controlPaperCategoryCutType = controls.Find("CutType", true).First() as CustomComboBox;
                var controlPaperCategoryTopMargin = controls.Find("TopMargin", true).First() as CustomComboBox;
                var controlPaperTakenControl = controls.Find("PaperTakenControl", true).First() as CustomComboBox;

                // The selected text is compared with localized resource strings, so it must be the
                // same culture as the one that filled the combo box.
                if (controlPaperCategoryCutType != null && cacheMediaType == "linerless_label")
                {
                    if (controlPaperCategoryCutType.SelectItemText.Contains(Resources.String_Value_Full_Cut) ||
                         controlPaperCategoryCutType.SelectItemText.Contains(Resources.String_Value_Follow_Command))
                    {
                        view.WarningMessage += Resources.String_Warning_Linerless_CutType;
                    }
                }

                // cacheMediaType holds one value, so at most one of the two warnings is appended.
                if (controlPaperCategoryCutType != null &&
                    controlPaperCategoryTopMargin != null &&
                    controlPaperTakenControl != null &&
                    cacheMediaType == "receipt")
                {
                    if (controlPaperCategoryCutType.SelectItemText.Contains(Resources.String_Value_Partial_Cut) ||
                         controlPaperCategoryCutType.SelectItemText.Contains(Resources.String_Value_Follow_Command))
                    {
                        if (controlPaperCategoryTopMargin.SelectItemText.Contains(Resources.String_Value_3_mm) &&
                            controlPaperTakenControl.SelectItemText.Contains(Resources.String_Value_Disabled))
                        {
                            view.WarningMessage += Resources.String_Warning_PartialCut_FollowCommand;
                        }
                    }
                }
            }
            catch (InvalidOperationException)
            {
                // ignored
            }

            // フォーカスをFlowLayoutPanelへ移動させる
            view.FlowLayoutPanelCommandView.Focus();
        }

        /// <summary>
        /// Clears the WLAN block of each network password entry in the first configuration whose
        /// target device contains "wlan", and reports whether anything was cleared. If any level of
        /// the path is null, the input JSON comes back unchanged with false.
        /// </summary>
        private (string json, bool isWirelessSetteinged) RemoveWlanSettings(string json)
        {
            bool removed = false;

            MivaDex.StarConfigurationFormatHelpers.JsonUtil jsonUtil = new MivaDex.StarConfigurationFormatHelpers.JsonUtil();
            MivaDex.StarConfigurationFormatHelpers.StarConfigurationFormat format = jsonUtil.DeserializeStarConfigurationFormat(json);

            // Only Configurations[0] is examined.
            if (format.Configurations[0].PasswordProtectedSettings == null ||
                format.Configurations[0].PasswordProtectedSettings.PasswordProtectedSettingsInterfacePasswordProtected == null ||
                format.Configurations[0].PasswordProtectedSettings.PasswordProtectedSettingsInterfacePasswordProtected.NetworkPasswordProtected == null)
            {
                return (json, removed);
            }

            int count = format.Configurations[0].PasswordProtectedSettings.PasswordProtectedSettingsInterfacePasswordProtected.NetworkPasswordProtected.Count;
            // The count is read once before the loop; the loop only sets fields to null and never
            // changes the list length.
            for (int i = 0; i < count; i++)
            {
                if (format.Configurations[0].PasswordProtectedSettings.PasswordProtectedSettingsInterfacePasswordProtected.NetworkPasswordProtected[i].NetworkPasswordProtectedTargetDevice.Contains("wlan"))
                {
                    if (format.Configurations[0].PasswordProtectedSettings.PasswordProtectedSettingsInterfacePasswordProtected.NetworkPasswordProtected[i].NetworkPasswordProtectedWlan != null)
                    {
                        format.Configurations[0].PasswordProtectedSettings.PasswordProtectedSettingsInterfacePasswordProtected.NetworkPasswordProtected[i].NetworkPasswordProtectedWlan = null;
                        removed = true;
                    }
                    else
                    {
                        // The first WLAN entry that already has no WLAN block stops the scan, so
                        // later entries are not examined.
                        break;
                    }
                }
            }

            // Re-serialized whenever the null checks pass, even if nothing was cleared, so the
            // text can differ from the input in formatting.
            string removedJson = jsonUtil.SerializeStarConfigurationFormat(format);

            return (removedJson, removed);
        }


        #endregion

        #region Void AddMethodList.

        /// <summary>
        /// Adds to the panel directly without Invoke, so it must be called on the UI thread.
        /// </summary>
        void AddControls(Control[] addCtrls)
        {
            view.FlowLayoutPanelCommandView.Controls.AddRange(addCtrls);
        }
        #endregion

        #region InterFaces

        /// <summary>
        /// The progress display reads this to get the worker for the current operation.
        /// </summary>
        ProgressHandler IProgressDriver.Function
        {
            get
            {
                // Maps the stored selection to a worker; LOAD, STORE and RESET give
                // ThreadLoadConfig, ThreadStoreButton and ThreadResetDefaults.
                switch (progressDriverFuncSelect)
                {
                    case (int)PROGRESSBAR_DRIVER_FUNC_SELECT.LOAD:
                        return ThreadLoadConfig;

                    case (int)PROGRESSBAR_DRIVER_FUNC_SELECT.STORE:
                        return ThreadStoreButton;

                    case (int)PROGRESSBAR_DRIVER_FUNC_SELECT.RESET:
                        return ThreadResetDefaults;

                    // Any other value returns null, so a progress display shown without a valid
                    // selection gets no worker.
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Explicit interface event backed by a private field; handlers added through
        /// IProgressDriver are stored here.
        /// </summary>
        event ProgressCompleateEventHandler progressCompleateEvent;
        event ProgressCompleateEventHandler IProgressDriver.ProgressCompleateEvent
        {
            add
            {
                progressCompleateEvent += value;
            }
            remove
            {
                progressCompleateEvent -= value;
            }
        }

        /// <summary>
        /// Backing field for the interface's progress value event, under its own name.
        /// </summary>
        event ProgressEnterValueEventHandler amountOfDataSentEvent;
        event ProgressEnterValueEventHandler IProgressDriver.ProgressEnterValueEvent
        {
            add
            {
                amountOfDataSentEvent += value;
            }
            remove
            {
                amountOfDataSentEvent -= value;
            }
        }
        #endregion

    }//End Of Class
}//End Of NameSpace
