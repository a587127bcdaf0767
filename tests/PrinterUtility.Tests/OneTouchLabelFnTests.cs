/*
 * Loads the one-touch label page through the host's plug-in loader and works it as a user would,
 * against a loopback printer and a JSON configuration file. The static constructor copies only the
 * plug-in assembly into a temporary folder, from which Open expects a single function. Each test
 * instance points VELVORIA_CONFIG_DIR at its own folder, queues the printer's replies and writes
 * the starting configuration. Open shows the page and waits through its chained loads using Run,
 * Pump and Quiet. Apply presses the button and rereads the file the page wrote.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MivaDex.PrinterUtility.OneTouchLabelFn;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.PrinterUtilityFn.App;
using Newtonsoft.Json.Linq;
using Xunit;
using static PrinterUtility.Tests.ControlTree;

namespace PrinterUtility.Tests
{
    /// <summary>
    /// The one-touch label page (022) as the host's plug-in loader gives it, on an mPOP in StarPRNT
    /// mode on LAN: the loopback printer holds logos "01" and "02" and answers the printer
    /// information, key list and image queries; the printer SDK stand-in keeps its configuration
    /// JSON. Each test works the real view as a user would.
    /// </summary>
    public class OneTouchLabelFnTests : IDisposable
    {
        /// <summary>
        /// Created once and shared by every test in the class; it holds only a copy of the plug-in
        /// assembly.
        /// </summary>
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "pu-onetouch-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// A new folder for each instance, so every test reads and writes its own configuration
        /// file and Dispose can delete it.
        /// </summary>
        private readonly string configDir = Path.Combine(Path.GetTempPath(), "pu-onetouch-config-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Replies are queued in the constructor and by ModelName; Dispose shuts the printer down.
        /// </summary>
        private readonly LoopbackPrinter printer = new LoopbackPrinter();
        private readonly List<Form> forms = new List<Form>();
        /// <summary>
        /// Texts of the message boxes Run answered; Apply looks for its success text here.
        /// </summary>
        private readonly List<string> messages = new List<string>();

        static OneTouchLabelFnTests()
        {
            Directory.CreateDirectory(Folder);
            // File.Copy throws if the target exists; the GUID-named folder is new on each run, so
            // the copy goes through.
            File.Copy(typeof(OneTouchLabelFn).Assembly.Location, Path.Combine(Folder, Path.GetFileName(typeof(OneTouchLabelFn).Assembly.Location)));
        }

        public OneTouchLabelFnTests()
        {
            // Set before any page opens. ConfigFile points into the same folder, and the tests
            // read back what the page writes there.
            Environment.SetEnvironmentVariable("VELVORIA_CONFIG_DIR", configDir);
            Directory.CreateDirectory(configDir);
            // Each request is paired with the exact bytes returned for it. They are queued per
            // instance, before any page opens, so the first load finds every reply.
            printer.Answer(Hex("1B0601"), Hex("230086000000000000"))
                .Answer(Hex("1B1D294C0300320000"), Hex("1B1D294C030032 0000 3031 3032 0A00"))
                .Answer(Hex("1B1D294C0300333031"), Hex("1B1D294C030033 3031 31 0800 0200 FF 00 0A00"))
                .Answer(Hex("1B1D294C0300333032"), Hex("1B1D294C030033 3032 31 1000 0100 FFFF 0A00"));
            // Starts with the button set to one-touch labels; tests that need another function
            // rewrite the file before Open.
            Configuration("one_touch_label");
        }

        public void Dispose()
        {
            foreach (Form form in forms) form.Dispose();
            printer.Dispose();
            // Clearing the variable keeps this folder from leaking into tests in other classes.
            Environment.SetEnvironmentVariable("VELVORIA_CONFIG_DIR", null);
            // The recursive delete also removes the file Apply wrote.
            Directory.Delete(configDir, true);
        }

        /// <summary>The printer's detail model name; answered once, when the page opens (the loopback printer keeps every reply it is given).</summary>
        private string modelName = "POP10";

        /// <summary>
        /// The reply echoes the request, then carries 'PrMdL=&lt;name&gt;,PrSrN=1' and a
        /// terminator; e.g. "POP10" gives PrMdL=POP10,PrSrN=1.
        /// </summary>
        private void ModelName(string name)
        {
            printer.Answer(Hex("1B1D2949010031"), Hex("1B1D2949010031").Concat(Encoding.ASCII.GetBytes("PrMdL=" + name + ",PrSrN=1")).Concat(Hex("0A00")).ToArray());
        }

        /// <summary>
        /// Named after the connection's address; tests write it before loading and parse it after
        /// Apply.
        /// </summary>
        private string ConfigFile { get { return Path.Combine(configDir, "127.0.0.1.json"); } }

        /// <summary>The printer's configuration: its button's function and labels 1 ("01", partial cut), 2 (none), 3 ("02", full cut).</summary>
        private void Configuration(string button)
        {
            // The device name 'Counter 3' is expected back unchanged after Apply. Slot 2 uses
            // 'none' for both the logo and the cut.
            File.WriteAllText(ConfigFile, "{\"title\":\"star_configuration\",\"version\":\"1.0.0\",\"configurations\":[{\"device_name\":\"Counter 3\","
                + "\"printer_button\":{\"multi_function_button\":\"" + button + "\",\"one_touch_label\":["
                + "{\"number\":1,\"logo_keycode\":\"01\",\"cut_type\":\"partial_cut\"},"
                + "{\"number\":2,\"logo_keycode\":\"none\",\"cut_type\":\"none\"},"
                + "{\"number\":3,\"logo_keycode\":\"02\",\"cut_type\":\"full_cut\"}]}}]}");
        }

        private static PrinterConnection Connection()
        {
            return new PrinterConnection { PrinterModel = PrinterModel.POP10, PrinterEmulation = PrinterEmulation.StarLineMode, InterfaceType = InterfaceType.Ethernet, PortName = "TCP:127.0.0.1", PortSettings = "" };
        }

        /// <summary>
        /// Spaces only group bytes for reading and are dropped, e.g. "0A 00" becomes { 0x0A, 0x00
        /// }. An odd trailing digit is ignored by the integer division.
        /// </summary>
        private static byte[] Hex(string hex)
        {
            hex = hex.Replace(" ", "");
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }

        /// <summary>
        /// Pumps messages until done is true or timeout milliseconds pass. On timeout it returns
        /// without error, leaving the assertions that follow to fail.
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

        private static T Get<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls by Name; First throws InvalidOperationException when
            // none matches.
            return All(parent).OfType<T>().First(c => c.Name == name);
        }

        private static string Text(Control page, string name) { return Get<Label>(page, name).Text; }

        /// <summary>The page the host lists for the connection, put in an open window as the host does, with its first load done.</summary>
        private Control Open()
        {
            // Uses the modelName field, which the SetSlot rows change before calling Open.
            ModelName(modelName);
            // Single throws unless the folder yields exactly one function for the connection.
            IPrinterUtilityFn fn = MainWindow.LoadFunctions(Folder, Connection()).Single();
            var form = new Form { Width = 720, Height = 680 };
            fn.Display.Dock = DockStyle.Fill;
            forms.Add(form);
            form.Show();
            // Display is added inside Run, so any message box raised by the first load is answered
            // and recorded. The 500 ms Pump gives a progress display time to appear before Quiet
            // waits for all of them to finish.
            Run(() => { form.Controls.Add(fn.Display); Pump(() => !Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "ProgressDisplayView"), 500); Quiet(); });
            return fn.Display;
        }

        /// <summary>Waits until no progress display has been open for a while (the page's loads chain).</summary>
        private static void Quiet()
        {
            // Ends after 700 ms with no progress display open, and restarts that window whenever
            // one is open; the 20 s cap keeps a display that never closes from hanging the test.
            var watch = System.Diagnostics.Stopwatch.StartNew();
            var calm = System.Diagnostics.Stopwatch.StartNew();
            while (calm.ElapsedMilliseconds < 700 && watch.ElapsedMilliseconds < 20000)
            {
                if (Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "ProgressDisplayView")) calm.Restart();
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Runs an action that opens modal dialogs: message boxes are answered OK (their texts are
        /// kept); any other dialog but a progress display goes to dialog until it returns true.
        /// </summary>
        private void Run(Action action, Func<Form, bool> dialog = null)
        {
            // A dialog stays in OpenForms while its modal loop unwinds, so this set keeps a later
            // tick from handling it twice.
            var done = new HashSet<Form>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Iterates over a copy, since answering can open or close forms while the loop
                    // runs.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Skips hidden forms, the test's own windows and dialogs already handled.
                        if (!form.Visible || forms.Contains(form) || done.Contains(form)) continue;
                        if (form.GetType().Name == "MsgBox")
                        {
                            // Empty texts are kept too, so the joined string can hold consecutive
                            // '|' separators.
                            messages.Add(string.Join("|", All(form).Select(c => c.Text)));
                            form.DialogResult = DialogResult.OK;
                            done.Add(form);
                        }
                        else if (form.GetType().Name != "ProgressDisplayView" && dialog != null && dialog(form))
                        {
                            done.Add(form);
                        }
                    }
                };
                timer.Start();
                action();
            }
        }

        private static KeyCodeLogoControl[] Tiles(Form settings)
        {
            return All(settings).OfType<KeyCodeLogoControl>().ToArray();
        }

        /// <summary>In the logo setting dialog, once its logos are read: picks the logo and the cut radio, then OK.</summary>
        private static Func<Form, bool> Choose(string keyCode, string cutRadio, List<string> seen)
        {
            return form =>
            {
                // Ready only once this is the logo dialog, it shows at least two tiles and no
                // progress display is open.
                if (form.GetType().Name != "LogoSettingsView" || Tiles(form).Length < 2 || Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "ProgressDisplayView")) return false;
                // Records each visible cut radio so the test can count the cuts offered, e.g. 4
                // for POP10 and 1 for the label variant.
                seen.AddRange(new[] { "radioButton1", "radioButton2", "radioButton3", "radioButton4" }.Where(r => Get<RadioButton>(form, r).Visible));
                // Each tile holds a single button; clicking the one in the tile whose key code
                // matches selects that logo.
                All(Tiles(form).Single(t => t.KeycodeNumber == keyCode)).OfType<Button>().Single().PerformClick();
                // A null cutRadio keeps the dialog's preselected cut, which the POP10 row expects
                // to be partial cut.
                if (cutRadio != null) Get<RadioButton>(form, cutRadio).Checked = true;
                Get<Button>(form, "btn_logosettings_OK").PerformClick();
                return true;
            };
        }

        private void Click(Control page, string button, Func<Form, bool> dialog = null)
        {
            // Quiet runs inside the action, so chained progress displays finish while Run's timer
            // still answers dialogs.
            Run(() => { Get<Button>(page, button).PerformClick(); Quiet(); }, dialog);
        }

        /// <summary>Apply; returns the configuration the printer then holds.</summary>
        private JObject Apply(Control page)
        {
            Click(page, "btn_Apply");
            // The success message must be present before the file is read.
            Assert.Contains(messages, m => m.Contains("The settings were stored in the printer."));
            return JObject.Parse(File.ReadAllText(ConfigFile));
        }

        private static string[] Labels(JObject configuration)
        {
            // Flattens each label to 'number:logo:cut', e.g. '1:01:partial_cut' for slot 1 of the
            // starting configuration.
            return configuration["configurations"][0]["printer_button"]["one_touch_label"]
                .Select(l => (int)l["number"] + ":" + (string)l["logo_keycode"] + ":" + (string)l["cut_type"]).ToArray();
        }

        [Fact]
        public void Load_ShowsTheThreeLabels_WhenTheButtonIsAOneTouchLabel()
        {
            Control page = Open();

            Assert.True(Get<RadioButton>(page, "radioBtn_OneTouchLabel").Checked);
            Assert.True(Get<TableLayoutPanel>(page, "tableLayoutPanel_oneTouchLabel").Visible);
            Assert.Equal("Key code: 01", Text(page, "label_KeyCode_Nunber1"));
            Assert.Equal("Cut type: Partial cut", Text(page, "label_CutType_Nunber1"));
            Assert.Equal(8, Get<PictureBox>(page, "pictureBox1").Image.Width);
            Assert.False(Get<Label>(page, "register_1_no_image").Visible);
            // Slot 2 holds 'none', so it shows an empty key code and the no-image label.
            Assert.Equal("Key code: ", Text(page, "label_KeyCode_Nunber2"));
            Assert.True(Get<Label>(page, "register_2_no_image").Visible);
            Assert.Equal("Cut type: Full cut", Text(page, "label_CutType_Nunber3"));
            Assert.Equal(16, Get<PictureBox>(page, "pictureBox3").Image.Width);
            int[] tops = { Get<GroupBox>(page, "groupBox1").Top, Get<GroupBox>(page, "groupBox2").Top, Get<GroupBox>(page, "groupBox3").Top };
            Assert.True(tops[0] < tops[1] && tops[1] < tops[2], "the slots are laid out one below the other: " + string.Join(",", tops));
            Assert.True(Get<Button>(page, "btn_Apply").Enabled);
            Assert.Empty(messages);
        }

        [Fact]
        public void Switch_FromFeedButton_ToOneTouchLabel_ShowsTheLabels_AndBackHidesThem()
        {
            // Rewritten before Open, so the page loads with the feed function selected.
            Configuration("feed_button");
            Control page = Open();
            Assert.True(Get<RadioButton>(page, "radioBtn_Feed").Checked);
            Assert.False(Get<TableLayoutPanel>(page, "tableLayoutPanel_oneTouchLabel").Visible);

            // The radio is checked inside Run, so any load it starts runs to the end under Quiet
            // with its message boxes answered.
            Run(() => { Get<RadioButton>(page, "radioBtn_OneTouchLabel").Checked = true; Quiet(); });
            Assert.True(Get<TableLayoutPanel>(page, "tableLayoutPanel_oneTouchLabel").Visible);
            Assert.Equal("Key code: 01", Text(page, "label_KeyCode_Nunber1"));

            Run(() => { Get<RadioButton>(page, "radioBtn_Feed").Checked = true; Quiet(); });
            Assert.False(Get<TableLayoutPanel>(page, "tableLayoutPanel_oneTouchLabel").Visible);
        }

        /// <summary>
        /// A slot takes a logo stored in the printer and a cut; a model whose detail name is a
        /// label variant (the printer reports it) offers the tear bar only.
        /// </summary>
        [Theory]
        [InlineData("POP10", "radioButton3", "Cut type: Full cut", "2:02:full_cut", 4)]
        [InlineData("POP10", null, "Cut type: Partial cut", "2:02:partial_cut", 4)]
        [InlineData("MCL21CI LBL", null, "Cut type: Tear bar", "2:02:tear_bar", 1)]
        public void SetSlot_TakesAStoredLogoAndACut(string modelName, string cutRadio, string cutText, string label, int cutsOffered)
        {
            // Changes the model reply that Open will queue, so the third row's page sees a label
            // variant.
            this.modelName = modelName;
            Control page = Open();
            var offered = new List<string>();

            // Slot 2 starts empty; Choose picks logo '02' and, when given, a cut radio.
            Click(page, "btn_setting_2", Choose("02", cutRadio, offered));

            Assert.Equal(cutsOffered, offered.Count);
            Assert.Equal("Key code: 02", Text(page, "label_KeyCode_Nunber2"));
            Assert.Equal(cutText, Text(page, "label_CutType_Nunber2"));
            Assert.Equal(16, Get<PictureBox>(page, "pictureBox2").Image.Width);
            Assert.Contains(label, Labels(Apply(page)));
        }

        [Fact]
        public void Remove_EmptiesTheSlot()
        {
            Control page = Open();

            // The remove button opens no dialog, so no callback is passed.
            Click(page, "btn_remove_1");

            Assert.Equal("Key code: ", Text(page, "label_KeyCode_Nunber1"));
            Assert.Null(Get<PictureBox>(page, "pictureBox1").Image);
            Assert.True(Get<Label>(page, "register_1_no_image").Visible);
            Assert.Contains("1:none:none", Labels(Apply(page)));
        }

        /// <summary>Apply writes the device name read at load, the button's function and the three labels.</summary>
        [Theory]
        [InlineData("radioBtn_OneTouchLabel", "one_touch_label")]
        [InlineData("radioBtn_Feed", "feed_button")]
        public void Apply_WritesTheButtonAndTheLabels_ThenWaitsForTheReconnection(string radio, string button)
        {
            Control page = Open();
            // Deleting the file after load shows that Apply writes a whole configuration from what
            // the page read, not just edits to the existing file.
            File.Delete(ConfigFile);
            Run(() => { Get<RadioButton>(page, radio).Checked = true; Quiet(); });

            JObject configuration = Apply(page);

            Assert.Equal("Counter 3", (string)configuration["configurations"][0]["device_name"]);
            Assert.Equal(button, (string)configuration["configurations"][0]["printer_button"]["multi_function_button"]);
            Assert.Equal(new[] { "1:01:partial_cut", "2:none:none", "3:02:full_cut" }, Labels(configuration));
        }

    }
}
