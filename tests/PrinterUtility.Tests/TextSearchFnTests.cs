/*
 * Drives the text search plug-in through its real Windows Forms view against a loopback printer
 * and a temporary folder. Open builds the plug-in, hosts its view in a shown window and wraps it
 * in Page, whose methods edit the macro grid, select rows and press buttons. Answering runs each
 * such step while a timer answers the modal dialogs it opens and records message box texts in
 * messages. Assertions then compare the bytes the loopback printer received, through Received or
 * ReceivedOnly, or the files and rows left behind. The autosave file beside the plug-in assembly
 * is shared by every test, so it is deleted before and after each one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.PrinterUtilityFn.App;
using MivaDex.PrinterUtility.TextSearchFn;
using Xunit;
using static PrinterUtility.Tests.ControlTree;

namespace PrinterUtility.Tests
{
    /// <summary>
    /// The text search page (028) on the host's printer connection and the loopback printer: each
    /// test works the real view as a user would and looks at what reaches the printer or the disk.
    /// </summary>
    public class TextSearchFnTests : IDisposable
    {
        /// <summary>
        /// The loopback printer replies to these request bytes with OnlineStatus, and ReceivedOnly
        /// expects them ahead of everything else a test causes to be sent.
        /// </summary>
        private static readonly byte[] StatusRequest = { 0x1B, 0x06, 0x01 };
        private static readonly byte[] OnlineStatus = { 0x23, 0x00, 0x86, 0, 0, 0, 0, 0, 0 };
        /// <summary>
        /// The plug-in's autosave path, next to its own assembly; since all tests share it, a
        /// leftover file would carry one test's table into the next page opened.
        /// </summary>
        private static readonly string AutosaveFile = Path.GetDirectoryName(typeof(TextSearchFn).Assembly.Location) + "\\TextSearchFn_LastTimeEditData.xml";
        /// <summary>
        /// Named uniquely once per test process and shared by the tests for their exported and
        /// binary files; the constructor creates it before each test.
        /// </summary>
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "pu-textsearch-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Every test starts with a printer that answers the status request as online.
        /// </summary>
        private readonly LoopbackPrinter printer = new LoopbackPrinter().Answer(StatusRequest, OnlineStatus);
        /// <summary>
        /// Windows opened by Open, all disposed when the test ends.
        /// </summary>
        private readonly List<Form> forms = new List<Form>();
        /// <summary>
        /// Texts of answered message boxes, each kept as the title followed by its control texts,
        /// joined by '|'.
        /// </summary>
        private readonly List<string> messages = new List<string>();

        public TextSearchFnTests()
        {
            Directory.CreateDirectory(Folder);
            // Deleting the autosave file first makes every page open with an empty table, whatever
            // an earlier test left behind.
            File.Delete(AutosaveFile);
        }

        public void Dispose()
        {
            foreach (Form form in forms) form.Dispose();
            printer.Dispose();
            File.Delete(AutosaveFile);
        }

        /// <summary>
        /// Defaults to a model and emulation the plug-in is offered for; the Ethernet port points
        /// at the loopback printer on the local host.
        /// </summary>
        private static PrinterConnection Connection(PrinterModel model = PrinterModel.Line80WithKanji, PrinterEmulation emulation = PrinterEmulation.StarLineMode)
        {
            return new PrinterConnection { PrinterModel = model, PrinterEmulation = emulation, InterfaceType = InterfaceType.Ethernet, PortName = "TCP:127.0.0.1", PortSettings = "" };
        }

        /// <summary>The plug-in's page, initialized for the connection and shown in a window.</summary>
        private Page Open(PrinterConnection connection = null)
        {
            IPrinterUtilityFn fn = new TextSearchFn();
            fn.Initialize(connection ?? Connection());
            var form = new Form { Width = 720, Height = 680 };
            fn.Display.Dock = DockStyle.Fill;
            form.Controls.Add(fn.Display);
            forms.Add(form);
            // Any message box shown while the window opens is answered OK, and DoEvents processes
            // the pending window messages before the test goes on.
            Answering(DialogResult.OK, () => { form.Show(); Application.DoEvents(); });
            return new Page((FunctionView)fn.Display, this);
        }

        private static byte[] Hex(string hex)
        {
            // Turns a string such as "1B 40" into { 0x1B, 0x40 }: spaces are dropped and each pair
            // of digits becomes one byte. Only Length / 2 pairs are read, so an odd trailing digit
            // is ignored.
            hex = hex.Replace(" ", "");
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }

        private bool Received(string hex)
        {
            // Polls for up to five seconds until the bytes appear anywhere in what the printer
            // received, so traffic before or after them doesn't matter.
            return SpinWait.SpinUntil(() => printer.ReceivedContains(Hex(hex)), 5000);
        }

        /// <summary>The printer got the status request and then exactly these bytes.</summary>
        private bool ReceivedOnly(string hex)
        {
            // Unlike Received, any extra or missing byte fails, so the whole stream must match
            // exactly. It still polls for up to five seconds while the send finishes.
            return SpinWait.SpinUntil(() => printer.Received.SequenceEqual(StatusRequest.Concat(Hex(hex))), 5000);
        }

        /// <summary>
        /// Runs an action that opens modal dialogs and answers them: message boxes with the given
        /// answer (their texts are kept), file dialogs with the next of the given paths.
        /// </summary>
        private void Answering(DialogResult answer, Action action, params string[] paths)
        {
            // Paths are handed out in order, one per file dialog seen.
            var files = new Queue<string>(paths);
            // A Windows Forms timer ticks on this thread only while messages are pumped, which a
            // modal dialog's own loop does. The using block stops the timer once the action
            // returns.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The list is copied because closing a dialog changes Application.OpenForms
                    // while the loop runs.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!form.Visible) continue;
                        // A file dialog is found through the form's fields, as listed by Fields,
                        // not through the form's own type.
                        object dialog = Fields(form.GetType()).Select(f => f.GetValue(form)).OfType<FileDialog>().FirstOrDefault();
                        if (dialog != null && files.Count > 0)
                        {
                            ControlTree.ChooseFile(dialog, files.Dequeue());
                        }
                        else if (dialog != null)
                        {
                            // With no path left, the dialog is cancelled, so a test that supplies
                            // too few paths sees the code's cancel path.
                            form.DialogResult = DialogResult.Cancel;
                        }
                        else if (form.GetType().Name == "MsgBox" || form.GetType().Name == "MessageBoxForm")
                        {
                            messages.Add(form.Text + "|" + string.Join("|", All(form).Select(c => c.Text)));
                            form.DialogResult = answer;
                        }
                    }
                };
                timer.Start();
                action();
            }
        }

        /// <summary>The page's controls, worked as a user works them.</summary>
        private sealed class Page
        {
            private readonly FunctionView view;
            private readonly TextSearchFnTests test;

            public Page(FunctionView view, TextSearchFnTests test)
            {
                this.view = view;
                this.test = test;
            }

            /// <summary>
            /// Reads a non-public control field of the view by name, through Field.
            /// </summary>
            public T Get<T>(string name) { return (T)Field(view, name); }
            public DataGridView Grid { get { return Get<DataGridView>("dataGridView_TriggerTextList"); } }

            public void Click(string button, DialogResult answer = DialogResult.OK, params string[] files)
            {
                test.Answering(answer, () => Get<Button>(button).PerformClick(), files);
                // Lets the work queued by the click run before the test checks its result.
                Application.DoEvents();
            }

            public void Enable()
            {
                Get<RadioButton>("radioButton_Enable").PerformClick();
            }

            /// <summary>Types a trigger text, picks the action from its list and sets the parameter.</summary>
            public void Row(int row, string trigger, string action, string parameter, params string[] files)
            {
                DataGridView grid = Grid;
                // The trigger is typed through the editing control, as a user would type it, so
                // the grid's own handling runs when the edit ends.
                grid.CurrentCell = grid["TriggerText", row];
                grid.BeginEdit(true);
                grid.EditingControl.Text = trigger;
                grid.EndEdit();
                // The action is picked from the combo box's list, the way a user picks it, rather
                // than being written into the cell.
                grid.CurrentCell = grid["Action", row];
                grid.BeginEdit(true);
                ((ComboBox)grid.EditingControl).SelectedItem = action;
                grid.EndEdit();
                grid["Enabled_", row].Value = true;
                // For a file-based parameter, beginning the edit opens a file dialog, which
                // Answering fills with the given path. Otherwise the parameter is written into the
                // cell directly, and a null parameter leaves the cell as it is.
                if (files.Length > 0)
                {
                    grid.CurrentCell = grid["ActionParameter", row];
                    test.Answering(DialogResult.OK, () => grid.BeginEdit(true), files);
                    grid.EndEdit();
                }
                else if (parameter != null)
                {
                    grid["ActionParameter", row].Value = parameter;
                }
                Application.DoEvents();
            }

            public string[][] Rows()
            {
                // Skips the grid's empty new row. Each row reads as enabled, trigger, action and
                // parameter, with the enabled flag becoming "True" or "False".
                return Grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                    .Select(r => new[] { Convert.ToString(r.Cells[0].Value), (string)r.Cells[1].Value, (string)r.Cells[2].Value, Convert.ToString(r.Cells[3].Value) }).ToArray();
            }

            public void Select(params int[] rows)
            {
                // Selection is cleared first so that only the given rows count as selected,
                // whatever earlier steps selected.
                Grid.ClearSelection();
                foreach (int row in rows) Grid.Rows[row].Selected = true;
            }

            public void Menu(string item, int row)
            {
                // The context menu items act on the current row, which is set here through that
                // row's Enabled_ cell.
                Grid.CurrentCell = Grid["Enabled_", row];
                Get<ToolStripMenuItem>(item).PerformClick();
                Application.DoEvents();
            }
        }

        [Fact]
        public void Page_OpensInThePluginList_ForAModelTheWizardOffers()
        {
            // Only this plug-in's assembly is copied into an empty folder, so LoadFunctions can
            // find exactly one function there.
            string folder = Path.Combine(Folder, "list");
            Directory.CreateDirectory(folder);
            File.Copy(typeof(TextSearchFn).Assembly.Location, Path.Combine(folder, "MivaDex.PrinterUtility.TextSearchFn.dll"));

            IPrinterUtilityFn fn = MainWindow.LoadFunctions(folder, Connection()).Single();

            Assert.Contains(PrinterModelEnumMapper.MapValue(PrinterModel.Line80WithKanji), PrinterModelEnumMapper.Values);
            Assert.Equal(new object[] { "Text search", 150, "FunctionView" }, new object[] { fn.Title, fn.DisplayOrderRank, fn.Display.GetType().Name });
            // A model outside the plug-in's list yields no function at all.
            Assert.Empty(MainWindow.LoadFunctions(folder, Connection(PrinterModel.TSP800)));
        }

        [Fact]
        public void EditMacros_EveryActionType_MoveDeleteAndCopy()
        {
            string bin = Path.Combine(Folder, "edit.bin");
            File.WriteAllBytes(bin, new byte[] { 0x1B, 0x40 });
            Page page = Open();
            page.Enable();

            page.Row(0, "AAA", "Paper feeding", "text");
            page.Row(1, "BBB", "Logo", "Image 2");
            page.Row(2, "CCC", "Binary File", null, bin);
            // Starting from AAA, BBB, CCC: moving row 2 up gives AAA, CCC, BBB; moving row 0 down
            // gives CCC, AAA, BBB; copying row 0 inserts a copy after it, giving CCC, CCC, AAA,
            // BBB; deleting row 2 then leaves CCC, CCC, BBB.
            page.Menu("upToolStripMenuItem", 2);
            page.Menu("downToolStripMenuItem", 0);
            page.Menu("copyPasteToolStripMenuItem", 0);
            page.Menu("deleteToolStripMenuItem", 2);

            Assert.Equal(new[] { "Paper feeding", "Cut", "Logo", "Logo & Cut", "Cut & Logo", "Sound", "Peripheral Device 1", "Peripheral Device 2", "Sound 1", "Sound 2", "Binary File" },
                ((DataGridViewComboBoxColumn)page.Grid.Columns["Action"]).Items.Cast<string>());
            Assert.Equal(new[] { new[] { "True", "CCC", "Binary File", bin }, new[] { "True", "CCC", "Binary File", bin }, new[] { "True", "BBB", "Logo", "Image 2" } }, page.Rows());
            // A Logo row offers 255 parameter choices, matching the "Image 255" that
            // ActionBytes_StarLine uses.
            Assert.Equal(255, ((DataGridViewComboBoxCell)page.Grid["ActionParameter", 2]).Items.Count);
        }

        [Fact]
        public void StoreTable_SendsTheRegistrationCommands()
        {
            Page page = Open();
            page.Enable();
            page.Row(0, "TOTAL", "Cut & Logo", "Image 3");
            page.Row(1, "CASH", "Peripheral Device 2", "200msec");

            page.Click("button_SetPrint");

            // The registration commands are checked, in sending order, as one contiguous run; no
            // message box may have been raised.
            Assert.True(Received("1B1D29420200 5100" + "1B1D29420200 3001" + "1B1D29420200 3100" + "1B1D29420200 3200"
                + "1B1D29420900 40 01 01 05 544F54414C" + "1B1D29420800 40 02 02 04 43415348"
                + "1B1D29420C00 41 01 0800 1B64021B1C700330" + "1B1D29420500 41 02 0100 1A"
                + "1B1D29420300 42 01 01" + "1B1D29420200 5000"));
            Assert.Empty(messages);
        }

        [Fact]
        public void RunSelectedRows_SendsTheirActionsNow()
        {
            Page page = Open();
            page.Enable();
            page.Row(0, "A", "Paper feeding", "first");
            page.Row(1, "B", "Logo", "Image 1");
            page.Row(2, "C", "Sound 1", "100msec");
            // Rows are selected in the order 2 then 0; row 1 stays unselected, and its action must
            // not be sent.
            page.Select(2, 0);

            page.Click("button_RunSelectedActions");

            Assert.True(ReceivedOnly("1B40 6669727374 0A 1B1D07 01 05 05"));
        }

        [Fact]
        public void PrintCurrentSettings_AsksThePrinterToPrintThem()
        {
            Page page = Open();

            page.Click("button_TestPrint");

            // The test print works without enabling the page or adding any row.
            Assert.True(ReceivedOnly("1B40 1B1D294202006000 1B6402"));
        }

        [Theory]
        [InlineData("Paper feeding", "AB\\x1B", "41421B0A")]
        [InlineData("Cut", "AB", "41421B6402")]
        [InlineData("Logo", "Image 3", "1B1C700330")]
        [InlineData("Logo & Cut", "Image 3", "1B1C7003301B6402")]
        [InlineData("Cut & Logo", "Image 255", "1B6402 1B1C70FF30")]
        [InlineData("Sound", ".wav 2", "1B1D734F0001020100000000 00")]
        [InlineData("Peripheral Device 1", "200msec", "1B07141407")]
        [InlineData("Peripheral Device 2", "200msec", "1A")]
        [InlineData("Sound 1", "5000msec", "1B1D0701FAFA")]
        [InlineData("Sound 2", "20msec", "1B1D07020101")]
        [InlineData("Binary File", null, "1D2A00")]
        public void ActionBytes_StarLine(string action, string parameter, string bytes)
        {
            // Binary File takes its parameter from this file, so its expected bytes are the file's
            // content. Every other action gets its parameter typed in and no file.
            string bin = Path.Combine(Folder, "action.bin");
            File.WriteAllBytes(bin, Hex("1D2A00"));
            Page page = Open();
            page.Enable();
            page.Row(0, "X", action, parameter, parameter == null ? new[] { bin } : new string[0]);
            page.Select(0);

            page.Click("button_RunSelectedActions");

            // On failure, the message shows the bytes that were received.
            Assert.True(ReceivedOnly("1B40" + bytes), BitConverter.ToString(printer.Received));
        }

        [Theory]
        [InlineData("Paper feeding", "AB", "1C2641421C2E0A")]
        [InlineData("Cut", "AB", "1C2641421C2E0A1D564200")]
        [InlineData("Logo", "Image 3", "1C700330")]
        [InlineData("Peripheral Device 1", "150msec", "1B70009696")]
        [InlineData("Peripheral Device 2", "250msec", "1B7001FAFA")]
        public void ActionBytes_EscPos(string action, string parameter, string bytes)
        {
            // An ESC/POS connection on another model changes the bytes each action produces.
            Page page = Open(Connection(PrinterModel.Line80WithGroundUns, PrinterEmulation.ESCPOS));
            page.Enable();
            page.Row(0, "X", action, parameter);
            page.Select(0);

            page.Click("button_RunSelectedActions");

            Assert.True(ReceivedOnly("1B40" + bytes), BitConverter.ToString(printer.Received));
        }

        [Fact]
        public void Export_WritesXmlAndPrn()
        {
            string xml = Path.Combine(Folder, "table.xml"), prn = Path.Combine(Folder, "table.prn");
            Page page = Open();
            page.Enable();
            page.Row(0, "TOTAL", "Logo", "Image 3");

            // The same button is pressed twice, once with an .xml path and once with a .prn path,
            // and every message box along the way is answered Yes.
            page.Click("button_Export", DialogResult.Yes, xml);
            page.Click("button_Export", DialogResult.Yes, prn);

            string text = File.ReadAllText(xml);
            Assert.Contains("<textsearch xmlns=\"http://www.printer-vendor.example/psa/textsearch/2010/\">", text);
            Assert.Contains("<product name=\"Line80WithKanji\" />", text);
            Assert.Contains("<macro enabled=\"1\" trigger=\"TOTAL\" action=\"Logo\" parameter=\"Image 3\" />", text);
            byte[] data = File.ReadAllBytes(prn);
            // The printer file begins with five header bytes. The test skips those and 0x7F
            // further bytes before checking the first table commands, and it checks the last eight
            // bytes separately.
            Assert.Equal(Hex("1B1D18 7F00"), data.Take(5).ToArray());
            Assert.Equal(Hex("1B40 1B1D294202005100 1B1D294202003001"), data.Skip(5 + 0x7F).Take(18).ToArray());
            Assert.Equal(Hex("1B1D294202005000"), data.Skip(data.Length - 8).ToArray());
        }

        [Fact]
        public void Import_ReadsTheXmlBack_AndRefusesAnotherProductOrEmulation()
        {
            string xml = Path.Combine(Folder, "back.xml");
            Page first = Open();
            first.Enable();
            first.Row(0, "TOTAL", "Logo", "Image 3");
            first.Row(1, "CASH", "Sound 2", "40msec");
            first.Click("button_Export", DialogResult.Yes, xml);
            // Two copies of the export are altered: one names another product, the other another
            // emulation.
            File.WriteAllText(Path.Combine(Folder, "model.xml"), File.ReadAllText(xml).Replace("Line80WithKanji", "TSP800"));
            File.WriteAllText(Path.Combine(Folder, "emulation.xml"), File.ReadAllText(xml).Replace("emulation name=\"" + PrinterEmulation.StarLineMode, "emulation name=\"ESCPOS"));
            // Without the autosave file the second page opens empty, so its rows can only come
            // from the import.
            File.Delete(AutosaveFile);

            Page page = Open();
            page.Click("button_Import", DialogResult.OK, xml);
            string[][] rows = page.Rows();
            // Each refused import raises exactly one message box and must leave the rows from the
            // first import unchanged.
            page.Click("button_Import", DialogResult.OK, Path.Combine(Folder, "model.xml"));
            page.Click("button_Import", DialogResult.OK, Path.Combine(Folder, "emulation.xml"));

            Assert.Equal(new[] { new[] { "True", "TOTAL", "Logo", "Image 3" }, new[] { "True", "CASH", "Sound 2", "40msec" } }, rows);
            Assert.True(page.Get<RadioButton>("radioButton_Enable").Checked);
            Assert.Equal(2, messages.Count);
            Assert.Contains("Target Printer Model is diferrent with current setting.", messages[0]);
            Assert.Contains("Protocol is diferrent with current setting.", messages[1]);
            Assert.Equal(rows, page.Rows());
        }

        [Fact]
        public void Autosave_BringsTheTableBackAfterARestart()
        {
            Page page = Open();
            page.Enable();
            page.Get<ComboBox>("comboBox_TextPrinting").SelectedIndex = 2;
            page.Row(0, "TOTAL", "Logo & Cut", "Image 7");
            // Focus leaves the grid for a button before the window is disposed. The next Open then
            // has to rebuild the table, the enable choice and the combo boxes from the autosave
            // file.
            page.Grid.Focus();
            page.Get<Button>("button_TestPrint").Focus();
            forms.Single().Dispose();

            Page again = Open();

            Assert.Equal(new[] { new[] { "True", "TOTAL", "Logo & Cut", "Image 7" } }, again.Rows());
            // The repeat count was never touched, so it must come back at its first entry.
            Assert.Equal(new[] { true, true }, new[] { again.Get<RadioButton>("radioButton_Enable").Checked, again.Get<ComboBox>("comboBox_RepeatCount").SelectedIndex == 0 });
            Assert.Equal(2, again.Get<ComboBox>("comboBox_TextPrinting").SelectedIndex);
        }

        [Fact]
        public void Limits_TooLongTriggerText_AndTooLargeTable()
        {
            Page page = Open();
            page.Enable();
            page.Row(0, "A", "Paper feeding", new string('x', 4000));
            DataGridView grid = page.Grid;
            grid.CurrentCell = grid["TriggerText", 0];
            grid.BeginEdit(true);
            // A 33-character trigger is typed and marked dirty so that ending the edit validates
            // it. The row's error text is read before CancelEdit drops the value.
            grid.EditingControl.Text = new string('x', 33);
            grid.NotifyCurrentCellDirty(true);
            grid.EndEdit();
            string tooLong = grid.Rows[0].ErrorText;
            grid.CancelEdit();

            // Two 4000-character parameters make the table too large. Pressing button_SetPrint
            // then shows one message, and the command that StoreTable_SendsTheRegistrationCommands
            // sees first is never sent.
            page.Row(1, "B", "Paper feeding", new string('y', 4000));
            page.Click("button_SetPrint");

            Assert.StartsWith("There are cells over 8 bytes length in list.", tooLong);
            Assert.Contains("There are total 8002 bytes macros commands.\nIt is over 7680 bytes", messages.Single());
            Assert.False(printer.ReceivedContains(Hex("1B1D29420200 5100")));
        }
    }
}
