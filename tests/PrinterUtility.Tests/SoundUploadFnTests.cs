/*
 * Tests the sound upload page as the host's plug-in loader builds it, hosted in a form, against a
 * loopback printer that answers three spec queries. The constructor registers default answers
 * through Spec, and tests that need other values call Spec again. Wav writes small PCM files whose
 * rate, bits, channels or header tag can be varied. Answering runs each action while a 100 ms
 * timer fills file dialogs from a queue, records message boxes and collects add-error rows. Most
 * asserts compare byte sequences or counts the printer received, built with Hex and Block.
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
using MivaDex.PrinterUtility.SoundUploadFn;
using Xunit;
using static PrinterUtility.Tests.ControlTree;

namespace PrinterUtility.Tests
{
    /// <summary>
    /// The sound upload page (026) as the host loads it for an SM-S230i on the loopback printer,
    /// with WAV files made here and the native encoder's stand-in.
    /// </summary>
    public class SoundUploadFnTests : IDisposable
    {
        /// <summary>
        /// The three spec queries differ only in their last byte. Each reply repeats the query,
        /// then an ASCII hex value, then LF NUL.
        /// </summary>
        private static readonly byte[] CapacityRequest = { 0x1B, 0x1D, 0x73, 0x52, 0x10 };
        private static readonly byte[] NumberRequest = { 0x1B, 0x1D, 0x73, 0x52, 0x12 };
        private static readonly byte[] StoredRequest = { 0x1B, 0x1D, 0x73, 0x52, 0x13 };
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "pu-sound-" + Guid.NewGuid().ToString("N"));

        private readonly LoopbackPrinter printer = new LoopbackPrinter();
        private readonly List<Form> forms = new List<Form>();
        private readonly List<string> messages = new List<string>();
        private readonly List<string> addErrors = new List<string>();

        public SoundUploadFnTests()
        {
            Directory.CreateDirectory(Folder);
            // Default spec: capacity 10000 hex bytes (65536), a sound number of 0A, and 03 stored
            // sounds, which is why the stored-sound picker's maximum is 3.
            Spec("10000", "0A", "03");
        }

        public void Dispose()
        {
            foreach (Form form in forms) form.Dispose();
            printer.Dispose();
        }

        /// <summary>The printer's capacity in bytes, sound number and stored sounds, in hex.</summary>
        private void Spec(string capacity, string number, string stored)
        {
            // Tests call this again after construction to change one or more answers before the
            // page reads them.
            foreach (var answer in new[] { Tuple.Create(CapacityRequest, capacity), Tuple.Create(NumberRequest, number), Tuple.Create(StoredRequest, stored) })
                printer.Answer(answer.Item1, answer.Item1.Concat(Encoding.ASCII.GetBytes(answer.Item2)).Concat(new byte[] { 0x0A, 0x00 }).ToArray());
        }

        /// <summary>A PCM WAV file of a tone.</summary>
        private static string Wav(string name, int samples, int rate = 11025, short bits = 16, short channels = 1, string riff = "RIFF")
        {
            string path = Path.Combine(Folder, name);
            // Data size in bytes, e.g. 1001 samples at 16-bit mono gives 2002 bytes.
            int dataSize = samples * channels * bits / 8;
            using (var w = new BinaryWriter(File.Create(path)))
            {
                // The tag defaults to "RIFF" and can be replaced to build a broken header. The
                // RIFF size is 36 + data size, followed by a 16-byte fmt chunk with format 1
                // (PCM).
                w.Write(Encoding.ASCII.GetBytes(riff)); w.Write(36 + dataSize); w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                w.Write(16); w.Write((short)1); w.Write(channels); w.Write(rate); w.Write(rate * channels * bits / 8);
                w.Write((short)(channels * bits / 8)); w.Write(bits); w.Write(Encoding.ASCII.GetBytes("data")); w.Write(dataSize);
                for (int i = 0; i < samples * channels; i++)
                {
                    // A 440 Hz tone with amplitude 8000. 8-bit samples are unsigned, so they are
                    // shifted to center on 128.
                    short v = (short)(8000 * Math.Sin(i * 2 * Math.PI * 440 / rate));
                    if (bits == 16) w.Write(v); else w.Write((byte)(128 + v / 256));
                }
            }
            return path;
        }

        /// <summary>The plug-in as the host's list makes it for an SM-S230i on LAN, shown in a window (showing it reads the printer's spec).</summary>
        private Control Open(DialogResult answer = DialogResult.OK)
        {
            string folder = Path.Combine(Folder, "list");
            Directory.CreateDirectory(folder);
            // The test run loads the plug-in from a shadow copy: the encoder goes beside it too.
            string bin = Path.GetDirectoryName(new Uri(typeof(SoundUploadFn).Assembly.CodeBase).LocalPath);
            string loaded = Path.GetDirectoryName(typeof(SoundUploadFn).Assembly.Location);
            foreach (string dir in new[] { folder, loaded })
                foreach (string file in new[] { "MivaDex.PrinterUtility.SoundUploadFn.dll", "MivaDex.PrinterUtility.SoundUploadFn.dll.config", "libMivaDexEncoder.so" })
                    if (!File.Exists(Path.Combine(dir, file))) File.Copy(Path.Combine(bin, file), Path.Combine(dir, file));
            var connection = new PrinterConnection { PrinterModel = PrinterModel.SM_S230i, PrinterEmulation = PrinterEmulation.StarPRNT, InterfaceType = InterfaceType.Ethernet, PortName = "TCP:127.0.0.1", PortSettings = "" };
            // Single fails unless the loader yields exactly one function for this connection.
            IPrinterUtilityFn fn = MainWindow.LoadFunctions(folder, connection).Single();

            var form = new Form { Width = 740, Height = 540 };
            fn.Display.Dock = DockStyle.Fill;
            form.Controls.Add(fn.Display);
            forms.Add(form);
            // Showing the form triggers the spec read, which can open message boxes, so it runs
            // inside Answering with the caller's answer.
            Answering(answer, () => { form.Show(); Application.DoEvents(); });
            return fn.Display;
        }

        private static T Find<T>(Control page, string name) where T : Control
        {
            // The search is recursive through child controls; First throws if no control has that
            // name.
            return (T)page.Controls.Find(name, true).First();
        }

        private static string[] Files(Control page)
        {
            // Each row is rendered as its number, file name and length column joined by spaces,
            // e.g. "1 a.wav 0 ''".
            return Find<ListView>(page, "listViewFiles").Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + " " + i.SubItems[1].Text + " " + i.SubItems[2].Text).ToArray();
        }

        private static void Select(Control page, int index)
        {
            // Only the item at index ends up selected; every other item is deselected.
            foreach (ListViewItem item in Find<ListView>(page, "listViewFiles").Items) item.Selected = item.Index == index;
            Application.DoEvents();
        }

        private void Click(Control page, string button, DialogResult answer = DialogResult.Yes, params string[] files)
        {
            // The default answer Yes accepts the page's confirmation boxes.
            Answering(answer, () => Find<Button>(page, button).PerformClick(), files);
            Application.DoEvents();
        }

        private Control OpenWith(params string[] wavs)
        {
            Control page = Open();
            // All paths go quoted into one queue entry, so a single file dialog picks them all.
            Click(page, "buttonAdd", DialogResult.OK, string.Join(" ", wavs.Select(w => "\"" + w + "\"")));
            return page;
        }

        private static byte[] Hex(string hex)
        {
            hex = hex.Replace(" ", "");
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }

        private bool Received(string hex)
        {
            return SpinWait.SpinUntil(() => printer.ReceivedContains(Hex(hex)), 5000);
        }

        /// <summary>
        /// Runs an action that opens modal dialogs and answers them: message boxes with the given
        /// answer (their texts are kept), file dialogs with the next "path|filter index", the
        /// add-error dialog with OK (its rows are kept).
        /// </summary>
        private void Answering(DialogResult answer, Action action, params string[] files)
        {
            var queue = new Queue<string>(files);
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!form.Visible) continue;
                        object dialog = Fields(form.GetType()).Select(f => f.GetValue(form)).OfType<FileDialog>().FirstOrDefault();
                        // A file dialog is left alone once the queue is empty.
                        if (dialog != null && queue.Count > 0)
                        {
                            string[] file = queue.Dequeue().Split('|');
                            // "path|n" selects filter n, counted from 1, before the file is
                            // chosen, e.g. "list.bin|2" picks the second filter.
                            if (file.Length > 1) ((ComboBox)Field(dialog, "fileTypeComboBox")).SelectedIndex = int.Parse(file[1]) - 1;
                            ControlTree.ChooseFile(dialog, file[0]);
                        }
                        else if (form.GetType().Name == "MsgBox" || form.GetType().Name == "MessageBoxForm")
                        {
                            // Only the direct children's texts are recorded, joined with the title
                            // by '|'.
                            messages.Add(form.Text + "|" + string.Join("|", form.Controls.Cast<Control>().Select(c => c.Text)));
                            form.DialogResult = answer;
                        }
                        else if (form is AddItemErrorDialog)
                        {
                            addErrors.AddRange(Find<ListView>(form, "listViewErrors").Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + ": " + i.SubItems[1].Text));
                            // The error dialog is closed rather than given a result, after its
                            // rows are stored as "file: message".
                            form.Close();
                        }
                    }
                };
                timer.Start();
                action();
            }
        }

        /// <summary>Sound n's upload block: ESC GS s D n, 4-byte little-endian size.</summary>
        private static string Block(int n, int samples)
        {
            // The size is (samples + 1) / 2 as four little-endian bytes, e.g. 1001 samples give
            // 501 = F5 01 00 00, and 2000 give 1000.
            return "1B1D7344" + n.ToString("X2") + BitConverter.ToString(BitConverter.GetBytes((samples + 1) / 2)).Replace("-", "");
        }

        [Fact]
        public void Load_ReadsThePrinterSpec_AndShowsTheRemainingTime()
        {
            Control page = Open();

            // Opening the page sends the capacity query.
            Assert.True(Received("1B1D735210"));
            Assert.Empty(messages);
            // 65536 bytes at (samples + 1) / 2 bytes per sound are about 11.9 s at 11025 Hz, shown
            // as 11. The 5-second file added below leaves about 6.9 s, shown as 06.
            Assert.Equal("SUFN_LABEL_REMAINS_CAPACITY     00 ' 11 ''", Find<Label>(page, "labelRemainsCapacity").Text);
            Assert.Equal(3, Find<NumericUpDown>(page, "numericUpDownStoredSoundNumber").Maximum);

            Click(page, "buttonAdd", DialogResult.OK, Wav("five.wav", 11025 * 5));
            Assert.Equal("SUFN_LABEL_REMAINS_CAPACITY     00 ' 06 ''", Find<Label>(page, "labelRemainsCapacity").Text);
        }

        [Fact]
        public void Load_PrinterNotAnswering_CancelKeepsTheDefaultSpec()
        {
            // The printer is disposed and its port passed on through the environment, so the spec
            // read fails.
            printer.Dispose();
            Environment.SetEnvironmentVariable("STARIO_TCP_PORT", printer.Port.ToString());

            Control page = Open(DialogResult.Cancel);

            // Only the SUFN tokens of each box are compared: first the read error, then the
            // warning that default values apply, which the Cancel answer dismisses.
            Assert.Equal(new[] { "SUFN_ERROR|SUFN_MSG_ERROR_PRINTER_SETTING_GET", "SUFN_WARNING|SUFN_MSG_APPLY_DEFAULT_VALUE" }, messages.Select(m => string.Join("|", m.Split('|').Where(t => t.StartsWith("SUFN")))));
            // The default spec gives a remaining time of 01'35'', and the post-upload group stays
            // disabled.
            Assert.Equal("SUFN_LABEL_REMAINS_CAPACITY     01 ' 35 ''", Find<Label>(page, "labelRemainsCapacity").Text);
            Assert.False(Find<GroupBox>(page, "groupPostUploadCheck").Enabled);
        }

        [Fact]
        public void Add_ListsTheWavFiles()
        {
            // A large capacity and no stored sounds, so neither file is refused.
            Spec("80000", "0A", "00");
            Control page = OpenWith(Wav("a.wav", 5513), Wav("b.wav", 11025 * 62));

            // The half-second file shows 0, and the 62-second one shows a minutes-and-seconds
            // value.
            Assert.Equal(new[] { "1 a.wav 0 ''", "2 b.wav 1 ' 01 ''" }, Files(page));
            Assert.Empty(addErrors);
        }

        /// <summary>
        /// Files the list refuses, each with its message in the add-error dialog: not 11025 Hz
        /// 16 bit mono PCM, not a WAV, beyond the printer's capacity (0x10000 bytes) or number.
        /// </summary>
        [Theory]
        [InlineData("0A", "stereo", "SUFN_MSG_CHECK_CHANNEL_ERROR")]
        [InlineData("0A", "8bit", "SUFN_MSG_CHECK_SAMPLING_BIT")]
        [InlineData("0A", "8000Hz", "SUFN_MSG_CHECK_SAMPLING_RATE")]
        [InlineData("0A", "text", "SUFN_MSG_HEADER_CHECK_ERROR")]
        [InlineData("0A", "long", "SUFN_MSG_OVER_CAPACITY")]
        [InlineData("01", "second", "SUFN_MSG_OVER_INV_ITEMS")]
        public void Add_RefusedFile_ShowsItsError(string number, string kind, string message)
        {
            Spec("10000", number, "00");
            // Each refused file differs from an accepted one in a single respect. "second" is a
            // valid file, refused only because the sound number is 01.
            string file = kind == "stereo" ? Wav("s.wav", 100, channels: 2)
                        : kind == "8bit" ? Wav("b.wav", 100, bits: 8)
                        : kind == "8000Hz" ? Wav("r.wav", 100, rate: 8000)
                        : kind == "text" ? Wav("t.wav", 100, riff: "TEXT")
                        : kind == "long" ? Wav("l.wav", 11025 * 12)
                        : Wav("second.wav", 100);

            // ok.wav is added first, so the refused file is always the second one on the list.
            Control page = OpenWith(Wav("ok.wav", 100), file);

            Assert.Equal(new[] { "1 ok.wav 0 ''" }, Files(page));
            Assert.Equal(new[] { Path.GetFileName(file) + ": " + message }, addErrors);
        }

        [Fact]
        public void RemoveAndReorder_ChangeTheList()
        {
            Control page = OpenWith(Wav("a.wav", 100), Wav("b.wav", 100), Wav("c.wav", 100));

            // Selecting c and moving it up gives a c b, and the selection follows c to index 1.
            // Removing c leaves a b, and moving a down gives b a.
            Select(page, 2);
            Click(page, "buttonUp");
            Assert.Equal(new[] { "1 a.wav 0 ''", "2 c.wav 0 ''", "3 b.wav 0 ''" }, Files(page));
            Assert.True(Find<ListView>(page, "listViewFiles").Items[1].Selected);

            Click(page, "buttonRemove");
            Select(page, 0);
            Click(page, "buttonDown");
            Assert.Equal(new[] { "1 b.wav 0 ''", "2 a.wav 0 ''" }, Files(page));
        }

        [Fact]
        public void Preview_OnThePrinter_SendsTheSound_OnThePC_SendsNothing()
        {
            Control page = OpenWith(Wav("a.wav", 1001));
            Select(page, 0);

            Click(page, "buttonPlayPreUploadSound");
            // With the PC speaker chosen, nothing beyond the three 5-byte spec queries reached the
            // printer.
            Assert.Equal(0, printer.Received.Length - Hex("1B1D735210 1B1D735212 1B1D735213").Length);

            Find<CheckBox>(page, "checkIsPrinterSpeaker").Checked = true;
            Click(page, "buttonPlayPreUploadSound");
            // Stop and play come on two connections, which the loopback printer serves on two threads.
            Assert.True(Received("1B1D7350") && Received("1B1D7351 F5010000"));
            // Total = the three spec queries, the stop command, the play header with its size, and
            // 501 data bytes.
            Assert.Equal(Hex("1B1D735210 1B1D735212 1B1D735213 1B1D7350 1B1D7351 F5010000").Length + 501, printer.Received.Length);
            Assert.Empty(messages);
        }

        [Fact]
        public void Upload_QueriesTheCapacity_ThenSendsTheSounds()
        {
            Control page = OpenWith(Wav("a.wav", 1001), Wav("b.wav", 2000));
            int before = printer.Received.Length;

            Click(page, "buttonUpload");

            Assert.True(Received(Block(2, 2000)));
            // before + 10 (capacity and number queries) + 4 (the command before the blocks) + 9 +
            // 501 for sound 1 + 9 + 1000 for sound 2.
            Assert.True(SpinWait.SpinUntil(() => printer.Received.Length == before + 10 + 4 + 9 + 501 + 9 + 1000, 5000));
            // The first 23 new bytes must come in this order: the two queries, then the 4-byte
            // command, then the first block's header.
            Assert.Equal(Hex("1B1D735210 1B1D735212 1B1D7343" + Block(1, 1001)), printer.Received.Skip(before).Take(10 + 4 + 9).ToArray());
            Assert.Contains("1 min (Ethernet)", messages[0]);
            Assert.Contains("SUFN_MSG_WAIT_REBOOT_REQ", messages[1]);
            // After the upload, two sounds are stored, so the picker's maximum drops from 3 to 2.
            Assert.Equal(2, Find<NumericUpDown>(page, "numericUpDownStoredSoundNumber").Maximum);
        }

        /// <summary>
        /// Before sending, the list is checked against the capacity and sound number the printer
        /// answers now.
        /// </summary>
        [Theory]
        [InlineData("10000", "0A", null)]
        [InlineData("005DC", "0A", "SUFN_MSG_OVER_CAPACITY")]
        [InlineData("10000", "01", "SUFN_MSG_OVER_INV_ITEMS")]
        public void Upload_ChecksTheCapacity(string capacity, string number, string error)
        {
            Control page = OpenWith(Wav("a.wav", 1001), Wav("b.wav", 2000));
            // Spec changes after the page opened, so only the check before sending sees it. 005DC
            // is 1500 bytes, one short of the 501 + 1000 the two files need; a number of 01 is
            // less than the two files.
            Spec(capacity, number, "00");

            Click(page, "buttonUpload");

            if (error == null)
            {
                Assert.True(Received("1B1D7343" + Block(1, 1001)));
            }
            else
            {
                Assert.Contains(error, messages.Single());
                // The test waits before asserting that the command which starts a send never
                // arrived.
                Thread.Sleep(300);
                Assert.False(printer.ReceivedContains(Hex("1B1D7343")));
            }
        }

        [Fact]
        public void StoredSound_PlayAndStop()
        {
            Control page = Open();
            Find<NumericUpDown>(page, "numericUpDownStoredSoundNumber").Value = 2;

            Click(page, "buttonPlayPostUploadSound");
            // Playing a stored sound sends a stop first, then the play command for the chosen
            // number.
            Assert.True(Received("1B1D7350") && Received("1B1D734F 00 01 02 0100 0000 0000"));

            int before = printer.Received.Length;
            Click(page, "buttonStopPostUploadSound");
            // Stop sends the stop command and nothing else.
            Assert.True(SpinWait.SpinUntil(() => printer.Received.Skip(before).SequenceEqual(Hex("1B1D7350")), 5000));
        }

        [Fact]
        public void DeleteAll_ClearsTheStoredSounds()
        {
            Control page = Open();

            Click(page, "buttonClearAll");

            // Clearing queries the stored sounds before sending the clear command.
            Assert.True(Received("1B1D735213 1B1D7343"));
            Assert.Contains("SUFN_MSG_WAIT_REBOOT_REQ_CLEAR_USER_AREA", messages.Last());
            Assert.False(Find<GroupBox>(page, "groupPostUploadCheck").Enabled);
        }

        [Fact]
        public void Export_WritesTheXmlList_AndTheCommandFile()
        {
            string a = Wav("a.wav", 1001), b = Wav("b.wav", 2000);
            Control page = OpenWith(a, b);
            string xml = Path.Combine(Folder, "list.xml"), bin = Path.Combine(Folder, "list.bin");

            // Filter 1 writes the XML list; filter 2 writes the raw command file.
            Click(page, "buttonExport", DialogResult.Yes, xml + "|1");
            Click(page, "buttonExport", DialogResult.Yes, bin + "|2");

            Assert.Equal(new[] { a, b }, System.Xml.Linq.XDocument.Load(xml).Root.Elements("sound").Select(e => (string)e.Attribute("path")));
            byte[] command = File.ReadAllBytes(bin);
            // The command file holds the same bytes an upload sends after its queries: the 4-byte
            // command, then each block header and its data.
            Assert.Equal(4 + 9 + 501 + 9 + 1000, command.Length);
            Assert.Equal(Hex("1B1D7343" + Block(1, 1001)), command.Take(13).ToArray());
            // The second block's header starts after the first 13 bytes and sound 1's 501 data
            // bytes.
            Assert.Equal(Hex(Block(2, 2000)), command.Skip(13 + 501).Take(9).ToArray());
        }

        [Fact]
        public void Import_BringsBackTheExportedList()
        {
            Control page = OpenWith(Wav("a.wav", 100), Wav("b.wav", 100));
            string xml = Path.Combine(Folder, "import.xml");
            Click(page, "buttonExport", DialogResult.Yes, xml + "|1");
            Select(page, 0);
            Click(page, "buttonRemove");

            Click(page, "buttonImport", DialogResult.OK, xml);

            Assert.Equal(new[] { "1 a.wav 0 ''", "2 b.wav 0 ''" }, Files(page));
            // The file is overwritten with text that is not XML, so the second import must fail
            // with a single error box.
            File.WriteAllText(xml, "not xml");
            Click(page, "buttonImport", DialogResult.OK, xml);
            Assert.Contains("SUFN_ERROR_IMPORT", messages.Single());
        }
    }
}
