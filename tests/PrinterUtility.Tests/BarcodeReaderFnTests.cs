/*
 * Exercises the barcode reader settings plug-in through the host's loader. One theory checks which
 * printer models get the page; the other UI tests open it in a Ui window against a loopback
 * printer. They check the command frames sent, the rows shown, the message boxes and the exported
 * files. The static constructor reads the settings dump reply from the solution's stubs folder and
 * copies the plug-in into a temp folder that every test loads from. Printer() gives default
 * replies, and tests add replies for ACK, NAK or a reader reporting a different status. The parser
 * theory calls BcrConfig's parse methods directly through reflection on a synthetic dump.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using MivaDex.PrinterUtility.BarcodeReaderSettings;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.PrinterUtilityFn.App;
using Xunit;
using static PrinterUtility.Tests.ControlTree;

namespace PrinterUtility.Tests
{
    /// <summary>
    /// The barcode reader settings page (006), found and initialized by the host's plug-in loader
    /// and shown in a window. The printer is the loopback printer answering the reader's
    /// pass-through requests with the settings dump of stubs/PrinterStandIn/replies-bcr.txt.
    /// </summary>
    public class BarcodeReaderFnTests
    {
        private const int Wait = 40000;
        private static readonly byte[] StatusRequest = { 0x1B, 0x06, 0x01 };
        private static readonly byte[] ReaderStatusRequest = { 0x1B, 0x1D, 0x42, 0x31 };
        private static readonly byte[] ReaderDataRequest = { 0x1B, 0x1D, 0x42, 0x32 };
        /// <summary>
        /// Message assertions look strings up in the plug-in's own resources, so the tests follow
        /// whatever text those resources hold.
        /// </summary>
        private static readonly ResourceManager Text = new ResourceManager("MivaDex.PrinterUtility.BarcodeReaderSettingsFn.Properties.Resources", typeof(BarcodeReaderFn).Assembly);
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "pu-bcr-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Read once per run in the static constructor.
        /// </summary>
        private static readonly byte[] DumpReply;

        static BarcodeReaderFnTests()
        {
            // Climbs from the test binaries' folder to the one holding PrinterUtility.sln, so the
            // tests must run from somewhere beneath it.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "PrinterUtility.sln"))) root = Path.GetDirectoryName(root);
            // Single requires exactly one line of the stub file to start with the reader-data
            // request in hex and a space. The line's second space-separated field is the reply.
            string line = File.ReadAllLines(Path.Combine(root, "stubs", "PrinterStandIn", "replies-bcr.txt")).Single(l => l.StartsWith("1B1D4232 "));
            DumpReply = Hex(line.Split(' ')[1]);
            Directory.CreateDirectory(Folder);
            // The loader scans a folder, so the plug-in is copied in once. Doing it in the static
            // constructor keeps File.Copy from running twice on the same target.
            File.Copy(typeof(BarcodeReaderFn).Assembly.Location, Path.Combine(Folder, Path.GetFileName(typeof(BarcodeReaderFn).Assembly.Location)));
        }

        [Theory]
        [InlineData(PrinterModel.BSC10, true)]
        [InlineData(PrinterModel.SP500, true)]
        [InlineData(PrinterModel.TSP700II, false)]
        public void Host_ListsThePageOnlyForTheModelsOfItsGate(PrinterModel model, bool listed)
        {
            // The page counts as listed when the loader yields a function of type BarcodeReaderFn.
            // BSC10 and SP500 must get it and TSP700II must not.
            Assert.Equal(listed, MainWindow.LoadFunctions(Folder, Connection(model)).Any(f => f.GetType().Name == "BarcodeReaderFn"));
        }

        [Fact]
        public void Load_ShowsTheReadersSettings_ByCategory()
        {
            using (var printer = Printer())
            using (var ui = new Ui())
            {
                ui.Loaded();
                Assert.True(printer.ReceivedContains(Frame("ZLST")));
                // Values come from the stub dump. Check-box rows read "True" or "False", and combo
                // rows read as their shown text.
                Assert.Equal(new[] { "False", "True", "True", "Momentary", "High Level", "Middle Tone", "200 mSec" },
                    new[] { "PoweronMusic", "GoodreadBeep", "RejectSame", "ScanMode", "BeepVolume", "BeepTone", "BeepTime" }.Select(p => ui.Value("SystemControl," + p)));
                Assert.Equal(new[] { "True", "Addon 2", "ABCD/TN*E", "1 character", "False" },
                    new[] { "UPC_A,Read", "UPC_A,AddOn", "Codabar_NW7,Type", "Code_93,VerifyChecksum", "Telepen,Read" }.Select(p => ui.Value("BarcodeType+" + p)));

                ComboBox category = ui.Find<ComboBox>("comboBoxSelectFunction");
                // The category combo lists All and one entry per group. Index 1 must narrow the
                // rows to the seven SystemControl ones, and index 2 to barcode types with UPC_A's
                // label text first.
                Assert.Equal(new[] { "All", "System Control", "Barcode Type" }, ui.Get(() => category.Items.Cast<string>().ToArray()));
                ui.Do(() => category.SelectedIndex = 1);
                ui.WaitFor(() => ui.ShownRows().Length == 7 && ui.ShownRows().All(r => r.StartsWith("SystemControl,")));
                ui.Do(() => category.SelectedIndex = 2);
                ui.WaitFor(() => ui.ShownRows().First() == "String_Command_UPC_A_LabelText" && ui.ShownRows().All(r => !r.Contains("SystemControl")));
                ui.AssertNoErrors();
            }
        }

        [Theory]
        [InlineData("ACK", "String_StoreSuccess")]
        [InlineData("NAK", "String_CommProblem_CheckBarcode_TryAgain")]
        public void Store_SendsTheCommandCodesOfTheRows_AndTellsTheReadersAnswer(string answer, string message)
        {
            using (var printer = Printer())
            using (var ui = new Ui())
            {
                ui.Loaded();
                ui.Do(() =>
                {
                    // Three edits made through Do before storing: PoweronMusic on, ScanMode to
                    // item 2, and UPC_A reading off.
                    ui.Row<UserCtrlCheckBox>("SystemControl,PoweronMusic").Checked = true;
                    ui.Row<UserCtrlComboBox>("SystemControl,ScanMode").SelectedItemIndex = 2;
                    ui.Row<UserCtrlCheckBox>("BarcodeType+UPC_A,Read").Checked = false;
                });
                // Answers the store with a reader data frame carrying "ACK\r" or "NAK\r".
                printer.Answer(ReaderDataRequest, Reply(answer + "\r"));

                // Later rather than Do, so the test is free to wait for and answer the message box
                // the store raises.
                ui.Later(() => ui.Find<Button>("buttonStore").PerformClick());
                Form box = ui.WaitForMessage();
                Assert.Contains(Text.GetString(message), ui.TextOf(box));
                // The whole store command must reach the printer as one ASCII run starting with
                // ESC; the codes are compared as given.
                Assert.True(printer.ReceivedContains(Encoding.ASCII.GetBytes("\u001b0A41" + "8B01" + "8B61" + "8AC1" + "8142009" + "8162027" + "8152020" + "AA70" + "AB91" + "BA71" + "BB90")));
                ui.Answer(box, DialogResult.OK);
                // Waits for the progress display to go before checking that no error was recorded.
                ui.WaitFor(() => !ui.ProgressShown());
                ui.AssertNoErrors();
            }
        }

        [Fact]
        public void Reset_PutsTheTableDefaultsOnTheRows_WithoutTalkingToTheReader()
        {
            using (var printer = Printer())
            using (var ui = new Ui())
            {
                ui.Loaded();
                // Byte count so far. An unchanged count after Reset shows Reset sent nothing.
                int sent = printer.Received.Length;

                ui.Do(() => ui.Find<Button>("buttonReset").PerformClick());

                // These defaults differ from the loaded dump (PoweronMusic False to True, ScanMode
                // Momentary to Standard, UPC_A AddOn "Addon 2" to None), so the change is visible.
                Assert.Equal(new[] { "True", "Standard", "Middle Level", "100 mSec", "None", "Use EAN-13" },
                    new[] { "SystemControl,PoweronMusic", "SystemControl,ScanMode", "SystemControl,BeepVolume", "SystemControl,BeepTime", "BarcodeType+UPC_A,AddOn", "BarcodeType+EAN_13,TopDigitZeroReading" }.Select(ui.Value));
                Assert.Equal(sent, printer.Received.Length);
                ui.AssertNoErrors();
            }
        }

        [Fact]
        public void ResetDefaults_ExportsFirst_ThenResetsTheReaderAndLoadsAgain()
        {
            string file = Path.Combine(Folder, "before-reset.bin");
            using (var printer = Printer())
            using (var ui = new Ui())
            {
                ui.Loaded();
                // Two boxes follow the click: the warning, answered Yes, and the export check,
                // answered Yes, which opens a save dialog that is given the file path.
                ui.Later(() => ui.Find<Button>("buttonResetDefaults").PerformClick());
                Form warning = ui.WaitForMessage();
                Assert.Contains(Text.GetString("String_BarcodeReader_ResetDefaults_Warning"), ui.TextOf(warning));
                ui.Answer(warning, DialogResult.Yes);
                Form exportCheck = ui.WaitForMessage();
                Assert.Contains(Text.GetString("String_BarcodeReader_ResetDefaults_ExportCheck"), ui.TextOf(exportCheck));
                ui.Answer(exportCheck, DialogResult.Yes);
                ui.ChooseFile(file);

                // After the export the reader gets the ZADEZDEF frame and the list is read again.
                // So ZLST appears twice in all, once for the first load and once for the reload.
                ui.WaitFor(() => printer.ReceivedContains(Frame("ZADEZDEF")));
                ui.WaitFor(() => Count(printer.Received, Frame("ZLST")) == 2 && !ui.ProgressShown());
                Assert.Contains("SystemControl,PoweronMusic", File.ReadAllText(file));
                ui.AssertNoErrors();
            }
        }

        [Fact]
        public void ExportThenImport_BringsTheValuesBack_AndClampsThoseOutOfRange()
        {
            string file = Path.Combine(Folder, "settings.bin");
            using (var printer = Printer())
            using (var ui = new Ui())
            {
                ui.Loaded();
                ui.Later(() => ui.Find<Button>("buttonExport").PerformClick());
                ui.ChooseFile(file);
                ui.WaitFor(() => File.Exists(file) && new FileInfo(file).Length > 0);

                // The export is an XmlSerializer document of ConfigXml whose CtrlNames and
                // CtrlStatus lists run in parallel. The status at a key's index in CtrlNames is
                // that row's value.
                var serializer = new XmlSerializer(typeof(ConfigXml));
                ConfigXml config;
                using (var reader = File.OpenText(file)) config = (ConfigXml)serializer.Deserialize(reader);
                // ScanMode was loaded as Momentary, stored as 1. It is then set to 99 and
                // BeepVolume to -5, values beyond their choices.
                Assert.Equal(1, config.CtrlStatus[config.CtrlNames.IndexOf("SystemControl,ScanMode")]);
                config.CtrlStatus[config.CtrlNames.IndexOf("SystemControl,ScanMode")] = 99;
                config.CtrlStatus[config.CtrlNames.IndexOf("SystemControl,BeepVolume")] = -5;
                using (var writer = File.CreateText(file)) serializer.Serialize(writer, config);

                ui.Do(() => ui.Find<Button>("buttonReset").PerformClick());
                ui.Later(() => ui.Find<Button>("buttonImport").PerformClick());
                ui.ChooseFile(file);

                // Import shows 99 as Continue and -5 as Low Level. Rows Reset had changed
                // (PoweronMusic, UPC_A AddOn) return to their exported values.
                ui.WaitFor(() => ui.Value("SystemControl,ScanMode") == "Continue");
                Assert.Equal(new[] { "False", "Low Level", "Addon 2" },
                    new[] { "SystemControl,PoweronMusic", "SystemControl,BeepVolume", "BarcodeType+UPC_A,AddOn" }.Select(ui.Value));
                ui.AssertNoErrors();
            }
        }

        [Theory]
        [InlineData(null, "String_CommProblem_CheckBarcode_TryAgain")]
        [InlineData("1B1D423100", "String_BarcodeReader_NoConnection")]
        public void Load_PrinterOrReaderNotThere_SaysSo(string readerStatus, string message)
        {
            using (var printer = Printer())
            {
                // In the null case STARIO_TCP_PORT points at a port nobody listens on, so the
                // printer is unreachable. Otherwise the reader-status request gets a reply ending
                // 00, where Printer() gives 02. The variable is process-wide and is not restored
                // here.
                if (readerStatus == null) Environment.SetEnvironmentVariable("STARIO_TCP_PORT", DeadPort().ToString());
                else printer.Answer(ReaderStatusRequest, Hex(readerStatus));
                using (var ui = new Ui())
                {
                    Form box = ui.WaitForMessage();
                    Assert.Contains(Text.GetString(message), ui.TextOf(box));
                    ui.Answer(box, DialogResult.OK);
                    ui.WaitFor(() => !ui.ProgressShown());
                    // In both cases the load stops before the settings list request.
                    Assert.False(printer.ReceivedContains(Frame("ZLST")));
                    ui.AssertNoErrors();
                }
            }
        }

        [Fact]
        public void Load_ReaderAnswersNAK_StoreStaysDisabled()
        {
            // Loaded cannot be used here, since it waits for Store to be enabled, and after a NAK
            // to the list request Store must stay disabled.
            using (var printer = Printer().Answer(ReaderDataRequest, Reply("NAK\r")))
            using (var ui = new Ui())
            {
                ui.WaitFor(() => printer.ReceivedContains(Frame("ZLST")));
                ui.WaitFor(() => !ui.ProgressShown());
                Assert.False(ui.Get(() => ui.Find<Button>("buttonStore").Enabled));
                ui.AssertNoErrors();
            }
        }

        /// <summary>Where the dump parsers read a setting, and what they make of the bytes there.</summary>
        [Theory]
        [InlineData("SystemControl", "PoweronMusic", "0000", 6, "3", true)]
        [InlineData("SystemControl", "PoweronMusic", "0000", 6, "2", false)]
        [InlineData("SystemControl", "RejectSame", "0009", 0, "4", true)]
        [InlineData("SystemControl", "ScanMode", "0008", 15, "1", 2)]
        [InlineData("SystemControl", "BeepVolume", "000B", 9, "5", 1)]
        [InlineData("SystemControl", "BeepTone", "000B", 12, "28", 2)]
        [InlineData("SystemControl", "BeepTime", "000B", 10, "14", 1)]
        [InlineData("BarcodeType+UPC_A", "AddOn", "0011", 9, "C", 3)]
        [InlineData("BarcodeType+EAN_8", "AddOn", "001B", 2, "8", 2)]
        [InlineData("BarcodeType+EAN_13", "TopDigitZeroReading", "0012", 8, "0", 1)]
        [InlineData("BarcodeType+Codabar_NW7", "Read", "0024", 8, "9", true)]
        [InlineData("BarcodeType+Codabar_NW7", "Read", "0024", 8, "C", false)]
        [InlineData("BarcodeType+Telepen", "Read", "003E", 0, "8", true)]
        public void DumpParsers_ReadTheirSettingAtItsPlace(string group, string setting, string row, int column, string bytes, object expected)
        {
            // A dump of 0x4E rows of 16 ASCII '0' bytes. Bytes go at row × 16 + column, so
            // BeepTone's "28" at row 000B column 12 lands at indexes 188 and 189.
            var dump = Enumerable.Repeat((byte)'0', 0x4E * 16).ToList();
            for (int i = 0; i < bytes.Length; i++) dump[Convert.ToInt32(row, 16) * 16 + column + i] = (byte)bytes[i];
            // group names a nested type under BcrConfig, with "+" separating levels as in
            // BarcodeType+UPC_A, and setting names its parse method, which is given the dump list.
            Type type = typeof(BcrConfig).Assembly.GetType("MivaDex.PrinterUtility.BarcodeReaderSettings.BcrConfig+" + group);

            // Assert.Equal on objects compares the boxed result, so the parser's return type must
            // match the expected bool or int exactly.
            Assert.Equal(expected, type.GetMethod(setting).Invoke(Activator.CreateInstance(type), new object[] { dump }));
        }

        private static PrinterConnection Connection(PrinterModel model)
        {
            return new PrinterConnection { PrinterModel = model, InterfaceType = InterfaceType.Ethernet, PortName = "TCP:127.0.0.1", PortSettings = "" };
        }

        private static LoopbackPrinter Printer()
        {
            // Default replies: the status request, reader status ending 02, and the stub dump for
            // reader data. Answer returns the printer, so tests can chain more replies.
            return new LoopbackPrinter()
                .Answer(StatusRequest, new byte[] { 0x23, 0x00, 0x86, 0, 0, 0, 0, 0, 0 })
                .Answer(ReaderStatusRequest, Hex("1B1D423102"))
                .Answer(ReaderDataRequest, DumpReply);
        }

        /// <summary>The reader's data frame: ESC GS B 2, the two-byte length, the data.</summary>
        private static byte[] Reply(string data)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(data);
            // Length as two bytes, low then high: "ACK\r" gives 04 00.
            return ReaderDataRequest.Concat(new[] { (byte)(bytes.Length % 256), (byte)(bytes.Length / 256) }).Concat(bytes).ToArray();
        }

        /// <summary>The command frame to the reader: ESC GS B 0, the length, then ESC codes CR.</summary>
        private static byte[] Frame(string codes)
        {
            // The length byte counts the ESC and CR around the codes. "ZLST" gives 6, then 00,
            // then ESC Z L S T CR.
            return new byte[] { 0x1B, 0x1D, 0x42, 0x30, (byte)(codes.Length + 2), 0 }.Concat(Encoding.ASCII.GetBytes("\u001b" + codes + "\r")).ToArray();
        }

        private static int Count(byte[] data, byte[] pattern)
        {
            // Counts every start position, overlaps included. Math.Max gives an empty range when
            // data is shorter than the pattern, so the count is 0.
            return Enumerable.Range(0, Math.Max(0, data.Length - pattern.Length + 1)).Count(i => data.Skip(i).Take(pattern.Length).SequenceEqual(pattern));
        }

        private static byte[] Hex(string hex)
        {
            // Unlike the audio tests' Hex, spaces are not removed, so strings here must be plain
            // hex digits.
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }

        private static int DeadPort()
        {
            // Port 0 lets the system pick a free loopback port. After Stop nothing listens there,
            // so connecting to it fails.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// The page as the host gives it (its plug-in loader on a folder holding the plug-in, a BSC10
        /// on LAN), in a window on its own UI thread; the test reads and works it from outside.
        /// </summary>
        private sealed class Ui : UiHost
        {
            /// <summary>
            /// Row controls are named with this prefix plus the key, as in the prefix followed by
            /// "SystemControl,PoweronMusic".
            /// </summary>
            private const string Rows = "MivaDex.PrinterUtility.BarcodeReaderSettings.Commands+";
            /// <summary>
            /// A box can still be visible just after its DialogResult is set. This set keeps
            /// WaitForMessage from returning an already answered box.
            /// </summary>
            private readonly HashSet<Form> answered = new HashSet<Form>();

            /// <summary>
            /// The page comes from the host's loader for a BSC10, and Single requires exactly one
            /// function from the folder.
            /// </summary>
            public Ui() : base(() => MainWindow.LoadFunctions(Folder, Connection(PrinterModel.BSC10)).Single().Display, Wait)
            {
            }

            /// <summary>
            /// A key with no row gives null from the collection's name indexer.
            /// </summary>
            public T Row<T>(string key) where T : Control { return (T)Find<FlowLayoutPanel>("flowLayoutPanel").Controls[Rows + key]; }

            public string Value(string key)
            {
                return Get(() =>
                {
                    Control row = Row<Control>(key);
                    // Check-box rows read as their Checked value. Any other row is cast to a combo
                    // row and read by its shown text.
                    return row is UserCtrlCheckBox box ? box.Checked.ToString() : ((UserCtrlComboBox)row).SelectItemText;
                });
            }

            /// <summary>The names of the rows shown (visible, with a width), in panel order.</summary>
            public string[] ShownRows()
            {
                FlowLayoutPanel panel = Find<FlowLayoutPanel>("flowLayoutPanel");
                // Only visible controls wider than half the panel count as rows, so narrow
                // controls are left out. Names without the row prefix are returned unchanged.
                return panel.Controls.Cast<Control>().Where(c => c.Visible && c.Width > panel.ClientSize.Width / 2)
                    .Select(c => c.Name.StartsWith(Rows) ? c.Name.Substring(Rows.Length) : c.Name).ToArray();
            }

            /// <summary>The settings are read: the progress display is gone and Store is enabled.</summary>
            public void Loaded()
            {
                // Both conditions are needed, since Store stays disabled after a failed load, as
                // the NAK test shows.
                WaitFor(() => !ProgressShown() && Find<Button>("buttonStore").Enabled);
            }

            public Form WaitForMessage()
            {
                Form found = null;
                // Polls until a visible MsgBox that has not been answered appears, then returns
                // the first one.
                WaitFor(() => (found = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MsgBox" && !answered.Contains(f))) != null);
                return found;
            }

            /// <summary>
            /// The texts of All(box) are joined with "|" so Contains can find a resource string in
            /// any of them.
            /// </summary>
            public string TextOf(Form box) { return Get(() => string.Join("|", All(box).Select(c => c.Text))); }

            public void Answer(Form box, DialogResult answer)
            {
                answered.Add(box);
                Do(() => box.DialogResult = answer);
            }

            /// <summary>Types the path into the open or save dialog that is shown and confirms it.</summary>
            public void ChooseFile(string path)
            {
                FileDialog dialog = null;
                // As in the audio tests, the dialog is found among the field values of visible
                // forms, polling until one holds a FileDialog. The path is then chosen through Do.
                WaitFor(() => (dialog = Application.OpenForms.Cast<Form>().Where(f => f.Visible)
                    .SelectMany(f => Fields(f.GetType()).Select(fi => fi.GetValue(f))).OfType<FileDialog>().FirstOrDefault()) != null);
                Do(() =>
                {
                    ControlTree.ChooseFile(dialog, path);
                });
            }
        }
    }
}
