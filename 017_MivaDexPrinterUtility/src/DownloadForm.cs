/*
 * Fetches printer firmware from a web service in a dialog and checks it before handing it to the
 * caller. The constructor turns the connection's PrinterModel, and for some models the
 * DetailedModel, into modelName. Both service requests send modelName. button_OK_Click sends
 * modelName and the password to fetch the list of files and fills the list box, so it has to run
 * before button_Download_Click can download anything. button_Download_Click fetches the selected
 * file as Base64, saves it to a temp file and parses it with Firmware.GetArrayListData. On success
 * it stores the result in ArrayFile, FileName and Firmware and closes the dialog with
 * DialogResult.OK.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Text;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace MivaDex.PrinterUtility
{
    namespace FirmwareUpdateFn
    {
        public partial class DownloadForm : Form
        {
            #region Member

            /// <summary>
            /// Connection from the caller. Its PrinterModel chooses modelName here and the file
            /// format of every Firmware built from it.
            /// </summary>
            private IPrinterConnection printerConnection = null;
            /// <summary>
            /// Sent as the model query value in both requests. It stays empty for a PrinterModel
            /// the constructor does not list, so the request then carries model= with no value.
            /// </summary>
            private string modelName = "";

            /// <summary>
            /// A finer variant than PrinterModel, passed in by the caller. Only the constructor
            /// here and Firmware.GetFirmwareModelID read it, and each looks at only a few of its
            /// values.
            /// </summary>
            public enum DetailedModel
            {
                MCP20, MCP20B, MCP21LB, MCP30, MCP31L, MCP31LB, MCP31C, MCP31CB, MCP31CI, MCP31CBI,
                POP10, TSP100IV_UE, TSP100IV_UEWB, POP10CI, POP10CBI,
                MCL21CWBI, MCL21CI, MCL21CWBI_LBL, MCL21CI_LBL, MCL32, BSC10II_U, BSC10II_UE, MCD10, Unknown,
            };

            /// <summary>
            /// Gets the write data.
            /// </summary>
            /// <value>The write data.</value>
            // send data array.
            public System.Collections.ArrayList ArrayFile { get; private set; } = null;

            /// <summary>
            /// Gets the name of the file.
            /// </summary>
            /// <value>The name of the file.</value>
            public string FileName { get; private set; } = null;
            /// <summary>
            /// Built in the constructor from the same connection. After a successful download it
            /// also carries the file's name and byte size.
            /// </summary>
            public Firmware Firmware { get; private set; } = null;

            /// <summary>
            /// The firmware service: the setting FirmwareServiceUrl of the program's config, or
            /// the service's own address.
            /// </summary>
            private static string FirmwareServiceUrl =>
                System.Configuration.ConfigurationManager.AppSettings["FirmwareServiceUrl"] ?? "https://firmware-info.example/";

            #endregion // Member

            #region constructor

            /// <summary>
            /// Stores the connection and starts with an empty ArrayFile and FileName. It then picks
            /// modelName from PrinterModel, using detailedModel only for MCPOP, mCPrint3L and
            /// TSP100IV. Example: mCPrint3L with MCP31CBI takes the second branch and gives
            /// mC-Print3_MCP31CI, while MCP31LB falls to the else and gives mC-Print3.
            /// </summary>
            public DownloadForm(IPrinterConnection printerConnection, DetailedModel detailedModel)
            {
                this.printerConnection = printerConnection;
                this.ArrayFile = new System.Collections.ArrayList();
                this.Firmware = new Firmware(printerConnection);
                this.FileName = "";

                // The checks below are separate ifs, but a connection has a single PrinterModel,
                // so at most one of them sets modelName.
                if (printerConnection.PrinterModel == PrinterModel.MCPOP)
                {
                    if (detailedModel == DetailedModel.POP10CBI)
                    {
                        this.modelName = "mPOP_POP10CBI";
                    }
                    else if (detailedModel == DetailedModel.POP10CI)
                    {
                        this.modelName = "mPOP_POP10CI";
                    }
                    else
                    {
                        this.modelName = "mPOP";
                    }
                }
                if (printerConnection.PrinterModel == PrinterModel.mCPrint2)
                {
                    this.modelName = "mC-Print2";
                }
                if (printerConnection.PrinterModel == PrinterModel.mCPrint3)
                {
                    this.modelName = "mC-Print3_MCP30";
                }
                if (printerConnection.PrinterModel == PrinterModel.mCPrint3L)
                {
                    if (detailedModel == DetailedModel.MCP31C || detailedModel == DetailedModel.MCP31CB)
                    {
                        this.modelName = "mC-Print3_MCP31C";
                    }
                    else if (detailedModel == DetailedModel.MCP31CI || detailedModel == DetailedModel.MCP31CBI)
                    {
                        this.modelName = "mC-Print3_MCP31CI";
                    }
                    else
                    {
                        this.modelName = "mC-Print3";
                    }
                }
                if (printerConnection.PrinterModel == PrinterModel.TSP100IV)
                {
                    if (detailedModel == DetailedModel.TSP100IV_UEWB)
                    {
                        this.modelName = "TSP100IV_UEWB";
                    }
                    else
                    {
                        this.modelName = "TSP100IV";
                    }
                }
                if (printerConnection.PrinterModel == PrinterModel.BSC10II)
                {
                    this.modelName = "BSC10II";
                }
                if (printerConnection.PrinterModel == PrinterModel.mCLabel2)
                {
                    this.modelName = "mC-Label2";
                }
                if (printerConnection.PrinterModel == PrinterModel.mCLabel3)
                {
                    this.modelName = "mC-Label3";
                }
                if (printerConnection.PrinterModel == PrinterModel.mCDrawer)
                {
                    this.modelName = "mC-ConnectDrawer";
                }

                // This sets a process-wide static. From here on, every later connection that goes
                // through ServicePointManager is limited to TLS 1.2, not just this form's
                // requests.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                InitializeComponent();
            }

            #endregion // constructor

            #region Local Function

            /// <summary> Send the password to the server to get the list of firmware files.                
            /// </summary>
            private void button_OK_Click(object sender, EventArgs e)
            {
                FirmwareList firmwareList = null;

                // A blank password box is sent as the word latest. button_Download_Click does the
                // same, so both requests agree.
                string password = textBox_Password.Text;
                if (password.Equals(""))
                {
                    password = "latest";
                }

                // Cleared before the request, so a failed request leaves an empty list rather than
                // the files from an earlier fetch.
                listBox_firmwareList.Items.Clear();
                using (var webClient = new WebClient())
                {
                    try
                    {
                        webClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                        // FirmwareServiceUrl is joined with no separator, so the configured value
                        // needs its trailing slash. Only the password is URL-escaped; modelName is
                        // always one of the constructor's fixed strings.
                        string url = FirmwareServiceUrl + "FirmwareFileList?model=";
                        url += this.modelName;
                        url += "&password=";
                        url += Uri.EscapeDataString(password);
                        // Any failure up to the end of this try, whether in the network call or in
                        // JSON parsing, goes to the catch below and shows the network error
                        // message. button_Download keeps whatever Enabled state it already had.
                        string jsonResult = webClient.DownloadString(url);

                        DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(FirmwareList));
                        MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(jsonResult));
                        firmwareList = (FirmwareList)serializer.ReadObject(stream);
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show(Properties.Resources.String_NetworkError, Properties.Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // Only FileList is checked; Result is never read. A missing or empty list is
                // reported as a wrong password and turns off button_Download.
                if (firmwareList.FileList != null && firmwareList.FileList.Count != 0)
                {
                    for (int i = 0; i <= firmwareList.FileList.Count - 1; i++)
                    {
                        this.listBox_firmwareList.Items.Add(firmwareList.FileList[i]);
                    }
                    this.button_Download.Enabled = true;
                }
                else
                {
                    this.button_Download.Enabled = false;
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.String_PasswordIncorrect, Properties.Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }


            /// <summary> Download file from server.
            /// </summary>
            private void button_Download_Click(object sender, EventArgs e)
            {
                string fileName = "";
                string password = "";

                try
                {
                    // With nothing selected, SelectedItem is null and ToString throws, so the
                    // catch turns that case into a silent return.
                    fileName = listBox_firmwareList.SelectedItem.ToString();
                }
                catch
                {
                    return;
                }

                if (fileName.Equals(""))
                {
                    return;
                }

                // Uses the same blank-to-latest rule as button_OK_Click. The box may have been
                // edited after the list was fetched, and its current text is what gets sent.
                password = textBox_Password.Text;
                if (password.Equals(""))
                {
                    password = "latest";
                }

                FirmwareData firmwareData = null;
                using (var webClient = new WebClient())
                {
                    try
                    {
                        webClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                        string url = FirmwareServiceUrl + "FirmwareContent?model=";
                        url += this.modelName;
                        url += "&file=";
                        url += Uri.EscapeDataString(fileName);
                        url += "&password=";
                        url += Uri.EscapeDataString(password);

                        // The wait cursor covers only the blocking DownloadString call. It is
                        // reset before the reply is parsed.
                        Cursor.Current = Cursors.WaitCursor;
                        string jsonResult = webClient.DownloadString(url);
                        Cursor.Current = Cursors.Default;

                        DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(FirmwareData));
                        MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(jsonResult));
                        firmwareData = (FirmwareData)serializer.ReadObject(stream);
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show(Properties.Resources.String_NetworkError, Properties.Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // A missing or empty Content gets the same network error message as a failed
                // request.
                if (firmwareData.Content == null || firmwareData.Content.Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.String_NetworkError, Properties.Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // convert base 64 to MOT/BIN
                byte[] firmwareContents = Convert.FromBase64String(firmwareData.Content);

                // save
                var tempFilePath = Path.GetTempFileName();
                // Path.GetTempFileName has already created an empty file with a unique name.
                // FileMode.Create opens that file and overwrites it with the decoded bytes.
                FileStream firmwareFileStream = new FileStream(tempFilePath, FileMode.Create, FileAccess.Write);
                firmwareFileStream.Write(firmwareContents, 0, firmwareContents.Length);
                firmwareFileStream.Close();

                // check firmware data
                Firmware saveFirmware = new Firmware(printerConnection);
                // A separate Firmware is used only for this check. GetArrayListData picks binary
                // or S-record parsing by PrinterModel and throws on a file that fails its test.
                try
                {
                    this.ArrayFile = saveFirmware.GetArrayListData(tempFilePath);
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.String_DownloadFileIncorrect, Properties.Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The failed call never assigned ArrayFile, so it still holds its earlier
                    // contents. It is emptied here so the caller finds no data after an error.
                    this.ArrayFile.Clear();
                    return;
                }
                // Name and size reach the caller through FileName and the form's own Firmware. The
                // size is the decoded byte count, so the Base64 text AAAA, four characters long,
                // gives 3.
                this.FileName = fileName;
                this.Firmware.FirmwareFileName = fileName;
                this.Firmware.FimwareSize = firmwareContents.LongLength;
                System.Windows.Forms.MessageBox.Show(Properties.Resources.String_DownloadSuccess, Properties.Resources.String_Success, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // DialogResult OK tells the caller that ArrayFile, FileName and Firmware now hold
                // the download.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }

            private void button_Cancel_Click(object sender, EventArgs e)
            {
                // Cancel leaves ArrayFile, FileName and Firmware as they were.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }

            /// <summary>
            /// The shape of the FirmwareFileList reply. The JSON keys FileList and Result map to
            /// these properties, and a key missing from the reply leaves its property null.
            /// </summary>
            [DataContract()]
            public class FirmwareList
            {
                [DataMember(Name = "FileList")]
                public List<string> FileList
                {
                    get;
                    set;
                }
                [DataMember(Name = "Result")]
                public string Result
                {
                    get;
                    set;
                }

            }
            /// <summary>
            /// The shape of the FirmwareContent reply. Content holds the whole firmware file as
            /// Base64 text, which button_Download_Click decodes.
            /// </summary>
            [DataContract()]
            public class FirmwareData
            {
                [DataMember(Name = "Content")]
                public string Content
                {
                    get;
                    set;
                }
                [DataMember(Name = "Result")]
                public string Result
                {
                    get;
                    set;
                }

            }
            #endregion // Local Function
        }
    }
}
