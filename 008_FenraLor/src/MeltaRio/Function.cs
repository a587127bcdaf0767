/*
 * Keeps the identity and printer settings of a receipt-printing client and uses them to call
 * remote web services. The constructor loads settings from the assembly's exe configuration.
 * UpdateConfiguration001 overlays values from an XML file whose elements carry a name attribute,
 * and SetIsALLReceiptsAvailable writes the same fields back in that shape. LoginService001 fills
 * the retailer session, retailer id and key, and CreateDevice001 or ConnectDevice001 then fill the
 * device fields, so those calls come before uploads and status updates, which send what they
 * stored. Network methods catch failures, log them through SaveErrorLog to dated files and return
 * a status code.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Security.Cryptography;
using System.Net;
using System.Net.NetworkInformation;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using System.Xml;
using System.Reflection;
using System.Configuration;
using System.Runtime.Serialization.Json;
using System.Web.Security;

namespace MeltaRio
{
    [ClassInterface(ClassInterfaceType.None)]
    public class Function
    {
        /// <summary>
        /// Sent as the Key parameter by the device, upload and status calls. Configuration stores
        /// it upper-cased; a login stores the server's value as received.
        /// </summary>
        private string dynamic;
        /// <summary>
        /// Comes from configuration or a successful login. CreateDevice001 and ConnectDevice001
        /// send it as RetailerSession.
        /// </summary>
        private string retailerSession;
        /// <summary>
        /// Set by the device calls. Uploads and UpdateStatus001 send it under the RetailerSession
        /// or Session name, not retailerSession.
        /// </summary>
        private string deviceSession;
        private string deviceName;
        private string retailerName;
        /// <summary>
        /// Same source as retailerName but keeps its original casing; LoginService001 does not
        /// update it.
        /// </summary>
        private string driverRetailerName;
        private string deviceId;
        private string retailerId;
        private string logo;
        private string logoInversed;
        /// <summary>
        /// Read only from the XML file. SetIsALLReceiptsAvailable turns it into a folder name.
        /// </summary>
        private string receiptsPath;
        private string logoESCPOS;
        private string errorLogFilePath;
        private string productionUrl;
        /// <summary>
        /// Defaults to 300 and is only exposed through GetKeepAlive.
        /// </summary>
        private int keepAlive;
        private int qrCodeSize;
        private int microReceiptType;
        /// <summary>
        /// Cast from any integer in configuration with no range check, so values outside the enum
        /// are kept as they are.
        /// </summary>
        private UploadBinParameter.CharacterCode characterCode;
        /// <summary>
        /// Defaults to 576 when no printWidth setting is present.
        /// </summary>
        private int printWidth;
        private bool isALLReceiptsAvailable;

        /// <summary>
        /// Defaults are assigned before the try, so a missing key or a failed read leaves a usable
        /// value in every field.
        /// </summary>
        public Function()
        {
            this.dynamic = "";
            this.retailerSession = "";
            this.deviceSession = "";
            this.deviceName = "";
            this.retailerName = "";
            this.driverRetailerName = "";
            this.deviceId = "";
            this.retailerId = "";
            this.logo = "";
            this.logoInversed = "";
            this.logoESCPOS = "";
            this.receiptsPath = "";
            this.productionUrl = "";
            this.errorLogFilePath = "";
            this.keepAlive = 300;
            this.qrCodeSize = 1;
            this.microReceiptType = 0;
            this.printWidth = 576;
            this.characterCode = UploadBinParameter.CharacterCode.Standard;
            this.isALLReceiptsAvailable = false;
            
            try
            {
                // OpenExeConfiguration with a path opens that path plus ".config". Using this
                // type's module file reads the settings that belong to this assembly, which need
                // not be the host process's settings.
                System.Configuration.Configuration applicationConfiguration = ConfigurationManager.OpenExeConfiguration(this.GetType().Module.FullyQualifiedName);

                // A missing key returns null from the settings collection, and the field keeps its
                // default.
                KeyValueConfigurationElement dynamicConfiguration = applicationConfiguration.AppSettings.Settings["dynamic"];
                if (dynamicConfiguration != null)
                {
                    this.dynamic = dynamicConfiguration.Value.ToUpper();
                }

                KeyValueConfigurationElement retailerSessionConfiguration = applicationConfiguration.AppSettings.Settings["retailerSession"];
                if (retailerSessionConfiguration != null)
                {
                    this.retailerSession = retailerSessionConfiguration.Value;
                }

                KeyValueConfigurationElement deviceSessionConfiguration = applicationConfiguration.AppSettings.Settings["deviceSession"];
                if (deviceSessionConfiguration != null)
                {
                    this.deviceSession = deviceSessionConfiguration.Value;
                }

                KeyValueConfigurationElement deviceNameConfiguration = applicationConfiguration.AppSettings.Settings["deviceName"];
                if (deviceNameConfiguration != null)
                {
                    this.deviceName = deviceNameConfiguration.Value.ToUpper();
                }

                KeyValueConfigurationElement retailerNameConfiguration = applicationConfiguration.AppSettings.Settings["retailerName"];
                if (retailerNameConfiguration != null)
                {
                    // One setting fills two fields: "Cafe Uno" gives retailerName "CAFE UNO" and
                    // driverRetailerName "Cafe Uno".
                    this.retailerName = retailerNameConfiguration.Value.ToUpper();
                    this.driverRetailerName = retailerNameConfiguration.Value;
                }

                KeyValueConfigurationElement deviceIdConfiguration = applicationConfiguration.AppSettings.Settings["deviceId"];
                if (deviceIdConfiguration != null)
                {
                    this.deviceId = deviceIdConfiguration.Value.ToUpper();
                }

                KeyValueConfigurationElement retailerIdConfiguration = applicationConfiguration.AppSettings.Settings["retailerId"];
                if (retailerIdConfiguration != null)
                {
                    this.retailerId = retailerIdConfiguration.Value.ToUpper();
                }

                KeyValueConfigurationElement logoConfiguration = applicationConfiguration.AppSettings.Settings["logo"];
                if (logoConfiguration != null)
                {
                    this.logo = logoConfiguration.Value;
                }

                KeyValueConfigurationElement logoInversedConfiguration = applicationConfiguration.AppSettings.Settings["logoInversed"];
                if (logoInversedConfiguration != null)
                {
                    this.logoInversed = logoInversedConfiguration.Value;
                }

                KeyValueConfigurationElement logoESCPOSConfiguration = applicationConfiguration.AppSettings.Settings["logoESCPOS"];
                if (logoESCPOSConfiguration != null)
                {
                    this.logoESCPOS = logoESCPOSConfiguration.Value;
                }

                // All reads share one try. A non-numeric keepAlive such as "abc" throws here, so
                // every key after it keeps its default while earlier keys keep their loaded
                // values.
                KeyValueConfigurationElement keepAliveConfiguration = applicationConfiguration.AppSettings.Settings["keepAlive"];
                if (keepAliveConfiguration != null)
                {
                    this.keepAlive = Convert.ToInt32(keepAliveConfiguration.Value);
                }

                KeyValueConfigurationElement qrCodeSizeConfiguration = applicationConfiguration.AppSettings.Settings["qrCodeSize"];
                if (qrCodeSizeConfiguration != null)
                {
                    this.qrCodeSize = Convert.ToInt32(qrCodeSizeConfiguration.Value);
                }

                KeyValueConfigurationElement microReceiptTypeConfiguration = applicationConfiguration.AppSettings.Settings["microReceiptType"];
                if (microReceiptTypeConfiguration != null)
                {
                    this.microReceiptType = Convert.ToInt32(microReceiptTypeConfiguration.Value);
                }

                KeyValueConfigurationElement characterCodeConfiguration = applicationConfiguration.AppSettings.Settings["characterCode"];
                if (characterCodeConfiguration != null)
                {
                    // The integer is cast straight to the enum, so an unlisted number such as 99
                    // is stored unchanged.
                    this.characterCode = (UploadBinParameter.CharacterCode)Convert.ToInt32(characterCodeConfiguration.Value);
                }

                KeyValueConfigurationElement printWidthConfiguration = applicationConfiguration.AppSettings.Settings["printWidth"];
                if (printWidthConfiguration != null)
                {
                    this.printWidth = Convert.ToInt32(printWidthConfiguration.Value);
                }

                KeyValueConfigurationElement isALLReceiptsAvailableConfiguration = applicationConfiguration.AppSettings.Settings["isALLReceiptsAvailable"];
                if (isALLReceiptsAvailableConfiguration != null)
                {
                    // Convert.ToBoolean accepts only "True" or "False" in any case. Any other text
                    // aborts the remaining reads, but this is the last key.
                    this.isALLReceiptsAvailable = Convert.ToBoolean(isALLReceiptsAvailableConfiguration.Value);
                }
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Overlays fields from an XML file. Each key reopens and rescans the file through
        /// ReadConfig. A null result means the key is absent or the file is unreadable, and the
        /// field is left alone. Logo and QR size settings are not read here, while receiptsPath,
        /// productionUrl and errorLogFilePath are read only here.
        /// </summary>
        public void UpdateConfiguration001(string path)
        {
            string value, dynamicConfig = ReadConfig(path, "dynamic");

            if (dynamicConfig != null)
            {
                this.dynamic = dynamicConfig.ToUpper();
            }

            if ((value = ReadConfig(path, "retailerSession")) != null)
            {
                this.retailerSession = value;
            }

            if ((value = ReadConfig(path, "deviceSession")) != null)
            {
                this.deviceSession = value;
            }

            if ((value = ReadConfig(path, "deviceName")) != null)
            {
                this.deviceName = value.ToUpper();
            }

            if ((value = ReadConfig(path, "retailerName")) != null)
            {
                this.retailerName = value.ToUpper();
                this.driverRetailerName = value;
            }

            if ((value = ReadConfig(path, "deviceId")) != null)
            {
                this.deviceId = value.ToUpper();
            }

            if ((value = ReadConfig(path, "retailerId")) != null)
            {
                this.retailerId = value.ToUpper();
            }

            // Conversions are not caught in this method. A non-numeric value throws to the caller
            // after the earlier keys have already been applied.
            if ((value = ReadConfig(path, "keepAlive")) != null)
            {
                this.keepAlive = Convert.ToInt32(value);
            }

            if ((value = ReadConfig(path, "microReceiptType")) != null)
            {
                this.microReceiptType = Convert.ToInt32(value);
            }

            if ((value = ReadConfig(path, "characterCode")) != null)
            {
                this.characterCode = (UploadBinParameter.CharacterCode)Convert.ToInt32(value);
            }

            if ((value = ReadConfig(path, "printWidth")) != null)
            {
                this.printWidth = Convert.ToInt32(value);
            }
            
            if ((value = ReadConfig(path, "isALLReceiptsAvailable")) != null)
            {
                this.isALLReceiptsAvailable = Convert.ToBoolean(value);
            }

            if ((value = ReadConfig(path, "receiptsPath")) != null)
            {
                this.receiptsPath = value;
            }

            if ((value = ReadConfig(path, "productionUrl")) != null)
            {
                this.productionUrl = value;
            }

            if ((value = ReadConfig(path, "errorLogFilePath")) != null)
            {
                this.errorLogFilePath = value;
            }
        }

        /// <summary>
        /// Each call opens a fresh reader and scans from the start. Any XML or I/O error is
        /// swallowed and returns null, so a malformed file and a missing key look the same to
        /// callers.
        /// </summary>
        private string ReadConfig(string path, string config)
        {
            string value = null;

            try
            {
                using (XmlTextReader reader = new XmlTextReader(path))
                {
                    // With no resolver, external DTDs or entities referenced by the file are not
                    // fetched.
                    reader.XmlResolver = null;
                    value = this.TraverseNodesForValueFromName(reader, "", config);
                }
            }
            catch
            {
            }

            return value;
        }

        /// <summary>
        /// Walks the document depth-first, recursing into each element it starts. It returns to the
        /// caller at that element's end tag. The first element with a case-insensitive "name"
        /// attribute equal to config wins.
        /// </summary>
        private string TraverseNodesForValueFromName(XmlTextReader reader, string jump, string config)
        {
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.HasAttributes)
                    {
                        for (int i = 0; i < reader.AttributeCount; i++)
                        {
                            reader.MoveToAttribute(i);

                            if (reader.Name.ToLower() == "name")
                            {
                                // On a match, Read leaves the attributes and moves to the
                                // element's first child node. For name="keepAlive" with content
                                // 300, that node is the text "300", whose Value is returned.
                                if (reader.Value.ToLower() == config.ToLower())
                                {
                                    if (reader.Read())
                                    {
                                        return reader.Value;
                                    }
                                }
                            }
                        }

                        // Moves the reader from its last attribute back to the element, so
                        // LocalName and the next Read act on the element itself.
                        reader.MoveToElement();
                    }

                    // Children are searched before the element's following siblings. A non-null
                    // result travels straight up through every level.
                    string matter = TraverseNodesForValueFromName(reader, jump + reader.LocalName+".", config);

                    if (matter != null)
                    {
                        return matter;
                    }
                }
                else if (reader.NodeType == XmlNodeType.EndElement)
                {
                    // The end tag of the element this call was entered for ends this level, and
                    // the parent resumes with the next sibling.
                    break;
                }
            }

            return null;
        }

        /// <summary>
        /// Registers an account by form post. It returns 1 when the reply contains "Success" and 0
        /// when there is no network, the request fails, or the reply lacks "Success".
        /// </summary>
        public int CreateServiceAccount001(string retailerName, string userName, string password)
        {
            try
            {
                string result;

                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    using (WebClient webClient = new WebClient())
                    {
                        webClient.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";

                        // Each value is URL-encoded, so "a&b=c" in a password is sent as
                        // "a%26b%3Dc" and cannot split into extra fields.
                        string parameters = "RetailerName=" + WebUtility.UrlEncode(retailerName) + "&UserName=" + WebUtility.UrlEncode(userName) + "&Password=" + WebUtility.UrlEncode(password) + "&";
                        result = webClient.UploadString("https://accounts.example/Framework/CreateServiceAccount", parameters);
                    }
                }
                else
                {
                    throw new Exception("No Internet connection available at the moment");
                }

                // A reply without "Success" is thrown with its own text, so the catch logs the
                // server's message and returns 0.
                if (result.IndexOf("Success") == -1)
                {
                    throw new Exception(result);
                }

                // Only replies containing "Success" reach this log line.
                SaveErrorLog("CreateServiceAccount: " + result + "\r\n");

                if (result.IndexOf("Success") == -1 && result.IndexOf("The user name or password provided is incorrect.") == -1)
                {
                    if (result.IndexOf("User name has been already taken.") != -1)
                    {
                        return -2;
                    }

                    return -99; //Unknown error
                }
            }
            catch (Exception exception)
            {
                SaveErrorLog("CreateServiceAccount: " + exception.Message + "\r\n");
                return 0; //Exception error
            }

            return 1; //Success
        }

        /// <summary>
        /// Returns 1 on success, -1 when the server reports LOGIN_INVALID, -99 for any other error
        /// result, and 0 when there is no network or an exception occurs.
        /// </summary>
        public int LoginService001(string userName, string password)
        {
            try
            {
                string log;

                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    using (var webClientLogin = new WebClient())
                    {
                        webClientLogin.Headers[HttpRequestHeader.UserAgent] = ".NET";
                        var parameters = new NameValueCollection();
                        parameters.Add("UserName", userName);
                        parameters.Add("Password", password);

                        // It uploads the resource to the remote URI specified by address - you can obtain WebClient by instantiating it. 
                        // The data items in parameters are encoded using an application/x-www-form-urlencoded representation and the resulting data is transmitted to the resource identified by address.
                        byte[] response = webClientLogin.UploadValues("https://web.example/SoapHttpPort/LoginService", parameters);

                        // It is for Deserialize.
                        DataContractJsonSerializer responseSerializer = new DataContractJsonSerializer(typeof(LoginResponse));

                        // Response is a JSON format.
                        using (var ms = new MemoryStream(response))
                        {
                            // The JSON reply is mapped onto LoginResponse. Either Result or
                            // ErrorResult is expected to be filled.
                            LoginResponse loginResponse = (LoginResponse)responseSerializer.ReadObject(ms);
                            string result;

                            // If both Result and ErrorResult are null, the ErrorCode access throws
                            // NullReferenceException, and the catch returns 0.
                            if (loginResponse.Result == null)
                            {
                                if(loginResponse.ErrorResult.ErrorCode == "LOGIN_INVALID")
                                {
                                    result = string.Format("Login Fail" +
                                    "\r\n" + loginResponse.ErrorResult.ErrorMessage +
                                    "\r\n" + loginResponse.ErrorResult.ErrorCode
                                    );

                                    log = "LoginService: " + result + "\r\n";
                                    SaveErrorLog(log);

                                    return -1; //Fail
                                }
                                return -99; //Unknown error
                            }

                            // These four values replace whatever configuration loaded.
                            // CreateDevice001 and ConnectDevice001 then send the new key and
                            // session. The name is stored as returned, without the upper-casing
                            // configuration applies.
                            this.retailerSession = loginResponse.Result.RetailerSession;
                            this.retailerId = loginResponse.Result.RetailerId;
                            this.retailerName = loginResponse.Result.RetailerName;
                            this.dynamic = loginResponse.Result.Key;

                            result = string.Format("Login Success" +
                            "\r\nRetailer Name : " + loginResponse.Result.RetailerName
                            );

                            log = "LoginService: " + result + "\r\n";
                            SaveErrorLog(log);
                        }
                    }
                }
                else
                {
                    throw new Exception("No Internet connection available at the moment");
                }
            }
            catch (Exception exception)
            {
                string log = "LoginService: " + exception.Message + "\r\n";
                SaveErrorLog(log);
                return 0; //Exception error
            }

            return 1; //Success
        }

        /// <summary>
        /// Registers a new device using the key and retailer session from login or configuration.
        /// It stores the returned name, id and session for uploads, and returns false on any
        /// failure.
        /// </summary>
        public bool CreateDevice001()
        {
            try
            {
                string log;

                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    using (var webClientCreate = new WebClient())
                    {
                        var parameters = new NameValueCollection();
                        parameters.Add("Key", this.dynamic);
                        parameters.Add("RetailerSession", this.retailerSession);

                        // It uploads the resource to the remote URI specified by address - you can obtain WebClient by instantiating it. 
                        // The data items in parameters are encoded using an application/x-www-form-urlencoded representation and the resulting data is transmitted to the resource identified by address.
                        byte[] response = webClientCreate.UploadValues("http://web.example/SoapHttpPort/CreateDeviceService", parameters);

                        // It is for Deserialize.
                        DataContractJsonSerializer responseSerializer = new DataContractJsonSerializer(typeof(CreateResponse));

                        // Response is a JSON format.
                        using (var ms = new MemoryStream(response))
                        {
                            // A reply without Result throws NullReferenceException on the next
                            // line. The catch turns that into false, and the device fields keep
                            // their old values.
                            CreateResponse createResponse = (CreateResponse)responseSerializer.ReadObject(ms);

                            this.deviceName = createResponse.Result.DeviceName;
                            this.deviceId = createResponse.Result.DeviceId;
                            this.deviceSession = createResponse.Result.DeviceSession;

                            string result = string.Format("Device Name : " + createResponse.Result.DeviceName +
                            "\r\nDevice Id : " + createResponse.Result.DeviceId
                            );

                            log = "CreateDeviceService: " + result + "\r\n";
                            SaveErrorLog(log);
                        }
                    }
                }
                else
                {
                    throw new Exception("No Internet connection available at the moment");
                }
            }
            catch (Exception exception)
            {
                string log = "CreateDeviceService: " + exception.Message + "\r\n";
                SaveErrorLog(log);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reconnects an existing device. It sends the current deviceId along with the key and
        /// retailer session, and refreshes only the device name and session.
        /// </summary>
        public bool ConnectDevice001()
        {
            try
            {
                string log;

                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    using (var webClientConnect = new WebClient())
                    {

                        var parameters = new NameValueCollection();
                        parameters.Add("Key", this.dynamic);
                        parameters.Add("RetailerSession", this.retailerSession);
                        parameters.Add("DeviceId", this.deviceId);

                        // It uploads the resource to the remote URI specified by address - you can obtain WebClient by instantiating it. 
                        // The data items in parameters are encoded using an application/x-www-form-urlencoded representation and the resulting data is transmitted to the resource identified by address.
                        byte[] response = webClientConnect.UploadValues("http://web.example/SoapHttpPort/ConnectDeviceService", parameters);

                        // It is for Deserialize.
                        DataContractJsonSerializer responseSerializer = new DataContractJsonSerializer(typeof(ConnectResponse));

                        // Response is a JSON format.
                        using (var ms = new MemoryStream(response))
                        {
                            ConnectResponse connectResponse = (ConnectResponse)responseSerializer.ReadObject(ms);
                            string result;

                            this.deviceName = connectResponse.Result.DeviceName;
                            this.deviceSession = connectResponse.Result.DeviceSession;

                            result = string.Format("Device Name : " + connectResponse.Result.DeviceName
                            );
                            
                            log = "ConnectDeviceService: " + result + "\r\n";
                            SaveErrorLog(log);
                        }
                    }
                }
                else
                {
                    throw new Exception("No Internet connection available at the moment");
                }
            }
            catch (Exception exception)
            {
                string log = "ConnectDeviceService: " + exception.Message + "\r\n";
                SaveErrorLog(log);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Converts the source image to PNG beside it, named retailerId + deviceId + original base
        /// name. For C:\r\rcpt1.jpg with ids R1 and D2, that gives C:\r\R1D2rcpt1.png. It then
        /// uploads every .png in that folder, oldest first.
        /// </summary>
        public bool UploadPngFile001(string srcPath)
        {
            string tempPath = Path.GetDirectoryName(srcPath) + "\\" + this.retailerId + this.deviceId + Path.GetFileNameWithoutExtension(srcPath) + ".png";

            try
            {
                // Convert the image
                using (Image srcImage = Image.FromFile(srcPath))
                {
                    // The using block releases the source image handle before the folder is
                    // scanned and files are deleted.
                    srcImage.Save(tempPath, ImageFormat.Png);
                }

                //Delete unnecessay files
                DirectoryInfo ddiWork = new DirectoryInfo(Path.GetDirectoryName(tempPath));
                // The pattern also picks up PNGs left from earlier failed calls, and the source
                // itself if it is a .png in that folder. Each one is uploaded and deleted.
                List<FileInfo> fifTemps = new List<FileInfo>(ddiWork.GetFiles(@"*.png"));
                fifTemps.Sort(CompareLastWriteTimes);

                for (int i = 0; i < fifTemps.Count; i++)
                {
                    if (NetworkInterface.GetIsNetworkAvailable())
                    {
                        string result;

                        using (WebClient webClientUpload = new WebClient())
                        {
                            webClientUpload.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";

                            using (FileStream data = File.OpenRead(fifTemps[i].FullName))
                            {
                                byte[] imageData = new byte[data.Length];
                                data.Read(imageData, 0, imageData.Length);
                                // Base64 text is URL-encoded because '+', '/' and '=' would
                                // otherwise be misread in a form body, where '+' becomes a space.
                                // The device session is sent under the RetailerSession name.
                                string parameters = "Key=" + this.dynamic + "&RetailerSession=" + this.deviceSession + "&DeviceId=" + this.deviceId + "&RetailerId=" + this.retailerId + "&Base64=" + WebUtility.UrlEncode(Convert.ToBase64String(imageData)) + "&FileName=" + Path.GetFileNameWithoutExtension(fifTemps[i].Name) + "&";
                                
                                result = webClientUpload.UploadString("http://files.example/SoapHttpPort/UploadReceiptServicePNG", parameters);
                            }
                        }

                        string log = "UploadPngFile: " + result + "\r\n";
                        this.SaveErrorLog(log);

                        // A file is deleted once UploadString returns, whatever the reply says.
                        // The reply text is only logged.
                        File.Delete(fifTemps[i].FullName);
                    }
                    else
                    {
                        // If the network drops mid-loop, files already sent are gone and the rest
                        // stay for the next call.
                        throw new Exception("No Internet connection available at the moment");
                    }
                }
            }
            catch (Exception exception)
            {
                this.SaveErrorLog("UploadPngFile: " + exception.Message + "\r\n");

                // After a failure, the backlog folder is trimmed by size. If trimming cannot get
                // under the limit, a capacity message is logged. The method returns false in every
                // failure case.
                try
                {
                    if (!ClearReceiptFolder(tempPath))
                    {
                        throw new Exception("The maximum capacity of the receipt folder has been reached.");
                    }
                }
                catch (Exception exceptionCRF)
                {
                    this.SaveErrorLog("UploadPngFile: " + exceptionCRF.Message + "\r\n");
                }

                return false; //Exception error 2
            }

            return true; //Success
        }

        /// <summary>
        /// Same flow as the PNG upload, but for raw .bin files. The file is copied rather than
        /// converted, and the body is JSON built from the caller's emulation, character code and
        /// width rather than the stored fields.
        /// </summary>
        public bool UploadBinFile001(string srcPath, UploadBinParameter.Emulation emulation, UploadBinParameter.CharacterCode characterCode, int width)
        {
            string tempPath = Path.GetDirectoryName(srcPath) + "\\" + this.retailerId + this.deviceId + Path.GetFileNameWithoutExtension(srcPath) + ".bin";

            try
            {
                // File.Copy does not overwrite. If a copy with the same name is still pending from
                // an earlier failure, this throws, and the method goes straight to the failure
                // path without uploading.
                File.Copy(srcPath, tempPath);

                //Delete unnecessay files
                DirectoryInfo ddiWork = new DirectoryInfo(Path.GetDirectoryName(tempPath));
                List<FileInfo> fifTemps = new List<FileInfo>(ddiWork.GetFiles(@"*.bin"));
                fifTemps.Sort(CompareLastWriteTimes);

                for (int i = 0; i < fifTemps.Count; i++)
                {
                    if (NetworkInterface.GetIsNetworkAvailable())
                    {
                        string result;

                        using (WebClient webClientUpload = new WebClient())
                        {
                            webClientUpload.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";

                            using (FileStream data = File.OpenRead(fifTemps[i].FullName))
                            {
                                byte[] imageData = new byte[data.Length];
                                data.Read(imageData, 0, imageData.Length);

                                // Here the serializer builds the request body, not a reply. Its
                                // UTF-8 JSON text becomes the posted string.
                                DataContractJsonSerializer responseSerializer = new DataContractJsonSerializer(typeof(UploadBinParameter));
                                var Example = new UploadBinParameter();
                                Example.PrinterConfiguration.Emulation = emulation;
                                Example.PrinterConfiguration.CharacterCode = characterCode;
                                Example.PrinterConfiguration.Width = width;
                                Example.SourceConfiguration.FileName = Path.GetFileNameWithoutExtension(fifTemps[i].Name);
                                Example.SourceConfiguration.Base64String = Convert.ToBase64String(imageData);
                                // The key, device session and ids are the ones left by login and
                                // the device calls.
                                Example.AllReceiptsConfiguration.Key = this.dynamic;
                                Example.AllReceiptsConfiguration.Session = this.deviceSession;
                                Example.AllReceiptsConfiguration.RetailerId = this.retailerId;
                                Example.AllReceiptsConfiguration.DeviceId = this.deviceId;

                                using (var ms = new MemoryStream())
                                {
                                    responseSerializer.WriteObject(ms, Example);
                                    string json = Encoding.UTF8.GetString(ms.ToArray());
                                    result = webClientUpload.UploadString("https://cloudprint.example/APP_ID/RxCallbackWebApiService/v1/RxCallback", json);
                                }
                            }
                        }

                        string log = "UploadBinFile: " + result + "\r\n";
                        this.SaveErrorLog(log);

                        File.Delete(fifTemps[i].FullName);
                    }
                    else
                    {
                        throw new Exception("No Internet connection available at the moment");
                    }
                }
            }
            catch (Exception exception)
            {
                this.SaveErrorLog("UploadBinFile: " + exception.Message + "\r\n");

                try
                {
                    if (!ClearReceiptFolder(tempPath))
                    {
                        throw new Exception("The maximum capacity of the receipt folder has been reached.");
                    }
                }
                catch (Exception exceptionCRF)
                {
                    this.SaveErrorLog("UploadBinFile: " + exceptionCRF.Message + "\r\n");
                }

                return false; //Exception error 2
            }

            return true; //Success
        }

        /// <summary>
        /// The budget is 10% of the drive's free space, capped at 100,000,000 bytes. The combined
        /// .png and .bin sizes are subtracted from it. If that leaves nothing, the oldest files are
        /// deleted until the budget is positive again.
        /// </summary>
        private bool ClearReceiptFolder(string path)
        {
            DriveInfo driveReceipt = new DriveInfo(Path.GetPathRoot(path));
            long maximumCapacity = (long)(driveReceipt.AvailableFreeSpace * 0.1);
            long capacity = maximumCapacity;
            // The cap applies only when free space exceeds 1,000,000,000 bytes. With 500,000,000
            // free, the budget is 50,000,000.
            if (capacity > 100000000L)
            {
                capacity = 100000000L;
            }

            DirectoryInfo ddiWork = new DirectoryInfo(Path.GetDirectoryName(path));
            List<FileInfo> fifTemps = new List<FileInfo>();
            fifTemps.AddRange(ddiWork.GetFiles(@"*.png"));
            fifTemps.AddRange(ddiWork.GetFiles(@"*.bin"));

            long fileCapacity = 0;
            foreach (FileInfo fi in fifTemps)
            {
                fileCapacity += fi.Length;
            }

            capacity -= fileCapacity;
            // Equal counts as over. With a 50,000,000 budget and 60,000,000 of files, capacity is
            // -10,000,000. Deleting 4,000,000 leaves -6,000,000. Deleting 7,000,000 more gives
            // 1,000,000, and the method returns true.
            if (capacity <= 0)
            {
                fifTemps.Sort(CompareLastWriteTimes);
                foreach (FileInfo fi in fifTemps)
                {
                    capacity = capacity + fi.Length;
                    fi.Delete();
                    if (capacity > 0)
                    {
                        return true;
                    }
                }
                // Reached only when every matched file has been deleted and the total still did
                // not fit the budget.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sorts ascending by last write time, so both upload loops and the trimming step handle
        /// the oldest file first.
        /// </summary>
        private static int CompareLastWriteTimes(FileInfo a, FileInfo b)
        {
            return a.LastWriteTime.CompareTo(b.LastWriteTime);
        }

        /// <summary>
        /// Posts a status code with the key and device session. Any reply counts as success and is
        /// logged. It returns false only when there is no network or the request throws.
        /// </summary>
        public bool UpdateStatus001(string code)
        {
            try
            {
                string result;

                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    using (WebClient webClientUpdate = new WebClient())
                    {
                        webClientUpdate.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";

                        string parameters = "Key=" + this.dynamic + "&RetailerSession=" + this.deviceSession + "&Code=" + code + "&";
                        result = webClientUpdate.UploadString("http://web.example/SoapHttpPort/UpdateReceiptService", parameters);
                    }
                }
                else
                {
                    throw new Exception("No Internet connection available at the moment");
                }

                string log = "UpdateReceiptService: " + result + "\r\n";
                SaveErrorLog(log);
            }
            catch (Exception exception)
            {
                string log = "UpdateReceiptService: " + exception.Message + "\r\n";
                SaveErrorLog(log);
                return false;
            }

            return true; //Success
        }

        /// <summary>
        /// NetworkInterface reports whether any network connection is up. That does not prove the
        /// remote services can be reached.
        /// </summary>
        public bool GetIsNetworkAvailable()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        public bool GetIsALLReceiptsAvailable()
        {
            return this.isALLReceiptsAvailable;
        }

        public string GetKey()
        {
            return this.dynamic;
        }

        public string GetRetailerSession()
        {
            return this.retailerSession;
        }

        public string GetDeviceSession()
        {
            return this.deviceSession;
        }

        public string GetDeviceName()
        {
            return this.deviceName;
        }

        public string GetRetailerName()
        {
            return this.retailerName;
        }

        public string GetDeviceId()
        {
            return this.deviceId;
        }

        public string GetRetailerId()
        {
            return this.retailerId;
        }

        /// <summary>
        /// Returns the retailer name with its casing as configured, unlike GetRetailerName.
        /// </summary>
        public string GetRetailerNameForDriver()
        {
            return this.driverRetailerName;
        }

        public int GetKeepAlive()
        {
            return this.keepAlive;
        }

        public int GetQrCodeSize()
        {
            return this.qrCodeSize;
        }

        public int GetMicroReceiptType()
        {
            return this.microReceiptType;
        }

        /// <summary>
        /// Returns the stored enum as its integer, so an unlisted configured number comes back
        /// unchanged.
        /// </summary>
        public int GetCharacterCode()
        {
            return (int)this.characterCode;
        }

        public int GetPrintWidth()
        {
            return this.printWidth;
        }

        public string GetLogo()
        {
            return this.logo;
        }

        public string GetLogoInversed()
        {
            return this.logoInversed;
        }

        public string GetLogoESCPOS()
        {
            return this.logoESCPOS;
        }

        /// <summary>
        /// Builds a token: retailerId, deviceId and the lowercase MD5 hex of
        /// retailerId+deviceId+srcString, joined by "~". It encrypts this with Rijndael in CBC mode
        /// with PKCS7 padding and returns Base64. For R1, D2 and "abc", the plaintext is "R1~D2~"
        /// followed by the 32-character hash of "R1D2abc".
        /// </summary>
        public string GenerateQrCode(string srcString)
        {
            string firstKey = "QrKeyPlaceholder";
            string iV = "QrIvPlaceholder0";
            // HashPasswordForStoringInConfigFile returns uppercase hex; ToLower makes the hash
            // part lowercase before encryption.
            string msg = this.retailerId + "~" + this.deviceId + "~" + System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(this.retailerId + this.deviceId + srcString, "MD5").ToLower();

            string encryptedString = "";

            using (RijndaelManaged rijndaelManaged = new RijndaelManaged())
            {
                // The key and IV are the ASCII bytes of these strings. The setters throw unless
                // the key is 16, 24 or 32 bytes and the IV matches the block size. Because the IV
                // is fixed, the same input always gives the same output.
                rijndaelManaged.Key = Encoding.ASCII.GetBytes(firstKey);
                rijndaelManaged.IV = Encoding.ASCII.GetBytes(iV);
                rijndaelManaged.Mode = CipherMode.CBC;
                rijndaelManaged.Padding = PaddingMode.PKCS7;


                using (var memoryStream = new MemoryStream())
                {
                    using (var cryptoTransform = rijndaelManaged.CreateEncryptor())
                    using (var cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write))
                    using (var streamWriter = new StreamWriter(cryptoStream))
                    {
                        // StreamWriter writes UTF-8 without a byte order mark. Disposing it
                        // flushes the crypto stream, which writes the final padded block. That is
                        // why memoryStream is read only after this block closes.
                        streamWriter.Write(msg);
                    }

                    // ToArray still returns the bytes even though disposing the crypto stream has
                    // also closed the memory stream.
                    encryptedString = Convert.ToBase64String(memoryStream.ToArray());
                }

            }

            return encryptedString;
            
        }

        /// <summary>
        /// Appends one entry to today's log file, named ErrorLog plus the yyyyMMdd date. Before
        /// writing, it deletes older files as described below. Any failure, such as a missing write
        /// permission, is swallowed so logging never interrupts the caller.
        /// </summary>
        private void SaveErrorLog(string exception)
        {
            try
            {
                string docPath = Environment.GetEnvironmentVariable("ProgramFiles(x86)") + @"\MivaDex\Star Cloud Print Drivers";

                DirectoryInfo directoryInfo = Directory.CreateDirectory(docPath);

                DateTime now = DateTime.Now;
                // Despite its name, this is tomorrow's date. The file carrying tomorrow's date is
                // deleted on every call.
                DateTimeOffset sevenDaysTime = now.AddDays(1);

                File.Delete(docPath + "\\ErrorLog" + sevenDaysTime.ToString("yyyyMMdd") + ".txt");

                // When tomorrow is the 1st, the month-named files deleted depend on today's day.
                // On 30 April, ErrorLogFeb.txt is deleted. On 28 February in a non-leap year, the
                // Dec, Jan and Feb files are deleted. A month ending on the 31st deletes none.
                if (sevenDaysTime.Day == 1)
                {
                    switch (now.Day)
                    {
                        case 30:
                            File.Delete(docPath + "\\ErrorLogFeb.txt");
                            break;
                        case 29:
                            File.Delete(docPath + "\\ErrorLogJan.txt");
                            File.Delete(docPath + "\\ErrorLogFeb.txt");
                            break;
                        case 28:
                            File.Delete(docPath + "\\ErrorLogDec.txt");
                            File.Delete(docPath + "\\ErrorLogJan.txt");
                            File.Delete(docPath + "\\ErrorLogFeb.txt");
                            break;
                        default:
                            break;
                    }
                }

                string filePath = docPath + "\\ErrorLog" + now.ToString("yyyyMMdd") + ".txt";
                FileInfo fileInfo;
                string[] array;
                try
                {
                    fileInfo = new System.IO.FileInfo(filePath);
                    // Above 3,072,000 bytes, the first line is dropped and the file rewritten.
                    // Only one line goes per call, so the file stays near the limit rather than
                    // shrinking.
                    if (fileInfo.Length > 3000 * 1024) //3 Megabytes
                    {
                        array = File.ReadAllLines(filePath);
                        array = array.Skip(1).ToArray();
                        File.WriteAllLines(filePath, array);
                    }
                }
                catch
                {

                }
                using (StreamWriter streamWriter = new StreamWriter(filePath, true))
                {
                    // Each entry is prefixed with the local time in the current culture's format.
                    // Callers end messages with "\r\n" and WriteLine adds another, so entries are
                    // separated by a blank line.
                    streamWriter.WriteLine(string.Format("[{0}]", now) + exception);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes every stored setting into Receipt.xml, using the given flag in place of the
        /// stored one. The isALLReceiptsAvailable field itself is not changed. It returns true once
        /// the file is written and false if writing fails.
        /// </summary>
        public bool SetIsALLReceiptsAvailable(string value)
        {
            bool result = false;
            bool isALLReceiptsAvailable;

            // This parse is outside the try. Text other than "True" or "False" throws
            // FormatException to the caller, while a null string parses as false.
            isALLReceiptsAvailable = Convert.ToBoolean(value);

            try
            {
                string filePath = this.receiptsPath;
                string rPath;

                // Removes path characters so receiptsPath becomes a single folder name.
                // "C:\Data\Receipts" becomes "CDataReceipts".
                rPath = filePath.Replace("~", "");
                rPath = rPath.Replace("\\", "");
                rPath = rPath.Replace(".", "");
                rPath = rPath.Replace(":", "");
                rPath = rPath.Replace("*", "");
                rPath = rPath.Replace("?", "");
                rPath = rPath.Replace("<", "");
                rPath = rPath.Replace(">", "");
                rPath = rPath.Replace("|", "");
                // The folder sits under the same Program Files (x86) base that SaveErrorLog uses
                // and is created if missing.
                string receiptsFilePath = Environment.GetEnvironmentVariable("ProgramFiles(x86)") + @"\MivaDex\Star Cloud Print Drivers\" + rPath;
                Directory.CreateDirectory(receiptsFilePath);

                // A null encoding makes XmlTextWriter write UTF-8, and an existing Receipt.xml is
                // replaced.
                using (XmlTextWriter textWriter = new XmlTextWriter(receiptsFilePath + @"\Receipt.xml", null))
                {
                    textWriter.Formatting = Formatting.Indented;

                    textWriter.WriteStartDocument();
                    // Every setting becomes a receiptConfiguration element with a name attribute.
                    // That is the shape TraverseNodesForValueFromName matches, so
                    // UpdateConfiguration001 can read this file back key by key.
                    textWriter.WriteStartElement("loopConfigurations");
                    textWriter.WriteStartElement("ReceiptConfigurations");

                    Write(textWriter, "deviceId", this.deviceId);
                    Write(textWriter, "deviceName", this.deviceName);
                    Write(textWriter, "deviceSession", this.deviceSession);
                    Write(textWriter, "dynamic", this.dynamic);
                    Write(textWriter, "errorLogFilePath", this.errorLogFilePath);
                    Write(textWriter, "receiptsPath", this.receiptsPath);
                    Write(textWriter, "retailerId", this.retailerId);
                    Write(textWriter, "retailerName", this.retailerName);
                    Write(textWriter, "retailerSession", this.retailerSession);
                    Write(textWriter, "productionUrl", this.productionUrl);
                    // bool.ToString gives "True" or "False", which Convert.ToBoolean parses on the
                    // way back in.
                    WriteBool(textWriter, "isALLReceiptsAvailable", isALLReceiptsAvailable);
                    // The int-to-uint cast wraps negatives: -1 is written as 4294967295, and
                    // Convert.ToInt32 throws OverflowException when UpdateConfiguration001 reads
                    // it again.
                    WriteNumber(textWriter, "keepAlive", (uint)this.keepAlive);
                    WriteNumber(textWriter, "microReceiptType", (uint)this.microReceiptType);
                    WriteNumber(textWriter, "characterCode", (uint)this.characterCode);
                    WriteNumber(textWriter, "printWidth", (uint)this.printWidth);

                    textWriter.WriteEndElement();
                    textWriter.WriteEndElement();
                    textWriter.WriteEndDocument();
                }

                result = true;
            }
            catch
            {
            }
            return result;
        }
        /// <summary>
        /// Writes one name/value element tagged type "string". The writer escapes characters such
        /// as '&lt;' and '&amp;' in the value.
        /// </summary>
        private void Write(XmlTextWriter textWriter, string name, string value)
        {
            textWriter.WriteStartElement("receiptConfiguration");
            textWriter.WriteAttributeString("name", name);
            textWriter.WriteAttributeString("type", "string");
            textWriter.WriteString(value);
            textWriter.WriteEndElement();
        }
        /// <summary>
        /// Same element shape tagged "number". The value is written in its decimal text form.
        /// </summary>
        private void WriteNumber(XmlTextWriter textWriter, string name, uint value)
        {
            textWriter.WriteStartElement("receiptConfiguration");
            textWriter.WriteAttributeString("name", name);
            textWriter.WriteAttributeString("type", "number");
            textWriter.WriteString(value.ToString());
            textWriter.WriteEndElement();
        }
        /// <summary>
        /// Same element shape tagged "bool", with the value written as "True" or "False".
        /// </summary>
        private void WriteBool(XmlTextWriter textWriter, string name, bool value)
        {
            textWriter.WriteStartElement("receiptConfiguration");
            textWriter.WriteAttributeString("name", name);
            textWriter.WriteAttributeString("type", "bool");
            textWriter.WriteString(value.ToString());
            textWriter.WriteEndElement();
        }
    }
}
