/*
 * Drives the logo store plug-in end to end through its real WinForms view. Each test opens the
 * page in a Form on a loopback printer, then works its buttons, scroll bars and list. It checks
 * the list items, the preview bitmap, the kept message box texts, the bytes the printer received
 * or the files written. Modal dialogs are answered by WinForms timers that keep ticking while a
 * dialog's message loop runs, so any action that opens one must be wrapped in Answering or
 * Editing. The autosave file and folder beside the plug-in assembly are shared across tests and
 * are cleared in both the constructor and Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MivaDex.Helpers.CommandBuilders;
using MivaDex.PrinterUtility.LogoStoreFn;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.PrinterUtilityFn.App;
using Xunit;
using static PrinterUtility.Tests.ControlTree;

namespace PrinterUtility.Tests
{
    /// <summary>
    /// The numbered-logo page (018) on the host's printer connection and the loopback printer: each
    /// test works the real view and its presenters as a user would and looks at what reaches the
    /// printer or the disk.
    /// </summary>
    public class LogoStoreFnTests : IDisposable
    {
        /// <summary>
        /// Every page's printer answers this request with OnlineStatus; the oversized-store test
        /// expects that not even this request is sent.
        /// </summary>
        private static readonly byte[] StatusRequest = { 0x1B, 0x06, 0x01 };
        private static readonly byte[] OnlineStatus = { 0x23, 0x00, 0x86, 0, 0, 0, 0, 0, 0 };
        /// <summary>
        /// The autosave paths are built from the plug-in assembly's folder, not the temp folder,
        /// because that is where the tests expect the page to write its list on close.
        /// </summary>
        private static readonly string BinFolder = Path.GetDirectoryName(typeof(LogoStoreFn).Assembly.Location);
        private static readonly string AutosaveFile = Path.Combine(BinFolder, "LogoStoreFn_LastTimeEditData.xml");
        private static readonly string AutosaveFolder = Path.Combine(BinFolder, "LogoStoreFn_LastTimeEditData");
        /// <summary>
        /// A fresh GUID-named folder per test instance holds the generated images, the exports and
        /// copied assemblies.
        /// </summary>
        private readonly string Folder = Path.Combine(Path.GetTempPath(), "pu-logostore-" + Guid.NewGuid().ToString("N"));

        private readonly LoopbackPrinter printer = new LoopbackPrinter().Answer(StatusRequest, OnlineStatus);
        private readonly List<Form> forms = new List<Form>();
        /// <summary>
        /// One entry per message box Answering closed, holding that box's control texts joined with
        /// '|', so tests can count boxes and search their words.
        /// </summary>
        private readonly List<string> messages = new List<string>();

        public LogoStoreFnTests()
        {
            Directory.CreateDirectory(Folder);
            // Removes an autosave left by an earlier test so Open starts from an empty list.
            DeleteAutosave();
        }

        public void Dispose()
        {
            // Forms are disposed first because closing the page writes the autosave; the
            // DeleteAutosave after it then removes what was just written.
            foreach (Form form in forms) form.Dispose();
            printer.Dispose();
            DeleteAutosave();
        }

        private static void DeleteAutosave()
        {
            // File.Delete does nothing for a missing file while Directory.Delete would throw,
            // hence the existence check only on the folder.
            File.Delete(AutosaveFile);
            if (Directory.Exists(AutosaveFolder)) Directory.Delete(AutosaveFolder, true);
        }

        private static PrinterConnection Connection(PrinterModel model = PrinterModel.TSP800II, PrinterEmulation emulation = PrinterEmulation.StarLineMode)
        {
            // Ethernet on the loopback address, with TSP800II in line mode unless a test passes
            // another model or emulation.
            return new PrinterConnection { PrinterModel = model, PrinterEmulation = emulation, InterfaceType = InterfaceType.Ethernet, PortName = "TCP:127.0.0.1", PortSettings = "" };
        }

        /// <summary>The plug-in's page, initialized for the connection and shown in a window.</summary>
        private Page Open(PrinterConnection connection = null)
        {
            // Initialize is called before Display is read and docked into the window.
            IPrinterUtilityFn fn = new LogoStoreFn();
            fn.Initialize(connection ?? Connection());
            var form = new Form { Width = 720, Height = 600 };
            fn.Display.Dock = DockStyle.Fill;
            form.Controls.Add(fn.Display);
            forms.Add(form);
            // Showing is wrapped in Answering so a message box raised while the page loads is
            // closed with OK; DoEvents lets load handlers finish before controls are read.
            Answering(DialogResult.OK, () => { form.Show(); Application.DoEvents(); });
            // The Page wraps the view control, not the form, because its controls are looked up by
            // name on the view.
            return new Page(fn.Display, this);
        }

        /// <summary>A black box on white, saved as a PNG file.</summary>
        private string Image(string name, int width, int height)
        {
            string path = Path.Combine(Folder, name);
            using (var bitmap = new Bitmap(width, height))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                // The box covers the middle half each way: for 100 x 50 it is 50 x 25 placed at
                // (25, 12), the 12 coming from integer division of 50 / 4.
                g.FillRectangle(Brushes.Black, width / 4, height / 4, width / 2, height / 2);
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }

        private bool Received(params byte[][] parts)
        {
            // The parts must arrive back to back, since they are joined into one run before the
            // search.
            byte[] data = parts.SelectMany(p => p).ToArray();
            // Polls until the printer holds that run, returning false after 10 seconds so the
            // Assert.True around it fails instead of hanging.
            return SpinWait.SpinUntil(() => printer.ReceivedContains(data), 10000);
        }

        private static byte[] Ascii(string text)
        {
            return Encoding.ASCII.GetBytes(text);
        }

        /// <summary>
        /// Runs an action that opens modal dialogs and answers them: message boxes with the given
        /// answer (their texts are kept), file dialogs with the next of the given paths.
        /// </summary>
        private void Answering(DialogResult answer, Action action, params string[] paths)
        {
            // Paths are handed out in order, one per file dialog; once they run out, further file
            // dialogs are cancelled.
            var files = new Queue<string>(paths);
            // Incremented only on ticks that see a visible DialogForm, since && skips it for other
            // forms; at 100 ms a dialog is answered on every fifth such tick, about half a second.
            int dialogTicks = 0;
            // A Forms timer ticks on the UI thread and a modal loop keeps dispatching its ticks,
            // so the handler can close dialogs while action() is still blocked in one.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Copied to a list so closing a dialog mid-loop does not disturb the
                    // enumeration of OpenForms.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!form.Visible) continue;
                        // A file dialog is answered once it has had time to fill its list.
                        if (form.GetType().Name == "DialogForm" && ++dialogTicks % 5 == 0)
                        {
                            // The FileDialog is found among the dialog form's field values through
                            // ControlTree.Fields; First throws if none holds one.
                            object dialog = Fields(form.GetType()).Select(f => f.GetValue(form)).OfType<FileDialog>().First();
                            if (files.Count == 0)
                            {
                                // Cancel closes the dialog without a path, driving the page's
                                // cancelled branch when a test supplies too few paths.
                                form.DialogResult = DialogResult.Cancel;
                                continue;
                            }
                            ControlTree.ChooseFile(dialog, files.Dequeue());
                        }
                        else if (form.GetType().Name == "MsgBox")
                        {
                            messages.Add(string.Join("|", All(form).Select(c => c.Text)));
                            // Every box in one action gets the same answer, so a test cannot
                            // answer two boxes differently in a single call.
                            form.DialogResult = answer;
                        }
                    }
                };
                timer.Start();
                // The timer is disposed only when action returns, that is after the dialogs it
                // opened have closed.
                action();
            }
        }

        /// <summary>Clicks Edit and works the logo editor while it is open.</summary>
        private void Editing(Page page, Action<Editor> work)
        {
            // done is set before work runs because DoEvents calls inside work can dispatch this
            // tick again while the editor is still open.
            bool done = false;
            Exception failure = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form editor = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is LogoEditorView && f.Visible);
                    if (editor == null || done) return;
                    // Setting done first and stopping the timer keep a nested tick from starting
                    // work a second time.
                    done = true;
                    timer.Stop();
                    try
                    {
                        // work runs inside the tick, on the UI thread, while the editor's message
                        // loop is live.
                        work(new Editor(editor, this));
                    }
                    catch (Exception ex)
                    {
                        // Caught here rather than left in the tick handler; the editor is closed
                        // so the Edit click returns, and the exception is rethrown after it.
                        failure = ex;
                        editor.Close();
                    }
                };
                timer.Start();
                // Clicked without answering dialogs, so that the editor's own dialogs are left to the work.
                page.Get<Button>("button_EditLogo").PerformClick();
            }
            // Rethrowing this way resets the stack trace to this line, though the type and message
            // still reach xUnit.
            if (failure != null) throw failure;
            // Fails if no visible editor was seen before the Edit click returned.
            Assert.True(done);
        }

        /// <summary>The page's controls, worked as a user works them.</summary>
        private class Page
        {
            protected readonly Control view;
            protected readonly LogoStoreFnTests test;

            public Page(Control view, LogoStoreFnTests test)
            {
                this.view = view;
                this.test = test;
            }

            /// <summary>
            /// The value ControlTree.Field returns for the name is cast to T, so a control of
            /// another type throws InvalidCastException here.
            /// </summary>
            public T Get<T>(string name) { return (T)Field(view, name); }

            public void Click(string button, DialogResult answer = DialogResult.OK, params string[] files)
            {
                // Runs the click under Answering: message boxes it opens get answer, and file
                // dialogs take the files in order.
                test.Answering(answer, () => Get<Button>(button).PerformClick(), files);
                // Lets updates posted by the click reach the controls before the test reads them.
                Application.DoEvents();
            }

            /// <summary>Adds a logo as the Add button does once its file dialog is answered.</summary>
            public void Add(string file, DialogResult answer = DialogResult.OK)
            {
                // Reads the view's addLogoRequestedEvent delegate and calls it directly with the
                // path, so no file dialog opens.
                var add = (AddLogoRequestedEventHandler)Field(view, "addLogoRequestedEvent");
                // Still under Answering, because adding can raise the width question or a refusal
                // box.
                test.Answering(answer, () => add(file));
                Application.DoEvents();
            }

            /// <summary>
            /// Each item reads like "#1 a.png", the number being its position in the list.
            /// </summary>
            public string[] Items { get { return Get<ListBox>("listBox_Logos").Items.Cast<string>().ToArray(); } }

            public void Select(int index)
            {
                Get<ListBox>("listBox_Logos").SelectedIndex = index;
                Application.DoEvents();
            }

            /// <summary>
            /// The PictureBox's current Image, read at the moment a test needs its size or bytes.
            /// </summary>
            public Bitmap Preview { get { return (Bitmap)Get<PictureBox>("pictureBox_Preview").Image; } }
        }

        /// <summary>The logo editor's controls.</summary>
        private sealed class Editor : Page
        {
            public Editor(Control view, LogoStoreFnTests test) : base(view, test) { }

            public void Scroll(string scrollBar, int value)
            {
                // Setting Value raises ValueChanged but not Scroll; DoEvents then lets the editor
                // redraw its preview.
                Get<HScrollBar>(scrollBar).Value = value;
                Application.DoEvents();
            }

            public string SizeText { get { return Get<Label>("label_CurrentSize").Text; } }
        }

        /// <summary>
        /// TSP800II in line mode and TUP542 in page mode get the page, while TSP100IV and TSP800
        /// are left out of the host's list.
        /// </summary>
        [Theory]
        [InlineData(PrinterModel.TSP800II, PrinterEmulation.StarLineMode, true)]
        [InlineData(PrinterModel.TUP542, PrinterEmulation.StarPageMode, true)]
        [InlineData(PrinterModel.TSP100IV, PrinterEmulation.StarLineMode, false)]
        [InlineData(PrinterModel.TSP800, PrinterEmulation.StarPageMode, false)]
        public void Page_IsListedByTheHost_OnlyForTheModelsItKnows(PrinterModel model, PrinterEmulation emulation, bool listed)
        {
            string folder = Path.Combine(Folder, "list");
            Directory.CreateDirectory(folder);
            // Only the plug-in assembly is copied into a folder of its own, so the loaded list can
            // hold at most this page.
            File.Copy(typeof(LogoStoreFn).Assembly.Location, Path.Combine(folder, "MivaDex.PrinterUtility.LogoStoreFn.dll"), true);

            List<IPrinterUtilityFn> functions = MainWindow.LoadFunctions(folder, Connection(model, emulation));

            // Each model must be known to the host's mapper, so a missing page cannot be put down
            // to an unmapped model.
            Assert.Contains(PrinterModelEnumMapper.MapValue(model), PrinterModelEnumMapper.Values);
            Assert.Equal(listed ? new[] { "Logo Store" } : new string[0], functions.Select(f => f.Title).ToArray());
            // Loaded displays sit in no form, so they are disposed here by hand.
            foreach (IPrinterUtilityFn fn in functions) fn.Display.Dispose();
        }

        [Fact]
        public void Page_SavesTheListWhenClosed_AndReloadsItWhenOpened()
        {
            Page page = Open();
            page.Add(Image("a.png", 100, 50));
            // Disposing the only form closes the page, which writes the XML list and copies a.png
            // into the autosave folder.
            forms.Single().Dispose();

            Assert.True(File.Exists(AutosaveFile));
            Assert.True(File.Exists(Path.Combine(AutosaveFolder, "a.png")));
            // With the source image gone, the reload below can only come from the autosave copy.
            File.Delete(Path.Combine(Folder, "a.png"));
            Page again = Open();
            Assert.Equal(new[] { "#1 a.png" }, again.Items);
            Assert.Equal(new Size(100, 50), again.Preview.Size);
        }

        /// <summary>
        /// Rows: 200 x 100 is added as is; 1000 x 100 is too wide, and Yes scales it to 832 wide
        /// keeping the ratio, 100 * 832 / 1000 = 83.2 giving 83; No drops it; 100 x 2400 is refused
        /// outright.
        /// </summary>
        [Theory]
        [InlineData(200, 100, DialogResult.OK, 200, 100)]
        [InlineData(1000, 100, DialogResult.Yes, 832, 83)]
        [InlineData(1000, 100, DialogResult.No, 0, 0)]
        [InlineData(100, 2400, DialogResult.OK, 0, 0)]
        public void AddLogo_FitsTheWidthOrDropsIt_AndRefusesATallOne(int width, int height, DialogResult answer, int addedWidth, int addedHeight)
        {
            Page page = Open();

            // The Add click's file dialog gets the image path, and any question box gets answer.
            page.Click("button_AddLogo", answer, Image("a.png", width, height));

            Assert.Equal(addedWidth > 0 ? new[] { "#1 a.png" } : new string[0], page.Items);
            if (addedWidth > 0) Assert.Equal(new Size(addedWidth, addedHeight), page.Preview.Size);
            // Exactly one box for an over-wide or over-tall image and none otherwise; a width of
            // exactly 832 or a height of exactly 2304 is expected to pass silently.
            Assert.Equal(width > 832 || height > 2304 ? 1 : 0, messages.Count);
            if (height > 2304) Assert.Contains("too tall", messages.Single());
        }

        [Fact]
        public void SelectLogo_ShowsItsPreview()
        {
            Page page = Open();
            page.Add(Image("a.png", 100, 50));
            page.Add(Image("b.png", 200, 80));

            // Index 0 is a.png although b.png was added last, so the labels and preview must
            // follow the selection.
            page.Select(0);

            Assert.Equal("a.png", page.Get<Label>("label_LogoName").Text);
            Assert.Equal("100 x 50 pixels", page.Get<Label>("label_LogoSize").Text);
            Assert.Equal(new Size(100, 50), page.Preview.Size);
        }

        [Theory]
        [InlineData("button_Close", 200)]
        [InlineData("button_Cancel", 400)]
        public void EditLogo_CloseKeepsTheChanges_CancelRevertsThem(string button, int width)
        {
            Page page = Open();
            page.Add(Image("a.png", 400, 200));
            Bitmap edited = null;

            // Size 200 takes the 400 x 200 logo to 200 x 100, as the edited preview shows.
            Editing(page, editor =>
            {
                editor.Scroll("hScrollBar_Size", 200);
                editor.Get<RadioButton>("radioButton_Straight_DitheringMethod").PerformClick();
                editor.Scroll("hScrollBar_Brightness", 150);
                // Read before the button so edited holds the editor's preview whichever way it
                // closes.
                edited = editor.Preview;
                editor.Click(button);
            });

            Assert.Equal(new Size(200, 100), edited.Size);
            // Close leaves 200 x 100 on the page while Cancel brings back 400 x 200; width / 2
            // follows the 2:1 source.
            Assert.Equal(new Size(width, width / 2), page.Preview.Size);
        }

        [Fact]
        public void EditLogo_RestoreOriginal_TestPrint_ExportEditedImage()
        {
            Page page = Open();
            page.Add(Image("a.png", 400, 200));
            string export = Path.Combine(Folder, "edited.png");
            byte[] printed = null;

            Editing(page, editor =>
            {
                // Size 100 gives 100 x 50, and Restore Original returns the size label to the 400
                // x 200 source.
                editor.Scroll("hScrollBar_Size", 100);
                Assert.Equal("100 x 50 pixels", editor.SizeText);
                editor.Click("button_RestoreOriginal");
                Assert.Equal("400 x 200 pixels", editor.SizeText);
                editor.Scroll("hScrollBar_Size", 160);
                // Built from the 160 x 80 preview before Test Print, so the expected bytes match
                // the image the editor prints.
                printed = StarCommandBuilder.BuildThermalLineModeImagePrintCommand(editor.Preview);
                editor.Click("button_TestPrint");
                // The path answers the save dialog; the file's size is checked after the editor
                // has closed.
                editor.Click("button_ExportEditedImage", DialogResult.OK, export);
                editor.Click("button_Close");
            });

            // The editor's test print ends in a partial cut, whereas the page's Test Print ends in
            // CutFeed.
            Assert.True(Received(printed, StarCommandBuilder.BuildCutCommand(StarCommandBuilder.CutType.Partial)));
            using (var saved = new Bitmap(export)) Assert.Equal(new Size(160, 80), saved.Size);
        }

        [Fact]
        public void TestPrint_PrintsTheSelectedLogo()
        {
            Page page = Open();
            page.Add(Image("a.png", 160, 80));
            page.Add(Image("b.png", 80, 40));
            // After this select Preview is a.png at 160 x 80, so the expected raster is the first
            // logo's.
            page.Select(0);

            page.Click("button_TestPrint");

            Assert.True(Received(StarCommandBuilder.BuildThermalLineModeImagePrintCommand(page.Preview), StarCommandBuilder.BuildCutCommand(StarCommandBuilder.CutType.CutFeed)));
        }

        [Fact]
        public void MoveDown_MoveUp_Delete_ChangeTheNumbers()
        {
            Page page = Open();
            foreach (string name in new[] { "a.png", "b.png", "c.png" }) page.Add(Image(name, 40, 20));

            // From a, b, c: moving #1 down swaps it with #2, moving #3 up swaps it with #2, and
            // the numbers are rewritten from the new order.
            page.Select(0);
            page.Click("button_MoveDown");
            Assert.Equal(new[] { "#1 b.png", "#2 a.png", "#3 c.png" }, page.Items);
            page.Select(2);
            page.Click("button_MoveUp");
            Assert.Equal(new[] { "#1 b.png", "#2 c.png", "#3 a.png" }, page.Items);
            page.Select(0);
            // No on the confirm box keeps all three; Yes then deletes the still-selected first
            // item, b, so c and a become #1 and #2.
            page.Click("button_DeleteLogo", DialogResult.No);
            Assert.Equal(3, page.Items.Length);
            page.Click("button_DeleteLogo", DialogResult.Yes);
            Assert.Equal(new[] { "#1 c.png", "#2 a.png" }, page.Items);
        }

        [Theory]
        [InlineData(PrinterEmulation.StarLineMode)]
        [InlineData(PrinterEmulation.ESCPOS)]
        [InlineData(PrinterEmulation.StarPageMode)]
        public void StoreLogos_SendsTheStoreCommand_ThenPrintsThem(PrinterEmulation emulation)
        {
            Page page = Open(Connection(PrinterModel.TSP800II, emulation));
            page.Add(Image("a.png", 160, 80));
            Bitmap[] images = { page.Preview };

            // Yes answers the confirmation box before anything is stored.
            page.Click("button_StoreLogos", DialogResult.Yes);

            // The expected store command comes from the builder matching the emulation, given the
            // page's preview as the only logo.
            byte[] store = emulation == PrinterEmulation.StarLineMode ? StarCommandBuilder.BuildLogoStoreCommand(images)
                : emulation == PrinterEmulation.ESCPOS ? ESCPOSCommandBuilder.BuildLogoStoreCommand(images)
                : StarPageCommandBuilder.BuildLogoStoreCommand(images);
            // The page-mode print command takes a second argument, here 80, equal to the logo's
            // height; the other two take the logo number only.
            byte[] print = emulation == PrinterEmulation.StarLineMode ? StarCommandBuilder.BuildLogoPrintCommand(1)
                : emulation == PrinterEmulation.ESCPOS ? ESCPOSCommandBuilder.BuildLogoPrintCommand(1)
                : StarPageCommandBuilder.BuildLogoPrintCommand(1, 80);
            // Store and print are searched separately, so other bytes may lie between them; the
            // label "logo #1" is expected as well.
            Assert.True(Received(store));
            Assert.True(Received(print));
            Assert.True(printer.ReceivedContains(Ascii("logo #1")));
        }

        [Fact]
        public void StoreLogos_MoreThanThePrinterHolds_IsRefused()
        {
            // SP700 in line mode with three 420 x 2304 logos, which the page must refuse to store.
            Page page = Open(Connection(PrinterModel.SP700, PrinterEmulation.StarLineMode));
            string big = Image("big.png", 420, 2304);
            for (int i = 0; i < 3; i++) page.Add(big);

            page.Click("button_StoreLogos");

            // Single also checks that exactly one box was raised.
            Assert.Contains("too large", messages.Single());
            // Half a second for any late traffic; the printer must then have received nothing at
            // all.
            Thread.Sleep(500);
            Assert.Empty(printer.Received);
        }

        [Fact]
        public void PrintLogos_PrintsTheStoredLogosUpToN()
        {
            // No logos are added: printing addresses logos already stored in the printer by
            // number.
            Page page = Open();

            // Set before the click so printing stops after logo #2.
            page.Get<NumericUpDown>("numericUpDown_PrintLogosUpTo").Value = 2;
            page.Click("button_PrintLogos");

            // Each logo gets its label line, the print command for its number and two newlines,
            // with one CutFeed cut after the last.
            Assert.True(Received(
                Ascii("logo #1\n"), StarCommandBuilder.BuildLogoPrintCommand(1), Ascii("\n\n"),
                Ascii("logo #2\n"), StarCommandBuilder.BuildLogoPrintCommand(2), Ascii("\n\n"),
                StarCommandBuilder.BuildCutCommand(StarCommandBuilder.CutType.CutFeed)));
            Assert.False(printer.ReceivedContains(Ascii("logo #3")));
        }

        [Fact]
        public void ClearAllLogos_StoresOneBlankLogo()
        {
            Page page = Open();
            // The expected blank is a single white pixel, passed to the same store builder as the
            // only logo.
            var blank = new Bitmap(1, 1);
            blank.SetPixel(0, 0, Color.White);

            page.Click("button_ClearAllLogos", DialogResult.Yes);

            Assert.True(Received(StarCommandBuilder.BuildLogoStoreCommand(new[] { blank })));
        }

        [Fact]
        public void ExportList_ToXmlWithImageCopies_AndImportRestoresIt()
        {
            Page page = Open();
            page.Add(Image("a.png", 40, 20));
            page.Add(Image("b.png", 80, 40));
            string xml = Path.Combine(Folder, "list.xml");

            // OK on the format question picks XML; copies of both images are expected in a "list"
            // folder beside list.xml.
            page.Click("button_Export", DialogResult.OK, xml);
            Assert.True(File.Exists(Path.Combine(Folder, "list", "a.png")));
            Assert.True(File.Exists(Path.Combine(Folder, "list", "b.png")));
            page.Select(0);
            page.Click("button_DeleteLogo", DialogResult.Yes);
            // The list is changed first (a deleted, c added), so the import must replace the list
            // rather than add to it.
            page.Add(Image("c.png", 40, 20));
            page.Click("button_Import", DialogResult.OK, xml);

            Assert.Equal(new[] { "#1 a.png", "#2 b.png" }, page.Items);
        }

        [Fact]
        public void ExportList_ToPrn_WritesTheStoreCommand()
        {
            Page page = Open();
            page.Add(Image("a.png", 80, 40));
            string prn = Path.Combine(Folder, "logos.prn");

            // Yes on the format question picks the printer file; it must hold exactly the store
            // command for the list.
            page.Click("button_Export", DialogResult.Yes, prn);

            Assert.Equal(StarCommandBuilder.BuildLogoStoreCommand(new[] { page.Preview }), File.ReadAllBytes(prn));
        }
    }
}
