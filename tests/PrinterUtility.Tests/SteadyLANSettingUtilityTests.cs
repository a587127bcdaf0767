using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MivaDex.StarIO;
using SteadyLANSettingUtility;
using Xunit;
using Resources = SteadyLANSettingUtility.Properties.Resources;

namespace PrinterUtility.Tests
{
    /// <summary>
    /// The SteadyLAN setting utility (031), its own program: the presenters with their real forms,
    /// the loopback printer listed by the port library stand-in's search setting, and the command
    /// processor stand-in stubs/cmd reached through ComSpec.
    /// </summary>
    public class SteadyLANSettingUtilityTests : IDisposable
    {
        /// <summary>
        /// Static because ComSpec and CMD_LOG are set once for the class. Dispose deletes the file
        /// after each test, so tests that check it does not exist rely on no command having run.
        /// </summary>
        private static readonly string CmdLog = Path.Combine(Path.GetTempPath(), "pu-steadylan-cmd-" + Guid.NewGuid().ToString("N") + ".log");
        /// <summary>
        /// The request the setting read sends; its answer echoes it and then adds one setting byte.
        /// </summary>
        private static readonly byte[] ReadSetting = Hex("1B1D294E02004901");

        private readonly LoopbackPrinter printer = new LoopbackPrinter();
        private readonly List<Form> forms = new List<Form>();

        static SteadyLANSettingUtilityTests()
        {
            // Walks up the parent directories from the test binary until one contains
            // PrinterUtility.sln.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "PrinterUtility.sln"))) root = Path.GetDirectoryName(root);
            // The store tests expect each command started through ComSpec to leave its arguments
            // as one line in CMD_LOG.
            Environment.SetEnvironmentVariable("ComSpec", Path.Combine(root, "stubs", "cmd"));
            Environment.SetEnvironmentVariable("CMD_LOG", CmdLog);
        }

        public void Dispose()
        {
            foreach (Form form in forms) form.Dispose();
            printer.Dispose();
            // The TCP-port variables are not touched in this class, so only the search list is
            // cleared.
            Environment.SetEnvironmentVariable("STARIO_SEARCH_HOSTS", null);
            File.Delete(CmdLog);
        }

        /// <summary>The printer's answers: its firmware, its capability list and its SteadyLAN setting (an MCP31CBI set to iOS unless told).</summary>
        private void Printer(string firmware = "mC-Print3 Ver2.2", string capabilities = "USB-C-I,BT-I", byte setting = 0x01)
        {
            // Answer returns the printer, so the four canned replies chain. The capability reply
            // echoes its request, then adds the text, and the setting reply puts the setting byte
            // after its echo.
            printer.Answer(Hex("1B0601"), Hex("230086000000000000"))
                .Answer(Hex("1B232A0A00"), Encoding.ASCII.GetBytes(firmware + "\n\0"))
                .Answer(Hex("1B1D29490300330000"), Hex("1B1D2949030033" + "0000").Concat(Encoding.ASCII.GetBytes(capabilities + "\n\0")).ToArray())
                .Answer(ReadSetting, ReadSetting.Concat(new byte[] { setting, 0x0A, 0x00 }).ToArray());
        }

        private static byte[] Hex(string hex)
        {
            // Two hex digits per byte, so "1B0601" becomes { 0x1B, 0x06, 0x01 }.
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }

        private static T Find<T>(Control root, string name) where T : Control
        {
            // A deep search; Single fails unless exactly one control has the name.
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>The discovery window as Main makes it, shown: its search has run.</summary>
        private PrinterDiscoveryForm OpenDiscovery(string searchHosts)
        {
            // Set before the form is made, because the search runs while the form is shown.
            Environment.SetEnvironmentVariable("STARIO_SEARCH_HOSTS", searchHosts);
            var form = new PrinterDiscoveryForm();
            forms.Add(form);
            // The presenter attaches itself to the form.
            new PrinterDiscoveryPresenter(form);
            form.Show();
            // Lets the shown handler and its search run before rows are read.
            Application.DoEvents();
            return form;
        }

        private static string[] Rows(PrinterDiscoveryForm form)
        {
            return Find<ListView>(form, "listView_Printers").Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text).ToArray();
        }

        private static void Select(PrinterDiscoveryForm form, int index)
        {
            ListViewItem item = Find<ListView>(form, "listView_Printers").Items[index];
            // Focused and Selected are both set, then the selection-change handler is allowed to
            // run.
            item.Focused = true;
            item.Selected = true;
            Application.DoEvents();
        }

        /// <summary>The setting form for the printer, opened as the discovery window opens it; its messages are answered.</summary>
        private SteadyLANSettingForm OpenSetting(string modelName, DialogResult answer, out List<string> messages)
        {
            // Opened on the loopback port with the given model name.
            var form = new SteadyLANSettingForm(new PortInfo("TCP:127.0.0.1", "", modelName), modelName);
            forms.Add(form);
            new SteadyLANSettingPresenter(form);
            // Showing the form runs its load; each message box the load raises is answered.
            messages = MessageBoxAnswer.Run(answer, () => { form.Show(); Application.DoEvents(); });
            return form;
        }

        private static bool[] Enabled(Form form)
        {
            // The order All, iOS, Android, Windows matches the theory's bool columns.
            return new[] { "radioButton_AllEnable", "radioButton_iOS", "radioButton_Android", "radioButton_Windows" }.Select(n => Find<RadioButton>(form, n).Enabled).ToArray();
        }

        [Fact]
        public void Discovery_ShownAndReload_ListTheSupportedPrintersTheSearchFinds()
        {
            Printer();
            // "MCP31 (STR-001)" is listed as "Star MCP31", TSP100 is left out, and "Star MCL32"
            // stays as given.
            PrinterDiscoveryForm form = OpenDiscovery("127.0.0.1=MCP31 (STR-001),127.0.0.1=TSP100,127.0.0.1=Star MCL32");
            Assert.Equal(new[] { "Star MCP31 TCP:127.0.0.1", "Star MCL32 TCP:127.0.0.1" }, Rows(form));

            // Reload runs the search again and reads the variable anew, so the list is replaced.
            Environment.SetEnvironmentVariable("STARIO_SEARCH_HOSTS", "127.0.0.1=MCP30 (STR-001)");
            Find<Button>(form, "button_Reload").PerformClick();
            Assert.Equal(new[] { "Star MCP30 TCP:127.0.0.1" }, Rows(form));
        }

        [Fact]
        public void Discovery_SelectPrinter_EnablesTheButtonOnlyForASupportedModel_WhichOpensItsSetting()
        {
            Printer();
            PrinterDiscoveryForm form = OpenDiscovery("127.0.0.1=Star MCP30,127.0.0.1=Star MCP31");
            var button = Find<Button>(form, "button_SteadyLANSetting");

            // MCP30 leaves the button disabled and MCP31 enables it.
            Select(form, 0);
            Assert.False(button.Enabled);
            Select(form, 1);
            Assert.True(button.Enabled);

            string opened = null;
            // The click does not return while the setting form is open. The timer waits until the
            // loaded iOS setting shows, records the model and port, then closes the form to let
            // the click return.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    var setting = Application.OpenForms.OfType<SteadyLANSettingForm>().FirstOrDefault();
                    if (setting == null || !((ISteadyLANSettingForm)setting).iOSSteadyLANChecked) return;
                    opened = ((ISteadyLANSettingForm)setting).CurrentModelName + " " + Find<Label>(setting, "label_CurrentConnectionName").Text;
                    setting.Close();
                };
                timer.Start();
                button.PerformClick();
            }
            Assert.Equal("Star MCP31 TCP:127.0.0.1", opened);
        }

        [Fact]
        public void Setting_Load_ChecksFirmwareIdentifiesModelAndShowsTheCurrentSetting()
        {
            Printer();
            SteadyLANSettingForm form = OpenSetting("Star MCP31", DialogResult.OK, out List<string> messages);

            Assert.Empty(messages);
            // The form stays open, and the setting read was sent.
            Assert.True(form.Visible);
            Assert.True(Find<RadioButton>(form, "radioButton_iOS").Checked);
            Assert.Equal("TCP:127.0.0.1", Find<Label>(form, "label_CurrentConnectionName").Text);
            Assert.True(printer.ReceivedContains(ReadSetting));
        }

        [Theory]
        [InlineData("en-US")]
        [InlineData("de-DE")] // a comma separates the decimals
        public void Setting_FirmwareTooOld_WarnsAndCloses(string cultureName)
        {
            // Under de-DE a comma separates the decimals, yet Ver2.1 must still count as too old.
            InCulture.Run(cultureName, () =>
            {
                Printer("mC-Print3 Ver2.1");
                // Cancel answers the warning; the form then closes without reading the setting.
                SteadyLANSettingForm form = OpenSetting("Star MCP31", DialogResult.Cancel, out List<string> messages);

                Assert.Contains(messages, m => m.Contains(Resources.String_FirmwareDependency_Warning1));
                Assert.False(form.Visible);
                Assert.False(printer.ReceivedContains(ReadSetting));
            });
        }

        /// <summary>The model that the firmware and capability list name decides which settings are offered.</summary>
        [Theory]
        [InlineData("mC-Print3 Ver2.2", "USB-C-I,BT-I", true, true, true, true)]   // MCP31CBI
        [InlineData("mC-Print2 Ver2.2", "BT-I,USB-A", false, true, false, false)]  // MCP21LB: the last capability counts
        [InlineData("mC-Print3 Ver2.2", "USB-C,BT", false, false, true, true)]     // MCP31CB
        [InlineData("mC-Label3 Ver1.1", "", true, false, false, false)]            // MCL32
        public void Setting_Load_OffersTheSettingsOfTheIdentifiedModel(string firmware, string capabilities, bool all, bool iOS, bool android, bool windows)
        {
            // Setting byte 0x00 must show as Disable for every model.
            Printer(firmware, capabilities, 0x00);
            SteadyLANSettingForm form = OpenSetting("Star MCP31", DialogResult.OK, out List<string> messages);

            Assert.Empty(messages);
            Assert.Equal(new[] { all, iOS, android, windows }, Enabled(form));
            Assert.True(Find<RadioButton>(form, "radioButton_Disable").Checked);
        }

        [Theory]
        [InlineData("mC-Print3 Ver2.2", "")]         // MCP30
        [InlineData("mC-Print2 Ver2.2", "BT-I")]     // MCP20B
        public void Setting_Load_UnsupportedModel_SaysSoAndCloses(string firmware, string capabilities)
        {
            Printer(firmware, capabilities, 0x00);
            SteadyLANSettingForm form = OpenSetting("Star MCP31", DialogResult.OK, out List<string> messages);

            Assert.Contains(messages, m => m.Contains(Resources.String_Not_Supported_Model));
            Assert.False(form.Visible);
        }

        [Fact]
        public void Setting_Store_WritesTheChosenSettingRestartsTheSpoolerAndCloses()
        {
            Printer();
            SteadyLANSettingForm form = OpenSetting("Star MCP31", DialogResult.OK, out _);
            // Android is chosen before Store.
            Find<RadioButton>(form, "radioButton_Android").Checked = true;

            List<string> messages = MessageBoxAnswer.Run(DialogResult.OK, () =>
            {
                Find<Button>(form, "button_Store").PerformClick();
                // Pumps messages for up to 20 s, until the form hides after storing.
                SpinWait.SpinUntil(() => { Application.DoEvents(); return !form.Visible; }, 20000);
            });

            // The printer must receive these two write requests back to back.
            Assert.True(printer.ReceivedContains(Hex("1B1D294E0300390102" + "1B1D294E0300700100")));
            // The spooler is stopped, then started, in that order.
            Assert.Equal(new[] { "/c net stop spooler", "/c net start spooler" }, File.ReadAllLines(CmdLog));
            Assert.Contains(messages, m => m.Contains(Resources.Msg_StoreResult_Success_Message));
            Assert.False(form.Visible);
        }

        [Fact]
        public void Setting_StoreWindows_NoticeCancelled_StoresNothing()
        {
            Printer();
            SteadyLANSettingForm form = OpenSetting("Star MCP31", DialogResult.OK, out _);
            Find<RadioButton>(form, "radioButton_Windows").Checked = true;

            // Cancel declines the Windows notice.
            List<string> messages = MessageBoxAnswer.Run(DialogResult.Cancel, () => Find<Button>(form, "button_Store").PerformClick());

            Assert.Contains(messages, m => m.Contains(Resources.Msg_StoreResult_Notice_Message_Windows));
            // No write request, no command and no closing follow.
            Assert.False(printer.ReceivedContains(Hex("1B1D294E03003901")));
            Assert.False(File.Exists(CmdLog));
            Assert.True(form.Visible);
        }

        [Fact]
        public void Setting_StoreAllOnMCL32_ConfigurationUnreadable_SaysSoAndStoresNothing()
        {
            Printer("mC-Label3 Ver1.1", "", 0x00);
            SteadyLANSettingForm form = OpenSetting("Star MCP31", DialogResult.OK, out _);
            Find<RadioButton>(form, "radioButton_AllEnable").Checked = true;
            // The listener is closed after the load, so the store's read of the configuration
            // fails.
            printer.Dispose();

            List<string> messages = MessageBoxAnswer.Run(DialogResult.OK, () =>
            {
                Find<Button>(form, "button_Store").PerformClick();
                // The condition never holds, so this pumps the full 3 s while the failure message
                // is answered.
                SpinWait.SpinUntil(() => { Application.DoEvents(); return false; }, 3000);
            });

            Assert.Contains(messages, m => m.Contains(Resources.String_PortException));
            Assert.False(File.Exists(CmdLog));
            Assert.True(form.Visible);
        }

        [Fact]
        public void SecondStart_WhileOneRuns_ShowsTheMessageAndNoWindow()
        {
            // The private static field that IsAppAlreadyRunning fills with its mutex.
            FieldInfo mutexField = typeof(SteadyLANSettingUtility.Program).GetField("mutex", BindingFlags.NonPublic | BindingFlags.Static);
            var held = new ManualResetEventSlim();
            var release = new ManualResetEventSlim();
            bool firstRunning = true;
            var first = new Thread(() =>
            {
                // The first call holds the mutex, so it reports that no other instance is running.
                firstRunning = SteadyLANSettingUtility.Program.IsAppAlreadyRunning();
                // Read before held is set, so this is the first call's mutex, taken before the
                // second call can replace the field.
                var mutex = (Mutex)mutexField.GetValue(null);
                held.Set();
                release.Wait();
                // A mutex is released on the thread that owns it, so the first thread waits for
                // release and does it itself.
                mutex.ReleaseMutex();
                mutex.Close();
            });
            first.Start();
            held.Wait();

            bool secondRunning = false;
            int shown = 0;
            try
            {
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        // The message box shown by the second call is counted and closed, letting
                        // that call return.
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                        {
                            shown++;
                            box.Close();
                        }
                    };
                    timer.Start();
                    // The second call finds the mutex held.
                    secondRunning = SteadyLANSettingUtility.Program.IsAppAlreadyRunning();
                }
            }
            finally
            {
                ((Mutex)mutexField.GetValue(null)).Close();
                // Lets the first thread release and close its mutex; Join waits for that.
                release.Set();
                first.Join();
            }

            Assert.False(firstRunning);
            Assert.True(secondRunning);
            // Exactly one message is shown and no discovery window opens.
            Assert.Equal(1, shown);
            Assert.Empty(Application.OpenForms.OfType<PrinterDiscoveryForm>());
        }
    }
}
