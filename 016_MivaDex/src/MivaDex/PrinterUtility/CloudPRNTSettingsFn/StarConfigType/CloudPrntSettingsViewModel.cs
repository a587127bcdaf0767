/*
 * Drives the CloudPRNT settings screen for one printer connection: it fetches settings with the
 * current web configuration password, lets the user edit the fetched parameter object, and writes
 * it back. Every edit handler changes a field of the single CloudPrntParameter value and then
 * calls ValidateApplyAndError, which recomputes the per-field error flags and whether Apply is
 * allowed. The Show* flags are how the view model asks the view to open dialogs. A password must
 * be held before any fetch, and a successful fetch comes before any apply. Changes to UI-bound
 * flags mostly go through the captured SynchronizationContext.
 */
using System.Threading.Tasks;
using Reactive.Bindings;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.StarConfigurationFormatHelpers.StarConfigurationFormatData.PasswordProtectedSettings;
using MivaDex.StarConfigurationFormatHelpers.StarConfigurationFormatData.PasswordProtectedSettings.CloudPrnt;
using System.ComponentModel;
using System.Threading;

namespace MivaDex.PrinterUtility.CloudPRNTSettingsFn.StarConfigType
{
    public class CloudPrntSettingsViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Captured in the constructor so that flag updates made after an await can be posted back
        /// to the thread that built the view model.
        /// </summary>
        private SynchronizationContext uiContext;
        private IPrinterConnection printerConnection;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Stateless helpers that talk to the printer: one reads the settings, one writes them, and
        /// one changes the web configuration password.
        /// </summary>
        private GetCloudPrntSettingsUseCase getCloudPrntSettingsUseCase = new GetCloudPrntSettingsUseCase();
        private SetCloudPrntSettingsUseCase setCloudPrntSettingsUseCase = new SetCloudPrntSettingsUseCase();
        private UpdatePasswordUseCase updatePasswordUseCase = new UpdatePasswordUseCase();

        /// <summary>
        /// Password used for every fetch and apply. It starts empty, which makes OnClickLogin ask
        /// for it before any communication happens.
        /// </summary>
        private string currentPassword = "";

        /// <summary>
        /// The object the view binds to. Edit handlers change its fields in place rather than
        /// replacing it, so ForceNotify is needed to tell the view that something changed.
        /// </summary>
        public ReactiveProperty<CloudPrntParameter> CloudPrntParameter { get; } = new ReactiveProperty<CloudPrntParameter>();

        /// <summary>
        /// Each error flag is true only while its feature is switched on and its value is missing
        /// or invalid; ValidateApplyAndError sets them.
        /// </summary>
        public ReactiveProperty<bool> IsServerUrlError { get; } = new ReactiveProperty<bool>(false);
        public ReactiveProperty<bool> IsPollingTimeError { get; } = new ReactiveProperty<bool>(false);
        public ReactiveProperty<bool> IsCaFileError { get; } = new ReactiveProperty<bool>(false);
        public ReactiveProperty<bool> IsNtpUrlError { get; } = new ReactiveProperty<bool>(false);
        /// <summary>
        /// True only after a fetch that ended with Success and while no error flag is set.
        /// </summary>
        public ReactiveProperty<bool> IsApplyEnabled { get; } = new ReactiveProperty<bool>(false);
        public ReactiveProperty<bool> IsCommunicating { get; } = new ReactiveProperty<bool>(false);
        /// <summary>
        /// Dialog requests for the view. The view model sets them to true and never sets them back
        /// to false here.
        /// </summary>
        public ReactiveProperty<bool> ShowInputCurrentPasswordDialog { get; } = new ReactiveProperty<bool>(false);
        public ReactiveProperty<bool> ShowInputNewPasswordDialog { get; } = new ReactiveProperty<bool>(false);
        public ReactiveProperty<bool> ShowConfirmDialog { get; } = new ReactiveProperty<bool>(false);
        public ReactiveProperty<bool> ShowSuccessDialog { get; } = new ReactiveProperty<bool>(false);
        public ReactiveProperty<bool> ShowErrorDialog { get; } = new ReactiveProperty<bool>(false);

        public CloudPrntSettingsViewModel(IPrinterConnection printerConnection)
        {
            this.printerConnection = printerConnection;

            CloudPrntParameter.Value = new CloudPrntParameter();

            // If there is no current context, for example in a test, the base
            // SynchronizationContext is used; its Post runs callbacks on the thread pool.
            uiContext = SynchronizationContext.Current ?? new SynchronizationContext();
        }

        public async Task OnClickLogin()
        {
            // With no stored password the printer is not contacted; the password dialog opens, and
            // OnLoginPasswordEntered then continues the login.
            if (string.IsNullOrEmpty(currentPassword))
            {
                ShowInputCurrentPasswordDialog.Value = true;
                return;
            }
            await FetchCloudPrntSettings();
        }

        public async Task OnLoginPasswordEntered(string password)
        {
            // Stored even if it is wrong; a WrongPassword result from the fetch reopens the
            // password dialog.
            currentPassword = password;
            await FetchCloudPrntSettings();
        }

        public async void OnNewPasswordEntered(string password)
        {
            // A separate parameter object carries only the device name and the old and new
            // passwords, so unsaved edits in the bound object are not sent with the password
            // change.
            CloudPrntParameter settings = new CloudPrntParameter();
            settings.DeviceName = CloudPrntParameter.Value.DeviceName;
            settings.webConfigurationPassword = currentPassword;
            settings.newWebConfigurationPassword = password;

            try
            {
                IsCommunicating.Value = true;
                await updatePasswordUseCase.Execute(printerConnection, settings);
                IsCommunicating.Value = false;
                // The new password becomes current only after the update call returns without
                // throwing, and the settings are then fetched again with it.
                currentPassword = password;
                CloudPrntParameter.Value.webConfigurationPassword = password;
                CloudPrntParameter.Value.newWebConfigurationPassword = null;
                await FetchCloudPrntSettings();
            }
            catch
            {
                IsCommunicating.Value = false;
                ShowErrorDialog.Value = true;
            }
        }

        // CloudPRNT service enabled/disabled
        public void OnChangeCloudServiceChecked(bool isEnabled)
        {
            // Like every OnChange handler below, it writes one field of the bound object and then
            // rechecks the errors and Apply, so the flags always match the latest input.
            CloudPrntParameter.Value.IsCloudPrntServiceEnabled = isEnabled;
            ValidateApplyAndError();
        }

        // Server URL
        public void OnChangeServerUrl(string url)
        {
            CloudPrntParameter.Value.CloudPrntServiceUrl = url;
            ValidateApplyAndError();
        }

        // Polling time
        public void OnChangePollingTime(string pollingTime)
        {
            CloudPrntParameter.Value.CloudPrntServicePollingTime = pollingTime;
            ValidateApplyAndError();
        }

        // HTTP response timeout
        public void OnChangeHttpResponseTimeout(HttpResponseTimeout timeout)
        {
            CloudPrntParameter.Value.HttpResponseTimeout = timeout;
            ValidateApplyAndError();
        }

        // Change user name and password
        public void OnChangeUserAndPasswordChecked(bool isEnabled)
        {
            CloudPrntParameter.Value.IsChangeUserNameAndPasswordEnabled = isEnabled;
            ValidateApplyAndError();
        }

        // User name
        public void OnChangeUserName(string userName)
        {
            CloudPrntParameter.Value.CloudPrntServiceUserName = userName;
            ValidateApplyAndError();
        }

        // Password
        public void OnChangePassword(string password)
        {
            CloudPrntParameter.Value.CloudPrntServicePassword = password;
            ValidateApplyAndError();
        }

        // HTTPS trust level
        public void OnChangeHttpsTrustLevel(HttpsTrustLevel trustLevel)
        {
            CloudPrntParameter.Value.HttpsTrustLevel = trustLevel;
            ValidateApplyAndError();
        }

        // CA file path
        public void OnChangeCaFilePath(string path)
        {
            CloudPrntParameter.Value.CustomCACertificationFilePath = path;
            ValidateApplyAndError();
        }

        // CA file data
        public void OnChangeCaFileData(byte[] data)
        {
            CloudPrntParameter.Value.CustomCACertificationFile = data;
            ValidateApplyAndError();
        }

        // NTP server
        public void OnChangeNtpServer(NtpServer server)
        {
            CloudPrntParameter.Value.NTPServer = server;
            ValidateApplyAndError();
        }

        // NTP URL
        public void OnChangeNtpUrl(string url)
        {
            CloudPrntParameter.Value.CustomNTPServerUrl = url;
            ValidateApplyAndError();
        }

        // TLS1.2 cipher suite encryption level
        public void OnChangeCipherSuitesEncryptionLevel(CipherSuitesEncryptionLevel level)
        {
            CloudPrntParameter.Value.TLS12CipherSuiteLevel = level;
            ValidateApplyAndError();
        }

        // Enable TLS 1.3
        public void OnChangeEnableTLS13(bool isEnabled)
        {
            CloudPrntParameter.Value.IsEnableTLS13 = isEnabled;
            ValidateApplyAndError();
        }
        
        /// <summary>
        /// Fetches again with the stored password and replaces any unsaved edits with the printer's
        /// values.
        /// </summary>
        public async Task OnClickReload()
        {
            await FetchCloudPrntSettings();
        }
        
        /// <summary>
        /// Only opens the confirmation dialog. The write happens when the view then calls
        /// ApplySettings.
        /// </summary>
        public void OnClickApply()
        {
            ShowConfirmDialog.Value = true;
        }

        public async Task ApplySettings()
        {
            await ApplyCloudPrntSettings();
        }

        private async Task FetchCloudPrntSettings()
        {
            try
            {
                // Posted rather than set directly, because the code after the awaited call may run
                // on another thread.
                uiContext.Post(_ =>
                {
                    IsCommunicating.Value = true;
                }, null);

                // The use case reports password and connection problems through
                // CommunicationResult on the returned object; thrown exceptions go to the catch
                // block below.
                CloudPrntParameter parameter = await getCloudPrntSettingsUseCase.Execute(printerConnection, currentPassword);

                uiContext.Post(_ =>
                {
                    IsCommunicating.Value = false;
                }, null);

                // Replaces the bound object with the fetched one. ForceNotify makes sure the view
                // refreshes even if the new value is treated as equal to the old one.
                CloudPrntParameter.Value = parameter;
                CloudPrntParameter.ForceNotify();

                ValidateApplyAndError();

                // PasswordUnchanged asks the user to set a new password, which leads to
                // OnNewPasswordEntered. WrongPassword and ConnectionError ask for the current
                // password again. Success opens no dialog.
                switch (CloudPrntParameter.Value.CommunicationResult)
                {
                    case CommunicationResult.PasswordUnchanged:
                        uiContext.Post(_ =>
                        {
                            ShowInputNewPasswordDialog.Value = true;
                        }, null);
                        break;
                    case CommunicationResult.WrongPassword:
                    case CommunicationResult.ConnectionError:
                        uiContext.Post(_ =>
                        {
                            ShowInputCurrentPasswordDialog.Value = true;
                        }, null);
                        break;
                    default:
                        break;
                }
            }
            catch
            {
                // Any exception during the fetch clears the busy flag and shows the error dialog;
                // the bound object keeps its earlier value.
                uiContext.Post(_ =>
                {
                    IsCommunicating.Value = false;
                    ShowErrorDialog.Value = true;
                }, null);
            }
        }

        private async Task ApplyCloudPrntSettings()
        {
            try
            {
                uiContext.Post(_ =>
                {
                    IsCommunicating.Value = true;
                }, null);

                // The stored password is copied into the parameter so the write is authorized with
                // the same password that the fetch used.
                CloudPrntParameter.Value.webConfigurationPassword = currentPassword;
                await setCloudPrntSettingsUseCase.Execute(printerConnection, CloudPrntParameter.Value);

                uiContext.Post(_ =>
                {
                    IsCommunicating.Value = false;
                    CloudPrntParameter parameter = CloudPrntParameter.Value;
                    // After a successful write the result is set to ConnectionError, so later
                    // edits re-run validation with a non-Success result and Apply stays disabled
                    // until a new fetch returns Success.
                    parameter.CommunicationResult = CommunicationResult.ConnectionError;
                    CloudPrntParameter.Value = parameter;
                    CloudPrntParameter.ForceNotify();
                    IsApplyEnabled.Value = false;
                    ShowSuccessDialog.Value = true;
                }, null);
            }
            catch
            {
                uiContext.Post(_ =>
                {
                    IsCommunicating.Value = false;
                    ShowErrorDialog.Value = true;
                }, null);
            }
        }

        private void ValidateApplyAndError()
        {
            // Notifies first so that the view shows the field just edited even if validation
            // changes nothing else.
            CloudPrntParameter.ForceNotify();

            CloudPrntParameter parameter = CloudPrntParameter.Value;

            // Server URL check
            if (parameter.IsCloudPrntServiceEnabled == true)
            {
                // The URL and polling time are checked only when the flag is exactly true;
                // otherwise both errors are cleared.
                IsServerUrlError.Value = string.IsNullOrEmpty(parameter.CloudPrntServiceUrl);

                // A failed parse leaves pollingTime at 0, so "abc" gives an error just as "0" or
                // "-3" do; "5" passes.
                int.TryParse(parameter.CloudPrntServicePollingTime, out int pollingTime);
                IsPollingTimeError.Value = pollingTime < 1;
            }
            else
            {
                IsServerUrlError.Value = false;
                IsPollingTimeError.Value = false;
            }

            // CA file path check
            if (parameter.HttpsTrustLevel == HttpsTrustLevel.Custom)
            {
                // A custom trust level needs a CA file path. Only the path is checked, not the
                // file data set by OnChangeCaFileData.
                IsCaFileError.Value = string.IsNullOrEmpty(parameter.CustomCACertificationFilePath);
            }
            else
            {
                IsCaFileError.Value = false;
            }

            // NTP URL check
            if (parameter.NTPServer == NtpServer.Custom)
            {
                // A custom NTP server needs a non-empty URL; any other choice clears the error.
                IsNtpUrlError.Value = string.IsNullOrEmpty(parameter.CustomNTPServerUrl);
            }
            else
            {
                IsNtpUrlError.Value = false;
            }

            // Example: after a Success fetch, enabling CloudPRNT with an empty URL sets
            // IsServerUrlError, so Apply is off; entering a URL turns it back on if the other
            // checks pass.
            IsApplyEnabled.Value = parameter.CommunicationResult == CommunicationResult.Success &&
                                   !IsServerUrlError.Value &&
                                   !IsPollingTimeError.Value &&
                                   !IsCaFileError.Value &&
                                   !IsNtpUrlError.Value;
        }
    }
}
