/*
 * Drives the OPOS registry plug-in page through its real buttons and modal dialogs, then checks
 * the keys and values left under the ServiceOPOS branch of the local-machine registry. Each test
 * opens the page with Open and acts through Add, Click or Answering. Answering runs a timer that
 * finds each modal dialog as it appears and hands it to the next queued answer, while every
 * message box gets one fixed result and its text is kept in messages. The constructor and Dispose
 * both delete the whole OLEforRetail tree, so each test starts from an empty branch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using MivaDex.PrinterUtility.OPOSRegistryFn;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.PrinterUtilityFn.App;
using Xunit;
using static PrinterUtility.Tests.ControlTree;

namespace PrinterUtility.Tests
{
    /// <summary>
    /// The OPOS registry page (023) on the host's printer connection: each test works the real
    /// page and dialogs as a user would, and reads back what reached the registry (Mono's file
    /// registry under MONO_REGISTRY_PATH, which ./test.sh points at a new folder).
    /// </summary>
    public class OPOSRegistryFnTests : IDisposable
    {
        /// <summary>
        /// The trailing backslash lets helpers append a class or a class\device path directly, e.g.
        /// ServiceOPOS + "POSPrinter" opens the class key.
        /// </summary>
        private const string ServiceOPOS = @"SOFTWARE\OLEforRetail\ServiceOPOS\";

        /// <summary>
        /// Windows created by Open: they are disposed in Dispose, and they seed Answering's handled
        /// set so the timer never treats a test window as a dialog.
        /// </summary>
        private readonly List<Form> forms = new List<Form>();
        /// <summary>
        /// Texts of every message box Answering met, each joined with '|'; tests count them to tell
        /// how many refusals or confirmations were shown.
        /// </summary>
        private readonly List<string> messages = new List<string>();

        public OPOSRegistryFnTests()
        {
            // The false argument makes the delete do nothing when the tree is absent, so the first
            // test on a new registry folder does not throw.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\OLEforRetail", false);
        }

        public void Dispose()
        {
            foreach (Form form in forms) form.Dispose();
            // Also removes keys the tests wrote directly, so the next test's Key lookups start
            // from null.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\OLEforRetail", false);
        }

        /// <summary>
        /// Every page in this class gets the same loopback LAN connection; only the model changes
        /// between tests.
        /// </summary>
        private static PrinterConnection Connection(PrinterModel model)
        {
            return new PrinterConnection { PrinterModel = model, PrinterEmulation = PrinterEmulation.StarLineMode, InterfaceType = InterfaceType.Ethernet, PortName = "TCP:127.0.0.1", PortSettings = "" };
        }

        /// <summary>The plug-in's page, initialized for the connection and shown in a window.</summary>
        private Control Open(PrinterModel model)
        {
            // Initialize runs before Display is read, so the page the test docks is the one set up
            // for the connection.
            IPrinterUtilityFn fn = new OPOSRegistryFn();
            fn.Initialize(Connection(model));
            var form = new Form { Width = 940, Height = 720 };
            fn.Display.Dock = DockStyle.Fill;
            form.Controls.Add(fn.Display);
            forms.Add(form);
            form.Show();
            // Lets the shown form handle its pending load and layout messages before the test
            // looks into the page's controls.
            Application.DoEvents();
            return fn.Display;
        }

        /// <summary>
        /// Walks from the runtime type up through its base types, because DeclaredOnly limits each
        /// GetField call to one type. The first match wins, so a field in a derived type hides a
        /// base field with the same name. A name found on no type throws ArgumentException carrying
        /// the name, and a value of the wrong type fails the cast.
        /// </summary>
        private static T Get<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (field != null) return (T)field.GetValue(owner);
            }
            throw new ArgumentException(name);
        }

        /// <summary>
        /// Runs an action that opens modal dialogs and hands each new one, newest first, to the
        /// next answer. Message boxes are answered with the given result (their texts are kept).
        /// </summary>
        private void Answering(Action action, DialogResult messageAnswer, params Action<Form>[] answers)
        {
            // Answers are used in order, one per non-message dialog, so their order must match the
            // order in which the dialogs open.
            var next = new Queue<Action<Form>>(answers);
            // Starting from the test windows keeps them from being answered; every later dialog is
            // handled at most once.
            var handled = new HashSet<Form>(forms);
            // Only the first failing answer is kept. It is rethrown after the action returns, so a
            // failure inside an answer run from the message loop still fails the test.
            Exception error = null;
            // A Windows Forms timer ticks on the UI thread, so it keeps firing while a modal
            // dialog runs its own message loop inside action.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // LastOrDefault takes the newest visible form not yet handled, so a dialog
                    // opened from another dialog is served before its parent.
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !handled.Contains(f));
                    if (form == null) return;
                    handled.Add(form);
                    // Message boxes are matched by type name. Setting DialogResult closes the
                    // modal box with messageAnswer.
                    if (form.GetType().Name == "MsgBox")
                    {
                        // Keeps the non-empty texts of all nested controls, e.g. a box with a
                        // title and a message is recorded as 'title|message'.
                        messages.Add(string.Join("|", All(form).Select(c => c.Text).Where(t => t.Length > 0)));
                        form.DialogResult = messageAnswer;
                    }
                    else if (next.Count > 0)
                    {
                        // Run outside the tick, so that a dialog the answer opens gets its own.
                        Action<Form> answer = next.Dequeue();
                        // The answer runs after the tick returns. If it throws, the dialog is
                        // closed so the modal call inside the action can return.
                        form.BeginInvoke(new Action(() =>
                        {
                            try { answer(form); }
                            catch (Exception ex) { error = error ?? ex; form.Close(); }
                        }));
                    }
                    else
                    {
                        // Dialogs beyond the queued answers are closed unanswered; a closed modal
                        // form reports Cancel.
                        form.Close();
                    }
                };
                timer.Start();
                // Runs on the test thread. The modal calls inside it pump messages, and that is
                // what lets the timer's ticks reach the dialogs.
                action();
            }
            // Wraps the first answer failure, so the test reports it instead of a later assertion
            // that only fails as a result.
            if (error != null) throw new Exception("A dialog's answer failed", error);
        }

        /// <summary>Answers an input box with the text.</summary>
        private static Action<Form> Input(string text)
        {
            // Reaches the input box's text field by its field name. Setting DialogResult to OK
            // closes the box as a confirmation would.
            return form =>
            {
                Get<TextBox>(form, "textBox_Input").Text = text;
                form.DialogResult = DialogResult.OK;
            };
        }

        private static void Click(object owner, string button)
        {
            // PerformClick raises Click synchronously; DoEvents then lets UI work queued by the
            // handler run before the caller inspects the result.
            Get<Button>(owner, button).PerformClick();
            Application.DoEvents();
        }

        private static RegistryKey Key(string path)
        {
            // Opens read-only and gives null when the key does not exist, which the tests assert
            // for deleted devices.
            return Registry.LocalMachine.OpenSubKey(ServiceOPOS + path);
        }

        private static string Value(string path, string name)
        {
            // Gives null when the key is missing, or when the value is absent or not a string. The
            // empty name reads the key's default value.
            using (RegistryKey key = Key(path)) return key == null ? null : key.GetValue(name) as string;
        }

        /// <summary>Adds a device of the class through the page's Add button.</summary>
        private void Add(Control page, string deviceClass, string name, DialogResult answer = DialogResult.Yes)
        {
            // The button's field name is built from the class, e.g. 'button_AddNewScanner'. The
            // single Input answers the name prompt, and answer replies to any message box, such as
            // the overwrite question.
            Answering(() => Click(page, "button_AddNew" + deviceClass), answer, Input(name));
        }

        private static ListBox List(Control page, string deviceClass)
        {
            // The field name uses the plural, e.g. 'listBox_Scanners' for the class 'Scanner'.
            return Get<ListBox>(page, "listBox_" + deviceClass + "s");
        }

        /// <summary>
        /// Each row gives, for one model, which of the five sections is visible, in the order POS
        /// printer, cash drawer, scanner, line display, tone indicator; e.g. BSC10 shows only the
        /// POS printer group.
        /// </summary>
        [Theory]
        [InlineData(PrinterModel.BSC10, true, false, false, false, false)]
        [InlineData(PrinterModel.SCD221, true, true, true, true, true)]
        [InlineData(PrinterModel.TSP100IV, true, true, false, false, false)]
        public void MainPageShowsTheSectionsOfTheModel(PrinterModel model, bool pos, bool cash, bool scanner, bool lineDisplay, bool tone)
        {
            Control page = Open(model);

            // Both sequences follow the same class order, so the flags are compared position by
            // position.
            Assert.Equal(new[] { pos, cash, scanner, lineDisplay, tone },
                new[] { "POSPrinters", "CashDrawers", "Scanners", "LineDisplays", "ToneIndicators" }.Select(c => Get<GroupBox>(page, "groupBox_" + c).Visible));
        }

        /// <summary>
        /// Add asks for the name, registers the device with the values of the connection (a LAN
        /// printer in Star Line mode) and lists it.
        /// </summary>
        [Theory]
        [InlineData("POSPrinter", PrinterModel.BSC10, "SMJ.OPOSPOSPrinter.Service.2009", "POSPrinterSO.dll")]
        [InlineData("CashDrawer", PrinterModel.TSP100IV, "DALTEREL.OPOSCashDrawer.Service.2009", "CashDrawerSO.dll")]
        [InlineData("Scanner", PrinterModel.SCD221, "DALTEREL.OPOSScanner.Service.2009", "ScannerSO.dll")]
        [InlineData("LineDisplay", PrinterModel.SCD221, "DALTEREL.OPOSLineDisplay.Service.2017", "LineDisplaySO.dll")]
        [InlineData("ToneIndicator", PrinterModel.SCD221, "DALTEREL.OPOSToneIndicator.Service.2018", "ToneIndicatorSO.dll")]
        public void AddNewDeviceRegistersTheConnectionsValues(string deviceClass, PrinterModel model, string serviceObject, string service)
        {
            Control page = Open(model);

            Add(page, deviceClass, "device1");

            // No message box means the add went through without a refusal or an overwrite
            // question.
            Assert.Empty(messages);
            Assert.Equal(new[] { "device1" }, List(page, deviceClass).Items.Cast<object>().Select(o => o.ToString()));
            // Each device is a subkey named after the device, under its class key.
            string path = deviceClass + @"\device1";
            // The empty value name reads the device key's default value, where the service object
            // name is expected.
            Assert.Equal(serviceObject, Value(path, ""));
            Assert.Equal(service, Value(path, "Service"));
            Assert.Equal("1.13", Value(path, "Version"));
            Assert.Equal("1", Value(path, "Emulation"));
            Assert.Equal("16777343", Value(path, "Port"));
            Assert.Equal("10000", Value(path, "Timeout"));
        }

        [Fact]
        public void AddNewDeviceRefusesABackslashAndAsksBeforeOverwriting()
        {
            Control page = Open(PrinterModel.BSC10);

            // A backslash in the name would form a nested key path, so the test checks that no
            // 'bad' key appeared and that exactly one message, the refusal, was shown.
            Add(page, "POSPrinter", @"bad\name");
            Assert.Null(Key(@"POSPrinter\bad"));
            Assert.Single(messages);

            // The first add of device1 shows no message; the direct SetValue then ties the logical
            // name ldn1 to it.
            Add(page, "POSPrinter", "device1");
            Registry.LocalMachine.CreateSubKey(ServiceOPOS + "POSPrinter").SetValue("ldn1", "device1");
            // Adding the same name again asks before overwriting. No keeps the logical name, and
            // the message count rises to 2.
            Add(page, "POSPrinter", "device1", DialogResult.No);
            Assert.Equal(2, messages.Count);
            Assert.Equal("device1", Value("POSPrinter", "ldn1"));

            // Yes re-registers the device and drops the logical name that pointed to it, leaving
            // the device key in place; this is the third message.
            Add(page, "POSPrinter", "device1", DialogResult.Yes);
            Assert.Equal(3, messages.Count);
            Assert.Null(Value("POSPrinter", "ldn1"));
            Assert.NotNull(Key(@"POSPrinter\device1"));
        }

        [Fact]
        public void ConfigurePOSPrinterSavesOnOKOnly()
        {
            Control page = Open(PrinterModel.BSC10);
            Add(page, "POSPrinter", "device1");

            // Cancel leaves the registration as it was, but a logical name is stored at once.
            Answering(() => Click(page, "button_ConfigurePOSPrinter"), DialogResult.Yes, dialog =>
            {
                Get<ComboBox>(dialog, "comboBox_CharacterRegion").SelectedIndex = 1;
                Get<NumericUpDown>(dialog, "numericUpDown_Timeout").Value = 5000;
                // Opens the name input box. Being the newest dialog, it is handed the second
                // answer, Input("ldn1").
                Click(dialog, "button_AddNewLDN");
                Click(dialog, "button_Cancel");
            }, Input("ldn1"));
            // Cancel left the default timeout, but the logical name added in the dialog had
            // already reached the class key.
            Assert.Equal("10000", Value(@"POSPrinter\device1", "Timeout"));
            Assert.Equal("device1", Value("POSPrinter", "ldn1"));

            Answering(() => Click(page, "button_ConfigurePOSPrinter"), DialogResult.Yes, dialog =>
            {
                // The second session lists the name stored during the cancelled one.
                Assert.Equal(new[] { "ldn1" }, Get<ListBox>(dialog, "listBox_LogicalDeviceNames").Items.Cast<object>().Select(o => o.ToString()));
                Get<ComboBox>(dialog, "comboBox_CharacterRegion").SelectedIndex = 1;
                Get<NumericUpDown>(dialog, "numericUpDown_Timeout").Value = 5000;
                Get<ListBox>(dialog, "listBox_LogicalDeviceNames").SelectedIndex = 0;
                // Deleting the selected name asks for confirmation, which Answering answers Yes;
                // this is the single message counted at the end.
                Click(dialog, "button_DeleteLDN");
                Click(dialog, "button_OK");
            });
            Assert.Equal("5000", Value(@"POSPrinter\device1", "Timeout"));
            // Character region index 1, saved with OK, shows as a model value ending in '-J'.
            Assert.EndsWith("-J", Value(@"POSPrinter\device1", "Model"));
            Assert.Null(Value("POSPrinter", "ldn1"));

            Answering(() => Click(page, "button_ConfigurePOSPrinter"), DialogResult.Yes, dialog =>
            {
                // Restore defaults brings the timeout back to 10000 and drops the '-J' suffix once
                // OK saves.
                Click(dialog, "button_RestoreDefaults");
                Click(dialog, "button_OK");
            });
            Assert.Equal("10000", Value(@"POSPrinter\device1", "Timeout"));
            Assert.DoesNotContain("-J", Value(@"POSPrinter\device1", "Model"));
            // The one message asked to confirm deleting the logical name.
            Assert.Single(messages);
        }

        [Fact]
        public void ConfigureCashDrawerSavesTheCircuitAndTimeout()
        {
            Control page = Open(PrinterModel.TSP100IV);
            Add(page, "CashDrawer", "drawer1");

            Answering(() => Click(page, "button_ConfigureCashDrawer"), DialogResult.Yes, dialog =>
            {
                Get<ComboBox>(dialog, "comboBox_Circuit").SelectedIndex = 1;
                Get<NumericUpDown>(dialog, "numericUpDown_Timeout").Value = 3000;
                Click(dialog, "button_OK");
            });

            Assert.Empty(messages);
            Assert.Equal("3000", Value(@"CashDrawer\drawer1", "Timeout"));
            // Circuit index 1 is expected to be stored as Channel1 = "0".
            Assert.Equal("0", Value(@"CashDrawer\drawer1", "Channel1"));
        }

        [Theory]
        [InlineData("Scanner")]
        [InlineData("LineDisplay")]
        [InlineData("ToneIndicator")]
        public void ConfigureDeviceSavesTheTimeoutAndLogicalNames(string deviceClass)
        {
            Control page = Open(PrinterModel.SCD221);
            Add(page, deviceClass, "device1");

            // The button name is built from the class, e.g. 'button_ConfigureLineDisplay'. The LDN
            // input box opened from the dialog gets Input("ldn1").
            Answering(() => Click(page, "button_Configure" + deviceClass), DialogResult.Yes, dialog =>
            {
                Get<NumericUpDown>(dialog, "numericUpDown_Timeout").Value = 4000;
                Click(dialog, "button_AddNewLDN");
                Click(dialog, "button_OK");
            }, Input("ldn1"));

            Assert.Empty(messages);
            Assert.Equal("4000", Value(deviceClass + @"\device1", "Timeout"));
            // Logical names are values on the class key, and each value's data is the device name.
            Assert.Equal("device1", Value(deviceClass, "ldn1"));
        }

        [Fact]
        public void DeleteDeviceRemovesItAndItsLogicalNames()
        {
            Control page = Open(PrinterModel.SCD221);
            Add(page, "Scanner", "device1");
            Add(page, "Scanner", "device2");
            // The logical name is written directly, so the test can check that deleting device1
            // removes it.
            Registry.LocalMachine.CreateSubKey(ServiceOPOS + "Scanner").SetValue("ldn1", "device1");
            // Selecting by item value makes Delete act on device1 only.
            List(page, "Scanner").SelectedItem = "device1";

            // Yes confirms the delete; no dialog answers are queued.
            Answering(() => Click(page, "button_DeleteScanner"), DialogResult.Yes);

            Assert.Null(Key(@"Scanner\device1"));
            Assert.Null(Value("Scanner", "ldn1"));
            // device2 stays listed, so the delete removed only the selected device.
            Assert.Equal(new[] { "device2" }, List(page, "Scanner").Items.Cast<object>().Select(o => o.ToString()));
        }

        [Fact]
        public void SeeAllListsEveryRegisteredNameAndDeletesFromThere()
        {
            Control page = Open(PrinterModel.SCD221);
            Add(page, "LineDisplay", "device1");
            // A device registered for another printer is not in the page's list, only in "see all".
            Registry.LocalMachine.CreateSubKey(ServiceOPOS + @"LineDisplay\other");
            string[] listed = null;

            // The link label's protected OnLinkClicked is invoked by reflection to raise
            // LinkClicked as a user click would.
            Answering(() => Get<LinkLabel>(page, "linkLabel_SeeAllLineDisplays").GetType()
                .GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Get<LinkLabel>(page, "linkLabel_SeeAllLineDisplays"), new object[] { new LinkLabelLinkClickedEventArgs(null) }),
                DialogResult.Yes, dialog =>
                {
                    ListBox all = Get<ListBox>(dialog, "listBox_POSDevices");
                    // Sorted, so the check does not depend on the order of the dialog's list.
                    listed = all.Items.Cast<object>().Select(o => o.ToString()).OrderBy(n => n).ToArray();
                    all.SelectedItem = "other";
                    Click(dialog, "button_Delete");
                    Click(dialog, "button_Close");
                });

            // The dialog listed both names before 'other' was deleted from it.
            Assert.Equal(new[] { "device1", "other" }, listed);
            Assert.Null(Key(@"LineDisplay\other"));
            Assert.NotNull(Key(@"LineDisplay\device1"));
        }
    }
}
