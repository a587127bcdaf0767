/*
 * Drives the audio configuration plug-in end to end. The plug-in is loaded through the host's own
 * loader and run against a loopback printer, and each test opens the page, presses its buttons,
 * and checks the bytes the printer received, the rows shown or the files written. AnswerSettings
 * primes the printer with one settings reply per event before Open, because showing the form
 * starts the load. Answering runs each UI action under a timer that closes the modal message boxes
 * and file dialogs the action raises. It records box texts in messages and takes replies from the
 * answers queue before falling back to the given answer. Folder is static, so all tests in a run
 * share one temp folder and one copy of the plug-in.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MivaDex.PrinterUtility.AudioConfigurationFn;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.PrinterUtilityFn.App;
using Xunit;
using static PrinterUtility.Tests.ControlTree;

namespace PrinterUtility.Tests
{
    /// <summary>
    /// The audio configuration page (009 with 015's rows) as the host loads it for a TSP600II on
    /// the loopback printer: each test works the real page and looks at what reaches the printer,
    /// the page or the disk.
    /// </summary>
    public class AudioConfigurationFnTests : IDisposable
    {
        /// <summary>
        /// The printer field answers this request with OnlineStatus for every test, before any
        /// event replies are added.
        /// </summary>
        private static readonly byte[] StatusRequest = { 0x1B, 0x06, 0x01 };
        private static readonly byte[] OnlineStatus = { 0x23, 0x00, 0x86, 0, 0, 0, 0, 0, 0 };
        /// <summary>
        /// Index i here matches index i of EventCodes. Payload and LoadedRows give index i sound
        /// i+1, so CUTTER_ERROR plays sound 1 and PRINT_READY (index 11) plays sound 12.
        /// </summary>
        private static readonly string[] Events = { "CUTTER_ERROR", "FLASH_ROM_ERROR", "EEPROM_ERROR", "SRAM_ERROR", "HEAD_THERMISTOR_ERROR", "POWER_VOLTAGE_ERROR",
                                                    "BM_ERROR", "PE_ERROR", "COVER_OPEN_ERROR", "NE_ERROR", "HIGH_TEMPERATURE_HEAD", "PRINT_READY" };
        private static readonly byte[] EventCodes = { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x10, 0x11, 0x12, 0x13, 0x20, 0x30 };
        /// <summary>
        /// One random folder per test run, since the field is static. Each test instance's
        /// constructor creates it, and CreateDirectory does nothing when the folder already exists.
        /// </summary>
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "pu-audio-" + Guid.NewGuid().ToString("N"));

        private readonly LoopbackPrinter printer = new LoopbackPrinter().Answer(StatusRequest, OnlineStatus);
        private readonly List<Form> forms = new List<Form>();
        /// <summary>
        /// Texts of every message box the Answering timer closed, each as the box's control texts
        /// joined with "|". Tests assert that it is empty or holds exactly one entry.
        /// </summary>
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// Replies for message boxes, used first-in first-out before Answering's default. Each is a
        /// function, so it can change state at the moment its box is answered, as the retry test
        /// does with the port.
        /// </summary>
        private readonly Queue<Func<DialogResult>> answers = new Queue<Func<DialogResult>>();

        public AudioConfigurationFnTests()
        {
            Directory.CreateDirectory(Folder);
        }

        public void Dispose()
        {
            // Forms from Open are disposed only here, so each page stays shown for its whole test.
            foreach (Form form in forms) form.Dispose();
            printer.Dispose();
        }

        /// <summary>Event i answers: user area, sound i+1, count 2, delay 1, interval 5.</summary>
        private static string Payload(int i)
        {
            // Payload(0) is "0101000200010005" and Payload(11) is "010C000200010005". These fields
            // are big-endian hex digits, unlike the little-endian fields the page sends when
            // storing.
            return "01" + (i + 1).ToString("X2") + "0002" + "0001" + "0005";
        }

        private void AnswerSettings(Func<int, string> payload)
        {
            // Each reply is keyed on the exact 5-byte read request for one event code. The reply
            // echoes the request, then the ASCII payload, then LF NUL.
            for (int i = 0; i < EventCodes.Length; i++)
            {
                byte[] request = { 0x1B, 0x1D, 0x73, 0x4A, EventCodes[i] };
                printer.Answer(request, request.Concat(Encoding.ASCII.GetBytes(payload(i))).Concat(new byte[] { 0x0A, 0x00 }).ToArray());
            }
        }

        /// <summary>
        /// The plug-in as the host's list makes it for a TSP600II on LAN, its page shown in a
        /// window (showing it loads the settings).
        /// </summary>
        private Control Open(DialogResult answer = DialogResult.Cancel)
        {
            // The loader takes a folder, so the plug-in assembly is copied into its own subfolder
            // once per run; later tests find it there and skip the copy.
            string folder = Path.Combine(Folder, "list");
            Directory.CreateDirectory(folder);
            string dll = Path.Combine(folder, "MivaDex.PrinterUtility.AudioConfigurationFn.dll");
            if (!File.Exists(dll)) File.Copy(typeof(AudioConfigurationFn).Assembly.Location, dll);
            var connection = new PrinterConnection { PrinterModel = PrinterModel.TSP600II, PrinterEmulation = PrinterEmulation.StarLineMode, InterfaceType = InterfaceType.Ethernet, PortName = "TCP:127.0.0.1", PortSettings = "" };
            // Single fails the test unless the loader yields exactly one function for this
            // TSP600II Ethernet connection.
            IPrinterUtilityFn fn = MainWindow.LoadFunctions(folder, connection).Single();

            var form = new Form { Width = 720, Height = 520 };
            fn.Display.Dock = DockStyle.Fill;
            form.Controls.Add(fn.Display);
            forms.Add(form);
            // Showing the form starts the settings load, which can raise a failure box, so it runs
            // inside Answering with the caller's answer. DoEvents lets queued messages run before
            // the page is handed back.
            Answering(answer, () => { form.Show(); Application.DoEvents(); });
            return fn.Display;
        }

        private static T Find<T>(Control page, string name) where T : Control
        {
            // Controls.Find searches the whole tree. First throws when no control has that name,
            // which fails the test.
            return (T)page.Controls.Find(name, true).First();
        }

        private static ComboBox Combo(Control page, string printerEvent, string combo)
        {
            // Every row holds combos of the same names, so the search first finds the event's row
            // container "audioSettingPanel_" plus the event name, then the combo inside it.
            return Find<ComboBox>(Find<Control>(page, "audioSettingPanel_" + printerEvent), combo);
        }

        /// <summary>A row as shown: sound, count, interval, delay.</summary>
        private static string[] Row(Control page, string printerEvent)
        {
            // This screen order (sound, count, interval, delay) differs from the wire order
            // (count, delay, interval). So {"1","2","5","1"} reads as sound 1, count 2, interval
            // 5, delay 1.
            return new[] { "comboSound", "comboCount", "comboInterval", "comboDelay" }.Select(c => Combo(page, printerEvent, c).Text).ToArray();
        }

        /// <summary>
        /// Message boxes are answered OK unless the caller says otherwise. Any file dialog the
        /// click opens takes the next entry of files.
        /// </summary>
        private void Click(Control page, string button, DialogResult answer = DialogResult.OK, params string[] files)
        {
            Answering(answer, () => Find<Button>(page, button).PerformClick(), files);
            // Lets messages posted after the dialogs close run before the test checks results.
            Application.DoEvents();
        }

        private static byte[] Hex(string hex)
        {
            hex = hex.Replace(" ", "");
            // Spaces are removed first so expected strings can be grouped by field. Then two hex
            // digits make one byte, for example "1B 06" becomes 0x1B, 0x06.
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }

        private bool Received(string hex)
        {
            // Polls for up to 5 seconds until the bytes appear anywhere in what the printer has
            // received so far.
            return SpinWait.SpinUntil(() => printer.ReceivedContains(Hex(hex)), 5000);
        }

        /// <summary>The 9 bytes of each event as the loaded settings give them.</summary>
        private static string LoadedRows()
        {
            // For event 0 this gives "000101020001000500": code 00, area 01, sound 01, count 0200,
            // delay 0100, interval 0500. That is 18 hex digits per event, which is why tests cut
            // rows in multiples of 18.
            return string.Concat(EventCodes.Select((e, i) => e.ToString("X2") + "01" + (i + 1).ToString("X2") + "0200" + "0100" + "0500"));
        }

        /// <summary>
        /// Runs an action that opens modal dialogs and answers them: message boxes with the queued
        /// answers, then the given answer (their texts are kept), file dialogs with the next
        /// "path|filter index".
        /// </summary>
        private void Answering(DialogResult answer, Action action, params string[] files)
        {
            // File answers are used in order, one for each file dialog seen while entries remain.
            var queue = new Queue<string>(files);
            // A Windows Forms timer ticks on the UI thread, and its ticks still arrive inside the
            // modal loop of a dialog that action opens. That is how dialogs get answered before
            // action returns. Disposing the timer stops it once action returns.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // OpenForms is copied with ToList, since closing a dialog during the loop can
                    // change that collection.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!form.Visible) continue;
                        // A file dialog is seen only if it is one of the field values that Fields
                        // lists for the form's type.
                        object dialog = Fields(form.GetType()).Select(f => f.GetValue(form)).OfType<FileDialog>().FirstOrDefault();
                        if (dialog != null && queue.Count > 0)
                        {
                            string[] file = queue.Dequeue().Split('|');
                            // The number after "|" is a 1-based filter index, so "audio.cmd|2"
                            // selects entry 1 of the dialog's file type combo before the path is
                            // chosen.
                            if (file.Length > 1) ((ComboBox)Field(dialog, "fileTypeComboBox")).SelectedIndex = int.Parse(file[1]) - 1;
                            ControlTree.ChooseFile(dialog, file[0]);
                        }
                        else if (form.GetType().Name == "MsgBox")
                        {
                            messages.Add(string.Join("|", form.Controls.Cast<Control>().Select(c => c.Text)));
                            // Setting DialogResult closes the modal box. A queued reply wins over
                            // the default, so a test can give the first box Retry and let later
                            // boxes fall back.
                            form.DialogResult = answers.Count > 0 ? answers.Dequeue()() : answer;
                        }
                    }
                };
                timer.Start();
                action();
            }
        }

        [Fact]
        public void Load_ShowsTheTwelveEventSettingsOfThePrinter()
        {
            AnswerSettings(Payload);

            Control page = Open();

            // Every row must show sound i+1, count 2, interval 5 and delay 1, taken from Payload's
            // fields. The empty messages list then shows the load raised no failure.
            Assert.Equal(Events.Select((e, i) => new[] { (i + 1).ToString(), "2", "5", "1" }), Events.Select(e => Row(page, e)));
            Assert.Equal("Cover Open", Find<Label>(Find<Control>(page, "audioSettingPanel_COVER_OPEN_ERROR"), "labelEventName").Text);
            Assert.Empty(messages);
        }

        [Fact]
        public void Store_UploadsTheSettingsOfEveryEvent()
        {
            AnswerSettings(Payload);
            Control page = Open();
            // Only the last event is changed, and the stored bytes must carry the new value.
            Combo(page, "PRINT_READY", "comboSound").Text = "200";

            Click(page, "buttonStore");

            // The upload is the header 1B1D734900, then 9 bytes per event in EventCodes order,
            // then FF. The first 11 events (11 × 18 hex digits) are as loaded, and PRINT_READY
            // carries sound 200 as C8.
            Assert.True(Received("1B1D734900" + LoadedRows().Substring(0, 11 * 18) + "3001C8 0200 0100 0500" + "FF"));
            Assert.Contains("Success", messages.Single());
        }

        [Fact]
        public void Reset_SendsTheResetCommand_AndShowsDefaults()
        {
            AnswerSettings(Payload);
            Control page = Open();

            Click(page, "buttonReset");

            // Reset sends 1B1D7349 followed by 01 and shows Default, 1, 0, 1 on every row.
            Assert.True(Received("1B1D734901"));
            Assert.All(Events, e => Assert.Equal(new[] { "Default", "1", "0", "1" }, Row(page, e)));
        }

        [Fact]
        public void PlayAndStop_StopThenPlayTheRowsSound()
        {
            AnswerSettings(Payload);
            Control page = Open();

            // Play lives inside the PE_ERROR row, so it is clicked directly inside Answering.
            // Expected bytes are 1B1D7350 (what Stop later sends), a status request, then the play
            // command. The play command carries sound 08 (index 7 + 1) and count 0200, delay 0100,
            // interval 0500.
            Answering(DialogResult.OK, () => Find<Button>(Find<Control>(page, "audioSettingPanel_PE_ERROR"), "buttonPlay").PerformClick());
            Assert.True(Received("1B1D7350 1B0601 1B1D734F 00 01 08 0200 0100 0500"));

            // Counting from the current length means only bytes sent after Stop is clicked are
            // compared. They must be exactly the status request followed by 1B1D7350.
            int before = printer.Received.Length;
            Click(page, "buttonStop");
            Assert.True(SpinWait.SpinUntil(() => printer.Received.Skip(before).SequenceEqual(Hex("1B0601 1B1D7350")), 5000));
        }

        [Fact]
        public void Export_WritesTheXmlFile_AndTheCommandFile()
        {
            AnswerSettings(Payload);
            Control page = Open();
            string xml = Path.Combine(Folder, "audio.xml");
            string cmd = Path.Combine(Folder, "audio.cmd");

            // The same button is clicked twice: filter index 1 writes the XML file and index 2
            // writes the command file.
            Click(page, "buttonExport", DialogResult.OK, xml + "|1");
            Click(page, "buttonExport", DialogResult.OK, cmd + "|2");

            var events = System.Xml.Linq.XDocument.Load(xml).Root.Elements("event").ToList();
            // Each event element's type attribute is its event code in decimal, in EventCodes
            // order.
            Assert.Equal(EventCodes.Select(e => ((int)e).ToString()), events.Select(e => (string)e.Attribute("type")));
            // events[7] is PE_ERROR, whose element values in document order are 1, 8, 2, 1, 5.
            Assert.Equal(new[] { "1", "8", "2", "1", "5" }, events[7].Elements().Select(e => e.Value));
            // The command file holds exactly the bytes a store would send for the loaded settings.
            Assert.Equal(Hex("1B1D734900" + LoadedRows() + "FF"), File.ReadAllBytes(cmd));
        }

        [Fact]
        public void Import_BringsBackTheExportedSettings()
        {
            AnswerSettings(Payload);
            Control page = Open();
            string xml = Path.Combine(Folder, "import.xml");
            // Endless on NE_ERROR (index 9, sound 10) checks that this special count survives
            // export and import. Reset clears the page in between, so only the import can bring
            // values back.
            Combo(page, "NE_ERROR", "comboCount").Text = "Endless";
            Click(page, "buttonExport", DialogResult.OK, xml + "|1");
            Click(page, "buttonReset");

            Click(page, "buttonImport", DialogResult.OK, xml);

            Assert.Equal(new[] { "10", "Endless", "5", "1" }, Row(page, "NE_ERROR"));
            Assert.Equal(new[] { "1", "2", "5", "1" }, Row(page, "CUTTER_ERROR"));
        }

        [Fact]
        public void Import_EventsInAnotherOrder_LandOnTheirOwnEvents()
        {
            AnswerSettings(Payload);
            Control page = Open();
            string xml = Path.Combine(Folder, "reordered.xml");
            Click(page, "buttonExport", DialogResult.OK, xml + "|1");
            var document = System.Xml.Linq.XDocument.Load(xml);
            // With the event elements reversed, a positional import would put PRINT_READY's values
            // on CUTTER_ERROR. The asserts require each row to get its own values back.
            document.Root.ReplaceNodes(document.Root.Elements("event").Reverse().ToList());
            document.Save(xml);
            Click(page, "buttonReset");

            Click(page, "buttonImport", DialogResult.OK, xml);

            Assert.Equal(new[] { "1", "2", "5", "1" }, Row(page, "CUTTER_ERROR"));
            Assert.Equal(new[] { "12", "2", "5", "1" }, Row(page, "PRINT_READY"));
        }

        [Fact]
        public void Load_PrinterNotAnswering_RetryOnceItIsBack_ShowsItsSettings()
        {
            AnswerSettings(Payload);
            // A listener started and stopped at once yields a loopback port with nothing
            // listening, so the first load cannot connect.
            var closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int port = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            Environment.SetEnvironmentVariable("STARIO_TCP_PORT", port.ToString());
            // The first box is the load failure. Its queued reply points STARIO_TCP_PORT at the
            // loopback printer and then returns Retry, so the second attempt reads the settings.
            // The variable is process-wide and stays set after the test.
            answers.Enqueue(() => { Environment.SetEnvironmentVariable("STARIO_TCP_PORT", printer.Port.ToString()); return DialogResult.Retry; });

            Control page = Open();

            Assert.Contains("Failed to get the printer setting.", messages.Single());
            Assert.Equal(Events.Select((e, i) => new[] { (i + 1).ToString(), "2", "5", "1" }), Events.Select(e => Row(page, e)));
        }

        /// <summary>
        /// A reply is ESC GS s J, the event, 16 hex digits (area, sound, count, delay, interval)
        /// and LF NUL; anything else fails the load.
        /// </summary>
        [Theory]
        [InlineData("0107000300020004", "7|3|4|2")]
        [InlineData("0007000300020004", "Default|3|4|2")]
        [InlineData("01FFFFFF00000000", "255|Endless|0|0")]
        [InlineData("01G7000300020004", null)]
        [InlineData("01070003000200040", null)]
        public void Load_ParsesTheReply(string cutterErrorPayload, string row)
        {
            // Only CUTTER_ERROR gets the payload under test. For example, "0107000300020004" is
            // area 01, sound 07, count 0003, delay 0002, interval 0004, shown as 7|3|4|2 in screen
            // order.
            AnswerSettings(i => i == 0 ? cutterErrorPayload : Payload(i));

            Control page = Open();

            if (row == null)
            {
                // A reply with a non-hex digit or 17 digits shows one failure message and leaves
                // CUTTER_ERROR at Default, 1, 0, 1.
                Assert.Contains("Failed to get the printer setting.", messages.Single());
                Assert.Equal(new[] { "Default", "1", "0", "1" }, Row(page, "CUTTER_ERROR"));
            }
            else
            {
                Assert.Empty(messages);
                Assert.Equal(row.Split('|'), Row(page, "CUTTER_ERROR"));
            }
        }

        /// <summary>
        /// Each event's 9 bytes: event, area, sound, then count, delay and interval as 16-bit
        /// little-endian; the default sound goes as area 0, endless as FFFF.
        /// </summary>
        [Theory]
        [InlineData("Default", "1", "0", "1", "00 00 01 0100 0100 0000")]
        [InlineData("255", "Endless", "30", "5", "00 01 FF FFFF 0500 1E00")]
        [InlineData("12", "abc", "70000", "3", "00 01 0C 0100 0300 FFFF")]
        public void Store_Bytes(string sound, string count, string interval, string delay, string bytes)
        {
            AnswerSettings(Payload);
            Control page = Open();
            Combo(page, "CUTTER_ERROR", "comboSound").Text = sound;
            Combo(page, "CUTTER_ERROR", "comboCount").Text = count;
            Combo(page, "CUTTER_ERROR", "comboInterval").Text = interval;
            Combo(page, "CUTTER_ERROR", "comboDelay").Text = delay;

            Click(page, "buttonStore");

            // Only CUTTER_ERROR's 9 bytes vary; Substring(18) is the other 11 events as loaded. In
            // the third case the count "abc" is sent as 0100, and the interval 70000, above 65535,
            // is sent as FFFF.
            Assert.True(Received("1B1D734900" + bytes + LoadedRows().Substring(18) + "FF"));
        }
    }
}
