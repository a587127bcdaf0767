using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn.App;
using MivaDex.StarIO;
using Xunit;

namespace PrinterUtility.Tests
{
    public class PrinterConnectionIOTests
    {
        /// <summary>
        /// Replies to this request report the printer's state; the three replies below differ only
        /// in their third byte.
        /// </summary>
        private static readonly byte[] StatusRequest = { 0x1B, 0x06, 0x01 };
        private static readonly byte[] OnlineStatus = { 0x23, 0x00, 0x86, 0, 0, 0, 0, 0, 0 };
        private static readonly byte[] OfflineStatus = { 0x23, 0x00, 0x8E, 0, 0, 0, 0, 0, 0 };
        private static readonly byte[] CoverOpenStatus = { 0x23, 0x00, 0xA6, 0, 0, 0, 0, 0, 0 };

        private static PrinterConnection Connection()
        {
            // Only the port is set; the other connection properties keep their defaults.
            return new PrinterConnection { PortName = "TCP:127.0.0.1", PortSettings = "" };
        }

        [Fact]
        public void SendDataToPrinter_WritesEverySetInOrder()
        {
            using (var printer = new LoopbackPrinter().Answer(StatusRequest, OnlineStatus))
            {
                // Two data sets are sent with a null owner; the assertion expects their bytes back
                // to back in the order given.
                bool sent = Connection().SendDataToPrinter(null, new[] { new byte[] { 0x1B, 0x40 }, new byte[] { 0x41, 0x42, 0x0A } }, new[] { 50 }, 2000, 2000, ProgressBarStyle.Continuous, "Sending", true);

                Assert.True(sent);
                // Waits up to 3 s for the bytes to arrive at the loopback printer.
                Assert.True(SpinWait.SpinUntil(() => printer.ReceivedContains(new byte[] { 0x1B, 0x40, 0x41, 0x42, 0x0A }), 3000));
            }
        }

        [Fact]
        public void GetPrinterStatus_ReadsTheParsedStatus()
        {
            using (new LoopbackPrinter().Answer(StatusRequest, CoverOpenStatus))
            {
                Connection().GetPrinterStatus(null, out StarPrinterStatus status, out DialogResult result);

                Assert.Equal(DialogResult.OK, result);
                Assert.True(status.CoverOpen);
                Assert.False(status.OffLine);
            }
        }

        [Fact]
        public void StarConfiguration_ValueSetIsReadBack()
        {
            string folder = Path.Combine(Path.GetTempPath(), "pu-config-" + Guid.NewGuid().ToString("N"));
            // The variable points the configuration file at a new folder; finally clears it even
            // when an assertion fails.
            Environment.SetEnvironmentVariable("VELVORIA_CONFIG_DIR", folder);
            try
            {
                using (new LoopbackPrinter().Answer(StatusRequest, OnlineStatus))
                {
                    PrinterConnection connection = Connection();
                    connection.GetStarConfigurationValue(null, "printer_control.media_type", out string before, out DialogResult readResult);
                    // Single throws unless the first read left exactly one file in the folder; its
                    // media type is then swapped by a plain text replace.
                    string json = File.ReadAllText(Directory.GetFiles(folder).Single()).Replace("\"receipt\"", "\"die_cut_label\"");

                    connection.SetStarConfigurationAsync(null, json, out DialogResult writeResult);
                    connection.GetStarConfigurationValue(null, "printer_control.media_type", out string after, out readResult);

                    Assert.Equal(new[] { "receipt", "die_cut_label" }, new[] { before, after });
                    Assert.Equal(new[] { DialogResult.OK, DialogResult.OK }, new[] { writeResult, readResult });
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("VELVORIA_CONFIG_DIR", null);
            }
        }

        [Fact]
        public void MediaInitState_IsWrittenAndReadBack()
        {
            byte[] readRequest = { 0x1B, 0x1D, 0x29, 0x4D, 0x01, 0x00, 0x31 };
            // The read request is answered by echoing it followed by 0x01, which the test expects
            // to come back as registered.
            using (var printer = new LoopbackPrinter().Answer(readRequest, readRequest.Concat(new byte[] { 0x01 }).ToArray()))
            {
                PrinterConnection connection = Connection();
                connection.SetMediaInitState(null, true, out DialogResult writeResult);
                connection.GetMediaInitState(null, out bool registered, out DialogResult readResult);

                // The write request is expected to carry the flag as its last byte.
                Assert.True(printer.ReceivedContains(new byte[] { 0x1B, 0x1D, 0x29, 0x4D, 0x02, 0x00, 0x32, 0x01 }));
                Assert.True(registered);
                Assert.Equal(new[] { DialogResult.OK, DialogResult.OK }, new[] { writeResult, readResult });
            }
        }

        [Fact]
        public void OfflineOrAbsentPrinter_GivesTheFailureResult()
        {
            using (var printer = new LoopbackPrinter().Answer(StatusRequest, OfflineStatus))
            {
                bool sent = true;
                // With the printer reporting offline, the send is expected to fail with one
                // message and without writing the data.
                var messages = MessageBoxAnswer.Run(DialogResult.OK, () =>
                    sent = Connection().SendDataToPrinter(null, new[] { new byte[] { 0x41 } }, new int[0], 2000, 2000, ProgressBarStyle.Marquee, "Sending", true));

                Assert.False(sent);
                Assert.Single(messages);
                Assert.False(printer.ReceivedContains(new byte[] { 0x41 }));
            }

            DialogResult result = DialogResult.None;
            StarPrinterStatus status = null;
            // The loopback printer is gone by now, so the status read fails; answering Cancel to
            // the retry box ends it with a null status.
            var retries = MessageBoxAnswer.Run(DialogResult.Cancel, () => Connection().GetPrinterStatus(null, out status, out result));

            Assert.Equal(DialogResult.Cancel, result);
            Assert.Null(status);
            Assert.Single(retries);

            // A worker's call (the media wizard's paper type load) shows its dialogs on the
            // window's thread.
            using (var window = new Form())
            {
                window.Show();
                // The worker passes the window as owner. Each loop pass checks for a form that
                // needs Invoke, which would mean a dialog was created on the worker's thread.
                var worker = new Thread(() => Connection().GetPrinterStatus(window, out status, out result));
                bool elsewhere = false;
                retries = MessageBoxAnswer.Run(DialogResult.Cancel, () =>
                {
                    worker.Start();
                    var watch = System.Diagnostics.Stopwatch.StartNew();
                    while (worker.IsAlive && watch.ElapsedMilliseconds < 20000)
                    {
                        elsewhere |= Application.OpenForms.Cast<Form>().Any(f => f.InvokeRequired);
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                });
                Assert.False(elsewhere, "a dialog opened on the worker's thread");
                // The worker must have finished, so the wait ended because the call returned
                // rather than because of the 20 s cap.
                Assert.False(worker.IsAlive);
                Assert.Single(retries);
            }
        }
    }
}
