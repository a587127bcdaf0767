/*
 * Drives the key-code logo page in a real window against a LoopbackPrinter and checks what the
 * printer receives, what the list and tiles show, and which message-box texts appear. The
 * constructor saves a black 16 x 4 PNG as the logo to add and registers the printer's replies.
 * Open answers the capacity queries once, builds the page on Connection(), and pumps events until
 * the first stored tile has its image. Every button press goes through Run, whose UI timer answers
 * each modal dialog the press opens: message boxes with a chosen result, file dialogs from a queue
 * of paths, the key-code window from keyCodes, and anything else through a callback.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MivaDex.Helpers.CommandBuilders;
using MivaDex.PrinterUtility.LogoStoreFn2;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.PrinterUtilityFn.App;
using Xunit;
using static PrinterUtility.Tests.ControlTree;

namespace PrinterUtility.Tests
{
    /// <summary>
    /// The key-code logo page (019) on the host's printer connection and the loopback printer,
    /// which holds logo "01" (size 1234, an 8 x 2 image) and answers the key-list, size,
    /// capacity, image and checksum queries. Each test works the real view as a user would.
    /// </summary>
    public class LogoStoreFn2Tests : IDisposable
    {
        /// <summary>
        /// Sits beside the page's assembly; deleting it in the constructor and in Dispose keeps one
        /// test's queued list from reappearing in the next.
        /// </summary>
        private static readonly string LastEditFile = Path.Combine(Path.GetDirectoryName(typeof(LogoStoreFn2).Assembly.Location), "LogoStoreFn2_LastEditData.bin");
        /// <summary>
        /// Static, so every test in this class shares one uniquely named temp folder for its logo,
        /// set and prn files.
        /// </summary>
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "pu-logostore2-" + Guid.NewGuid().ToString("N"));

        private readonly LoopbackPrinter printer = new LoopbackPrinter();
        private readonly List<Form> forms = new List<Form>();
        /// <summary>
        /// Texts of every message box Run answered, each joined with "|", in the order they were
        /// answered.
        /// </summary>
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// Key codes typed into the key-code window, one per window shown; when the queue is empty,
        /// Run cancels the window.
        /// </summary>
        private readonly Queue<string> keyCodes = new Queue<string>();
        /// <summary>
        /// The text the key-code window held before Run replaced it, which is the key code the page
        /// proposed.
        /// </summary>
        private readonly List<string> proposals = new List<string>();
        /// <summary>
        /// One-based index of the file type that Run picks in file dialogs; at 1, Run leaves the
        /// type box alone.
        /// </summary>
        private int filterIndex = 1;
        private readonly string logoFile = Path.Combine(Folder, "black.png");

        public LogoStoreFn2Tests()
        {
            Directory.CreateDirectory(Folder);
            File.Delete(LastEditFile);
            using (var bitmap = new Bitmap(16, 4))
            {
                using (Graphics g = Graphics.FromImage(bitmap)) g.Clear(Color.Black);
                bitmap.Save(logoFile);
            }
            // The four replies the page reads on opening, each matched wherever its request bytes
            // appear in what the page sends.
            printer.Answer(Hex("1B0601"), Hex("230086000000000000"))
                .Answer(Hex("1B1D294C0300320000"), Hex("1B1D294C030032 0000 3031 0A00"))
                .Answer(Hex("1B1D294C0300313031"), Hex("1B1D294C030031 3031 31323334 0A00"))
                .Answer(Hex("1B1D294C0300333031"), Hex("1B1D294C030033 3031 31 0800 0200 FF 00 0A00"));
        }

        public void Dispose()
        {
            foreach (Form form in forms) form.Dispose();
            printer.Dispose();
            File.Delete(LastEditFile);
        }

        /// <summary>
        /// Set by the first Capacity call, after which later calls do nothing; a test that needs
        /// other figures calls Capacity before Open, as the store test does.
        /// </summary>
        private bool capacityAnswered;

        /// <summary>The capacity replies (answered once: the loopback printer keeps every reply it is given).</summary>
        private void Capacity(int total, int free)
        {
            if (capacityAnswered) return;
            capacityAnswered = true;
            // Each reply is a two-byte prefix, then the number's decimal digits in ASCII, then a
            // zero byte; for total 65536 the digits are the five bytes of "65536".
            printer.Answer(Hex("1B1D384C020000003030"), Hex("3730").Concat(Ascii(total.ToString())).Concat(new byte[1]).ToArray())
                .Answer(Hex("1B1D384C020000003033"), Hex("3731").Concat(Ascii(free.ToString())).Concat(new byte[1]).ToArray());
        }

        private static Bitmap Black(int width, int height)
        {
            var bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap)) g.Clear(Color.Black);
            return bitmap;
        }

        /// <summary>CRC-32 (zip) of the logo data, most significant byte first, as the printer sends it.</summary>
        private static byte[] Crc(byte[] data)
        {
            // Reflected CRC-32: it starts from all ones, XORs each byte into the low bits, shifts
            // eight times with the 0xEDB88320 polynomial, and inverts the result at the end.
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int bit = 0; bit < 8; bit++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            crc = ~crc;
            // For the ASCII text "123456789" the CRC is 0xCBF43926, which gives {0xCB, 0xF4, 0x39,
            // 0x26}.
            return new[] { (byte)(crc >> 24), (byte)(crc >> 16), (byte)(crc >> 8), (byte)crc };
        }

        private static PrinterConnection Connection()
        {
            // The port name carries only the loopback address, with no port number.
            return new PrinterConnection { PrinterModel = PrinterModel.FVP10, PrinterEmulation = PrinterEmulation.StarLineMode, InterfaceType = InterfaceType.Ethernet, PortName = "TCP:127.0.0.1", PortSettings = "" };
        }

        private static byte[] Hex(string hex)
        {
            // The spaces only group the literals; after removing them, each pair of hex digits
            // becomes one byte, so "1B06 01" gives {0x1B, 0x06, 0x01}. The integer division drops
            // an odd trailing digit.
            hex = hex.Replace(" ", "");
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }

        private static byte[] Ascii(string text) { return System.Text.Encoding.ASCII.GetBytes(text); }

        /// <summary>
        /// Polls for up to five seconds, because bytes arrive on the printer's own connection
        /// thread after the click returns.
        /// </summary>
        private bool Received(byte[] data) { return SpinWait.SpinUntil(() => printer.ReceivedContains(data), 5000); }

        /// <summary>
        /// Waits on the UI thread while still handling window messages, so the page keeps running
        /// its events. On timeout it simply returns, and the caller's assertions report the
        /// failure.
        /// </summary>
        private static void Pump(Func<bool> done, int timeout = 10000)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < timeout)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>The page for the connection, shown in a window, with the printer's logos read.</summary>
        private Control Open()
        {
            // Open's default figures are 65536 total and 61440 free, which the first test expects
            // to see as 64, 60 and 4 KB.
            Capacity(65536, 61440);
            IPrinterUtilityFn fn = new LogoStoreFn2();
            fn.Initialize(Connection());
            var form = new Form { Width = 920, Height = 700 };
            fn.Display.Dock = DockStyle.Fill;
            form.Controls.Add(fn.Display);
            forms.Add(form);
            // Show runs inside Run so that dialogs raised while the page loads get answered; the
            // pump ends once the first tile has its bitmap, or after five seconds.
            Run(() => { form.Show(); Pump(() => Tiles(fn.Display).Length > 0 && Tiles(fn.Display)[0].KeyCodeBitmap != null, 5000); });
            return fn.Display;
        }

        private static KeyCodeLogoImageControl[] Tiles(Control page)
        {
            // Stored logos appear as tile controls in the page's private flow panel, which is read
            // through Get by field name.
            return Get<FlowLayoutPanel>(page, "flowLayoutPanel_StoredKeyCode").Controls.OfType<KeyCodeLogoImageControl>().ToArray();
        }

        private static ListView List(Control page) { return Get<ListView>(page, "listViewLogoList"); }

        /// <summary>
        /// The queued list, read as the texts of the list view's items in display order.
        /// </summary>
        private static string[] Keys(Control page) { return List(page).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray(); }

        private void Click(Control page, string button, DialogResult answer = DialogResult.OK, Action<Form> other = null, params string[] paths)
        {
            // PerformClick runs the handler synchronously, so Run's timer answers any modal dialog
            // the handler opens before this returns.
            Run(() => Get<Button>(page, button).PerformClick(), answer, other, paths);
            // Handles messages the handler queued before the test reads the page.
            Application.DoEvents();
        }

        private void Select(Control page, params string[] keys)
        {
            // Sets the selection to exactly the given keys, so calling it with none clears the
            // selection.
            foreach (ListViewItem item in List(page).Items) item.Selected = keys.Contains(item.Text);
            Application.DoEvents();
        }

        private int Count(byte[] data)
        {
            byte[] all = printer.Received;
            // Counts every start position, so overlapping occurrences each count; a pattern longer
            // than the data gives an empty range and 0.
            return Enumerable.Range(0, Math.Max(0, all.Length - data.Length + 1)).Count(i => all.Skip(i).Take(data.Length).SequenceEqual(data));
        }

        private void AddLogo(Control page, string keyCode)
        {
            // Queued before the click so the key-code window the page opens can take it; Yes
            // answers the message boxes, and the file dialog gets the black logo's path.
            keyCodes.Enqueue(keyCode);
            Click(page, "button_AddLogo", DialogResult.Yes, null, logoFile);
        }

        /// <summary>
        /// Runs an action that opens modal dialogs and answers them: message boxes with the given
        /// answer (their texts are kept), file dialogs with the next path, the key-code window
        /// with the next queued key code (or its own proposal), any other dialog with other.
        /// </summary>
        private void Run(Action action, DialogResult answer = DialogResult.OK, Action<Form> other = null, params string[] paths)
        {
            // Paths are handed out in order, one per file dialog; once they run out, any further
            // file dialog is cancelled.
            var files = new Queue<string>(paths);
            // Forms already passed to other, so the callback runs once per dialog even though the
            // timer sees the dialog on every tick.
            var handled = new HashSet<Form>();
            // The first time each file dialog was seen, used for the 1.5-second wait below.
            var shown = new Dictionary<object, DateTime>();
            // A Windows Forms timer ticks on this thread, so its handler runs while the modal loop
            // of a dialog opened by action pumps messages; the timer is disposed once action
            // returns.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Copied to a list first, because answering a form can change the open-form
                    // collection during the loop.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Hidden forms and the test's own page windows are left alone.
                        if (!form.Visible || forms.Contains(form)) continue;
                        // A file dialog is recognised by its form holding a FileDialog in one of
                        // its fields, found by reflection.
                        object dialog = Fields(form.GetType()).Select(f => f.GetValue(form)).OfType<FileDialog>().FirstOrDefault();
                        if (dialog != null)
                        {
                            // Mono's file dialog deadlocks when closed while it still makes the thumbnails of its folder's images.
                            if (!shown.ContainsKey(dialog)) shown[dialog] = DateTime.Now;
                            if (DateTime.Now - shown[dialog] < TimeSpan.FromSeconds(1.5)) continue;
                            // Setting DialogResult closes the modal form and lets the call that
                            // opened it return.
                            if (files.Count == 0) { form.DialogResult = DialogResult.Cancel; continue; }
                            // Changing the type rereads the dialog's folder, which may be gone (it starts in the last folder used).
                            if (filterIndex != 1) try { ((ComboBox)Field(dialog, "fileTypeComboBox")).SelectedIndex = filterIndex - 1; } catch (IOException) { }
                            ControlTree.ChooseFile(dialog, files.Dequeue());
                        }
                        else if (form.GetType().Name == "MsgBox")
                        {
                            // The message text is recorded before the box is answered, so tests
                            // can assert on it afterwards.
                            messages.Add(string.Join("|", All(form).Select(c => c.Text)));
                            form.DialogResult = answer;
                        }
                        else if (form is InputKeyCodeWindow)
                        {
                            // With no queued key code, the window is cancelled instead of
                            // accepting its own proposal.
                            if (keyCodes.Count == 0) { form.DialogResult = DialogResult.Cancel; continue; }
                            // Records the page's proposal before overwriting it;
                            // Added_logo_gets_the_first_free_key_code_proposed reads this list.
                            proposals.Add(Get<TextBox>(form, "textBox_InputKeyCode").Text);
                            Get<TextBox>(form, "textBox_InputKeyCode").Text = keyCodes.Dequeue();
                            Get<Button>(form, "button_OK").PerformClick();
                        }
                        else if (other != null && handled.Add(form))
                        {
                            other(form);
                        }
                    }
                };
                timer.Start();
                // Runs synchronously on this thread, so Run returns only after action does.
                action();
            }
        }

        /// <summary>
        /// Casts whatever Field returns for that name; a wrong T throws InvalidCastException.
        /// </summary>
        private static T Get<T>(object o, string name) { return (T)Field(o, name); }

        [Fact]
        public void Page_shows_the_printers_stored_logos_with_their_size_and_the_capacity()
        {
            // The stored logo from the constructor's replies must appear as one tile with key
            // "01", size "1234" and an 8 x 2 image whose left column is dark on top and light
            // below.
            Control page = Open();

            KeyCodeLogoImageControl tile = Tiles(page).Single();
            Assert.Equal("01", tile.KeycodeNumber);
            Assert.Equal("1234", tile.KeycodeLogoSize);
            Bitmap image = tile.KeyCodeBitmap;
            Assert.Equal(new Size(8, 2), image.Size);
            Assert.True(image.GetPixel(0, 0).GetBrightness() < 0.5 && image.GetPixel(0, 1).GetBrightness() > 0.5);
            // 65536 / 1024 = 64 and 61440 / 1024 = 60; the stored area is their difference, 64 -
            // 60 = 4.
            Assert.Equal("64 [KB]", Get<Label>(page, "label_TotalCapacity").Text);
            Assert.Equal("60 [KB]", Get<Label>(page, "label_FreeArea").Text);
            Assert.Equal("4 [KB]", Get<Label>(page, "label_StoredArea").Text);
            Assert.Empty(messages);
        }
    
        [Fact]
        public void Page_opens_with_the_last_edited_list()
        {
            // The first page queues "05" and writes the last-edit file; after its window is
            // disposed, a newly opened page must read that list back.
            AddLogo(Open(), "05");
            forms[0].Dispose();

            Assert.Equal(new[] { "05" }, Keys(Open()));
        }

        [Fact]
        public void Added_logo_gets_the_first_free_key_code_proposed()
        {
            Control page = Open();
            // "01" is taken by the printer's stored logo, so "02" is the first free code; it must
            // be both the page's proposal and the accepted key.
            keyCodes.Enqueue("02");
            Click(page, "button_AddLogo", DialogResult.Yes, null, logoFile);

            Assert.Equal(new[] { "02" }, proposals);
            Assert.Equal(new[] { "02" }, Keys(page));
        }

        [Theory]
        [InlineData("\u00e91", "cannot be used")]
        [InlineData("02", "already used")]
        public void Added_logo_with_an_unprintable_or_used_key_code_is_refused(string keyCode, string refusal)
        {
            Control page = Open();
            AddLogo(page, "02");
            AddLogo(page, keyCode);

            Assert.Equal(new[] { "02" }, Keys(page));
            Assert.Single(messages, m => m.Contains(refusal));
        }

        [Theory]
        [InlineData("AB", null)]
        [InlineData("A", "two characters")]
        [InlineData("A\u00e9", "cannot be used")]
        [InlineData("03", "already used")]
        public void Edited_key_code_must_have_two_printable_unused_characters(string label, string refusal)
        {
            Control page = Open();
            AddLogo(page, "02");
            AddLogo(page, "03");
            // The label-edit handler is private, so it is invoked by reflection with an edit of
            // item 0, which holds "02".
            MethodInfo afterLabelEdit = page.GetType().GetMethod("listViewLogoList_AfterLabelEdit", BindingFlags.Instance | BindingFlags.NonPublic);

            Run(() => afterLabelEdit.Invoke(page, new object[] { List(page), new LabelEditEventArgs(0, label) }));

            // Accepting "AB" renames "02", after which the list reads "03", "AB"; any refusal
            // leaves "02", "03" unchanged.
            Assert.Equal(refusal == null ? new[] { "03", "AB" } : new[] { "02", "03" }, Keys(page));
            // With no refusal, ?? turns null into "?", so the count asserts that no message text
            // contains a question mark.
            Assert.Equal(refusal == null ? 0 : 1, messages.Count(m => m.Contains(refusal ?? "?")));
        }

        [Fact]
        public void Test_print_sends_the_queued_logo_and_a_cut()
        {
            Control page = Open();
            AddLogo(page, "02");
            Select(page, "02");
            Click(page, "button_TestPrintLogo");

            // The trailing bytes equal StarCommandBuilder.BuildCutCommand(SemiCutWithFeed) as the
            // helper tests pin it, so the expectation is the 16 x 4 image in line mode followed by
            // that cut.
            Assert.True(Received(StarCommandBuilder.BuildThermalLineModeImagePrintCommand(Black(16, 4)).Concat(Hex("1B6433")).ToArray()));
        }

        [Fact]
        public void Edited_logo_keeps_its_new_width_after_close()
        {
            Control page = Open();
            AddLogo(page, "02");
            Select(page, "02");
            // The editor is handled through other, which sets the size bar to 8 and closes;
            // halving the 16 x 4 logo's width to 8 gives the 8 x 2 the preview must show.
            Click(page, "button_EditLogo", other: editor =>
            {
                Get<HScrollBar>(editor, "hScrollBar_Size").Value = 8;
                Get<Button>(editor, "button_Close").PerformClick();
            });
            // Clearing and then reselecting makes the page rebuild the preview label from the
            // edited logo.
            Select(page);
            Select(page, "02");

            Assert.Equal("8 x 2 [pixels]", Get<Label>(page, "label_PreviewSize").Text);
        }

        [Fact]
        public void Deleted_queued_logos_leave_the_list()
        {
            Control page = Open();
            AddLogo(page, "02");
            AddLogo(page, "03");
            Select(page, "02", "03");
            // Yes confirms the deletion of both selected entries.
            Click(page, "button_DeleteLogo", DialogResult.Yes);

            Assert.Empty(Keys(page));
        }

        [Theory]
        [InlineData("02", 61440, true, DialogResult.OK, "stored in the printer")]
        [InlineData("02", 1, true, DialogResult.OK, "not enough free space")]
        [InlineData("02", 61440, false, DialogResult.OK, "does not match")]
        [InlineData("01", 61440, true, DialogResult.Cancel, "will be overwritten")]
        [InlineData("01", 61440, true, DialogResult.OK, "stored in the printer")]
        public void Store_checks_free_space_overwrite_and_checksum(string key, int free, bool crcMatches, DialogResult answer, string message)
        {
            byte[] keyBytes = Ascii(key);
            byte[] logo = ESCPOSCommandBuilder.BuildLogoStoreCommand2(Black(16, 4), key.ToCharArray(), ESCPOSCommandBuilder.ColorType.Mono);
            // The checksum covers the ESC/POS store command after its first 18 bytes; the Star
            // store command is that command with one extra leading byte, so the same data follows
            // in it.
            byte[] crc = Crc(logo.Skip(18).ToArray());
            // Flipping one bit makes the printer's checksum reply disagree with the logo sent.
            if (!crcMatches) crc[0] ^= 0x01;
            // Registered before Open, alongside the constructor's replies; the request and the
            // reply both end their fixed part with the logo's key code.
            printer.Answer(Hex("1B1D294C030030").Concat(keyBytes).ToArray(), Hex("1B1D294C030030").Concat(keyBytes).Concat(crc).Concat(Hex("0A00")).ToArray());
            // Called before Open so these figures win; Open's own Capacity call then does nothing.
            Capacity(65536, free);
            Control page = Open();
            AddLogo(page, key);

            Click(page, "button_StoreLogos", answer);

            byte[] store = StarCommandBuilder.BuildLogoStoreCommand2(Black(16, 4), key.ToCharArray(), StarCommandBuilder.ColorType.Mono);
            // The store command must be sent when the store succeeds or the checksum mismatches,
            // but not when space is short or the overwrite is cancelled.
            Assert.Equal(message == "stored in the printer" || message == "does not match", printer.ReceivedContains(store));
            // These bytes equal the delete that the delete test expects for the stored tile; they
            // may appear only when overwriting "01" is confirmed.
            Assert.Equal(key == "01" && answer == DialogResult.OK, printer.ReceivedContains(Hex("1B1D384C04000000304230 31")));
            Assert.Contains(messages, m => m.Contains(message));
        }

        [Fact]
        public void Test_print_of_a_stored_logo_prints_the_copies_with_their_cuts_after_a_preview()
        {
            Control page = Open();
            // The tile's single button is clicked before the page's print button.
            Tiles(page)[0].Controls.OfType<Button>().Single().PerformClick();
            Image preview = null;

            // The preview dialog is handled through other: it waits for the image, asks for two
            // copies with no cut, prints, waits for the final bytes, and then closes the dialog.
            Click(page, "button_TestPrintStoredLogo", other: dialog =>
            {
                Pump(() => Get<PictureBox>(dialog, "pictureBox_Image").Image != null, 5000);
                preview = Get<PictureBox>(dialog, "pictureBox_Image").Image;
                Get<NumericUpDown>(dialog, "numericUpDown_PrintCopies").Value = 2;
                Get<RadioButton>(dialog, "radioBtn_PageCut_NoCut").Checked = true;
                Get<Button>(dialog, "btn_Print").PerformClick();
                // The dialog stays open until the printer has received this sequence, or until
                // five seconds pass.
                Pump(() => printer.ReceivedContains(Hex("1B1D295402003006")), 5000);
                dialog.Close();
            });

            Assert.Equal(new Size(8, 2), preview.Size);
            byte[] printLogo = Hex("1B1D284C06003045 3031 0101");
            // Two copies give two print-logo commands, and exactly one of them must be directly
            // followed by the bytes checked next.
            Assert.Equal(2, Count(printLogo));
            Assert.Equal(1, Count(printLogo.Concat(Hex("1B6403")).ToArray()));
            Assert.True(Received(Hex("1B1D295402003006")));
        }

        [Fact]
        public void Delete_stored_logo_sends_the_delete_for_the_selected_key()
        {
            Control page = Open();
            Tiles(page)[0].Controls.OfType<Button>().Single().PerformClick();

            // Yes confirms the delete for the tile clicked above.
            Click(page, "button_DeleteStoredLogo", DialogResult.Yes);

            Assert.True(Received(Hex("1B1D384C0400000030423031")));
        }

        [Fact]
        public void Delete_all_stored_logos_sends_the_clear_command()
        {
            Control page = Open();

            Click(page, "button_ClearAllLogos");

            // No answer is given, so message boxes get OK, and one of them must report the
            // deletion.
            Assert.True(Received(Hex("1B1D384C050000003041434C52")));
            Assert.Contains(messages, m => m.Contains("The logos were deleted."));
        }

        [Fact]
        public void Exported_set_imports_again()
        {
            // The export uses the first file type (filterIndex 1); the set it writes is read back
            // after the queued entry is deleted.
            string set = Path.Combine(Folder, "logos.set");
            Control page = Open();
            AddLogo(page, "02");
            Click(page, "button_Export", other: null, paths: set);
            Select(page, "02");
            Click(page, "button_DeleteLogo", DialogResult.Yes);

            Click(page, "button_Import", other: null, paths: set);

            Assert.Equal(new[] { "02" }, Keys(page));
        }

        [Fact]
        public void Imported_set_naming_a_type_an_export_never_holds_is_refused()
        {
            string set = Path.Combine(Folder, "other.set");
            Type logoType = typeof(LogoStoreFn2).Assembly.GetType("MivaDex.PrinterUtility.LogoStoreFn2.ILogo");
            // An empty dictionary from string to the page's ILogo type, with a case-insensitive
            // comparer, is written with BinaryFormatter; importing it must fail with the message
            // below.
            object logos = Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(typeof(string), logoType), StringComparer.OrdinalIgnoreCase);
            using (var file = File.Create(set)) new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(file, logos);
            Control page = Open();

            Click(page, "button_Import", other: null, paths: set);

            Assert.Contains(messages, m => m.Contains("The file could not be imported."));
        }

        [Fact]
        public void Exported_prn_holds_the_store_commands()
        {
            string prn = Path.Combine(Folder, "logos.prn");
            Control page = Open();
            AddLogo(page, "02");

            // With the second file type, the written file must equal the Star store command for
            // the 16 x 4 logo under "02", byte for byte.
            filterIndex = 2;
            Click(page, "button_Export", DialogResult.Yes, null, prn);

            Assert.Equal(StarCommandBuilder.BuildLogoStoreCommand2(Black(16, 4), "02".ToCharArray(), StarCommandBuilder.ColorType.Mono), File.ReadAllBytes(prn));
        }
    }
}
