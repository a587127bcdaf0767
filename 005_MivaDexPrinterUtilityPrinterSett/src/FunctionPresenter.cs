using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.Xml;
using MivaDex.Helpers.CommandBuilders;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.PrinterSettingsFn.Properties;
using MivaDex.StarIO;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// The settings page's presenter: fills the page with the settings of the chosen category and
    /// carries out load, store, print, export, import and restore-defaults.
    /// </summary>
    internal class FunctionPresenter
    {
        private const int PortTimeout = 10000;

        private readonly IFunctionView view;
        private readonly IPrinterSettings printerSettings;
        private readonly IPrinterConnection printerConnection;
        private readonly List<IDisposable> settingPresenters = new List<IDisposable>();
        private readonly CombinationInfo combinationInfo = new CombinationInfo();

        public FunctionPresenter(IFunctionView view, IPrinterSettings printerSettings, IPrinterConnection printerConnection)
        {
            this.view = view;
            this.printerSettings = printerSettings;
            this.printerConnection = printerConnection;

            view.SubscribeCategorySelectedEvent(WhenCategorySelected);
            view.SubscribePrintSettingsRequestedEvent(PrintSettings);
            view.SubscribeStoreSettingsRequestedEvent(StoreSettings);
            view.SubscribeLoadSettingsRequestedEvent(LoadSettings);
            view.SubscribeSerializeSettingsRequestedEvent(SerializeSettings);
            view.SubscribeDeserializeSettingsRequestedEvent(DeserializeSettings);
            view.SubscribeLoadViewRequestedEvent(UpdateView);
            view.SubscribeSetDefaultsEvent(SetDefaults);

            // Nothing is stored before the printer's own values have been loaded (or a file imported).
            view.EnableStoreFeature(false);
            UpdateView();
        }

        /// <summary>
        /// Shows the categories and the rows of the selected one again, each row enabled as the
        /// current region and black-mark choices allow.
        /// </summary>
        public void UpdateView()
        {
            ISetting[] all = printerSettings.Settings;
            combinationInfo.Region = all.Any(s => s.IsRegionSetting && !s.Sbcs) ? Region.Dbcs : Region.Sbcs;
            combinationInfo.BlackMarkEnabled = all.Any(s => s.Bank == 0x01 && s.SelectedBitset == 0x100 && s.SeriesNo == 0 && s.SelectedOptionIndex > 0);

            printerSettings.RefreshCategories();
            view.ShowCategories(printerSettings.Categories.Select(CategoryText).ToArray(), CategoryText(printerSettings.SelectedCategory));

            foreach (IDisposable presenter in settingPresenters) presenter.Dispose();
            settingPresenters.Clear();
            var rows = new List<Control>();
            foreach (ISetting setting in printerSettings.CurrentSettings)
            {
                ISettingView settingView = Factory.I.New_SettingView();
                settingPresenters.Add(Factory.I.New_SettingPresenter(settingView, setting, combinationInfo));
                rows.Add(settingView.View);
            }
            view.PopulateCategory(rows.ToArray());
        }

        private static string CategoryText(CatId id)
        {
            return Resources.ResourceManager.GetString(id == CatId.CharacterEncoding ? "Cat_CharacterEncoding_And_Font" : "Cat_" + id, Resources.Culture);
        }

        private void WhenCategorySelected(string category)
        {
            printerSettings.SelectedCategory = printerSettings.Categories.FirstOrDefault(id => CategoryText(id) == category);
            UpdateView();
        }

        private DialogResult Message(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return view.ShowMessageBox(view.View, text, caption, buttons, icon);
        }

        /// <summary>Opens the printer's port, runs the work and releases the port; false when the port failed.</summary>
        private bool WithPort(Action<ICommunicationFacade> work)
        {
            ICommunicationFacade facade = Factory.I.New_StarIOFacade();
            try
            {
                facade.GetPort(printerConnection.PortName, printerConnection.PortSettings, PortTimeout);
                work(facade);
                return true;
            }
            catch (PortException)
            {
                return false;
            }
            finally
            {
                facade.ReleasePort();
            }
        }

        private void LoadSettings()
        {
            bool loaded = WithPort(facade =>
            {
                foreach (var bank in printerSettings.SettingsAll.GroupBy(s => (byte)s.Bank))
                {
                    ushort bankData = facade.LoadMemorySwitchBankData(bank.Key, StarCommandBuilder.BuildMswBankDataRegularExpression(bank.Key));
                    foreach (ISetting setting in bank)
                    {
                        setting.SetDefaultOptionIndex(bankData);
                        setting.RewindDefault();
                    }
                }
            });
            if (!loaded)
            {
                Message(Resources.Msg_PrinterOffline_Message, Resources.Msg_Failure_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            view.EnableStoreFeature(true);
            UpdateView();
        }

        /// <summary>
        /// The bit set and reset commands that give every shown setting its selected option, one
        /// pair per memory switch.
        /// </summary>
        private static List<byte[]> BitCommands(IEnumerable<ISetting> settings)
        {
            var commands = new List<byte[]>();
            foreach (var bank in settings.Where(s => s.Options.Length > 0).GroupBy(s => (byte)s.Bank))
            {
                ushort positive = 0, negative = 0;
                foreach (ISetting setting in bank)
                {
                    positive |= setting.Option.GetPositiveBits(setting.SelectedBitset);
                    negative |= setting.Option.GetNagativeBits(setting.SelectedBitset);
                }
                commands.Add(StarCommandBuilder.BuildMswBitSetCommand(bank.Key, positive));
                commands.Add(StarCommandBuilder.BuildMswBitResetCommand(bank.Key, negative));
            }
            return commands;
        }

        private void StoreSettings(StarCommandBuilder.MswCmdType commandType)
        {
            if (Message(Resources.Msg_StoreCurrentSetting, Resources.Msg_StoreCurrentSetting_Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            ISetting[] settings = printerSettings.Settings;
            ISetting usbClass = settings.FirstOrDefault(s => s.Title == Resources.SettingF_USB_Class_Title && s.SelectedOptionIndex != s.DefaultOptionIndex);
            List<byte[]> commands = BitCommands(settings);
            commands.Add(StarCommandBuilder.BuildMswStoreCommand(commandType));
            if (!WithPort(facade => facade.SendAllData(StarCommandBuilder.Projection(commands), false)))
            {
                Message(Resources.Msg_StoreResult_Failure_Message, Resources.Msg_Failure_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Message(Resources.Msg_StoreResult_Success_Message, Resources.Msg_StoreResult_Success_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);

            // A new USB class gives the printer a new device, so its Windows printer queue is renamed.
            if (usbClass != null && printerConnection.InterfaceType == InterfaceType.USB)
            {
                Message(Resources.Msg_UsbClassNote, Resources.Msg_Information_Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (!RenamePrinterQueue())
                {
                    Message(Resources.Msg_PrinterQueueNameChanged_Fail_Message, Resources.Msg_Warning_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>Renames the Windows printer queue on the connection's port to the model's name (Windows only).</summary>
        private bool RenamePrinterQueue()
        {
            try
            {
                string port = printerConnection.PortName.Replace("'", "''");
                using (var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Printer WHERE PortName = '" + port + "'"))
                {
                    foreach (ManagementObject printer in searcher.Get())
                    {
                        printer.InvokeMethod("RenamePrinter", new object[] { "Star " + printerSettings.Model });
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void PrintSettings()
        {
            byte[] selfPrint = StarCommandBuilder.BuildMswStoreCommand(StarCommandBuilder.MswCmdType.StoreAndSelfPrint);
            if (WithPort(facade => facade.SendAllData(selfPrint, false)))
            {
                Message(Resources.Msg_PrintSettings_Result_Success_Message, Resources.Msg_Information_Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                Message(Resources.Msg_PrintSettings_Result_Failure_Message, Resources.Msg_Failure_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Writes the model and each setting's selected option as XML.</summary>
        private void SerializeSettings(string filename)
        {
            var document = new XmlDocument();
            document.AppendChild(document.CreateXmlDeclaration("1.0", "utf-8", null));
            document.AppendChild(document.CreateComment(Resources.Msg_StoreSettingSchemeComment));
            XmlElement root = document.CreateElement("PrinterSettings");
            root.SetAttribute("Model", printerSettings.Model);
            document.AppendChild(root);
            foreach (ISetting setting in printerSettings.Settings)
            {
                XmlElement element = document.CreateElement("Setting");
                element.SetAttribute("Bank", setting.Bank.ToString());
                element.SetAttribute("Mask", setting.SelectedBitset.ToString());
                element.SetAttribute("SeriesNo", setting.SeriesNo.ToString());
                element.SetAttribute("Title", setting.Title);
                element.SetAttribute("Option", setting.SelectedOptionIndex.ToString());
                root.AppendChild(element);
            }
            try
            {
                document.Save(filename);
            }
            catch (UnauthorizedAccessException)
            {
                Message(Resources.Msg_ExportResult_UnauthorizedAccess_Message, Resources.Msg_ExportResult_Fail_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (IOException)
            {
                Message(Resources.Msg_ExportResult_Fail_Message, Resources.Msg_ExportResult_Fail_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Message(Resources.Msg_ExportResult_Success_Message, Resources.Msg_ExportResult_Success_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>Takes the selections of an exported file; a file for another model changes nothing.</summary>
        private void DeserializeSettings(string filename)
        {
            var selections = new List<KeyValuePair<SettingBaseInfo, int>>();
            string model;
            try
            {
                var document = new XmlDocument();
                document.Load(filename);
                XmlElement root = document.DocumentElement;
                model = root.GetAttribute("Model");
                if (root.Name != "PrinterSettings" || model.Length == 0) throw new FormatException();
                foreach (XmlElement element in root.GetElementsByTagName("Setting"))
                {
                    var info = new SettingBaseInfo(byte.Parse(element.GetAttribute("Bank")), ushort.Parse(element.GetAttribute("Mask")),
                        element.GetAttribute("Title"), ushort.Parse(element.GetAttribute("SeriesNo")));
                    selections.Add(new KeyValuePair<SettingBaseInfo, int>(info, int.Parse(element.GetAttribute("Option"))));
                }
            }
            catch (IOException)
            {
                Message(Resources.Msg_ImportResult_Fail_Message, Resources.Msg_ImportResult_Fail_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception e) when (e is XmlException || e is FormatException || e is OverflowException)
            {
                Message(Resources.Msg_BrokenFile_Message, Resources.Msg_BrokenFile_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!printerSettings.IsMatchFor(model))
            {
                Message(string.Format(Resources.Msg_ImportResult_InvalidFile_MessageFormat, model), Resources.Msg_ImportResult_InvalidFile_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            foreach (var selection in selections)
            {
                ISetting setting = printerSettings.SettingData.Find(selection.Key);
                if (setting != null && selection.Value >= 0 && selection.Value < setting.Options.Length)
                {
                    setting.SelectedOptionIndex = selection.Value;
                }
            }
            view.EnableStoreFeature(true);
            UpdateView();
            Message(Resources.Msg_ImportResult_Success_Message, Resources.Msg_ImportResult_Success_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Puts the printer back to its defaults: the wizard asks for the Asian-character setting
        /// (SK1 models take it as built), then the printer gets the rollback command, that choice
        /// and a store, and the page loads the printer's values again.
        /// </summary>
        private void SetDefaults()
        {
            if (Message(Resources.Msg_RevertSettings_Confirmation_Description, Resources.Msg_RevertSettings_Confirmation_Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
            {
                return;
            }

            ISetDefaultsWizardView wizardView = Factory.I.New_SetDefaultsWizardView();
            SetDefaultsWizardPresenter wizard = Factory.I.New_SetDefaultsWizardPresenter(view.View, wizardView, printerConnection);
            try
            {
                DefaultSettingWizardResult result = printerConnection.PrinterModel.ToString().StartsWith("SK") ? wizard.NoShowViewSK1() : wizard.ShowView();
                if (result.Result != DialogResult.OK)
                {
                    return;
                }
                var commands = new List<byte[]> { StarCommandBuilder.BuildMswRollbackDefaultCommand() };
                commands.AddRange(BitCommands(result.Settings));
                commands.Add(StarCommandBuilder.BuildMswStoreCommand(StarCommandBuilder.MswCmdType.Store));
                if (!WithPort(facade => facade.SendAllData(StarCommandBuilder.Projection(commands), false)))
                {
                    Message(Resources.Msg_StoreResult_Failure_Message, Resources.Msg_Failure_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            finally
            {
                wizard.DisposeSettings();
                wizardView.View.Dispose();
            }
            LoadSettings();
        }

        /// <summary>
        /// What the set-defaults wizard ended with, and the settings it showed.
        /// </summary>
        public class DefaultSettingWizardResult
        {
            public DefaultSettingWizardResult(DialogResult result, ISetting[] settings)
            {
                Result = result;
                Settings = settings;
            }

            public DialogResult Result { get; }
            public ISetting[] Settings { get; }
        }
    }
}
