/*
 * Keeps retailer and device credentials plus printer settings for a receipt-upload client, and
 * talks to several web services with them. The constructor fills the fields from the assembly's
 * app settings, and UpdateConfiguration001 can then overwrite them from an XML file of name-keyed
 * setting elements. LoginService001, CreateDevice001 and ConnectDevice001 store the key, sessions,
 * names and ids that the services return, and the upload and status calls send those stored values
 * with each request. Each upload first copies the new receipt into the cache folder and then sends
 * the whole backlog, oldest first. SetIsALLReceiptsAvailable writes the fields back in the layout
 * UpdateConfiguration001 reads, and the network calls log to a daily trace file.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Web.Security;
using System.Xml;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Cryptography;

namespace FenraLor {
	/// <summary>
	/// Exposes no automatically generated COM class interface for this class.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class Function {
		/// <summary>
		/// Sent with every device, upload and status request; upper-cased when read from either
		/// configuration source, but stored exactly as returned by LoginService001.
		/// </summary>
		private string key;
		/// <summary>
		/// Retailer-level session used only by CreateDevice001 and ConnectDevice001; device
		/// requests use deviceSession instead.
		/// </summary>
		private string retailerSession;
		private string deviceSession;
		private string deviceName;
		private string retailerName;
		/// <summary>
		/// Keeps the retailer name in its configured casing, while retailerName holds the
		/// upper-cased copy; LoginService001 updates only retailerName.
		/// </summary>
		private string retailerNameForDriver;
		private string deviceId;
		private string retailerId;
		private string logo;
		private string logoInversed;
		private string logoESCPOS;
		/// <summary>
		/// printerName, userName and password come only from UpdateConfiguration001 and are written
		/// back by SetIsALLReceiptsAvailable; the app settings never set them.
		/// </summary>
		private string printerName;
		private string userName;
		private string password;
		private int keepAlive;
		private int qrCodeSize;
		private int microReceiptType;
		private bool allReceiptsAvailable;
		private int printWidth;
		private UploadBinParameter.CharacterCode characterCode;

		/// <summary>
		/// Defaults are assigned first, so any key that is missing, or that comes after a failing
		/// key in the single try block, keeps its default. For example, KeepAlive="abc" throws
		/// inside Convert.ToInt32, which leaves keepAlive and every setting read after it
		/// untouched.
		/// </summary>
		public Function() {
			key = "";
			retailerSession = "";
			deviceSession = "";
			deviceName = "";
			retailerName = "";
			retailerNameForDriver = "";
			deviceId = "";
			retailerId = "";
			logo = "";
			logoInversed = "";
			logoESCPOS = "";
			printerName = "";
			userName = "";
			password = "";
			keepAlive = 300;
			qrCodeSize = 1;
			microReceiptType = 0;
			printWidth = 576;
			characterCode = UploadBinParameter.CharacterCode.Standard;
			allReceiptsAvailable = false;

			try {
				var config = ConfigurationUtility.GetConfig(GetType());
				var configElement = config.AppSettings.Settings["Key"];
				if (configElement != null) {
					key = configElement.Value.ToUpper();
				}
				configElement = config.AppSettings.Settings["RetailerSession"];
				if (configElement != null) {
					retailerSession = configElement.Value;
				}
				configElement = config.AppSettings.Settings["DeviceSession"];
				if (configElement != null) {
					deviceSession = configElement.Value;
				}
				configElement = config.AppSettings.Settings["DeviceName"];
				if (configElement != null) {
					deviceName = configElement.Value.ToUpper();
				}
				configElement = config.AppSettings.Settings["RetailerName"];
				if (configElement != null) {
					retailerName = configElement.Value.ToUpper();
					// The original casing is kept for the driver, so "Shop A" is stored as "SHOP
					// A" in retailerName and as "Shop A" here.
					retailerNameForDriver = configElement.Value;
				}
				configElement = config.AppSettings.Settings["DeviceId"];
				if (configElement != null) {
					deviceId = configElement.Value.ToUpper();
				}
				configElement = config.AppSettings.Settings["RetailerId"];
				if (configElement != null) {
					retailerId = configElement.Value.ToUpper();
				}
				configElement = config.AppSettings.Settings["Logo"];
				if (configElement != null) {
					logo = configElement.Value;
				}
				configElement = config.AppSettings.Settings["LogoInversed"];
				if (configElement != null) {
					logoInversed = configElement.Value;
				}
				configElement = config.AppSettings.Settings["LogoESCPOS"];
				if (configElement != null) {
					logoESCPOS = configElement.Value;
				}
				configElement = config.AppSettings.Settings["KeepAlive"];
				if (configElement != null) {
					keepAlive = Convert.ToInt32(configElement.Value);
				}
				configElement = config.AppSettings.Settings["QrCodeSize"];
				if (configElement != null) {
					qrCodeSize = Convert.ToInt32(configElement.Value);
				}
				configElement = config.AppSettings.Settings["MicroReceipt"];
				if (configElement != null) {
					microReceiptType = Convert.ToInt32(configElement.Value);
				}
				configElement = config.AppSettings.Settings["CharacterCode"];
				if (configElement != null) {
					// An enum cast does not check the number, so an integer with no named
					// CharacterCode member is stored as it is.
					characterCode = (UploadBinParameter.CharacterCode) Convert.ToInt32(configElement.Value);
				}
				configElement = config.AppSettings.Settings["PrintWidth"];
				if (configElement != null) {
					printWidth = Convert.ToInt32(configElement.Value);
				}
				// The key contains a space and must match exactly, including case.
				configElement = config.AppSettings.Settings["Enable ALLReceipts"];
				if (configElement != null) {
					// Convert.ToBoolean accepts "true" or "false" in any case; any other text
					// throws and ends reading here.
					allReceiptsAvailable = Convert.ToBoolean(configElement.Value);
				}
			} catch (Exception) {
				// app.config が存在していない場合には、その行とこれ以前に設定された値が使われる
			}
		}

		/// <summary>
		/// Each key reopens and rescans the file through getXmlValue, so a missing file or a
		/// missing key leaves the field as it was. A number that fails to convert throws out of
		/// this method, and fields assigned before that point stay changed.
		/// </summary>
		public void UpdateConfiguration001(string path) {
			string value = null;
			if ((value = getXmlValue(path, "configuration/SCS/Key")) != null) {
				key = value.ToUpper();
			}
			if ((value = getXmlValue(path, "configuration/SCS/RetailerSession")) != null) {
				retailerSession = value;
			}
			if ((value = getXmlValue(path, "configuration/SCS/DeviceSession")) != null) {
				deviceSession = value;
			}
			if ((value = getXmlValue(path, "configuration/SCS/DeviceName")) != null) {
				deviceName = value.ToUpper();
			}
			if ((value = getXmlValue(path, "configuration/SCS/RetailerName")) != null) {
				retailerName = value.ToUpper();
				retailerNameForDriver = value;
			}
			if ((value = getXmlValue(path, "configuration/SCS/DeviceId")) != null) {
				deviceId = value.ToUpper();
			}
			if ((value = getXmlValue(path, "configuration/SCS/RetailerId")) != null) {
				retailerId = value.ToUpper();
			}
			// Spelled differently from the app-setting key "QrCodeSize"; the match in
			// getXmlValueRecursive ignores case, so either spelling is found here.
			if ((value = getXmlValue(path, "configuration/SCS/QRCodeSize")) != null) {
				qrCodeSize = Convert.ToInt32(value);
			}
			if ((value = getXmlValue(path, "configuration/SCS/MicroReceipt")) != null) {
				microReceiptType = Convert.ToInt32(value);
			}
			if ((value = getXmlValue(path, "configuration/SCS/CharacterCode")) != null) {
				characterCode = (UploadBinParameter.CharacterCode)Convert.ToInt32(value);
			}
			if ((value = getXmlValue(path, "configuration/SCS/PrintWidth")) != null) {
				printWidth = Convert.ToInt32(value);
			}
			if ((value = getXmlValue(path, "configuration/SCS/Enable ALLReceipts")) != null) {
				allReceiptsAvailable = Convert.ToBoolean(value);
			}
			if ((value = getXmlValue(path, "configuration/SCS/PrinterName")) != null) {
				printerName = value;
			}
			if ((value = getXmlValue(path, "configuration/SCS/UserName")) != null) {
				userName = value;
			}
			if ((value = getXmlValue(path, "configuration/SCS/Password")) != null) {
				password = value;
			}
		}

		/// <summary>
		/// Returns null when the file cannot be opened or parsed, or when no element matches; every
		/// exception is swallowed. Setting XmlResolver to null stops the reader from loading
		/// external resources such as DTDs.
		/// </summary>
		private string getXmlValue(string path, string valueName) {
			string retVal = null;

			try {
				using (var reader = new XmlTextReader(path)) {
					reader.XmlResolver = null;
					retVal = getXmlValueRecursive(reader, "", valueName);
				}
			} catch {
			}
			return retVal;
		}

		/// <summary>
		/// Walks the elements depth-first. root holds the ancestor local names, each followed by
		/// "/". An element matches when root plus its "name" attribute equals valueName, ignoring
		/// case. For example, &lt;configuration&gt;&lt;SCS&gt;&lt;setting
		/// name="Key"&gt;AB&lt;/setting&gt; is compared as "configuration/SCS/Key", and the method
		/// returns "AB", the value of the node right after the start tag.
		/// </summary>
		private string getXmlValueRecursive(XmlTextReader reader, string root, string valueName) {
			// Read until end of file
			while (reader.Read()) {
				if (reader.NodeType == XmlNodeType.Element) {
					if (reader.HasAttributes) {
						for (int i = 0 ; i < reader.AttributeCount ; i++) {
							// Moving onto the attribute changes what Name and Value report, which
							// is why the element position is restored afterwards.
							reader.MoveToAttribute(i);
							if (reader.Name.ToLower() == "name" && (root + reader.Value).ToLower() == valueName.ToLower()) {
								if (reader.Read()) {
									return reader.Value;
								}
							}
						}
						// Must come back to the element before IsEmptyElement and LocalName are
						// read below; otherwise they would describe the last attribute instead.
						reader.MoveToElement();
					}
					// Go to recursive process when the element is along with child elements (an empty
					// element has no end element to stop it).
					string retVal = reader.IsEmptyElement ? null : getXmlValueRecursive(reader, root + reader.LocalName + "/", valueName);
					if (retVal != null) {
						return retVal;
					}
				} else if (reader.NodeType == XmlNodeType.EndElement) {
					// Go back to parent process when the end of the element is reached
					break;
				}
			}
			// Reached at the end of the document, or at the end of the current element, when
			// nothing matched.
			return null;
		}

		/// <summary>
		/// Returns 1 on success, -2 when the reply reports that the retailer already exists, and
		/// -99 for any other reply without "Success". It returns 0 when there is no network or any
		/// exception occurs. The reply is checked by substring search, not by parsing.
		/// </summary>
		public int CreateServiceAccount001(string retailerName, string userName, string password) {
			try {
				if (NetworkInterface.GetIsNetworkAvailable()) {
					using(var client = new WebClient()) {
						client.Headers[HttpRequestHeader.ContentType] = "application/json";

						// JavaScriptStringEncode escapes quotes and backslashes, so each value
						// stays inside its JSON string.
						string jsonString = "{\"RetailerName\":\"" + System.Web.HttpUtility.JavaScriptStringEncode(retailerName) + "\", ";
						jsonString += "\"UserName\":\"" + System.Web.HttpUtility.JavaScriptStringEncode(userName) + "\", ";
						jsonString += "\"Password\":\"" + System.Web.HttpUtility.JavaScriptStringEncode(password) + "\"}";

						string responseString = client.UploadString(serviceUrl("https://account-register.example/Service1.svc/Apply001"), jsonString);
						
						// A reply with no "Result" text is treated as an error; its text becomes
						// the exception message that the catch logs before returning 0.
						if (responseString.IndexOf("\"Result\"") < 0) {
							throw new Exception(responseString);
						} else {
							appendLog("CreateServiceAccount001 : [" + responseString + "]");
							
							if (responseString.IndexOf("\"Success\"") < 0) {
								if (responseString.IndexOf("\"Retailer already exists\"") >= 0) {
									return -2;
								} else {
									return -99;
								}
							}
						}
					}
				} else { 
					throw new Exception("network connection is not available."); 
				}
			} catch (Exception e) {
				appendLog("CreateServiceAccount001 : [" + e.Message + "]");
				return 0;
			}
			return 1;
		}

		/// <summary>
		/// Returns 1 after storing the returned session, key, retailer name and retailer id exactly
		/// as sent, with no upper-casing. It returns -1 for error code "401", -99 for any other
		/// error result, and 0 when there is no network or an exception occurs.
		/// </summary>
		public int LoginService001(string userName, string password) {
			try {
				if (NetworkInterface.GetIsNetworkAvailable()) {
					using (var client = new WebClient()) {
						client.Headers[HttpRequestHeader.UserAgent] = "StarCloud";
						var values = new NameValueCollection();
						values.Add("user_name", userName);
						values.Add("password", password);

						var responce = client.UploadValues(serviceUrl("https://portal.example/api/login"), values);
						var serializer = new DataContractJsonSerializer(typeof(LoginResponse));
						using (var ms = new MemoryStream(responce)) {
							var response = (LoginResponse)serializer.ReadObject(ms);
							if (response.Result != null) {
								retailerSession = response.Result.RetailerSession;
								key = response.Result.Key;
								retailerName = response.Result.RetailerName;
								retailerId = response.Result.RetailerId;
								
								var responseDisplay = string.Format("RetailerName:" + response.Result.RetailerName);
								appendLog("LoginStarCloudService001 : [" + responseDisplay + "]");
							} else {
								// A reply containing neither Result nor ErrorResult throws a
								// NullReferenceException here, and the catch turns it into 0.
								if (response.ErrorResult.ErrorCode == "401") {
									var responseDisplay = string.Format("ErrorMessage:" + response.ErrorResult.ErrorMessage + ", ErrorCode:" + response.ErrorResult.ErrorCode);
									appendLog("LoginStarCloudService001 : [" + responseDisplay + "]");
									return -1;
								} else {
									return -99;
								}
							}
						}
					}
				} else { 
					throw new Exception("network connection is not available."); 
				}
			} catch (Exception e) {
				appendLog("LoginStarCloudService001 : [" + e.Message + "]");
				return 0;
			}
			return 1;
		}

		/// <summary>
		/// Requires key and retailerSession, from configuration or from LoginService001. On success
		/// it replaces deviceName, deviceId and deviceSession with the newly registered device. A
		/// reply without Result throws, which the catch turns into false.
		/// </summary>
		public bool CreateDevice001() {
			try {
				if (NetworkInterface.GetIsNetworkAvailable()) {
					using (var client = new WebClient()) {
						var values = new NameValueCollection();
						values.Add("key", key);
						values.Add("session", retailerSession);

						var responce = client.UploadValues(serviceUrl("https://devices.example/devices"), values);
						var serializer = new DataContractJsonSerializer(typeof(CreateResponse));
						using (var ms = new MemoryStream(responce)) {
							var response = (CreateResponse)serializer.ReadObject(ms);
							deviceName = response.Result.DeviceName;
							deviceId = response.Result.DeviceId;
							deviceSession = response.Result.DeviceSession;
	
							var responseDisplay = string.Format("DeviceName:" + response.Result.DeviceName + ", DeviceId:" + response.Result.DeviceId);
							appendLog("CreateDevice001 : [" + responseDisplay + "]");
						}
					}
				} else { 
					throw new Exception("network connection is not available."); 
				}
			} catch (Exception e) {
				appendLog("CreateDevice001 : [" + e.Message + "]");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reattaches the existing deviceId and refreshes only deviceName and deviceSession;
		/// deviceId itself is kept.
		/// </summary>
		public bool ConnectDevice001() {
			try {
				if (NetworkInterface.GetIsNetworkAvailable()) {
					using (var client = new WebClient()) {
						var values = new NameValueCollection();
						values.Add("key", key);
						values.Add("session", retailerSession);
						values.Add("device_id", deviceId);

						var responce = client.UploadValues(serviceUrl("https://devices.example/devices/connect"), values);
						var serializer = new DataContractJsonSerializer(typeof(ConnectResponse));
						using (var ms = new MemoryStream(responce)) {
							var response = (ConnectResponse)serializer.ReadObject(ms);
							deviceName = response.Result.DeviceName;
							deviceSession = response.Result.DeviceSession;
	
							var responseDisplay = string.Format("DeviceName:" + response.Result.DeviceName);
							appendLog("ConnectDevice001 : [" + responseDisplay + "]");
						}
					}
				} else { 
					throw new Exception("network connection is not available."); 
				}
			} catch (Exception e) {
				appendLog("ConnectDevice001 : [" + e.Message + "]");
				return false;
			}
			return true;
		}

		public bool UploadPngFile001(string srcPath) {
			// The cache name is prefixed with the ids. For example, srcPath "C:\c\r1.jpg" with
			// retailerId "R1" and deviceId "D2" gives "C:\c\R1D2r1.png".
			string dstPath = Path.GetDirectoryName(srcPath) + "\\" + retailerId + deviceId + Path.GetFileNameWithoutExtension(srcPath) + ".png";
			try {
				using (var img = Image.FromFile(srcPath)) {
					// The image is re-encoded as PNG whatever its source format.
					img.Save(dstPath, ImageFormat.Png);
				}

				var cacheDirectory = new DirectoryInfo(Path.GetDirectoryName(dstPath));
				// Every PNG in the folder is sent, including files left by earlier failed calls,
				// oldest write time first.
				var fileList = cacheDirectory.GetFiles("*.png").ToList();
				fileList.Sort(compareByLastWriteTime);

				for (int i = 0 ; i < fileList.Count ; i++) {
					if (NetworkInterface.GetIsNetworkAvailable()) {
						string receive;
						using (var client = new WebClient()) {
							client.Headers[HttpRequestHeader.ContentType] = "application/json";
							using (var fs = File.OpenRead(fileList[i].FullName)) {
								var bytes = new byte[fs.Length];
								fs.Read(bytes, 0, bytes.Length);

								string jsonString = "{\"Key\":\"" + System.Web.HttpUtility.JavaScriptStringEncode(key) + "\", ";
								jsonString += "\"Session\":\"" + System.Web.HttpUtility.JavaScriptStringEncode(deviceSession) + "\", ";
								jsonString += "\"DeviceId\":\"" + System.Web.HttpUtility.JavaScriptStringEncode(deviceId) + "\", ";
								jsonString += "\"RetailerId\":\"" + System.Web.HttpUtility.JavaScriptStringEncode(retailerId) + "\", ";
								jsonString += "\"Content\":\"" + Convert.ToBase64String(bytes) + "\", ";
								jsonString += "\"FileName\":\"" + System.Web.HttpUtility.JavaScriptStringEncode(Path.GetFileNameWithoutExtension(fileList[i].Name)) + "\"}";

								// UploadString throws on an error HTTP status, so the file below
								// is deleted only after a request that completed; the reply text
								// itself is only logged.
								receive = client.UploadString(serviceUrl("https://device-service.example/Service1.svc/UploadPngFile001"), jsonString);
							}
						}
						appendLog("UploadPngFile001 : [" + receive + "]");
						// 削除する前に Upload している場合、Upload前も含めファイルの更新は１レシート毎必ず行われるので、
						// Upload 失敗した時のFile傷害を起こすことはない.
						File.Delete(fileList[i].FullName);
					} else { 
						// Losing the network mid-loop stops the loop, and the remaining files stay
						// cached for the next call.
						throw new Exception("network connection is not available.");
					}
				}
			} catch (Exception e) {
				appendLog("UploadPngFile001 : [" + e.Message + "]");
				try {
					// After a failure the cache is trimmed to the size limit, but the method still
					// returns false; true means every cached file was sent.
					if (!generateAvailableStorageArea(dstPath)) {
						throw new Exception("There is nothing enough storage to save data.");
					}
				} catch (Exception e2) {
					appendLog("UploadPngFile001 : [" + e2.Message + "]");
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// The characterCode parameter hides the field of the same name, so each request carries
		/// the caller's emulation, character code and width. These values are applied to every
		/// cached file, older ones included.
		/// </summary>
		public bool UploadBinFile001(string srcPath, UploadBinParameter.Emulation emulation, UploadBinParameter.CharacterCode characterCode, int width) {
			string dstPath = Path.GetDirectoryName(srcPath) + "\\" + retailerId + deviceId + Path.GetFileNameWithoutExtension(srcPath) + ".bin";
			try {
				// File.Copy without overwrite throws if a file with the cache name already exists,
				// so such a call sends nothing and returns false.
				File.Copy(srcPath, dstPath);

				var cacheDirectory = new DirectoryInfo(Path.GetDirectoryName(dstPath));
				var fileList = cacheDirectory.GetFiles("*.bin").ToList();
				fileList.Sort(compareByLastWriteTime);

				for (int i = 0 ; i < fileList.Count ; i++) {
					if (NetworkInterface.GetIsNetworkAvailable()) {
						string receive;
						using (var client = new WebClient()) {
							client.Headers[HttpRequestHeader.ContentType] = "application/json";
							using (var fs = File.OpenRead(fileList[i].FullName)) {
								var bytes = new byte[fs.Length];
								fs.Read(bytes, 0, bytes.Length);

								var serializer = new DataContractJsonSerializer(typeof(UploadBinParameter));
								var uploadBinParameter = new UploadBinParameter();
								uploadBinParameter.PrinterConfiguration.Emulation = emulation;
								uploadBinParameter.PrinterConfiguration.CharacterCode = characterCode;
								uploadBinParameter.PrinterConfiguration.Width = width;
								uploadBinParameter.SourceConfiguration.FileName = Path.GetFileNameWithoutExtension(fileList[i].Name);
								uploadBinParameter.SourceConfiguration.Base64String = Convert.ToBase64String(bytes);
								uploadBinParameter.AllReceiptsConfiguration.Key = key;
								uploadBinParameter.AllReceiptsConfiguration.Session = deviceSession;
								uploadBinParameter.AllReceiptsConfiguration.RetailerId = retailerId;
								uploadBinParameter.AllReceiptsConfiguration.DeviceId = deviceId;
								MemoryStream buffer = new MemoryStream();
								serializer.WriteObject(buffer, uploadBinParameter);
								// DataContractJsonSerializer writes UTF-8, which is decoded back
								// to a string for UploadString.
								string stringData = Encoding.UTF8.GetString(buffer.ToArray());
								receive = client.UploadString(serviceUrl("https://emulator-service.example/Service1.svc/UploadBinFile001"), stringData);
							}
						}
						appendLog("UploadBinFile001 : [" + receive + "]");
						// 削除する前に Upload している場合、Upload前も含めファイルの更新は１レシート毎必ず行われるので、
						// Upload 失敗した時のFile傷害を起こすことはない.
						File.Delete(fileList[i].FullName);
					} else { 
						throw new Exception("network connection is not available.");
					}
				}
			} catch (Exception e) {
				appendLog("UploadBinFile001 : [" + e.Message + "]");
				try {
					if (!generateAvailableStorageArea(dstPath)) {
						throw new Exception("There is nothing enough storage to save data.");
					}
				} catch (Exception e2) {
					appendLog("UploadBinFile001 : [" + e2.Message + "]");
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// Keeps the combined size of the PNG and BIN files in the folder at or under a limit of
		/// 10% of the drive's free space, capped at 100,000,000 bytes. For example, 400,000,000
		/// free bytes give a limit of 40,000,000. It returns false only when the limit truncates to
		/// 0, which happens with under 10 free bytes.
		/// </summary>
		private bool generateAvailableStorageArea(string path) {
			var driveInfo = new DriveInfo(Path.GetPathRoot(path));
 			var limitSize = (long)(driveInfo.AvailableFreeSpace * 0.1);
			if (limitSize > 100000000) {
				limitSize = 100000000;
			}

			var directory = new DirectoryInfo(Path.GetDirectoryName(path));
			var fileList = new List<FileInfo>();
			fileList.AddRange(directory.GetFiles("*.png"));
			fileList.AddRange(directory.GetFiles("*.bin"));
			long fileSize = 0;
			foreach (var file in fileList) {
				fileSize += file.Length;
			}

			// 現在のキャッシュサイズから、キャッシュエリアのサイズ分を削除する
			var removeSize = limitSize - fileSize;
			// For example, a limit of 40,000,000 with a cache of 30,000,000 leaves 10,000,000 to
			// spare, so nothing is deleted. A cache exactly at the limit gives 0, which still goes
			// on to deletion.
			if (removeSize > 0) {
				return true;
			}

			// ファイルの更新日付の古い順に削除する
			fileList.Sort(compareByLastWriteTime);
			// Continuing the example with a 45,000,000-byte cache: removeSize starts at
			// -5,000,000. Deleting a 3,000,000-byte file leaves -2,000,000, and deleting a
			// 4,000,000-byte file gives 2,000,000, which stops the loop. The file just written is
			// the newest, so it goes last.
			foreach (var file in fileList) {
				removeSize += file.Length;
				file.Delete();

				// 削除したファイルから、指定したキャシュエリアのサイズになっていれば、終了する
				if (removeSize > 0) {
					return true;
				}
			}

			// 空き容量を確保できなかった
			return false;
		}

		/// <summary>
		/// Sorts in ascending order, so the oldest file comes first both for upload and for
		/// deletion.
		/// </summary>
		private static int compareByLastWriteTime(FileInfo a, FileInfo b) {
			return a.LastWriteTime.CompareTo(b.LastWriteTime);
		}

		/// <summary>
		/// Sends key, deviceSession and the caller's code. The reply is logged but not inspected,
		/// so true means only that the request completed.
		/// </summary>
		public bool UpdateStatus001(String code) {
			try {
				if (NetworkInterface.GetIsNetworkAvailable()) {
					using (var client = new WebClient()) {
						client.Headers[HttpRequestHeader.ContentType] = "application/json";

						string jsonString = "{\"Key\":\"" + System.Web.HttpUtility.JavaScriptStringEncode(key) + "\", ";
						jsonString += "\"Session\":\"" + System.Web.HttpUtility.JavaScriptStringEncode(deviceSession) + "\", ";
						jsonString += "\"Code\":\"" + System.Web.HttpUtility.JavaScriptStringEncode(code) + "\"}";
	
						var responce = client.UploadString(serviceUrl("https://device-service.example/Service1.svc/UpdateStatus001"), jsonString);
						appendLog("UpdateStatus001 : [" + responce + "]");
					}
				} else { 
					throw new Exception("network connection is not available."); 
				}
			} catch (Exception e) {
				appendLog("UpdateStatus001 : [" + e.Message + "]");
				return false;
			}
			return true;
		}

		public bool GetIsNetworkAvailable() {
			return NetworkInterface.GetIsNetworkAvailable();
		}

		public bool GetIsALLReceiptsAvailable() {
			return allReceiptsAvailable;
		}

		public string GetKey() {
			return key;
		}

		public string GetRetailerSession() {
			return retailerSession;
		}

		public string GetDeviceSession() {
			return deviceSession;
		}

		public string GetDeviceName() {
			return deviceName;
		}

		public string GetRetailerName() {
			return retailerName;
		}

		public string GetDeviceId() {
			return deviceId;
		}

		public string GetRetailerId() {
			return retailerId;
		}

		public string GetRetailerNameForDriver() {
			return retailerNameForDriver;
		}

		public int GetKeepAlive() {
			return keepAlive;
		}

		public int GetQrCodeSize() {
			return qrCodeSize;
		}

		public int GetMicroReceiptType() {
			return microReceiptType;
		}

		/// <summary>
		/// Returns the enum's underlying number, matching the integer form used in both
		/// configuration sources.
		/// </summary>
		public int GetCharacterCode() {
			return (int)characterCode;
		}

		public int GetPrintWidth() {
			return printWidth;
		}

		public string GetLogo() {
			return logo;
		}

		public string GetLogoInversed() {
			return logoInversed;
		}

		public string GetLogoESCPOS() {
			return logoESCPOS;
		}

		/// <summary>
		/// Builds "retailerId:deviceId:hash", where hash is the SHA-1 of
		/// retailerId+deviceId+srcString in hex. It encrypts that text with AES-style Rijndael in
		/// CBC mode with PKCS7 padding under a fixed key and IV, and returns the result as Base64.
		/// For example, "R1", "D2" and "123" hash "R1D2123".
		/// </summary>
		public string GenerateQrCode(string srcString) {
			string cryptoKey = "PLACEHOLDER_KEY_32_CHARACTERS___";
			string cryptoIv = "PLACEHOLDER_IV16";
			// HashPasswordForStoringInConfigFile returns upper-case hex, which is lowered here.
			string plainString = retailerId + ":" + deviceId + ":" + FormsAuthentication.HashPasswordForStoringInConfigFile(retailerId +  deviceId + srcString, "sha1").ToLower();
			string ret = "";

			using (var cryptoService = new RijndaelManaged()) {
				// The key and IV strings are converted as ASCII bytes, so their byte lengths must
				// be sizes the cipher accepts or the setter throws.
				cryptoService.Key = Encoding.ASCII.GetBytes(cryptoKey);
				cryptoService.IV = Encoding.ASCII.GetBytes(cryptoIv);
				cryptoService.Mode = CipherMode.CBC;
				cryptoService.Padding = PaddingMode.PKCS7;

				using (var memoryStream = new MemoryStream()) {
					var cryptoTransform = cryptoService.CreateEncryptor();
					using (var cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write)) {
						// StreamWriter over a stream writes UTF-8 without a byte-order mark.
						using (var writer = new StreamWriter(cryptoStream)) {
							writer.Write(plainString);
						}
					}
					// Read only after both writers are disposed, because disposing the
					// CryptoStream writes the final padded block. MemoryStream.ToArray still works
					// after the stream is closed.
					ret = Convert.ToBase64String(memoryStream.ToArray());
				}
			}
			return ret;
		}

		/// <summary>
		/// The service address of a call: the URL written here, or the same path on the server that the
		/// environment variable FENRALOR_SERVICE_URL names (for example http://127.0.0.1:8080).
		/// </summary>
		private static string serviceUrl(string url) {
			string server = Environment.GetEnvironmentVariable("FENRALOR_SERVICE_URL");
			return string.IsNullOrEmpty(server) ? url : server.TrimEnd('/') + new Uri(url).PathAndQuery;
		}

		/// <summary>
		/// Writes one file per day of the month, named TraceLogDD.log, so each name is reused every
		/// month. Every error is swallowed, so logging never throws to the caller.
		/// </summary>
		private void appendLog(String message) {
			try {
				String directory = Environment.GetEnvironmentVariable("SystemDrive") + "\\Star\\Log";
				Directory.CreateDirectory(directory);
				
				DateTime time = DateTime.Now;
				var nextDay = time.AddDays(1);
				// Clears tomorrow's file, which still holds last month's entries. On the 15th, for
				// example, TraceLog16.log is deleted.
				File.Delete(directory + "\\TraceLog" + nextDay.ToString("dd") + ".log");
				
				// 翌日の日付が１日である場合(月終わり)
				if (nextDay.Day == 1) {
					// On the last day of a short month, the day files beyond it are removed too.
					// On 28 February of a non-leap year, for example, TraceLog29, 30 and 31 go,
					// along with TraceLog01 deleted above.
					if (time.Day == 28) {
						File.Delete(directory + "\\TraceLog29.log");
						File.Delete(directory + "\\TraceLog30.log");
						File.Delete(directory + "\\TraceLog31.log");
					} else if (time.Day == 29) {
						File.Delete(directory + "\\TraceLog30.log");
						File.Delete(directory + "\\TraceLog31.log");
					} else if (time.Day == 30) {
						File.Delete(directory + "\\TraceLog31.log");
					}
				}

				String logFilePath = directory + "\\TraceLog" + time.ToString("dd") + ".log";
				try {
					// ファイルのサイズが3,072,000 byteより上なら最初の行を削除する(長時間実行時のファイルサイズ超過予防)
					var info = new System.IO.FileInfo(logFilePath);
					// Each call trims only one line, so a file over the limit shrinks by one line
					// per log entry.
					if (info.Length > 3072000) {
						var lines = File.ReadAllLines(logFilePath);
						lines = lines.Skip(1).ToArray();
						File.WriteAllLines(logFilePath, lines);
					}
				} catch {
				}
				using (StreamWriter sw = new StreamWriter(logFilePath, true)) {
					// Each entry starts with the local timestamp and a tab.
					sw.WriteLine(String.Format("{0:yyyy/MM/dd HH:mm:ss.ffff}\t", time) + message);
				}
			} catch {
			}
		}

		/// <summary>
		/// Convert.ToBoolean runs outside the try, so text that is not "true" or "false" throws to
		/// the caller, while later failures return false. Only the file receives the new flag; the
		/// allReceiptsAvailable field is read again only through UpdateConfiguration001.
		/// </summary>
		public bool SetIsALLReceiptsAvailable(String value) {
			bool result = false;
			bool bValue = Convert.ToBoolean(value);
			try {
				String printerNameAsFilename = printerName;
				// Characters not allowed in a folder name become "_". For example, "\\srv\P:1"
				// becomes "__srv_P_1".
				printerNameAsFilename = printerNameAsFilename.Replace(":", "_");
				printerNameAsFilename = printerNameAsFilename.Replace("\\", "_");
				printerNameAsFilename = printerNameAsFilename.Replace("/", "_");
				printerNameAsFilename = printerNameAsFilename.Replace("*", "_");
				printerNameAsFilename = printerNameAsFilename.Replace("?", "_");
				printerNameAsFilename = printerNameAsFilename.Replace("\"", "_");
				printerNameAsFilename = printerNameAsFilename.Replace("<", "_");
				printerNameAsFilename = printerNameAsFilename.Replace(">", "_");
				printerNameAsFilename = printerNameAsFilename.Replace("|", "_");

				String destDirectory = Environment.GetEnvironmentVariable("SystemDrive") + "\\Star" + "\\" + printerNameAsFilename;
				Directory.CreateDirectory(destDirectory);

				// The file is created or replaced on each call. A null encoding gives UTF-8, and
				// the setting names match the keys UpdateConfiguration001 reads.
				using (XmlTextWriter writer = new XmlTextWriter(destDirectory + "\\ALLReceipts_mPOP.xml", null)) {
					writer.Formatting = Formatting.Indented;
					writer.WriteStartDocument();
					writer.WriteStartElement("configuration");
					writer.WriteStartElement("SCS");
					writeStringElement(writer, "DeviceId", deviceId);
					writeStringElement(writer, "DeviceName", deviceName);
					writeStringElement(writer, "DeviceSession", deviceSession);
					writeStringElement(writer, "Key", key);
					writeStringElement(writer, "Password", password);
					writeStringElement(writer, "PrinterName", printerName);
					writeStringElement(writer, "RetailerId", retailerId);
					writeStringElement(writer, "RetailerName", retailerName);
					writeStringElement(writer, "RetailerSession", retailerSession);
					writeStringElement(writer, "UserName", userName);
					writeBoolElement(writer, "Enable ALLReceipts", bValue);
					writeUInt32Element(writer, "QRCodeSize", (uint)qrCodeSize);
					writeUInt32Element(writer, "MicroReceipt", (uint)microReceiptType);
					writeUInt32Element(writer, "CharacterCode", (uint)characterCode);
					writeUInt32Element(writer, "PrintWidth", (uint)printWidth);
					writer.WriteEndElement();
					writer.WriteEndElement();
					writer.WriteEndDocument();
				}
				result = true;
			} catch {
			}
			return result;
		}

		/// <summary>
		/// WriteString escapes markup characters, so the value reads back unchanged as the
		/// element's text.
		/// </summary>
		private void writeStringElement(XmlTextWriter writer, string name, string value) {
			writer.WriteStartElement("setting");
			writer.WriteAttributeString("name", name);
			writer.WriteAttributeString("type", "string");
			writer.WriteString(value);
			writer.WriteEndElement();
		}

		private void writeUInt32Element(XmlTextWriter writer, string name, uint value) {
			writer.WriteStartElement("setting");
			writer.WriteAttributeString("name", name);
			writer.WriteAttributeString("type", "uint32");
			writer.WriteString(value.ToString());
			writer.WriteEndElement();
		}

		private void writeBoolElement(XmlTextWriter writer, string name, bool value) {
			writer.WriteStartElement("setting");
			writer.WriteAttributeString("name", name);
			writer.WriteAttributeString("type", "bool");
			// bool.ToString gives "True" or "False", which Convert.ToBoolean in
			// UpdateConfiguration001 accepts.
			writer.WriteString(value.ToString());
			writer.WriteEndElement();
		}
	}
}
