/*
 * Drives the media-setting wizard through MainWindow.ShowMediaSettingWizard against a loopback
 * printer. The tests check the panes seen, the connection's resulting paper type, sensor and
 * result, the JSON written to a per-test configuration folder, and the bytes the printer received.
 * LabelPrinter comes first in each printer test: it points the configuration environment variable
 * at a fresh folder and scripts the printer's answers, and the tests dispose it with using.
 * RunMediaWizard plays the user from a Windows Forms timer on the modal dialog's own thread,
 * adding each pane to the caller's list as its type name plus page count or completion title.
 * Connection builds a connection whose starting MediaSettingResult picks the first pane.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterConnectionWizard;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.PrinterUtilityFn.App;
using Newtonsoft.Json.Linq;
using Xunit;
using Resources = MivaDex.PrinterUtility.PrinterConnectionWizard.Properties.Resources;

namespace PrinterUtility.Tests
{
    /// <summary>
    /// The media-setting wizard (024), shown as the main program shows it, against a loopback
    /// mC-Label2: each paper type with each of its sensors to the completion, skip, cancel, and the
    /// start pane of each media setting result.
    /// </summary>
    public class MediaSettingWizardTests
    {
        /// <summary>
        /// The loopback printer is scripted with these request/answer arrays, and the tests search
        /// the received bytes for MediaRegistered and TestPrint to tell whether the wizard reached
        /// registration and the test print.
        /// </summary>
        private static readonly byte[] StatusRequest = { 0x1B, 0x06, 0x01 };
        private static readonly byte[] Online = { 0x23, 0x00, 0x86, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        private static readonly byte[] InformationRequest = { 0x1B, 0x1D, 0x29, 0x49, 0x01, 0x00, 0x31 };
        private static readonly byte[] MediaInitStateRequest = { 0x1B, 0x1D, 0x29, 0x4D, 0x01, 0x00, 0x31 };
        private static readonly byte[] MediaRegistered = { 0x1B, 0x1D, 0x29, 0x4D, 0x02, 0x00, 0x32, 0x01 };
        private static readonly byte[] TestPrint = Encoding.ASCII.GetBytes("Media setting test print\n");

        [Theory]
        [InlineData("radioButton_linerless", "radioButton_BlackMark", PaperType.LinerlessLabel, SensorType.BlackMark, "linerless_label", "black_mark")]
        [InlineData("radioButton_linerless", "radioButton_None", PaperType.LinerlessLabel, SensorType.None, "linerless_label", "default")]
        [InlineData("radioButton_deicut", "radioButton_BlackMark", PaperType.DieCutLabel, SensorType.BlackMark, "die_cut_label", "black_mark")]
        [InlineData("radioButton_deicut", "radioButton_Gap", PaperType.DieCutLabel, SensorType.Gap, "die_cut_label", "gap")]
        [InlineData("radioButton_continuous", "radioButton_BlackMark", PaperType.ContinuousLabel, SensorType.BlackMark, "continuous_label", "black_mark")]
        [InlineData("radioButton_continuous", "radioButton_None", PaperType.ContinuousLabel, SensorType.None, "continuous_label", "default")]
        [InlineData("radioButton_thermal", "radioButton_BlackMark", PaperType.Thermal, SensorType.BlackMark, "receipt", "black_mark")]
        [InlineData("radioButton_thermal", "radioButton_None", PaperType.Thermal, SensorType.None, "receipt", "default")]
        public void PaperAndSensor_EveryStepToTheCompletion_SetsThePrinterUp(string paper, string sensor, PaperType paperType, SensorType sensorType, string mediaType, string topSearchSensor)
        {
            using (var printer = LabelPrinter())
            {
                // SensorType_ExtensionMode makes the wizard start at the paper type pane, as the
                // StartResults test checks.
                var connection = Connection(MediaSettingResult.SensorType_ExtensionMode);
                var seen = new List<string>();
                // The callback picks the row's radio buttons on the two panes that hold them; on
                // every other pane it does nothing, and the driver just clicks Next.
                bool done = RunMediaWizard(connection, seen, view =>
                {
                    if (view is PaperTypeView) Find<RadioButton>(view, paper).Checked = true;
                    if (view is SensorTypeView) Find<RadioButton>(view, sensor).Checked = true;
                });

                // Choosing no sensor drops the three sensor steps and the test print, so 8 steps
                // become 5. Gap gives "SetPaperView Step 4 of 8", while None gives "SetPaperView
                // Step 4 of 5".
                bool adjusts = sensorType != SensorType.None;
                string total = adjusts ? " of 8" : " of 5";
                // The first pane's page count label is empty, so its entry is the type name and a
                // trailing space.
                var expected = new List<string> { "PaperTypeView ", "SensorTypeView Step 2" + total, "AdjustPaperGuideView Step 3" + total, "SetPaperView Step 4" + total };
                if (adjusts) expected.AddRange(new[] { "AdjustSensorPositionView Step 5 of 8", "CloseCoverView Step 6 of 8", "AfterAdjustSensorView Step 7 of 8", "TestPrintingView Step 8 of 8" });
                else expected.Add("CloseCoverView Step 5 of 5");
                expected.Add("CompleteMediaSettingView " + Resources.String_CompleteMediaSetting_SuccessTitle);

                Assert.True(done);
                Assert.Equal(expected, seen);
                Assert.Equal(paperType, connection.PaperType);
                Assert.Equal(sensorType, connection.SensorType);
                Assert.Equal(MediaSettingResult.Success, connection.MediaSettingResult);

                // The wizard is expected to write the first configurations entry of the JSON file
                // named after the printer's address, in the folder LabelPrinter chose; no sensor
                // maps to a top search sensor of "default".
                JToken written = JObject.Parse(File.ReadAllText(ConfigFile()))["configurations"][0];
                Assert.Equal(mediaType, (string)written["printer_control"]["media_type"]);
                Assert.Equal(topSearchSensor, (string)written["printer_sensor"]["top_search"]["sensor"]);

                // The adjust command's last byte is expected to be ASCII '2' for Gap and '0' for
                // black mark. With no sensor chosen, neither this command nor the test print may
                // be received, which the two checks against adjusts cover.
                byte adjustSensor = sensorType == SensorType.Gap ? (byte)'2' : (byte)'0';
                Assert.Equal(adjusts, printer.ReceivedContains(new byte[] { 0x1B, 0x1D, 0x29, 0x4D, 0x02, 0x00, 0x33, adjustSensor }));
                Assert.Equal(adjusts, printer.ReceivedContains(TestPrint));
                // Registration is expected for every row, with or without sensor adjustment.
                Assert.True(printer.ReceivedContains(MediaRegistered));
            }
        }

        [Fact]
        public void SensorFindsNoMark_TheCompletionSaysNotComplete()
        {
            using (var printer = LabelPrinter())
            {
                // Fifth ASB byte 0x08: paper separator error (no black mark found).
                printer.Answer(StatusRequest, new byte[] { 0x23, 0x00, 0x86, 0x00, 0x08, 0x00, 0x00, 0x00, 0x00 });
                var connection = Connection(MediaSettingResult.SensorType_ExtensionMode);
                var seen = new List<string>();
                // Only the sensor is chosen; the paper type pane keeps whatever it starts with.
                bool done = RunMediaWizard(connection, seen, view =>
                {
                    if (view is SensorTypeView) Find<RadioButton>(view, "radioButton_BlackMark").Checked = true;
                });

                Assert.True(done);
                // The next-to-last pane is step 7, so the failed mark search ends the wizard
                // before step 8, the test print, which the later check confirms was never sent.
                Assert.Equal("AfterAdjustSensorView Step 7 of 8", seen[seen.Count - 2]);
                Assert.Equal("CompleteMediaSettingView " + Resources.String_CompleteMediaSetting_FailureTitle, seen.Last());
                Assert.Equal(MediaSettingResult.NeedToAdjustSensorPosition, connection.MediaSettingResult);
                Assert.False(printer.ReceivedContains(TestPrint));
                Assert.False(printer.ReceivedContains(MediaRegistered));
            }
        }

        [Fact]
        public void Skip_RegistersTheMediaAndEndsWithoutChangingTheSettings()
        {
            using (var printer = LabelPrinter())
            {
                var connection = Connection(MediaSettingResult.SensorType_ExtensionMode);
                var seen = new List<string>();
                bool done = RunMediaWizard(connection, seen, view =>
                {
                    // Skip is clicked only while the result is not yet Succeeded, so a later tick
                    // on the same pane does not click it again.
                    if (view is PaperTypeView && connection.MediaSettingResult != MediaSettingResult.Succeeded)
                        Find<Button>(view, "button_SkipSetting").PerformClick();
                });

                Assert.True(done);
                // Only the paper type pane is recorded, because the driver logs a pane before
                // clicking, and no pane after the skip is expected.
                Assert.Equal(new[] { "PaperTypeView " }, seen);
                Assert.Equal(MediaSettingResult.Succeeded, connection.MediaSettingResult);
                Assert.True(printer.ReceivedContains(MediaRegistered));
                // No paper type was chosen, so the configuration's media type is expected to stay
                // "receipt".
                Assert.Equal("receipt", (string)JObject.Parse(File.ReadAllText(ConfigFile()))["configurations"][0]["printer_control"]["media_type"]);
            }
        }

        [Fact]
        public void CancelMidway_EndsTheWizardWithoutRegisteringTheMedia()
        {
            using (var printer = LabelPrinter())
            {
                var connection = Connection(MediaSettingResult.SensorType_ExtensionMode);
                var seen = new List<string>();
                // cancelAt makes the driver click Cancel on the sensor position pane, step 5,
                // after black mark was chosen.
                bool done = RunMediaWizard(connection, seen, view =>
                {
                    if (view is SensorTypeView) Find<RadioButton>(view, "radioButton_BlackMark").Checked = true;
                }, cancelAt: typeof(AdjustSensorPositionView));

                // A cancelled wizard returns false. The adjust command is matched by its prefix
                // without the sensor byte, so no variant of it may have been sent.
                Assert.False(done);
                Assert.Equal("AdjustSensorPositionView Step 5 of 8", seen.Last());
                Assert.Equal(MediaSettingResult.UserCanceled, connection.MediaSettingResult);
                Assert.False(printer.ReceivedContains(new byte[] { 0x1B, 0x1D, 0x29, 0x4D, 0x02, 0x00, 0x33 }));
                Assert.False(printer.ReceivedContains(MediaRegistered));
            }
        }

        [Fact]
        public void StartResults_EachStartsAtItsPane_OthersShowNoWizard()
        {
            // Each start result maps to the first pane it should open on: three land mid-wizard,
            // and two go straight to the completion pane.
            var expected = new Dictionary<MediaSettingResult, Type>
            {
                { MediaSettingResult.SensorType_ExtensionMode, typeof(PaperTypeView) },
                { MediaSettingResult.probablyM220, typeof(AdjustSensorPositionView) },
                { MediaSettingResult.probablyM200, typeof(AfterAdjustSensorView) },
                { MediaSettingResult.PaperType_ExtensionMode, typeof(CompleteMediaSettingView) },
                { MediaSettingResult.AdjustSensorPosition, typeof(CompleteMediaSettingView) },
            };
            // Both sides are sorted, so the check covers the exact set of start results regardless
            // of their order.
            Assert.Equal(expected.Keys.OrderBy(r => r), MainWindow.MediaSettingStartResults.OrderBy(r => r));
            using (LabelPrinter())
            {
                foreach (var entry in expected)
                {
                    // Each pass gets a fresh connection, since the wizard changes its
                    // MediaSettingResult.
                    var connection = Connection(entry.Key);
                    connection.SensorType = SensorType.Gap;
                    var seen = new List<string>();
                    // Cancelling at the expected start pane ends the wizard on the first pane
                    // seen. On the completion pane, where Cancel is off, Done is clicked instead,
                    // so the return value is left unchecked.
                    RunMediaWizard(connection, seen, view => { }, cancelAt: entry.Value);
                    Assert.StartsWith(entry.Value.Name + " ", seen.First());
                }
                // Results outside the start set make ShowMediaSettingWizard return false, which
                // the test takes as no wizard shown.
                foreach (var result in new[] { MediaSettingResult.None, MediaSettingResult.Success, MediaSettingResult.NeedToSendAutoAdjustSensorCommand })
                {
                    Assert.False(MainWindow.ShowMediaSettingWizard(Connection(result)));
                }
            }
        }

        [Fact]
        public void MainProgram_ALabelPrinterWithoutRegisteredMedia_IsSetUpFromThePaperType()
        {
            using (var printer = LabelPrinter())
            {
                var connection = Connection(MediaSettingResult.None);
                // LabelPrinter's media state answer ends in 0x00, so the check is expected to move
                // the result to SensorType_ExtensionMode, the paper type start.
                MainWindow.CheckMediaSetting(connection);
                Assert.Equal(MediaSettingResult.SensorType_ExtensionMode, connection.MediaSettingResult);

                // An answer ending in 0x01 is expected to take the place of LabelPrinter's one,
                // and the result then stays None.
                printer.Answer(MediaInitStateRequest, MediaInitStateRequest.Concat(new byte[] { 0x01 }).ToArray());
                connection = Connection(MediaSettingResult.None);
                MainWindow.CheckMediaSetting(connection);
                Assert.Equal(MediaSettingResult.None, connection.MediaSettingResult);
            }
        }

        /// <summary>
        /// An mC-Label2 (MCL21CI) online with its cover closed, media not registered, and a fresh
        /// star configuration folder.
        /// </summary>
        private static LoopbackPrinter LabelPrinter()
        {
            // A new GUID-named temp folder on every call keeps one test's written JSON out of the
            // next. The variable is process-wide, so ConfigFile reads the same folder back.
            Environment.SetEnvironmentVariable("VELVORIA_CONFIG_DIR", Path.Combine(Path.GetTempPath(), "pu-media-" + Guid.NewGuid().ToString("N")));
            return new LoopbackPrinter()
                .Answer(StatusRequest, Online)
                .Answer(InformationRequest, InformationRequest.Concat(Encoding.ASCII.GetBytes("PrMdL=MCL21CI,PrSrN=2550001\n\0")).ToArray())
                .Answer(MediaInitStateRequest, MediaInitStateRequest.Concat(new byte[] { 0x00 }).ToArray());
        }

        private static string ConfigFile()
        {
            // The file name is the host part of the connection's port name.
            return Path.Combine(Environment.GetEnvironmentVariable("VELVORIA_CONFIG_DIR"), "127.0.0.1.json");
        }

        private static PrinterConnection Connection(MediaSettingResult result)
        {
            // The Ethernet interface and port name aim the connection at the loopback printer on
            // this machine; only MediaSettingResult varies between tests.
            return new PrinterConnection
            {
                PrinterModel = PrinterModel.MCL21,
                InterfaceType = InterfaceType.Ethernet,
                PortName = "TCP:127.0.0.1",
                PortSettings = ",,,,,np;printerutility",
                MediaSettingResult = result,
            };
        }

        /// <summary>
        /// Shows the media-setting wizard as the main program does and goes through it as a user
        /// would: once a step's printer work is over (no progress display or message box open,
        /// the same step seen twice), act on its view, note the view and its page count (the
        /// completion's title), and click Next; at a view of type cancelAt, click Cancel (or Done
        /// where Cancel is off). True when the wizard ended with Done. As in the program, the
        /// connection's changes from the presenters' workers reach the panes on the window thread
        /// (WindowThreadContext). A wizard that has not ended after a minute is closed and the test
        /// fails.
        /// </summary>
        private static bool RunMediaWizard(IPrinterConnection connection, List<string> seen, Action<Control> act, Type cancelAt = null)
        {
            // last holds the pane seen on the previous tick, and a pane is acted on only once it
            // is the same on two ticks in a row.
            Control last = null;
            bool timedOut = false;
            var clock = System.Diagnostics.Stopwatch.StartNew();
            // The current context is swapped for WindowThreadContext for the wizard's run and
            // restored in finally, even when the wizard or an assertion throws.
            SynchronizationContext previous = SynchronizationContext.Current;
            var context = new WindowThreadContext();
            SynchronizationContext.SetSynchronizationContext(context);
            try
            {
                // A Windows Forms timer ticks on this thread's message loop, which keeps running
                // inside the modal ShowMediaSettingWizard call, so the handler can read and click
                // the dialog's controls directly.
                using (var timer = new System.Windows.Forms.Timer { Interval = 150 })
                {
                    timer.Tick += (s, e) =>
                    {
                        List<Form> open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                        Form dialog = open.FirstOrDefault(f => f.Text == "Media Setting");
                        // After a minute, the other visible forms, such as message boxes, are
                        // closed. Setting DialogResult on the modal dialog then closes it, and the
                        // flag is asserted once ShowMediaSettingWizard has returned.
                        if (dialog != null && clock.Elapsed > TimeSpan.FromMinutes(1))
                        {
                            timedOut = true;
                            foreach (Form form in open.Where(f => f != dialog)) form.Close();
                            dialog.DialogResult = DialogResult.Abort;
                            return;
                        }
                        // Ticks do nothing before the dialog appears or while a progress window or
                        // message box is up.
                        if (dialog == null || open.Any(f => f.GetType().Name == "ProgressDisplayView" || f.GetType().Name == "MsgBox")) return;
                        // The current pane is the first control in the pane display panel.
                        Control view = Find<Panel>(dialog, "panel_paneDisplay").Controls.Cast<Control>().FirstOrDefault();
                        // For example, a new pane seen at tick 1 is only stored; at tick 2, about
                        // 150 ms later, it matches last and is acted on.
                        if (view == null || view != last) { last = view; return; }
                        var next = Find<Button>(dialog, "button_next");
                        var cancel = Find<Button>(dialog, "button_cancel");
                        bool cancelHere = view.GetType() == cancelAt;
                        // Next still being off means the step is not ready, so the tick waits; the
                        // cancel pane is handled even with Next off.
                        if (!cancelHere && !next.Enabled) return;
                        act(view);
                        // DoEvents lets the callback's radio button changes take effect before
                        // Next's state is read again.
                        Application.DoEvents();
                        if (!cancelHere && !next.Enabled) return;
                        string text = view is CompleteMediaSettingView ? Find<Label>(view, "label_Title").Text : Find<Label>(view, "label_PageCount").Text;
                        seen.Add(view.GetType().Name + " " + text);
                        // Clearing last makes the next pane, even the same instance shown again,
                        // wait two ticks as well.
                        last = null;
                        if (cancelHere && cancel.Visible && cancel.Enabled) cancel.PerformClick();
                        else next.PerformClick();
                    };
                    timer.Start();
                    // This call blocks until the dialog closes, and all the driving happens in the
                    // tick handler meanwhile.
                    bool done = MainWindow.ShowMediaSettingWizard(connection);
                    Assert.False(timedOut, "The media-setting wizard did not end within a minute; steps seen: " + string.Join(", ", seen));
                    return done;
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
                context.Dispose();
            }
        }

        /// <summary>
        /// Posts to the thread that made it. xunit's own context would post to the thread pool, and
        /// Mono's WindowsFormsSynchronizationContext posts through one control for the whole
        /// process, made on the first thread that used Windows Forms, which need not be this test's.
        /// </summary>
        private sealed class WindowThreadContext : SynchronizationContext, IDisposable
        {
            /// <summary>
            /// Every post and send goes through this control's window.
            /// </summary>
            private readonly Control control = new Control();

            public WindowThreadContext()
            {
                // Reading Handle creates the window handle on this thread. BeginInvoke and Invoke
                // need that handle, and they run callbacks on the thread that created it.
                IntPtr handle = control.Handle;
            }

            /// <summary>
            /// Post queues the callback without waiting; Send blocks until the window thread has
            /// run it.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) { control.BeginInvoke(d, state); }

            public override void Send(SendOrPostCallback d, object state) { control.Invoke(d, state); }

            /// <summary>
            /// Copies are this same instance, so they post to the same thread.
            /// </summary>
            public override SynchronizationContext CreateCopy() { return this; }

            /// <summary>
            /// RunMediaWizard restores the previous context before calling this.
            /// </summary>
            public void Dispose() { control.Dispose(); }
        }

        private static T Find<T>(Control root, string name) where T : Control
        {
            // Searches all descendants. Single throws when no control of type T, or more than one,
            // has the name, so a renamed or duplicated control fails the test.
            return root.Controls.Find(name, true).OfType<T>().Single();
        }
    }
}
