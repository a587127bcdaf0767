/*
 * Presents barcode-reader settings as a scrollable panel of generated controls and moves those
 * settings between the panel, XML files and a reader attached through a printer port. Controls are
 * built by reflection from nested types under Commands, and each is named "TypeName,Property".
 * That name is the key every other path uses: import and export match it against file entries,
 * loading maps it to a parser type whose method reads the device reply, and storing looks up the
 * command string to send. Device work is started through a progress display that is given this
 * presenter as its driver, with a selector field choosing which worker Function hands out. Every
 * device exchange goes through SendCommand, which opens the port, confirms the reader is present,
 * sends one framed command and collects the reply until a terminator or timeout.
 */
using MivaDex.Helpers.ProgressDisplay;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.StarIO;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Properties = MivaDex.PrinterUtility.BarcodeReaderSettingsFn.Properties;

namespace MivaDex.PrinterUtility.BarcodeReaderSettings
{
  internal class BarcodeReaderSettingsPresenter : IProgressDriver
  {
    /// <summary>
    /// Millisecond limits for opening the port, writing, reading and the pause after a command,
    /// plus the open-attempt count and the read chunk size; the same numbers appear as literals in
    /// GetPort, SendPort, ReadPort and SendCommand.
    /// </summary>
    private const int GETPORT_TIMEOUT = 7500;
    private const int SENDPORT_TIMEOUT = 10000;
    private const int READPORT_TIMEOUT = 10000;
    private const int WAITTIME = 5000;
    private const int TRY_LIMIT = 2;
    private const int READ_BUFFER_SIZE = 1024;
    private IBarcodeReaderSettingsView view;
    private IPrinterConnection printerConnection;
    private IProgressDisplay progressDisplay;
    /// <summary>
    /// Chooses which worker IProgressDriver.Function returns: 0 load, 1 store, 2 reset.
    /// ShowWaitForm sets it before creating the progress display.
    /// </summary>
    private int progressDriverFuncSelect;
    /// <summary>
    /// Set to true before controls are rebuilt or switched, so the next layout pass first collapses
    /// every row to width 0; FlowLayoutPanelControlLayout clears it again.
    /// </summary>
    private bool funcChangeLayout;
    /// <summary>
    /// Row backgrounds: labels get the gray, and every second setting control gets the near-white
    /// stripe.
    /// </summary>
    private readonly Color USER_CONTROL_LABEL_COLOR = Color.LightGray;
    private readonly Color USER_CONTROL_COLOR = Color.FromArgb(248, 248, 248);
    /// <summary>
    /// Four-byte commands that share their first three bytes and differ only in the last.
    /// SendCommand uses CLEAR then STATUS to probe the reader, SEND_BCR_COMMAND to prefix a
    /// length-framed payload, and GET_BCR_DATA to ask for the reply. The status reply starts with
    /// the same four bytes as GET_BCR_STATUS.
    /// </summary>
    private readonly byte[] SEND_BCR_COMMAND = new byte[4]
    {
      (byte) 27,
      (byte) 29,
      (byte) 66,
      (byte) 48
    };
    private readonly byte[] GET_BCR_STATUS = new byte[4]
    {
      (byte) 27,
      (byte) 29,
      (byte) 66,
      (byte) 49
    };
    private readonly byte[] GET_BCR_DATA = new byte[4]
    {
      (byte) 27,
      (byte) 29,
      (byte) 66,
      (byte) 50
    };
    private readonly byte[] CLEAR_BCR_BUFFER = new byte[4]
    {
      (byte) 27,
      (byte) 29,
      (byte) 66,
      (byte) 51
    };
    /// <summary>
    /// Captured on the thread that constructs the presenter; ThreadStartSettings copies it onto
    /// worker threads so that resource strings looked up there come out in the same language.
    /// </summary>
    private CultureInfo culture = Thread.CurrentThread.CurrentUICulture;

    /// <summary>
    /// Stores the view and connection and wires every view event to its handler; nothing else
    /// happens until the view raises LoadFormRequested.
    /// </summary>
    public BarcodeReaderSettingsPresenter(
      IBarcodeReaderSettingsView _view,
      IPrinterConnection _printerConnection)
    {
      this.view = _view;
      this.printerConnection = _printerConnection;
      this.view.SubscribeLoadFormRequestedEvent(new LoadFormRequestedEventHandler(this.WhenLoadFormRequested));
      this.view.SubscribeLeaveFormRequestedEvent(new LeaveFormRequestedEventHandler(this.WhenLeaveFormRequested));
      this.view.SubscribeSelectFunctionChangedEvent(new SelectFunctionChangedEventHandler(this.WhenSelectFunctionChanged));
      this.view.SubscribeSelectFunctionDropDownClosedEvent(new SelectFunctionDropDownClosedEventHandler(this.WhenSelectFunctionDropDownClosed));
      this.view.SubscribeResetButtonClickEvent(new ResetButtonClickEventHandler(this.WhenResetButtonClick));
      this.view.SubscribeFlowLayoutPanelLayoutEvent(new FlowLayoutPanelLayoutEventHandler(this.WhenFlowLayoutPanelLayout));
      this.view.SubscribeFlowLayoutPanelScrollEvent(new FlowLayoutPanelScrollEventHandler(this.WhenFlowLayoutPanelScroll));
      this.view.SubscribeFlowLayoutPanelClickEvent(new FlowLayoutPanelClickEventHandler(this.WhenFlowLayoutPanelClick));
      this.view.SubscribeExportButtonClickEvent(new ExportButtonClickEventHandler(this.WhenExportButtonClick));
      this.view.SubscribeImportButtonClickEvent(new ImportButtonClickEventHandler(this.WhenImportButtonClick));
      this.view.SubscribeResetDefaultsButtonClickEvent(new ResetDefaultsButtonClickEventHandler(this.WhenResetDefaultsButtonClick));
      this.view.SubscribeStoreButtonClickEvent(new StoreButtonClickEventHandler(this.WhenStoreButtonClick));
      this.view.SubscribeReloadButtonClickEvent(new ReloadButtonClickEventHandler(this.WhenReloadButtonClick));
    }

    private void ThreadStartSettings() => Thread.CurrentThread.CurrentUICulture = this.culture;

    /// <summary>
    /// Fills the function selector with one localized entry per Commands.FUNCTION_GROUP item, using
    /// "String_Category_" plus the group name as the resource key. It then selects entry 0 and
    /// disables Store until a load reply allows it. Building controls and reading the device wait
    /// for the first Paint, which runs Shown.
    /// </summary>
    private void WhenLoadFormRequested()
    {
      this.view.ComboBoxSelectFunction.SuspendLayout();
      foreach (string constant in Commands.FUNCTION_GROUP)
        this.view.ComboBoxSelectFunction.Items.Add((object) Properties.Resources.ResourceManager.GetString("String_Category_" + constant));
      this.view.ComboBoxSelectFunction.ResumeLayout();
      this.view.ComboBoxSelectFunction.SelectedIndex = 0;
      this.view.ButtonStoreEnabled = false;
      this.view.View.Paint += new PaintEventHandler(this.Shown);
    }

    /// <summary>
    /// Runs only once, because it unsubscribes itself before anything else, so later repaints do
    /// not rebuild the panel. It creates the full set of controls for the current selection, then
    /// starts the device load in a progress display.
    /// </summary>
    private void Shown(object sender, EventArgs e)
    {
      this.view.View.Paint -= new PaintEventHandler(this.Shown);
      this.funcChangeLayout = true;
      Action<List<Control>> addCtrls = new Action<List<Control>>(this.DoCommandControlsAdd);
      this.DoCommandControls(addCtrls);
      this.LoadConfig();
      this.FlowLayoutPanelFocus();
    }

    private void WhenLeaveFormRequested()
    {
    }

    /// <summary>
    /// Builds the control list for the new selection only to compare names. DoCommandControlsChange
    /// then shows the matching existing controls and hides the rest instead of adding new ones.
    /// </summary>
    private void WhenSelectFunctionChanged()
    {
      this.funcChangeLayout = true;
      Action<List<Control>> addCtrls = new Action<List<Control>>(this.DoCommandControlsChange);
      this.DoCommandControls(addCtrls);
      this.FlowLayoutPanelFocus();
    }

    private void WhenSelectFunctionDropDownClosed()
    {
      this.FlowLayoutPanelFocus();
    }

    /// <summary>
    /// Builds fresh controls that carry their declared defaults and copies those defaults into the
    /// same-named controls on the panel; nothing is sent to the device.
    /// </summary>
    private void WhenResetButtonClick()
    {
      Action<List<Control>> addCtrls = new Action<List<Control>>(this.DoCommandControlsReset);
      this.DoCommandControls(addCtrls);
    }

    private void WhenFlowLayoutPanelLayout() => this.FlowLayoutPanelControlLayout();

    private void WhenFlowLayoutPanelScroll() => this.FlowLayoutPanelFocus();

    private void WhenFlowLayoutPanelClick() => this.FlowLayoutPanelFocus();

    /// <summary>
    /// Reads a ConfigXml file as UTF-8 without a BOM and applies its entries to the panel by
    /// matching control names. A file that fails to deserialize shows a warning and changes
    /// nothing.
    /// </summary>
    private void WhenImportButtonClick()
    {
      this.view.OpenConfigFileDialog.Title = Properties.Resources.String_ImportOpenDialog;
      this.view.OpenConfigFileDialog.Filter = Properties.Resources.String_ImportFileFilter;
      if (this.view.OpenConfigFileDialog.ShowDialog() != DialogResult.OK)
        return;
      ConfigXml configXml = new ConfigXml();
      XmlSerializer xmlSerializer = new XmlSerializer(typeof (ConfigXml));
      try
      {
        using (StreamReader streamReader = new StreamReader(this.view.OpenConfigFileDialog.FileName, (Encoding) new UTF8Encoding(false)))
          configXml = (ConfigXml) xmlSerializer.Deserialize((TextReader) streamReader);
      }
      catch
      {
        this.view.ShowMessageBox(Properties.Resources.String_FileCouldNotBeLoaded, Properties.Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }
      this.view.FlowLayoutPanelCommandView.SuspendLayout();
      foreach (Control control1 in this.view.FlowLayoutPanelCommandView.Controls)
      {
        // Labels are headings without a value, so they are never looked up in the file.
        if (!(control1 is UserCtrlLabel))
        {
          // Strips the namespace prefix and the '+' after it so the key matches what
          // ExportSettings wrote; "MivaDex.PrinterUtility.BarcodeReaderSettings.Commands+A,B"
          // becomes "A,B". Controls whose names are not in the file keep their values.
          int index = configXml.CtrlNames.IndexOf(control1.Name.Substring("MivaDex.PrinterUtility.BarcodeReaderSettings.Commands".Length + 1));
          if (index > -1)
          {
            if (control1 is UserCtrlCheckBox)
            {
              ((UserCtrlCheckBox) control1).Checked = Convert.ToBoolean(configXml.CtrlStatus[index]);
            }
            else
            {
              if (control1 is UserCtrlNumericUpDown)
              {
                try
                {
                  // Out-of-range values are clamped, not rejected. With Minimum 1 and Maximum 10,
                  // a stored 25 becomes 10 and -3 becomes 1. A value that does not convert to
                  // Int32 leaves the control as it is.
                  int int32 = Convert.ToInt32(configXml.CtrlStatus[index]);
                  if ((Decimal) int32 > ((UserCtrlNumericUpDown) control1).Maximum)
                    ((UserCtrlNumericUpDown) control1).NumericValue = ((UserCtrlNumericUpDown) control1).Maximum;
                  else if ((Decimal) int32 < ((UserCtrlNumericUpDown) control1).Minimum)
                    ((UserCtrlNumericUpDown) control1).NumericValue = ((UserCtrlNumericUpDown) control1).Minimum;
                  else
                    ((UserCtrlNumericUpDown) control1).NumericValue = (Decimal) int32;
                  continue;
                }
                catch
                {
                  continue;
                }
              }
              // Anything that is neither a checkbox nor a numeric box is treated as a combo box.
              // The stored index is clamped to 0..Count-1, so with 4 items a 7 becomes 3. A failed
              // conversion or cast is ignored.
              try
              {
                int int32 = Convert.ToInt32(configXml.CtrlStatus[index]);
                int num = ((UserCtrlComboBox) control1).Items.Count - 1;
                if (int32 > num)
                  ((UserCtrlComboBox) control1).SelectedItemIndex = num;
                else if (int32 < 0)
                  ((UserCtrlComboBox) control1).SelectedItemIndex = 0;
                else
                  ((UserCtrlComboBox) control1).SelectedItemIndex = int32;
              }
              catch
              {
              }
            }
          }
        }
      }
      this.view.FlowLayoutPanelCommandView.ResumeLayout();
    }

    private void WhenExportButtonClick() => this.ExportSettings();

    /// <summary>
    /// Asks for confirmation, then offers an export first. ExportSettings returns false only when
    /// writing the file fails, so cancelling the save dialog still lets the reset go ahead and only
    /// a failed save stops it. The reset itself runs as worker 2 in the progress display.
    /// </summary>
    private void WhenResetDefaultsButtonClick()
    {
      if (this.view.ShowMessageBox(Properties.Resources.String_BarcodeReader_ResetDefaults_Warning, Properties.Resources.String_Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
        return;
      bool flag = true;
      if (this.view.ShowMessageBox(Properties.Resources.String_BarcodeReader_ResetDefaults_ExportCheck, Properties.Resources.String_Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
        flag = this.ExportSettings();
      if (!flag)
        return;
      this.ShowWaitForm(Properties.Resources.String_StoringData, 2);
    }

    private void WhenStoreButtonClick() => this.ShowWaitForm(Properties.Resources.String_StoringData, 1);

    private void WhenReloadButtonClick() => this.LoadConfig();

    private bool Timeout(int tickCount, int timeoutVal) => this.Timeout(tickCount, timeoutVal, true);

    /// <summary>
    /// Compares the elapsed Environment.TickCount milliseconds against the limit; in the default
    /// unchecked context the int subtraction stays correct when TickCount wraps around. Past the
    /// limit it throws TimeoutException, or returns true when throwException is false. Otherwise it
    /// returns false.
    /// </summary>
    private bool Timeout(int tickCount, int timeoutVal, bool throwException)
    {
      bool flag = false;
      if (Environment.TickCount - tickCount > timeoutVal)
      {
        if (!throwException)
          flag = true;
        else
          throw new TimeoutException();
      }
      return flag;
    }

    /// <summary>
    /// Opens the connection's port with a 7500 ms limit and reports success only if the device
    /// answers as online. An offline port is released and set to null before false is returned, so
    /// the caller is never left holding it.
    /// </summary>
    private bool GetPort(ref IPort port)
    {
      port = MivaDex.StarIO.Factory.I.GetPort(this.printerConnection.PortName, this.printerConnection.PortSettings, 7500U);
      if (port == null)
        return false;
      if (!port.GetOnlineStatus())
      {
        this.ClosePort(ref port);
        return false;
      }
      return true;
    }

    /// <summary>
    /// Writes until every byte has gone out, advancing the offset by what each WritePort call
    /// accepted. The 10 s limit is measured from the start of the whole send and is checked only
    /// after a call that wrote nothing. Steady progress therefore never times out, while a stalled
    /// port throws TimeoutException.
    /// </summary>
    public void SendPort(ref IPort port, byte[] sendBuffer)
    {
      uint num1 = 0;
      uint length = (uint) sendBuffer.Length;
      uint num2 = length;
      int tickCount = Environment.TickCount;
      while (length > 0U)
      {
        uint num3 = port.WritePort(sendBuffer, num1, length);
        num1 += num3;
        length -= num3;
        if ((int) length == (int) num2)
          this.Timeout(tickCount, 10000);
        num2 = length;
      }
    }

    /// <summary>
    /// Polls every 100 ms for up to 1024 bytes and returns as soon as any arrive. Because Timeout
    /// throws here, it either returns a non-empty list or throws TimeoutException after 10 s of
    /// silence. The array is trimmed to the count read so that only received bytes are appended.
    /// </summary>
    private List<byte> ReadPort(ref IPort port)
    {
      if (port == null)
        throw new PortException("port is null.");
      List<byte> byteList = new List<byte>();
      byte[] numArray = new byte[0];
      int tickCount = Environment.TickCount;
      do
      {
        Thread.Sleep(100);
        Array.Resize<byte>(ref numArray, 1032);
        uint length = port.ReadPort(ref numArray, 0U, 1024U);
        Array.Resize<byte>(ref numArray, (int) length);
        byteList.AddRange((IEnumerable<byte>) numArray);
      }
      while (byteList.Count == 0 && !this.Timeout(tickCount, 10000));
      return byteList;
    }

    /// <summary>
    /// Releases the port, ignoring any release error, and nulls the caller's reference, so a
    /// repeated call does nothing.
    /// </summary>
    private void ClosePort(ref IPort port)
    {
      if (port == null)
        return;
      try
      {
        MivaDex.StarIO.Factory.I.ReleasePort(port);
      }
      catch
      {
      }
      port = (IPort) null;
    }

    /// <summary>
    /// Maps progressDriverFuncSelect to a worker, in the same order as
    /// PROGRESSBAR_DRIVER_FUNC_SELECT; any other value yields null.
    /// </summary>
    ProgressHandler IProgressDriver.Function
    {
      get
      {
        switch (this.progressDriverFuncSelect)
        {
          case 0:
            return new ProgressHandler(this.ThreadLoadConfig);
          case 1:
            return new ProgressHandler(this.ThreadStoreButton);
          case 2:
            return new ProgressHandler(this.ThreadResetDefaults);
          default:
            return (ProgressHandler) null;
        }
      }
    }

    /// <summary>
    /// The explicit interface events forward subscriptions to private backing events.
    /// </summary>
    event ProgressCompleateEventHandler IProgressDriver.ProgressCompleateEvent
    {
      add => this.progressCompleateEvent += value;
      remove => this.progressCompleateEvent -= value;
    }

    private event ProgressCompleateEventHandler progressCompleateEvent;

    event ProgressEnterValueEventHandler IProgressDriver.ProgressEnterValueEvent
    {
      add => this.amountOfDataSentEvent += value;
      remove => this.amountOfDataSentEvent -= value;
    }

    private event ProgressEnterValueEventHandler amountOfDataSentEvent;

    /// <summary>
    /// Records which worker to run before the progress display is created and given this presenter
    /// as its driver, then shows it as a marquee over the form. The workers close it through
    /// CloseWaitForm when they finish.
    /// </summary>
    private void ShowWaitForm(string title, int function)
    {
      this.progressDriverFuncSelect = function;
      this.progressDisplay = MivaDex.Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay((IProgressDriver) this, (IWin32Window) this.view.View);
      this.progressDisplay.Title = title;
      this.progressDisplay.Style = ProgressBarStyle.Marquee;
      this.progressDisplay.Maximum = 100;
      this.progressDisplay.Size = new Size(200, 70);
      this.progressDisplay.MarqueeAnimationSpeed = 20;
      this.progressDisplay.Show((IWin32Window) this.view.View);
    }

    /// <summary>
    /// Closing is best-effort and any exception is swallowed, so the second close in
    /// ThreadResetDefaults, after ThreadLoadConfig has already closed the display, cannot escape.
    /// </summary>
    private void CloseWaitForm()
    {
      try
      {
        this.progressDisplay.Close();
      }
      catch
      {
      }
    }

    private bool Exists(ref List<byte> buffer, byte[] search) => this.Exists(ref buffer, search, false, false);

    /// <summary>
    /// Finds the first occurrence of search in buffer by trying each position where search[0]
    /// appears. A partial match cut off by the end of the buffer counts as no match. On a match,
    /// deleteHeader drops every byte before it and deleteFooter every byte after it; for buffer
    /// [9,1,2,3] and search [1,2], deleteHeader leaves [1,2,3]. When nothing matches it returns
    /// false and leaves buffer untouched.
    /// </summary>
    private bool Exists(
      ref List<byte> buffer,
      byte[] search,
      bool deleteHeader,
      bool deleteFooter)
    {
      int index = 0;
      bool flag = false;
      while (index > -1)
      {
        index = buffer.IndexOf(search[0], index);
        if (index > -1)
        {
          int num = 1;
          while (num < search.Length && buffer.Count > index + num)
          {
            if ((int) buffer[index + num] != (int) search[num])
              break;
            ++num;
          }
          if (num == search.Length)
          {
            flag = true;
            break;
          }
          ++index;
        }
      }
      if (flag)
      {
        if (deleteHeader)
          buffer.RemoveRange(0, index);
        if (deleteFooter)
          buffer.RemoveRange(index + search.Length, buffer.Count - (index + search.Length));
      }
      return flag;
    }

    /// <summary>
    /// Performs one full exchange and returns the raw reply bytes, or returns null after showing a
    /// message when the port, the reader status or the timing fails. The order matters: the reader
    /// buffer is cleared and the reader's presence confirmed before the command goes out, and the
    /// reply is requested only after a fixed pause. The port is closed after every handled outcome.
    /// </summary>
    private List<byte> SendCommand(string[] buffer)
    {
      List<byte> byteList1 = new List<byte>();
      List<byte> byteList2 = new List<byte>();
      byte[] array = (byte[]) null;
      IPort port = (IPort) null;
      try
      {
        bool flag = false;
        // Up to two attempts to open the port.
        for (int index = 0; index < 2 && !flag; ++index)
          flag = this.GetPort(ref port);
        if (!flag)
          throw new PortException("GetPort() API failure");
        // The payload is byte 27, then the ASCII of each non-empty string joined without
        // separators, then byte 13; null or empty entries are skipped.
        byteList1.Add((byte) 27);
        foreach (string s in buffer)
        {
          if (!string.IsNullOrEmpty(s))
            byteList1.AddRange((IEnumerable<byte>) Encoding.ASCII.GetBytes(s));
        }
        byteList1.Add((byte) 13);
        array = byteList1.ToArray();
        byteList1.Clear();
        this.SendPort(ref port, this.CLEAR_BCR_BUFFER);
        this.SendPort(ref port, this.GET_BCR_STATUS);
        int tickCount = Environment.TickCount;
        bool statusReceived = false;
        // Collects replies until the status header appears. If no occurrence of the header is
        // followed by byte 2, the reader counts as absent. Data that never shows the header within
        // 10 s ends in NoDataException, while total silence makes ReadPort throw TimeoutException
        // first.
        do
        {
          byteList2.AddRange((IEnumerable<byte>) this.ReadPort(ref port));
          if (this.Exists(ref byteList2, new byte[4]
          {
            (byte) 27,
            (byte) 29,
            (byte) 66,
            (byte) 49
          }))
          {
            if (!this.Exists(ref byteList2, new byte[5]
            {
              (byte) 27,
              (byte) 29,
              (byte) 66,
              (byte) 49,
              (byte) 2
            }))
              throw new BarcodeReaderException.NotFoundException("BCR is no connection");
            statusReceived = true;
            break;
          }
        }
        while (!this.Timeout(tickCount, 10000, false));
        if (!statusReceived)
          throw new BarcodeReaderException.NoDataException("mPOP is no action");
        byteList2.Clear();
        // Frames the payload as SEND_BCR_COMMAND, a two-byte little-endian length, then the
        // payload. A 20-byte payload gives 20,0 and a 300-byte payload gives 44,1 (300 % 256 and
        // 300 / 256).
        byteList1.AddRange((IEnumerable<byte>) this.SEND_BCR_COMMAND);
        if (array.Length < 256)
        {
          byteList1.Add((byte) array.Length);
          byteList1.Add((byte) 0);
        }
        else
        {
          byteList1.Add((byte) (array.Length % 256));
          byteList1.Add((byte) (array.Length / 256));
        }
        byteList1.AddRange((IEnumerable<byte>) array);
        this.SendPort(ref port, byteList1.ToArray());
        // The 10 s reply limit starts before the 5 s pause, so about 5 s remain for polling.
        // Running out throws TimeoutException, which is caught below.
        tickCount = Environment.TickCount;
        Thread.Sleep(5000);
        this.SendPort(ref port, this.GET_BCR_DATA);
        while (!this.Timeout(tickCount, 10000))
        {
          byteList2.AddRange((IEnumerable<byte>) this.ReadPort(ref port));
          // A reply containing the data header followed by two zero bytes prompts another data
          // request. Polling ends once byte 75 has appeared and a byte 13 follows its last
          // occurrence.
          if (this.Exists(ref byteList2, new byte[6]
          {
            (byte) 27,
            (byte) 29,
            (byte) 66,
            (byte) 50,
            (byte) 0,
            (byte) 0
          }))
            this.SendPort(ref port, this.GET_BCR_DATA);
          if (byteList2.Contains((byte) 75))
          {
            int num = byteList2.LastIndexOf((byte) 75);
            if (byteList2.IndexOf((byte) 13, num) > -1)
              break;
          }
        }
      }
      catch (PortException)
      {
        // Each handled failure shows its message and leaves a null result, which AckCheck turns
        // into -1.
        this.view.ShowMessageBox(Properties.Resources.String_CommProblem_CheckBarcode_TryAgain, Properties.Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        byteList2 = (List<byte>) null;
      }
      catch (TimeoutException)
      {
        this.view.ShowMessageBox(Properties.Resources.String_CommProblem_CheckBarcode_TryAgain, Properties.Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        byteList2 = (List<byte>) null;
      }
      catch (BarcodeReaderException.NotFoundException)
      {
        this.view.ShowMessageBox(Properties.Resources.String_BarcodeReader_NoConnection, Properties.Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        byteList2 = (List<byte>) null;
      }
      catch (BarcodeReaderException.NoDataException)
      {
        this.view.ShowMessageBox(Properties.Resources.String_BarcodeReader_NoData, Properties.Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        byteList2 = (List<byte>) null;
      }
      this.ClosePort(ref port);
      array = (byte[]) null;
      byteList1 = (List<byte>) null;
      return byteList2;
    }

    /// <summary>
    /// Classifies a reply. It returns 0 if the first three-byte pattern is found anywhere, 1 if
    /// only the second one is, and -1 for a null or empty buffer or for neither. The first pattern
    /// is checked first, so a reply holding both yields 0.
    /// </summary>
    private int AckCheck(ref List<byte> buffer)
    {
      int num = -1;
      if (buffer != null && buffer.Count > 0)
      {
        if (this.Exists(ref buffer, new byte[3]{ (byte) 78, (byte) 65, (byte) 75 }))
          num = 0;
        else if (this.Exists(ref buffer, new byte[3]{ (byte) 65, (byte) 67, (byte) 75 }))
          num = 1;
      }
      return num;
    }

    /// <summary>
    /// After a rebuild or a selection change, layout runs in two passes. With funcChangeLayout set,
    /// every row is first collapsed to width 0; the queued PerformLayout then finds the flag
    /// cleared and stretches each row to the panel's client width.
    /// </summary>
    private void FlowLayoutPanelControlLayout()
    {
      this.view.FlowLayoutPanelCommandView.SuspendLayout();
      foreach (Control control in this.view.FlowLayoutPanelCommandView.Controls)
      {
        if (this.funcChangeLayout)
          control.Width = 0;
        else
          control.Width = this.view.FlowLayoutPanelCommandView.ClientSize.Width;
      }
      // After the pass that gives every row a width of 0, Mono lays the panel out again neither
      // for the resized rows nor for its scroll bar coming and going, so the pass with the real
      // widths is asked for here.
      if (this.funcChangeLayout)
        this.view.View.BeginInvoke((Delegate) new MethodInvoker(() => this.view.FlowLayoutPanelCommandView.PerformLayout()));
      this.funcChangeLayout = false;
      this.view.FlowLayoutPanelCommandView.ResumeLayout();
    }

    private void FlowLayoutPanelFocus() => this.view.FlowLayoutPanelCommandView.Focus();

    private void FlowLayoutPanelFocus(object sender, EventArgs e) => this.FlowLayoutPanelFocus();

    /// <summary>
    /// Sets a control's background on the UI thread, calling itself again through the form's Invoke
    /// when it runs on another thread.
    /// </summary>
    private void ChangeCommandControlBackColor(Control ctrl, Color color)
    {
      if (this.view.View.InvokeRequired)
        this.view.View.Invoke((Delegate) new BarcodeReaderSettingsPresenter.ChangeControlBackColor(this.ChangeCommandControlBackColor), (object) ctrl, (object) color);
      else
        ctrl.BackColor = color;
    }

    /// <summary>
    /// Builds a fresh, unattached list of controls for the current selector index and hands it to
    /// del. Depending on del, the list is added to the panel, used to show and hide existing
    /// controls, or used as a source of defaults. Index 0 builds both groups, 1 only
    /// FUNCTION_GROUP[1], and 2 only FUNCTION_GROUP[2] with a heading label before each nested
    /// type. Layout is suspended and scrolled to the top first and resumed after del runs, with
    /// each UI step marshalled when off the UI thread.
    /// </summary>
    private void DoCommandControls(Delegate del)
    {
      List<Control> addCtrls = new List<Control>();
      bool resetSelect = false;
      BarcodeReaderSettingsPresenter.Action suspendLayout = (BarcodeReaderSettingsPresenter.Action) (() =>
      {
        this.view.FlowLayoutPanelCommandView.SuspendLayout();
        this.view.FlowLayoutPanelCommandView.AutoScrollPosition = new Point(0, 0);
      });
      BarcodeReaderSettingsPresenter.Func getSelectedIndex = (BarcodeReaderSettingsPresenter.Func) (() => (object) this.view.ComboBoxSelectFunction.SelectedIndex);
      // Turns a display name into a type-name fragment. Spaces and full-width spaces are dropped,
      // "(" becomes "_", and ")", "-" and "/" are removed, so "A (B)" becomes "A_B".
      BarcodeReaderSettingsPresenter.Funcs _Trim = (BarcodeReaderSettingsPresenter.Funcs) (args => (object) ((string) args[0]).Replace(" ", "").Replace("　", "").Replace("(", "_").Replace(")", "").Replace("-", "").Replace("/", ""));
      // Heading row for a nested command type. Its name ends in "_LabelText", and its text shows
      // underscores as hyphens, so "X_Y" reads "X-Y".
      BarcodeReaderSettingsPresenter.Funcs funcCtrl = (BarcodeReaderSettingsPresenter.Funcs) (args =>
      {
        string function = (string) args[0];
        string key = "String_Command_" + function;
        UserCtrlLabel userCtrlLabel = new UserCtrlLabel();
        userCtrlLabel.Clicked += new EventHandler(this.FlowLayoutPanelFocus);
        userCtrlLabel.Name = key + "_LabelText";
        userCtrlLabel.LabelText = function.Replace("_", "-");
        return (object) userCtrlLabel;
      });
      // Creates a setting control for every public property of the nested type args[0]+args[1].
      // Each property must return a Dictionary<string,string> whose "Data Type" picks the control:
      // "Bool" gives a checkbox, "Decimal" a numeric box using Default, Unit, Min and Max, and
      // "Strings" a combo box. Any other type produces no control. The control name
      // "TypeName,Property" becomes the key used by import, export, load and store.
      BarcodeReaderSettingsPresenter.Actions addUserCtrlFunction = (BarcodeReaderSettingsPresenter.Actions) (args =>
      {
        string key1 = (string) _Trim(args[1]);
        // "+" is the reflection separator for a nested type, so Type.GetType resolves the inner
        // class.
        string str = (string) _Trim(args[0]) + "+" + key1;
        Type type = Type.GetType(str);
        PropertyInfo[] properties = type.GetProperties();
        object obj = type.InvokeMember((string) null, BindingFlags.CreateInstance, (Binder) null, (object) null, (object[]) null);
        foreach (PropertyInfo propertyInfo in properties)
        {
          Dictionary<string, string> dictionary = (Dictionary<string, string>) type.InvokeMember(propertyInfo.Name, BindingFlags.GetProperty, (Binder) null, obj, (object[]) null);
          string name = propertyInfo.Name;
          string key2 = "String_Command_" + key1 + "_" + name;
          string key3 = key2 + "_LabelText";
          string key4 = key2 + "_PopupDescription";
          string label = Properties.Resources.ResourceManager.GetString(key3);
          string popupDiscription = Properties.Resources.ResourceManager.GetString(key4);
          // Type-specific texts win; when one is missing, the shared "String_Command_Default_"
          // text for the same property name is used.
          if (string.IsNullOrEmpty(label))
            label = Properties.Resources.ResourceManager.GetString("String_Command_Default_" + name + "_LabelText");
          if (string.IsNullOrEmpty(popupDiscription))
            popupDiscription = Properties.Resources.ResourceManager.GetString("String_Command_Default_" + name + "_PopupDescription");
          string csPathName = str + "," + name;
          string str2 = dictionary["Data Type"];
          if (!(str2 == "Bool"))
          {
            if (!(str2 == "Decimal"))
            {
              if (str2 == "Strings")
              {
                UserCtrlComboBox crlName = new UserCtrlComboBox();
                crlName.Click += new EventHandler(this.FlowLayoutPanelFocus);
                crlName.Name = csPathName;
                crlName.LabelText = label;
                // Combo items are the keys strictly between "Command Start" and "Command End", in
                // dictionary order. Keys and Values are copied in matching order, and "Default"
                // holds an item index.
                string[] array1 = new string[dictionary.Keys.Count];
                string[] array2 = new string[dictionary.Values.Count];
                dictionary.Keys.CopyTo(array1, 0);
                dictionary.Values.CopyTo(array2, 0);
                bool flag = false;
                for (int index = 0; index < array1.Length && index < array2.Length; ++index)
                {
                  if (array1[index] == "Command Start")
                  {
                    flag = true;
                  }
                  else
                  {
                    if (array1[index] == "Command End")
                      break;
                    if (flag)
                      crlName.ItemAdd = array1[index];
                  }
                }
                if (dictionary.ContainsKey("Default"))
                  crlName.SelectedItemIndex = int.Parse(dictionary["Default"]);
                if (!string.IsNullOrEmpty(popupDiscription))
                  crlName.ToolTipText = popupDiscription;
                addCtrls.Add((Control) crlName);
              }
            }
            else
            {
              UserCtrlNumericUpDown crlName = new UserCtrlNumericUpDown();
              crlName.Click += new EventHandler(this.FlowLayoutPanelFocus);
              crlName.Name = csPathName;
              crlName.LabelText = label;
              crlName.NumericValue = Decimal.Parse(dictionary["Default"]);
              crlName.LabelUnitText = dictionary["Unit"];
              crlName.Minimum = Decimal.Parse(dictionary["Min"]);
              crlName.Maximum = Decimal.Parse(dictionary["Max"]);
              if (!string.IsNullOrEmpty(popupDiscription))
                crlName.ToolTipText = popupDiscription;
              addCtrls.Add((Control) crlName);
            }
          }
          else
          {
            UserCtrlCheckBox crlName = new UserCtrlCheckBox();
            crlName.Click += new EventHandler(this.FlowLayoutPanelFocus);
            crlName.Name = csPathName;
            crlName.LabelText = label;
            crlName.Checked = bool.Parse(dictionary["Default"]);
            if (!string.IsNullOrEmpty(popupDiscription))
              crlName.ToolTipText = popupDiscription;
            addCtrls.Add((Control) crlName);
          }
        }
      });
      BarcodeReaderSettingsPresenter.Action resumeLayout = (BarcodeReaderSettingsPresenter.Action) (() => this.view.FlowLayoutPanelCommandView.ResumeLayout());
      if (this.view.View.InvokeRequired)
        this.view.View.Invoke((Delegate) suspendLayout);
      else
        suspendLayout();
      int num;
      if (this.view.View.InvokeRequired)
        num = (int) this.view.View.Invoke((Delegate) getSelectedIndex);
      else
        num = (int) getSelectedIndex();
      // Index 0 stands for all groups, so both blocks below run.
      if (num == 0)
        resetSelect = true;
      if (resetSelect || num == 1)
        addUserCtrlFunction((object) "MivaDex.PrinterUtility.BarcodeReaderSettings.Commands", (object) Commands.FUNCTION_GROUP[1]);
      if (resetSelect || num == 2)
      {
        string str = (string) _Trim((object) Commands.FUNCTION_GROUP[2]);
        str = "MivaDex.PrinterUtility.BarcodeReaderSettings.Commands+" + str;
        // Each nested type of the group becomes a heading label followed by its setting controls,
        // in the order GetMembers returns them.
        foreach (MemberInfo member in Type.GetType(str).GetMembers())
        {
          if (member.MemberType == MemberTypes.NestedType)
          {
            addCtrls.Add((Control) funcCtrl((object) member.Name));
            addUserCtrlFunction((object) str, (object) member.Name);
          }
        }
      }
      // The list is passed as the single argument through DynamicInvoke, so del must accept a
      // List<Control>.
      del.DynamicInvoke((object) addCtrls);
      if (this.view.View.InvokeRequired)
        this.view.View.Invoke((Delegate) resumeLayout);
      else
        resumeLayout();
    }

    /// <summary>
    /// First-time population. Labels get the gray, and every second non-label control gets the
    /// stripe, with the count running across headings, so for label, A, B, C only B is striped. The
    /// whole list is added in one AddRange call on the UI thread.
    /// </summary>
    private void DoCommandControlsAdd(List<Control> addCtrls)
    {
      Action<List<Control>> addRange = (Action<List<Control>>) (ctrls => this.view.FlowLayoutPanelCommandView.Controls.AddRange(ctrls.ToArray()));
      if (addCtrls.Count <= 0)
        return;
      int num = 0;
      foreach (Control ctrl in addCtrls)
      {
        if (ctrl is UserCtrlLabel)
          this.ChangeCommandControlBackColor(ctrl, this.USER_CONTROL_LABEL_COLOR);
        else if (++num % 2 == 0)
          this.ChangeCommandControlBackColor(ctrl, this.USER_CONTROL_COLOR);
      }
      if (this.view.View.InvokeRequired)
        this.view.View.Invoke((Delegate) addRange, (object) addCtrls);
      else
        addRange(addCtrls);
    }

    /// <summary>
    /// Keeps the panel's existing controls, shows only those whose names appear in the fresh list
    /// and hides the rest; an empty list leaves the panel unchanged. Colors are set again on every
    /// visible control, including the form color for odd rows, so stripes follow each control's
    /// position within the new selection.
    /// </summary>
    private void DoCommandControlsChange(List<Control> showCtrls)
    {
      if (showCtrls.Count <= 0)
        return;
      int num = 0;
      foreach (Control control in this.view.FlowLayoutPanelCommandView.Controls)
      {
        bool flag = false;
        foreach (Control showCtrl in showCtrls)
        {
          if (showCtrl.Name == control.Name)
          {
            if (control is UserCtrlLabel)
              this.ChangeCommandControlBackColor(control, this.USER_CONTROL_LABEL_COLOR);
            else if (++num % 2 == 0)
              this.ChangeCommandControlBackColor(control, this.USER_CONTROL_COLOR);
            else
              this.ChangeCommandControlBackColor(control, this.view.View.BackColor);
            flag = true;
            break;
          }
        }
        control.Visible = flag;
      }
    }

    /// <summary>
    /// Copies values from fresh default controls into the panel controls found by name. A name with
    /// no match gives null, which matches no control type and is skipped.
    /// </summary>
    private void DoCommandControlsReset(List<Control> addCtrls)
    {
      if (addCtrls.Count <= 0)
        return;
      foreach (Control setCtrl in addCtrls)
      {
        Control control = this.view.FlowLayoutPanelCommandView.Controls[setCtrl.Name];
        if (control is UserCtrlCheckBox)
          ((UserCtrlCheckBox) control).Checked = ((UserCtrlCheckBox) setCtrl).Checked;
        else if (control is UserCtrlNumericUpDown)
          ((UserCtrlNumericUpDown) control).NumericValue = ((UserCtrlNumericUpDown) setCtrl).NumericValue;
        else if (control is UserCtrlComboBox)
          ((UserCtrlComboBox) control).SelectedItemIndex = ((UserCtrlComboBox) setCtrl).SelectedItemIndex;
      }
    }

    /// <summary>
    /// Writes the value of every setting control under its name without the namespace prefix, as
    /// UTF-8 without a BOM, overwriting the file. It returns false only if writing fails; a
    /// cancelled dialog returns true without writing anything.
    /// </summary>
    private bool ExportSettings()
    {
      this.view.SaveConfigFileDialog.Title = Properties.Resources.String_ExportSaveDialog;
      this.view.SaveConfigFileDialog.Filter = Properties.Resources.String_ExportFileFilter;
      if (this.view.SaveConfigFileDialog.ShowDialog() == DialogResult.OK)
      {
        ConfigXml configXml = new ConfigXml();
        foreach (Control control in this.view.FlowLayoutPanelCommandView.Controls)
        {
          object CtrlStatus;
          if (control is UserCtrlCheckBox)
            CtrlStatus = (object) ((UserCtrlCheckBox) control).Checked;
          else if (control is UserCtrlNumericUpDown)
            CtrlStatus = (object) ((UserCtrlNumericUpDown) control).NumericValue;
          else if (control is UserCtrlComboBox)
            CtrlStatus = (object) ((UserCtrlComboBox) control).SelectedItemIndex;
          else
            continue;
          string CtrlName = control.Name;
          string str = CtrlName.Substring("MivaDex.PrinterUtility.BarcodeReaderSettings.Commands".Length + 1);
          configXml.CtrlNames.Add(str);
          configXml.CtrlStatus.Add(CtrlStatus);
        }
        XmlSerializer xmlSerializer = new XmlSerializer(typeof (ConfigXml));
        try
        {
          using (StreamWriter streamWriter = new StreamWriter(this.view.SaveConfigFileDialog.FileName, false, (Encoding) new UTF8Encoding(false)))
            xmlSerializer.Serialize((TextWriter) streamWriter, (object) configXml);
        }
        catch
        {
          this.view.ShowMessageBox(Properties.Resources.String_FileCouldNotBeSaved, Properties.Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Reset worker. It sends the two default commands from Commands.HostInterface in one framed
    /// exchange. On the second acknowledgement pattern it reloads settings on this same thread
    /// before closing the progress display.
    /// </summary>
    private void ThreadResetDefaults()
    {
      this.ThreadStartSettings();
      List<string> stringList = new List<string>();
      Commands.HostInterface hostInterface = new Commands.HostInterface();
      stringList.Add(hostInterface.AllDefault["True"]);
      stringList.Add(hostInterface.BarcodeDefault["True"]);
      List<byte> byteList = this.SendCommand(stringList.ToArray());
      if (this.AckCheck(ref byteList) == 1)
        this.ThreadLoadConfig();
      this.CloseWaitForm();
    }

    private void LoadConfig() => this.ShowWaitForm(Properties.Resources.String_LoadingData, 0);

    /// <summary>
    /// Load worker. It asks the device for its configuration and fills the panel from the reply.
    /// The type part of each control name, with "Commands" replaced by "BcrConfig", names a parser
    /// type, and the property part names a method on it that takes the reply bytes and returns the
    /// value. Controls whose parser type is missing, or whose method throws, keep their current
    /// values.
    /// </summary>
    private void ThreadLoadConfig()
    {
      BarcodeReaderSettingsPresenter.Action suspendLayout = (BarcodeReaderSettingsPresenter.Action) (() => this.view.FlowLayoutPanelCommandView.SuspendLayout());
      BarcodeReaderSettingsPresenter.Func func1 = (BarcodeReaderSettingsPresenter.Func) (() => (object) this.view.FlowLayoutPanelCommandView.Controls);
      BarcodeReaderSettingsPresenter.SetUserCtrlCheckBoxStatusChange checkBoxStatusChange = (BarcodeReaderSettingsPresenter.SetUserCtrlCheckBoxStatusChange) ((ctrl, status) => ctrl.Checked = status);
      BarcodeReaderSettingsPresenter.SetUserCtrlNumericUpDownStatusChange numericUpDownStatusChange = (BarcodeReaderSettingsPresenter.SetUserCtrlNumericUpDownStatusChange) ((ctrl, status) => ctrl.NumericValue = (Decimal) status);
      BarcodeReaderSettingsPresenter.SetUserCtrlComboBoxStatusChange comboBoxStatusChange = (BarcodeReaderSettingsPresenter.SetUserCtrlComboBoxStatusChange) ((ctrl, status) => ctrl.SelectedItemIndex = status);
      BarcodeReaderSettingsPresenter.Action resumeLayout = (BarcodeReaderSettingsPresenter.Action) (() => this.view.FlowLayoutPanelCommandView.ResumeLayout());
      Action<bool> action = (Action<bool>) (dumpEnabled =>
      {
        if (!this.view.ButtonStoreEnabled)
          this.view.ButtonStoreEnabled = dumpEnabled;
        this.FlowLayoutPanelFocus();
      });
      this.ThreadStartSettings();
      Commands.System system = new Commands.System();
      List<byte> byteList = this.SendCommand(new string[1]
      {
        system.ConfigLoad["True"]
      });
      bool storeEnabled = true;
      int ack = this.AckCheck(ref byteList);
      if (ack != -1)
      {
        if (ack == 1)
        {
          // Drops everything before the dump header so the parser methods see the reply from there
          // on; without the header the panel is left as it is.
          if (this.Exists(ref byteList, new byte[5]
          {
            (byte) 27,
            (byte) 68,
            (byte) 117,
            (byte) 109,
            (byte) 112
          }, true, false))
          {
            string[] strArray = (string[]) null;
            string str = "";
            Type type = (Type) null;
            object obj = (object) null;
            this.view.View.Invoke((Delegate) suspendLayout);
            foreach (Control control in (Control.ControlCollection) this.view.View.Invoke((Delegate) func1))
            {
              if (!(control is UserCtrlLabel))
              {
                strArray = control.Name.Split(',');
                bool flag = strArray[0] != str;
                // Replace affects every "Commands" in the name, so
                // "MivaDex.PrinterUtility.BarcodeReaderSettings.Commands+A" becomes
                // "MivaDex.PrinterUtility.BarcodeReaderSettings.BcrConfig+A". The type and its
                // instance are reused while consecutive controls share the type part.
                if (flag)
                  type = Type.GetType(strArray[0].Replace("Commands", "BcrConfig"));
                if (!(type == (Type) null))
                {
                  if (flag)
                  {
                    obj = type.InvokeMember((string) null, BindingFlags.CreateInstance, (Binder) null, (object) null, (object[]) null);
                    str = strArray[0];
                  }
                  object obj1;
                  try
                  {
                    obj1 = type.InvokeMember(strArray[1], BindingFlags.InvokeMethod, (Binder) null, obj, new object[1]
                    {
                      (object) byteList
                    });
                  }
                  catch
                  {
                    continue;
                  }
                  if (control is UserCtrlCheckBox)
                    this.view.View.Invoke((Delegate) checkBoxStatusChange, (object) (UserCtrlCheckBox) control, obj1);
                  else if (control is UserCtrlNumericUpDown)
                    this.view.View.Invoke((Delegate) numericUpDownStatusChange, (object) (UserCtrlNumericUpDown) control, obj1);
                  else
                    this.view.View.Invoke((Delegate) comboBoxStatusChange, (object) (UserCtrlComboBox) control, obj1);
                }
              }
            }
            this.view.View.Invoke((Delegate) resumeLayout);
          }
        }
        else
          storeEnabled = false;
      }
      // Store is only ever switched on here, and only when the reply did not carry the first
      // acknowledgement pattern; once enabled it stays enabled.
      this.view.View.Invoke((Delegate) action, (object) storeEnabled);
      this.CloseWaitForm();
    }

    /// <summary>
    /// Store worker. It turns each setting control into one command string and sends them all in
    /// one exchange. The property dictionary is indexed by the checkbox's "True" or "False", by the
    /// combo's selected item text, or by "True" for a numeric box, whose value is then appended as
    /// three zero-padded digits, so 7 adds "007". Missing or empty entries are skipped.
    /// </summary>
    private void ThreadStoreButton()
    {
      BarcodeReaderSettingsPresenter.Func func1 = (BarcodeReaderSettingsPresenter.Func) (() => (object) this.view.FlowLayoutPanelCommandView.Controls);
      BarcodeReaderSettingsPresenter.GetUserCtrlCheckBoxStatus getCheckBoxStatus = (BarcodeReaderSettingsPresenter.GetUserCtrlCheckBoxStatus) (args => new string[2]
      {
        args.Name,
        args.Checked.ToString()
      });
      BarcodeReaderSettingsPresenter.GetUserCtrlNumericUpDownStatus getNumDownStatus = (BarcodeReaderSettingsPresenter.GetUserCtrlNumericUpDownStatus) (args => new string[2]
      {
        args.Name,
        args.NumericValue.ToString()
      });
      BarcodeReaderSettingsPresenter.GetUserCtrlComboBoxStatus getComboStatus = (BarcodeReaderSettingsPresenter.GetUserCtrlComboBoxStatus) (args => new string[2]
      {
        args.Name,
        args.SelectItemText
      });
      this.ThreadStartSettings();
      List<string> stringList = new List<string>();
      string str1 = (string) null;
      Decimal num = 0;
      string s1 = (string) null;
      object obj = (object) null;
      string str2 = "";
      foreach (Control control in (Control.ControlCollection) this.view.View.Invoke((Delegate) func1))
      {
        bool flag = false;
        if (control is UserCtrlCheckBox)
        {
          string[] strArray = (string[]) this.view.View.Invoke((Delegate) getCheckBoxStatus, (object) control);
          s1 = strArray[0];
          str1 = strArray[1];
        }
        else if (control is UserCtrlNumericUpDown)
        {
          string[] strArray = (string[]) this.view.View.Invoke((Delegate) getNumDownStatus, (object) control);
          s1 = strArray[0];
          str1 = "True";
          num = (Decimal) int.Parse(strArray[1]);
          flag = true;
        }
        else
        {
          if (!(control is UserCtrlComboBox))
            continue;
          string[] strArray = (string[]) this.view.View.Invoke((Delegate) getComboStatus, (object) control);
          s1 = strArray[0];
          str1 = strArray[1];
        }
        string[] strArray1 = s1.Split(',');
        Type type1 = Type.GetType(strArray1[0]);
        // A new command-type instance is created only when the type part changes from the previous
        // control's.
        if (strArray1[0] != str2)
        {
          str2 = strArray1[0];
          obj = type1.InvokeMember((string) null, BindingFlags.CreateInstance, (Binder) null, (object) null, (object[]) null);
        }
        Dictionary<string, string> dictionary = (Dictionary<string, string>) type1.InvokeMember(strArray1[1], BindingFlags.GetProperty, (Binder) null, obj, (object[]) null);
        if (dictionary.ContainsKey(str1) && !string.IsNullOrEmpty(dictionary[str1]))
        {
          string str3 = dictionary[str1];
          if (flag)
            str3 += string.Format("{0:000}", (object) num);
          stringList.Add(str3);
        }
      }
      List<byte> byteList2 = this.SendCommand(stringList.ToArray());
      // 1 reports success and 0 a warning. A -1 shows nothing further, since a null reply has
      // already shown its own message in SendCommand.
      int num1 = this.AckCheck(ref byteList2);
      if (num1 == 1)
        this.view.ShowMessageBox(Properties.Resources.String_StoreSuccess, Properties.Resources.String_Success, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      else if (num1 == 0)
        this.view.ShowMessageBox(Properties.Resources.String_CommProblem_CheckBarcode_TryAgain, Properties.Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      this.CloseWaitForm();
    }

    /// <summary>
    /// Concrete delegate shapes that let the lambdas above be passed to Control.Invoke and
    /// DynamicInvoke.
    /// </summary>
    private delegate void Action();

    private delegate void Actions(params object[] args);

    private delegate object Func();

    private delegate object Funcs(params object[] args);

    private delegate void ChangeControlBackColor(Control ctrl, Color color);

    private delegate void UserControlClickEventHandler();

    /// <summary>
    /// Names the three worker selector values in the order that Function switches on.
    /// </summary>
    private enum PROGRESSBAR_DRIVER_FUNC_SELECT
    {
      LOAD,
      STORE,
      RESET,
    }

    private delegate string[] GetUserCtrlCheckBoxStatus(UserCtrlCheckBox ctrl);

    private delegate string[] GetUserCtrlNumericUpDownStatus(
      UserCtrlNumericUpDown ctrl);

    private delegate string[] GetUserCtrlComboBoxStatus(UserCtrlComboBox ctrl);

    private delegate void SetUserCtrlNumericUpDownStatusChange(
      UserCtrlNumericUpDown ctrl,
      int status);

    private delegate void SetUserCtrlCheckBoxStatusChange(
      UserCtrlCheckBox ctrl,
      bool status);

    private delegate void SetUserCtrlComboBoxStatusChange(UserCtrlComboBox ctrl, int status);
  }
}
