/*
 * Loads the printer's one-touch label settings into a view and writes edited settings back. Each
 * printer exchange runs on a new thread while a marquee progress display is shown, and the worker
 * closes that display when it finishes. The static OneTouchLabelDictionary.oneTouchLabelDic is
 * shared state keyed by label number. It is filled by parsing the printer's configuration or by
 * the logo settings dialog, and Apply reads entries 1, 2 and 3 from it. View updates made from
 * workers are marshalled to the UI thread through Invoke.
 */
using MivaDex.Helpers.ProgressDisplay;
using MivaDex.Helpers.Threading;
using MivaDex.PrinterUtility.OneTouchLabelFn.Properties;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.StarCommandManager.Command;
using MivaDex.StarCommandManager.CommandParser;
using MivaDex.StarConfigurationFormatHelpers;
using MivaDex.VelvoRiaHelpers.StarPrinterWrapper;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Collections.Generic;
using ProgressDisplayFactory = MivaDex.Helpers.ProgressDisplay.Factory;
using ThreadingFactory = MivaDex.Helpers.Threading.Factory;
using PrinterWrapperFactory = MivaDex.VelvoRiaHelpers.StarPrinterWrapper.Factory;

namespace MivaDex.PrinterUtility.OneTouchLabelFn
{
    /// <summary>
    /// Wires view events to printer I/O. All results reach the view through its properties and
    /// message boxes.
    /// </summary>
    class OneTouchLabelPresenter
    {
        private IOneTouchLabelView view;
        private IPrinterConnection printerConnection;
        /// <summary>
        /// Filled from the printer's model name during the initial load, or set to null when no
        /// model name is reported. It is passed to LogoSettingsView as is.
        /// </summary>
        private PrinterDetailModel detailModel;
        private StarConfigurationFormat starConfigurationFormat;

        /// <summary>
        /// Stays empty until an initial load succeeds. Apply writes it back as the DeviceName, so
        /// applying before a load sends an empty name.
        /// </summary>
        private string deviceName = string.Empty;

        public OneTouchLabelPresenter(IOneTouchLabelView _view, IPrinterConnection _printerConnection)
        {
            this.view = _view;

            this.printerConnection = _printerConnection;

            this.view.SubscribeOneTouchLabelViewLoadEvent(WhenInitViewLoaded);
            this.view.SubscribeOneTouchLabelViewReloadEventHandler(WhenReloadClicked);
            this.view.SubscribeOneTouchLabelApplyClickEvent(WhenApplyClicked);
            this.view.SubscribeOneTouchLabelSelectedRadioButtonEvent(WhenRadioButtonSelected);
            this.view.SubscribeOneTouchLabelUpdateDictionaryEvent(WhenUpdateOneTouchLabelDictionary);
            this.view.SubscribeOneTouchLabelSettingButtonClickedEvent(WhenLogoSettingButtonClicked);
        }

        /// <summary>
        /// Reads the first three OneTouchLabel entries of the first configuration. Fewer entries
        /// throw, and the caller catches this. The key comes from each entry's own
        /// OneTouchLabelNumber, not from i. For example, an entry numbered 2 with cut type
        /// "full_cut" is stored under key 2 with the FullCut display string.
        /// </summary>
        private void ParseOneTouchLabelInfo(StarConfigurationFormat starConfigurationFormat)
        {
            for (int i = 0; i < 3; i++)
            {
                int one_Touch_Label_Number = starConfigurationFormat.Configurations[0].PrinterButton.OneTouchLabel[i].OneTouchLabelNumber;
                string one_Touch_Label_CutType = starConfigurationFormat.Configurations[0].PrinterButton.OneTouchLabel[i].OneTouchLabelCutType;
                string one_Touch_Label_LogoKeycode = starConfigurationFormat.Configurations[0].PrinterButton.OneTouchLabel[i].OneTouchLabelLogoKeycode;
                UpdateOneTouchLabelDictionary(new OneTouchLabelInfo(one_Touch_Label_Number, one_Touch_Label_LogoKeycode, one_Touch_Label_CutType, GetTranslatedCutTypeString(one_Touch_Label_CutType)));
            }
        }

        private void WhenUpdateOneTouchLabelDictionary(OneTouchLabelInfo oneTouchLabelInfo)
        {
            this.UpdateOneTouchLabelDictionary(oneTouchLabelInfo);
        }

        /// <summary>
        /// Overwrites any entry already stored for that number, so with duplicate numbers the last
        /// one wins.
        /// </summary>
        private void UpdateOneTouchLabelDictionary(OneTouchLabelInfo oneTouchLabelInfo)
        {
            int number = oneTouchLabelInfo.Number;
            OneTouchLabelDictionary.oneTouchLabelDic[number] = oneTouchLabelInfo;
        }

        /// <summary>
        /// Maps the printer's cut type codes to display strings. An unrecognised code, for example
        /// "xyz", is returned unchanged.
        /// </summary>
        private string GetTranslatedCutTypeString(string cuttype)
        {
            string TranslatedCutType = cuttype;
            switch (cuttype)
            {
                case "none":
                    TranslatedCutType = Resources.String_NoCut;
                    break;
                case "partial_cut":
                    TranslatedCutType = Resources.String_PartialCut;
                    break;
                case "full_cut":
                    TranslatedCutType = Resources.String_FullCut;
                    break;
                case "tear_bar":
                    TranslatedCutType = Resources.String_TeadBar;
                    break;
            }

            return TranslatedCutType;
        }

        /// <summary>
        /// Defers the load until the first Paint so the view exists when it becomes the progress
        /// display's owner.
        /// </summary>
        private void WhenInitViewLoaded()
        {
            this.view.View.Paint += this.Shown;
        }

        private void Shown(object sender, EventArgs e)
        {
            // Unsubscribing first makes the load run once, not on every repaint.
            this.view.View.Paint -= this.Shown;

            var progressDisplay = ProgressDisplayFactory.I.New_ProgressDisplay();

            progressDisplay.Title = Resources.String_Communicating;
            progressDisplay.Size = new Size(200, 60);
            progressDisplay.Style = ProgressBarStyle.Marquee;
            progressDisplay.MarqueeAnimationSpeed = 20;

            // The progress display is the thread argument, and the worker closes it in every case.
            ThreadingFactory.I.New_Thread(this.LoadInitViewWorker).Start(progressDisplay);

            progressDisplay.Show(this.view.View);
        }

        private void WhenReloadClicked()
        {
            var progressDisplay = ProgressDisplayFactory.I.New_ProgressDisplay();

            progressDisplay.Title = Resources.String_Communicating;
            progressDisplay.Size = new Size(200, 60);
            progressDisplay.Style = ProgressBarStyle.Marquee;
            progressDisplay.MarqueeAnimationSpeed = 20;

            ThreadingFactory.I.New_Thread(this.LoadInitViewWorker).Start(progressDisplay);

            progressDisplay.Show(this.view.View);
        }

        /// <summary>
        /// An async void method used as a thread start. A new thread has no synchronization
        /// context, so code after an await may run on a pool thread, which is why view updates go
        /// through the Invoke helpers. The two reads use 10 s and 60 s timeouts. Any exception
        /// disables all three button groups and shows the failure message, and the progress display
        /// is closed after success or failure.
        /// </summary>
        private async void LoadInitViewWorker(object parameter)
        {
            var progressDisplay = (IProgressDisplay)parameter;

            try
            {
                var commandParser = new PrinterInformationParser();

                commandParser = await PrinterWrapperFactory.I.New_StarPrinterWrapper(this.printerConnection.PortName)
                    .GetStarCommandParserAsync(commandParser, 10000) as PrinterInformationParser;

                string value;

                if (commandParser.Informations.TryGetValue(PrinterInformation.ModelName, out value))
                {
                    this.detailModel = PrinterDetailModel.GetByDetailModelName(value);
                }
                else
                {
                    this.detailModel = null;
                }

                var res_starconfig_soft = await PrinterWrapperFactory.I.New_StarPrinterWrapper(this.printerConnection.PortName)
                    .GetStarConfigurationAsync(null, 60000);

                JsonUtil util = new JsonUtil();
                starConfigurationFormat = util.DeserializeStarConfigurationFormat(res_starconfig_soft);

                this.deviceName = starConfigurationFormat.Configurations[0].DeviceName;

                // Only the "one_touch_label" mode loads label details. Any other mode just clears
                // the radio button.
                if (starConfigurationFormat.Configurations[0].PrinterButton.MultiFunctionButton == "one_touch_label")
                {
                    await LoadOneTouchLabelInfo();
                }
                else
                {
                    UpdateOneTouchLabelRadioButtonChecked(false);
                }
            }
            catch (Exception)
            {
                UpdateButtonUIControl(false, false, false);
                this.view.ShowMessageBox(Resources.String_PrintSettings_Result_Failure_Message, Resources.String_Failure_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            progressDisplay.Close();
        }

        /// <summary>
        /// Marshals onto the UI thread when needed. Numbers outside 1 to 3 change nothing. Each
        /// text value is prefixed with a resource label, so cutType "Full cut" for number 2 sets
        /// CutType_Number2 to String_CutType followed by "Full cut".
        /// </summary>
        private void UpdateOneTouchLabelInfo(int oneTouchLabelNumber, string cutType, string keycode, Bitmap bitmap, bool enablePictureRegisteredText)
        {
            MethodInvoker methodInvoker = delegate ()
            {
                if (oneTouchLabelNumber == 1)
                {
                    view.CutType_Number1 = Resources.String_CutType + cutType;
                    view.KeyCode_Number1 = Resources.String_KeyCode + keycode;
                    view.PictureBox_Number1.Image = bitmap;
                    view.EnabledPictureRegistered_Number1 = enablePictureRegisteredText;
                }
                else if (oneTouchLabelNumber == 2)
                {
                    view.CutType_Number2 = Resources.String_CutType + cutType;
                    view.KeyCode_Number2 = Resources.String_KeyCode + keycode;
                    view.PictureBox_Number2.Image = bitmap;
                    view.EnabledPictureRegistered_Number2 = enablePictureRegisteredText;
                }
                else if (oneTouchLabelNumber == 3)
                {
                    view.CutType_Number3 = Resources.String_CutType + cutType;
                    view.KeyCode_Number3 = Resources.String_KeyCode + keycode;
                    view.PictureBox_Number3.Image = bitmap;
                    view.EnabledPictureRegistered_Number3 = enablePictureRegisteredText;
                }
            };

            if (this.view.View.InvokeRequired)
            {
                this.view.View.Invoke(methodInvoker);
            }
            else
            {
                methodInvoker.Invoke();
            }
        }

        /// <summary>
        /// Builds and sends the configuration on a worker thread under a progress display.
        /// </summary>
        private void WhenApplyClicked(bool enableOneTouchLabel)
        {
            var progressDisplay = ProgressDisplayFactory.I.New_ProgressDisplay();

            progressDisplay.Title = Resources.String_Communicating;
            progressDisplay.Size = new Size(200, 60);
            progressDisplay.Style = ProgressBarStyle.Marquee;
            progressDisplay.MarqueeAnimationSpeed = 20;

            ThreadingFactory.I.New_Thread(this.SendStarConfigurationDataWorker).Start(progressDisplay);

            progressDisplay.Show(this.view.View);
        }

        /// <summary>
        /// Sends the configuration with a 60 s timeout, pauses 2 s, then blocks for up to 60 s on
        /// WaitForReconnection. Success is shown only after that wait completes. Any exception,
        /// including the AggregateException from Wait, shows the failure message.
        /// </summary>
        private async void SendStarConfigurationDataWorker(object parameter)
        {
            var progressDisplay = (IProgressDisplay)parameter;

            try
            {
                IStarPrinterWrapper starPrinterWrapper = PrinterWrapperFactory.I.New_StarPrinterWrapper(this.printerConnection.PortName);

                string starConfiguration = CreateStarConfiguration();

                await starPrinterWrapper.SetStarConfigurationAsync(starConfiguration, 60000);

                System.Threading.Thread.Sleep(2000);

                starPrinterWrapper.WaitForReconnection(60000).Wait();

                view.ShowMessageBox(Resources.String_StoreSuccess, Resources.String_Success, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception)
            {
                view.ShowMessageBox(Resources.String_PrintSettings_Result_Failure_Message, Resources.String_Failure_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            progressDisplay.Close();
        }

        /// <summary>
        /// Builds a new format holding one configuration: the device name from the last load,
        /// button mode from the radio button, and labels 1 to 3 read from the dictionary. Each of
        /// those three keys must already be stored by a load or by the settings dialog. The labels
        /// are included even in "feed_button" mode.
        /// </summary>
        private string CreateStarConfiguration()
        {
            var jsonUtil = new JsonUtil();
            var starConfigurationFormat = new StarConfigurationFormat();

            //  Create StarConfigurationFormat
            starConfigurationFormat.Configurations = new List<Configurations>();

            var one_Touch_Label = new List<OneTouchLabel>();

            var label_Number_1 = new OneTouchLabel();
            label_Number_1.OneTouchLabelNumber = 1;
            label_Number_1.OneTouchLabelCutType = OneTouchLabelDictionary.oneTouchLabelDic[1].CutType;
            label_Number_1.OneTouchLabelLogoKeycode = OneTouchLabelDictionary.oneTouchLabelDic[1].KeyCode;

            var label_Number_2 = new OneTouchLabel();
            label_Number_2.OneTouchLabelNumber = 2;
            label_Number_2.OneTouchLabelCutType = OneTouchLabelDictionary.oneTouchLabelDic[2].CutType;
            label_Number_2.OneTouchLabelLogoKeycode = OneTouchLabelDictionary.oneTouchLabelDic[2].KeyCode;

            var label_Number_3 = new OneTouchLabel();
            label_Number_3.OneTouchLabelNumber = 3;
            label_Number_3.OneTouchLabelCutType = OneTouchLabelDictionary.oneTouchLabelDic[3].CutType;
            label_Number_3.OneTouchLabelLogoKeycode = OneTouchLabelDictionary.oneTouchLabelDic[3].KeyCode;

            one_Touch_Label.Add(label_Number_1);
            one_Touch_Label.Add(label_Number_2);
            one_Touch_Label.Add(label_Number_3);

            string getMultiFunctionButton = this.view.EnabledOneTouchLabelRadioButton ? "one_touch_label" : "feed_button";

            var contents = new Configurations()
            {
                DeviceName = this.deviceName,
                PrinterButton = new PrinterButton()
                {
                    MultiFunctionButton = getMultiFunctionButton,
                    OneTouchLabel = one_Touch_Label,
                }
            };

            starConfigurationFormat.Configurations.Add(contents);

            // The serialized text is parsed into a JObject so RemoveNullValues can strip
            // properties left unset before compact JSON is returned.
            JObject jsonObject = JObject.Parse(jsonUtil.SerializeStarConfigurationFormat(starConfigurationFormat));

            jsonUtil.RemoveNullValues(jsonObject);

            return jsonObject.ToString(Newtonsoft.Json.Formatting.None);
        }

        /// <summary>
        /// Always updates the radio button. Only enabling it reloads the label details from the
        /// printer, so disabling changes nothing on the printer until Apply.
        /// </summary>
        private void WhenRadioButtonSelected(bool enableOneTouchLabel)
        {
            UpdateOneTouchLabelRadioButtonChecked(enableOneTouchLabel);

            if(enableOneTouchLabel == true)
            {
                LoadOneTouchLabelInformation();
            }
        }

        private void UpdateOneTouchLabelRadioButtonChecked(bool enableOneTouchLabel)
        {
            MethodInvoker methodInvoker = delegate ()
            {
                view.EnabledOneTouchLabelRadioButton = enableOneTouchLabel;
            };

            if (this.view.View.InvokeRequired)
            {
                this.view.View.Invoke(methodInvoker);
            }
            else
            {
                methodInvoker.Invoke();
            }
        }

        private void LoadOneTouchLabelInformation()
        {
            var progressDisplay = ProgressDisplayFactory.I.New_ProgressDisplay();

            progressDisplay.Title = Resources.String_Communicating;
            progressDisplay.Size = new Size(200, 60);
            progressDisplay.Style = ProgressBarStyle.Marquee;
            progressDisplay.MarqueeAnimationSpeed = 20;

            ThreadingFactory.I.New_Thread(this.LoadOneTouchLabelInfoWorker).Start(progressDisplay);

            progressDisplay.Show(this.view.View);
        }

        /// <summary>
        /// LoadOneTouchLabelInfo catches its own exceptions, so the progress display is always
        /// closed here.
        /// </summary>
        private async void LoadOneTouchLabelInfoWorker(object parameter)
        {
            var progressDisplay = (IProgressDisplay)parameter;

            await LoadOneTouchLabelInfo();

            progressDisplay.Close();
        }

        /// <summary>
        /// Reads the configuration again with a 60 s timeout and refreshes the dictionary. It then
        /// fetches the registered logo for each entry whose key code contains neither "none" nor
        /// "default", and updates that slot. For example, key code "none" is skipped and its slot
        /// keeps whatever it showed before. On success the buttons and the radio button are
        /// enabled. On failure the message is shown first and the buttons are then disabled.
        /// </summary>
        private async Task LoadOneTouchLabelInfo()
        {
            try
            {
                var res_starconfig_soft = await PrinterWrapperFactory.I.New_StarPrinterWrapper(this.printerConnection.PortName).GetStarConfigurationAsync(null, 60000);

                JsonUtil util = new JsonUtil();
                // This local hides the field of the same name, so the field keeps the
                // configuration from the initial load.
                StarConfigurationFormat starConfigurationFormat = util.DeserializeStarConfigurationFormat(res_starconfig_soft);

                ParseOneTouchLabelInfo(starConfigurationFormat);

                string key_code = string.Empty;
                int oneTouchLabelNumber = 1;
                string cut_Type_UIResource = string.Empty;

                // Iterates the whole static dictionary, including any entries stored before this
                // parse.
                foreach (KeyValuePair<int, OneTouchLabelInfo> kvp in OneTouchLabelDictionary.oneTouchLabelDic)
                {
                    key_code = kvp.Value.KeyCode;

                    if(key_code.Contains("none")==false && key_code.Contains("default") == false)
                    {
                        oneTouchLabelNumber = kvp.Value.Number;
                        cut_Type_UIResource = kvp.Value.CutTypeUIResource;

                        Util logoImageUtil = new Util();
                        Bitmap bitmap = null;

                        // Bluetooth connections use the asynchronous logo fetch, and every other
                        // interface uses the synchronous one.
                        if (this.printerConnection.InterfaceType == InterfaceType.Bluetooth)
                        {
                            bitmap = await logoImageUtil.GetRegisteredLogoImageAsync(printerConnection, key_code);
                        }
                        else
                        {
                            bitmap = logoImageUtil.GetRegisteredLogoImage(printerConnection, key_code);
                        }

                        UpdateOneTouchLabelInfo(oneTouchLabelNumber, cut_Type_UIResource, key_code, bitmap, false);
                    }
                }

                UpdateButtonUIControl(true, true, true);

                UpdateOneTouchLabelRadioButtonChecked(true);
            }
            catch (Exception)
            {
                this.view.ShowMessageBox(Resources.String_PrintSettings_Result_Failure_Message, Resources.String_Failure_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                UpdateButtonUIControl(false, false, false);
            }
        }

        /// <summary>
        /// Sets all three button groups together, on the UI thread when called from a worker.
        /// </summary>
        private void UpdateButtonUIControl(bool isSettingButtonEnable, bool isRemoveButtonEnable, bool isApplyButtonEnable)
        {
            MethodInvoker methodInvoker = delegate ()
            {
                view.EnableSettingButtons = isSettingButtonEnable;
                view.EnableRemoveButtons = isRemoveButtonEnable;
                view.EnableApplyButton = isApplyButtonEnable;
            };

            if (this.view.View.InvokeRequired)
            {
                this.view.View.Invoke(methodInvoker);
            }
            else
            {
                methodInvoker.Invoke();
            }
        }

        /// <summary>
        /// Opens the logo settings dialog modally with the current connection and detail model.
        /// Cancel leaves the dictionary and view unchanged. Otherwise the chosen key code, cut type
        /// and bitmap are stored and shown for that slot, but the printer only receives them on
        /// Apply.
        /// </summary>
        private void WhenLogoSettingButtonClicked(int oneTouchLabelNumber)
        {
            try
            {
                // This local hides the view field. The owner window is taken from this.view.
                var view = new LogoSettingsView(this.printerConnection, this.detailModel);
                var result = view.ShowDialog(this.view.View);

                if (result == DialogResult.Cancel)
                {
                    return;
                }

                string key_code = view.KeyCode;
                Bitmap logo_bmp = view.Logo;

                // CutType Value convert
                CutType cutType = view.CutLogoType;
                // These defaults stand for any CutType value not matched below, which is stored as
                // "none" with the NoCut label.
                string cutTypeString = "none";
                string translatedCutTypeString = Resources.String_NoCut;

                if (cutType == CutType.NoCut)
                {
                    translatedCutTypeString = Resources.String_NoCut;
                    cutTypeString = "none";
                }
                else if (cutType == CutType.PartialCut)
                {
                    translatedCutTypeString = Resources.String_PartialCut;
                    cutTypeString = "partial_cut";
                }
                else if (cutType == CutType.FullCut)
                {
                    translatedCutTypeString = Resources.String_FullCut;
                    cutTypeString = "full_cut";
                }
                else if (cutType == CutType.TearBar)
                {
                    translatedCutTypeString = Resources.String_TeadBar;
                    cutTypeString = "tear_bar";
                }

                // The arguments follow the same order as in ParseOneTouchLabelInfo: number, key
                // code, printer cut type code, display string.
                UpdateOneTouchLabelDictionary(new OneTouchLabelInfo(oneTouchLabelNumber, key_code, cutTypeString, translatedCutTypeString));

                // Uses the dialog's bitmap directly instead of fetching the logo back from the
                // printer.
                UpdateOneTouchLabelInfo(oneTouchLabelNumber, translatedCutTypeString, key_code, logo_bmp, false);
            }
            catch (Exception)
            {
                this.view.ShowMessageBox(Resources.String_PrintSettings_Result_Failure_Message, Resources.String_Failure_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                UpdateButtonUIControl(false, false, false);
            }
        }
    }
}
