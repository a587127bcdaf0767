/*
 * Windows Forms control for editing a printer's CloudPRNT settings, with all logic delegated to
 * CloudPrntSettingsViewModel. User edits travel from control event handlers into the view model's
 * OnChange and OnClick methods. The view model sends state back through observable properties that
 * the constructor subscribes to, and each notification is delivered on the thread that built the
 * view. A pushed CloudPrntParameter refills every field and decides which controls are enabled.
 * Flag properties ask the view to show a progress window, message, confirmation or password
 * dialogs, and the view sets each flag back to false once it has handled it, while validation
 * flags switch error icons on four fields.
 */
using MivaDex.Helpers.ProgressDisplay;
using MivaDex.Helpers.MsgBox;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.StarConfigurationFormatHelpers.StarConfigurationFormatData.PasswordProtectedSettings.CloudPrnt;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reactive.Linq;
using System.Threading;
using System.Windows.Forms;
using scfData = MivaDex.StarConfigurationFormatHelpers.StarConfigurationFormatData.PasswordProtectedSettings;

namespace MivaDex.PrinterUtility.CloudPRNTSettingsFn.StarConfigType
{
    /// <summary>
    /// Setting a field from the view model raises the same TextChanged, CheckedChanged or
    /// SelectedIndexChanged events that a user edit does, so values pushed into the controls also
    /// flow back into the view model through the handlers below.
    /// </summary>
    public class SettingView : UserControl
    {
        /// <summary>
        /// Created in the constructor from the printer connection; every event handler and
        /// subscription in this class calls this one instance.
        /// </summary>
        protected CloudPrntSettingsViewModel viewModel;

        /// <summary>
        /// Holds the open progress window, or null when none is shown; ShowProgressDisplay sets it
        /// and HideProgressDisplay closes and clears it.
        /// </summary>
        private IProgressDisplay progressDisplay;

        /// <summary>
        /// Container the four error providers are created into, so Dispose releases them along with
        /// it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Each error provider serves a single field, so calling Clear on one removes only that
        /// field's icon.
        /// </summary>
        private ErrorProvider errorProvider_CertificationFile;
        private Button reloadButton;
        private Button applyButton;
        private GroupBox httpsClientGroupBox;
        private CustomTextBox cafilePathtextBox;
        private PlaceholderTextBox ntpUrlTextBox;
        private ComboBox tls13ComboBox;
        private Label tls13_label;
        private ComboBox tls12CipherSuitesEncriotionLevelComboBox;
        private Label cipherSuiteslabel;
        private Label urllabel;
        private ComboBox ntpServerComboBox;
        private Label ntpServerlabel;
        private Button selectCertificateButton;
        private Label certificationFilelabel;
        private ComboBox httpsTrustLevelComboBox;
        private Label trustLevellabel;
        private GroupBox serviceGroupBox;
        private ComboBox httpResponseTimeoutComboBox;
        private Label httpResponseTimeoutLabel;
        private NumberTextBox pollingTimeTextBox;
        private CustomTextBox serverUrlTextBox;
        private CheckBox serviceIsEnableCheckBox;
        private Label pollingTimelabel;
        private Label ServerURLlabel;
        private Button loginButton;
        private GroupBox loginInformationGroupBox;
        private CustomTextBox changePasswordTextBox;
        private CustomTextBox userNameTextBox;
        private CheckBox changeLoginInformationCheckBox;
        private Label passwordlabel;
        private Label userNamelabel;
        private ErrorProvider errorProvider_PollingTime;
        private ErrorProvider errorProvider_ServerUrl;
        private ErrorProvider errorProvider_NTPServerUrl;

        /// <summary>
        /// Field initializers run before the constructor body, so this captures the UI culture of
        /// the thread that creates the view.
        /// </summary>
        private CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
        public SettingView(IPrinterConnection printerConnection)
        {
            // Threads that have no culture of their own will default to a specific culture built
            // from the creating thread's UI culture name, for both formatting and resource lookup;
            // CreateSpecificCulture turns a neutral name such as "ja" into a specific one such as
            // "ja-JP".
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CreateSpecificCulture(culture.Name);
            CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CreateSpecificCulture(culture.Name);

            // Creates the controls and attaches their handlers; BindControls and every
            // subscription below use these fields and need them to exist.
            InitializeComponent();
            // ViewModelインスタンスの作成
            viewModel = new CloudPrntSettingsViewModel(printerConnection);
            // This has to run after InitializeComponent has created the combo boxes and before the
            // view model pushes a parameter, because SetCloudPrntParameterToView selects items by
            // their Key through SelectedValue. Binding selects each list's first item, and the
            // selection handlers hand its Key to the view model, so that is made first.
            BindControls();

            // [ CloudPRNT設定に関わるパラメータ ] の変更を通知するイベントの処理を登録
            viewModel.CloudPrntParameter
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe((cloudPrntParameter) =>
                {
                    // SynchronizationContext.Current is read here, after InitializeComponent has
                    // created controls on this thread, so ObserveOn posts each notification to
                    // that thread and control properties are set there even if the view model
                    // emits from another thread.
                    SetCloudPrntParameterToView(cloudPrntParameter);
                });

            // [ 設定の反映ボタンのEnable / Disable ] の変更を通知するイベントの処理を登録
            viewModel.IsApplyEnabled
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe((isEnabled) =>
                {
                    // In this class, applyButton.Enabled is set only by this subscription;
                    // SetCloudPrntParameterToView does not touch it.
                    applyButton.Enabled = isEnabled;
                });

            // [ 通信状態 ] の変更を通知するイベントの処理を登録
            viewModel.IsCommunicating
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe((isCommunicating) =>
                {
                    // A true opens a new progress window; a false closes the current one, and does
                    // nothing if no window is open because HideProgressDisplay checks for null.
                    if (isCommunicating == true)
                    {
                        ShowProgressDisplay();
                    }
                    else if (isCommunicating == false)
                    {
                        HideProgressDisplay();
                    }
                });

            // [ 成功ダイアログを表示するか ] の変更を通知するイベントの処理を登録
            viewModel.ShowSuccessDialog
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe((showDialog) =>
                {
                    // Only a true shows the dialog; the false written back below, and any
                    // notification it produces, is skipped by this test.
                    if (showDialog)
                    {
                        // ShowMessageBox blocks until the box is closed, so the flag is reset only
                        // after the user has dismissed the dialog.
                        ShowMessageBox(this,
                            Properties.Resource.String_Success,
                            Properties.Resource.String_Success,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);

                        viewModel.ShowSuccessDialog.Value = false;  // 通知を受けたら、即座にfalseに設定する
                    }
                });

            // [ エラーダイアログを表示するか ] の変更を通知するイベントの処理を登録
            viewModel.ShowErrorDialog
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe((showDialog) =>
                {
                    if (showDialog)
                    {
                        // The error dialog has its own title resource, while the success dialog
                        // uses String_Success for both its text and its caption.
                        ShowMessageBox(this,
                            Properties.Resource.String_Failure,
                            Properties.Resource.String_Failure_Title,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                        viewModel.ShowErrorDialog.Value = false;  // 通知を受けたら、即座にfalseに設定する
                    }
                });

            // [ ログインパスワードの入力ダイアログを表示するか ] の変更を通知するイベントの処理を登録
            viewModel.ShowInputCurrentPasswordDialog
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe((showDialog) =>
                {
                    if (showDialog)
                    {
                        string password = string.Empty; ;
                        // Pressing Cancel or closing the box skips OnLoginPasswordEntered, so the
                        // view model gets no password; the flag is reset either way.
                        if (ShowInputMessageBox(this, Properties.Resource.String_Input_login_password, Properties.Resource.String_Information_Title,
                            MessageBoxButtons.OKCancel, out password) == DialogResult.OK)
                        {
                            viewModel.OnLoginPasswordEntered(password);
                        }

                        viewModel.ShowInputCurrentPasswordDialog.Value = false;  // 通知を受けたら、即座にfalseに設定する
                    }
                });

            // [ 新しいログインパスワードの入力ダイアログを表示するか ] の変更を通知するイベントの処理を登録
            viewModel.ShowInputNewPasswordDialog
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe((showDialog) =>
                {
                    if (showDialog)
                    {
                        string newpassword = string.Empty;
                        // The new-password form is modal, and its password reaches the view model
                        // only when the form closes with OK.
                        if (ShowInputPasswordMessageBox(this, out newpassword)
                            == DialogResult.OK)
                        {
                            // ログインパスワード入力後の通知
                            viewModel.OnNewPasswordEntered(newpassword);
                        }

                        viewModel.ShowInputNewPasswordDialog.Value = false;  // 通知を受けたら、即座にfalseに設定する
                    }
                });

            // [ 確認ダイアログを表示するか ] の変更を通知するイベントの処理を登録
            viewModel.ShowConfirmDialog
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe((showDialog) =>
                {
                    if (showDialog)
                    {
                        // Only Yes calls ApplySettings; No or closing the box just resets the
                        // flag, so nothing is applied.
                        var result = ShowMessageBox(this,
                           Properties.Resource.String_Apply_Message,
                           Properties.Resource.String_Title,
                           MessageBoxButtons.YesNo,
                           MessageBoxIcon.Information);

                        if (result == DialogResult.Yes)
                        {
                            // 設定の反映を実行
                            viewModel.ApplySettings();
                        }

                        viewModel.ShowConfirmDialog.Value = false;  // 通知を受けたら、即座にfalseに設定する
                    }
                });

            // [ サーバーURLエラーアイコンを表示するか ] の変更を通知するイベントの処理を登録
            viewModel.IsServerUrlError
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe((isError) =>
                {
                    // The view model decides whether the URL is valid; this subscription only
                    // mirrors its decision as an icon beside serverUrlTextBox.
                    if (isError)
                    {
                        errorProvider_ServerUrl.SetError(serverUrlTextBox, Properties.Resource.String_errorProvider);
                    }
                    else
                    {
                        errorProvider_ServerUrl.Clear();
                    }
                });

            // [ プリンタへ確認応答するまでの時間エラーアイコンを表示するか ] の変更を通知するイベントの処理を登録
            viewModel.IsPollingTimeError
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe((isError) =>
                {
                    if (isError)
                    {
                        // Same pattern for the polling time field: true shows the generic error
                        // message, false removes the icon.
                        errorProvider_PollingTime.SetError(pollingTimeTextBox, Properties.Resource.String_errorProvider);
                    }
                    else
                    {
                        errorProvider_PollingTime.Clear();
                    }
                });

            // [ CA証明書ファイルに誤りエラーアイコンを表示するか ] の変更を通知するイベントの処理を登録
            viewModel.IsCaFileError
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe((isError) =>
                {
                    if (isError)
                    {
                        // The CA file field uses a certificate-specific message instead of the
                        // generic one shared by the other three fields.
                        errorProvider_CertificationFile.SetError(cafilePathtextBox, Properties.Resource.String_errorProvider_certificationfile);
                    }
                    else
                    {
                        errorProvider_CertificationFile.Clear();
                    }
                });

            // [ NTPエラーアイコンを表示するか ] の変更を通知するイベントの処理を登録
            viewModel.IsNtpUrlError
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe((isError) =>
                {
                    if (isError)
                    {
                        // The NTP URL icon follows IsNtpUrlError, independent of whether the
                        // custom URL box is currently enabled.
                        errorProvider_NTPServerUrl.SetError(ntpUrlTextBox, Properties.Resource.String_errorProvider);
                    }
                    else
                    {
                        errorProvider_NTPServerUrl.Clear();
                    }
                });


        }

        /// <summary>
        /// Viewにモデルの値を適用
        /// </summary>
        private void SetCloudPrntParameterToView(CloudPrntParameter cloudPrntParameter)
        {
            // Any result other than Success disables the reload button and all three group boxes
            // but keeps the values already shown; loginButton and applyButton are not changed in
            // either branch.
            if (cloudPrntParameter.CommunicationResult == scfData.CommunicationResult.Success)
            {
                // 更新成功時は 再取得 / 各設定項目コントロールをEnableに設定
                {
                    reloadButton.Enabled = true;

                    serviceGroupBox.Enabled = true;
                    loginInformationGroupBox.Enabled = true;
                    httpsClientGroupBox.Enabled = true;
                }

                // _ CloudPRNT (CPP over HTTP(S)） Service の設定
                bool isCloudPrntServiceEnabled = cloudPrntParameter.IsCloudPrntServiceEnabled.GetValueOrDefault();
                // GetValueOrDefault turns a missing value into false, which unchecks the box and
                // disables the service fields below.
                serviceIsEnableCheckBox.Checked = isCloudPrntServiceEnabled;
                serverUrlTextBox.Text = cloudPrntParameter.CloudPrntServiceUrl;
                pollingTimeTextBox.Text = cloudPrntParameter.CloudPrntServicePollingTime;
                // SelectedValue is matched against the Keys of the list built in BindControls; for
                // example, HttpResponseTimeout.Sec30 selects the item shown as "30".
                httpResponseTimeoutComboBox.SelectedValue = cloudPrntParameter.HttpResponseTimeout;

                // サービス設定[CloudPRNT （CPP over HTTP(S))Serviceを有効にする]状態により、各項目がEnable/Disableを制御
                ServerURLlabel.Enabled = isCloudPrntServiceEnabled;
                // These enabled states are set only when a parameter arrives; ticking the checkbox
                // only notifies the view model, so the fields follow the box once the view model
                // pushes a new parameter.
                serverUrlTextBox.Enabled = isCloudPrntServiceEnabled;
                pollingTimelabel.Enabled = isCloudPrntServiceEnabled;
                pollingTimeTextBox.Enabled = isCloudPrntServiceEnabled;
                httpResponseTimeoutLabel.Enabled = isCloudPrntServiceEnabled;
                httpResponseTimeoutComboBox.Enabled = isCloudPrntServiceEnabled;

                // _ ログイン情報の設定
                bool isChangeUserNameAndPasswordEnabled = cloudPrntParameter.IsChangeUserNameAndPasswordEnabled.GetValueOrDefault();
                // As with the service box, a missing flag becomes false and disables the user name
                // and password fields.
                changeLoginInformationCheckBox.Checked = isChangeUserNameAndPasswordEnabled;
                userNameTextBox.Text = cloudPrntParameter.CloudPrntServiceUserName;
                changePasswordTextBox.Text = cloudPrntParameter.CloudPrntServicePassword;

                // ログイン情報の設定[ユーザー名とパスワードを変更する]により、各項目がEnable/Disableを制御
                userNamelabel.Enabled = isChangeUserNameAndPasswordEnabled;
                userNameTextBox.Enabled = isChangeUserNameAndPasswordEnabled;
                passwordlabel.Enabled = isChangeUserNameAndPasswordEnabled;
                changePasswordTextBox.Enabled = isChangeUserNameAndPasswordEnabled;

                // _ HTTPSクライアントの設定
                httpsTrustLevelComboBox.SelectedValue = cloudPrntParameter.HttpsTrustLevel;

                // HTTPSクライアントの設定[信頼するCA証明書のレベル]により、各項目がEnable/Disableを制御
                cafilePathtextBox.Text = cloudPrntParameter.CustomCACertificationFilePath;
                // The certificate button is enabled only for the Custom trust level; because the
                // path box is read-only, this button is the only way to change the path.
                selectCertificateButton.Enabled = cloudPrntParameter.HttpsTrustLevel == HttpsTrustLevel.Custom;
                ntpServerComboBox.SelectedValue = cloudPrntParameter.NTPServer;

                // HTTPSクライアントの設定[NTPサーバー]により、各項目がEnable/Disableを制御
                ntpUrlTextBox.Text = cloudPrntParameter.CustomNTPServerUrl;
                // The custom NTP URL is filled in whichever server is chosen, but it can be edited
                // only when the Custom server is selected.
                ntpUrlTextBox.Enabled = cloudPrntParameter.NTPServer == NtpServer.Custom;

                tls12CipherSuitesEncriotionLevelComboBox.SelectedValue = cloudPrntParameter.TLS12CipherSuiteLevel;

                // IsEnableTLS13 is used as a boolean Key, so true selects the Enable item and
                // false selects the Disable item.
                tls13ComboBox.SelectedValue = cloudPrntParameter.IsEnableTLS13;
            }
            else
            {
                // 更新不成功時は 再取得 / 全グループBOXの項目コントロールをDisableに設定
                reloadButton.Enabled = false;

                // The values already shown stay in place; only their containers are disabled.
                serviceGroupBox.Enabled = false;
                loginInformationGroupBox.Enabled = false;
                httpsClientGroupBox.Enabled = false;
            }
        }

        /// <summary>
        /// Each combo box shows the pair's Value text and returns its Key through SelectedValue,
        /// which the SelectedIndexChanged handlers cast back to the enum or bool; entries appear in
        /// the order listed.
        /// </summary>
        private void BindControls()
        {
            //  HTTPResponseTimeout
            List<KeyValuePair<HttpResponseTimeout, string>> listHttpResponseTimeout =
                new List<KeyValuePair<HttpResponseTimeout, string>>
                {
                    new KeyValuePair<HttpResponseTimeout, string>(HttpResponseTimeout.Sec10, "10"),
                    new KeyValuePair<HttpResponseTimeout, string>(HttpResponseTimeout.Sec20, "20"),
                    new KeyValuePair<HttpResponseTimeout, string>(HttpResponseTimeout.Sec30, "30"),
                    new KeyValuePair<HttpResponseTimeout, string>(HttpResponseTimeout.Sec40, "40"),
                    new KeyValuePair<HttpResponseTimeout, string>(HttpResponseTimeout.Sec50, "50"),
                    new KeyValuePair<HttpResponseTimeout, string>(HttpResponseTimeout.Sec60, "60")
                };
            // DisplayMember and ValueMember name KeyValuePair's properties, so they must stay
            // "Value" and "Key" for the lookup to work.
            httpResponseTimeoutComboBox.DisplayMember = "Value";
            httpResponseTimeoutComboBox.ValueMember = "Key";
            httpResponseTimeoutComboBox.DataSource = listHttpResponseTimeout;

            //  信頼するCA証明書のレベル
            List<KeyValuePair<HttpsTrustLevel, string>> listHttpsTrustLevel =
                new List<KeyValuePair<HttpsTrustLevel, string>>
                {
                    new KeyValuePair<HttpsTrustLevel, string>(HttpsTrustLevel.List, Properties.Resource.String_httpsTrustLevelComboBox_trusted_CACertificate),
                    new KeyValuePair<HttpsTrustLevel, string>(HttpsTrustLevel.Custom, Properties.Resource.String_httpsTrustLevelComboBox_custom_CACertificate),
                    new KeyValuePair<HttpsTrustLevel, string>(HttpsTrustLevel.All,Properties.Resource.String_httpsTrustLevelComboBox_acceptAll)
                };
            httpsTrustLevelComboBox.DisplayMember = "Value";
            httpsTrustLevelComboBox.ValueMember = "Key";
            httpsTrustLevelComboBox.DataSource = listHttpsTrustLevel;

            //  NTPサーバー
            List<KeyValuePair<NtpServer, string>> listNTPServer =
                new List<KeyValuePair<NtpServer, string>>
                {
                    new KeyValuePair<NtpServer, string>(NtpServer.Star, Properties.Resource.String_ntpServerComboBox_StarNTPservice),
                    new KeyValuePair<NtpServer, string>(NtpServer.Custom, Properties.Resource.String_ntpServerComboBox_CustomNTPserver),
                };
            ntpServerComboBox.DisplayMember = "Value";
            ntpServerComboBox.ValueMember = "Key";
            ntpServerComboBox.DataSource = listNTPServer;

            //  Cipher Suites Encryption Level
            List<KeyValuePair<CipherSuitesEncryptionLevel, string>> listCipherSuitesEncryptionLevel =
                new List<KeyValuePair<CipherSuitesEncryptionLevel, string>>
                {
                    new KeyValuePair<CipherSuitesEncryptionLevel, string>(CipherSuitesEncryptionLevel.HighMedium, "HIGH + MEDIUM"),
                    new KeyValuePair<CipherSuitesEncryptionLevel, string>(CipherSuitesEncryptionLevel.Medium, "MEDIUM"),
                };
            tls12CipherSuitesEncriotionLevelComboBox.DisplayMember = "Value";
            tls12CipherSuitesEncriotionLevelComboBox.ValueMember = "Key";
            tls12CipherSuitesEncriotionLevelComboBox.DataSource = listCipherSuitesEncryptionLevel;

            // The TLS 1.3 list uses bool keys, so tls13ComboBox_SelectedIndexChanged unboxes
            // SelectedValue as bool.
            List<KeyValuePair<bool, string>> listEnableTLS13 =
                new List<KeyValuePair<bool, string>>
                {
                    new KeyValuePair<bool, string>(true, Properties.Resource.String_tls13ComboBox_Enable),
                    new KeyValuePair<bool, string>(false, Properties.Resource.String_tls13ComboBox_Disable),
                };
            tls13ComboBox.DisplayMember = "Value";
            tls13ComboBox.ValueMember = "Key";
            tls13ComboBox.DataSource = listEnableTLS13;
        }

        /// <summary>
        /// Each call builds a new progress window from the factory; the marquee style animates
        /// continuously without showing a percentage.
        /// </summary>
        private void ShowProgressDisplay()
        {
            this.progressDisplay = MivaDex.Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay();
            this.progressDisplay.Title = Properties.Resource.String_Communicating;
            this.progressDisplay.Size = new System.Drawing.Size(200, 60);
            this.progressDisplay.Style = ProgressBarStyle.Marquee;
            this.progressDisplay.MarqueeAnimationSpeed = 20;
            this.progressDisplay.Show();
        }

        /// <summary>
        /// Clearing the field after closing means a later false, or a false when no window was
        /// shown, passes through with no effect.
        /// </summary>
        private void HideProgressDisplay()
        {
            if (this.progressDisplay != null)
            {
                this.progressDisplay.Close();
                this.progressDisplay = null;
            }
        }

        /// <summary>
        /// Returns the button pressed and, through response, the text that was typed; both are
        /// written by the closure and read after it has run.
        /// </summary>
        private DialogResult ShowInputMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, out string response)
        {
            DialogResult dialogResult = DialogResult.OK;

            string inputContent = string.Empty;

            MethodInvoker dlg = new MethodInvoker(() =>
            {
                // Show dialog as UI thread from main or worker thread.
                IInputBoxProvider inputBox = Factory.I.New_InputBoxProvider();
                dialogResult = inputBox.ShowInputBox(this, text, caption, "public", false, buttons, out inputContent);
            });

            // If called from UI thread, call dlg directry. Because UI thread will freeze if call dlg by Invoke().
            if (this.InvokeRequired == true)
            {
                // Control.Invoke waits for the delegate to finish, so dialogResult and
                // inputContent are set before the lines below read them.
                this.Invoke(dlg);
            }
            else
            {
                dlg();
            }

            response = inputContent;

            return dialogResult;
        }

        /// <summary>
        /// Uses the same marshalling as ShowInputMessageBox: the box is shown on the UI thread and
        /// its result is returned to the calling thread.
        /// </summary>
        private DialogResult ShowMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            DialogResult dialogResult = DialogResult.OK;

            MethodInvoker dlg = new MethodInvoker(() =>
            {
                // Show dialog as UI thread from main or worker thread.
                IMsgBoxProvider msgBox = MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider();
                dialogResult = msgBox.Show(text, caption, buttons, icon);
            });

            // If called from UI thread, call dlg directry. Because UI thread will freeze if call dlg by Invoke().
            if (this.InvokeRequired == true)
            {
                this.Invoke(dlg);
            }
            else
            {
                dlg();
            }

            return dialogResult;
        }

        /// <summary>
        /// Returns the modal form's result and its NewLoginPassword; the password is read whether
        /// or not OK was pressed, and the caller uses it only on OK.
        /// </summary>
        private DialogResult ShowInputPasswordMessageBox(IWin32Window owner, out string password)
        {
            DialogResult dialogResult = DialogResult.OK;

            string inputContent = string.Empty;

            MethodInvoker dlg = new MethodInvoker(() =>
            {
                // Show dialog as UI thread from main or worker thread.
                InputNewPasswordForm inputBox = new InputNewPasswordForm();
                dialogResult = inputBox.ShowDialog(this);
                inputContent = inputBox.NewLoginPassword;
            });

            // If called from UI thread, call dlg directry. Because UI thread will freeze if call dlg by Invoke().
            if (this.InvokeRequired == true)
            {
                this.Invoke(dlg);
            }
            else
            {
                dlg();
            }

            password = inputContent;

            return dialogResult;
        }

        /// <summary>
        /// 通信の実行（Login）
        /// </summary>
        private void loginButton_Click(object sender, EventArgs e)
        {
            // Forwarded unchanged; this button sits outside the group boxes, so it stays usable
            // after a failed fetch disables them.
            viewModel.OnClickLogin();
        }

        private void serviceIsEnableCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Only the new checked state is reported; the dependent fields are enabled or disabled
            // later, when the view model pushes a parameter.
            viewModel.OnChangeCloudServiceChecked(serviceIsEnableCheckBox.Checked);
        }

        private void serverUrlTextBox_TextChanged(object sender, EventArgs e)
        {
            // Fires on every keystroke and on every programmatic Text change, so the view model
            // receives each intermediate value.
            viewModel.OnChangeServerUrl(serverUrlTextBox.Text);
        }

        private void pollingTimeTextBox_TextChanged(object sender, EventArgs e)
        {
            // The raw text is passed without being parsed into a number.
            viewModel.OnChangePollingTime(pollingTimeTextBox.Text);
        }

        private void httpResponseTimeoutComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast unboxes the Key from BindControls; for example, choosing "20" passes
            // HttpResponseTimeout.Sec20.
            viewModel.OnChangeHttpResponseTimeout((HttpResponseTimeout)httpResponseTimeoutComboBox.SelectedValue);
        }

        private void changeLoginInformationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            viewModel.OnChangeUserAndPasswordChecked(changeLoginInformationCheckBox.Checked);
        }

        private void userNameTextBox_TextChanged(object sender, EventArgs e)
        {
            viewModel.OnChangeUserName(userNameTextBox.Text);
        }

        private void changePasswordTextBox_TextChanged(object sender, EventArgs e)
        {
            viewModel.OnChangePassword(changePasswordTextBox.Text);
        }

        private void httpsTrustLevelComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The certificate button is not enabled here; it follows the trust level only once a
            // parameter is pushed back.
            viewModel.OnChangeHttpsTrustLevel((HttpsTrustLevel)httpsTrustLevelComboBox.SelectedValue);
        }

        private void selectCertificateButton_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog whatever the outcome.
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // Opens in the user's Documents folder; RestoreDirectory puts the process's
                // current directory back after the dialog closes.
                dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                dlg.FilterIndex = 1;
                dlg.RestoreDirectory = true;
                dlg.Multiselect = false;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    FileInfo fileInfo = new FileInfo(dlg.FileName);
                    const long maxCaSize = 61410; //61kbytes
                    try
                    {
                        // Files of up to 61410 bytes are accepted: a 61410-byte file passes the <=
                        // test, while a 61411-byte file takes the else branch.
                        if (fileInfo.Length <= maxCaSize)
                        {
                            // The path is sent before the file is read; if the read then throws,
                            // the catch sets the path back to empty.
                            viewModel.OnChangeCaFilePath(dlg.FileName);
                            byte[] caData;
                            using (Stream stream = new FileStream(dlg.FileName, FileMode.Open, FileAccess.Read))
                            {
                                using (var memoryStream = new MemoryStream())
                                {
                                    // The whole file is copied into memory and handed over as a
                                    // single byte array.
                                    stream.CopyTo(memoryStream);
                                    caData = memoryStream.ToArray();
                                    viewModel.OnChangeCaFileData(caData);
                                }
                            }
                        }
                        else
                        {
                            // An oversized file clears the path, shows the failure dialog and
                            // sends no data.
                            viewModel.OnChangeCaFilePath(string.Empty);
                            ShowMessageBox(this,
                                        Properties.Resource.String_Failure,
                                        Properties.Resource.String_Failure_Title,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception from FileInfo.Length, from opening or reading the file, or
                        // from the view model calls ends here with the same result as an oversized
                        // file.
                        viewModel.OnChangeCaFilePath(string.Empty);
                        ShowMessageBox(this,
                                        Properties.Resource.String_Failure,
                                        Properties.Resource.String_Failure_Title,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);

                    }
                }
            };
        }

        private void ntpServerComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast unboxes the NtpServer Key; the URL box enables only when a parameter with
            // the Custom server comes back.
            viewModel.OnChangeNtpServer((NtpServer)ntpServerComboBox.SelectedValue);
        }

        private void ntpUrlTextBox_TextChanged(object sender, EventArgs e)
        {
            viewModel.OnChangeNtpUrl(ntpUrlTextBox.Text);
        }

        private void tls12CipherSuitesEncriotionLevelComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            viewModel.OnChangeCipherSuitesEncryptionLevel((CipherSuitesEncryptionLevel)tls12CipherSuitesEncriotionLevelComboBox.SelectedValue);
        }

        private void tls13ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is the bool Key: true for Enable, false for Disable.
            viewModel.OnChangeEnableTLS13((bool)tls13ComboBox.SelectedValue);
        }

        private void reloadButton_Click(object sender, EventArgs e)
        {
            viewModel.OnClickReload();
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            // This view calls ApplySettings only after a Yes in the confirmation-dialog
            // subscription, not from this click.
            viewModel.OnClickApply();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing components releases the error providers; child controls are disposed by
            // base.Dispose through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, applies localized text and layout from the SettingView resources,
        /// and attaches the event handlers, with the BeginInit and SuspendLayout calls deferring
        /// initialization and layout until all properties are set. Because the handlers are
        /// attached here, they also fire for values set later by BindControls and
        /// SetCloudPrntParameterToView.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingView));
            this.errorProvider_CertificationFile = new ErrorProvider(this.components);
            this.reloadButton = new Button();
            this.applyButton = new Button();
            this.httpsClientGroupBox = new GroupBox();
            this.cafilePathtextBox = new CustomTextBox();
            this.ntpUrlTextBox = new PlaceholderTextBox();
            this.tls13ComboBox = new ComboBox();
            this.tls13_label = new Label();
            this.tls12CipherSuitesEncriotionLevelComboBox = new ComboBox();
            this.cipherSuiteslabel = new Label();
            this.urllabel = new Label();
            this.ntpServerComboBox = new ComboBox();
            this.ntpServerlabel = new Label();
            this.selectCertificateButton = new Button();
            this.certificationFilelabel = new Label();
            this.httpsTrustLevelComboBox = new ComboBox();
            this.trustLevellabel = new Label();
            this.changeLoginInformationCheckBox = new CheckBox();
            this.passwordlabel = new Label();
            this.userNamelabel = new Label();
            this.serviceGroupBox = new GroupBox();
            this.httpResponseTimeoutComboBox = new ComboBox();
            this.httpResponseTimeoutLabel = new Label();
            this.pollingTimeTextBox = new NumberTextBox();
            this.serverUrlTextBox = new CustomTextBox();
            this.serviceIsEnableCheckBox = new CheckBox();
            this.pollingTimelabel = new Label();
            this.ServerURLlabel = new Label();
            this.loginButton = new Button();
            this.loginInformationGroupBox = new GroupBox();
            this.changePasswordTextBox = new CustomTextBox();
            this.userNameTextBox = new CustomTextBox();
            this.errorProvider_PollingTime = new ErrorProvider(this.components);
            this.errorProvider_ServerUrl = new ErrorProvider(this.components);
            this.errorProvider_NTPServerUrl = new ErrorProvider(this.components);
            ((ISupportInitialize)(this.errorProvider_CertificationFile)).BeginInit();
            this.httpsClientGroupBox.SuspendLayout();
            this.serviceGroupBox.SuspendLayout();
            this.loginInformationGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.errorProvider_PollingTime)).BeginInit();
            ((ISupportInitialize)(this.errorProvider_ServerUrl)).BeginInit();
            ((ISupportInitialize)(this.errorProvider_NTPServerUrl)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider_CertificationFile
            // 
            this.errorProvider_CertificationFile.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errorProvider_CertificationFile.ContainerControl = this;
            // 
            // reloadButton
            // 
            resources.ApplyResources(this.reloadButton, "reloadButton");
            this.reloadButton.Name = "reloadButton";
            this.reloadButton.UseVisualStyleBackColor = true;
            this.reloadButton.Click += new EventHandler(this.reloadButton_Click);
            // 
            // applyButton
            // 
            resources.ApplyResources(this.applyButton, "applyButton");
            this.applyButton.Name = "applyButton";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new EventHandler(this.applyButton_Click);
            // 
            // httpsClientGroupBox
            // 
            this.httpsClientGroupBox.Controls.Add(this.cafilePathtextBox);
            this.httpsClientGroupBox.Controls.Add(this.ntpUrlTextBox);
            this.httpsClientGroupBox.Controls.Add(this.tls13ComboBox);
            this.httpsClientGroupBox.Controls.Add(this.tls13_label);
            this.httpsClientGroupBox.Controls.Add(this.tls12CipherSuitesEncriotionLevelComboBox);
            this.httpsClientGroupBox.Controls.Add(this.cipherSuiteslabel);
            this.httpsClientGroupBox.Controls.Add(this.urllabel);
            this.httpsClientGroupBox.Controls.Add(this.ntpServerComboBox);
            this.httpsClientGroupBox.Controls.Add(this.ntpServerlabel);
            this.httpsClientGroupBox.Controls.Add(this.selectCertificateButton);
            this.httpsClientGroupBox.Controls.Add(this.certificationFilelabel);
            this.httpsClientGroupBox.Controls.Add(this.httpsTrustLevelComboBox);
            this.httpsClientGroupBox.Controls.Add(this.trustLevellabel);
            resources.ApplyResources(this.httpsClientGroupBox, "httpsClientGroupBox");
            this.httpsClientGroupBox.Name = "httpsClientGroupBox";
            this.httpsClientGroupBox.TabStop = false;
            // 
            // cafilePathtextBox
            // 
            resources.ApplyResources(this.cafilePathtextBox, "cafilePathtextBox");
            this.cafilePathtextBox.Name = "cafilePathtextBox";
            this.cafilePathtextBox.ReadOnly = true;
            // 
            // ntpUrlTextBox
            // 
            resources.ApplyResources(this.ntpUrlTextBox, "ntpUrlTextBox");
            this.ntpUrlTextBox.Name = "ntpUrlTextBox";
            this.ntpUrlTextBox.Placeholder = "Custom NTP Server URL";
            this.ntpUrlTextBox.TextChanged += new EventHandler(this.ntpUrlTextBox_TextChanged);
            // 
            // tls13ComboBox
            // 
            this.tls13ComboBox.AutoCompleteCustomSource.AddRange(new string[] {
                resources.GetString("tls13ComboBox.AutoCompleteCustomSource"),
                resources.GetString("tls13ComboBox.AutoCompleteCustomSource1")});
            this.tls13ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tls13ComboBox.FormattingEnabled = true;
            this.tls13ComboBox.Items.AddRange(new object[] {
                resources.GetString("tls13ComboBox.Items"),
                resources.GetString("tls13ComboBox.Items1")});
            resources.ApplyResources(this.tls13ComboBox, "tls13ComboBox");
            this.tls13ComboBox.Name = "tls13ComboBox";
            this.tls13ComboBox.SelectedIndexChanged += new EventHandler(this.tls13ComboBox_SelectedIndexChanged);
            // 
            // tls13_label
            // 
            resources.ApplyResources(this.tls13_label, "tls13_label");
            this.tls13_label.Name = "tls13_label";
            // 
            // tls12CipherSuitesEncriotionLevelComboBox
            // 
            this.tls12CipherSuitesEncriotionLevelComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tls12CipherSuitesEncriotionLevelComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.tls12CipherSuitesEncriotionLevelComboBox, "tls12CipherSuitesEncriotionLevelComboBox");
            this.tls12CipherSuitesEncriotionLevelComboBox.Name = "tls12CipherSuitesEncriotionLevelComboBox";
            this.tls12CipherSuitesEncriotionLevelComboBox.SelectedIndexChanged += new EventHandler(this.tls12CipherSuitesEncriotionLevelComboBox_SelectedIndexChanged);
            // 
            // cipherSuiteslabel
            // 
            resources.ApplyResources(this.cipherSuiteslabel, "cipherSuiteslabel");
            this.cipherSuiteslabel.Name = "cipherSuiteslabel";
            // 
            // urllabel
            // 
            resources.ApplyResources(this.urllabel, "urllabel");
            this.urllabel.Name = "urllabel";
            // 
            // ntpServerComboBox
            // 
            this.ntpServerComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ntpServerComboBox.FormattingEnabled = true;
            this.ntpServerComboBox.Items.AddRange(new object[] {
                resources.GetString("ntpServerComboBox.Items"),
                resources.GetString("ntpServerComboBox.Items1")});
            resources.ApplyResources(this.ntpServerComboBox, "ntpServerComboBox");
            this.ntpServerComboBox.Name = "ntpServerComboBox";
            this.ntpServerComboBox.SelectedIndexChanged += new EventHandler(this.ntpServerComboBox_SelectedIndexChanged);
            // 
            // ntpServerlabel
            // 
            resources.ApplyResources(this.ntpServerlabel, "ntpServerlabel");
            this.ntpServerlabel.Name = "ntpServerlabel";
            // 
            // selectCertificateButton
            // 
            resources.ApplyResources(this.selectCertificateButton, "selectCertificateButton");
            this.selectCertificateButton.Name = "selectCertificateButton";
            this.selectCertificateButton.UseVisualStyleBackColor = true;
            this.selectCertificateButton.Click += new EventHandler(this.selectCertificateButton_Click);
            // 
            // certificationFilelabel
            // 
            resources.ApplyResources(this.certificationFilelabel, "certificationFilelabel");
            this.certificationFilelabel.Name = "certificationFilelabel";
            // 
            // httpsTrustLevelComboBox
            // 
            this.httpsTrustLevelComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.httpsTrustLevelComboBox.FormattingEnabled = true;
            this.httpsTrustLevelComboBox.Items.AddRange(new object[] {
                resources.GetString("httpsTrustLevelComboBox.Items"),
                resources.GetString("httpsTrustLevelComboBox.Items1"),
                resources.GetString("httpsTrustLevelComboBox.Items2")});
            resources.ApplyResources(this.httpsTrustLevelComboBox, "httpsTrustLevelComboBox");
            this.httpsTrustLevelComboBox.Name = "httpsTrustLevelComboBox";
            this.httpsTrustLevelComboBox.SelectedIndexChanged += new EventHandler(this.httpsTrustLevelComboBox_SelectedIndexChanged);
            // 
            // trustLevellabel
            // 
            resources.ApplyResources(this.trustLevellabel, "trustLevellabel");
            this.trustLevellabel.Name = "trustLevellabel";
            // 
            // changeLoginInformationCheckBox
            // 
            resources.ApplyResources(this.changeLoginInformationCheckBox, "changeLoginInformationCheckBox");
            this.changeLoginInformationCheckBox.Name = "changeLoginInformationCheckBox";
            this.changeLoginInformationCheckBox.UseVisualStyleBackColor = true;
            this.changeLoginInformationCheckBox.CheckedChanged += new EventHandler(this.changeLoginInformationCheckBox_CheckedChanged);
            // 
            // passwordlabel
            // 
            resources.ApplyResources(this.passwordlabel, "passwordlabel");
            this.passwordlabel.Name = "passwordlabel";
            // 
            // userNamelabel
            // 
            resources.ApplyResources(this.userNamelabel, "userNamelabel");
            this.userNamelabel.Name = "userNamelabel";
            // 
            // serviceGroupBox
            // 
            this.serviceGroupBox.Controls.Add(this.httpResponseTimeoutComboBox);
            this.serviceGroupBox.Controls.Add(this.httpResponseTimeoutLabel);
            this.serviceGroupBox.Controls.Add(this.pollingTimeTextBox);
            this.serviceGroupBox.Controls.Add(this.serverUrlTextBox);
            this.serviceGroupBox.Controls.Add(this.serviceIsEnableCheckBox);
            this.serviceGroupBox.Controls.Add(this.pollingTimelabel);
            this.serviceGroupBox.Controls.Add(this.ServerURLlabel);
            resources.ApplyResources(this.serviceGroupBox, "serviceGroupBox");
            this.serviceGroupBox.Name = "serviceGroupBox";
            this.serviceGroupBox.TabStop = false;
            // 
            // httpResponseTimeoutComboBox
            // 
            this.httpResponseTimeoutComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.httpResponseTimeoutComboBox, "httpResponseTimeoutComboBox");
            this.httpResponseTimeoutComboBox.FormattingEnabled = true;
            this.httpResponseTimeoutComboBox.Name = "httpResponseTimeoutComboBox";
            this.httpResponseTimeoutComboBox.SelectedIndexChanged += new EventHandler(this.httpResponseTimeoutComboBox_SelectedIndexChanged);
            // 
            // httpResponseTimeoutLabel
            // 
            resources.ApplyResources(this.httpResponseTimeoutLabel, "httpResponseTimeoutLabel");
            this.httpResponseTimeoutLabel.Name = "httpResponseTimeoutLabel";
            // 
            // pollingTimeTextBox
            // 
            resources.ApplyResources(this.pollingTimeTextBox, "pollingTimeTextBox");
            this.pollingTimeTextBox.Name = "pollingTimeTextBox";
            this.pollingTimeTextBox.TextChanged += new EventHandler(this.pollingTimeTextBox_TextChanged);
            // 
            // serverUrlTextBox
            // 
            resources.ApplyResources(this.serverUrlTextBox, "serverUrlTextBox");
            this.serverUrlTextBox.Name = "serverUrlTextBox";
            this.serverUrlTextBox.TextChanged += new EventHandler(this.serverUrlTextBox_TextChanged);
            // 
            // serviceIsEnableCheckBox
            // 
            resources.ApplyResources(this.serviceIsEnableCheckBox, "serviceIsEnableCheckBox");
            this.serviceIsEnableCheckBox.Name = "serviceIsEnableCheckBox";
            this.serviceIsEnableCheckBox.UseVisualStyleBackColor = true;
            this.serviceIsEnableCheckBox.CheckedChanged += new EventHandler(this.serviceIsEnableCheckBox_CheckedChanged);
            // 
            // pollingTimelabel
            // 
            resources.ApplyResources(this.pollingTimelabel, "pollingTimelabel");
            this.pollingTimelabel.Name = "pollingTimelabel";
            // 
            // ServerURLlabel
            // 
            resources.ApplyResources(this.ServerURLlabel, "ServerURLlabel");
            this.ServerURLlabel.Name = "ServerURLlabel";
            // 
            // loginButton
            // 
            resources.ApplyResources(this.loginButton, "loginButton");
            this.loginButton.Name = "loginButton";
            this.loginButton.UseVisualStyleBackColor = true;
            this.loginButton.Click += new EventHandler(this.loginButton_Click);
            // 
            // loginInformationGroupBox
            // 
            this.loginInformationGroupBox.Controls.Add(this.changePasswordTextBox);
            this.loginInformationGroupBox.Controls.Add(this.userNameTextBox);
            this.loginInformationGroupBox.Controls.Add(this.changeLoginInformationCheckBox);
            this.loginInformationGroupBox.Controls.Add(this.passwordlabel);
            this.loginInformationGroupBox.Controls.Add(this.userNamelabel);
            resources.ApplyResources(this.loginInformationGroupBox, "loginInformationGroupBox");
            this.loginInformationGroupBox.Name = "loginInformationGroupBox";
            this.loginInformationGroupBox.TabStop = false;
            // 
            // changePasswordTextBox
            // 
            resources.ApplyResources(this.changePasswordTextBox, "changePasswordTextBox");
            this.changePasswordTextBox.Name = "changePasswordTextBox";
            this.changePasswordTextBox.TextChanged += new EventHandler(this.changePasswordTextBox_TextChanged);
            // 
            // userNameTextBox
            // 
            resources.ApplyResources(this.userNameTextBox, "userNameTextBox");
            this.userNameTextBox.Name = "userNameTextBox";
            this.userNameTextBox.TextChanged += new EventHandler(this.userNameTextBox_TextChanged);
            // 
            // errorProvider_PollingTime
            // 
            this.errorProvider_PollingTime.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errorProvider_PollingTime.ContainerControl = this;
            // 
            // errorProvider_ServerUrl
            // 
            this.errorProvider_ServerUrl.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errorProvider_ServerUrl.ContainerControl = this;
            // 
            // errorProvider_NTPServerUrl
            // 
            this.errorProvider_NTPServerUrl.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errorProvider_NTPServerUrl.ContainerControl = this;
            // 
            // SettingView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.reloadButton);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.httpsClientGroupBox);
            this.Controls.Add(this.serviceGroupBox);
            this.Controls.Add(this.loginButton);
            this.Controls.Add(this.loginInformationGroupBox);
            this.Name = "SettingView";
            ((ISupportInitialize)(this.errorProvider_CertificationFile)).EndInit();
            this.httpsClientGroupBox.ResumeLayout(false);
            this.httpsClientGroupBox.PerformLayout();
            this.serviceGroupBox.ResumeLayout(false);
            this.serviceGroupBox.PerformLayout();
            this.loginInformationGroupBox.ResumeLayout(false);
            this.loginInformationGroupBox.PerformLayout();
            ((ISupportInitialize)(this.errorProvider_PollingTime)).EndInit();
            ((ISupportInitialize)(this.errorProvider_ServerUrl)).EndInit();
            ((ISupportInitialize)(this.errorProvider_NTPServerUrl)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
