/*
 * Drives the firmware-update screen by handling three view events: choosing a local file, fetching
 * firmware from the cloud, and starting the update. Before it accepts a firmware list, it
 * identifies the printer's detailed model. To do this it opens a port, may read the firmware
 * version, queries the interface list, and maps the model plus its interfaces to a DetailedModel,
 * then releases the port. The firmware lines in arrayFile, the Firmware object and the file text
 * in the view form the shared state that UpdateForm later receives.
 */
namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using static MivaDex.PrinterUtility.FirmwareUpdateFn.DownloadForm;
    using MivaDex.StarIO;
    using MivaDex.StarCommandManager.Command;
    using MivaDex.StarCommandManager.CommandParser;
    using MivaDex.Helpers.Extensions;
    using MivaDex.PrinterUtility.FirmwareUpdateFn;
    using Resources = MivaDex.PrinterUtility.FirmwareUpdateFn.Properties.Resources;

    class FirmwareUpdatePresenter
    {
        /// <summary>
        /// FirmwareUpdate UI
        /// </summary>
        private IFirmwareUpdateView view;

        /// <summary>
        /// PrinterConnection
        /// </summary>
        private IPrinterConnection printerConnection;

        /// <summary>
        /// UI Culture
        /// </summary>
        private CultureInfo culture = Thread.CurrentThread.CurrentUICulture;

        /// <summary>
        /// List of firmware bin file
        /// </summary>
        private ArrayList arrayFile;

        /// <summary>
        /// communication port
        /// </summary>
        private IPort port;

        /// <summary>
        /// Firmware information class
        /// </summary>
        private Firmware firmware;

        /// <summary>
        /// Detailed Model
        /// </summary>
        private DetailedModel detailedModel = DetailedModel.Unknown;

        /// <summary>
        /// Constructors.
        /// </summary>
        /// <param name="_view">View</param>
        /// <param name="_printerConnection">The PrinterConnection</param>
        public FirmwareUpdatePresenter(IFirmwareUpdateView _view, IPrinterConnection _printerConnection)
        {
            // INITIALIZE INSTANCE VARIABLES
            view = _view;
            printerConnection = _printerConnection;
            arrayFile = new ArrayList();
            // Firmware is built from the connection here so that Filter, Title and HasModelID are
            // ready for the file dialog. A successful cloud download later replaces this object.
            firmware = new Firmware(printerConnection);

            // SUBSCRIBE VIEW EVENTS
            view.SubscribeSelectFileRequestedEvent(WhenSelectFileRequested);
            view.SubscribeGetFromCloudRequestedEvent(WhenGetFromCloudRequested);
            // Starting an update uses whatever arrayFile holds. Both ways of getting firmware
            // either fill it or clear it, and they set the Start button to match.
            view.SubscribeStartUpdateRequestedEvent(WhenStartUpdateRequested);
        }

        /// <summary>
        /// Open File Dialog
        /// </summary>
        private void WhenSelectFileRequested()
        {
            // The detailed model is cached after one successful identification, so later file
            // picks skip the printer query. If identification fails, no dialog opens.
            if (detailedModel == DetailedModel.Unknown)
            {
                if (!this.identifyDetailedModel())
                {
                    return;
                }
            }

            // Create OpenFileDialog
            OpenFileDialog dlg = new OpenFileDialog();

            // Append *.bin File
            dlg.Filter = firmware.Filter;
            dlg.Title = firmware.Title;

            // Show File Dialog
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.firmware.FirmwareFileName = dlg.SafeFileName;
                this.firmware.FirmwareFilePath = dlg.FileName;
                FileInfo info = new System.IO.FileInfo(dlg.FileName);
                // The size comes from the file on disk, so the Firmware object describes the
                // chosen file before its contents are parsed.
                this.firmware.FimwareSize = info.Length;
                view.SetTextboxFileText(dlg.FileName);
                // The Start button is enabled before parsing. Each failure path below disables it
                // again and empties both the text box and the list.
                view.StartUpdate_ButtonEnabled = true;
                this.arrayFile.Clear();

                try
                {
                    // Any exception while reading or parsing the file is reported as an incorrect
                    // file, and arrayFile is left empty.
                    this.arrayFile = this.firmware.GetArrayListData(dlg.FileName);
                }
                catch (Exception)
                {
                    MessageBox.Show(Resources.String_DownloadFileIncorrect, Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    view.SetTextboxFileText("");
                    view.StartUpdate_ButtonEnabled = false;
                    this.arrayFile.Clear();
                    return;
                }

                try
                {
                    // An empty list is reported as firmware for another model, not as a malformed
                    // file, because it goes to the InvalidDataException handler.
                    if (arrayFile.Count == 0)
                    {
                        throw new InvalidDataException();
                    }

                    if (this.firmware.HasModelID)
                    {
                        // Characters 8 and 9 of the first line are read as a hex byte and compared
                        // with the ID that Firmware gives for the detected model. For example,
                        // "1F" gives 31, which must equal that ID. If the first line is shorter
                        // than ten characters or holds non-hex characters,
                        // ArgumentOutOfRangeException is raised and the file is reported as
                        // incorrect.
                        if (this.firmware.GetFirmwareModelID(this.detailedModel) != this.HexStringToValue(((string)arrayFile[0]).Substring(8, 2)))
                        {
                            throw new InvalidDataException();
                        }
                    }
                }
                catch (InvalidDataException)
                {
                    MessageBox.Show(Resources.String_NotForThisModel, Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    view.SetTextboxFileText("");
                    view.StartUpdate_ButtonEnabled = false;
                    this.arrayFile.Clear();
                }
                catch (ArgumentOutOfRangeException)
                {
                    MessageBox.Show(Resources.String_DownloadFileIncorrect, Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    view.SetTextboxFileText("");
                    view.StartUpdate_ButtonEnabled = false;
                    this.arrayFile.Clear();
                }
            }
        }

        /// <summary>
        /// Converts two hex characters to a byte; for example "0A" gives 10. Any failure is
        /// rethrown as an ArgumentOutOfRangeException, which the caller reports as a bad file.
        /// </summary>
        private byte HexStringToValue(string str)
        {
            try
            {
                return System.Convert.ToByte(str, 16);
            }
            catch (Exception)
            {
                throw new ArgumentOutOfRangeException(nameof(str));
            }
        }

        /// <summary>
        /// Unlike file selection, this identifies the printer again on every request. If the model
        /// stays Unknown, it stops, and any message has already been shown by
        /// identifyDetailedModel.
        /// </summary>
        private void WhenGetFromCloudRequested()
        {
            /// GetDetailedModel
            this.identifyDetailedModel();

            if (detailedModel == DetailedModel.Unknown)
            {
                return;
            }

            // DownLoadFormCreate
            DownloadForm form = new DownloadForm(printerConnection, this.detailedModel);
            // The form receives the detected model. On OK, its file list, file name and Firmware
            // object replace the presenter's, so a later update uses the downloaded firmware.
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowInTaskbar = false;

            // DownLoadForm Open
            if (form.ShowDialog() == DialogResult.OK)
            {
                this.arrayFile = form.ArrayFile;
                view.SetTextboxFileText(form.FileName);
                this.firmware = form.Firmware;
                view.StartUpdate_ButtonEnabled = true;
            }
            else
            {
                // Cancelling clears any file chosen earlier as well, not only the cloud attempt.
                view.SetTextboxFileText("");
                view.StartUpdate_ButtonEnabled = false;
                this.arrayFile.Clear();
            }
        }

        /// <summary>
        /// Start UpdateButton Process
        /// </summary>
        private void WhenStartUpdateRequested()
        {
            // Create UpdateForm
            UpdateForm form = new UpdateForm(printerConnection, this.arrayFile, view.GetTextboxFileText(), this.firmware);
            // This method does not check arrayFile. It relies on the Start button being enabled
            // only after a list has loaded. UpdateForm receives the list, the file name from the
            // text box and the current Firmware.
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowInTaskbar = false;

            // Opening UdateForm
            form.ShowDialog();

            // Opening formDispose
            form.Dispose();
        }

        /// <summary>
        /// Sends specified data to printer
        /// </summary>
        /// <param name="data">data</param>
        private void SendAllDataToPort(byte[] data)
        {
            // port exists only while identifyDetailedModel holds it open. A null port throws
            // InvalidOperationException, which identification reports as the printer being
            // offline.
            if (port == null)
            {
                throw new InvalidOperationException();
            }

            if (!port.GetOnlineStatus())
            {
                throw new PortException("Communication error");
            }

            uint numWritten = 0;
            // WritePort may write only part of the buffer, so each call resumes at the count
            // written so far. For example, with 250 bytes written as 100, 100 and 50, numWritten
            // becomes 100, 200, 250 and the loop stops. A zero count throws rather than repeating
            // forever. Empty data writes nothing after the online check.
            while (numWritten < data.Length)
            {
                uint num = port.WritePort(data, numWritten, (uint)data.Length - numWritten);
                if (num == 0)
                {
                    throw new PortException("Communication error");
                }

                numWritten += num;
            }
        }

        /// <summary>
        /// Read printer response
        /// </summary>   
        /// <returns>Printer response</returns>
        private byte[] ReadPort()
        {
            if (port == null)
            {
                throw new InvalidOperationException();
            }

            // Reads into a fixed 100-byte buffer and returns the whole buffer; the count that
            // ReadPort reports is not used.
            byte[] data = new byte[100];
            port.ReadPort(ref data, 0, (uint)data.Length);
            return data;
        }

        /// <summary>
        /// Retrieve information from printer
        /// </summary>
        /// <param name="parser">Parser</param>
        /// <param name="timeout">Timeout of an operation in milliseconds</param>
        public void RetrieveInformation(CommandParser parser, int timeout)
        {
            // The parser gets two callbacks: one sends its command bytes through
            // SendAllDataToPort, and one reads a reply through ReadPort. The write timeout and the
            // requested size are passed in but these callbacks ignore them. Callers read the
            // results from the parser's properties afterwards.
            parser.RetrieveInformationAsync(async (commands, writeTimeout) => SendAllDataToPort(commands.ToArray()), async size => ReadPort(), timeout);
        }

        /// <summary>
        /// Is over specified fimaware version ?
        /// </summary>
        /// <param name="specifiedFirmwareVersion">specifiedFirmwareVersion</param>
        /// <returns>True : Yes, False : No</returns>
        private bool IsOverSpecifiedFimawareVersion(float specifiedFirmwareVersion)
        {
            bool flag = false;
            FirmwareInformationParser parser = new StarFirmwareInformationParser();
            RetrieveInformation(parser, 5000);
            float version;
            // The version is parsed with the invariant culture, so "4.1" is read with a dot
            // whatever the UI culture. If parsing fails, version is 0 and any positive threshold
            // gives false. With a threshold of 4.0, "3.5" gives false and "4.0" gives true.
            float.TryParse(parser.Version, NumberStyles.Float, CultureInfo.InvariantCulture, out version);
            if (specifiedFirmwareVersion <= version)
            {
                flag = true;
            }

            return flag;
        }

        /// <summary>
        /// Inquiries for printer interface list.
        /// </summary>
        /// <returns>List of printer interface</returns>
        private List<PrinerInterfaceListInformation> InquiryPrinterInterFaceList()
        {
            PrinerInterfaceListInformationParser parser = new PrinerInterfaceListInformationParser();
            RetrieveInformation(parser, 5000);
            return parser.InformationList;
        }

        /// <summary>
        /// Identify Detailed Model.
        /// </summary>
        /// <returns>Return whether the ID is specified.</returns>
        private bool identifyDetailedModel()
        {
            /// GetDetailedModel
            this.detailedModel = DetailedModel.Unknown;

            // detailedModel is reset first, so a failed or unsupported identification leaves it
            // Unknown and the next file pick tries again. Models outside the list below skip the
            // body and return false without showing any message.
            try
            {
                // PrinterModel
                if (printerConnection.PrinterModel.ToString().Equals(PrinterModel.POP10.ToString()) ||
                    printerConnection.PrinterModel.ToString().Equals(PrinterModel.SM_T300II.ToString()) ||
                    printerConnection.PrinterModel.ToString().Equals(PrinterModel.SM_T400i.ToString()) ||
                    printerConnection.PrinterModel.ToString().Equals(PrinterModel.SM_S210I.ToString()) ||
                    printerConnection.PrinterModel.ToString().Equals(PrinterModel.SM_L200.ToString()) ||
                    printerConnection.PrinterModel.ToString().Equals(PrinterModel.SM_L300.ToString()) ||
                    printerConnection.PrinterModel.ToString().Equals(PrinterModel.BSC10II.ToString()) ||
                    printerConnection.PrinterModel.ToString().Equals(PrinterModel.TSP100IV.ToString()) ||
                    printerConnection.PrinterModel.ToString().Equals(PrinterModel.MCD10.ToString()))
                {
                    if (port == null)
                    {
                        port = MivaDex.StarIO.Factory.I.GetPort(printerConnection.PortName, printerConnection.PortSettings, 3000);
                    }

                    // POP10
                    if (printerConnection.PrinterModel.ToString().Equals(PrinterModel.POP10.ToString()))
                    {
                        // A POP10 with firmware below 4.0 is taken as a plain POP10 without the
                        // interface query. Version 4.0 or higher goes on to the query like the
                        // other models.
                        if (!this.IsOverSpecifiedFimawareVersion(4.0F))
                        {
                            this.detailedModel = DetailedModel.POP10;
                            return true;
                        }
                    }

                    List<PrinerInterfaceListInformation> printerInterFaceList = this.InquiryPrinterInterFaceList();

                    // Each listed model has a branch in ParseDetailedModel, so a true return
                    // always comes with a known model.
                    this.detailedModel = this.ParseDetailedModel(printerConnection, printerInterFaceList);
                    return true;
                }
            }
            catch (InvalidOperationException)
            {
                // A null port inside the send and read helpers appears here as
                // InvalidOperationException and is shown as an offline warning. Every other
                // exception gets the generic failure message.
                this.view.ShowMessageBox(Resources.Msg_PrinterOffline_Message, Resources.Msg_Warning_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch
            {
                this.view.ShowMessageBox(Resources.Msg_StoreResult_Failure_Message, Resources.Msg_Failure_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (port != null)
                {
                    // Releasing the port in finally keeps it open only during identification; the
                    // send and read helpers throw if they are called at any other time.
                    MivaDex.StarIO.Factory.I.ReleasePort(port);
                    port = null;
                }
            }

            return false;
        }

        /// <summary>
        /// Parse Detailed Model.
        /// </summary>
        /// <returns>An enumerator of DetailedModel.</returns>
        private DetailedModel ParseDetailedModel(IPrinterConnection selectedPrinterMode, List<PrinerInterfaceListInformation> printerInterFaceList)
        {
            // The model comes from the connection's PrinterModel, compared by enum name text,
            // together with the reported interfaces. Every branch assigns a value, so Unknown is
            // returned only for models outside these branches.
            DetailedModel retDetailedModel = DetailedModel.Unknown;

            // MCP20
            if (printerConnection.PrinterModel.ToString().Equals(PrinterModel.SM_T300II.ToString()))
            {
                // IF Contain LAN = MCP20-LB
                if (printerInterFaceList.Contains(PrinerInterfaceListInformation.LAN))
                {
                    // LAN is tested before Bluetooth, so a unit that reports both maps to MCP21LB.
                    retDetailedModel = DetailedModel.MCP21LB;
                }

                // IF Contain BT = MCP20-B
                else if (printerInterFaceList.Contains(PrinerInterfaceListInformation.BLUETOOTH))
                {
                    retDetailedModel = DetailedModel.MCP20B;
                }

                // MCP20
                else
                {
                    retDetailedModel = DetailedModel.MCP20;
                }
            }

            // MCP30
            else if (printerConnection.PrinterModel.ToString().Equals(PrinterModel.SM_T400i.ToString()))
            {
                // SM_T400i, SM_L200, SM_L300 and MCD10 each map to a single model whatever
                // interfaces they report.
                retDetailedModel = DetailedModel.MCP30;
            }

            // MCP31
            else if (printerConnection.PrinterModel.ToString().Equals(PrinterModel.SM_S210I.ToString()))
            {
                // USB and LAN = MCP31C-BI
                if (printerInterFaceList.Contains(PrinerInterfaceListInformation.USB))
                {
                    // With USB and Ethernet, classic Bluetooth decides between MCP31CBI and
                    // MCP31CI. With USB but no Ethernet, Bluetooth Low Energy gives MCP31CB.
                    // Without USB, Bluetooth gives MCP31LB and no Bluetooth gives MCP31L. For
                    // example, USB, Ethernet and Bluetooth give MCP31CBI.
                    if (printerInterFaceList.Contains(PrinerInterfaceListInformation.ETHERNET))
                    {
                        if (printerInterFaceList.Contains(PrinerInterfaceListInformation.BLUETOOTH))
                        {
                            retDetailedModel = DetailedModel.MCP31CBI;
                        }
                        else
                        {
                            retDetailedModel = DetailedModel.MCP31CI;
                        }
                    }

                    else if (printerInterFaceList.Contains(PrinerInterfaceListInformation.BLUETOOTHLOWENERGY))
                    {
                        retDetailedModel = DetailedModel.MCP31CB;
                    }

                    else
                    {
                        retDetailedModel = DetailedModel.MCP31C;
                    }
                }

                // BT = MCP31L-B
                else if (printerInterFaceList.Contains(PrinerInterfaceListInformation.BLUETOOTH))
                {
                    retDetailedModel = DetailedModel.MCP31LB;
                }

                else
                {
                    retDetailedModel = DetailedModel.MCP31L;
                }
            }

            // POP10
            else if (printerConnection.PrinterModel.ToString().Equals(PrinterModel.POP10.ToString()))
            {
                // LAN And BT = POP10C-BI
                if ((printerInterFaceList.Contains(PrinerInterfaceListInformation.ETHERNET)) && (printerInterFaceList.Contains(PrinerInterfaceListInformation.BLUETOOTH)))
                {
                    // Both C variants need Ethernet, so Bluetooth alone still gives POP10.
                    retDetailedModel = DetailedModel.POP10CBI;
                }
                else if ((printerInterFaceList.Contains(PrinerInterfaceListInformation.ETHERNET)))
                {
                    retDetailedModel = DetailedModel.POP10CI;
                }
                else
                {
                    retDetailedModel = DetailedModel.POP10;
                }
            }

            // SM-L200
            else if (printerConnection.PrinterModel.ToString().Equals(PrinterModel.SM_L200.ToString()))
            {
                retDetailedModel = DetailedModel.MCL21CWBI;
            }

            // MCL30
            else if (printerConnection.PrinterModel.ToString().Equals(PrinterModel.SM_L300.ToString()))
            {
                retDetailedModel = DetailedModel.MCL32;
            }

            // BSC10II
            else if (printerConnection.PrinterModel.ToString().Equals(PrinterModel.BSC10II.ToString()))
            {
                // USB and 3G and GPRS
                if (printerInterFaceList.Contains(PrinerInterfaceListInformation.USB)
                   && printerInterFaceList.Contains(PrinerInterfaceListInformation.THE3G)
                   && printerInterFaceList.Contains(PrinerInterfaceListInformation.GPRS))
                {
                    // BSC10II_UE needs all three of USB, 3G and GPRS; if any one is missing, the
                    // result is BSC10II_U.
                    retDetailedModel = DetailedModel.BSC10II_UE;
                }
                else
                {
                    retDetailedModel = DetailedModel.BSC10II_U;
                }
            }

            // TSP100IV
            else if (printerConnection.PrinterModel.ToString().Equals(PrinterModel.TSP100IV.ToString()))
            {
                // WIFI
                if (printerInterFaceList.Contains(PrinerInterfaceListInformation.WIRELESSLAN)
                   && printerInterFaceList.Contains(PrinerInterfaceListInformation.BLUETOOTH))
                {
                    // TSP100IV_UEWB needs both wireless LAN and Bluetooth; either one alone gives
                    // TSP100IV_UE.
                    retDetailedModel = DetailedModel.TSP100IV_UEWB;
                }
                else
                {
                    retDetailedModel = DetailedModel.TSP100IV_UE;
                }
            }

            // MCD10
            else if (printerConnection.PrinterModel.ToString().Equals(PrinterModel.MCD10.ToString()))
            {
                retDetailedModel = DetailedModel.MCD10;
            }

            return retDetailedModel;
        }
    }
}
