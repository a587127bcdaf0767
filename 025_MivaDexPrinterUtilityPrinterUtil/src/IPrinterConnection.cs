using MivaDex.StarIO;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    /// <summary>
    /// A delegate for firing events related to printer connection changes.
    /// </summary>
    /// <param name="printerConnection"></param>
    public delegate void PrinterConnectionChangedEventHandler(IPrinterConnection printerConnection);

    /// <summary>
    /// This is the connection state and I/O contract handed to each plug-in. The Supported* arrays
    /// bound the values that should be chosen for the matching single-value properties.
    /// </summary>
    public interface IPrinterConnection
    {
        /// <summary>
        /// Subscribes a PrinterConnectionChangedEventHandler.
        /// This event will be fired when new printer connection parameters are set.
        /// </summary>
        /// <param name="handler"></param>
        void SubscribePrinterConnectionChangedEvent(PrinterConnectionChangedEventHandler handler);

        /// <summary>
        /// Gets or sets printer models supported by the target printer.
        /// </summary>
        PrinterModel[] SupportedPrinterModels { get; set; }

        /// <summary>
        /// Gets or sets the printer model of the target printer. This value should be set from SupportedPrinterModels.
        /// </summary>
        PrinterModel PrinterModel { get; set; }

        /// <summary>
        /// Gets or sets a model of a printer to connect.
        /// </summary>
        PrinterDetailModel PrinterDetailModel { get; set; }

        /// <summary>
        /// Gets or sets printer emulations supported by the target printer.
        /// </summary>
        PrinterEmulation[] SupportedPrinterEmulations { get; set; }

        /// <summary>
        /// Gets or sets the printer emulation of the target printer. This value should be set from SupportedPrinterEmulations
        /// </summary>
        PrinterEmulation PrinterEmulation { get; set; }

        /// <summary>
        /// Gets or sets interface types supported by the target printer.
        /// </summary>
        InterfaceType[] SupportedInterfaceTypes { get; set; }

        /// <summary>
        /// Gets or sets the interface type of the target printer.
        /// </summary>
        InterfaceType InterfaceType { get; set; }

        /// <summary>
        /// Gets or sets the logo store style of the target printer.
        /// </summary>
        LogoStoreStyle LogoStoreStyle { get; set; }

        /// <summary>
        /// Gets or sets the sensor type of the target printer.
        /// </summary>
        SensorType SensorType { get; set; }

        /// <summary>
        /// Gets or sets the paper type of the target printer.
        /// </summary>
        PaperType PaperType { get; set; }

        /// <summary>
        /// Gets or sets the result of media.
        /// </summary>
        MediaSettingResult MediaSettingResult { get; set; }

        /// <summary>
        /// Gets or sets the port name of the target connection interface.
        /// </summary>
        string PortName { get; set; }

        /// <summary>
        /// Gets or sets the port settings of the target connection interface.
        /// </summary>
        string PortSettings { get; set; }

        /// <summary>
        /// Sends the specified data to the target printer.
        /// </summary>
        /// <param name="parentWindow"></param>
        /// <param name="setsOfData"></param>
        /// <param name="pausesAfterData"></param>
        /// <param name="openPortTimeout"></param>
        /// <param name="dataWriteTimeout"></param>
        /// <param name="progressBarStyle"></param>
        /// <param name="progressBarTitle"></param>
        /// <param name="checkOnlineStatus"></param>
        /// <returns></returns>
        bool SendDataToPrinter(IWin32Window parentWindow, byte[][] setsOfData, int[] pausesAfterData, int openPortTimeout, int dataWriteTimeout, ProgressBarStyle progressBarStyle, string progressBarTitle, bool checkOnlineStatus);

        /// <summary>
        /// Sends the specified data to the target printer.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="checkOnlineStatus"></param>
        void SendDataToPrinter(byte[] data, bool checkOnlineStatus);

        /// <summary>
        /// Sets JSON structured star configuration.
        /// </summary>
        /// <param name="parentWindow"></param>
        /// <param name="json"></param>
        void SetStarConfigurationAsync(IWin32Window parentWindow, string json, out DialogResult dialogResult);

        /// <summary>
        /// Prints the specified data with the option to include command run timeout as an argument.
        /// </summary>
        /// <param name="parentWindow"></param>
        /// <param name="commands"></param>
        /// <param name="timeout"></param>
        /// <param name="dialogResult"></param>
        void WriteAsync(IWin32Window parentWindow, IEnumerable<byte> commands, int timeout, out DialogResult dialogResult);

        /// <summary>
        /// Prints the specified data.
        /// </summary>
        /// <param name="parentWindow"></param>
        /// <param name="commands"></param>
        void PrintAsync(IWin32Window parentWindow, string commands, out DialogResult dialogResult);

        /// <summary>
        /// Prints the specified data.
        /// </summary>
        /// <param name="parentWindow"></param>
        /// <param name="commands"></param>
        void PrintAsyncDetectPaperSeparatorError(IWin32Window parentWindow, string commands, out bool isPaperSeparatorError, out DialogResult dialogResult);

        /// <summary>
        /// Prints the specified data.
        /// </summary>
        /// <param name="parentWindow"></param>
        /// <param name="commands"></param>
        void PrintAsync(IWin32Window parentWindow, IEnumerable<byte> commands, out DialogResult dialogResult);

        /// <summary>
        /// Sends command for automatic sensor position adjusting.
        /// </summary>
        /// <param name="parentWindow"></param>
        /// <param name="commands"></param>
        /// <param name="isSensorAdjusted"></param>
        /// <param name="dialogResult"></param>
        void AutoAdjustSensor(IWin32Window parentWindow, byte[] commands, out bool isSensorAdjusted, out DialogResult dialogResult);

        /// <summary>
        /// Detects the status of a cover is closed.
        /// </summary>
        /// <param name="parentWindow"></param>
        /// <param name="pollingTimeout"></param>
        /// <param name="isCoverClosed"></param>
        /// <param name="isPaperSeparatorError"></param>
        /// <param name="dialogResult"></param>
        void DetectCoverClosedStatus(IWin32Window parentWindow, int pollingTimeout, out bool isCoverClosed, out bool isPaperSeparatorError, out DialogResult dialogResult);

        /// <summary>
        /// Gets printer status.
        /// </summary>
        /// <param name="parentWindow"></param>
        /// <param name="starPrinterStatus"></param>
        /// <param name="dialogResult"></param>
        void GetPrinterStatus(IWin32Window parentWindow, out StarPrinterStatus starPrinterStatus, out DialogResult dialogResult);

        /// <summary>
        /// Reads through the parentWindow-based flow, like the other methods. The result is given
        /// in isRegistered, and the outcome of the dialog in dialogResult.
        /// </summary>
        void GetMediaInitState(IWin32Window parentWindow, out bool isRegistered, out DialogResult dialogResult);

        /// <summary>
        /// Writes the registered state given by register. Check dialogResult to see whether the
        /// operation went ahead.
        /// </summary>
        void SetMediaInitState(IWin32Window parentWindow, bool register, out DialogResult dialogResult);

        /// <summary>
        /// Reads one star configuration value by key. value should be used only after checking
        /// dialogResult.
        /// </summary>
        void GetStarConfigurationValue(IWin32Window parentWindow, string key, out string value, out DialogResult dialogResult);
    }
}
