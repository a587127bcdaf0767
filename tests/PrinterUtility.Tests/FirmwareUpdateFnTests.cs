/*
 * Loads the firmware update plug-in through MainWindow.LoadFunctions for a LAN connection to the
 * local machine, shows its page in a form, clicks its buttons and checks both the bytes the
 * LoopbackPrinter receives and the message texts the page shows. The printer is taught replies
 * with Answer; tests that download start a separate firmware service process on the port of the
 * configured URL. Click runs a timer while a button's handler is busy: it fills file dialogs,
 * answers message boxes, feeds steps to the download and update forms and collects message texts
 * into messages. xUnit makes a new instance per test, so Dispose frees that test's forms, printer
 * and service process.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.PrinterUtilityFn.App;
using Xunit;

namespace PrinterUtility.Tests
{
    /// <summary>
    /// The firmware update page (017) as the host's list loads it, on the loopback printer and the
    /// firmware service stand-in: each test works the page and its dialogs and looks at what the
    /// printer receives and what the page reports.
    /// </summary>
    public class FirmwareUpdateFnTests : IDisposable
    {
        private static readonly byte[] StatusRequest = { 0x1B, 0x06, 0x01 };
        private static readonly byte[] OnlineStatus = { 0x23, 0x00, 0x86, 0, 0, 0, 0, 0, 0 };
        private static readonly byte[] FirmwareRequest = { 0x1B, 0x23, 0x2A, 0x0A, 0x00 };
        private static readonly byte[] InterfaceRequest = { 0x1B, 0x1D, 0x29, 0x49, 0x01, 0x00, 0x32 };
        /// <summary>
        /// Tests match these as substrings of the collected message text.
        /// </summary>
        private const string Incorrect = "Firmware file data is incorrect.";
        private const string NetworkError = "Network error has occured.";

        private readonly string folder = Path.Combine(Path.GetTempPath(), "pu-firmware-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Every test's printer already answers the status request; tests add more replies through
        /// Answer.
        /// </summary>
        private readonly LoopbackPrinter printer = new LoopbackPrinter().Answer(StatusRequest, OnlineStatus);
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// Counts message boxes found on a thread other than the UI thread; the update test expects
        /// none.
        /// </summary>
        private int boxesOnOtherThreads;
        /// <summary>
        /// Forms the tests open themselves: Click ignores them when looking for dialogs, and
        /// Dispose disposes them.
        /// </summary>
        private readonly List<Form> forms = new List<Form>();
        private Process service;

        public FirmwareUpdateFnTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            foreach (Form form in forms) form.Dispose();
            printer.Dispose();
            // Tests that never started the service leave it null; an exited process is not killed
            // again.
            if (service != null && !service.HasExited)
            {
                service.Kill();
                service.WaitForExit();
            }
        }

        /// <summary>An S-record firmware file: S0 with the model ID, one S1 record of 16 bytes, S9.</summary>
        private static string Mot(string modelId)
        {
            return "S0040000" + modelId + "AA\r\nS1130000000102030405060708090A0B0C0D0E0F74\r\nS9030000FC\r\n";
        }

        private void Interfaces(string list)
        {
            // The reply echoes the request bytes, then the list in ASCII, then 0x0A and 0x00; e.g.
            // Interfaces("2,7") puts the characters 2, comma, 7 in the middle.
            printer.Answer(InterfaceRequest, InterfaceRequest.Concat(Encoding.ASCII.GetBytes(list)).Concat(new byte[] { 0x0A, 0x00 }).ToArray());
        }

        /// <summary>
        /// Starts the firmware service stand-in on the given files ("model/file=content") at the
        /// address that the tests' config names.
        /// </summary>
        private void StartService(params string[] files)
        {
            string root = Path.Combine(folder, "service");
            foreach (string file in files)
            {
                // Left of '=' is the path below the root, right of it the content; e.g.
                // TSP100IV/fw.mot=S0 writes S0 to TSP100IV/fw.mot, and a spec ending in '=' writes
                // an empty file.
                string path = Path.Combine(root, file.Split('=')[0]);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, file.Split('=')[1]);
            }
            // The root exists even when no files are given.
            Directory.CreateDirectory(root);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FirmwareServiceStandIn.exe");
            service = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + new Uri(ConfigurationManager.AppSettings["FirmwareServiceUrl"]).Port + " \"" + root + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the process writes its first line, so no click happens before then.
            service.StandardOutput.ReadLine();
        }

        /// <summary>The plug-in as the host's list makes it for the model on LAN, its page shown in a window.</summary>
        private Control Open(PrinterModel model)
        {
            // The list must hold exactly one plug-in for the model in line mode.
            IPrinterUtilityFn fn = Load(model, PrinterEmulation.StarLineMode).Single();
            var form = new Form { Width = 620, Height = 260 };
            form.Controls.Add(fn.Display);
            forms.Add(form);
            form.Show();
            Application.DoEvents();
            return fn.Display;
        }

        private List<IPrinterUtilityFn> Load(PrinterModel model, PrinterEmulation emulation)
        {
            string list = Path.Combine(folder, "list");
            Directory.CreateDirectory(list);
            string dll = Path.Combine(list, "MivaDex.PrinterUtility.FirmwareUpdateFn.dll");
            // Copied once per test folder; later loads in the same test reuse it.
            if (!File.Exists(dll)) File.Copy(typeof(FirmwareUpdateFn).Assembly.Location, dll);
            var connection = new PrinterConnection { PrinterModel = model, PrinterEmulation = emulation, InterfaceType = InterfaceType.Ethernet, PortName = "TCP:127.0.0.1", PortSettings = "" };
            return MainWindow.LoadFunctions(list, connection);
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Takes the first control of that name and casts, throwing if there is none or the
            // type differs.
            return (T)parent.Controls.Find(name, true).First();
        }

        /// <summary>
        /// Clicks a page button and answers what it opens: file dialogs with the given files,
        /// message boxes with OK (their texts are kept), and the download and update dialogs with
        /// the given steps, one step a tick; a dialog left open after its steps is closed. Then
        /// waits for the given number of messages.
        /// </summary>
        private void Click(Control page, string button, string[] files = null, Action<Form>[] steps = null, int untilMessages = 0)
        {
            var queue = new Queue<string>(files ?? new string[0]);
            var todo = new Queue<Action<Form>>(steps ?? new Action<Form>[0]);
            // Counts ticks on which a download or update form was open with no step left.
            int idle = 0;
            using (var timer = new System.Windows.Forms.Timer { Interval = 150 })
            {
                timer.Tick += (s, e) =>
                {
                    // Only visible forms that the tests did not open themselves are handled.
                    List<Form> open = Application.OpenForms.Cast<Form>().Where(f => f.Visible && !forms.Contains(f)).ToList();
                    bool boxes = false;
                    foreach (Form form in open.Where(f => f.GetType().Name == "MsgBox" || f.GetType().Name == "MessageBoxForm"))
                    {
                        boxes = true;
                        if (form.InvokeRequired) boxesOnOtherThreads++;
                        // A message is the box's own string fields followed by its controls'
                        // texts, nulls dropped, joined with '|'; tests search this text.
                        messages.Add(string.Join("|", Fields(form.GetType()).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(form)).Concat(form.Controls.Cast<Control>().Select(c => c.Text)).Where(t => t != null)));
                        // Setting DialogResult closes the modal box with OK.
                        form.DialogResult = DialogResult.OK;
                    }
                    foreach (Form form in open)
                    {
                        // A form holding a FileDialog in a field is treated as showing it; a path
                        // is chosen only while files remain.
                        object dialog = Fields(form.GetType()).Select(f => f.GetValue(form)).OfType<FileDialog>().FirstOrDefault();
                        if (dialog != null && queue.Count > 0)
                        {
                            ControlTree.ChooseFile(dialog, queue.Dequeue());
                        }
                        else if (!boxes && (form.GetType().Name == "DownloadForm" || form.GetType().Name == "UpdateForm"))
                        {
                            if (todo.Count > 0)
                            {
                                Action<Form> step = todo.Dequeue();
                                // BeginInvoke posts the step to the form's thread, so it runs
                                // after this tick returns rather than inside it.
                                form.BeginInvoke((Action)(() => step(form)));
                            }
                            else if (++idle > 80 && form.GetType().Name == "DownloadForm")
                            {
                                form.Close();
                            }
                        }
                    }
                };
                timer.Start();
                Find<Button>(page, button).PerformClick();
                // Pumps messages so the timer ticks, for up to 15 seconds; with untilMessages at 0
                // it returns after the first check.
                SpinWait.SpinUntil(() => { Application.DoEvents(); return messages.Count >= untilMessages; }, 15000);
            }
        }

        private static IEnumerable<FieldInfo> Fields(Type type)
        {
            // Stops at Form, so only the fields of the dialog's own classes are read, unlike
            // ControlTree.Fields which walks every base type.
            for (; type != null && type != typeof(Form); type = type.BaseType)
                foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly)) yield return f;
        }

        private static Action<Form> Press(string button)
        {
            return form => Find<Button>(form, button).PerformClick();
        }

        private static Action<Form> Type(string box, string text)
        {
            return form => Find<TextBox>(form, box).Text = text;
        }

        private static Action<Form> Pick(int index)
        {
            return form =>
            {
                ListBox list = Find<ListBox>(form, "listBox_firmwareList");
                // An index past the end is ignored, so the step does nothing when fewer files are
                // listed.
                if (list.Items.Count > index) list.SelectedIndex = index;
            };
        }

        private string WriteFile(string name, string content)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, content);
            return path;
        }

        private bool Received(string hex)
        {
            hex = hex.Replace(" ", "");
            // Spaces removed, then two hex digits per byte; e.g. "0A00" gives 0x0A, 0x00.
            byte[] bytes = Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
            return SpinWait.SpinUntil(() => printer.ReceivedContains(bytes), 5000);
        }

        [Theory]
        [InlineData(PrinterModel.TSP100IV, PrinterEmulation.StarLineMode, 1)]
        [InlineData(PrinterModel.POP10, PrinterEmulation.StarLineMode, 1)]
        [InlineData(PrinterModel.TSP100IV, PrinterEmulation.StarPageMode, 0)]
        [InlineData(PrinterModel.TSP650II_Cutter, PrinterEmulation.StarLineMode, 0)]
        public void Page_IsListedOnlyForItsModelsInStandardEmulation(PrinterModel model, PrinterEmulation emulation, int listed)
        {
            // The first two rows list the page once; page mode on TSP100IV or the TSP650II_Cutter
            // model list nothing.
            Assert.Equal(listed, Load(model, emulation).Count);
        }

        [Fact]
        public void SelectFile_AsksTheInterfaces_AndTakesTheFirmwareFileOfTheModel()
        {
            Interfaces("2,7");
            Control page = Open(PrinterModel.TSP100IV);
            string file = WriteFile("tsp100iv.mot", Mot("51"));

            Click(page, "button_SelectFile", new[] { file });
            TextBox box = Find<TextBox>(page, "textBox_File");
            // OnClick is protected, so the file box is clicked through reflection; the asserts
            // below check it still holds the chosen path afterwards.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });

            // The hex spells StatusRequest followed by InterfaceRequest.
            Assert.True(Received("1B0601 1B1D294901 0032"));
            Assert.Equal(file, box.Text);
            Assert.True(Find<Button>(page, "button_StartUpdate").Enabled);
            Assert.Empty(messages);
        }

        [Theory]
        [InlineData("not firmware\r\n", Incorrect)]
        [InlineData("S0040000\r\n", Incorrect)]
        [InlineData("S0040000G1AA\r\nS9030000FC\r\n", Incorrect)]
        [InlineData("S00400004DAA\r\nS9030000FC\r\n", "Firmware file is not for this model.")]
        public void SelectFile_RefusesAFileThatIsNotFirmwareOfThisModel(string content, string message)
        {
            Interfaces("7");
            Control page = Open(PrinterModel.TSP100IV);

            Click(page, "button_SelectFile", new[] { WriteFile("bad.mot", content) });

            // Each rejected file shows exactly one message, and the file box and start button stay
            // empty and disabled.
            Assert.Contains(message, messages.Single());
            Assert.Equal("", Find<TextBox>(page, "textBox_File").Text);
            Assert.False(Find<Button>(page, "button_StartUpdate").Enabled);
        }

        [Fact]
        public void SelectFile_PrinterNotAnswering_ShowsThePrinterOffline()
        {
            Control page = Open(PrinterModel.TSP100IV);

            Click(page, "button_SelectFile");

            Assert.Contains("Printer is offline.", messages.Single());
        }

        [Fact]
        public void StartUpdate_SendsTheFirmwareToThePrinter_AndReportsTheResult()
        {
            Interfaces("7");
            Control page = Open(PrinterModel.TSP100IV);
            Click(page, "button_SelectFile", new[] { WriteFile("tsp100iv.mot", Mot("51")) });

            // Presses Start on the update form and waits until one message has been collected.
            Click(page, "button_StartUpdate", steps: new[] { Press("button_Start") }, untilMessages: 1);

            Assert.True(Received("1B1D3F3251 0A00"));
            // Mot's sixteen S1 data bytes, 00 to 0F, must arrive with the bytes around them here.
            Assert.True(Received("02 10 00000000 000102030405060708090A0B0C0D0E0F 03"));
            Assert.True(Received("1B1D3F3130 0A00"));
            Assert.Contains("Please check Firmware version after turning ON and OFF the printer.", messages.Single());
            // Every message box was shown on the UI thread.
            Assert.Equal(0, boxesOnOtherThreads);
        }

        [Theory]
        [InlineData("7", "TSP100IV")]
        [InlineData("12,5,7", "TSP100IV_UEWB")]
        public void GetFromCloud_ListsTheServersFilesForTheModel_AndDownloadsOne(string interfaces, string serverModel)
        {
            Interfaces(interfaces);
            // Two files under the model name the server uses; Pick(1) takes the second listed, so
            // fw-1.2.mot is expected.
            StartService(serverModel + "/fw-1.1.mot=" + Mot("51"), serverModel + "/fw-1.2.mot=" + Mot("51"));
            Control page = Open(PrinterModel.TSP100IV);

            Click(page, "button_GetFromCloud", steps: new[] { Press("button_OK"), Pick(1), Press("button_Download") });

            Assert.Equal("fw-1.2.mot", Find<TextBox>(page, "textBox_File").Text);
            Assert.True(Find<Button>(page, "button_StartUpdate").Enabled);
            Assert.Contains("Downloaded Firmware.", messages.Single());
        }

        [Theory]
        [InlineData(3.1, "7,5", "mPOP")]
        [InlineData(4.0, "7,5", "mPOP_POP10CBI")]
        [InlineData(4.0, "7", "mPOP_POP10CI")]
        public void GetFromCloud_FirmwareVersionAndInterfacesOfAPop10_NameItsModelToTheServer(double version, string interfaces, string serverModel)
        {
            // The version is written with one decimal in the invariant culture, e.g. 4.0 gives
            // "POP10 Ver4.0" regardless of the machine's locale.
            printer.Answer(FirmwareRequest, Encoding.ASCII.GetBytes("POP10 Ver" + version.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture) + "\n\0"));
            Interfaces(interfaces);
            StartService(serverModel + "/pop10.mot=" + Mot("41"));
            Control page = Open(PrinterModel.POP10);

            Click(page, "button_GetFromCloud", steps: new[] { Press("button_OK"), Pick(0), Press("button_Download") });

            Assert.Equal("pop10.mot", Find<TextBox>(page, "textBox_File").Text);
        }

        [Theory]
        [InlineData("wrong", "TSP100IV/fw.mot=S0", "Incorrect password.")]
        [InlineData("", "TSP100IV/fw.mot=", NetworkError)]
        [InlineData("", "TSP100IV/fw.mot=not firmware", Incorrect)]
        public void GetFromCloud_ServerReplies_ThatGiveNoFirmware_ShowTheirMessage(string password, string file, string message)
        {
            Interfaces("7");
            StartService(file);
            Control page = Open(PrinterModel.TSP100IV);

            // The trailing Cancel runs only if a download or update form is still open on a later
            // tick.
            Click(page, "button_GetFromCloud", steps: new[] { Type("textBox_Password", password), Press("button_OK"), Pick(0), Press("button_Download"), Press("button_Cancel") });

            Assert.Contains(message, messages.Single());
            Assert.Equal("", Find<TextBox>(page, "textBox_File").Text);
        }

        [Fact]
        public void GetFromCloud_ServerNotAnswering_ShowsTheNetworkError()
        {
            Interfaces("7");
            Control page = Open(PrinterModel.TSP100IV);

            // No service is started, so pressing OK leads to the network error; Cancel then closes
            // the form.
            Click(page, "button_GetFromCloud", steps: new[] { Press("button_OK"), Press("button_Cancel") });

            Assert.Contains(NetworkError, messages.Single());
        }
    }
}
