/*
 * Tests that drive the All-Receipts page through its Windows Forms controls, as a user would. Each
 * test gets a fresh cloud service and a spooler state file in its own temporary folder, and
 * environment variables point the code under test at both. A test opens the page in a form, fills
 * text boxes and combo boxes, and clicks buttons inside Answering, whose timer closes the dialogs
 * the page opens. The texts of those dialogs are collected in messages and the service's requests
 * in calls. The assertions then check the controls, these two lists and the spooler file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CloudServiceStandIn;
using MivaDex.PrinterUtility.AllReceiptsFn;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.PrinterUtilityFn.App;
using Xunit;
using static PrinterUtility.Tests.ControlTree;

namespace PrinterUtility.Tests
{
    /// <summary>
    /// The All-Receipts page (014) on the host's printer connection, with 008's cloud client pointed
    /// at the loopback cloud service stand-in and the spooler's stand-in (stubs/winspool) keeping its
    /// queues in a file of each test. Each test works the real page as a user would.
    /// </summary>
    public class AllReceiptsFnTests : IDisposable
    {
        /// <summary>
        /// One service per test instance, which Dispose disposes; the constructor gives its Url to
        /// the code under test.
        /// </summary>
        private readonly CloudService service = new CloudService(0, "shop@example.com=secret=Shop");
        /// <summary>
        /// Filled by the service's Called event under a lock on the list. The tests compare the
        /// text before the first ':' of each line as the request path.
        /// </summary>
        private readonly List<string> calls = new List<string>();
        /// <summary>
        /// Each message box that Answering closes, stored as its title followed by every control
        /// text, joined by '|'.
        /// </summary>
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// A unique folder for each test instance, holding the spooler state and export files;
        /// Dispose deletes it with its contents.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "pu-allreceipts-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Set by Open and disposed in Dispose; it stays null in a test that never opens the page.
        /// </summary>
        private Form form;

        public AllReceiptsFnTests()
        {
            // Set before any test calls Open, so the page is created against this test's service.
            Environment.SetEnvironmentVariable("FENRALOR_SERVICE_URL", service.Url);
            service.Called += line => { lock (calls) calls.Add(line); };
            // The folder must exist before Spooler writes StateFile into it.
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("WINSPOOL_STATE", StateFile);
            // Two queues; the first holds settings in its printer data (QR only, small QR codes, a
            // user name) and has bidirectional communication on.
            Spooler("printer|Receipts A|127.0.0.1|Star TSP800II||2048|0|0", "printer|Receipts B|127.0.0.1|Star TSP800II||0|0|0",
                "data|Receipts A|SCS|MicroReceipt|4|02000000", "data|Receipts A|SCS|QRCodeSize|4|00000000",
                "data|Receipts A|SCS|UserName|1|" + string.Concat("shop@example.com\0".Select(c => ((int)c).ToString("x2") + "00")));
        }

        private string StateFile => Path.Combine(folder, "spooler.txt");

        /// <summary>Writes the spooler's state: its driver and port, then the records (fields split by '|').</summary>
        private void Spooler(params string[] records)
        {
            // Each '|' becomes a tab, so no field value can hold '|'. In the constructor's
            // UserName record, each character becomes its code in two lowercase hex digits
            // followed by 00, so 's' gives 7300 and the closing \0 gives 0000.
            File.WriteAllLines(StateFile, new[] { "driver|Star TSP800II", "port|127.0.0.1|Standard TCP/IP Port|Standard TCP/IP Port|127.0.0.1" }.Concat(records).Select(l => l.Replace('|', '\t')));
        }

        /// <summary>
        /// Setting the variables to null removes them, so code run later does not reach this test's
        /// disposed service or deleted state file.
        /// </summary>
        public void Dispose()
        {
            form?.Dispose();
            service.Dispose();
            Environment.SetEnvironmentVariable("FENRALOR_SERVICE_URL", null);
            Environment.SetEnvironmentVariable("WINSPOOL_STATE", null);
            Directory.Delete(folder, true);
        }

        /// <summary>The page of the plug-in, initialized for a TSP800II on LAN and shown in a window.</summary>
        private Control Open()
        {
            IPrinterUtilityFn fn = new AllReceiptsFn();
            fn.Initialize(new PrinterConnection { PrinterModel = PrinterModel.TSP800II, PrinterEmulation = PrinterEmulation.StarLineMode, InterfaceType = InterfaceType.Ethernet, PortName = "TCP:127.0.0.1", PortSettings = "" });
            form = new Form { Width = 600, Height = 500 };
            form.Controls.Add(fn.Display);
            // The form is shown inside Answering so that a message box raised while the page loads
            // is closed. DoEvents lets the load handlers run before the page is returned.
            Answering(() => { form.Show(); Application.DoEvents(); });
            return fn.Display;
        }

        /// <summary>
        /// Runs an action and answers what it opens: message boxes with OK (their texts are kept),
        /// the save dialog with the given path, the password dialog by typing the given password
        /// and pressing its change button (then Cancel, should it stay open).
        /// </summary>
        private void Answering(Action action, string path = null, string newPassword = null)
        {
            // This is a Windows Forms timer, so its ticks run on the UI thread, and only while a
            // message loop pumps: in DoEvents or in the loop of a modal dialog the action opened.
            // Disposing it after the action stops the answering.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // OpenForms is copied first because closing a dialog changes that collection
                    // while it is being walked.
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // A form that is no longer visible, such as one just answered, is left
                        // alone.
                        if (!open.Visible) continue;
                        // The first FileDialog held in any field of the form is answered with the
                        // given path.
                        FileDialog dialog = Fields(open.GetType()).Select(f => f.GetValue(open)).OfType<FileDialog>().FirstOrDefault();
                        if (dialog != null)
                        {
                            ControlTree.ChooseFile(dialog, path);
                        }
                        else if (open.GetType().Name == "MsgBox")
                        {
                            messages.Add(open.Text + "|" + string.Join("|", All(open).Select(c => c.Text)));
                            // Setting DialogResult on a modal form closes it and returns OK to its
                            // caller.
                            open.DialogResult = DialogResult.OK;
                        }
                        else if (open is ChangePasswordView && newPassword != null)
                        {
                            ((TextBox)Field(open, "textBox_NewPassword")).Text = newPassword;
                            // Clearing newPassword makes a later tick that still finds the dialog
                            // open use the Cancel branch, so the change is pressed only once.
                            newPassword = null;
                            // Clicked after this tick, so that the message box it shows is answered.
                            var button = (Button)Field(open, "button_ChangePassword");
                            open.BeginInvoke(new Action(button.PerformClick));
                        }
                        else if (open is ChangePasswordView)
                        {
                            ((Button)Field(open, "button_Cancel")).PerformClick();
                        }
                    }
                };
                // The timer must start before the action runs, because the action blocks inside
                // any modal dialog it opens.
                timer.Start();
                action();
            }
        }

        /// <summary>
        /// These helpers find controls by position. The first text box is the user name and the
        /// second the password; as the tests use them, combo 0 lists the queues, combo 1 holds the
        /// micro receipt setting and combo 2 the QR code size.
        /// </summary>
        private static TextBox UserName(Control page) { return All(page).OfType<TextBox>().ElementAt(0); }
        private static TextBox Password(Control page) { return All(page).OfType<TextBox>().ElementAt(1); }
        private static ComboBox Combo(Control page, int index) { return All(page).OfType<ComboBox>().ElementAt(index); }
        private static bool Shows(Control page, string text) { return All(page).Any(c => c.Text == text); }

        private void Click(Control page, string text, string path = null, string newPassword = null)
        {
            // First throws when no button has this exact text.
            Button button = All(page).OfType<Button>().First(b => b.Text == text);
            Answering(() => { button.PerformClick(); Application.DoEvents(); }, path, newPassword);
        }

        [Fact]
        public void LoadingThePageListsTheQueuesAndShowsTheFirstOnesSettings()
        {
            Control page = Open();
            // The expected values come from the constructor's records: both queues, with Receipts
            // A holding the stored settings.
            Assert.Equal(new[] { "Receipts A", "Receipts B" }, Combo(page, 0).Items.Cast<string>());
            Assert.Equal("Receipts A", Combo(page, 0).Text);
            Assert.Equal("QR only", Combo(page, 1).Text);
            Assert.Equal("Small", Combo(page, 2).Text);
            Assert.Equal("shop@example.com", UserName(page).Text);
            // The last check box shows bidirectional communication, which is on for Receipts A.
            Assert.True(All(page).OfType<CheckBox>().Last().Checked);
            Assert.True(Shows(page, "Offline"));
            // Loading the page must raise no message box.
            Assert.Empty(messages);
        }

        [Theory]
        [InlineData("secret", "Login success", "Online")]
        [InlineData("wrong", "Incorrect password", "Offline")]
        [InlineData("", "Please input username and password.", "Offline")]
        public void RegisterPrinterLogsInAndCreatesAndConnectsTheDevice(string password, string message, string state)
        {
            Control page = Open();
            // Clears any message from the page's load, so the assertions see only the
            // registration's messages.
            messages.Clear();
            UserName(page).Text = "shop@example.com";
            Password(page).Text = password;
            Click(page, "Register printer");
            Assert.Contains(messages, m => m.Contains(message));
            Assert.True(Shows(page, state));
            // The failed logins stop here; only a successful login goes on to the service calls
            // and the reload.
            if (state != "Online") return;
            // Only the path part of each call is compared, in order: login, create the device,
            // then connect it.
            Assert.Equal(new[] { "/api/login", "/devices", "/devices/connect" }, calls.Select(c => c.Split(':')[0]));

            // The page's own load reads back whole what it kept in the queue's printer data.
            UserName(page).Text = Password(page).Text = "";
            Click(page, "Reload");
            Assert.Equal("shop@example.com", UserName(page).Text);
            Assert.Equal(password, Password(page).Text);
            // The handler behind reloadEvent holds the account in its target object, and that
            // account is read by reflection.
            var account = (Dictionary<string, string>)Field(((Delegate)Field(page, "reloadEvent")).Target, "account");
            Assert.Equal(new[] { "KEY000001", "DS000006", "Shop" }, new[] { account["Key"], account["DeviceSession"], account["RetailerName"] });
        }

        [Fact]
        public void ReloadListsTheQueuesAgain_KeepingTheChosenOne()
        {
            Control page = Open();
            Answering(() => Combo(page, 0).SelectedIndex = 1);
            // The record is appended straight to the file with tabs, as Spooler would write it,
            // and with no data records.
            File.AppendAllText(StateFile, "printer\tReceipts C\t127.0.0.1\tStar TSP800II\t\t0\t0\t0\n");
            Click(page, "Reload");
            Assert.Equal(new[] { "Receipts A", "Receipts B", "Receipts C" }, Combo(page, 0).Items.Cast<string>());
            // The queue chosen before the reload stays selected, although a new queue was added.
            Assert.Equal("Receipts B", Combo(page, 0).Text);
            Assert.Empty(messages);
        }

        [Fact]
        public void ChoosingAQueueShowsItsSettings_LeavingThePageKeepsThem_AndAnUnknownQueueGivesTheMessage()
        {
            Control page = Open();
            Answering(() => Combo(page, 0).SelectedIndex = 1);
            // Receipts B has no data records, so the page shows its default values.
            Assert.Equal("Micro receipt disable", Combo(page, 1).Text);
            Assert.Equal("Medium", Combo(page, 2).Text);
            Assert.Equal("", UserName(page).Text);

            Combo(page, 2).SelectedIndex = 2;
            All(page).OfType<CheckBox>().Last().Checked = true;
            // OnLeave is protected, so it is invoked by reflection to save the settings as leaving
            // the page would.
            Answering(() => page.GetType().GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { EventArgs.Empty }));
            Assert.Contains("data\tReceipts B\tSCS\tQRCodeSize\t4\t02000000", File.ReadAllLines(StateFile));
            // Bidirectional communication is switched on in the queue, which is written back whole: its names stay.
            Assert.Contains("printer\tReceipts B\t127.0.0.1\tStar TSP800II\t\t2048\t0\t0", File.ReadAllLines(StateFile));
            Assert.Empty(messages);

            ComboBox queues = Combo(page, 0);
            // This name has no matching queue in the spooler state, so choosing it must give
            // exactly one message, the Attention box.
            queues.Items.Add("No such queue");
            Answering(() => queues.SelectedIndex = queues.Items.Count - 1);
            Assert.Single(messages);
            Assert.Contains("Attention", messages[0]);
        }

        [Fact]
        public void ExportWritesTheConfigurationThat008Reads()
        {
            Control page = Open();
            UserName(page).Text = "shop@example.com";
            Password(page).Text = "secret";
            Combo(page, 2).SelectedIndex = 2;
            // The registration must happen before the export, so that the file carries a key, a
            // device and a session.
            Click(page, "Register printer");
            string path = Path.Combine(folder, "ALLReceipts.xml");
            Click(page, "Export...", path);

            // If the file is missing, the failure shows the messages that were collected.
            Assert.True(File.Exists(path), string.Join("\n", messages));
            var function = new FenraLor.Function();
            function.UpdateConfiguration001(path);
            // The value 2 is the QR code size chosen through combo index 2 above.
            Assert.Equal(2, function.GetQrCodeSize());
            Assert.StartsWith("KEY", function.GetKey());
            Assert.StartsWith("D", function.GetDeviceId());
            Assert.StartsWith("DS", function.GetDeviceSession());
            // This status update must reach the service, and its reply must be the last call to
            // end in Success.
            Assert.True(function.UpdateStatus001("0"));
            Assert.EndsWith("Success\"}", calls.Last());
        }

        [Theory]
        [InlineData("secret", "secret", "Change password is succeeded")]
        [InlineData("typo", "old", "New passwords do not match")]
        public void ChangePasswordChecksTheNewPasswordWithTheService(string typed, string shown, string message)
        {
            Control page = Open();
            messages.Clear();
            UserName(page).Text = "shop@example.com";
            Password(page).Text = "old";
            // The timer types the new password into the dialog and presses its change button.
            Click(page, "Change password", newPassword: typed);
            Assert.Contains(messages, m => m.Contains(message));
            // The password box takes the new password only when the change succeeds; otherwise it
            // keeps the old one.
            Assert.Equal(shown, Password(page).Text);
            // The dialog must be closed by the end, either after the change or through Cancel from
            // the timer.
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is ChangePasswordView);
        }
    }
}
