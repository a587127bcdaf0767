/*
 * Drives the printer's CloudPRNT settings through a Communication object built on the page's
 * printer connection. The settings groups start disabled; the first successful login reads a
 * CloudPRNTSettingsInfo into settingsInfo and enables them. SetViewToSettings and
 * SelectCertificate then edit that same object before Apply sends it. Every printer call goes
 * through RunWithProgress, which runs it on a worker thread and rethrows its failure on the UI
 * thread. ValidateSettings runs on each relevant input change and decides which fields and whether
 * Apply are enabled.
 */
using MivaDex.Helpers.MsgBox;
using MivaDex.Helpers.ProgressDisplay;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Resource = MivaDex.PrinterUtility.CloudPRNTSettingsFn.Properties.Resource;

namespace MivaDex.PrinterUtility.CloudPRNTSettingsFn
{
	/// <summary>
	/// The CloudPRNT page of the printers set by commands (every supported model but TSP654II).
	/// Login checks the firmware, logs in to the printer (asking the login password until it is
	/// right), asks a new login password while the printer's one is unchanged, and reads the
	/// settings. Apply writes the edited settings and waits for the printer's reset. The printer
	/// work runs on a worker thread under the progress display.
	/// </summary>
	public class CloudPRNTSettingsControl : UserControl
	{
		/// <summary>The largest CA certificate file that fits in one command.</summary>
		private const long maxCaSize = 61410;

		/// <summary>
		/// Open in loginButton_Click opens the wrapped connection, and the finally block there
		/// closes it.
		/// </summary>
		private readonly Communication communication;
		/// <summary>
		/// Null until a login reads the settings; the groups and Apply stay disabled until then.
		/// </summary>
		private CloudPRNTSettingsInfo settingsInfo;

		private Button loginButton;
		private GroupBox serviceGroupBox;
		private CheckBox serviceIsEnableCheckBox;
		private Label ServerURLlabel;
		private CustomTextBox serverUrlTextBox;
		private Label pollingTimelabel;
		private NumberTextBox pollingTimeTextBox;
		private GroupBox loginInformationGroupBox;
		private CheckBox changeLoginInformationCheckBox;
		private Label userNamelabel;
		private TextBox userNameTextBox;
		private Label passwordlabel;
		private TextBox passwordTextBox;
		private GroupBox httpsClientGroupBox;
		private Label trustLevellabel;
		private ComboBox httpsTrustLevelComboBox;
		private Label certificationFilelabel;
		private CustomTextBox cafilePathtextBox;
		private Button selectCertificateButton;
		private Label ntpServerlabel;
		private ComboBox ntpServerComboBox;
		private Label urllabel;
		private PlaceholderTextBox ntpUrlTextBox;
		private Label cipherSuiteslabel;
		private ComboBox tls12CipherSuitesComboBox;
		private Label tls13_label;
		private ComboBox tls13ComboBox;
		private Button applyButton;
		private ErrorProvider errorProvider;

		public CloudPRNTSettingsControl(IPrinterConnection printerConnection)
		{
			communication = new Communication(new StarPrinterWrapper(printerConnection));
			InitializeComponent();
			// Disables the groups, and through ValidateSettings also Apply, until settings have
			// been read.
			SetSettingsEnabled(false);
		}

		private void loginButton_Click(object sender, EventArgs e)
		{
			try
			{
				bool? loggedIn = RunWithProgress(() =>
				{
					// Whatever way the login ends, the finally block closes this connection.
					communication.PrinterWrapper.Open(10000);
					// Null signals unsupported firmware, distinct from false, which means not
					// logged in.
					if (!communication.IsSupportedFirmwareVersionAsync().GetAwaiter().GetResult())
					{
						return (bool?)null;
					}
					return communication.IsLoggedInToPrinterAsync().GetAwaiter().GetResult();
				});
				if (loggedIn == null)
				{
					ShowMessageBox(Resource.String_Not_Supported_Fw_Description, Resource.String_Failure_Title, MessageBoxIcon.Error);
					return;
				}

				// A wrong password asks again; Cancel ends the login.
				while (loggedIn == false)
				{
					string password;
					IInputBoxProvider inputBox = Factory.I.New_InputBoxProvider();
					if (inputBox.ShowInputBox(this, Resource.String_LoginPasswordDescription, Resource.String_Information_Title,
						"public", false, MessageBoxButtons.OKCancel, out password) != DialogResult.OK)
					{
						return;
					}
					loggedIn = RunWithProgress(() =>
					{
						// Tries the typed password and then asks the printer again; the loop
						// repeats while the answer is false.
						communication.LongInToPrinter(password);
						return communication.IsLoggedInToPrinterAsync().GetAwaiter().GetResult();
					});
				}

				// If the printer's login password is unchanged, a new one is required, and
				// cancelling ends the login without reading settings.
				if (!RunWithProgress(() => communication.IsChanedLogInPasswordAsync().GetAwaiter().GetResult()))
				{
					using (InputNewPasswordForm newPasswordForm = new InputNewPasswordForm())
					{
						if (newPasswordForm.ShowDialog(this) != DialogResult.OK)
						{
							return;
						}
						string newPassword = newPasswordForm.NewLoginPassword;
						// Returns true only to fit RunWithProgress's Func<T>.
						RunWithProgress(() =>
						{
							communication.SetNewLogInPassword(newPassword);
							communication.SaveNetworkParameter();
							return true;
						});
					}
				}

				// Settings are read only after every earlier step has passed; SetSettingsToView
				// then enables the groups.
				settingsInfo = RunWithProgress(() => communication.ReadCloutPrntSettingsAsync().GetAwaiter().GetResult());
				SetSettingsToView(settingsInfo);
			}
			catch (Exception)
			{
				// A failure at any step shows the same message and leaves the groups in the state
				// they were in.
				ShowMessageBox(Resource.String_Failure, Resource.String_Failure_Title, MessageBoxIcon.Error);
			}
			finally
			{
				// Also runs on the early returns for unsupported firmware and cancelled dialogs.
				communication.PrinterWrapper.Close();
			}
		}

		private void applyButton_Click(object sender, EventArgs e)
		{
			// The view is copied into settingsInfo before the question, so answering No still
			// leaves the edits in settingsInfo.
			SetViewToSettings(settingsInfo);
			if (ShowMessageBox(Resource.String_Apply_Message, Resource.String_Title, MessageBoxIcon.Information, MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}
			try
			{
				RunWithProgress(() =>
				{
					// Blocks the worker until the printer has been reset after applying the
					// settings.
					communication.SendApplyCommandWithWaitHardwareResetAsync(settingsInfo).GetAwaiter().GetResult();
					return true;
				});
				ShowMessageBox(Resource.String_Success, Resource.String_Success_Title, MessageBoxIcon.Information);
			}
			catch (Exception)
			{
				ShowMessageBox(Resource.String_Failure, Resource.String_Failure_Title, MessageBoxIcon.Error);
			}
		}

		private void selectCertificateButton_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				dlg.Multiselect = false;
				if (dlg.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				SelectCertificate(dlg.FileName);
			}
		}

		/// <summary>Takes a CA certificate file of up to 61410 bytes; any other clears the choice.</summary>
		private void SelectCertificate(string fileName)
		{
			try
			{
				// Files of 61410 bytes or fewer are kept; one of 61411 bytes, or a file that
				// cannot be read, falls through and clears the choice.
				if (new FileInfo(fileName).Length <= maxCaSize)
				{
					settingsInfo.CustomCACertificationFile = File.ReadAllBytes(fileName);
					cafilePathtextBox.Text = fileName;
					return;
				}
			}
			catch (Exception)
			{
			}
			// Clearing the path makes ValidateSettings mark the field while a specific CA is
			// selected.
			settingsInfo.CustomCACertificationFile = null;
			cafilePathtextBox.Text = string.Empty;
			ShowMessageBox(Resource.String_Failure, Resource.String_Failure_Title, MessageBoxIcon.Error);
		}

		private void SetSettingsToView(CloudPRNTSettingsInfo info)
		{
			serviceIsEnableCheckBox.Checked = info.IsEnableCloudPrntService;
			serverUrlTextBox.Text = info.CloudPrntServiceUrl;
			pollingTimeTextBox.Text = info.CloudPrntServicePollingTime.ToString();
			changeLoginInformationCheckBox.Checked = false;
			userNameTextBox.Text = info.CloudPrntServiceUserName;
			passwordTextBox.Text = info.CloudPrntServicePassword;
			// Clamps into the list. Example: a level of 5 with three items selects 2, and -1
			// selects 0.
			httpsTrustLevelComboBox.SelectedIndex = Math.Min(Math.Max(info.HttpsTrustLevel, 0), httpsTrustLevelComboBox.Items.Count - 1);
			// Only the path box is cleared, so with a specific CA the field stays marked until a
			// file is chosen again.
			cafilePathtextBox.Text = string.Empty;
			ntpServerComboBox.SelectedIndex = info.IsEnableCustomNTPServer ? 1 : 0;
			ntpUrlTextBox.Text = info.CustomNTPServer;
			tls12CipherSuitesComboBox.Items.Clear();
			// A null list is treated as empty, and the level is clamped only when items exist.
			tls12CipherSuitesComboBox.Items.AddRange(info.SupportTLS12Param ?? new string[0]);
			if (tls12CipherSuitesComboBox.Items.Count > 0)
			{
				tls12CipherSuitesComboBox.SelectedIndex = Math.Min(Math.Max(info.TLS12CipherSuiteLevel, 0), tls12CipherSuitesComboBox.Items.Count - 1);
			}
			// Index 0 is Enable and index 1 is Disable.
			tls13ComboBox.SelectedIndex = info.IsEnableTLS13 ? 0 : 1;
			// The TLS 1.3 controls are hidden on printers that do not support it.
			tls13_label.Visible = tls13ComboBox.Visible = info.IsSupportedTLS13;
			// Enables the groups and runs validation, which decides Apply.
			SetSettingsEnabled(true);
		}

		private void SetViewToSettings(CloudPRNTSettingsInfo info)
		{
			info.IsEnableCloudPrntService = serviceIsEnableCheckBox.Checked;
			info.CloudPrntServiceUrl = serverUrlTextBox.Text;
			// A text that does not parse gives 0, which validation already marks while the service
			// is on.
			int.TryParse(pollingTimeTextBox.Text, out int pollingTime);
			info.CloudPrntServicePollingTime = pollingTime;
			info.IsEnableChangeUserPassword = changeLoginInformationCheckBox.Checked;
			info.CloudPrntServiceUserName = userNameTextBox.Text;
			info.CloudPrntServicePassword = passwordTextBox.Text;
			info.HttpsTrustLevel = httpsTrustLevelComboBox.SelectedIndex;
			info.IsEnableCustomNTPServer = ntpServerComboBox.SelectedIndex == 1;
			info.CustomNTPServer = ntpUrlTextBox.Text;
			// With no selection, SelectedIndex is -1, so the level stored is 0.
			info.TLS12CipherSuiteLevel = Math.Max(tls12CipherSuitesComboBox.SelectedIndex, 0);
			info.IsEnableTLS13 = tls13ComboBox.SelectedIndex == 0;
		}

		private void SetSettingsEnabled(bool isEnabled)
		{
			serviceGroupBox.Enabled = isEnabled;
			loginInformationGroupBox.Enabled = isEnabled;
			httpsClientGroupBox.Enabled = isEnabled;
			// Called directly with nulls; ValidateSettings does not use its arguments.
			ValidateSettings(sender: null, e: null);
		}

		/// <summary>
		/// Enables each field by the choices it depends on and marks the wrong ones: the server URL
		/// and a polling time of at least 1 while the service is on, the CA file for a specific CA
		/// certificate, the server for a custom NTP server. Apply needs read settings and no mark.
		/// </summary>
		private void ValidateSettings(object sender, EventArgs e)
		{
			bool service = serviceIsEnableCheckBox.Checked;
			ServerURLlabel.Enabled = serverUrlTextBox.Enabled = pollingTimelabel.Enabled = pollingTimeTextBox.Enabled = service;
			bool changeUser = changeLoginInformationCheckBox.Checked;
			userNamelabel.Enabled = userNameTextBox.Enabled = passwordlabel.Enabled = passwordTextBox.Enabled = changeUser;
			// Index 1 is the specific CA certificate item.
			bool customCA = httpsTrustLevelComboBox.SelectedIndex == 1;
			selectCertificateButton.Enabled = customCA;
			bool customNtp = ntpServerComboBox.SelectedIndex == 1;
			ntpUrlTextBox.Enabled = customNtp;

			int.TryParse(pollingTimeTextBox.Text, out int pollingTime);
			// Each &= evaluates its SetError, so every mark is set or cleared even after an
			// earlier error. Example: an empty URL and a polling time of 0 mark both fields and
			// disable Apply.
			bool valid = SetError(serverUrlTextBox, service && string.IsNullOrEmpty(serverUrlTextBox.Text), Resource.String_errorProvider);
			valid &= SetError(pollingTimeTextBox, service && pollingTime < 1, Resource.String_errorProvider);
			valid &= SetError(cafilePathtextBox, customCA && string.IsNullOrEmpty(cafilePathtextBox.Text), Resource.String_errorProvider_certificationfile);
			valid &= SetError(ntpUrlTextBox, customNtp && string.IsNullOrEmpty(ntpUrlTextBox.Text), Resource.String_errorProvider);
			// While the groups are disabled before login, Apply stays off even with no marks.
			applyButton.Enabled = serviceGroupBox.Enabled && valid;
		}

		/// <summary>
		/// Empty text clears the mark; the result is true when there is no error.
		/// </summary>
		private bool SetError(Control control, bool isError, string text)
		{
			errorProvider.SetError(control, isError ? text : string.Empty);
			return !isError;
		}

		/// <summary>
		/// Runs the work on a worker thread while the modal progress display is shown, and rethrows
		/// what the work threw.
		/// </summary>
		private T RunWithProgress<T>(Func<T> work)
		{
			IProgressDisplay progressDisplay = MivaDex.Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay();
			progressDisplay.Title = Resource.String_Communicating;
			progressDisplay.Size = new Size(200, 60);
			progressDisplay.Style = ProgressBarStyle.Marquee;
			progressDisplay.MarqueeAnimationSpeed = 20;

			// Both are set by the worker and read only after Join.
			T result = default(T);
			Exception error = null;
			System.Threading.Thread worker = new System.Threading.Thread(() =>
			{
				try
				{
					result = work();
				}
				catch (Exception ex)
				{
					error = ex;
				}
				finally
				{
					// Closing in finally ends the display after success or failure, which lets
					// Show return.
					progressDisplay.Close();
				}
			});
			worker.IsBackground = true;
			worker.Start();
			progressDisplay.Show();
			// Waits for the worker to finish its result or error before reading them.
			worker.Join();
			if (error != null)
			{
				// The worker's exception reaches the calling handler's catch on the UI thread.
				throw error;
			}
			return result;
		}

		private DialogResult ShowMessageBox(string text, string caption, MessageBoxIcon icon, MessageBoxButtons buttons = MessageBoxButtons.OK)
		{
			IMsgBoxProvider msgBox = MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider();
			return msgBox.Show(text, caption, buttons, icon);
		}

		/// <summary>
		/// Places the control, sets its width and optional text, adds it to the parent and returns
		/// it typed, so it can be assigned directly to a field.
		/// </summary>
		private T Add<T>(Control parent, T control, int x, int y, int width, string text = null) where T : Control
		{
			control.Location = new Point(x, y);
			control.Width = width;
			if (text != null)
			{
				control.Text = text;
			}
			parent.Controls.Add(control);
			return control;
		}

		/// <summary>
		/// Builds the page in code; every input that affects enabling or marks is hooked to
		/// ValidateSettings at the end.
		/// </summary>
		private void InitializeComponent()
		{
			SuspendLayout();
			errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink, ContainerControl = this };

			loginButton = Add(this, new Button { Name = "loginButton", Height = 28 }, 12, 12, 110, Resource.String_loginButton);
			loginButton.Click += loginButton_Click;

			serviceGroupBox = Add(this, new GroupBox { Name = "serviceGroupBox", Height = 110 }, 12, 50, 570, Resource.String_serviceGroupBox);
			serviceIsEnableCheckBox = Add(serviceGroupBox, new CheckBox { Name = "serviceIsEnableCheckBox" }, 12, 22, 400, Resource.String_serviceIsEnableCheckBox);
			ServerURLlabel = Add(serviceGroupBox, new Label(), 12, 52, 125, Resource.String_ServerURLlabel);
			serverUrlTextBox = Add(serviceGroupBox, new CustomTextBox { Name = "serverUrlTextBox" }, 140, 49, 400);
			pollingTimelabel = Add(serviceGroupBox, new Label(), 12, 80, 125, Resource.String_pollingTimelabel);
			pollingTimeTextBox = Add(serviceGroupBox, new NumberTextBox { Name = "pollingTimeTextBox" }, 140, 77, 80);

			loginInformationGroupBox = Add(this, new GroupBox { Name = "loginInformationGroupBox", Height = 110 }, 12, 168, 570, Resource.String_loginInformationGroupBox);
			changeLoginInformationCheckBox = Add(loginInformationGroupBox, new CheckBox { Name = "changeLoginInformationCheckBox" }, 12, 22, 400, Resource.String_changeLoginInformationCheckBox);
			userNamelabel = Add(loginInformationGroupBox, new Label(), 12, 52, 125, Resource.String_userNamelabel);
			userNameTextBox = Add(loginInformationGroupBox, new TextBox { Name = "userNameTextBox" }, 140, 49, 200);
			passwordlabel = Add(loginInformationGroupBox, new Label(), 12, 80, 125, Resource.String_passwordlabel);
			passwordTextBox = Add(loginInformationGroupBox, new TextBox { Name = "passwordTextBox" }, 140, 77, 200);

			httpsClientGroupBox = Add(this, new GroupBox { Name = "httpsClientGroupBox", Height = 175 }, 12, 286, 570, Resource.String_httpsClientGroupBox);
			trustLevellabel = Add(httpsClientGroupBox, new Label(), 12, 25, 125, Resource.String_trustLevellabel);
			httpsTrustLevelComboBox = Add(httpsClientGroupBox, new ComboBox { Name = "httpsTrustLevelComboBox", DropDownStyle = ComboBoxStyle.DropDownList }, 140, 22, 400);
			httpsTrustLevelComboBox.Items.AddRange(new object[] {
				Resource.String_httpsTrustLevelComboBox_trusted_CACertificate,
				Resource.String_httpsTrustLevelComboBox_custom_CACertificate,
				Resource.String_httpsTrustLevelComboBox_acceptAll });
			certificationFilelabel = Add(httpsClientGroupBox, new Label(), 12, 55, 125, Resource.String_certificationFilelabel);
			cafilePathtextBox = Add(httpsClientGroupBox, new CustomTextBox { Name = "cafilePathtextBox", ReadOnly = true }, 140, 52, 300);
			selectCertificateButton = Add(httpsClientGroupBox, new Button { Name = "selectCertificateButton" }, 450, 50, 90, Resource.String_selectCertificateButton);
			selectCertificateButton.Click += selectCertificateButton_Click;
			ntpServerlabel = Add(httpsClientGroupBox, new Label(), 12, 85, 125, Resource.String_ntpServerlabel);
			ntpServerComboBox = Add(httpsClientGroupBox, new ComboBox { Name = "ntpServerComboBox", DropDownStyle = ComboBoxStyle.DropDownList }, 140, 82, 170);
			ntpServerComboBox.Items.AddRange(new object[] { Resource.String_ntpServerComboBox_StarNTPservice, Resource.String_ntpServerComboBox_CustomNTPserver });
			urllabel = Add(httpsClientGroupBox, new Label(), 320, 85, 40, Resource.String_urllabel);
			ntpUrlTextBox = Add(httpsClientGroupBox, new PlaceholderTextBox { Name = "ntpUrlTextBox" }, 365, 82, 175);
			cipherSuiteslabel = Add(httpsClientGroupBox, new Label(), 12, 115, 125, Resource.String_cipherSuiteslabel);
			tls12CipherSuitesComboBox = Add(httpsClientGroupBox, new ComboBox { Name = "tls12CipherSuitesComboBox", DropDownStyle = ComboBoxStyle.DropDownList }, 140, 112, 170);
			tls13_label = Add(httpsClientGroupBox, new Label(), 12, 145, 125, Resource.String_tls13_label);
			tls13ComboBox = Add(httpsClientGroupBox, new ComboBox { Name = "tls13ComboBox", DropDownStyle = ComboBoxStyle.DropDownList }, 140, 142, 170);
			tls13ComboBox.Items.AddRange(new object[] { Resource.String_tls13ComboBox_Enable, Resource.String_tls13ComboBox_Disable });

			applyButton = Add(this, new Button { Name = "applyButton", Height = 28 }, 472, 470, 110, Resource.String_applyButton);
			applyButton.Click += applyButton_Click;

			serviceIsEnableCheckBox.CheckedChanged += ValidateSettings;
			serverUrlTextBox.TextChanged += ValidateSettings;
			pollingTimeTextBox.TextChanged += ValidateSettings;
			changeLoginInformationCheckBox.CheckedChanged += ValidateSettings;
			httpsTrustLevelComboBox.SelectedIndexChanged += ValidateSettings;
			cafilePathtextBox.TextChanged += ValidateSettings;
			ntpServerComboBox.SelectedIndexChanged += ValidateSettings;
			ntpUrlTextBox.TextChanged += ValidateSettings;

			Name = "CloudPRNTSettingsControl";
			Size = new Size(600, 510);
			ResumeLayout(false);
		}
	}
}
