/*
 * Connects an All-Receipts settings view to the printer data of local printer queues and to the
 * cloud-service calls of FenraLor.Function. The constructor subscribes one handler to each view
 * event. Load and Reload list the queues and then run LoadSettings. A queue change runs
 * LoadSettings, Leave runs SaveSettings, Connect logs in and saves, and Export writes the XML. The
 * account dictionary and printWidth hold values the view does not show; LoadSettings refills them
 * and SaveSettings and the export read them, so LoadSettings must have run once before either.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.AllReceiptsFn.Properties;

namespace MivaDex.PrinterUtility.AllReceiptsFn
{
    /// <summary>
    /// Keeps the All-Receipts settings of a printer queue in the queue's printer data (key "SCS",
    /// the names of 008's configuration XML), connects the printer to the cloud service through
    /// 008's Function and exports the settings as the configuration XML that Function reads.
    /// </summary>
    internal class AllReceiptsPresenter
    {
        /// <summary>
        /// Printer data key under which every value here is read and written; the export reuses the
        /// same name for its section element.
        /// </summary>
        private const string KeyName = "SCS";
        /// <summary>
        /// Bit tested in the queue's PRINTER_INFO_2 Attributes to show the bidirectional state.
        /// </summary>
        private const uint PRINTER_ATTRIBUTE_ENABLE_BIDI = 0x800;
        /// <summary>
        /// EnumPrinters flag that restricts the list to local queues.
        /// </summary>
        private const uint PRINTER_ENUM_LOCAL = 0x2;
        /// <summary>
        /// Names of the cloud-account values; they are kept in account rather than shown, and are
        /// saved and exported in this order.
        /// </summary>
        private static readonly string[] AccountNames = { "Key", "RetailerSession", "DeviceSession", "DeviceName", "RetailerName", "DeviceId", "RetailerId" };

        private readonly IAllReceiptsView view;
        private readonly IPrinterConnection printerConnection;
        private readonly FenraLor.Function function = new FenraLor.Function();
        /// <summary>
        /// Account values of the chosen queue, keyed by AccountNames; indexing it before
        /// LoadSettings has filled every key throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<string, string> account = new Dictionary<string, string>();
        /// <summary>
        /// Not shown in the view; carried unchanged from the load to the save and the export.
        /// </summary>
        private uint printWidth;

        public AllReceiptsPresenter(IAllReceiptsView view, IPrinterConnection printerConnection)
        {
            this.view = view;
            this.printerConnection = printerConnection;
            view.SubscribeLoadFormRequestedEvent(WhenLoadFormRequested);
            // Reload takes the same path as the first load, so the queue list and the settings are
            // both refreshed.
            view.SubscribeReloadRequestedEvent(WhenLoadFormRequested);
            view.SubscribeChangePrinterQueueComboBoxRequestedEvent(LoadSettings);
            view.SubscribeLeaveFormRequestedEvent(SaveSettings);
            view.SubscribeConnectSCSRequestedEvent(WhenConnectSCSRequested);
            view.SubscribeExportConfigurationXMLRequestedEvent(WhenExportConfigurationXMLRequested);
        }

        /// <summary>
        /// Lists the printer queues (keeping the chosen one) and shows its settings.
        /// </summary>
        private void WhenLoadFormRequested()
        {
            // Starts empty so that a failed enumeration still yields a list, and a null selection.
            string[] queues = new string[0];
            try
            {
                queues = MivaDex.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox().EnumPrinters(PRINTER_ENUM_LOCAL, null).Select(p => p.pPrinterName).ToArray();
            }
            catch (Exception e)
            {
                view.ShowMessageBox(e.Message, Resources.String_Attention, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Keeps the current queue if it is still listed, else takes the first, else null.
            // Example: queues {"A","B"} with "C" chosen gives "A"; no queues gives null, so
            // LoadSettings shows only defaults.
            string selected = Array.IndexOf(queues, view.PrinterQueue) >= 0 ? view.PrinterQueue : (queues.Length > 0 ? queues[0] : null);
            // SetPrinterQueues suppresses the view's change event, so the settings are loaded
            // explicitly on the next line.
            view.SetPrinterQueues(queues, selected);
            LoadSettings();
        }

        /// <summary>
        /// Shows the chosen queue's settings; a value the queue does not hold shows 008's default.
        /// </summary>
        private void LoadSettings()
        {
            // Defaults are set first so that a queue that cannot be opened, or that lacks a value,
            // shows defaults and not the previous queue's values.
            foreach (string name in AccountNames) account[name] = "";
            view.UserName = "";
            view.Password = "";
            view.AllReceiptsEnabled = function.GetIsALLReceiptsAvailable();
            view.MicroReceipt = function.GetMicroReceiptType();
            view.QRCodeSize = function.GetQrCodeSize();
            view.CharacterCode = function.GetCharacterCode();
            view.Bidirectional = false;
            printWidth = (uint)function.GetPrintWidth();
            if (view.PrinterQueue != null)
            {
                try
                {
                    IntPtr printer = PrinterDataHelper.OpenPrinter(view.PrinterQueue);
                    try
                    {
                        foreach (string name in AccountNames) account[name] = ReadString(printer, name, "");
                        view.UserName = ReadString(printer, "UserName", "");
                        view.Password = ReadString(printer, "Password", "");
                        // Each fallback is the default just put in the view, so a missing value
                        // keeps that default; the flag is stored as 1 or 0.
                        view.AllReceiptsEnabled = ReadUInt32(printer, "Enable ALLReceipts", view.AllReceiptsEnabled ? 1u : 0u) != 0;
                        view.MicroReceipt = (int)ReadUInt32(printer, "MicroReceipt", (uint)view.MicroReceipt);
                        view.QRCodeSize = (int)ReadUInt32(printer, "QRCodeSize", (uint)view.QRCodeSize);
                        view.CharacterCode = (int)ReadUInt32(printer, "CharacterCode", (uint)view.CharacterCode);
                        printWidth = ReadUInt32(printer, "PrintWidth", printWidth);
                        // Bidirectional comes from the queue's attributes, not from the printer
                        // data under KeyName.
                        view.Bidirectional = (PrinterDataHelper.GetPrinter_Info2(printer).Attributes & PRINTER_ATTRIBUTE_ENABLE_BIDI) != 0;
                    }
                    finally
                    {
                        // Runs even when a read throws, so the handle is released before the
                        // message box appears.
                        PrinterDataHelper.ClosePrinter(printer);
                    }
                }
                catch (Exception e)
                {
                    view.ShowMessageBox(e.Message, Resources.String_Attention, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            // Online follows DeviceSession alone, so a queue without a stored session, or one that
            // failed to load, shows offline.
            view.Online = account["DeviceSession"] != "";
        }

        /// <summary>
        /// A Win32Exception from the read yields the fallback; any other exception reaches the
        /// caller's catch.
        /// </summary>
        private static string ReadString(IntPtr printer, string name, string missing)
        {
            try { return PrinterDataHelper.GetString(printer, KeyName, name); }
            catch (Win32Exception) { return missing; }
        }

        private static uint ReadUInt32(IntPtr printer, string name, uint missing)
        {
            try { return PrinterDataHelper.GetUInt32(printer, KeyName, name); }
            catch (Win32Exception) { return missing; }
        }

        /// <summary>
        /// Keeps the shown settings in the chosen queue's printer data.
        /// </summary>
        private void SaveSettings()
        {
            // With no queue chosen there is nowhere to save.
            if (view.PrinterQueue == null)
            {
                return;
            }
            try
            {
                IntPtr printer = PrinterDataHelper.OpenPrinter(view.PrinterQueue);
                try
                {
                    // PrinterName is written as well, though LoadSettings never reads it back.
                    foreach (string name in AccountNames) PrinterDataHelper.SetString(printer, KeyName, name, account[name]);
                    PrinterDataHelper.SetString(printer, KeyName, "PrinterName", view.PrinterQueue);
                    PrinterDataHelper.SetString(printer, KeyName, "UserName", view.UserName);
                    PrinterDataHelper.SetString(printer, KeyName, "Password", view.Password);
                    PrinterDataHelper.SetUInt32(printer, KeyName, "Enable ALLReceipts", view.AllReceiptsEnabled ? 1u : 0u);
                    PrinterDataHelper.SetUInt32(printer, KeyName, "MicroReceipt", (uint)view.MicroReceipt);
                    PrinterDataHelper.SetUInt32(printer, KeyName, "QRCodeSize", (uint)view.QRCodeSize);
                    PrinterDataHelper.SetUInt32(printer, KeyName, "CharacterCode", (uint)view.CharacterCode);
                    PrinterDataHelper.SetUInt32(printer, KeyName, "PrintWidth", printWidth);
                    // Only turns the attribute on; an unchecked box leaves the queue's attribute
                    // as it is.
                    if (view.Bidirectional)
                    {
                        PrinterDataHelper.setPrinter_bidirectOn(printer);
                    }
                }
                finally
                {
                    PrinterDataHelper.ClosePrinter(printer);
                }
            }
            catch (Exception e)
            {
                view.ShowMessageBox(e.Message, Resources.String_Attention, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Logs in to the cloud service, registers this printer as a new device and connects it.
        /// </summary>
        private void WhenConnectSCSRequested()
        {
            // Both fields must be non-empty before any network call.
            if (view.UserName == "" || view.Password == "")
            {
                view.ShowMessageBox(Resources.String_UsernameOrPasswordIsNull, Resources.String_Attention, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (!function.GetIsNetworkAvailable())
            {
                view.ShowMessageBox(Resources.String_Network_notAvailable, Resources.String_Attention, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The integer result is cast to LoginResult; only LOGIN_SUCCESS goes on, and every
            // unlisted value gets the generic failure message.
            switch ((LoginResult)function.LoginService001(view.UserName, view.Password))
            {
                case LoginResult.LOGIN_SUCCESS:
                    break;
                case LoginResult.LOGIN_INVALID_AUTHENTICATION:
                    view.ShowMessageBox(Resources.String_IncorrectPassword, Resources.String_Attention, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                default:
                    view.ShowMessageBox(Resources.String_Login_Failed, Resources.String_Attention, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
            }
            // Login, device creation and connection run in this order, and any failure stops
            // before account changes, so the stored values stay those of the last full connect.
            if (!function.CreateDevice001())
            {
                view.ShowMessageBox(Resources.String_CreateDevice_Failed, Resources.String_Attention, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (!function.ConnectDevice001())
            {
                view.ShowMessageBox(Resources.String_ConnectDevice_Failed, Resources.String_Attention, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Copies the new session values from function into account so that SaveSettings
            // persists them.
            account["Key"] = function.GetKey();
            account["RetailerSession"] = function.GetRetailerSession();
            account["DeviceSession"] = function.GetDeviceSession();
            account["DeviceName"] = function.GetDeviceName();
            account["RetailerName"] = function.GetRetailerName();
            account["DeviceId"] = function.GetDeviceId();
            account["RetailerId"] = function.GetRetailerId();
            view.Online = true;
            // Saves at once, storing the new account together with the settings currently shown
            // for the chosen queue.
            SaveSettings();
            view.ShowMessageBox(Resources.String_Login_Success, Resources.String_Confirmation, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Writes the settings as the configuration XML that 008's Function.UpdateConfiguration001 reads.
        /// </summary>
        private void WhenExportConfigurationXMLRequested()
        {
            // Null means the dialog was cancelled.
            string path = view.AskExportPath();
            if (path == null)
            {
                return;
            }
            try
            {
                using (var writer = new XmlTextWriter(path, null) { Formatting = Formatting.Indented })
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("configuration");
                    writer.WriteStartElement("SCS");
                    // Produces configuration/SCS/setting elements, each with name and type
                    // attributes and the value as text. Example: an enabled flag gives <setting
                    // name="Enable ALLReceipts" type="bool">True</setting>, since bool.ToString
                    // writes "True" or "False".
                    foreach (string name in AccountNames) WriteSetting(writer, name, "string", account[name]);
                    WriteSetting(writer, "PrinterName", "string", view.PrinterQueue ?? "");
                    WriteSetting(writer, "UserName", "string", view.UserName);
                    WriteSetting(writer, "Password", "string", view.Password);
                    WriteSetting(writer, "Enable ALLReceipts", "bool", view.AllReceiptsEnabled.ToString());
                    WriteSetting(writer, "QRCodeSize", "uint32", view.QRCodeSize.ToString());
                    // MicroReceipt and QRCodeSize are list indices, and CharacterCode is the
                    // view's one-based value.
                    WriteSetting(writer, "MicroReceipt", "uint32", view.MicroReceipt.ToString());
                    WriteSetting(writer, "CharacterCode", "uint32", view.CharacterCode.ToString());
                    // This is the value LoadSettings read from the queue, or the default if the
                    // queue had none.
                    WriteSetting(writer, "PrintWidth", "uint32", printWidth.ToString());
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                }
            }
            catch (Exception e)
            {
                view.ShowMessageBox(e.Message, Resources.String_Attention, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Writes one setting element whose text content is the value.
        /// </summary>
        private static void WriteSetting(XmlTextWriter writer, string name, string type, string value)
        {
            writer.WriteStartElement("setting");
            writer.WriteAttributeString("name", name);
            writer.WriteAttributeString("type", type);
            writer.WriteString(value);
            writer.WriteEndElement();
        }
    }
}
