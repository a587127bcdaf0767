/*
 * Tests the memory-switch settings page by hosting its control in a shown form, pressing buttons
 * found through reflection on private fields, and checking the bytes the loopback printer
 * received. Switches registers a reply for each bank read, and Loaded combines those replies with
 * a click on the load button. Answering runs each click while a 100 ms WinForms timer answers
 * whatever modal dialog opens and records message box texts in messages. Each test instance owns
 * its own printer, forms and message list, and Dispose releases them. The class-wide temp folder
 * holds the copied plug-in and the export and import files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.PrinterUtilityFn.App;
using MivaDex.PrinterUtility.PrinterSettingsFn;
using Xunit;
using static PrinterUtility.Tests.ControlTree;

namespace PrinterUtility.Tests
{
    /// <summary>
    /// The memory-switch settings page (005) on the host's printer connection and the loopback
    /// printer, which answers each memory-switch read: each test works the page's controls.
    /// </summary>
    public class PrinterSettingsFnTests : IDisposable
    {
        /// <summary>
        /// One folder per test class load, named from a random GUID. Each constructor call creates
        /// it again, which is harmless once it exists. It is not deleted here.
        /// </summary>
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "pu-settings-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Store and StoreAndPrint are the two closing sequences the tests expect after set/reset
        /// commands. They differ only in the fourth byte, and the pressed button decides which one
        /// is sent; the self-print test also expects StoreAndPrint.
        /// </summary>
        private const string Store = "1B1D2357 3030303030 0A00";
        private const string StoreAndPrint = "1B1D2354 3030303030 0A00";

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh printer with no
        /// registered answers and an empty received log.
        /// </summary>
        private readonly LoopbackPrinter printer = new LoopbackPrinter();
        private readonly List<Form> forms = new List<Form>();
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// The default answer for the restore-defaults wizard is to press OK; the restore tests
        /// replace it before clicking.
        /// </summary>
        private Action<Form> onWizard = wizard => Button(wizard, "okButton").PerformClick();

        public PrinterSettingsFnTests()
        {
            // CreateDirectory does nothing if the folder already exists, so running it for every
            // test instance is fine.
            Directory.CreateDirectory(Folder);
        }

        public void Dispose()
        {
            // Forms are disposed before the printer, so no page is still shown while its
            // connection goes away.
            foreach (Form form in forms) form.Dispose();
            printer.Dispose();
        }

        /// <summary>
        /// Every connection points at the loopback address with empty port settings; only the
        /// model, emulation and interface vary between tests.
        /// </summary>
        private static PrinterConnection Connection(PrinterModel model = PrinterModel.TSP100IV, PrinterEmulation emulation = PrinterEmulation.StarLineMode, InterfaceType interfaceType = InterfaceType.Ethernet)
        {
            return new PrinterConnection { PrinterModel = model, PrinterEmulation = emulation, InterfaceType = interfaceType, PortName = "TCP:127.0.0.1", PortSettings = "" };
        }

        private static byte[] Hex(string hex)
        {
            // Spaces are removed first, so expectations can be grouped for reading, e.g. "1B23 3F"
            // gives { 0x1B, 0x23, 0x3F }. An odd trailing digit is dropped by the integer
            // division.
            hex = hex.Replace(" ", "");
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }

        /// <summary>The printer answers the read of each switch with its value (ESC # n , hhhh LF NUL).</summary>
        private void Switches(string banks, string values = null)
        {
            // A bank gets a non-default value only if values starts with that bank's character and
            // "=". That means one call can give at most one bank a value, e.g. Switches("0",
            // "0=0010") answers bank 0 with 0010, and every other bank answers 0000.
            foreach (char bank in banks)
            {
                // Substring(2) assumes a one-character bank name followed by "=".
                string value = values != null && values.StartsWith(bank + "=") ? values.Substring(2) : "0000";
                // The request key embeds the bank character's code as two hex digits, so each bank
                // needs its own answer.
                printer.Answer(Hex("1B23" + ((byte)bank).ToString("X2") + "3F303030300A00"), Encoding.ASCII.GetBytes("\x1b#" + bank + "," + value + "\n\0"));
            }
        }

        /// <summary>
        /// These are the banks the default connection reads on load. The load theory registers the
        /// same set as "0", "2" and "13478BCEF".
        /// </summary>
        private const string Tsp100Banks = "0123478BCEF";

        private bool Received(string hex)
        {
            // Polls for up to 5000 ms and returns false on timeout, so a missing command fails the
            // assert instead of hanging the test.
            return SpinWait.SpinUntil(() => printer.ReceivedContains(Hex(hex)), 5000);
        }

        private Control Open(PrinterConnection connection = null)
        {
            // Initialize must run before Display is used; for unsupported connections it throws
            // instead, as the row-count theory shows.
            IPrinterUtilityFn fn = new PrinterSettingsFn();
            fn.Initialize(connection ?? Connection());
            var form = new Form { Width = 800, Height = 600 };
            fn.Display.Dock = DockStyle.Fill;
            form.Controls.Add(fn.Display);
            forms.Add(form);
            form.Show();
            // A single DoEvents lets the freshly shown form and page handle their pending messages
            // before the test reads controls.
            Application.DoEvents();
            return fn.Display;
        }

        /// <summary>
        /// Runs an action that opens modal dialogs and answers them: message boxes with the given
        /// answer (their texts are kept), file dialogs with the next path, the wizard by onWizard.
        /// </summary>
        private void Answering(DialogResult answer, Action action, params string[] paths)
        {
            // Paths are used in the order the file dialogs open. If more dialogs open than paths
            // were given, Dequeue throws inside the tick.
            var files = new Queue<string>(paths);
            // A WinForms timer ticks through the message loop, including the loop a modal dialog
            // runs, so it can answer dialogs opened inside action. It is disposed once action
            // returns.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Hidden forms and the forms hosting the page under test are skipped, so
                        // only dialogs are answered.
                        if (!form.Visible || forms.Contains(form)) continue;
                        // A form counts as a file dialog if any of its fields holds a FileDialog.
                        object dialog = Fields(form.GetType()).Select(f => f.GetValue(form)).OfType<FileDialog>().FirstOrDefault();
                        if (dialog != null)
                        {
                            ControlTree.ChooseFile(dialog, files.Dequeue());
                        }
                        else if (form.GetType().Name == "MessageBoxForm")
                        {
                            // Records the title, each control's text and the private msgbox_text
                            // field, joined by '|'. Tests either search the whole entry or take
                            // its last segment.
                            messages.Add(form.Text + "|" + string.Join("|", All(form).Select(c => c.Text)) + "|" + Field(form, "msgbox_text"));
                            // Setting DialogResult on a modal form closes it with that result.
                            form.DialogResult = answer;
                        }
                        else if (form is SetDefaultsWizardView)
                        {
                            onWizard(form);
                        }
                    }
                };
                timer.Start();
                // action runs synchronously; the ticks only happen while it sits in a modal loop
                // or pumps messages.
                action();
            }
            // Handles messages posted after the last dialog closed, before the test inspects the
            // page.
            Application.DoEvents();
        }

        private static object Field(object o, string name)
        {
            // Returns null when no field has that name; Fields comes from ControlTree and is used
            // on types from the page and from WinForms alike.
            return Fields(o.GetType()).FirstOrDefault(f => f.Name == name)?.GetValue(o);
        }

        private static Button Button(Control view, string name) { return (Button)Field(view, name); }

        private void Click(Control page, string button, DialogResult answer = DialogResult.OK, params string[] files)
        {
            Answering(answer, () => Button(page, button).PerformClick(), files);
        }

        private static SettingView[] Rows(Control page)
        {
            // Only SettingView children of settingPanel count, so choosing a category changes the
            // result.
            return ((Control)Field(page, "settingPanel")).Controls.OfType<SettingView>().ToArray();
        }

        private static SettingView Row(Control page, string title)
        {
            // Single throws if a title is missing or appears twice, which also checks that titles
            // are unique.
            return Rows(page).Single(r => r.Title == title);
        }

        private static ComboBox Options(Control page, string title)
        {
            return (ComboBox)Field(Row(page, title), "optionBox");
        }

        /// <summary>Picks an option of a row as a user does.</summary>
        private static void Choose(Control page, string title, int index)
        {
            ComboBox box = Options(page, title);
            // Setting SelectedIndex in code raises SelectedIndexChanged, which is what these tests
            // rely on to change a setting.
            box.SelectedIndex = index;
            Application.DoEvents();
        }

        private Control Loaded(string values = null)
        {
            // Every bank of the default connection is answered, optionally with one overridden
            // value, and a load must finish without any message box.
            Switches(Tsp100Banks, values);
            Control page = Open();
            Click(page, "loadButton");
            Assert.Empty(messages);
            return page;
        }

        [Fact]
        public void Page_OpensInThePluginList_WithCategoriesAndTheModelsSettings()
        {
            string folder = Path.Combine(Folder, "list");
            Directory.CreateDirectory(folder);
            // The plug-in assembly is copied alone into a fresh folder, so the loader finds
            // exactly one function there.
            File.Copy(typeof(PrinterSettingsFn).Assembly.Location, Path.Combine(folder, "MivaDex.PrinterUtility.PrinterSettingsFn.dll"));

            IPrinterUtilityFn fn = MainWindow.LoadFunctions(folder, Connection()).Single();
            // The same folder yields no function for a model the page does not support.
            Assert.Empty(MainWindow.LoadFunctions(folder, Connection(PrinterModel.TSP800)));
            Control page = Open();

            Assert.Equal("Memory Switch Settings", fn.Title);
            ListBox categories = (ListBox)Field(page, "categoryList");
            Assert.Equal("All", categories.SelectedItem);
            Assert.Contains("Region", categories.Items.Cast<string>());
            // With the category "All", the default connection lists 36 rows.
            Assert.Equal(36, Rows(page).Length);
            categories.SelectedItem = "Region";
            Application.DoEvents();
            // Picking "Region" narrows the list to its one setting.
            Assert.Equal(new[] { "Asian Character" }, Rows(page).Select(r => r.Title));
        }

        [Theory]
        [InlineData(PrinterModel.MCP31, PrinterEmulation.StarLineMode, InterfaceType.USB, 39)]
        [InlineData(PrinterModel.MCP31, PrinterEmulation.StarLineMode, InterfaceType.Ethernet, 38)]
        [InlineData(PrinterModel.TSP650II_Cutter, PrinterEmulation.ESCPOS, InterfaceType.Ethernet, 33)]
        [InlineData(PrinterModel.TSP100IV, PrinterEmulation.ESCPOS, InterfaceType.Ethernet, -1)]
        public void Rows_FollowModelEmulationAndInterface(PrinterModel model, PrinterEmulation emulation, InterfaceType interfaceType, int rows)
        {
            // A row count of -1 marks the one combination where Initialize must throw instead of
            // building the page.
            if (rows < 0)
            {
                Assert.Throws<FunctionNotSupportedException>(() => ((IPrinterUtilityFn)new PrinterSettingsFn()).Initialize(Connection(model, emulation, interfaceType)));
                return;
            }
            Assert.Equal(rows, Rows(Open(Connection(model, emulation, interfaceType))).Length);
        }

        [Fact]
        public void ChangeOption_IsKeptForTheSetting()
        {
            Control page = Loaded();

            Choose(page, "Print Density", 3);

            Assert.Equal(3, Options(page, "Print Density").SelectedIndex);
        }

        [Theory]
        [InlineData("Asian Character", "Kanji Character Size", PrinterModel.TSP100IV, PrinterEmulation.StarLineMode)]
        [InlineData("Black Mark", "Black Mark Error Recovery", PrinterModel.SP500_Cutter, PrinterEmulation.ESCPOS)]
        public void ChangeOption_DependentSettingsFollow(string setting, string dependent, PrinterModel model, PrinterEmulation emulation)
        {
            Control page = Open(Connection(model, emulation));
            // The dependent row starts disabled and is enabled only while the controlling setting
            // is on option 1.
            Assert.False(Row(page, dependent).Enabled);

            Choose(page, setting, 1);
            Assert.True(Row(page, dependent).Enabled);

            Choose(page, setting, 0);
            Assert.False(Row(page, dependent).Enabled);
        }

        [Theory]
        [InlineData("0=0010", "2=0005", 1, 5)]
        [InlineData("0=0030", "2=000d", 1, 5)]
        [InlineData("0=FFEF", "2=0000", 0, 0)]
        public void Load_TakesEachSwitchFromThePrinter(string bank0, string bank2, int asian, int density)
        {
            // Banks 0 and 2 take the theory's values, and the other nine banks answer 0000. In the
            // second row, bank 2 = 000d masks to 0x000d & 7 = 5, so Print Density is 5. In the
            // third row, bank 0 = FFEF has bit 0x0010 clear, so Asian Character is 0.
            Switches("0", bank0);
            Switches("2", bank2);
            Switches("13478BCEF");
            Control page = Open();
            // Store stays disabled until a load has succeeded.
            Assert.False(Button(page, "storeButton").Enabled);

            Click(page, "loadButton");

            Assert.Empty(messages);
            Assert.Equal(asian, Options(page, "Asian Character").SelectedIndex);
            // The option matching the printer's current value is marked with a trailing " *".
            Assert.EndsWith(" *", (string)Options(page, "Print Density").Items[density]);
            Assert.Equal(density, Options(page, "Print Density").SelectedIndex);
            Assert.True(Button(page, "storeButton").Enabled);
        }

        [Fact]
        public void Load_PrinterOffline_SaysSo()
        {
            Control page = Open();
            // Disposing the printer before the click makes the load fail.
            printer.Dispose();

            Click(page, "loadButton");

            Assert.Contains("Printer Offline.", Assert.Single(messages));
            // After the failed load, store is still disabled.
            Assert.False(Button(page, "storeButton").Enabled);
        }

        [Theory]
        [InlineData("storeButton", Store)]
        [InlineData("storeAndPrintButton", StoreAndPrint)]
        public void Store_SendsBitSetResetAndStore(string button, string store)
        {
            Control page = Loaded();
            Choose(page, "Asian Character", 1);
            Choose(page, "Print Density", 5);
            // Print Speed by the keyboard: Down twice on its list, from Option 1 to Option 3.
            for (int i = 0; i < 2; i++) typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Options(page, "Print Speed"), new object[] { new KeyEventArgs(Keys.Down) });

            Click(page, button);

            // Switch 0: Asian character (0x0010) set; the rest of its masks 0x7000|0x0700|0x0020 reset.
            // Switch 2: print speed 0x0020 and print density 0x0005 set.
            Assert.True(Received("1B1D232B30 30303130 0A00" + "1B1D232D30 37373230 0A00"
                + "1B1D232B31 30303030 0A00" + "1B1D232D31 30303546 0A00"
                + "1B1D232B32 30303235 0A00" + "1B1D232D32 31313132 0A00"));
            // The last bank, F, is expected with its set/reset pair followed by the closing
            // sequence the pressed button chose.
            Assert.True(Received("1B1D232B46 30303030 0A00" + "1B1D232D46 30333030 0A00" + store));
            // The store's success message is the last one recorded.
            Assert.Contains("Store Result Success.", messages.Last());
        }

        [Fact]
        public void Store_NewUsbClassOnUsb_QueueRenameEndsInItsFailureMessage()
        {
            // This connection reads many more banks, so every character from 0 to X is answered
            // with 0000.
            Switches("0123456789ABCDEFGHIJKLMNOPQRSTUVWX");
            Control page = Open(Connection(PrinterModel.BSC20, PrinterEmulation.StarLineMode, InterfaceType.USB));
            Click(page, "loadButton");
            Choose(page, "USB Class", 1);

            Click(page, "storeButton");

            // Choosing USB class option 1 sets bit 0001 in bank F.
            Assert.True(Received("1B1D232B46 30303031 0A00"));
            // The last segment of each entry is msgbox_text. The four boxes come in this order,
            // and the queue rename's failure ends the sequence.
            Assert.Equal(new[] { "Store Current Setting.", "Store Result Success.", "Usb Class Note.", "Printer Queue Name Changed Fail." }, messages.Select(m => m.Split('|').Last()));
        }

        [Fact]
        public void PrintSettings_SendsTheSelfPrint()
        {
            Control page = Open();

            Click(page, "printButton");

            // With no load before it, printing the settings sends the StoreAndPrint sequence.
            Assert.True(Received(StoreAndPrint));
            Assert.Contains("Print Settings Result Success.", Assert.Single(messages));
        }

        [Fact]
        public void ExportAndImport_BringsTheSelectionsBack()
        {
            string file = Path.Combine(Folder, "export.xml");
            Control page = Loaded();
            Choose(page, "Print Density", 6);

            // The export dialog gets the file path, and the chosen value is changed afterwards so
            // the import has something to restore.
            Click(page, "exportButton", DialogResult.OK, file);
            Choose(page, "Print Density", 2);
            Click(page, "importButton", DialogResult.OK, file);

            Assert.Equal(6, Options(page, "Print Density").SelectedIndex);
            // The exported XML names the model, which the import theory uses to refuse another
            // model's file.
            Assert.Contains("Model=\"" + PrinterModel.TSP100IV + "\"", File.ReadAllText(file));
            Assert.Equal(new[] { "Export Result Success.", "Import Result Success." }, messages.Select(m => m.Split('|').Last()));
        }

        [Theory]
        [InlineData("<PrinterSettings Model=\"FVP10\"><Setting Bank=\"2\" Mask=\"7\" SeriesNo=\"0\" Title=\"Print Density\" Option=\"6\" /></PrinterSettings>", "This file is for the FVP10, not for this printer")]
        [InlineData("<PrinterSettings Model=\"TSP100IV\"><Setting Bank=\"two\" /></PrinterSettings>", "Broken File.")]
        [InlineData("<PrinterSettings", "Broken File.")]
        public void Import_RefusesAFileForAnotherModelOrBroken(string content, string message)
        {
            // Each theory row writes its own randomly named file, so the rows cannot read each
            // other's content.
            string file = Path.Combine(Folder, Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, content);
            Control page = Open();

            Click(page, "importButton", DialogResult.OK, file);

            Assert.Contains(message, Assert.Single(messages));
            // A refused import changes nothing: density stays on option 0 and store stays
            // disabled.
            Assert.Equal(0, Options(page, "Print Density").SelectedIndex);
            Assert.False(Button(page, "storeButton").Enabled);
        }

        [Fact]
        public void RestoreDefaults_WizardChoice_RollsBackStoresAndReloads()
        {
            // Bank 0 starts at 0010, so after the reload Asian Character reads as option 1.
            Switches(Tsp100Banks, "0=0010");
            Control page = Open();
            onWizard = wizard =>
            {
                ComboBox box = All(wizard).OfType<ComboBox>().Single();
                box.SelectedIndex = 1;
                // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so the
                // protected handler is invoked directly to act like a user's pick.
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
                Button(wizard, "okButton").PerformClick();
            };

            Click(page, "defaultsButton");

            // The expected order is the defaults command and a store, then the set/reset pair for
            // bank 0, then another store.
            Assert.True(Received("1B1D232A3030303030 0A00" + Store + "1B1D232B30 30303130 0A00" + "1B1D232D30 30303030 0A00" + Store));
            // A read of bank F shows that the page reloaded the switches after storing.
            Assert.True(Received("1B2346 3F303030300A00"));
            Assert.Equal(1, Options(page, "Asian Character").SelectedIndex);
            Assert.Single(messages);
            // The wizard must have closed once OK was pressed.
            Assert.False(Application.OpenForms.OfType<SetDefaultsWizardView>().Any());
        }

        [Fact]
        public void RestoreDefaults_WizardCancelled_SendsNothing()
        {
            Control page = Open();
            onWizard = wizard => Button(wizard, "cancelButton").PerformClick();

            Click(page, "defaultsButton");

            // A fixed 300 ms wait gives the page time to send anything before the test asserts
            // that nothing was sent.
            Thread.Sleep(300);
            Assert.Empty(printer.Received);
        }

        /// <summary>Mono's Help.ShowPopup shows nothing; the click runs the page's help path with the setting's text.</summary>
        [Fact]
        public void SettingTitle_Click_ShowsItsHelpText()
        {
            Control page = Open();
            Control title = (Control)Field(Row(page, "Asian Character"), "titleLabel");

            // OnClick is protected, so it is invoked by reflection on the row's title label.
            title.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(title, new object[] { EventArgs.Empty });
            Application.DoEvents();

            // The help path leaves the setting's text in the row's Description.
            Assert.Equal("About Asian Character", Row(page, "Asian Character").Description);
        }

        [Theory]
        [InlineData(PrinterModel.TSP100IV, "Print Density", new ushort[] { 0, 1, 2, 3, 4, 5, 6, 7 })]
        [InlineData(PrinterModel.TSP100IV, "Special Regison", new ushort[] { 0x0000, 0x1000 })]
        [InlineData(PrinterModel.TSP100IV, "Asian Character", new ushort[] { 0x0000, 0x0010 })]
        [InlineData(PrinterModel.SK1_200, "Parity'", new ushort[] { 0x0000, 0x0400, 0x0800 })]
        public void OptionBits_CountUpWithinTheMask(PrinterModel model, string title, ushort[] bits)
        {
            // The settings model is built directly from a connection, without any page or printer.
            var settings = new PrinterSettings(Connection(model, PrinterEmulation.StarLineMode, InterfaceType.Serial));
            ISetting setting = settings.SettingsAll.Single(s => s.Title == title);

            // Each option's positive bits count up inside the setting's mask, e.g. for a mask of
            // 0x0C00 the options give 0, 0x0400 and 0x0800.
            Assert.Equal(bits, setting.Options.Select(o => o.GetPositiveBits(setting.SelectedBitset)));
            // Negative bits are SelectedBitset with that option's positive bits cleared.
            Assert.Equal(bits.Select(b => (ushort)(setting.SelectedBitset & ~b)), setting.Options.Select(o => o.GetNagativeBits(setting.SelectedBitset)));
        }
    }
}
