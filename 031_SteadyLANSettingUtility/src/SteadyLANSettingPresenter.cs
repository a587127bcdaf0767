/*
 * Presents a form for reading and changing one printer network setting over a port opened through
 * the StarIO factory, with slow port work done on background threads. On load it checks the
 * firmware version, identifies the model and rejects some models. It then starts ReloadSettings,
 * which enables the form's choices for that model, asks the printer for the current value and
 * checks the matching radio button. The store button may ask for confirmation and, for MCL32, may
 * check the tether LAN configuration first. It then starts StoreSettings, which sends the command
 * for the chosen button, waits for the printer to reboot, restarts the print spooler and closes
 * the form. Every operation shares the single port field: it opens it through GetPort and releases
 * it in a finally block. The load handler must run first, because it sets msgBoxProvider, portName
 * and modelName, which the other handlers read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MivaDex.Helpers.MsgBox;
using MivaDex.Helpers.ProgressDisplay;
using MivaDex.Helpers.Threading;
using MivaDex.StarConfigurationFormatHelpers;
using MivaDex.StarIO;
using MivaDex.VelvoRiaHelpers.StarPrinterWrapper;

namespace SteadyLANSettingUtility
{
    /// <summary>
    /// Event handler for Presenter
    /// </summary>
    class SteadyLANSettingPresenter
    {
        #region fields

        /// <summary>
        /// Form interface that every handler reads and writes. The worker threads reach it through
        /// Invoke so that control state is touched on the UI thread.
        /// </summary>
        private ISteadyLANSettingForm view;

        /// <summary>
        /// The one open port shared by all operations. Each operation opens it with GetPort and
        /// releases it in its finally block, then sets it to null so a later release is skipped.
        /// </summary>
        private IPort port;
        /// <summary>
        /// Set from the form's current port info in the load handler and empty until then. Used to
        /// open the port, to build the configuration wrapper and to detect USB ports by their
        /// "USBPRN" prefix.
        /// </summary>
        private string portName = string.Empty;
        /// <summary>
        /// Passed unchanged to every GetPort call.
        /// </summary>
        private string portSettings = string.Empty;
        /// <summary>
        /// Milliseconds. Used both as the port open timeout and as the deadline of the
        /// ReloadSettings read loop.
        /// </summary>
        private int timeout = 5000;
        /// <summary>
        /// Created in WhenSteadyLANSettingFormLoaded, so every other handler that shows a message
        /// depends on the load event having run first.
        /// </summary>
        private IMsgBoxProvider msgBoxProvider;
        /// <summary>
        /// Shared buffer for the last command built. In StoreSettings it is filled inside a
        /// synchronous Invoke and read by the worker after Invoke returns.
        /// </summary>
        private byte[] commands;
        private string printerModel = string.Empty;

        /// <summary>
        /// Model Name
        /// </summary>
        private enum ModelName
        {
            /// <summary>
            /// Results of identifyModelName. The load handler treats MCP20, MCP20B, MCP30, POP10
            /// and Unknown as unsupported, and the other handlers branch on the remaining values.
            /// </summary>
            MCP20 = 0,
            MCP20B,
            MCP21LB,
            MCP30,
            MCP31L,
            MCP31LB,
            MCP31C,
            MCP31CB,
            MCP31CI,
            MCP31CBI,
            POP10,
            MCL32,
            Unknown,
        }

        /// <summary>
        /// Set once by the load handler. It decides the enabled choices, the tether LAN check, the
        /// reboot wait and which manual opens.
        /// </summary>
        private ModelName modelName;

        #endregion
        #region constructor
        /// <summary>
        /// constructor
        /// </summary>
        public SteadyLANSettingPresenter (ISteadyLANSettingForm _view)
        {
            // The view is stored before subscribing, because any handler the form raises reads
            // this field.
            view = _view;

            view.SubscribeStoreSettingButtonClickedEvent (new StoreSettingButtonClickedEventHandler (WhenStoreSettingButtonClicked));
            view.SubscribeReloadSettingButtonClickedEvent (new ReloadSettingButtonClickedEventHandler (WhenReloadSettingButtonClicked));
            view.SubscribeSteadyLANSettingFormLoadedEvent (new SteadyLANSettingFormLoadedEventHandler (WhenSteadyLANSettingFormLoaded));
            view.SubscribeManualLinkClickedEvent (new ManualLinkClickedEventHandler (WhenManualLinkClicked));
        }
        #endregion

        #region event handler

        /// <summary>
        /// When Store Setting button clicked
        /// </summary>
        private async void WhenStoreSettingButtonClicked ()
        {
            // Both notices can apply at once, so the text is accumulated and the user confirms a
            // single combined dialog.
            bool confirm = false;
            string confirmMessage = "";

            // The Windows notice comes first and ends with a blank line so that the USB notice,
            // when added, starts a new paragraph.
            if (view.WindowsSteadyLANChecked)
            {
                confirm = true;
                confirmMessage = confirmMessage + Properties.Resources.Msg_StoreResult_Notice_Message_Windows + "\n\n";
            }

            // Port names with the "USBPRN" prefix get the USB notice. Before the load handler
            // runs, portName is empty and never matches.
            if (portName.StartsWith ("USBPRN"))
            {
                confirm = true;
                confirmMessage += Properties.Resources.Msg_StoreResult_Notice_Message_USB;
            }

            if (confirm)
            {
                // Control.FromHandle returns null when the main window handle does not belong to a
                // control of this process. The dialog then has no owner.
                IWin32Window owner = Control.FromHandle (Process.GetCurrentProcess ().MainWindowHandle);

                // Cancel leaves the handler before anything is sent, and no port is opened on this
                // path.
                if (msgBoxProvider.Show (owner, confirmMessage, Properties.Resources.Msg_StoreResult_Notice_Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                {
                    return;
                }
            }

            // The extra check runs only when MCL32 is storing the all-OS choice, which is the only
            // choice ReloadSettings enables for that model.
            if (this.modelName == ModelName.MCL32 && view.SteadyLANALLEnableChecked)
            {
                // A failure to read the configuration is shown as a port error and stores nothing.
                // The progress display is not shown yet at this point.
                bool tetherLANEnabled;
                try
                {
                    // The await keeps the UI thread free while the configuration is fetched.
                    // IsTetherLANEnabled turns every failure into a plain Exception, and the catch
                    // below reports it.
                    tetherLANEnabled = await IsTetherLANEnabled ();
                }
                catch (Exception)
                {
                    msgBoxProvider.Show (Control.FromHandle (Process.GetCurrentProcess ().MainWindowHandle), Properties.Resources.String_PortException, Properties.Resources.String_MessageBoxCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // When tether LAN is reported enabled, a second warning must be accepted before
                // the store continues. Cancel leaves without sending.
                if (tetherLANEnabled)
                {
                    IWin32Window owner = Control.FromHandle (Process.GetCurrentProcess ().MainWindowHandle);

                    if (msgBoxProvider.Show (owner, Properties.Resources.String_Warning_Apply_Message, Properties.Resources.Msg_StoreResult_Notice_Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                    {
                        return;
                    }
                }
            }

            // Marquee progress display handed to the worker thread, which closes it on every path,
            // including success and both error paths.
            IProgressDisplay disp = MivaDex.Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay ();
            disp.Title = Properties.Resources.Msg_SendingData_Message;
            disp.Size = new Size (200, 60);
            disp.Style = ProgressBarStyle.Marquee;
            disp.MarqueeAnimationSpeed = 20;

            // Start thread to send commands to printer
            MivaDex.Helpers.Threading.Factory.I.New_Thread (StoreSettings).Start (disp);
            // Shown after the worker starts, so the worker may be running before the display is
            // visible.
            disp.Show ();
        }

        /// <summary>
        /// Determines whether this instance is tether lan enabled.
        /// </summary>
        /// <returns><c>true</c> if this instance is tether lan enabled; otherwise, <c>false</c>.</returns>
        private async Task<bool> IsTetherLANEnabled ()
        {
            // This wrapper is built from portName on its own and does not use or change the shared
            // port field.
            IStarPrinterWrapper starPrinter = MivaDex.VelvoRiaHelpers.StarPrinterWrapper.Factory.I.New_StarPrinterWrapper (portName);
            try
            {
                // The null argument and the 60000 timeout are passed straight to the library. The
                // returned string is the JSON configuration that ParseTetherLANEnabled reads.
                var result = await starPrinter.GetStarConfigurationAsync (null, 60000);
                return ParseTetherLANEnabled (result);
            }
            catch
            {
                // Any failure of the fetch or the parse becomes a plain Exception with no details.
                // WhenStoreSettingButtonClicked reports it as a port error.
                throw new Exception ();
            }
        }

        /// <summary>
        /// Parses the tether LAN enabled.
        /// </summary>
        /// <returns><c>true</c>, if tether LAN enabled was parsed, <c>false</c> otherwise.</returns>
        /// <param name="starconfiguration">Starconfiguration.</param>
        private bool ParseTetherLANEnabled (string starconfiguration)
        {
            // Stays false unless the first configuration entry says otherwise.
            bool enabled = false;
            JsonUtil jsonUtil = new JsonUtil ();
            // Deserializes the configuration JSON into the settings object whose first
            // configuration entry is read below.
            var starPrinterSettings = jsonUtil.DeserializeStarConfigurationFormat (starconfiguration);

            // Only the first configuration entry is examined. The check is a substring test, so
            // any TetherLANControl text containing "enabled" counts as enabled.
            if (starPrinterSettings.Configurations [0].TetherLAN.TetherLANControl.Contains ("enabled"))
            {
                enabled = true;
            }
            return enabled;

        }

        /// <summary>
        /// Store Settings
        /// </summary>
        /// <param name="parameter">Parameter.</param>
        private void StoreSettings (object parameter)
        {

            // The thread start passes the progress display as its parameter, so this cast relies
            // on StoreSettings being started only with an IProgressDisplay.
            IProgressDisplay disp = (IProgressDisplay)parameter;

            // The owner is captured once on the worker thread and used later inside the UI-thread
            // Invoke calls.
            IntPtr handle = Process.GetCurrentProcess ().MainWindowHandle;
            IWin32Window owner = Control.FromHandle (handle);

            try
            {
                // GetPort returns false for a null or offline port. If the port is offline, the
                // field stays set and the finally block releases it.
                if (!GetPort ())
                {
                    throw new Exception (Properties.Resources.String_PortException);
                }

                // The radio buttons are read on the UI thread. Invoke blocks until the delegate
                // finishes, so commands is assigned before WritePort uses it.
                view.Invoke (new MethodInvoker (() =>
                    {
                        // The buttons are tested in the order iOS, Android, Windows, all. If none
                        // is checked, the disable command is used. The five arrays differ only in
                        // the ninth byte, and ReloadSettings maps the printer's reply byte back
                        // onto these same buttons.
                        if (view.iOSSteadyLANChecked)
                        {
                            // for iOS only
                            commands = new byte [] { 0x1b, 0x1d, 0x29, 0x4e, 0x03, 0x00, 0x39, 0x01, 0x01,
                        0x1b, 0x1d, 0x29, 0x4e, 0x03, 0x00, 0x70, 0x01, 0x00 };
                        }
                        else if (view.AndroidSteadyLANChecked)
                        {
                            // for Android only
                            commands = new byte [] { 0x1b, 0x1d, 0x29, 0x4e, 0x03, 0x00, 0x39, 0x01, 0x02,
                        0x1b, 0x1d, 0x29, 0x4e, 0x03, 0x00, 0x70, 0x01, 0x00 };
                        }
                        else if (view.WindowsSteadyLANChecked)
                        {
                            // for Windows only
                            commands = new byte [] { 0x1b, 0x1d, 0x29, 0x4e, 0x03, 0x00, 0x39, 0x01, 0x03,
                        0x1b, 0x1d, 0x29, 0x4e, 0x03, 0x00, 0x70, 0x01, 0x00 };
                        }
                        else if (view.SteadyLANALLEnableChecked)
                        {
                            // The ninth byte here, 0x80, is the value ReloadSettings maps back to
                            // SteadyLANALLEnableChecked.
                            commands = new byte [] { 0x1b, 0x1d, 0x29, 0x4e, 0x03, 0x00, 0x39, 0x01, 0x80,
                            0x1b, 0x1d, 0x29, 0x4e, 0x03, 0x00, 0x70, 0x01, 0x00 };
                        }

                        else
                        {
                            // for disable all
                            commands = new byte [] { 0x1b, 0x1d, 0x29, 0x4e, 0x03, 0x00, 0x39, 0x01, 0x00,
                        0x1b, 0x1d, 0x29, 0x4e, 0x03, 0x00, 0x70, 0x01, 0x00 };
                        }
                    }));

                // Send the commands to the printer
                if (WritePort (commands) != commands.Length)
                {
                    // WritePort loops until every byte is written or throws PortException. When it
                    // returns, the count equals commands.Length, for example 18 for these arrays.
                    throw new Exception (Properties.Resources.String_PrinterDataSend_Failed);
                }

                // Release the port
                if (port != null)
                {
                    // The port is released before the reboot wait and the spooler restart. It is
                    // set to null so the finally block does not release it again.
                    MivaDex.StarIO.Factory.I.ReleasePort (port);
                    port = null;
                }


                // After transmission, wait for a while to allow printer to reboot.
                Thread.Sleep (this.GetNeededTimeoutForSettings ());

                // Runs on the worker thread after the wait. Both spooler commands run to exit
                // before the success dialog appears.
                RestartPrintSpooler ();

                // Close progress display
                disp.Close ();

                // Success is reported only after the wait and the spooler restart. Closing the
                // view happens on the UI thread once the dialog is dismissed.
                view.Invoke (new MethodInvoker (() =>
                    {
                        // Show the information dialog box
                        msgBoxProvider.Show (owner, Properties.Resources.Msg_StoreResult_Success_Message, Properties.Resources.Msg_StoreResult_Success_Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        view.Close ();
                    }));
            }
            catch (MivaDex.StarIO.PortException)
            {
                // PortException comes from WritePort. GetPort wraps its own failures in a plain
                // Exception, and those reach the next catch with the same port message.
                view.Invoke (new MethodInvoker (() =>
                    {
                        msgBoxProvider.Show (owner, Properties.Resources.String_PortException, Properties.Resources.String_MessageBoxCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }));
                disp.Close ();
            }
            catch (Exception ex)
            {
                // Shows the exception's own message, such as the resource text thrown above for a
                // failed open or send.
                view.Invoke (new MethodInvoker (() =>
                    {
                        msgBoxProvider.Show (owner, ex.Message, Properties.Resources.String_MessageBoxCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }));
                disp.Close ();
            }
            finally
            {
                // Releases the port on the error paths where it is still open, such as a failed
                // send or an offline port from GetPort.
                if (port != null)
                {
                    MivaDex.StarIO.Factory.I.ReleasePort (port);
                    port = null;
                }
            }

        }

        /// <summary>
        /// Returns the Thread.Sleep duration in milliseconds after a store. For example, MCL32
        /// waits 30000, which is 30 seconds, and every other model waits 5000.
        /// </summary>
        private int GetNeededTimeoutForSettings ()
        {
            int neededTimeout = 5000;

            // MCL32 need 30 or more [sec] for rebooting
            if (this.modelName == ModelName.MCL32)
            {
                neededTimeout = 30000;
            }

            return neededTimeout;
        }

        /// <summary>
        /// Stops and then starts the spooler service through the command interpreter. Each command
        /// runs hidden and is waited on before the next one starts, so the start always follows a
        /// finished stop.
        /// </summary>
        private void RestartPrintSpooler ()
        {
            Process cmd;

            // Run the stop command
            cmd = new Process ();
            // ComSpec holds the path of the system command interpreter. UseShellExecute must be
            // false for output redirection and CreateNoWindow to take effect.
            cmd.StartInfo.FileName = System.Environment.GetEnvironmentVariable ("ComSpec");
            cmd.StartInfo.UseShellExecute = false;
            cmd.StartInfo.RedirectStandardOutput = true;
            cmd.StartInfo.RedirectStandardInput = false;
            cmd.StartInfo.CreateNoWindow = true;
            // /c makes the interpreter run the command and exit, so WaitForExit returns when the
            // command finishes.
            cmd.StartInfo.Arguments = "/c net stop spooler";
            cmd.Start ();
            cmd.WaitForExit ();
            cmd.Close ();

            // Run the start command
            cmd = new Process ();
            // A fresh Process is built for the start command after the stop process has exited and
            // been closed.
            cmd.StartInfo.FileName = System.Environment.GetEnvironmentVariable ("ComSpec");
            cmd.StartInfo.UseShellExecute = false;
            cmd.StartInfo.RedirectStandardOutput = true;
            cmd.StartInfo.RedirectStandardInput = false;
            cmd.StartInfo.CreateNoWindow = true;
            // Runs only after the stop command has fully exited.
            cmd.StartInfo.Arguments = "/c net start spooler";
            cmd.Start ();
            cmd.WaitForExit ();
            cmd.Close ();
        }

        /// <summary>
        /// When Reload Setting button clicked
        /// </summary>
        private void WhenReloadSettingButtonClicked ()
        {

            // Same display setup as the store handler. The worker thread closes it when the read
            // ends.
            IProgressDisplay disp = MivaDex.Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay ();
            disp.Title = Properties.Resources.Msg_SendingData_Message;
            disp.Size = new Size (200, 60);
            disp.Style = ProgressBarStyle.Marquee;
            disp.MarqueeAnimationSpeed = 20;
            disp.Maximum = 1;
            // Start thread to receive commands to printer
            MivaDex.Helpers.Threading.Factory.I.New_Thread (ReloadSettings).Start (disp);
            disp.Show ();
        }

        /// <summary>
        /// Reload Settings
        /// </summary>
        /// <param name="parameter">Parameter.</param>
        private void ReloadSettings (object parameter)
        {
            // The reply can arrive over several reads, so bytes accumulate here until a complete
            // header-to-footer frame is found.
            List<byte> receivedDataList = new List<byte> ();
            // Started only after the request is written, so the timeout measures time spent
            // waiting for the reply.
            Stopwatch stw = new Stopwatch ();
            IProgressDisplay disp = (IProgressDisplay)parameter;

            IntPtr handle = Process.GetCurrentProcess ().MainWindowHandle;
            IWin32Window owner = Control.FromHandle (handle);
            // The same enabling table appears twice: once through Invoke when called off the UI
            // thread, and once directly otherwise. Both copies must change together.
            if (view.InvokeRequired_iOSEnableRadioButton)
            {
                // requireing background thread to main thread
                view.Invoke (new MethodInvoker (() =>
                    {
                        // Enabled choices per model: MCP21LB, MCP31L and MCP31LB get iOS only;
                        // MCP31C and MCP31CB get Android and Windows; MCL32 gets the all-OS choice
                        // only; MCP31CI and MCP31CBI get all four. Any other model leaves the
                        // enabled state unchanged.
                        if (this.modelName == ModelName.MCP21LB || this.modelName == ModelName.MCP31L || this.modelName == ModelName.MCP31LB)
                        {
                            view.iOSSteadyLANEnabled = true;
                            view.AndroidSteadyLANEnabled = false;
                            view.WindowsSteadyLANEnabled = false;
                            view.AllOsSteadyLANEnabled = false;
                        }
                        else if (this.modelName == ModelName.MCP31C || this.modelName == ModelName.MCP31CB)
                        {
                            view.iOSSteadyLANEnabled = false;
                            view.AndroidSteadyLANEnabled = true;
                            view.WindowsSteadyLANEnabled = true;
                            view.AllOsSteadyLANEnabled = false;
                        }
                        else if (this.modelName == ModelName.MCL32)
                        {
                            view.iOSSteadyLANEnabled = false;
                            view.AndroidSteadyLANEnabled = false;
                            view.WindowsSteadyLANEnabled = false;
                            view.AllOsSteadyLANEnabled = true;
                        }
                        else if (this.modelName == ModelName.MCP31CI || this.modelName == ModelName.MCP31CBI)
                        {
                            view.iOSSteadyLANEnabled = true;
                            view.AndroidSteadyLANEnabled = true;
                            view.WindowsSteadyLANEnabled = true;
                            view.AllOsSteadyLANEnabled = true;
                        }
                    }));
            }
            else
            {
                // Same model table as the Invoke branch above, applied directly on the calling
                // thread.
                if (this.modelName == ModelName.MCP21LB || this.modelName == ModelName.MCP31L || this.modelName == ModelName.MCP31LB)
                {
                    view.iOSSteadyLANEnabled = true;
                    view.AndroidSteadyLANEnabled = false;
                    view.WindowsSteadyLANEnabled = false;
                    view.AllOsSteadyLANEnabled = false;
                }
                else if (this.modelName == ModelName.MCP31C || this.modelName == ModelName.MCP31CB)
                {
                    view.iOSSteadyLANEnabled = false;
                    view.AndroidSteadyLANEnabled = true;
                    view.WindowsSteadyLANEnabled = true;
                    view.AllOsSteadyLANEnabled = false;
                }
                else if (this.modelName == ModelName.MCL32)
                {
                    view.iOSSteadyLANEnabled = false;
                    view.AndroidSteadyLANEnabled = false;
                    view.WindowsSteadyLANEnabled = false;
                    view.AllOsSteadyLANEnabled = true;
                }
                else if (this.modelName == ModelName.MCP31CI || this.modelName == ModelName.MCP31CBI)
                {
                    view.iOSSteadyLANEnabled = true;
                    view.AndroidSteadyLANEnabled = true;
                    view.WindowsSteadyLANEnabled = true;
                    view.AllOsSteadyLANEnabled = true;
                }
            }

            // Conection of the port
            try
            {
                // Opens the port for this read. The finally block at the end releases it whether
                // the read succeeds or fails.
                if (!GetPort ())
                {
                    throw new Exception (Properties.Resources.String_PortException);
                }

                // Specify the commands to send to the printer
                commands = new byte [] { 0x1b, 0x1d, 0x29, 0x4e, 0x02, 0x00, 0x49, 0x01 };

                // Send the commands to the printer
                if (WritePort (commands) != commands.Length)
                {
                    throw new Exception (Properties.Resources.String_PrinterDataSend_Failed);
                }

                // Wait for sending command is completed
                stw.Start ();

                // Data received
                byte [] receiveData = null;
                // The reply frame is found by the same eight bytes as the request followed by a
                // 0x0A 0x00 footer. The payload is the bytes between them.
                List<byte> headerPattern;
                List<byte> fotterPattern;
                int headerPatternPos;
                int fotterPatternPos;
                // Polls every 200 ms. With a timeout of 5000 ms, the loop gives up after about 25
                // polls without a complete frame.
                while (true)
                {
                    Thread.Sleep (200);

                    // Receive commands from printer
                    receiveData = ReadPort ();

                    // If received data is null
                    if (receiveData == null)
                    {
                        // Check that timeout has elapsed
                        if (stw.ElapsedMilliseconds >= timeout)
                        {
                            // A TimeoutException has no resource message, so the general catch
                            // shows the framework's default text.
                            throw new TimeoutException ();
                        }
                        continue;
                    }

                    // Receive the print results for all pages contained in the receive data
                    receivedDataList.AddRange (receiveData);

                    // The patterns are rebuilt and the positions reset on each pass.
                    // doPatternMatch always rescans the whole accumulated list from the start.
                    headerPattern = new List<byte> (new byte [] { 0x1B, 0x1D, 0x29, 0x4E, 0x02, 0x00, 0x49, 0x01 });
                    fotterPattern = new List<byte> (new byte [] { 0x0A, 0x00 });
                    headerPatternPos = -1;
                    fotterPatternPos = -1;

                    // Analyze reception data, Store data 
                    doPatternMatch (receivedDataList, headerPattern, fotterPattern, out headerPatternPos, out fotterPatternPos);

                    // When pattern matching fails, it retries until it takes more than the time specified by timeout parameter
                    if (!doPatternMatch (receivedDataList, headerPattern, fotterPattern, out headerPatternPos, out fotterPatternPos))
                    {
                        // A partial frame does not count as progress: the same deadline from the
                        // stopwatch still applies.
                        if (stw.ElapsedMilliseconds >= timeout)
                        {
                            throw new TimeoutException ();
                        }

                        continue;
                    }
                    else
                    {
                        // Leaves the loop with headerPatternPos and fotterPatternPos pointing at
                        // the matched frame.
                        break;
                    }

                }

                // Keeps only the payload. For example, with the 8-byte header at 0 and the footer
                // at 9, this is GetRange(8, 1), a single byte.
                receivedDataList = receivedDataList.GetRange (headerPatternPos + headerPattern.Count, fotterPatternPos - headerPatternPos - headerPattern.Count);

                // Data has been received normally
                if (view.InvokeRequired_iOSEnableRadioButton)
                {
                    // requireing background thread to main thread
                    view.Invoke (new MethodInvoker (() =>
                        {
                            // The first payload byte selects the button: 0x80 all, 0x01 iOS, 0x02
                            // Android, 0x03 Windows, and any other value selects disable. This
                            // mirrors the ninth byte of the StoreSettings commands.
                            if (receivedDataList [0].Equals ((byte)0x80))
                            {
                                view.SteadyLANALLEnableChecked = true;
                            }
                            else if (receivedDataList [0].Equals ((byte)0x01))
                            {
                                view.iOSSteadyLANChecked = true;
                            }
                            else if (receivedDataList [0].Equals ((byte)0x02))
                            {
                                view.AndroidSteadyLANChecked = true;
                            }
                            else if (receivedDataList [0].Equals ((byte)0x03))
                            {
                                view.WindowsSteadyLANChecked = true;
                            }
                            else
                            {
                                view.SteadyLANDisableChecked = true;
                            }
                        }));
                }
                else
                {
                    // Same byte-to-button mapping as the Invoke branch, applied directly when no
                    // marshaling is needed.
                    if (receivedDataList [0].Equals ((byte)0x80))
                    {
                        view.SteadyLANALLEnableChecked = true;
                    }
                    else if (receivedDataList [0].Equals ((byte)0x01))
                    {
                        view.iOSSteadyLANChecked = true;
                    }
                    else if (receivedDataList [0].Equals ((byte)0x02))
                    {
                        view.AndroidSteadyLANChecked = true;
                    }
                    else if (receivedDataList [0].Equals ((byte)0x03))
                    {
                        view.WindowsSteadyLANChecked = true;
                    }
                    else
                    {
                        view.SteadyLANDisableChecked = true;
                    }
                }

                // Close progress display
                disp.Close ();

            }
            catch (MivaDex.StarIO.PortException)
            {
                // Reached when WritePort finds the port null or offline, or when a write returns
                // zero bytes.
                view.Invoke (new MethodInvoker (() =>
                    {
                        msgBoxProvider.Show (owner, Properties.Resources.String_PortException, Properties.Resources.String_MessageBoxCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }));

                // The progress display is closed after the error dialog has been dismissed.
                disp.Close ();
            }
            catch (Exception ex)
            {
                // Covers failures to open the port or send the request, timeouts, and any other
                // exception raised while parsing the reply.
                view.Invoke (new MethodInvoker (() =>
                    {
                        msgBoxProvider.Show (owner, ex.Message, Properties.Resources.String_MessageBoxCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }));

                disp.Close ();
            }
            finally
            {
                // Runs after every outcome, so the port is never left open once ReloadSettings
                // ends.
                if (port != null)
                {
                    MivaDex.StarIO.Factory.I.ReleasePort (port);
                    port = null;
                }
            }
        }

        /// <summary>
        /// when SteadyLAN Setting Form Loaded event 
        /// </summary>
        private void WhenSteadyLANSettingFormLoaded ()
        {
            // Created first, because both CheckSupportVersion and the catch blocks below may show
            // messages.
            msgBoxProvider = MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider ();
            IntPtr handle = Process.GetCurrentProcess ().MainWindowHandle;
            Control owner = Control.FromHandle (handle);

            try
            {
                // The port name and model come from the form, and the port name is shown back on
                // the form as the connection name.
                portName = view.CurrentPortInfo.PortName;
                printerModel = view.CurrentModelName;
                view.CurrentConnectionName = portName;

                // CheckSupportVersion has already warned the user when it returns false, so the
                // form is simply closed here.
                if (!CheckSupportVersion (owner))
                {
                    view.Close ();
                }
                else
                {
                    // identifyModelName opens and releases its own port, separately from
                    // CheckSupportVersion.
                    modelName = identifyModelName ();
                    // Unsupported models become an exception whose message the general catch shows
                    // before closing the form.
                    if (modelName == ModelName.MCP20 || modelName == ModelName.MCP20B || modelName == ModelName.MCP30 || modelName == ModelName.POP10 || modelName == ModelName.Unknown)
                    {
                        throw new Exception (Properties.Resources.String_Not_Supported_Model);
                    }
                    else
                    {
                        // The reload runs on a worker thread, and the load handler returns right
                        // after showing the display.
                        IProgressDisplay disp = MivaDex.Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay ();
                        disp.Title = Properties.Resources.Msg_SendingData_Message;
                        disp.Size = new Size (200, 60);
                        disp.Style = ProgressBarStyle.Marquee;
                        disp.MarqueeAnimationSpeed = 20;
                        disp.Maximum = 0;
                        // Start thread to receive commands to printer
                        MivaDex.Helpers.Threading.Factory.I.New_Thread (ReloadSettings).Start (disp);
                        disp.Show ();
                    }

                }
            }
            catch (MivaDex.StarIO.PortException)
            {
                // For example, identifyModelName throws PortException when the capability reply
                // has no complete frame.
                msgBoxProvider.Show (owner, Properties.Resources.String_PortException, Properties.Resources.String_MessageBoxCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                view.Close ();
            }
            catch (Exception ex)
            {
                // Shows the message of any other failure, such as an unsupported model or an error
                // rethrown by CheckSupportVersion, and then closes the form.
                msgBoxProvider.Show (owner, ex.Message, Properties.Resources.String_MessageBoxCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                view.Close ();
            }
        }

        /// <summary>
        /// Maps the firmware model string to a ModelName. For two model strings it also sends a
        /// capability request, waits 800 ms and reads once. It then drops the header plus two bytes
        /// and the footer, and splits the rest as ASCII on commas. For example, with the 7-byte
        /// header at 0 and the footer at 20, the payload is GetRange(9, 11).
        /// </summary>
        private ModelName identifyModelName ()
        {
            List<byte> receivedDataList = new List<byte> ();

            try
            {

                if (!GetPort ())
                {
                    throw new Exception (Properties.Resources.String_PortException);
                }


                // Get firmware infomation - to check if this printer is mC-Print2 or mC-Print3
                Dictionary<string, string> firmInfo = new Dictionary<string, string> ();
                firmInfo = GetFirmwareVersion ();

                // Indexing a Dictionary throws KeyNotFoundException if the firmware information
                // has no "ModelName" key. The load handler's general catch then shows that
                // message.
                string modelName = firmInfo ["ModelName"];

                if (modelName.Equals ("mC-Print2") || modelName.Equals ("mC-Print3"))
                {
                    // For mC-Print2 / mC-Print3
                    byte [] commands = new byte [] { 0x1B, 0x1D, 0x29, 0x49, 0x03, 0x00, 0x33, 0x00, 0x00 };

                    // The return value is not checked here. The 800 ms sleep gives the printer
                    // time to reply before a single read.
                    WritePort (commands);
                    Thread.Sleep (800);

                    // Receive commands from printer
                    byte [] receiveData = ReadPort ();
                    // Only one read of at most 64 bytes is made, so the whole capability frame has
                    // to arrive within that read.
                    receivedDataList.AddRange (receiveData);

                    // Get printers capability infomation 

                    List<byte> headerPattern = new List<byte> (new byte [] { 0x1B, 0x1D, 0x29, 0x49, 0x03, 0x00, 0x33 });
                    // Same footer as the setting reply. The header is the first seven bytes of the
                    // request just sent.
                    List<byte> fotterPattern = new List<byte> (new byte [] { 0x0A, 0x00 });
                    int headerPatternPos = -1;
                    int fotterPatternPos = -1;

                    // Analyze reception data, Store data 
                    doPatternMatch (receivedDataList, headerPattern, fotterPattern, out headerPatternPos, out fotterPatternPos);

                    // When pattern matching fails, throw a port exception
                    if (doPatternMatch (receivedDataList, headerPattern, fotterPattern, out headerPatternPos, out fotterPatternPos))
                    {
                        // Normal
                    }
                    else
                    {
                        // The empty message leads the load handler to show its port error text
                        // rather than this exception's message.
                        throw new MivaDex.StarIO.PortException (string.Empty);
                    }

                    // Trim the header and footer
                    receivedDataList = receivedDataList.GetRange (headerPatternPos + 2 + headerPattern.Count, fotterPatternPos - headerPatternPos - 2 - headerPattern.Count);

                    // Convert the byte data to a string
                    List<string> atvList = new List<string> (System.Text.Encoding.ASCII.GetString (receivedDataList.ToArray ()).Split (',')); ;


                    // Identify mC-Print2 printer models (MCP20,MCP20-LB, MCP21LB)
                    if (modelName.Equals ("mC-Print2"))
                    {
                        // Contains compares whole comma-separated tokens. A "USB-A" token gives
                        // MCP21LB, a "BT-I" token gives MCP20B, and anything else gives MCP20.
                        if (atvList.Contains ("USB-A"))
                        {
                            // mC-Print2 MCP21LB
                            return ModelName.MCP21LB;
                        }
                        else if (atvList.Contains ("BT-I"))
                        {
                            // mC-Print2 MCP20-LB
                            return ModelName.MCP20B;
                        }
                        else
                        {
                            // mC-Print2 MCP20
                            return ModelName.MCP20;
                        }
                    }

                    // Identify mC-Print3 printer models (MCP30, MCP31, MCP31-LB, MCP31C, MCP31CB, MCP31CI, MCP31CBI)
                    if (modelName.Equals ("mC-Print3"))
                    {
                        // Order matters only when several tokens are present: "USB-C-I" is tested
                        // before "USB-C", and "USB-C" before "USB-A". A printer with no USB token
                        // is classed as MCP30.
                        if (atvList.Contains ("USB-C-I"))
                        {
                            // mC-Print3 MCP31CBI
                            if (atvList.Contains ("BT-I"))
                            {
                                return ModelName.MCP31CBI;
                            }

                            // mC-Print3 MCP31CI
                            else
                            {
                                return ModelName.MCP31CI;
                            }
                        }
                        else if (atvList.Contains ("USB-C"))
                        {
                            // mC-Print3 MCP31CB
                            if (atvList.Contains ("BT"))
                            {
                                // "BT" and "BT-I" are separate tokens. This branch requires
                                // exactly "BT", while the "USB-C-I" and "USB-A" branches require
                                // "BT-I".
                                return ModelName.MCP31CB;
                            }

                            // mC-Print3 MCP31C
                            else
                            {
                                return ModelName.MCP31C;
                            }
                        }

                        else if (atvList.Contains ("USB-A"))
                        {
                            // mC-Print3 MCP31LB
                            if (atvList.Contains ("BT-I"))
                            {
                                // Same "BT-I" test as the "USB-C-I" branch, applied here to
                                // printers that report "USB-A".
                                return ModelName.MCP31LB;
                            }

                            // mC-Print3 MCP31L
                            else
                            {
                                return ModelName.MCP31L;
                            }
                        }

                        else
                        {
                            //mC-Print3 MCP30
                            return ModelName.MCP30;
                        }
                    }
                }
                else
                {
                    // Other model strings are mapped directly without a capability request. Any
                    // string that matches nothing falls through to Unknown.
                    if (modelName.Equals ("POP10"))
                    {
                        return ModelName.POP10;
                    }
                    else if (modelName.Equals ("mC-Label3"))
                    {
                        return ModelName.MCL32;
                    }
                }
            }

            finally
            {
                // Runs on every return and throw above, so the port is released before the result
                // reaches the caller.
                if (port != null)
                {
                    MivaDex.StarIO.Factory.I.ReleasePort (port);
                    port = null;
                }
            }
            // Reached only when the firmware model string matches none of the names tested above.
            return ModelName.Unknown;
        }

        /// <summary>
        /// When Manual Link clicked
        /// </summary>
        private void WhenManualLinkClicked ()
        {
            // The view is marked visited before the link opens, so the mark stays even if opening
            // the link fails.
            try
            {
                // log visited handling
                view.ManualLinkVisited = true;

                // MCL32 uses a different manual from the other models. Each manual has a Japanese
                // and an English page.
                if (this.modelName == ModelName.MCL32)
                {
                    // With no resource culture set, the resources follow the UI culture.
                    if ((Properties.Resources.Culture ?? CultureInfo.CurrentUICulture).EnglishName == "Japanese")
                    {
                        Process.Start ("https://manuals.example/products/s_print/oml/mclabel3/manual/ja/convenientFunctions/SteadyLAN.htm");
                    }
                    else
                    {
                        Process.Start ("https://manuals.example/products/s_print/oml/mclabel3/manual/en/convenientFunctions/SteadyLAN.htm");
                    }
                }
                else
                {
                    // The test is an exact comparison with EnglishName. The neutral culture
                    // reports "Japanese", but a specific culture such as ja-JP reports "Japanese
                    // (Japan)" and gets the English page.
                    if ((Properties.Resources.Culture ?? CultureInfo.CurrentUICulture).EnglishName == "Japanese")
                    {
                        Process.Start ("https://www.manuals.example/products/s_print/mcprint3/manual/ja/settings/SteadyLAN.htm");
                    }
                    else
                    {
                        Process.Start ("https://www.manuals.example/products/s_print/mcprint3/manual/en/settings/SteadyLAN.htm");
                    }
                }
            }
            catch (Exception)
            {
                // Any failure from Process.Start is reported with a plain MessageBox, not through
                // msgBoxProvider.
                MessageBox.Show ("Unable to open link that was clicked.");
            }
        }

        #endregion

        #region Port
        /// <summary>
        /// Opens the port into the shared field. Library exceptions are rethrown as a plain
        /// Exception with the port message, so callers never see a PortException from here. It
        /// returns false when no port is returned or the port reports offline; in the offline case
        /// the field stays set for the caller's finally to release.
        /// </summary>
        private bool GetPort ()
        {
            try
            {
                port = MivaDex.StarIO.Factory.I.GetPort (portName, portSettings, timeout);
            }
            catch (Exception)
            {
                throw new Exception (Properties.Resources.String_PortException);
            }

            if (port == null)
            {
                return false;
            }
            if (!port.GetOnlineStatus ())
            {
                return false;
            }

            return true;
        }

        private StarPrinterStatus GetPrinterStatus ()
        {
            // Requires an open port and throws PortException otherwise.
            if (port == null)
            {
                throw new PortException (string.Empty);
            }

            return port.GetParsedStatus ();
        }

        /// <summary>
        /// Writes the whole buffer, one chunk at a time. For example, for an 18-byte command, a
        /// first call that writes 10 is followed by one that writes the remaining 8, and 18 is
        /// returned. A call that writes nothing throws PortException instead of looping forever.
        /// </summary>
        private UInt32 WritePort (byte [] data)
        {
            if (port == null)
            {
                throw new PortException (string.Empty);
            }

            if (!port.GetOnlineStatus ())
            {
                throw new PortException (string.Empty);
            }

            UInt32 offset = 0;
            while (offset < data.Length)
            {
                // The count requested shrinks by what is already written, and the offset tells the
                // port where to resume in the buffer.
                UInt32 ret = port.WritePort (data, offset, (UInt32)data.Length - offset);
                if (ret == 0)
                {
                    throw new PortException (string.Empty);
                }
                offset += ret;
            }

            return offset;
        }

        /// <summary>
        /// Makes one read of up to 64 bytes. It returns null when nothing arrived. Otherwise the
        /// array is trimmed to the bytes read; for example, a 12-byte read returns a 12-element
        /// array.
        /// </summary>
        private byte [] ReadPort ()
        {
            if (port == null)
            {
                throw new PortException ("port is null.");
            }

            byte [] receivedData = new byte [64];
            UInt32 readDataSize;
            readDataSize = port.ReadPort (ref receivedData, 0, (UInt32)receivedData.Length);

            if (readDataSize == 0)
            {
                return null;
            }

            Array.Resize (ref receivedData, (int)readDataSize);
            return receivedData;
        }

        #endregion

        #region private utility
        /// <summary>
        /// Check version of the Firmware for SteadyLAN support 
        /// </summary>
        private bool CheckSupportVersion (Control owner)
        {
            // Returns false after warning the user when the firmware is older than the minimum for
            // its model. Any failure is rethrown as a plain Exception carrying only the original
            // message.
            bool ret = true;
            // Minimum firmware version per model string. A model string missing from this table
            // makes the lookup below throw KeyNotFoundException, which is rethrown with its
            // message.
            Dictionary<string, float> supports = new Dictionary<string, float> { { "mC-Print3", 2.2F }, { "mC-Print2", 2.2F }, { "mC-Label3", 1.1F } };

            try
            {

                if (!GetPort ())
                {
                    throw new Exception (Properties.Resources.String_PortException);
                }
                // Get firmware infomation - to check if this printer is mC-Print2 or mC-Print3
                Dictionary<string, string> firmInfo = new Dictionary<string, string> ();
                firmInfo = GetFirmwareVersion ();
                string modelName = firmInfo ["ModelName"];

                float support = supports [modelName];

                string str_ver = firmInfo ["FirmwareVersion"];
                float ver = 0.0F;
                try
                {
                    // The invariant culture makes "2.2" parse the same way under every locale.
                    // Text that does not parse is treated as exactly the minimum, so the check
                    // passes.
                    ver = float.Parse (str_ver, CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    ver = support;
                }


                // For example, with a minimum of 2.2, firmware "2.3" passes and "2.1" fails.
                if (support <= ver)
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                    // The form is reported as unsupported either way. OK additionally starts the
                    // utility executable by file name, and that name is resolved by
                    // Process.Start's usual search rules.
                    owner = Control.FromHandle (Process.GetCurrentProcess ().MainWindowHandle);
                    if (msgBoxProvider.Show (owner, Properties.Resources.String_FirmwareDependency_Warning1, Properties.Resources.String_MessageBoxCaption_Error, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                    {
                        Process.Start ("PrinterUtility.exe");
                    }
                }
            }
            catch (Exception ex)
            {
                // Wrapping keeps only the message, so the load handler handles every failure from
                // here in its general catch, not in the PortException one.
                throw new Exception (ex.Message);
            }
            finally
            {
                // Releases the port opened above, whether the check passed, failed or threw.
                if (port != null)
                {
                    MivaDex.StarIO.Factory.I.ReleasePort (port);
                    port = null;
                }
            }

            return ret;
        }

        /// <summary>
        /// Requires an open port. Callers read the "ModelName" and "FirmwareVersion" entries of the
        /// returned dictionary.
        /// </summary>
        private Dictionary<string, string> GetFirmwareVersion ()
        {
            if (port == null)
            {
                throw new PortException (string.Empty);
            }

            Dictionary<string, string> firmInfo = new Dictionary<string, string> ();

            firmInfo = port.GetFirmwareInformation ();
            return firmInfo;
        }

        /// <summary>
        /// Find matching patterns using lists in lists
        /// </summary>
        /// <param name="data">Data to analyze</param>
        /// <param name="headerPattern">Header pattern of byte list to compare</param>
        /// <param name="fotterPattern">Fotter pattern of byte list to compare</param>
        /// <param name="headerPatternPos">Pattern match success position (head)</param>
        /// <param name="fotterPatternPos">pattern match success position (fotter)</param>
        private bool doPatternMatch (List<byte> data, List<byte> headerPattern, List<byte> fotterPattern, out int headerPatternPos, out int fotterPatternPos)
        {
            // initialize
            headerPatternPos = -1;
            // Both positions start at -1 and are still -1 whenever the method returns false.
            fotterPatternPos = -1;

            // Argument checking
            if (data == null || headerPattern == null || fotterPattern == null)
            {
                // No exception is thrown for a null list; the method just reports no match.
                return false;
            }

            if (data.Count == 0 || headerPattern.Count == 0 || fotterPattern.Count == 0)
            {
                return false;
            }

            // Data shorter than either pattern cannot contain it.
            if (data.Count < headerPattern.Count || data.Count < fotterPattern.Count)
            {
                return false;
            }

            // Find the header pattern
            for (int i = 0; i < data.Count - headerPattern.Count + 1; i++)
            {
                // Fetch the next data whose length is equal to the pattern
                List<byte> tmp = data.GetRange (i, headerPattern.Count);

                // Pattern matching
                if (compareList (tmp, headerPattern))
                {
                    // Only the first occurrence of the header is used.
                    headerPatternPos = i;
                    break;
                }
            }

            // Without a header, the footer search is skipped.
            if (headerPatternPos == -1)
            {
                return false;
            }

            // From the discovery position of the header pattern, find the fotter pattern
            for (int i = headerPatternPos + headerPattern.Count; i < data.Count - fotterPattern.Count + 1; i++)
            {
                // Fetch the next data whose length is equal to the pattern
                List<byte> tmp = data.GetRange (i, fotterPattern.Count);

                // Pattern matching
                if (compareList (tmp, fotterPattern))
                {
                    // The footer search begins right after the header, so bytes inside the header
                    // are never taken as the footer. For example, in 1B 1D 29 4E 02 00 49 01 80 0A
                    // 00, the header is at 0 and the footer at 9.
                    fotterPatternPos = i;
                    break;
                }
            }

            // fotter pattern matching failed
            if (fotterPatternPos == -1)
            {
                // The header position is reset so that a false result always leaves both outputs
                // at -1.
                headerPatternPos = -1;
                return false;
            }
            // On true, both positions are valid indexes and the footer lies after the end of the
            // header, which is what the callers' GetRange arithmetic relies on.
            return true;
        }

        /// <summary>
        /// Comparison of list
        /// </summary>
        /// <param name="obj1">List to compare</param>
        /// <param name="obj2">List to compare</param>
        private bool compareList (List<byte> obj1, List<byte> obj2)
        {
            // Null lists and lists of different lengths never compare equal.
            if (obj1 == null)
            {
                return false;
            }

            if (obj2 == null)
            {
                return false;
            }

            if (obj1.Count != obj2.Count)
            {
                return false;
            }

            bool ret = true;
            // Compares element by element and stops at the first differing byte.
            for (int i = 0; i < obj1.Count; i++)
            {
                if (obj1 [i] != obj2 [i])
                {
                    ret = false;
                    break;
                }
            }

            return ret;
        }
        #endregion
    }

}
