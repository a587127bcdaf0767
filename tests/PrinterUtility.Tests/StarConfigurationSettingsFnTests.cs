/*
 * Drives the settings page through a real WinForms form against a LoopbackPrinter on 127.0.0.1.
 * Each test writes a configuration JSON into its own temporary folder, which VELVORIA_CONFIG_DIR
 * names, then opens the page on a TCP connection to that address, clicks buttons, and reads back
 * the rows or the stored JSON. Open, Click and Press pump the message loop until progress windows
 * close. Meanwhile MessageBoxAnswer or the Answer timer dismisses dialogs and collects their
 * texts. xUnit makes a new instance for each test, so the constructor and Dispose set up and
 * remove the folder, the variable and the listener around every test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.PrinterUtilityFn.App;
using MivaDex.PrinterUtility.StarConfigurationSettingsFn;
using MivaDex.StarConfigurationFormatHelpers;
using Newtonsoft.Json.Linq;
using Xunit;
using static PrinterUtility.Tests.ControlTree;

namespace PrinterUtility.Tests
{
    /// <summary>
    /// The Star configuration settings page (027) on the host's printer connection: the loopback
    /// printer answers the information and firmware requests, the printer SDK stand-in keeps the
    /// printer's configuration JSON in a folder of the test's own.
    /// </summary>
    public class StarConfigurationSettingsFnTests : IDisposable
    {
        /// <summary>
        /// Request bytes the loopback printer matches; the answer the constructor registers for
        /// them starts by echoing these same bytes.
        /// </summary>
        private static readonly byte[] InformationRequest = { 0x1B, 0x1D, 0x29, 0x49, 0x01, 0x00, 0x31 };
        /// <summary>
        /// Second matched request; its answer is plain ASCII text ending in a NUL byte.
        /// </summary>
        private static readonly byte[] FirmwareRequest = { 0x1B, 0x23, 0x2A, 0x0A, 0x00 };

        /// <summary>
        /// One listener per test instance; Dispose closes it.
        /// </summary>
        private readonly LoopbackPrinter printer = new LoopbackPrinter();
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so no two tests ever share a folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "StarConfigurationSettingsFnTests" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Set only by Open, so it stays null in tests that never open the page.
        /// </summary>
        private Form form;
        private IPrinterUtilityFn fn;

        public StarConfigurationSettingsFnTests()
        {
            // The folder must exist before the page writes into it or the tests write the
            // configuration file.
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("VELVORIA_CONFIG_DIR", folder);
            // The answer is the echoed request, then the ASCII model text, then two trailing
            // bytes.
            printer.Answer(InformationRequest, InformationRequest.Concat(System.Text.Encoding.ASCII.GetBytes("PrMdL=MCL32CI")).Concat(new byte[] { 0x0A, 0x00 }).ToArray());
            printer.Answer(FirmwareRequest, System.Text.Encoding.ASCII.GetBytes("MCL32 Ver1.2\0"));
        }

        public void Dispose()
        {
            // The null-conditional covers EveryOptionMapsToAJsonValueAndBack, which never calls
            // Open.
            form?.Dispose();
            printer.Dispose();
            // Cleared so later tests in the process are not pointed at a folder that is about to
            // be deleted.
            Environment.SetEnvironmentVariable("VELVORIA_CONFIG_DIR", null);
            // Recursive, so the password file and exported file written by some tests go with it.
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Named after the host address that Open puts in PortName; Printer writes it and Stored
        /// reads it.
        /// </summary>
        private string ConfigFile { get { return Path.Combine(folder, "127.0.0.1.json"); } }

        private void Printer(string printerControl)
        {
            // The printerControl text is spliced raw between braces, so callers pass
            // comma-separated JSON members without braces. The other sections are fixed, for
            // example power_button "disabled", which the load test sees as "Disabled".
            File.WriteAllText(ConfigFile, "{\"title\":\"star_configuration\",\"version\":\"1.4.0\",\"configurations\":[{\"device_name\":\"mC-Label3\"," +
                "\"printer_control\":{" + printerControl + "},\"printer_button\":{\"power_button\":\"disabled\"},\"printer_sensor\":{\"paper_taken\":{\"control\":\"disabled\"}}," +
                "\"interface\":{\"usb\":{\"usb_c_function\":\"power_communication\"}}}]}");
        }

        /// <summary>The plug-in's page, initialized on the host's connection and shown; returns the message box texts of the load.</summary>
        private List<string> Open(PrinterModel model = PrinterModel.MCL32)
        {
            // A fresh instance per Open. Initialize must run before Display is read and docked.
            fn = new StarConfigurationSettingsFn();
            fn.Initialize(new PrinterConnection { PrinterModel = model, PrinterEmulation = PrinterEmulation.StarLineMode, InterfaceType = InterfaceType.Ethernet, PortName = "TCP:127.0.0.1", PortSettings = "" });
            form = new Form { Width = 680, Height = 600 };
            fn.Display.Dock = DockStyle.Fill;
            form.Controls.Add(fn.Display);
            // The load starts when the form is shown. Waiting for progress inside
            // MessageBoxAnswer.Run means every box the load raises is answered with OK, and its
            // text is returned.
            return MessageBoxAnswer.Run(DialogResult.OK, () => { form.Show(); WaitForProgress(); });
        }

        private static void WaitForProgress()
        {
            // The 500 ms floor gives a progress window time to appear before its absence ends the
            // wait. After that the loop runs until no visible ProgressDisplayView is left, failing
            // after 30 s.
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
                Assert.True(watch.ElapsedMilliseconds < 30000, "timed out");
            }
            while (watch.ElapsedMilliseconds < 500 || Application.OpenForms.Cast<Form>().Any(f => f.Visible && f.GetType().Name == "ProgressDisplayView"));
        }

        private List<Control> Rows()
        {
            // Single fails unless exactly one flowLayoutPanel exists. The rows are its direct
            // children, in layout order.
            return form.Controls.Find("flowLayoutPanel", true).Single().Controls.Cast<Control>().ToList();
        }

        private string Row(string name)
        {
            // The cast means only combo-box rows can be read here; Single fails if the row is
            // missing or doubled.
            return ((CustomComboBox)Rows().Single(r => r.Name == name)).SelectItemText;
        }

        [Fact]
        public void TheLoadShowsThePrintersSettingsInRows()
        {
            // With media_type "receipt", print_width "72mm" and cut_type "partial_cut", the load
            // must show "72 mm" and "Partial Cut".
            Printer("\"media_type\":\"receipt\",\"print_width\":\"72mm\",\"cut_type\":\"partial_cut\"");

            List<string> messages = Open();

            // An empty list means the load raised no message box at all.
            Assert.Empty(messages);
            Assert.Equal("72 mm", Row("PrintWidth"));
            Assert.Equal("Partial Cut", Row("CutType"));
            Assert.Equal("Disabled", Row("PowerButton"));
            // The MCL32 table offers no PrintSpeed row.
            Assert.DoesNotContain(Rows(), r => r.Name == "PrintSpeed");
            // Store is enabled after a good load; APrinterThatDoesNotAnswerIsReported checks the
            // opposite.
            Assert.True(form.Controls.Find("buttonStore", true).Single().Enabled);
        }

        private List<string> Click(string button, DialogResult answer = DialogResult.OK)
        {
            // Defaults to OK; the reset test passes Yes to confirm.
            return MessageBoxAnswer.Run(answer, () => { ((Button)form.Controls.Find(button, true).Single()).PerformClick(); WaitForProgress(); });
        }

        private JToken Stored()
        {
            // Only the first entry of "configurations" is compared.
            return JObject.Parse(File.ReadAllText(ConfigFile))["configurations"][0];
        }

        [Fact]
        public void StoreWritesTheChangedSettingIntoThePrintersConfiguration()
        {
            Printer("\"print_width\":\"72mm\",\"cut_type\":\"partial_cut\"");
            Open();
            // Deep-cloned before the change, so the expected document differs from the stored one
            // only in the edited member.
            JToken before = Stored().DeepClone();
            ((CustomComboBox)Rows().Single(r => r.Name == "PrintWidth")).SelectedItemIndex = 2;

            // Index 2 of the PrintWidth list is the option stored as "70mm".
            List<string> messages = Click("buttonStore");

            Assert.Contains(messages, m => m.Contains("The settings were stored."));
            // DeepEquals then proves that Store changed print_width and nothing else. The second
            // argument prints the stored JSON on failure.
            before["printer_control"]["print_width"] = "70mm";
            Assert.True(JToken.DeepEquals(before, Stored()), Stored().ToString());
        }

        [Fact]
        public void AFractionalSettingKeepsItsValueWhereTheDecimalSeparatorIsAComma()
        {
            // Written directly because this test needs a printer_sensor section that Printer does
            // not write.
            File.WriteAllText(ConfigFile, "{\"title\":\"star_configuration\",\"version\":\"1.4.0\",\"configurations\":[{\"device_name\":\"mC-Label3\"," +
                "\"printer_control\":{\"print_width\":\"72mm\"},\"printer_sensor\":{\"top_search\":{\"black_mark\":{\"stop_position_adjust\":\"1.5mm\"}}}}]}");
            // de-DE writes decimals with a comma. The shown value must still be 1.5 rather than
            // 15, and the stored text must stay "1.5mm".
            InCulture.Run("de-DE", () =>
            {
                Open();
                // Read before Store, so it checks what the load parsed.
                decimal shown = ((CustomNumericUpDown)Rows().Single(r => r.Name == "BlackMarkStopPositionAdjust")).NumericValue;
                Click("buttonStore");

                Assert.Equal(1.5M, shown);
                Assert.Equal("1.5mm", (string)Stored()["printer_sensor"]["top_search"]["black_mark"]["stop_position_adjust"]);
            });
        }

        [Fact]
        public void ResetDefaultsStoresThePrintersDefaults()
        {
            Printer("\"print_width\":\"70mm\",\"cut_type\":\"partial_cut\"");
            Open();

            // Yes answers the reset confirmation; OK answers the result box.
            List<string> messages = Click("buttonResetDefaults", DialogResult.Yes);

            Assert.Contains(messages, m => m.Contains("The settings were stored."));
            // The defaults replace "70mm" and "partial_cut" with "72mm" and "follow_command".
            Assert.Equal("72mm", (string)Stored()["printer_control"]["print_width"]);
            Assert.Equal("follow_command", (string)Stored()["printer_control"]["cut_type"]);
        }

        [Fact]
        public void PrintSettingsSendsTheSelfPrintCommand()
        {
            // An extra canned answer for a request the print flow sends; the assertion below
            // checks the bytes the printer received.
            printer.Answer(new byte[] { 0x1B, 0x06, 0x01 }, new byte[] { 0x23, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
            Printer("\"print_width\":\"72mm\"");
            Open();

            List<string> messages = Click("buttonPrintSettings");

            Assert.Empty(messages);
            Assert.True(printer.ReceivedContains(new byte[] { 0x1B, 0x3F, 0x0A, 0x00 }));
        }

        [Fact]
        public void APrinterThatDoesNotAnswerIsReported()
        {
            int port;
            // Takes a port from a listener and closes it at once, so nothing answers on that port.
            using (var absent = new LoopbackPrinter()) port = absent.Port;
            // Both variables point at the dead port.
            Environment.SetEnvironmentVariable("VELVORIA_TCP_PORT", port.ToString());
            Environment.SetEnvironmentVariable("STARIO_TCP_PORT", port.ToString());

            List<string> messages = Open();

            Assert.Contains(messages, m => m.Contains("Communication with the printer failed."));
            // A failed load leaves Store disabled.
            Assert.False(form.Controls.Find("buttonStore", true).Single().Enabled);
        }

        /// <summary>
        /// Runs the action while a timer answers the dialogs it opens: a message box with
        /// messageAnswer, a file dialog in the test's folder with its Save/Open button, any other
        /// dialog with the button that button names for it. Returns the message box texts and
        /// the names of the other dialogs.
        /// </summary>
        private List<string> Answer(DialogResult messageAnswer, Func<Form, string> button, Action action)
        {
            // Filled from the timer's ticks, which run on this thread while the action pumps
            // messages.
            var seen = new List<string>();
            // The using disposes the timer once the action returns, so no tick runs after that.
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // Copied with ToList because answering a dialog closes it and changes
                    // OpenForms mid-loop.
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // The page's own form, hidden forms and the progress window are left
                        // alone.
                        if (dialog == form || !dialog.Visible || dialog.GetType().Name == "ProgressDisplayView") continue;
                        List<Control> controls = All(dialog).ToList();
                        if (dialog.GetType().Name == "MsgBox")
                        {
                            // A message box's text is the joined Text of all its controls.
                            seen.Add(string.Join("\n", controls.Select(c => c.Text)));
                            // Setting DialogResult ends the modal box.
                            dialog.DialogResult = messageAnswer;
                            continue;
                        }
                        // Any other dialog is recorded by its type name.
                        seen.Add(dialog.GetType().Name);
                        // Mnemonic ampersands are stripped, so "&Save" and "&Open" both match.
                        Button fileButton = controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Save" || b.Text.Replace("&", "") == "Open");
                        if (fileButton != null)
                        {
                            // The editable combo box is the file-name box, filled with
                            // star-config.json in the test's folder.
                            controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = Path.Combine(folder, "star-config.json");
                            fileButton.PerformClick();
                            continue;
                        }
                        // If no visible button has the chosen text, nothing happens and the next
                        // tick tries again.
                        controls.OfType<Button>().FirstOrDefault(b => b.Visible && b.Text == button(dialog))?.PerformClick();
                    }
                };
                timer.Start();
                action();
            }
            return seen;
        }

        private List<string> Press(string button, DialogResult messageAnswer, Func<Form, string> dialogButton)
        {
            return Answer(messageAnswer, dialogButton, () => { ((Button)form.Controls.Find(button, true).Single()).PerformClick(); WaitForProgress(); });
        }

        [Fact]
        public void ExportWritesThePrintersConfigurationAfterTheLoginPassword()
        {
            Printer("\"print_width\":\"70mm\"");
            // A login password file beside the configuration; the test types the same text into
            // the InputBox below.
            File.WriteAllText(ConfigFile + ".password", "secret");
            Open();

            string exported = Path.Combine(folder, "star-config.json");
            List<string> seen = Answer(DialogResult.Yes, dialog =>
            {
                // The InputBox gets the password in its first TextBox. Every dialog, this one
                // included, is answered with OK.
                if (dialog.GetType().Name == "InputBox") All(dialog).OfType<TextBox>().First().Text = "secret";
                return "OK";
            }, () =>
            {
                // The export reads the printer after the dialogs, without a progress display.
                ((Button)form.Controls.Find("buttonExport", true).Single()).PerformClick();
                Stopwatch watch = Stopwatch.StartNew();
                // With no progress window to wait on, this polls up to 30 s for the exported file,
                // then waits out any later progress.
                while (!File.Exists(exported) && watch.ElapsedMilliseconds < 30000) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                WaitForProgress();
            });

            Assert.Contains("InputBox", seen);
            Assert.Contains(seen, m => m.Contains("The settings were exported."));
            // The export holds the printer's current value, "70mm".
            Assert.Equal("70mm", (string)JObject.Parse(File.ReadAllText(exported))["configurations"][0]["printer_control"]["print_width"]);
        }

        /// <summary>
        /// The file is stored with the login password (the stand-in's default "public"); with a
        /// wrong one the printer's read says so and nothing is stored.
        /// </summary>
        [Theory]
        [InlineData("public", "The settings were imported, except for the wireless LAN settings.")]
        [InlineData("badpass", "The login password is wrong.")]
        public void ImportStoresTheFileWithoutItsWirelessLanSettings(string loginPassword, string message)
        {
            Printer("\"print_width\":\"72mm\"");
            Open();
            JToken before = Stored().DeepClone();
            // The import file carries a CloudPRNT trust level and a wlan network inside
            // password_protected_settings, plus print_width "70mm".
            File.WriteAllText(Path.Combine(folder, "star-config.json"), "{\"title\":\"star_configuration\",\"version\":\"1.4.0\",\"configurations\":[{\"device_name\":\"mC-Label3\"," +
                "\"password_protected_settings\":{\"cloudprnt\":{\"https_trust_level\":\"all\"},\"interface\":{\"network\":[{\"target_device\":\"wlan0\",\"wlan\":{\"ssid\":\"shop\"}}]}}," +
                "\"printer_control\":{\"print_width\":\"70mm\"}}]}");

            // Only the InputBox is confirmed; every other dialog gets Cancel and every message box
            // gets OK.
            List<string> seen = Press("buttonImport", DialogResult.OK, dialog =>
            {
                if (dialog.GetType().Name != "InputBox") return "Cancel";
                All(dialog).OfType<TextBox>().First().Text = loginPassword;
                return "OK";
            });

            Assert.Contains("InputBox", seen);
            Assert.Contains(seen, m => m.Contains(message));
            // With a wrong password the stored configuration must be unchanged.
            if (loginPassword != "public")
            {
                Assert.True(JToken.DeepEquals(before, Stored()), Stored().ToString());
                return;
            }
            // The new-password form shows up, and is answered with Cancel, yet the import still
            // stores.
            Assert.Contains("InputNewPasswordForm", seen);
            Assert.Equal("Wireless LAN settings are not imported: set them with the Wireless LAN Utility.", form.Controls.Find("label_Import_Message", true).Single().Text);
            Assert.Equal("70mm", (string)Stored()["printer_control"]["print_width"]);
            Assert.Equal("all", (string)Stored()["password_protected_settings"]["cloudprnt"]["https_trust_level"]);
            // The null-conditionals let the check pass whether only wlan, or the whole network
            // list, was dropped.
            Assert.Null(Stored()["password_protected_settings"]["interface"]?["network"]?[0]?["wlan"]);
        }

        /// <summary>
        /// Every setting of each model's table has a JSON path, and each option text of a list
        /// maps to a JSON value that the load maps back to that text (the mC-Connect Drawer's
        /// channel assignment has no place in the configuration data, and so no row).
        /// </summary>
        [Theory]
        [InlineData(PrinterModel.MCL32)]
        [InlineData(PrinterModel.MCL21)]
        [InlineData(PrinterModel.MCD10)]
        public void EveryOptionMapsToAJsonValueAndBack(PrinterModel model)
        {
            // Builds the model's setting tables from the connection alone; no printer is
            // contacted.
            IStarConfigurationDataFactory data = StarConfigurationDataFactory.CreateStarConfigurationData(new PrinterConnection { PrinterModel = model }, null, "1.0");
            var jsonUtil = new JsonUtil();
            var unmapped = new List<string>();
            // All categories' setting lists are flattened into one sequence.
            foreach (StarConfigInfo info in Enum.GetValues(typeof(CATEGORY)).Cast<CATEGORY>().SelectMany(data.GetStarConfigDataList))
            {
                // A setting without a JSON path is recorded by its KeyName.
                if (string.IsNullOrEmpty(info.JsonPath))
                {
                    unmapped.Add(info.KeyName);
                    continue;
                }
                // Only combo boxes carry option texts to check.
                if (info.ControlItemInfo.ControlType != CONTROL_TYPE.COMBOBOX) continue;
                foreach (string option in info.Paramerters)
                {
                    string value = jsonUtil.GetJsonValueFromDictionary(option, info.JsonPath);
                    // The round trip must hold. For example, if "72 mm" maps to "72mm", the
                    // localized texts of "72mm" must include "72 mm"; otherwise the path and
                    // option are recorded.
                    if (string.IsNullOrEmpty(value) || !jsonUtil.GetLocalizedJsonValue(value).Contains(option)) unmapped.Add(info.JsonPath + " " + option);
                }
            }

            // MCD10 must have exactly that one unmapped setting; the other models must have none.
            Assert.Equal(model == PrinterModel.MCD10 ? new[] { "Ext Device Channel Assign" } : new string[0], unmapped);
        }

        [Theory]
        [InlineData("linerless_label", "full_cut", "Linerless labels need partial cut. ")]
        [InlineData("receipt", "partial_cut", "With partial cut, a 3 mm top margin and paper taken control disabled, the paper may jam. ")]
        [InlineData("receipt", "full_cut", "")]
        public void TheCategoryFilterShowsItsRowsAndTheWarnings(string mediaType, string cutType, string warning)
        {
            // top_margin "3mm" is shared by all three cases, so only media and cut decide the
            // warning.
            Printer("\"media_type\":\"" + mediaType + "\",\"cut_type\":\"" + cutType + "\",\"top_margin\":\"3mm\",\"print_width\":\"72mm\"");
            Open();

            ((ComboBox)form.Controls.Find("comboBoxSelectFunction", true).Single()).SelectedItem = "Printer Button";
            // Processes the queued messages from that change before the rows are read.
            Application.DoEvents();

            Assert.Equal(new[] { "PowerButton" }, Rows().Where(r => r.Visible).Select(r => r.Name));
            // The warning follows media and cut type, not the chosen category. Its texts end with
            // a space, and receipt with full cut gives none.
            Assert.Equal(warning, form.Controls.Find("label_Setting_Warning_Message", true).Single().Text);
        }

        [Fact]
        public void AFileWithoutPasswordProtectedSettingsIsImportedWithoutPrompts()
        {
            Printer("\"print_width\":\"72mm\"");
            Open();
            File.WriteAllText(Path.Combine(folder, "star-config.json"), "{\"title\":\"star_configuration\",\"version\":\"1.4.0\",\"configurations\":[{\"device_name\":\"mC-Label3\"," +
                "\"printer_control\":{\"print_width\":\"70mm\"}}]}");

            // Every dialog would be cancelled, so a prompt would stop the import; none must
            // appear.
            List<string> seen = Press("buttonImport", DialogResult.OK, dialog => "Cancel");

            Assert.DoesNotContain("InputBox", seen);
            Assert.Contains(seen, m => m.Contains("The settings were imported."));
            // With nothing left out, the import label stays empty.
            Assert.Equal("", form.Controls.Find("label_Import_Message", true).Single().Text);
            Assert.Equal("70mm", (string)Stored()["printer_control"]["print_width"]);
        }
    }
}
