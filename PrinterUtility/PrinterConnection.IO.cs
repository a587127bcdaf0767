/*
 * Carries out every exchange with the printer for the connection, reaching it through the PortName
 * and PortSettings of the other part of the class. Each public member wraps its work in
 * RunWithRetry or RunWithProgress, which run the work on a new thread while a progress display is
 * shown and turn any exception into a message. RunWithRetry then repeats the work for as long as
 * the user picks Retry. Raw commands and status use a port that WithPort opens and releases around
 * the work. Configuration and printing build a fresh printer wrapper on each attempt and block on
 * its tasks. Results are gathered in locals captured by the lambdas and copied to the out
 * parameters afterwards, so on Cancel they keep their defaults.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using MivaDex.Helpers.ProgressDisplay;
using MivaDex.StarCommandManager.Command;
using MivaDex.StarConfigurationFormatHelpers;
using MivaDex.StarIO;
using MivaDex.VelvoRiaHelpers.StarPrinterWrapper;
using MsgBoxFactory = MivaDex.Helpers.MsgBox.Factory;
using ProgressDisplayFactory = MivaDex.Helpers.ProgressDisplay.Factory;
using StarIOFactory = MivaDex.StarIO.Factory;
using WrapperFactory = MivaDex.VelvoRiaHelpers.StarPrinterWrapper.Factory;

namespace MivaDex.PrinterUtility.PrinterUtilityFn.App
{
    /// <summary>
    /// The I/O members of the connection. Raw commands and status go through the printer port
    /// library, star configuration and printing through the printer wrapper. Each runs on a
    /// worker while the progress display is shown; a failure shows a message box, and the members
    /// that answer through dialogResult offer Retry or Cancel.
    /// </summary>
    public partial class PrinterConnection
    {
        /// <summary>
        /// Media initialisation state (ESC GS ) M pL pH fn): fn '1' reads the state, and the
        /// printer answers with the request followed by the state byte (MediaInitState); fn '2'
        /// writes the state byte that follows it.
        /// </summary>
        private static readonly byte[] MediaInitStateReadRequest = { 0x1B, 0x1D, 0x29, 0x4D, 0x01, 0x00, 0x31 };
        private static readonly byte[] MediaInitStateWriteHeader = { 0x1B, 0x1D, 0x29, 0x4D, 0x02, 0x00, 0x32 };
        /// <summary>
        /// Timeout in milliseconds for opening the port and for each write or read, unless a caller
        /// passes its own.
        /// </summary>
        private const int PortTimeout = 10000;
        /// <summary>
        /// Upper bound in milliseconds for waiting until the printer comes back online after the
        /// sensor adjustment starts.
        /// </summary>
        private const int SensorAdjustTimeout = 30000;
        /// <summary>
        /// Pause in milliseconds between status reads in PollStatus; with SensorAdjustTimeout this
        /// allows about 60 further reads.
        /// </summary>
        private const int StatusPollInterval = 500;

        /// <summary>
        /// Sends the sets in order over one port opened once. A pause follows set i only when
        /// pausesAfterData has a positive value at i; for example, three sets with pauses {0, 200}
        /// sleep 200 ms after the second set only. A failure skips the remaining sets, shows an
        /// OK-only message without retry and returns false.
        /// </summary>
        public bool SendDataToPrinter(IWin32Window parentWindow, byte[][] setsOfData, int[] pausesAfterData, int openPortTimeout, int dataWriteTimeout, ProgressBarStyle progressBarStyle, string progressBarTitle, bool checkOnlineStatus)
        {
            string error = RunWithProgress(parentWindow, progressBarTitle, progressBarStyle, setsOfData.Length, display =>
                WithPort(openPortTimeout, checkOnlineStatus, port =>
                {
                    for (int i = 0; i < setsOfData.Length; i++)
                    {
                        Write(port, setsOfData[i], dataWriteTimeout);
                        if (i < pausesAfterData.Length && pausesAfterData[i] > 0) System.Threading.Thread.Sleep(pausesAfterData[i]);
                        // The bar's maximum is the number of sets, so each set advances it by one
                        // step; a marquee bar has no steps.
                        if (progressBarStyle != ProgressBarStyle.Marquee) display.Increment(1);
                    }
                }));
            if (error == null) return true;
            ShowMessage(parentWindow, error, MessageBoxButtons.OK);
            return false;
        }

        /// <summary>
        /// Uses the default timeout for both opening and writing and adds no pauses; the true or
        /// false result is not passed on.
        /// </summary>
        public void SendDataToPrinter(byte[] data, bool checkOnlineStatus)
        {
            SendDataToPrinter(null, new[] { data }, new int[0], PortTimeout, PortTimeout, ProgressBarStyle.Marquee, "Sending data to the printer", checkOnlineStatus);
        }

        public void SetStarConfigurationAsync(IWin32Window parentWindow, string json, out DialogResult dialogResult)
        {
            // The write and the wait for reconnection form one retried unit, so a Retry after a
            // reconnection failure also writes the settings again.
            dialogResult = RunWithRetry(parentWindow, "Writing the printer settings", () =>
            {
                IStarPrinterWrapper printer = NewStarPrinterWrapper();
                printer.SetStarConfigurationAsync(json).GetAwaiter().GetResult();
                // The printer restarts to take the new settings.
                printer.WaitForReconnection().GetAwaiter().GetResult();
            });
        }

        public void WriteAsync(IWin32Window parentWindow, IEnumerable<byte> commands, int timeout, out DialogResult dialogResult)
        {
            // Each attempt builds a new wrapper for the current PortName and blocks on the task on
            // the worker thread.
            dialogResult = RunWithRetry(parentWindow, "Sending data to the printer", () => NewStarPrinterWrapper().WriteAsync(commands, timeout).GetAwaiter().GetResult());
        }

        public void PrintAsync(IWin32Window parentWindow, string commands, out DialogResult dialogResult)
        {
            dialogResult = RunWithRetry(parentWindow, "Printing", () => NewStarPrinterWrapper().PrintAsync(commands).GetAwaiter().GetResult());
        }

        public void PrintAsync(IWin32Window parentWindow, IEnumerable<byte> commands, out DialogResult dialogResult)
        {
            dialogResult = RunWithRetry(parentWindow, "Printing", () => NewStarPrinterWrapper().PrintAsync(commands).GetAwaiter().GetResult());
        }

        public void PrintAsyncDetectPaperSeparatorError(IWin32Window parentWindow, string commands, out bool isPaperSeparatorError, out DialogResult dialogResult)
        {
            bool separatorError = false;
            // The status is read on a separate port opened after the print task has completed,
            // without the online check.
            dialogResult = RunWithRetry(parentWindow, "Printing", () =>
            {
                NewStarPrinterWrapper().PrintAsync(commands).GetAwaiter().GetResult();
                WithPort(PortTimeout, false, port => separatorError = port.GetParsedStatus().PaperSeparatorError);
            });
            isPaperSeparatorError = separatorError;
        }

        public void AutoAdjustSensor(IWin32Window parentWindow, byte[] commands, out bool isSensorAdjusted, out DialogResult dialogResult)
        {
            bool adjusted = false;
            // The commands are written and the status polled on the same port, which stays open
            // for the whole adjustment.
            dialogResult = RunWithRetry(parentWindow, "Adjusting the sensor", () => WithPort(PortTimeout, false, port =>
            {
                Write(port, commands, PortTimeout);
                // The printer is offline while it feeds the paper to find the sensor position.
                StarPrinterStatus status = PollStatus(port, SensorAdjustTimeout, s => !s.OffLine);
                // Success needs the printer online again within SensorAdjustTimeout and no
                // separator error. A timeout while the printer is still offline throws nothing, so
                // isSensorAdjusted is false while dialogResult is OK.
                adjusted = !status.OffLine && !status.PaperSeparatorError;
            }));
            isSensorAdjusted = adjusted;
        }

        public void DetectCoverClosedStatus(IWin32Window parentWindow, int pollingTimeout, out bool isCoverClosed, out bool isPaperSeparatorError, out DialogResult dialogResult)
        {
            StarPrinterStatus status = null;
            // Polls until the cover reads closed or pollingTimeout passes; the last status read is
            // kept either way.
            dialogResult = RunWithRetry(parentWindow, "Waiting for the cover to be closed", () =>
                WithPort(PortTimeout, false, port => status = PollStatus(port, pollingTimeout, s => !s.CoverOpen)));
            // A null status means no status was read, for example after Cancel, and both results
            // then report false.
            isCoverClosed = status != null && !status.CoverOpen;
            isPaperSeparatorError = status != null && status.PaperSeparatorError;
        }

        public void GetPrinterStatus(IWin32Window parentWindow, out StarPrinterStatus starPrinterStatus, out DialogResult dialogResult)
        {
            StarPrinterStatus status = null;
            // starPrinterStatus stays null when the user cancels.
            dialogResult = RunWithRetry(parentWindow, "Reading the printer status", () => WithPort(PortTimeout, false, port => status = port.GetParsedStatus()));
            starPrinterStatus = status;
        }

        public void GetMediaInitState(IWin32Window parentWindow, out bool isRegistered, out DialogResult dialogResult)
        {
            bool registered = false;
            dialogResult = RunWithRetry(parentWindow, "Reading the media setting", () => WithPort(PortTimeout, false, port =>
            {
                // The reply is read on the same port right after the request, and ReadAfter skips
                // any bytes that arrive before the echoed request.
                Write(port, MediaInitStateReadRequest, PortTimeout);
                // Any byte other than Registered, UnRegistered included, counts as not registered.
                // No answer within PortTimeout throws and offers Retry.
                registered = ReadAfter(port, MediaInitStateReadRequest, PortTimeout) == (byte)MediaInitState.Registered;
            }));
            isRegistered = registered;
        }

        public void SetMediaInitState(IWin32Window parentWindow, bool register, out DialogResult dialogResult)
        {
            byte state = (byte)(register ? MediaInitState.Registered : MediaInitState.UnRegistered);
            dialogResult = RunWithRetry(parentWindow, "Writing the media setting", () =>
                WithPort(PortTimeout, false, port => Write(port, MediaInitStateWriteHeader.Concat(new[] { state }).ToArray(), PortTimeout)));
        }

        public void GetStarConfigurationValue(IWin32Window parentWindow, string key, out string value, out DialogResult dialogResult)
        {
            string result = "";
            dialogResult = RunWithRetry(parentWindow, "Reading the printer settings", () =>
            {
                string json = NewStarPrinterWrapper().GetStarConfigurationAsync().GetAwaiter().GetResult();
                // value stays "" after Cancel; otherwise it is whatever JsonUtil returns for the
                // key.
                result = new JsonUtil().GetJsonValue(json, key);
            });
            value = result;
        }

        private IStarPrinterWrapper NewStarPrinterWrapper()
        {
            return WrapperFactory.I.New_StarPrinterWrapper(this.PortName);
        }

        private void WithPort(int openPortTimeout, bool checkOnlineStatus, Action<IPort> work)
        {
            // GetPort sits outside the try, so a failure to open leaves nothing to release. After
            // that the port is released even when the offline check or the work throws, and the
            // exception reaches RunWithProgress.
            IPort port = StarIOFactory.I.GetPort(this.PortName, this.PortSettings, openPortTimeout);
            try
            {
                if (checkOnlineStatus && !port.GetOnlineStatus()) throw new PortException("The printer is offline.");
                work(port);
            }
            finally
            {
                StarIOFactory.I.ReleasePort(port);
            }
        }

        /// <summary>
        /// WritePort may take fewer bytes than offered, so the loop sends the rest from the written
        /// offset until every byte is out. The timeout is checked only between calls, so a single
        /// blocking call can outlast it.
        /// </summary>
        private static void Write(IPort port, byte[] data, int timeout)
        {
            var stopwatch = Stopwatch.StartNew();
            uint written = 0;
            while (written < data.Length)
            {
                if (stopwatch.ElapsedMilliseconds > timeout) throw new PortException("Writing to the printer timed out.");
                written += port.WritePort(data, written, (uint)data.Length - written);
            }
        }

        /// <summary>
        /// Reads until the header has come, and returns the byte that follows it.
        /// </summary>
        private static byte ReadAfter(IPort port, byte[] header, int timeout)
        {
            var stopwatch = Stopwatch.StartNew();
            var received = new List<byte>();
            var buffer = new byte[256];
            while (stopwatch.ElapsedMilliseconds < timeout)
            {
                // Every byte read is kept, so a header split across two reads is still found.
                uint count = port.ReadPort(ref buffer, 0, (uint)buffer.Length);
                received.AddRange(buffer.Take((int)count));
                // The bound leaves room for the byte after a match. For example, a 7-byte header
                // with 7 bytes received waits for more, while 8 bytes return received[7].
                for (int i = 0; i + header.Length < received.Count; i++)
                {
                    if (received.Skip(i).Take(header.Length).SequenceEqual(header)) return received[i + header.Length];
                }
            }
            // Reached when the header and the byte after it have not arrived within the timeout.
            throw new PortException("The printer did not answer.");
        }

        private static StarPrinterStatus PollStatus(IPort port, int timeout, Func<StarPrinterStatus, bool> done)
        {
            var stopwatch = Stopwatch.StartNew();
            // The first read comes before any sleep, so a condition already met returns at once.
            // On timeout the last status is returned and callers test it themselves.
            StarPrinterStatus status = port.GetParsedStatus();
            while (!done(status) && stopwatch.ElapsedMilliseconds < timeout)
            {
                System.Threading.Thread.Sleep(StatusPollInterval);
                status = port.GetParsedStatus();
            }
            return status;
        }

        /// <summary>
        /// Runs the work on a worker while the progress display is shown, and returns the error
        /// message of a failure, or null. A call from a worker (the media wizard's paper type
        /// load) shows the display on the parent window's thread: under Mono a second window
        /// thread would use the X display beside the first.
        /// </summary>
        private static string RunWithProgress(IWin32Window parentWindow, string title, ProgressBarStyle style, int maximum, Action<IProgressDisplay> work)
        {
            var window = parentWindow as Control;
            // A call from another thread is re-entered on the window's thread through Invoke,
            // which blocks the caller until the whole run has ended.
            if (window != null && window.InvokeRequired) return (string)window.Invoke(new Func<string>(() => RunWithProgress(parentWindow, title, style, maximum, work)));
            IProgressDisplay display = ProgressDisplayFactory.I.New_ProgressDisplay();
            display.Title = title;
            display.Style = style;
            // A maximum of zero, which RunWithRetry passes, leaves the display's own maximum.
            if (maximum > 0) display.Maximum = maximum;
            string error = null;
            var worker = new System.Threading.Thread(() =>
            {
                try
                {
                    work(display);
                }
                catch (Exception e)
                {
                    // Only the message is kept, and null means the work finished without an
                    // exception.
                    error = e.Message;
                }
                finally
                {
                    // Closing in finally removes the display after a failure too.
                    display.Close();
                }
            });
            worker.Start();
            // The worker starts before the display is shown, and Join then waits for it, so error
            // is final when it is returned.
            display.Show(parentWindow);
            worker.Join();
            return error;
        }

        private static DialogResult RunWithRetry(IWin32Window parentWindow, string title, Action work)
        {
            while (true)
            {
                // The bar is a marquee with no steps, so the work ignores the display.
                string error = RunWithProgress(parentWindow, title, ProgressBarStyle.Marquee, 0, display => work());
                if (error == null) return DialogResult.OK;
                // Any answer but Retry, closing the box included, ends with Cancel; Retry runs the
                // whole work again from the start.
                if (ShowMessage(parentWindow, error, MessageBoxButtons.RetryCancel) != DialogResult.Retry) return DialogResult.Cancel;
            }
        }

        private static DialogResult ShowMessage(IWin32Window parentWindow, string error, MessageBoxButtons buttons)
        {
            var window = parentWindow as Control;
            // Marshalled like RunWithProgress, so the message box opens on the window's thread.
            if (window != null && window.InvokeRequired) return (DialogResult)window.Invoke(new Func<DialogResult>(() => ShowMessage(parentWindow, error, buttons)));
            return MsgBoxFactory.I.New_MsgBoxProvider().Show(parentWindow, "The printer could not be reached.\n" + error, "Printer Utility", buttons, MessageBoxIcon.Warning);
        }
    }
}
