using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MivaDex.StarIO;

namespace MivaDex.PrinterUtility.PrinterUtilityFn.App
{
    /// <summary>
    /// The I/O members of the connection.
    /// </summary>
    public partial class PrinterConnection
    {
        public bool SendDataToPrinter(IWin32Window parentWindow, byte[][] setsOfData, int[] pausesAfterData, int openPortTimeout, int dataWriteTimeout, ProgressBarStyle progressBarStyle, string progressBarTitle, bool checkOnlineStatus) { throw new NotImplementedException(); }
        public void SendDataToPrinter(byte[] data, bool checkOnlineStatus) { throw new NotImplementedException(); }
        public void SetStarConfigurationAsync(IWin32Window parentWindow, string json, out DialogResult dialogResult) { throw new NotImplementedException(); }
        public void WriteAsync(IWin32Window parentWindow, IEnumerable<byte> commands, int timeout, out DialogResult dialogResult) { throw new NotImplementedException(); }
        public void PrintAsync(IWin32Window parentWindow, string commands, out DialogResult dialogResult) { throw new NotImplementedException(); }
        public void PrintAsyncDetectPaperSeparatorError(IWin32Window parentWindow, string commands, out bool isPaperSeparatorError, out DialogResult dialogResult) { throw new NotImplementedException(); }
        public void PrintAsync(IWin32Window parentWindow, IEnumerable<byte> commands, out DialogResult dialogResult) { throw new NotImplementedException(); }
        public void AutoAdjustSensor(IWin32Window parentWindow, byte[] commands, out bool isSensorAdjusted, out DialogResult dialogResult) { throw new NotImplementedException(); }
        public void DetectCoverClosedStatus(IWin32Window parentWindow, int pollingTimeout, out bool isCoverClosed, out bool isPaperSeparatorError, out DialogResult dialogResult) { throw new NotImplementedException(); }
        public void GetPrinterStatus(IWin32Window parentWindow, out StarPrinterStatus starPrinterStatus, out DialogResult dialogResult) { throw new NotImplementedException(); }
        public void GetMediaInitState(IWin32Window parentWindow, out bool isRegistered, out DialogResult dialogResult) { throw new NotImplementedException(); }
        public void SetMediaInitState(IWin32Window parentWindow, bool register, out DialogResult dialogResult) { throw new NotImplementedException(); }
        public void GetStarConfigurationValue(IWin32Window parentWindow, string key, out string value, out DialogResult dialogResult) { throw new NotImplementedException(); }
    }
}
