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

namespace PrinterUtility.Tests
{
    /// <summary>
    /// The key-code logo page (019) on the host's printer connection and the loopback printer,
    /// which holds logo "01" (size 1234, an 8 x 2 image) and answers the key-list, size,
    /// capacity, image and checksum queries. Each test works the real view as a user would.
    /// </summary>
    public class LogoStoreFn2Tests : IDisposable
    {
        private static readonly string LastEditFile = Path.Combine(Path.GetDirectoryName(typeof(LogoStoreFn2).Assembly.Location), "LogoStoreFn2_LastEditData.bin");
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "pu-logostore2-" + Guid.NewGuid().ToString("N"));

        private readonly LoopbackPrinter printer = new LoopbackPrinter();
        private readonly List<Form> forms = new List<Form>();
        private readonly List<string> messages = new List<string>();
        private readonly Queue<string> keyCodes = new Queue<string>();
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
            printer.Answer(Hex("1B0601"), Hex("230086000000000000"))
                .Answer(Hex("1B1D294C0300320000"), Hex("1B1D294C030032 0000 3031 0A00"))
                .Answer(Hex("1B1D294C0300313031"), Hex("1B1D294C030031 3031 31323334 0A00"))
                .Answer(Hex("1B1D384C020000003033"), Hex("3731").Concat(Ascii("61440")).Concat(new byte[1]).ToArray())
                .Answer(Hex("1B1D294C0300333031"), Hex("1B1D294C030033 3031 31 0800 0200 FF 00 0A00"));
            Capacity(65536);
        }

        public void Dispose()
        {
            foreach (Form form in forms) form.Dispose();
            printer.Dispose();
            File.Delete(LastEditFile);
        }

        private void Capacity(int total)
        {
            printer.Answer(Hex("1B1D384C020000003030"), Hex("3730").Concat(Ascii(total.ToString())).Concat(new byte[1]).ToArray());
        }

        private static PrinterConnection Connection()
        {
            return new PrinterConnection { PrinterModel = PrinterModel.FVP10, PrinterEmulation = PrinterEmulation.StarLineMode, InterfaceType = InterfaceType.Ethernet, PortName = "TCP:127.0.0.1", PortSettings = "" };
        }

        private static byte[] Hex(string hex)
        {
            hex = hex.Replace(" ", "");
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }

        private static byte[] Ascii(string text) { return System.Text.Encoding.ASCII.GetBytes(text); }

        private bool Received(byte[] data) { return SpinWait.SpinUntil(() => printer.ReceivedContains(data), 5000); }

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
            IPrinterUtilityFn fn = new LogoStoreFn2();
            fn.Initialize(Connection());
            var form = new Form { Width = 920, Height = 700 };
            fn.Display.Dock = DockStyle.Fill;
            form.Controls.Add(fn.Display);
            forms.Add(form);
            Run(() => { form.Show(); Pump(() => Tiles(fn.Display).Length > 0 && Tiles(fn.Display)[0].KeyCodeBitmap != null, 5000); });
            return fn.Display;
        }

        private static KeyCodeLogoImageControl[] Tiles(Control page)
        {
            return Get<FlowLayoutPanel>(page, "flowLayoutPanel_StoredKeyCode").Controls.OfType<KeyCodeLogoImageControl>().ToArray();
        }

        private static ListView List(Control page) { return Get<ListView>(page, "listViewLogoList"); }

        private static string[] Keys(Control page) { return List(page).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray(); }

        private void Click(Control page, string button, DialogResult answer = DialogResult.OK, Action<Form> other = null, params string[] paths)
        {
            Run(() => Get<Button>(page, button).PerformClick(), answer, other, paths);
            Application.DoEvents();
        }

        private void Select(Control page, params string[] keys)
        {
            foreach (ListViewItem item in List(page).Items) item.Selected = keys.Contains(item.Text);
            Application.DoEvents();
        }

        private void AddLogo(Control page, string keyCode)
        {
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
            var files = new Queue<string>(paths);
            var handled = new HashSet<Form>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!form.Visible || forms.Contains(form)) continue;
                        object dialog = Fields(form.GetType()).Select(f => f.GetValue(form)).OfType<FileDialog>().FirstOrDefault();
                        if (dialog != null)
                        {
                            if (files.Count == 0) { form.DialogResult = DialogResult.Cancel; continue; }
                            ((ComboBox)Field(dialog, "fileNameComboBox")).Text = files.Dequeue();
                            ((Button)Field(dialog, "openSaveButton")).PerformClick();
                        }
                        else if (form.GetType().Name == "MsgBox")
                        {
                            messages.Add(string.Join("|", All(form).Select(c => c.Text)));
                            form.DialogResult = answer;
                        }
                        else if (form is InputKeyCodeWindow)
                        {
                            if (keyCodes.Count > 0) Get<TextBox>(form, "textBox_InputKeyCode").Text = keyCodes.Dequeue();
                            else { form.DialogResult = DialogResult.Cancel; continue; }
                            Get<Button>(form, "button_OK").PerformClick();
                        }
                        else if (other != null && handled.Add(form))
                        {
                            other(form);
                        }
                    }
                };
                timer.Start();
                action();
            }
        }

        private static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (; type != null; type = type.BaseType)
                foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly)) yield return f;
        }

        private static object Field(object o, string name) { return Fields(o.GetType()).First(f => f.Name == name).GetValue(o); }

        private static T Get<T>(object o, string name) { return (T)Field(o, name); }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in All(c)) yield return child;
            }
        }

        [Fact]
        public void Page_shows_the_printers_stored_logos_with_their_size_and_the_capacity()
        {
            Control page = Open();

            KeyCodeLogoImageControl tile = Tiles(page).Single();
            Assert.Equal("01", tile.KeycodeNumber);
            Assert.Equal("1234", tile.KeycodeLogoSize);
            Bitmap image = tile.KeyCodeBitmap;
            Assert.Equal(new Size(8, 2), image.Size);
            Assert.True(image.GetPixel(0, 0).GetBrightness() < 0.5 && image.GetPixel(0, 1).GetBrightness() > 0.5);
            Assert.Equal("64 [KB]", Get<Label>(page, "label_TotalCapacity").Text);
            Assert.Equal("60 [KB]", Get<Label>(page, "label_FreeArea").Text);
            Assert.Equal("4 [KB]", Get<Label>(page, "label_StoredArea").Text);
            Assert.Empty(messages);
        }
    }
}
