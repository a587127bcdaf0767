/*
 * Runs a firmware transfer to the connected printer from a dialog. The Start button starts a
 * worker thread that opens the shared port and sends the firmware in one of two ways: as 128 KB
 * internal-file packets for SP700, or in three phases built by Firmware for other models. It then
 * releases the port and reports a result. Every control change made from a worker thread goes
 * through Invoke, either to DisplayResult or to the small setters. DisplayResult picks the
 * follow-up from the result and the model: either a thread waits for the printer to restart and
 * reads its firmware version, or a thread sends a JSON configuration, and its own Success closes
 * the form.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections;
using System.Threading;
using System.Drawing;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using MivaDex.StarIO;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.StarIO.Targets.Discovery;
using MivaDex.VelvoRiaHelpers.StarPrinterWrapper;

namespace MivaDex.PrinterUtility.FirmwareUpdateFn
{
    public class UpdateForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared port handle, opened by UpdateFirmware and again by each poll in
        /// CheckAfterUpdateResult. SendData and ReadData throw InvalidOperationException while it
        /// is null, and each of those paths releases it when it is done.
        /// </summary>
        protected IPort port;
        /// <summary>
        /// Firmware file items. WritePhase1 receives them one at a time, the SP700 path uses only
        /// the first, and WritePhase0 and WritePhase2 receive the whole list.
        /// </summary>
        private System.Collections.ArrayList arrayFile;
        private IPrinterConnection printerConnection;

        //Update Firmware Result
        private StarPrinterResult updateResult;

        //Storage data
        private byte[] bufferStore;
        /// <summary>
        /// Number of bytes staged in bufferStore. It is also the offset for the next copy and the
        /// length passed to SendData when the buffer is flushed.
        /// </summary>
        private System.UInt32 dataSizeTotal;
        /// <summary>
        /// Number of chunks staged. WritePhase1 flushes at 20, and UpdateFirmware flushes whatever
        /// remains after the last file.
        /// </summary>
        private System.UInt32 countTotal;

        /// <summary>
        /// A new thread is created on each Start click. The button is disabled while a run is in
        /// progress and is re-enabled only on failure.
        /// </summary>
        private System.Threading.Thread threadWrite = null;

        //Firmware Class
        private Firmware firmware = null;


        public UpdateForm(IPrinterConnection printerConnection, System.Collections.ArrayList arrayFile, string fileName, Firmware _firmware)
        {
            InitializeComponent();
            this.printerConnection = printerConnection;
            this.arrayFile = arrayFile;
            // fileName is appended to the label's existing designer text, so that text acts as a
            // prefix.
            label_FileName.Text += fileName;

            this.firmware = _firmware;

            // Stays Failure until button_Start_Click sets Inilialize just before the worker thread
            // starts.
            updateResult = StarPrinterResult.Failure;

            this.ActiveControl = button_Exit;
        }

        /// <summary>
        /// Runs on the UI thread, so this Invoke calls DisplayResult synchronously and resets the
        /// label before the worker exists. The handler then returns, and the worker reports back
        /// only through Invoke.
        /// </summary>
        private void button_Start_Click(object sender, System.EventArgs e)
        {
            updateResult = StarPrinterResult.Inilialize;
            this.Invoke(new UIControlDelegateWithStarResult(this.DisplayResult), new System.Object[] { updateResult });
            // A Thread is a foreground thread by default, so the transfer keeps the process alive
            // until it ends.
            threadWrite = new System.Threading.Thread(new System.Threading.ThreadStart(UpdateFirmware));
            threadWrite.Start();
        }

        private void button_Exit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// These setters touch controls directly. Worker threads reach them only through Invoke.
        /// </summary>
        private void SetIndicator(int value)
        {
            // Callers pass 0 to 100, which is the default range of a ProgressBar.
            progressBarIndicator.Value = value;
        }
        private void SetButtonStartEnable(bool value)
        {
            button_Start.Enabled = value;
        }
        private void SetButtonExitEnable(bool value)
        {
            button_Exit.Enabled = value;
        }
        private void SetMouseCorsor(Cursor value)
        {
            this.Cursor = value;
        }

        /// <summary>
        /// Returns true for the eight listed models. For them, a successful transfer is followed by
        /// waiting for the printer to come back and reading its firmware version. Any other model
        /// is reported as Analyzing and then receives a JSON configuration through SendJson.
        /// </summary>
        private bool IsSupportedMotFilePrinter()
        {
            bool ret = false;

            if (printerConnection.PrinterModel == PrinterModel.FVP10_BK ||
                printerConnection.PrinterModel == PrinterModel.FVP10_WT ||
                printerConnection.PrinterModel == PrinterModel.mPOP ||
                printerConnection.PrinterModel == PrinterModel.DK2_WT ||
                printerConnection.PrinterModel == PrinterModel.mC31_BK ||
                printerConnection.PrinterModel == PrinterModel.mC31_WT ||
                printerConnection.PrinterModel == PrinterModel.mC31_Gold ||
                printerConnection.PrinterModel == PrinterModel.TSP100iii
                )
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Always runs on the UI thread, called directly from the Start handler or through Invoke
        /// from a worker. The label colour is reset to black on every call, then the branch
        /// matching the value sets text and colour. The parameter shadows the field, so these
        /// checks read only the value passed in.
        /// </summary>
        public void DisplayResult(StarPrinterResult updateResult)
        {
            label_UpdateResult.ForeColor = Color.Black;

            if (updateResult == StarPrinterResult.Inilialize)
            {
                label_UpdateResult.Text = Properties.Resources.String_UIResult;
            }
            if (updateResult == StarPrinterResult.Analyzing)
            {
                label_UpdateResult.Text = Properties.Resources.String_UIResultAnalyzing;

                // Captured on the UI thread so the new thread loads resource strings in the same
                // UI language.
                System.Globalization.CultureInfo cultureInfo = System.Threading.Thread.CurrentThread.CurrentUICulture;

                // SendJson runs on its own thread because it blocks for the whole configuration
                // call. It later invokes DisplayResult with Success or CannotCommunicate.
                if (IsSupportedMotFilePrinter() == false)
                {
                    System.Threading.Thread myThread = new System.Threading.Thread(
                        delegate ()
                        {
                            // Set culture to each thread
                            System.Threading.Thread.CurrentThread.CurrentUICulture = cultureInfo;

                            SendJson();
                        });

                    myThread.Start();
                }
            }
            if (updateResult == StarPrinterResult.Success)
            {
                label_UpdateResult.Text = Properties.Resources.String_UIResultSuccess;
                label_UpdateResult.ForeColor = Color.Blue;

                // Captured here for the same reason: the version-check thread shows localized
                // message boxes.
                System.Globalization.CultureInfo cultureInfo = System.Threading.Thread.CurrentThread.CurrentUICulture;

                // The message box is posted to the window thread, so it does not hold up the restart
                // check or the closing of the form below. (On a thread of its own it would, under
                // Mono, use the X display beside the window thread.)
                System.Threading.SynchronizationContext.Current.Post(
                    delegate (object state)
                    {
                        if (IsSupportedMotFilePrinter() == true)
                        {
                            MessageBox.Show(
                            Properties.Resources.String_DataTransmissionSuccess,
                            Properties.Resources.String_DataTransmissionSuccess_Caption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(
                            Properties.Resources.String_DataTransmissionSuccess_Print_FwVersion,
                            Properties.Resources.String_DataTransmissionSuccess_Caption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        }
                    }, null);

                // For listed models the Exit button stays disabled after UpdateFirmware succeeds.
                // CheckAfterUpdateResult re-enables it once its wait ends.
                if (IsSupportedMotFilePrinter() == true)
                {
                    System.Threading.Thread myThread = new System.Threading.Thread(
                        delegate ()
                        {
                            // Set culture to each thread
                            System.Threading.Thread.CurrentThread.CurrentUICulture = cultureInfo;

                            CheckAfterUpdateResult();
                        });

                    myThread.Start();
                }
                else
                {
                    // DisplayResult is itself reached through Invoke, so here Invoke runs Close at
                    // once on the UI thread. The message box posted above opens after it.
                    this.Invoke(new UIControlDelegateCloseForm(this.Close));
                }
            }
            // Reached when the port cannot be opened or when SendJson fails. MessageBox.Show is
            // modal and this method runs inside the worker's Invoke, so the worker resumes only
            // after the box is dismissed.
            if (updateResult == StarPrinterResult.CannotCommunicate)
            {
                label_UpdateResult.Text = Properties.Resources.String_UIResultCannotCommunicate;
                label_UpdateResult.ForeColor = Color.Red;
                MessageBox.Show(
                    Properties.Resources.String_CannotCommunicate,
                    Properties.Resources.String_Failure,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            // Failure, MemoryShortage and WrongParameter all show the same sending-data error.
            // They differ only in the label text.
            if (updateResult == StarPrinterResult.Failure)
            {
                label_UpdateResult.Text = Properties.Resources.String_UIResultFailed;
                label_UpdateResult.ForeColor = Color.Red;
                MessageBox.Show(
                    Properties.Resources.String_SendingDataError,
                    Properties.Resources.String_Failure,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            if (updateResult == StarPrinterResult.MemoryShortage)
            {
                label_UpdateResult.Text = Properties.Resources.String_UIResultMemoryShortage;
                label_UpdateResult.ForeColor = Color.Red;
                MessageBox.Show(
                    Properties.Resources.String_SendingDataError,
                    Properties.Resources.String_Failure,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            if (updateResult == StarPrinterResult.WrongParameter)
            {
                label_UpdateResult.Text = Properties.Resources.String_UIResultWrongParameter;
                label_UpdateResult.ForeColor = Color.Red;
                MessageBox.Show(
                    Properties.Resources.String_SendingDataError,
                    Properties.Resources.String_Failure,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on its own thread after a successful transfer to a listed model. It waits 60 s,
        /// then every 5 s tries to open the port and read a parsed status, giving up once more than
        /// 300 s have passed since it started. If the printer answers, it reads the firmware
        /// version. In every case it then re-enables Exit and releases the port. It closes the form
        /// only when the printer answered.
        /// </summary>
        private void CheckAfterUpdateResult()
        {
            bool isTargetMode = false;

            this.Invoke(new UIControlDelegateWithCursor(this.SetMouseCorsor), new System.Object[] { Cursors.WaitCursor });

            DateTime sendDataStartTime = DateTime.Now;        //Reset time
            System.Threading.Thread.Sleep(60000);             //Waiting time of 60 seconds
            while (true)
            {
                // The clock includes the initial 60 s sleep. The first attempt therefore starts at
                // about 65 s, and polling has roughly 240 s, with each attempt also able to block
                // up to 5000 ms in GetPort.
                if ((DateTime.Now - sendDataStartTime).TotalSeconds > 300.0)
                {   // OVER TIMEOUT
                    break;
                }

                System.Threading.Thread.Sleep(5000);    //5 secondes waiting

                try
                {
                    SleepDisturb.Disturb();

                    // The opened port stays in the shared field, and CheckFirmwareVersion uses it
                    // through SendData and ReadData.
                    port = StarIO.Factory.I.GetPort(printerConnection.PortName, printerConnection.PortSettings, 5000);
                    if (port != null)
                    {
                        // A non-null parsed status counts as the printer being back. A null port
                        // or a null status simply leads to another attempt.
                        if (port.GetParsedStatus() != null)
                        {
                            isTargetMode = true;
                            break;
                        }
                    }
                }
                catch (PortException ex)
                {
                    // A failed open or status read releases whatever the field holds before the
                    // next attempt.
                    StarIO.Factory.I.ReleasePort(port);
                }
            }

            this.Invoke(new UIControlDelegateWithCursor(this.SetMouseCorsor), new System.Object[] { Cursors.Default });

            // A failed version read and no reply within the time limit both end with the same
            // cannot-communicate message. These boxes are shown from this thread, not through
            // Invoke.
            if (isTargetMode)
            {

                if (false == CheckFirmwareVersion())
                {
                    MessageBox.Show(
                        Properties.Resources.String_CannotCommunicate,
                        Properties.Resources.String_Failure,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(
                    Properties.Resources.String_CannotCommunicate,
                    Properties.Resources.String_Failure,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            // Exit is enabled in every outcome. The form has no control box, so Exit or a Close
            // call is the only way out.
            this.Invoke(new UIControlDelegateWithBool(SetButtonExitEnable), new System.Object[] { true });

            try
            {
                // Releases the port left open by the poll loop; a PortException here is ignored.
                StarIO.Factory.I.ReleasePort(this.port);
            }
            catch (PortException ex)
            {
                //Silence... If till exception, MUST NOT THROW
            }

            // Without a reply the form stays open with Exit enabled.
            if (isTargetMode)
            {
                this.Invoke(new UIControlDelegateCloseForm(this.Close));
            }
        }

        /// <summary>
        /// Sends the request bytes over the already open port. It accumulates replies until a
        /// header and a later footer are both present, decodes the bytes between them as ASCII and
        /// shows the result. Any exception, including the timeouts below, makes it return false.
        /// </summary>
        private bool CheckFirmwareVersion()
        {
            string fwVersion = string.Empty;

            int readDataCount = 0;

            Stopwatch sw = new Stopwatch();
            try
            {
                byte[] commands = new byte[] { 0x1B, 0x23, 0x2A, 0x0A, 0x00 };

                SendData(commands, (uint)commands.Length);

                List<byte> concatenated = new List<byte>();

                sw.Start();

                List<byte> headerPattern = null;
                int headerPatternPos = -1;
                int fotterPatternPos = -1;

                // Each pass waits 200 ms, reads up to 128 bytes and searches the whole accumulated
                // buffer again. A reply split across several reads is therefore still found.
                while (true)
                {
                    System.Threading.Thread.Sleep(200);

                    byte[] read = ReadData();

                    if (read == null)
                    {
                        readDataCount++;

                        // Three null reads end the wait. ReadData itself throws after about 1 s
                        // without data, which also reaches the catch and returns false.
                        if (readDataCount >= 3)
                        {
                            throw new TimeoutException();
                        }

                        continue;
                    }
                    else
                    {
                        concatenated.AddRange(read);
                    }

                    headerPattern
                         = new List<byte>(new byte[] { 0x1B, 0x23, 0x2A, 0x2C });
                    List<byte> fotterPattern
                        = new List<byte>(new byte[] { 0x0A, 0x00 });

                    headerPatternPos = -1;
                    fotterPatternPos = -1;

                    doPatternMatch(concatenated, headerPattern, fotterPattern,
                            out headerPatternPos, out fotterPatternPos);

                    // While the header or footer is missing, reading continues until the stopwatch
                    // passes 5000 ms.
                    if (false == doPatternMatch(concatenated, headerPattern, fotterPattern,
                            out headerPatternPos, out fotterPatternPos))
                    {
                        // Not found
                        if (sw.ElapsedMilliseconds < 5000)
                        {
                            continue;
                        }
                        else
                        {
                            throw new TimeoutException();
                        }
                    }

                    // Found
                    break;
                }

                // For example, reply bytes 1B 23 2A 2C 31 2E 30 0A 00 give a header at 0 and a
                // footer at 7. GetRange(4, 7 - 0 - 4 = 3) then keeps 31 2E 30, which decodes to
                // "1.0". Bytes before the header or after the footer are dropped.
                concatenated = concatenated.GetRange(
                    headerPatternPos + headerPattern.Count,
                    fotterPatternPos - headerPatternPos - headerPattern.Count);

                fwVersion = System.Text.Encoding.ASCII.GetString(concatenated.ToArray());

                MessageBox.Show(
                        Properties.Resources.String_CurrentFirmware + fwVersion,
                        Properties.Resources.String_Success,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
            }
            catch (Exception e)
            {
                // Failed to get  firmware version...

                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs on the thread started by DisplayResult(Analyzing), after UpdateFirmware has
        /// released its port. It talks to the printer through a wrapper created for the port name,
        /// not through the shared port field, and passes 60000 as the timeout. On success it
        /// reports Success, which for these models closes the form. Any exception reports
        /// CannotCommunicate and leaves the form open with Exit enabled.
        /// </summary>
        private void SendJson()
        {
            this.Invoke(new UIControlDelegateWithCursor(this.SetMouseCorsor), new System.Object[] { Cursors.WaitCursor });
            IStarPrinterWrapper printer = MivaDex.VelvoRiaHelpers.StarPrinterWrapper.Factory.I.New_StarPrinterWrapper(printerConnection.PortName);
            try
            {
                string starConfigurationFormat = firmware.CreateJson();

                // Wait blocks this thread until the call finishes. A faulted task surfaces here as
                // an exception that the catch below handles.
                printer.SetStarConfigurationAsync(starConfigurationFormat, 60000).Wait();

                this.Invoke(new UIControlDelegateWithCursor(this.SetMouseCorsor), new System.Object[] { Cursors.Default });

                this.Invoke(new UIControlDelegateWithBool(SetButtonExitEnable), new System.Object[] { true });

                updateResult = StarPrinterResult.Success;
                this.Invoke(new UIControlDelegateWithStarResult(this.DisplayResult), new System.Object[] { updateResult });

            }
            catch (Exception ex)
            {
                this.Invoke(new UIControlDelegateWithBool(SetButtonExitEnable), new System.Object[] { true });

                updateResult = StarPrinterResult.CannotCommunicate;
                this.Invoke(new UIControlDelegateWithStarResult(this.DisplayResult), new System.Object[] { updateResult });

                return;
            }
        }

        /// <summary>
        /// Worker entry point. It resets staging, disables both buttons, zeroes the bar and opens
        /// the port with a 5000 ms timeout. A null port or PortException reports CannotCommunicate
        /// and re-enables both buttons so the user can retry. Any exception during the transfer is
        /// mapped to a result, and the port is released in every case once opened. On success the
        /// bar goes to 100 and the result goes to DisplayResult.
        /// </summary>
        private void UpdateFirmware()
        {
            //Initialization
            this.bufferStore = new Byte[2048];
            this.dataSizeTotal = 0;
            this.countTotal = 0;

            // Button state
            this.Invoke(new UIControlDelegateWithBool(SetButtonStartEnable), new System.Object[] { false });
            this.Invoke(new UIControlDelegateWithBool(SetButtonExitEnable), new System.Object[] { false });
            
            this.Invoke(new UIControlDelegateWithInt(this.SetIndicator), new System.Object[] { 0 });

            try
            {
                port = StarIO.Factory.I.GetPort(printerConnection.PortName, printerConnection.PortSettings, 5000);
                if (port == null)
                {
                    updateResult = StarPrinterResult.CannotCommunicate;

                    this.Invoke(new UIControlDelegateWithBool(SetButtonStartEnable), new System.Object[] { true });
                    this.Invoke(new UIControlDelegateWithBool(SetButtonExitEnable), new System.Object[] { true });
                    this.Invoke(new UIControlDelegateWithStarResult(this.DisplayResult), new System.Object[] { updateResult });

                    return;
                }
            }
            catch (PortException ex)
            {
                updateResult = StarPrinterResult.CannotCommunicate;

                this.Invoke(new UIControlDelegateWithBool(SetButtonStartEnable), new System.Object[] { true });
                this.Invoke(new UIControlDelegateWithBool(SetButtonExitEnable), new System.Object[] { true });
                this.Invoke(new UIControlDelegateWithStarResult(this.DisplayResult), new System.Object[] { updateResult });

                return;
            }

            try
            {
                // The SP700 path first deletes the printer's internal file and pauses 0.5 s. It
                // then sends one command built from the first file in 128 KB packets, reading a
                // reply after each packet.
                if (printerConnection.PrinterModel == PrinterModel.SP700)
                {
                    {
                        byte[] deleteCommand = firmware.CreateDeleteInternalFileCommand();
                        SendData(deleteCommand, (uint)deleteCommand.Length);
                        Thread.Sleep(500);  // 0.5 seconds wait.
                    }

                    const int packetSize = 128 * 1024;  // 128KB

                    byte[] command = firmware.CreateInternalFileCommand(arrayFile[0]);

                    // For a 307200-byte command, i takes the values 0, 131072 and 262144, and the
                    // bar shows 0, 42 and 85 before the final 100.
                    for (int i = 0; i < command.Length; i += packetSize)
                    {
                        var send = command
                            .Skip(i)
                            .Take(packetSize)
                            .ToArray();

                        SendData(send, (uint)send.Length);

                        // Each packet must be answered within about 1 s. Otherwise ReadData throws
                        // "Request timed out.", and the catch turns that into Failure because it
                        // is not a result name.
                        byte[] read = ReadData(packetSize);
                        var result = firmware.ParseInternalFileOperationCommand(read);

                        // These two results throw a plain Exception whose default message is not a
                        // result name, so the catch reports Failure. Any other parsed result lets
                        // the loop go on.
                        if (result == StarPrinterResult.WrongParameter ||
                            result == StarPrinterResult.MemoryShortage)
                        {
                            throw new Exception();
                        }

                        // Update progress bar
                        int progress = (int)(100.0 * i / command.Length);
                        this.Invoke(new UIControlDelegateWithInt(this.SetIndicator), new System.Object[] { progress });

                        // Because i steps by 131072, this holds at 0 and then only at every 25th
                        // packet, 3276800 being the first nonzero multiple of 100.
                        if ((i % 100) == 0)
                        {
                            SleepDisturb.Disturb();
                        }
                    }
                }
                else
                {
                    //Writing Phase0
                    WritePhase0();

                    //Writing Phase1
                    for (int i = 0; i < arrayFile.Count; i++)
                    {
                        WritePhase1(arrayFile[i]);

                        //Update progress bar
                        int progress = (int)(100.0 * i / arrayFile.Count);
                        // With 4 files the bar shows 0, 25, 50 and 75, and 100 is set only after
                        // every phase succeeds.
                        this.Invoke(new UIControlDelegateWithInt(this.SetIndicator), new System.Object[] { progress });

                        if ((i % 100) == 0)
                        {
                            SleepDisturb.Disturb();
                        }
                    }
                    // Flushes chunks left over after the last file. With 45 chunks, for example,
                    // WritePhase1 flushes twice at 20 and this sends the final 5. This happens
                    // before WritePhase2, so all file data goes out before the trailing data.
                    if (countTotal != 0)
                    {
                        SendData(bufferStore, dataSizeTotal);
                        bufferStore = new Byte[2048];
                        dataSizeTotal = 0;
                        countTotal = 0;
                    }

                    //Writing Phase2
                    WritePhase2();
                }
            }
            catch (Exception ex)
            {
                // A message that parses as a StarPrinterResult name becomes that result. Any other
                // non-empty message becomes Failure, and an empty message leaves updateResult as
                // it was.
                if (!string.IsNullOrEmpty(ex.Message) && false == Enum.TryParse(ex.Message.ToString(), out updateResult))
                {
                    updateResult = StarPrinterResult.Failure;
                }

                this.Invoke(new UIControlDelegateWithBool(SetButtonStartEnable), new System.Object[] { true });
                this.Invoke(new UIControlDelegateWithBool(SetButtonExitEnable), new System.Object[] { true });
                this.Invoke(new UIControlDelegateWithStarResult(this.DisplayResult), new System.Object[] { updateResult });

                return;
            }
            finally
            {
                // Release the port
                try
                {
                    // The finally block runs on both the error return and normal completion. The
                    // port is therefore released before DisplayResult starts any follow-up thread
                    // that opens its own connection.
                    StarIO.Factory.I.ReleasePort(port);
                }
                catch (PortException ex)
                {
                    // Silence...
                }
            }

            this.Invoke(new UIControlDelegateWithInt(this.SetIndicator), new System.Object[] { 100 });

            updateResult = StarPrinterResult.Success;
            // Non-listed models report Analyzing so that DisplayResult starts SendJson. Listed
            // models report Success directly.
            if (IsSupportedMotFilePrinter() == false)
            {
                updateResult = StarPrinterResult.Analyzing;
            }
            this.Invoke(new UIControlDelegateWithStarResult(this.DisplayResult), new System.Object[] { updateResult });
        }

        /// <summary>
        /// Firmware builds optional leading data from the whole file list, and null means there is
        /// nothing to send. A PortException becomes a plain Exception, which UpdateFirmware maps to
        /// Failure, so the result is Failure either way.
        /// </summary>
        private void WritePhase0()
        {
            try
            {
                var buffer = firmware.WritePhase0(arrayFile);

                if (buffer == null)
                {
                    return; // nop
                }
                else
                {
                    SendData(buffer, (uint)buffer.Length);
                }
            }
            catch (PortException ex)
            {
                updateResult = StarPrinterResult.Failure;
                throw new Exception();
            }
        }

        /// <summary>
        /// Sends one file's chunk, using only its first retLength bytes. On ports whose name
        /// contains "TCP" (matched case-sensitively) the chunk is sent at once. Otherwise it is
        /// copied into bufferStore and flushed every 20 chunks; for example, 20 chunks of 100 bytes
        /// flush 2000 bytes. Staged chunks must fit in 2048 bytes, or Array.Copy throws an
        /// ArgumentException, which UpdateFirmware maps to Failure.
        /// </summary>
        private void WritePhase1(object obj)
        {
            try
            {
                int retLength = 0;

                var buffer = firmware.WritePhase1(obj, out retLength);

                if (buffer == null)
                {
                    return; // nop
                }
                else
                {
                    if (printerConnection.PortName.Contains("TCP"))
                    {
                        SendData(buffer, (uint)retLength);
                    }
                    else
                    {
                        System.Array.Copy(buffer, 0, this.bufferStore, this.dataSizeTotal, (uint)retLength);

                        this.dataSizeTotal += (uint)retLength;
                        this.countTotal++;

                        if (this.countTotal >= 20)
                        {
                            SendData(this.bufferStore, this.dataSizeTotal);
                            this.bufferStore = new Byte[2048];

                            this.dataSizeTotal = 0;
                            this.countTotal = 0;
                        }
                    }
                }
            }
            catch (PortException ex)
            {
                updateResult = StarPrinterResult.Failure;
                throw new Exception();
            }
        }
        /// <summary>
        /// Builds trailing data from the whole list. UpdateFirmware calls it only after every
        /// staged chunk has been flushed.
        /// </summary>
        private void WritePhase2()
        {
            try
            {
                var buffer = firmware.WritePhase2(this.arrayFile);

                if (buffer == null)
                {
                    return; // nop
                }
                else
                {
                    SendData(buffer, (uint)buffer.Length);
                }
            }
            catch (PortException ex)
            {
                updateResult = StarPrinterResult.Failure;
                throw new Exception();
            }
        }

        /// <summary>
        /// Writes exactly the first size bytes of data, which must not exceed its length. The loop
        /// is needed because WritePort may accept fewer bytes than offered, so each call resumes at
        /// totalWrittenBytes; 2048 bytes might go out as 1500 and then 548. A write of zero raises
        /// PortException, which the WritePhase methods turn into Failure.
        /// </summary>
        protected void SendData(byte[] data, System.UInt32 size)
        {
            if (port == null)
            {
                throw new InvalidOperationException();
            }

            uint totalWrittenBytes = 0;
            while (totalWrittenBytes < size)
            {
                uint written = port.WritePort(data, totalWrittenBytes, size - totalWrittenBytes);
                if (written == 0)
                {
                    throw new PortException("WritePort Failure.");
                }
                totalWrittenBytes += written;
            }
        }

        /// <summary>
        /// Polls every 10 ms and returns the first non-empty read trimmed to the bytes received.
        /// That may be only part of a reply, which is why CheckFirmwareVersion accumulates reads.
        /// It throws "Request timed out." after more than 1000 ms without data.
        /// </summary>
        private byte[] ReadData(int size)
        {
            if (port == null)
            {
                throw new InvalidOperationException();
            }

            byte[] readBuffer = new byte[size];

            var sw = new Stopwatch();
            sw.Start();

            while (true)
            {
                // Receiving data
                uint readBytes = port.ReadPort(ref readBuffer, 0, (uint)readBuffer.Length);

                if (readBytes > 0)
                {
                    // Resizing readBuffer
                    Array.Resize<byte>(ref readBuffer, (int)readBytes);
                    break;
                }

                if (1000 < sw.ElapsedMilliseconds)
                {
                    throw new Exception("Request timed out.");
                }

                // Waiting because printer could not return response yet.
                System.Threading.Thread.Sleep(10);
            }

            return readBuffer;
        }

        /// <summary>
        /// Uses 128 bytes, the read size for the firmware version reply.
        /// </summary>
        private byte[] ReadData()
        {
            return ReadData(128);
        }
        
        /// <summary>
        /// Finds the first header occurrence, then searches for the footer only after the header's
        /// end, so a footer before the header is ignored. It returns true with both positions set.
        /// On null, empty or too-short input, or when either pattern is missing, it returns false
        /// with both positions -1.
        /// </summary>
        private bool doPatternMatch(
            List<byte> data,
            List<byte> headerPattern,
            List<byte> fotterPattern,
            out int headerPatternPos,
            out int fotterPatternPos
        )
        {
            headerPatternPos = -1;
            fotterPatternPos = -1;

            if ((data == null) ||
                (headerPattern == null) ||
                (fotterPattern == null))
            {
                return false;
            }

            if ((data.Count == 0) ||
                (headerPattern.Count == 0) ||
                (fotterPattern.Count == 0))
            {
                return false;
            }

            if ((data.Count < headerPattern.Count) ||
                (data.Count < fotterPattern.Count))
            {
                return false;
            }

            // The last start index is Count minus the header length, so GetRange stays in bounds.
            // With 9 bytes and a 4-byte header, i runs from 0 to 5.
            for (int i = 0; i < (data.Count - headerPattern.Count + 1); i++)
            {
                var dataOfTaken = data.GetRange(i, headerPattern.Count);

                if (compareList(dataOfTaken, headerPattern))
                {
                    headerPatternPos = i;
                    break;
                }
            }

            if (-1 == headerPatternPos)
            {
                // Not found
                return false;
            }

            // With 9 bytes, a header at 0 and a 2-byte footer, i runs from 4 to 7.
            for (int i = headerPatternPos + headerPattern.Count; i < (data.Count - fotterPattern.Count + 1); i++)
            {
                var dataOfTaken = data.GetRange(i, fotterPattern.Count);

                if (compareList(dataOfTaken, fotterPattern))
                {
                    fotterPatternPos = i;
                    break;
                }
            }

            if (-1 == fotterPatternPos)
            {
                // Fotter was not found
                headerPatternPos = -1;
                return false;
            }

            // Found
            return true;
        }

        /// <summary>
        /// Null on either side, or differing lengths, gives false. Otherwise the lists are compared
        /// element by element, stopping at the first mismatch.
        /// </summary>
        private bool compareList(List<byte> obj1, List<byte> obj2)
        {
            bool ret = true;

            if (null == obj1)
            {
                return false;
            }

            if (null == obj2)
            {
                return false;
            }

            if (obj1.Count != obj2.Count)
            {
                return false;
            }

            for (int i = 0; i < obj1.Count; i++)
            {
                if (obj1[i] != obj2[i])
                {
                    ret = false;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar progressBarIndicator;
        private System.Windows.Forms.Label label_UpdateResult;
        private System.Windows.Forms.Button button_Start;
        private System.Windows.Forms.Button button_Exit;
        private System.Windows.Forms.Label label_FileName;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateForm));

            this.progressBarIndicator = new System.Windows.Forms.ProgressBar();
            this.label_UpdateResult = new System.Windows.Forms.Label();
            this.button_Start = new System.Windows.Forms.Button();
            this.button_Exit = new System.Windows.Forms.Button();
            this.label_FileName = new System.Windows.Forms.Label();
            this.SuspendLayout();

            resources.ApplyResources(this.progressBarIndicator, "progressBarIndicator");
            this.progressBarIndicator.Name = "progressBarIndicator";

            resources.ApplyResources(this.label_UpdateResult, "label_UpdateResult");
            this.label_UpdateResult.Name = "label_UpdateResult";

            resources.ApplyResources(this.button_Start, "button_Start");
            this.button_Start.Name = "button_Start";
            this.button_Start.UseVisualStyleBackColor = true;
            this.button_Start.Click += new System.EventHandler(this.button_Start_Click);

            resources.ApplyResources(this.button_Exit, "button_Exit");
            this.button_Exit.Name = "button_Exit";
            this.button_Exit.UseVisualStyleBackColor = true;
            this.button_Exit.Click += new System.EventHandler(this.button_Exit_Click);

            resources.ApplyResources(this.label_FileName, "label_FileName");
            this.label_FileName.Name = "label_FileName";

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.label_FileName);
            this.Controls.Add(this.button_Exit);
            this.Controls.Add(this.button_Start);
            this.Controls.Add(this.label_UpdateResult);
            this.Controls.Add(this.progressBarIndicator);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateForm";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
