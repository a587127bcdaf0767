/*
 * Tests the Windows printer queue page by loading it through MainWindow.LoadFunctions and driving
 * its buttons. Environment variables send every external effect to files in a temporary folder of
 * each test instance. The spooler's state is a tab-separated file written by State and read by
 * Records. Launches of print UI, label setup and the command processor are logged to files that
 * Log reads. Message boxes are answered through MessageBoxAnswer and their texts kept in messages,
 * while modal dialogs are handled by WithModal. Dispose restores the variables, disposes the forms
 * and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.PrinterUtilityFn.App;
using MivaDex.PrinterUtility.WindowsPrinterQueueFn;
using Xunit;

namespace PrinterUtility.Tests
{
    /// <summary>
    /// The Windows printer queue page (030) as the host loads it, with the spooler's stand-in
    /// (stubs/winspool) keeping its state in a file of each test, the print-UI and label setup
    /// stand-ins (stubs/printui) and the command processor stand-in (stubs/cmd).
    /// </summary>
    public class WindowsPrinterQueueFnTests : IDisposable
    {
        /// <summary>
        /// The queue name is the driver name, " - " and the port name; the tests compare listed
        /// rows against it.
        /// </summary>
        private const string Driver = "Star TSP100";
        private const string Queue = "Star TSP100 - TCP:127.0.0.1";
        /// <summary>
        /// Every variable the constructor overwrites. saved keeps their earlier values, null where
        /// unset, for Dispose to put back.
        /// </summary>
        private static readonly string[] Variables = { "WINSPOOL_STATE", "PRINTUI_LOG", "LABELSETUP_LOG", "CMD_LOG", "ComSpec" };

        /// <summary>
        /// A new GUID per test instance keeps the folders of separate tests apart.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "pu-winspool-" + Guid.NewGuid().ToString("N"));
        private readonly Dictionary<string, string> saved = Variables.ToDictionary(v => v, Environment.GetEnvironmentVariable);
        private readonly List<Form> forms = new List<Form>();
        private readonly List<string> messages = new List<string>();

        public WindowsPrinterQueueFnTests()
        {
            Directory.CreateDirectory(folder);
            // Walks up from the test binary's folder to the directory holding the solution file,
            // under which the stubs folder lies.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "PrinterUtility.sln"))) root = Path.GetDirectoryName(root);
            Environment.SetEnvironmentVariable("WINSPOOL_STATE", StateFile);
            Environment.SetEnvironmentVariable("PRINTUI_LOG", Path.Combine(folder, "printui.log"));
            Environment.SetEnvironmentVariable("LABELSETUP_LOG", Path.Combine(folder, "labelsetup.log"));
            Environment.SetEnvironmentVariable("CMD_LOG", Path.Combine(folder, "cmd.log"));
            // The command processor becomes the script under stubs, whose arguments the tests read
            // from cmd.log.
            Environment.SetEnvironmentVariable("ComSpec", Path.Combine(root, "stubs", "cmd"));
        }

        public void Dispose()
        {
            foreach (Form form in forms) form.Dispose();
            foreach (var variable in saved) Environment.SetEnvironmentVariable(variable.Key, variable.Value);
            Directory.Delete(folder, true);
        }

        private string StateFile => Path.Combine(folder, "spooler.txt");

        /// <summary>The spooler's state: the local ports and the built-in forms, then the given records (fields split by '|').</summary>
        private void State(params string[] records)
        {
            // On disk each record is a kind followed by fields. Three local ports and the Letter
            // and A4 forms always come first, and '|' in the strings here becomes a tab in the
            // file.
            var lines = new[] { "COM1:", "COM2:", "LPT1:" }.Select(p => "port|" + p + "|Local Port|Local Port")
                .Concat(new[] { "form|Letter|1|215900|279400", "form|A4|1|210000|297000" }).Concat(records);
            File.WriteAllLines(StateFile, lines.Select(l => l.Replace('|', '\t')));
        }

        private string[] Records(string kind)
        {
            // Returns the records of one kind in file order, without the kind field and with tabs
            // turned back into '|'.
            return File.ReadAllLines(StateFile).Where(l => l.StartsWith(kind + "\t")).Select(l => l.Substring(kind.Length + 1).Replace('\t', '|')).ToArray();
        }

        private string[] Log(string name)
        {
            string path = Path.Combine(folder, name);
            // A log that was never written reads as empty, so a test can poll for its first line.
            return File.Exists(path) ? File.ReadAllLines(path) : new string[0];
        }

        /// <summary>A TSP100IV's driver and its queue on the loopback printer's TCP/IP port.</summary>
        private void Tsp100State(params string[] more)
        {
            // Printer fields as used here: name, port, driver, share name, then three numbers, the
            // last of which is the job count. A non-empty share name, as in "Counter|8", marks the
            // queue shared.
            State(new[] { "driver|" + Driver, "port|127.0.0.1|Standard TCP/IP Port|Standard TCP/IP Port|127.0.0.1", "printer|" + Queue + "|127.0.0.1|" + Driver + "||0|0|0" }.Concat(more).ToArray());
        }

        private static PrinterConnection Lan(PrinterModel model = PrinterModel.TSP100IV)
        {
            // An Ethernet connection on the loopback TCP port with empty port settings.
            return new PrinterConnection { PrinterModel = model, PrinterEmulation = PrinterEmulation.StarPRNT, InterfaceType = InterfaceType.Ethernet, PortName = "TCP:127.0.0.1", PortSettings = "" };
        }

        /// <summary>The plug-ins the host's list makes for the connection from a folder that holds only the page's assembly.</summary>
        private List<IPrinterUtilityFn> Load(PrinterConnection connection)
        {
            // CodeBase is the built assembly's file URI, turned into a local path.
            string bin = Path.GetDirectoryName(new Uri(typeof(WindowsPrinterQueueFn).Assembly.CodeBase).LocalPath);
            string list = Path.Combine(folder, "list");
            Directory.CreateDirectory(list);
            // The folder holds only the page's assembly, so an empty result from LoadFunctions
            // means the page was not offered for the connection.
            File.Copy(Path.Combine(bin, "MivaDex.PrinterUtility.WindowsPrinterQueueFn.dll"), Path.Combine(list, "MivaDex.PrinterUtility.WindowsPrinterQueueFn.dll"));
            return MainWindow.LoadFunctions(list, connection);
        }

        /// <summary>The page shown in a window, as the host shows it (its first showing reads the queues).</summary>
        private Control Open(PrinterConnection connection)
        {
            IPrinterUtilityFn fn = Load(connection).Single();
            var form = new Form { Width = 700, Height = 500 };
            fn.Display.Dock = DockStyle.Fill;
            form.Controls.Add(fn.Display);
            forms.Add(form);
            // Showing the form makes the page read the queues. Any message box this raises is
            // answered OK and recorded, and DoEvents lets the Shown handling run before returning.
            Answer(DialogResult.OK, () => { form.Show(); Application.DoEvents(); });
            return fn.Display;
        }

        private void Answer(DialogResult answer, Action action)
        {
            // Adds the texts of the message boxes answered during the action.
            messages.AddRange(MessageBoxAnswer.Run(answer, action));
        }

        /// <summary>Runs the action while a timer hands the first modal form of the type name to act.</summary>
        private static void WithModal(string typeName, Action<Form> act, Action action)
        {
            // done keeps act from running a second time when the form is still visible on a later
            // tick.
            bool done = false;
            using (var timer = new Timer { Interval = 100 })
            {
                // The timer ticks on this thread while the action is blocked in the dialog's modal
                // loop, which is how act reaches the dialog.
                timer.Tick += (s, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible);
                    if (form == null || done) return;
                    done = true;
                    act(form);
                };
                timer.Start();
                action();
            }
            // Fails if no matching visible form appeared while the action ran.
            Assert.True(done, typeName + " was not shown");
        }

        private static T Find<T>(Control root, string name) where T : Control
        {
            // First, not Single: the first match in search order is taken.
            return (T)root.Controls.Find(name, true).First();
        }

        private static DataGridView Grid(Control page)
        {
            return Find<DataGridView>(page, "dataGridView_PrinterQueue");
        }

        /// <summary>Each listed queue with its marks: name, then "shared" and "default" where the row shows them (the marks are 16-pixel pictures, the blanks 10).</summary>
        private static string[] Rows(Control page)
        {
            // Column 0 holds the name, column 1 the default mark and column 2 the shared mark. The
            // mark for a set flag is 16 pixels wide, so "Counter" with a share name reads "Counter
            // shared".
            return Grid(page).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value
                + (((Image)r.Cells[2].Value).Width == 16 ? " shared" : "") + (((Image)r.Cells[1].Value).Width == 16 ? " default" : "")).ToArray();
        }

        private void Click(Control page, string button, DialogResult answer = DialogResult.Yes, string select = null)
        {
            // Sets Selected on the named row and clears it on every other row.
            if (select != null)
                foreach (DataGridViewRow row in Grid(page).Rows) row.Selected = (string)row.Cells[0].Value == select;
            // DoEvents before and after the click lets the selection change and the click's queued
            // work run.
            Application.DoEvents();
            Answer(answer, () => Find<Button>(page, button).PerformClick());
            Application.DoEvents();
        }

        [Fact]
        public void Page_lists_the_queues_of_the_printers_port_and_driver_with_their_shared_mark()
        {
            // Of the six queues, only the first and Counter use both the model's driver and the
            // loopback port. The queue on the other port, the one with the other driver and the
            // one on COM1 must not be listed.
            Tsp100State("driver|Star TSP650II Cutter (TSP654II)", "port|10.0.0.9|Standard TCP/IP Port|Standard TCP/IP Port|10.0.0.9",
                "printer|Counter|127.0.0.1|" + Driver + "|Counter|8|0|0", "printer|Other port|10.0.0.9|" + Driver + "||0|0|0",
                "printer|Other driver|127.0.0.1|Star TSP650II Cutter (TSP654II)||0|0|0", "printer|On COM1|COM1:|" + Driver + "||0|0|0");

            Control page = Open(Lan());

            Assert.Equal(new[] { Queue, "Counter shared" }, Rows(page));
            // Opening the page raised no message box.
            Assert.Empty(messages);
        }

        [Fact]
        public void Refresh_restarts_the_spooler_and_lists_the_queues_again()
        {
            Tsp100State();
            Control page = Open(Lan());
            // A queue written directly into the state file appears only if Refresh reads the state
            // again.
            File.AppendAllText(StateFile, "printer\tAdded outside\t127.0.0.1\t" + Driver + "\t\t0\t0\t0\n");

            Click(page, "button_RefreshQueue");

            // Refresh stops and then starts the spooler through the command processor, in that
            // order.
            Assert.Equal(new[] { "/c net stop spooler", "/c net start spooler" }, Log("cmd.log"));
            Assert.Equal(new[] { Queue, "Added outside" }, Rows(page));
        }

        [Fact]
        public void Install_driver_runs_print_ui_with_the_models_driver_and_then_lists_the_queues()
        {
            // There is no driver record yet; it must appear through the install.
            State("port|127.0.0.1|Standard TCP/IP Port|Standard TCP/IP Port|127.0.0.1", "printer|" + Queue + "|127.0.0.1|" + Driver + "||0|0|0");
            // The driver's INF as the installer lays it beside the program; the page is offered only with it.
            string inf = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Star TSP100IV", "smjtsp100.inf");
            Directory.CreateDirectory(Path.GetDirectoryName(inf));
            // An empty file is enough, since only its path goes into the command line.
            File.WriteAllText(inf, "");
            try
            {
                Control page = Open(Lan());
                Button install = Find<Button>(page, "button_InstallDriver");
                Assert.True(install.Visible);

                Click(page, "button_InstallDriver");

                string launch = Log("printui.log").Single();
                // /ia /m with the driver name, then /f with the INF's full path.
                Assert.StartsWith("printui.dll,PrintUIEntry /ia /m Star TSP100 /f ", launch);
                Assert.EndsWith("smjtsp100.inf", launch);
                // After the launch the driver record is present in the spooler state.
                Assert.Contains(Driver, Records("driver"));
                Assert.Equal(new[] { Queue }, Rows(page));
                Assert.True(Grid(page).Visible);
            }
            finally
            {
                // The INF folder sits beside the executable, outside the temporary folder, so it
                // is removed here even on failure. Otherwise the test for a missing driver would
                // find an installer.
                Directory.Delete(Path.GetDirectoryName(inf), true);
            }
        }

        [Fact]
        public void Com_port_settings_that_differ_from_the_connection_are_set_by_configure()
        {
            State("driver|" + Driver, "printer|On COM1|COM1:|" + Driver + "||0|0|0");
            // The part before ';' gives baud, parity, data bits, stop bits and flow control, which
            // configure compares with the port's current settings.
            var connection = new PrinterConnection { PrinterModel = PrinterModel.TSP100IV, PrinterEmulation = PrinterEmulation.StarPRNT, InterfaceType = InterfaceType.Serial, PortName = "COM1", PortSettings = "38400,e,7,2,c;printerutility" };
            Control page = Open(connection);
            Assert.True(Find<Button>(page, "button_ConfigureCom").Visible);

            Click(page, "button_ConfigureCom");

            // 38400 baud, 7 data bits, even parity, 2 stop bits, hardware flow control (the DCB's flag word).
            Assert.Equal(new[] { "COM1|38400|7|2|2|8236" }, Records("comm"));
            Assert.Equal(new[] { "On COM1" }, Rows(page));
        }

        [Fact]
        public void Add_queue_asks_the_name_with_the_default_and_adds_the_queue_on_a_new_tcp_port()
        {
            State("driver|" + Driver);
            Control page = Open(Lan());
            string offered = null;

            // The InputBox's offered name is read before it is replaced with "Kitchen" and
            // confirmed with OK.
            WithModal("InputBox", box =>
            {
                TextBox name = Find<TextBox>(box, "textBox_Input");
                offered = name.Text;
                name.Text = "Kitchen";
                box.DialogResult = DialogResult.OK;
            }, () => Click(page, "button_AddPrinter"));

            Assert.StartsWith(PrinterModelEnumMapper.MapValue(PrinterModel.TSP100IV, PrinterEmulation.StarPRNT) + " - ", offered);
            Assert.EndsWith(":127.0.0.1", offered);
            // The state had no port for the address, so adding the queue created a Standard TCP/IP
            // port record.
            Assert.Contains("127.0.0.1|Standard TCP/IP Port|Standard TCP/IP Port|127.0.0.1", Records("port"));
            Assert.Equal(new[] { "Kitchen|127.0.0.1|" + Driver + "||0|0|0" }, Records("printer"));
            Assert.Equal(new[] { "Kitchen" }, Rows(page));
        }

        [Theory]
        [InlineData(0, false)]
        [InlineData(2, true)]
        public void Delete_queue_after_confirmation_is_refused_while_jobs_are_printing(int jobs, bool refused)
        {
            // Counter's last field is its job count: with 0 the delete goes ahead, with 2 the page
            // refuses with a message and keeps the record.
            Tsp100State("printer|Counter|127.0.0.1|" + Driver + "||0|0|" + jobs, "printer|Kitchen|127.0.0.1|" + Driver + "||0|0|0");
            Control page = Open(Lan());

            Click(page, "button_Delete", DialogResult.Yes, "Counter");

            Assert.Equal(refused, messages.Any(m => m.Contains("Cannot remove this printer")));
            // In neither case may the failure message of the delete itself appear; a refusal is a
            // different message.
            Assert.DoesNotContain(messages, m => m.Contains("Not able to delete printer"));
            Assert.Equal(refused ? new[] { Queue, "Counter", "Kitchen" } : new[] { Queue, "Kitchen" }, Rows(page));
            // Three printer records at the start: the base queue, Counter and Kitchen.
            Assert.Equal(refused ? 3 : 2, Records("printer").Length);
        }

        [Theory]
        [InlineData("button_Properties", "printui.dll PrintUIEntry /p /n Counter")]
        [InlineData("button_Queue", "printui.dll,PrintUIEntry /o /n Counter")]
        [InlineData("button_TestPrint", "printui.dll,PrintUIEntry /k /n Counter")]
        public void Queue_buttons_start_print_ui_for_the_selected_queue(string button, string arguments)
        {
            Tsp100State("printer|Counter|127.0.0.1|" + Driver + "||0|0|0");
            Control page = Open(Lan());

            Click(page, button, select: "Counter");

            // Print UI is started without waiting, so the log is polled up to 50 times at 100 ms.
            for (int i = 0; i < 50 && Log("printui.log").Length == 0; i++) System.Threading.Thread.Sleep(100);
            Assert.Equal(new[] { arguments }, Log("printui.log"));
        }

        [Fact]
        public void Paper_sizes_lists_adds_edits_and_deletes_the_spoolers_user_forms()
        {
            // Two user forms (flag 0) beside the built-in Letter and A4 (flag 1). Sizes are stored
            // in thousandths of a millimetre, so 80000 is shown as 80.
            Tsp100State("form|Receipt 80|0|80000|297000", "form|Label|0|50000|30000");
            Control page = Open(Lan());
            string[] listed = null;

            WithModal("PaperSizeView", view =>
            {
                DataGridView sizes = Find<DataGridView>(view, "dataGridView_PaperSizes");
                // Each row becomes its cell values joined by spaces.
                listed = sizes.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();

                Find<TextBox>(view, "textBox_Name").Text = "Ticket";
                Find<TextBox>(view, "numberBox_Height").Text = "150";
                Find<TextBox>(view, "numberBox_Width").Text = "58";
                Find<Button>(view, "button_Add").PerformClick();

                DataGridViewRow receipt = sizes.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "Receipt 80");
                // Setting CurrentCell, beginning the edit, setting the editing control's text and
                // ending the edit commits the value through the grid as typing would.
                sizes.CurrentCell = receipt.Cells[1];
                sizes.BeginEdit(true);
                sizes.EditingControl.Text = "200";
                sizes.EndEdit();

                foreach (DataGridViewRow row in sizes.Rows) row.Selected = (string)row.Cells[0].Value == "Label";
                Find<Button>(view, "button_Delete").PerformClick();
                // Closing the view ends its modal loop, so the click returns.
                view.Close();
            }, () => Click(page, "button_PaperSize", select: Queue));

            // Built-in forms are not listed. Each row shows the name, height and width in
            // millimetres: Label is 30 high and 50 wide.
            Assert.Equal(new[] { "Label 30 50", "Receipt 80 297 80" }, listed);
            // Records store width then height: Receipt 80's height edited to 200 gives
            // 80000|200000, and Ticket, 150 high and 58 wide, gives 58000|150000. Label is gone,
            // and the new form comes last.
            Assert.Equal(new[] { "Letter|1|215900|279400", "A4|1|210000|297000", "Receipt 80|0|80000|200000", "Ticket|0|58000|150000" }, Records("form"));
        }

        [Fact]
        public void Label_setup_is_offered_for_mcl_models_and_starts_label_setup_with_the_queue()
        {
            // The page offers label setup when the driver and the model belong to a label printer.
            State("driver|Star MCL21", "printer|Label queue|127.0.0.1|Star MCL21||0|0|0", "port|127.0.0.1|Standard TCP/IP Port|Standard TCP/IP Port|127.0.0.1");
            Control page = Open(Lan(PrinterModel.MCL21));
            Assert.True(Find<Button>(page, "button_LabelSetup").Visible);

            Click(page, "button_LabelSetup", select: "Label queue");

            for (int i = 0; i < 50 && Log("labelsetup.log").Length == 0; i++) System.Threading.Thread.Sleep(100);
            // Label setup receives only the selected queue's name.
            Assert.Equal(new[] { "Label queue" }, Log("labelsetup.log"));
        }

        [Theory]
        [InlineData("USBVEN:COM6", PrinterEmulation.StarPRNT, true)]
        [InlineData("TCP:127.0.0.1", PrinterEmulation.ESCPOS, true)]
        [InlineData("TCP:127.0.0.1", PrinterEmulation.StarPageMode, true)]
        [InlineData("TCP:127.0.0.1", PrinterEmulation.StarPRNT, false)]
        public void Page_is_left_out_for_usb_vendor_ports_escpos_and_page_mode(string port, PrinterEmulation emulation, bool leftOut)
        {
            Tsp100State();
            var connection = Lan();
            connection.PortName = port;
            connection.PrinterEmulation = emulation;

            // Only the TCP port with that emulation keeps the page. A USB vendor port, ESC/POS or
            // page mode leave it out even with the driver installed.
            Assert.Equal(leftOut, Load(connection).Count == 0);
        }

        [Fact]
        public void Page_is_left_out_when_the_driver_is_missing_and_its_installer_is_not_beside_the_program()
        {
            // The state has no driver record, and no installer folder is created beside the
            // executable.
            State();

            Assert.Empty(Load(Lan()));
        }
    }
}
