/*
 * Drives the cloud print settings plug-in end to end through its real page. Each test copies the
 * plug-in assembly into a list folder, loads it through MainWindow.LoadFunctions, shows its page
 * in a form, and clicks buttons while a timer answers message, password, new-password and file
 * dialogs from queues the test filled beforehand. The TSP654_II page works on a JSON configuration
 * file and a password file in a per-test temp folder. The other models' page talks to the loopback
 * printer, which the tests tell through Answer what to reply to each request and ask through
 * ReceivedContains what it was sent. The last group checks the command builders' bytes and the
 * reply parsers directly, without a page.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MivaDex.PrinterUtility.CloudPRNTSettingsFn;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.PrinterUtilityFn.App;
using MivaDex.StarCommandManager.CommandParser;
using Newtonsoft.Json.Linq;
using Xunit;
using static PrinterUtility.Tests.ControlTree;

namespace PrinterUtility.Tests
{
    /// <summary>
    /// The CloudPRNT page (016) as the host's list makes it: the TSP654II page reads and writes the
    /// printer's Star configuration through the printer SDK stand-in; the page of the other models
    /// talks CloudPRNT commands to the loopback printer.
    /// </summary>
    public class CloudPRNTSettingsFnTests : IDisposable
    {
        /// <summary>
        /// Exact byte sequences the tests register replies for, or look for in what the printer
        /// received; they are compared byte for byte, not interpreted here.
        /// </summary>
        private static readonly byte[] FirmwareRequest = { 0x1B, 0x23, 0x2A, 0x0A, 0x00 };
        private static readonly byte[] StatusRequest = { 0x1B, 0x06, 0x01 };
        private static readonly byte[] SaveCommand = { 0x1B, 0x1D, 0x29, 0x4E, 0x03, 0x00, 0x70, 0x01, 0x00 };

        /// <summary>
        /// A fresh folder per test instance, so configuration files from one test never reach
        /// another.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "pu-cloudprnt-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Disposed in Dispose, or earlier by a test that needs the printer to stop answering.
        /// </summary>
        private readonly LoopbackPrinter printer = new LoopbackPrinter();
        /// <summary>
        /// Every hosting form is kept so that Dispose can release it after the test.
        /// </summary>
        private readonly List<Form> forms = new List<Form>();
        /// <summary>
        /// Text of each message box as AnswerDialogs saw it, in order; several tests wait until
        /// this reaches a count.
        /// </summary>
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// Prompt label of each password box shown, in order; a count of two tells the
        /// wrong-password tests that the page asked again.
        /// </summary>
        private readonly List<string> prompts = new List<string>();
        /// <summary>What the password prompts are answered with, in turn; null cancels.</summary>
        private readonly Queue<string> passwords = new Queue<string>();
        /// <summary>
        /// Paths handed to file dialogs in turn; a file dialog is answered only while this queue
        /// has an entry.
        /// </summary>
        private readonly Queue<string> files = new Queue<string>();
        /// <summary>
        /// Typed into both boxes of the new-password form whenever that form appears.
        /// </summary>
        private string newPassword;
        /// <summary>
        /// Result given to every message box; the Apply tests set Yes so their confirmation goes
        /// ahead.
        /// </summary>
        private DialogResult answer = DialogResult.OK;

        /// <summary>
        /// xUnit creates a new instance for each test, so this setup and Dispose run once per test.
        /// </summary>
        public CloudPRNTSettingsFnTests()
        {
            Directory.CreateDirectory(folder);
            // The TSP654_II tests write this folder's configuration files and then read them back,
            // so the variable is set before any page opens; Dispose clears it again.
            Environment.SetEnvironmentVariable("VELVORIA_CONFIG_DIR", folder);
        }

        /// <summary>
        /// Forms go first, so no page is left running against the printer once it is disposed.
        /// </summary>
        public void Dispose()
        {
            foreach (Form form in forms) form.Dispose();
            printer.Dispose();
            Environment.SetEnvironmentVariable("VELVORIA_CONFIG_DIR", null);
        }

        /// <summary>
        /// Named after the printer's address; the password lives beside it with ".password"
        /// appended.
        /// </summary>
        private string ConfigPath => Path.Combine(folder, "127.0.0.1.json");

        /// <summary>A TSP654II whose web configuration password is the given one, with these CloudPRNT settings.</summary>
        private void StarConfiguration(string password, string url = "https://cloud.example/cp")
        {
            // The password file is what the login prompt is checked against and what a password
            // change rewrites, as the unchanged-password test reads back.
            File.WriteAllText(ConfigPath + ".password", password);
            // Every call rewrites the whole file, so the reload test can swap the server URL under
            // a page that is already logged in.
            File.WriteAllText(ConfigPath, new JObject
            {
                ["title"] = "star_configuration",
                ["version"] = "1.4.0",
                ["configurations"] = new JArray(new JObject
                {
                    ["device_name"] = "TSP654II",
                    ["password_protected_settings"] = new JObject
                    {
                        ["cloudprnt"] = new JObject
                        {
                            ["service"] = "enabled", ["server_url"] = url, ["polling_time"] = 7, ["user_name"] = "", ["password"] = "",
                            ["https_trust_level"] = "list", ["ntp_server"] = "star", ["cipher_suites_encryption_level"] = "high+medium",
                            ["use_tls_13"] = "enabled", ["http_response_timeout"] = "20"
                        }
                    }
                })
            }.ToString());
        }

        /// <summary>
        /// Reads the file anew each time, so it sees what an Apply just wrote.
        /// </summary>
        private JToken StoredCloudPrnt()
        {
            return JObject.Parse(File.ReadAllText(ConfigPath))["configurations"][0]["password_protected_settings"]["cloudprnt"];
        }

        /// <summary>
        /// Caches one request array per setting letter; Query hands back the same instance on every
        /// call.
        /// </summary>
        private readonly Dictionary<char, byte[]> queries = new Dictionary<char, byte[]>();

        /// <summary>One array per item, so that a later answer replaces the earlier one.</summary>
        private byte[] Query(char item)
        {
            // Request is seven fixed bytes followed by the letter as a byte, e.g. 'U' gives eight
            // bytes ending in 0x55.
            if (!queries.ContainsKey(item)) queries[item] = new byte[] { 0x1B, 0x1D, 0x29, 0x4E, 0x02, 0x00, 0x63, (byte)item };
            return queries[item];
        }

        private void AnswerSetting(char item, string value)
        {
            // The reply echoes the request, then the value's UTF-8 bytes, then LF NUL:
            // AnswerSetting('T', "7") registers 8 + 1 + 2 = 11 bytes.
            printer.Answer(Query(item), Query(item).Concat(Encoding.UTF8.GetBytes(value)).Concat(new byte[] { 0x0A, 0x00 }).ToArray());
        }

        private void AnswerFirmware(string text)
        {
            // Firmware reply is the ASCII text ended by LF NUL, the same ending the firmware
            // parser test feeds it.
            printer.Answer(FirmwareRequest, Encoding.ASCII.GetBytes(text).Concat(new byte[] { 0x0A, 0x00 }).ToArray());
        }

        /// <summary>
        /// An mC-Print3 with firmware 3.5, logged out until it has got the login "secret", its
        /// password changed, with CloudPRNT settings. The state query sent right after the login may
        /// still find it logged out, so the login is answered twice.
        /// </summary>
        private void CommandPrinter(string firmware = "mC-Print3 Ver3.5", bool passwordChanged = true)
        {
            // Every answer is registered before the page opens, because the login click queries
            // firmware, status and then the settings.
            AnswerFirmware(firmware);
            // Fixed status reply, matched only by its bytes.
            printer.Answer(StatusRequest, new byte[] { 0x23, 0x00, 0x86, 0, 0, 0, 0, 0, 0 });
            AnswerSetting('l', "0");
            AnswerSetting('p', passwordChanged ? "1" : "0");
            AnswerSetting('S', "1");
            AnswerSetting('U', "https://cloud.example/cp");
            AnswerSetting('T', "7");
            AnswerSetting('N', "user");
            AnswerSetting('W', "pw");
            AnswerSetting('H', "0");
            AnswerSetting('M', "1,ntp.example");
            AnswerSetting('C', "1");
            AnswerSetting('V', "1");
            // Built here so the watcher below can spot the exact login bytes that "secret"
            // produces.
            byte[] login = CloudPrntCommand.CreateLogin("secret");
            Task.Run(() =>
            {
                // Waits up to 30 seconds for the login on a worker thread, then replaces the 'l'
                // answer with "1"; a wrong password never matches, so the printer stays logged
                // out.
                if (SpinWait.SpinUntil(() => printer.ReceivedContains(login), 30000)) AnswerSetting('l', "1");
            });
        }

        /// <summary>The plug-in as the host's list makes it for the model on LAN 127.0.0.1, its page shown in a window.</summary>
        private Control Open(PrinterModel model)
        {
            // The host loads plug-ins from a folder, so the assembly under test is copied into its
            // own one.
            string list = Path.Combine(folder, "list");
            Directory.CreateDirectory(list);
            // The copy is named the way the host's loader looks for it; one file here means one
            // plug-in.
            File.Copy(typeof(CloudPRNTSettingsFn).Assembly.Location, Path.Combine(list, "MivaDex.PrinterUtility.CloudPRNTSettingsFn.dll"));
            var connection = new PrinterConnection { PrinterModel = model, PrinterEmulation = PrinterEmulation.StarLineMode, InterfaceType = InterfaceType.Ethernet, PortName = "TCP:127.0.0.1", PortSettings = "" };
            // Single throws unless exactly one function was loaded for this connection, which
            // fails the test early.
            IPrinterUtilityFn fn = MainWindow.LoadFunctions(list, connection).Single();
            var form = new Form { Width = 640, Height = 600 };
            fn.Display.Dock = DockStyle.Fill;
            form.Controls.Add(fn.Display);
            forms.Add(form);
            form.Show();
            // Lets the form create and lay out its controls before the test looks them up.
            Application.DoEvents();
            return fn.Display;
        }

        private static T Find<T>(Control page, string name) where T : Control
        {
            // Searches the whole control tree by name; First throws when no control has that name.
            return (T)page.Controls.Find(name, true).First();
        }

        /// <summary>
        /// Clicks the button and answers every dialog it opens until the condition holds and no
        /// progress display is left.
        /// </summary>
        private void Click(Control page, string button, Func<bool> until)
        {
            // A WinForms timer ticks on this UI thread, so it can answer modal dialogs while the
            // click or the wait loop pumps messages.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) => AnswerDialogs();
                timer.Start();
                // Lets bindings from earlier edits, including ones set without Pump, reach the
                // view model before the button reads them.
                Pump();
                Find<Button>(page, button).PerformClick();
                Stopwatch watch = Stopwatch.StartNew();
                // Both must hold: the test's condition and no visible progress window, so
                // assertions never run while the page is still working.
                while (!until() || Application.OpenForms.Cast<Form>().Any(f => f.Visible && f.GetType().Name == "ProgressDisplayView"))
                {
                    // After 40 seconds the test fails, listing the prompts and messages so far,
                    // which shows which dialog the page stopped at.
                    Assert.True(watch.ElapsedMilliseconds < 40000, "timed out; prompts: " + string.Join(", ", prompts) + "; messages: " + string.Join(", ", messages));
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
            }
        }

        /// <summary>Lets the page take in what its view model posted.</summary>
        private static void Pump()
        {
            // Five rounds of 20 ms give work the view model posted back to the UI thread time to
            // reach the controls.
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Pumps after each edit so that the apply button's Enabled state is current when the test
        /// checks it.
        /// </summary>
        private static void Set(Control page, string name, string text)
        {
            Find<Control>(page, name).Text = text;
            Pump();
        }

        private static void Select(Control page, string name, int index)
        {
            Find<ComboBox>(page, name).SelectedIndex = index;
            Pump();
        }

        /// <summary>
        /// Handles each kind of dialog: a file dialog gets the next queued path; a message box
        /// records its text and takes answer; a password box records its prompt and takes the next
        /// queued password, cancelling when it is null or none is left; the new-password form gets
        /// newPassword twice and its OK click.
        /// </summary>
        private void AnswerDialogs()
        {
            // Iterates a snapshot, since setting DialogResult closes a form and changes OpenForms
            // during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible) continue;
                string type = form.GetType().Name;
                // Finds a file dialog held in any field of the form or its base types, whatever
                // the form's type name is.
                FileDialog dialog = Fields(form.GetType()).Select(f => f.GetValue(form)).OfType<FileDialog>().FirstOrDefault();
                // With no queued path the form is not treated as a file dialog and falls through
                // to the type-name checks.
                if (dialog != null && files.Count > 0)
                {
                    ControlTree.ChooseFile(dialog, files.Dequeue());
                }
                else if (type == "MsgBox")
                {
                    // Joins the texts of the box's top-level controls with "|", so asserts such as
                    // Contains("Fail") match any part of it.
                    messages.Add(string.Join("|", form.Controls.Cast<Control>().Select(c => c.Text)));
                    form.DialogResult = answer;
                }
                else if (type == "InputBox")
                {
                    prompts.Add(((Label)Field(form, "label_Prompt")).Text);
                    // Two rows of the queue stand for two prompts: "wrong" then null gives one
                    // failed login, then a cancel.
                    string password = passwords.Count > 0 ? passwords.Dequeue() : null;
                    if (password != null) ((TextBox)Field(form, "textBox_Input")).Text = password;
                    // Cancel ends the login attempt, which leaves the settings group disabled in
                    // the wrong-password tests.
                    form.DialogResult = password != null ? DialogResult.OK : DialogResult.Cancel;
                }
                else if (type == "InputNewPasswordForm")
                {
                    ((TextBox)Field(form, "PlaceholderNewPasswordTextBox")).Text = newPassword;
                    ((TextBox)Field(form, "placeholderConfirmInputPasswordTextBox")).Text = newPassword;
                    ((Button)Field(form, "OK_button")).PerformClick();
                }
            }
        }

        /// <summary>
        /// Logs in with the matching password and waits until the server URL box is filled, the
        /// sign that the settings were read.
        /// </summary>
        private Control LoggedInStarConfigurationPage()
        {
            StarConfiguration("secret");
            Control page = Open(PrinterModel.TSP654_II);
            passwords.Enqueue("secret");
            Click(page, "loginButton", () => Find<Control>(page, "serverUrlTextBox").Text != "");
            return page;
        }

        // ---- TSP654II: the Star configuration page ----

        [Fact]
        public void StarConfiguration_Login_AsksThePassword_AndShowsTheSettings()
        {
            // One prompt and no messages show the login succeeded on the first try.
            Control page = LoggedInStarConfigurationPage();

            Assert.Equal(new[] { "Input login password" }, prompts);
            Assert.Equal("https://cloud.example/cp", Find<Control>(page, "serverUrlTextBox").Text);
            Assert.Equal("7", Find<Control>(page, "pollingTimeTextBox").Text);
            // "20" comes from the stored http_response_timeout string.
            Assert.Equal("20", Find<ComboBox>(page, "httpResponseTimeoutComboBox").Text);
            Assert.True(Find<CheckBox>(page, "serviceIsEnableCheckBox").Checked);
            Assert.True(Find<Control>(page, "serviceGroupBox").Enabled);
            Assert.Empty(messages);
        }

        /// <summary>
        /// "wrong" does not match the stored "secret"; the null answer cancels the second prompt,
        /// which ends the wait.
        /// </summary>
        [Fact]
        public void StarConfiguration_WrongPassword_AsksAgain()
        {
            StarConfiguration("secret");
            Control page = Open(PrinterModel.TSP654_II);
            passwords.Enqueue("wrong");
            passwords.Enqueue(null);

            Click(page, "loginButton", () => prompts.Count == 2);

            Assert.False(Find<Control>(page, "serviceGroupBox").Enabled);
            Assert.Equal("", Find<Control>(page, "serverUrlTextBox").Text);
        }

        [Fact]
        public void StarConfiguration_UnreachablePrinter_ShowsFailure()
        {
            printer.Dispose();
            StarConfiguration("secret");
            Control page = Open(PrinterModel.TSP654_II);
            passwords.Enqueue("secret");

            Click(page, "loginButton", () => messages.Count == 1);

            Assert.Contains("Fail", messages.Single());
        }

        [Fact]
        public void StarConfiguration_UnchangedPassword_IsChanged_ThenTheNewOneLogsIn()
        {
            // The stored password "public" is the one that counts as unchanged, so logging in with
            // it brings up the new-password form.
            StarConfiguration("public");
            Control page = Open(PrinterModel.TSP654_II);
            passwords.Enqueue("public");
            passwords.Enqueue("fresh");
            newPassword = "fresh";

            // Login goes through with the new password: the file now holds "fresh", and only one
            // prompt was shown, so the second queued entry is left unused.
            Click(page, "loginButton", () => Find<Control>(page, "serverUrlTextBox").Text != "");

            Assert.Equal("fresh", File.ReadAllText(ConfigPath + ".password"));
            Assert.Equal(1, prompts.Count);
        }

        [Fact]
        public void StarConfiguration_Edits_AreValidated()
        {
            // Each step below changes one field and checks the apply button, so a failing step
            // points to one rule.
            Control page = LoggedInStarConfigurationPage();
            Button apply = Find<Button>(page, "applyButton");
            Assert.True(apply.Enabled);

            Set(page, "serverUrlTextBox", "");
            Assert.False(apply.Enabled);
            Set(page, "serverUrlTextBox", "https://other.example/cp");
            // Zero is refused as a polling time; 3 is accepted.
            Set(page, "pollingTimeTextBox", "0");
            Assert.False(apply.Enabled);
            Set(page, "pollingTimeTextBox", "3");
            Assert.True(apply.Enabled);
            // Index 1 is the custom choice, as the Apply test's stored "custom" shows; it needs
            // the NTP box filled before apply is enabled again.
            Select(page, "ntpServerComboBox", 1);
            Assert.False(apply.Enabled);
            Set(page, "ntpUrlTextBox", "ntp.example");
            Assert.True(apply.Enabled);
            // Custom trust level is chosen with no certificate selected, and apply goes disabled.
            Select(page, "httpsTrustLevelComboBox", 1);
            Assert.False(apply.Enabled);
        }

        [Fact]
        public void StarConfiguration_Apply_WritesTheSettings()
        {
            Control page = LoggedInStarConfigurationPage();
            Set(page, "serverUrlTextBox", "https://other.example/cp");
            Select(page, "ntpServerComboBox", 1);
            Set(page, "ntpUrlTextBox", "ntp.example");
            // Yes answers the confirmation box; the wait is for a second message, the result.
            answer = DialogResult.Yes;

            Click(page, "applyButton", () => messages.Count == 2);

            JToken stored = StoredCloudPrnt();
            Assert.Equal("https://other.example/cp", (string)stored["server_url"]);
            Assert.Equal("custom", (string)stored["ntp_server"]);
            Assert.Equal("ntp.example", (string)stored["ntp_server_option"]);
            // Trust level was not touched, so the stored "list" stays as written by
            // StarConfiguration.
            Assert.Equal("list", (string)stored["https_trust_level"]);
            Assert.Contains("Success", messages[1]);
        }

        [Fact]
        public void StarConfiguration_ApplyWithCustomCA_UploadsTheCertificateFirst()
        {
            // Chosen file's content, "CERT", is what the printer is expected to receive.
            string ca = Path.Combine(folder, "ca.pem");
            File.WriteAllText(ca, "CERT");
            Control page = LoggedInStarConfigurationPage();
            Select(page, "httpsTrustLevelComboBox", 1);
            files.Enqueue(ca);
            // selectCertificateButton opens a file dialog, answered from files with ChooseFile;
            // the wait lasts until the path box shows the choice.
            Click(page, "selectCertificateButton", () => Find<Control>(page, "cafilePathtextBox").Text != "");
            Assert.True(Find<Control>(page, "cafilePathtextBox").Focus());
            answer = DialogResult.Yes;

            Click(page, "applyButton", () => messages.Count == 2);

            // Both sequences must have reached the printer; the second one carries "ca.csr" and
            // the file content "CERT".
            Assert.True(printer.ReceivedContains(new byte[] { 0x1B, 0x1D, 0x5D, 0x46, 0x32 }));
            Assert.True(printer.ReceivedContains(new byte[] { 0x1B, 0x1D, 0x5D, 0x46, 0x31, 6, 0 }.Concat(Encoding.UTF8.GetBytes("ca.csr")).Concat(new byte[] { 4, 0, 0, 0 }).Concat(Encoding.UTF8.GetBytes("CERT")).ToArray()));
            JToken stored = StoredCloudPrnt();
            // Configuration then points at the uploaded file instead of the chosen path.
            Assert.Equal("custom", (string)stored["https_trust_level"]);
            Assert.Equal("internal_file", (string)stored["https_trust_level_path_type"]);
            Assert.Equal("ca.csr", (string)stored["https_trust_level_path"]);
        }

        [Fact]
        public void StarConfiguration_Reload_ReadsTheSettingsAgain()
        {
            Control page = LoggedInStarConfigurationPage();
            // Rewrites the file while the page stays logged in, so only a reread can show the new
            // URL.
            StarConfiguration("secret", "https://changed.example/cp");

            Click(page, "reloadButton", () => Find<Control>(page, "serverUrlTextBox").Text == "https://changed.example/cp");

            // Reload reads again without a new password prompt or message box.
            Assert.Empty(messages);
        }

        // ---- the other models: the command page ----

        private Control LoggedInCommandPage()
        {
            // Two answers are queued, so if the page asks again after a state query that still
            // reads logged out, that prompt is answered too.
            CommandPrinter();
            Control page = Open(PrinterModel.mC_Print3);
            passwords.Enqueue("secret");
            passwords.Enqueue("secret");
            // A filled server URL box means the settings were read after the login.
            Click(page, "loginButton", () => Find<Control>(page, "serverUrlTextBox").Text != "");
            return page;
        }

        [Fact]
        public void Commands_Login_ChecksTheFirmware_LogsIn_AndShowsTheSettings()
        {
            Control page = LoggedInCommandPage();

            // Firmware is checked before any login is sent.
            Assert.True(printer.ReceivedContains(FirmwareRequest));
            Assert.True(printer.ReceivedContains(CloudPrntCommand.CreateLogin("secret")));
            Assert.Equal("https://cloud.example/cp", Find<Control>(page, "serverUrlTextBox").Text);
            Assert.Equal("7", Find<Control>(page, "pollingTimeTextBox").Text);
            Assert.Equal("user", Find<Control>(page, "userNameTextBox").Text);
            Assert.Equal("ntp.example", Find<Control>(page, "ntpUrlTextBox").Text);
            // Index 1 comes from the 'M' answer "1,ntp.example", whose part after the comma fills
            // the URL box.
            Assert.Equal(1, Find<ComboBox>(page, "ntpServerComboBox").SelectedIndex);
            // 'C' answer "1" shows as "MEDIUM".
            Assert.Equal("MEDIUM", Find<ComboBox>(page, "tls12CipherSuitesComboBox").Text);
            // Firmware 3.5 answers, so the TLS 1.3 choice is offered.
            Assert.True(Find<ComboBox>(page, "tls13ComboBox").Visible);
            Assert.True(Find<Button>(page, "applyButton").Enabled);
            Assert.Empty(messages);
        }

        [Fact]
        public void Commands_FirmwareBelow3_5_OffersNoTLS13_WhereTheDecimalSeparatorIsAComma()
        {
            // The body runs through InCulture.Run with "de-DE", so a version text such as "3.4" is
            // read where the decimal separator is a comma.
            InCulture.Run("de-DE", () =>
            {
                // Firmware "Ver3.4" comes in below 3.5, so the TLS 1.3 box must stay hidden after
                // the login.
                CommandPrinter("mC-Print3 Ver3.4");
                Control page = Open(PrinterModel.mC_Print3);
                passwords.Enqueue("secret");
                passwords.Enqueue("secret");

                Click(page, "loginButton", () => Find<Control>(page, "serverUrlTextBox").Text != "");

                Assert.False(Find<ComboBox>(page, "tls13ComboBox").Visible);
            });
        }

        [Fact]
        public void Commands_WrongPassword_AsksAgain()
        {
            // CommandPrinter switches the state to logged in only after the login "secret", so the
            // login with "wrong" leaves it logged out.
            CommandPrinter();
            Control page = Open(PrinterModel.mC_Print3);
            passwords.Enqueue("wrong");
            passwords.Enqueue(null);

            Click(page, "loginButton", () => prompts.Count == 2);

            Assert.True(printer.ReceivedContains(CloudPrntCommand.CreateLogin("wrong")));
            Assert.False(Find<Control>(page, "serviceGroupBox").Enabled);
            // A refused login shows no message box, only another prompt, which the null answer
            // cancels.
            Assert.Empty(messages);
        }

        /// <summary>
        /// "Ver2.9" is answered but refused by the page; the null row registers no firmware answer
        /// at all, so the request gets no reply.
        /// </summary>
        [Theory]
        [InlineData("mC-Print3 Ver2.9", "don't support")]
        [InlineData(null, "Fail")]
        public void Commands_OldFirmwareOrNoAnswer_ShowsItsMessage(string firmware, string message)
        {
            // No password is queued: either way the page stops before a login prompt.
            if (firmware != null) AnswerFirmware(firmware);
            Control page = Open(PrinterModel.mC_Print3);

            Click(page, "loginButton", () => messages.Count == 1);

            Assert.Contains(message, messages.Single());
            Assert.False(Find<Control>(page, "serviceGroupBox").Enabled);
        }

        [Fact]
        public void Commands_UnchangedLoginPassword_SetsTheNewOne()
        {
            // 'p' answers "0", so after the login the page brings up the new-password form.
            CommandPrinter(passwordChanged: false);
            Control page = Open(PrinterModel.mC_Print3);
            passwords.Enqueue("secret");
            passwords.Enqueue("secret");
            newPassword = "fresh";

            Click(page, "loginButton", () => Find<Control>(page, "serverUrlTextBox").Text != "");

            // The new password has to be followed directly by the save command in what the printer
            // received.
            Assert.True(printer.ReceivedContains(CloudPrntCommand.CreateSetLoginPassword("fresh").Concat(SaveCommand).ToArray()));
        }

        [Fact]
        public void Commands_Apply_SendsTheSettings_AndWaitsForTheReset()
        {
            // The field edits below are not pumped; Click pumps first, so they reach the view
            // model before apply is pressed.
            Control page = LoggedInCommandPage();
            Find<Control>(page, "serverUrlTextBox").Text = "https://other.example/cp";
            Find<CheckBox>(page, "changeLoginInformationCheckBox").Checked = true;
            Find<Control>(page, "passwordTextBox").Text = "pw2";
            answer = DialogResult.Yes;
            byte[] sent = CloudPrntCommand.CreateSetServiceUrl("https://other.example/cp");
            // The printer resets after the save: it stops answering for 2 seconds.
            byte[] firmware = Encoding.ASCII.GetBytes("mC-Print3 Ver3.5\n\0");
            // Worker waits until the new URL command has been sent, then answers firmware requests
            // with nothing for 2 seconds before answering them again.
            Task.Run(() =>
            {
                if (!SpinWait.SpinUntil(() => printer.ReceivedContains(sent), 30000)) return;
                printer.Answer(FirmwareRequest, new byte[0]);
                Thread.Sleep(2000);
                printer.Answer(FirmwareRequest, firmware);
            });

            // Two messages: the Yes confirmation, then the result once the printer answers again.
            Click(page, "applyButton", () => messages.Count == 2);

            Assert.Contains("Success", messages[1]);
            // URL and polling time have to arrive back to back; polling time is still the 7 the
            // printer reported.
            Assert.True(printer.ReceivedContains(sent.Concat(CloudPrntCommand.CreateSetPollingTime(7)).ToArray()));
            // Remaining settings go out in this order and end with the save command; the values
            // other than the password are the ones the printer reported at login.
            Assert.True(printer.ReceivedContains(CloudPrntCommand.CreateSetPassword("pw2").Concat(CloudPrntCommand.CreateSetHttpsTrustLevel(0, null))
                .Concat(CloudPrntCommand.CreateSetNtpServer(1, "ntp.example")).Concat(CloudPrntCommand.CreateSetTLS12CipherSuitesEncryptionLevel(1))
                .Concat(CloudPrntCommand.CreateSetTLS13IsEnabled(1)).Concat(SaveCommand).ToArray()));
        }

        // ---- command bytes and the parsers' reading ----

        public static IEnumerable<object[]> Commands()
        {
            // Each row pairs a builder's output with its expected bytes as uppercase hex without
            // separators.
            yield return new object[] { CloudPrntCommand.CreateLogin("pw"), "1B1D294E0400434C7077" };
            yield return new object[] { CloudPrntCommand.CreateSetLoginPassword("pw"), "1BF8D1FDE8C7DE7B46D4" };
            yield return new object[] { CloudPrntCommand.CreateSaveNetworkParameter(), "1B1D294E0300700100" };
            yield return new object[] { CloudPrntCommand.CreateSetServiceIsEnabled(true), "1B1D294E0300435331" };
            yield return new object[] { CloudPrntCommand.CreateSetServiceUrl("u"), "1B1D294E0300435575" };
            yield return new object[] { CloudPrntCommand.CreateSetPollingTime(15), "1B1D294E040043543135" };
            yield return new object[] { CloudPrntCommand.CreateSetHttpResponseTimeout(30), "1B1D294E040043523330" };
            yield return new object[] { CloudPrntCommand.CreateSetUserName("n"), "1B1D294E0300434E6E" };
            yield return new object[] { CloudPrntCommand.CreateSetPassword("p"), "1B3025BF5494402FAC" };
            yield return new object[] { CloudPrntCommand.CreateSetHttpsTrustLevel(1, new byte[] { 0xAA, 0xBB }), "1B1D294E0500434831AABB" };
            yield return new object[] { CloudPrntCommand.CreateSetNtpServer(0, "x"), "1B1D294E0300434D30" };
            yield return new object[] { CloudPrntCommand.CreateSetNtpServer(1, "x"), "1B1D294E0500434D312C78" };
            yield return new object[] { CloudPrntCommand.CreateSetTLS12CipherSuitesEncryptionLevel(1), "1B1D294E0300434331" };
            yield return new object[] { CloudPrntCommand.CreateSetTLS13IsEnabled(0), "1B1D294E0300435630" };
        }

        [Theory]
        [MemberData(nameof(Commands))]
        public void CloudPrntCommand_Bytes(byte[] command, string hex)
        {
            // BitConverter.ToString gives pairs like "1B-1D"; dropping the dashes makes a string
            // to compare with the expected hex.
            Assert.Equal(hex, BitConverter.ToString(command).Replace("-", ""));
        }

        public static IEnumerable<object[]> Readings()
        {
            // Each row: a fresh parser, the value text in its reply, a reader for the parsed
            // property, and the value expected from it.
            yield return new object[] { new CloudPrntLoginStateParser(), "1", (Func<CommandParser, object>)(p => ((CloudPrntLoginStateParser)p).IsLoggedIn), true };
            yield return new object[] { new CloudPrntLoginPasswordChangedStateParser(), "0", (Func<CommandParser, object>)(p => ((CloudPrntLoginPasswordChangedStateParser)p).IsChanged), false };
            yield return new object[] { new CloudPrntServiceIsEnabledParser(), "1", (Func<CommandParser, object>)(p => ((CloudPrntServiceIsEnabledParser)p).IsEnableService), true };
            yield return new object[] { new CloudPrntServiceURLParser(), "https://a/b", (Func<CommandParser, object>)(p => ((CloudPrntServiceURLParser)p).ServiceUrl), "https://a/b" };
            yield return new object[] { new CloudPrntPollingTimeParser(), "12", (Func<CommandParser, object>)(p => ((CloudPrntPollingTimeParser)p).PollingTime), 12 };
            yield return new object[] { new CloudPrntUserNameParser(), "ann", (Func<CommandParser, object>)(p => ((CloudPrntUserNameParser)p).UserName), "ann" };
            yield return new object[] { new CloudPrntPasswordParser(), "pw", (Func<CommandParser, object>)(p => ((CloudPrntPasswordParser)p).Password), "pw" };
            yield return new object[] { new CloudPrntHTTPSTrustLevelParser(), "2", (Func<CommandParser, object>)(p => ((CloudPrntHTTPSTrustLevelParser)p).HttpsTrustLevel), 2 };
            // NTP parser sets two properties, so the reader joins them into one string: "1,ntp.x"
            // reads as "True ntp.x".
            yield return new object[] { new CloudPrntNTPServerParser(), "1,ntp.x", (Func<CommandParser, object>)(p => ((CloudPrntNTPServerParser)p).IsEnableCustomNTPServer + " " + ((CloudPrntNTPServerParser)p).CustomNTPServer), "True ntp.x" };
            yield return new object[] { new CloudPrntTLS12CipherSuiteParser(), "1", (Func<CommandParser, object>)(p => ((CloudPrntTLS12CipherSuiteParser)p).TLS12CipherSuiteLevel), 1 };
            yield return new object[] { new CloudPrntTLS13IsEnabledParser(), "0", (Func<CommandParser, object>)(p => ((CloudPrntTLS13IsEnabledParser)p).IsEnableTLS13), false };
            yield return new object[] { new CloudPrntHttpResponseTimeoutParser(), "30", (Func<CommandParser, object>)(p => ((CloudPrntHttpResponseTimeoutParser)p).HttpResponseTimeout), 30 };
        }

        /// <summary>Each parser finds its echoed request after other bytes and reads the value up to LF NUL.</summary>
        [Theory]
        [MemberData(nameof(Readings))]
        public void CloudPrntParser_ReadsTheValue(CommandParser parser, string value, Func<CommandParser, object> read, object expected)
        {
            // A stray 0x55 before the echoed request makes the parser look for its request and not
            // just start at byte zero.
            byte[] reply = new byte[] { 0x55 }.Concat(parser.RequestCommands).Concat(Encoding.UTF8.GetBytes(value)).Concat(new byte[] { 0x0A, 0x00 }).ToArray();

            // Withholding the final NUL must give Incomplete, not Failure, so the caller keeps
            // reading.
            Assert.Equal(ParseStatus.Incomplete, parser.Parse(reply, reply.Length - 1).State);
            Assert.Equal(ParseStatus.Success, parser.Parse(reply, reply.Length).State);
            Assert.Equal(expected, read(parser));
        }

        [Theory]
        [InlineData("mC-Print3 Ver3.5", ParseStatus.Success, "mC-Print3", "3.5")]
        [InlineData("TSP100IV Ver1.0", ParseStatus.Success, "TSP100IV", "1.0")]
        [InlineData("garbage", ParseStatus.Failure, null, null)]
        public void StarFirmwareInformationParser_ReadsNameAndVersion(string text, ParseStatus status, string name, string version)
        {
            var parser = new StarFirmwareInformationParser();
            // Same LF NUL ending the firmware answers use.
            byte[] reply = Encoding.ASCII.GetBytes(text + "\n\0");

            // "garbage" has no version part, so it fails and leaves both Name and Version null.
            Assert.Equal(status, parser.Parse(reply, reply.Length).State);
            Assert.Equal(name, parser.Name);
            Assert.Equal(version, parser.Version);
        }

        [Fact]
        public void CloudPrntParser_RejectsAValueThatIsNotOne()
        {
            var parser = new CloudPrntPollingTimeParser();
            // "x" follows a correct echo, so only the value itself can make the parse fail.
            byte[] reply = parser.RequestCommands.Concat(Encoding.UTF8.GetBytes("x")).Concat(new byte[] { 0x0A, 0x00 }).ToArray();

            Assert.Equal(ParseStatus.Failure, parser.Parse(reply, reply.Length).State);
        }
    }
}
