// Stand-in for the newer printer SDK (outside code): one printer, reached over TCP when it is a Lan printer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading.Tasks;
using MivaDex.VelvoRia.StarXpandCommand;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MivaDex.VelvoRia
{
    /// <summary>
    /// Only Lan printers are reached: OpenAsync connects to the identifier's host on TCP port 9100,
    /// or on the port named by the environment variable VELVORIA_TCP_PORT. Other interfaces throw
    /// NotSupportedException from OpenAsync. The Star configuration of a printer is a JSON file named
    /// after its identifier in the folder named by VELVORIA_CONFIG_DIR (default: the folder
    /// VelvoRiaStarConfiguration in the temp folder); the first read creates it from the default JSON.
    /// Timeouts are in milliseconds.
    /// </summary>
    public class StarPrinter
    {
        // Waiting for the printer's automatic status reply.
        private const int StatusTimeout = 10000;

        private static readonly object configurationLock = new object();

        private static readonly Lazy<string> defaultConfiguration = new Lazy<string>(() =>
        {
            using (Stream stream = typeof(StarPrinter).Assembly.GetManifestResourceStream("MivaDex.VelvoRia.DefaultStarConfiguration.json"))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        });

        private TcpClient client;

        public StarPrinter(StarConnectionSettings settings)
        {
            ConnectionSettings = settings;
        }

        public StarConnectionSettings ConnectionSettings { get; }

        public StarPrinterInformation Information { get; } = new StarPrinterInformation();

        public int OpenTimeout { get; set; } = 10000;

        public int PrintTimeout { get; set; } = 10000;

        /// <summary>Kept only: the configuration file is read and written at once.</summary>
        public int StarConfigurationTimeout { get; set; } = 60000;

        /// <summary>Opening an open printer does nothing.</summary>
        public async Task OpenAsync()
        {
            if (ConnectionSettings.InterfaceType != InterfaceType.Lan)
            {
                throw new NotSupportedException("Only Lan printers can be opened here, not " + ConnectionSettings.InterfaceType + ": " + ConnectionSettings.Identifier);
            }
            if (client != null)
            {
                return;
            }

            string host = ConnectionSettings.Identifier;
            int port = TcpPortNumber();
            var connecting = new TcpClient { NoDelay = true };
            try
            {
                Task connect = connecting.ConnectAsync(host, port);
                if (await Task.WhenAny(connect, Task.Delay(OpenTimeout)) != connect)
                {
                    throw new TimeoutException("no answer in " + OpenTimeout + " ms");
                }
                await connect;
            }
            catch (Exception e)
            {
                connecting.Close();
                throw new IOException("Cannot open " + host + " (TCP port " + port + "): " + e.Message, e);
            }
            client = connecting;
        }

        /// <summary>Closing a closed printer does nothing.</summary>
        public Task CloseAsync()
        {
            client?.Close();
            client = null;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Prints what a StarXpandCommandBuilder's GetCommand made: the printer bytes written as hex.
        /// </summary>
        public Task PrintAsync(string commands)
        {
            return SendAsync(StarXpandCommandBuilder.Decode(commands), PrintTimeout);
        }

        public Task PrintAsync(IEnumerable<byte> commands)
        {
            return SendAsync(commands.ToArray(), PrintTimeout);
        }

        public Task WriteAsync(IEnumerable<byte> commands, int timeout)
        {
            return SendAsync(commands.ToArray(), timeout);
        }

        /// <summary>
        /// Waits up to timeout for the printer to send something and returns what has arrived
        /// (empty when nothing came). A connection the printer closed throws IOException.
        /// </summary>
        public Task<byte[]> ReadAsync(int timeout)
        {
            Socket socket = OpenSocket();
            return Task.Run(() =>
            {
                if (!socket.Poll(Math.Max(0, Math.Min(timeout, int.MaxValue / 1000)) * 1000, SelectMode.SelectRead))
                {
                    return new byte[0];
                }
                var buffer = new byte[Math.Max(socket.Available, 1)];
                int count = socket.Receive(buffer);
                if (count == 0)
                {
                    throw new IOException("The printer closed the connection.");
                }
                return buffer.Take(count).ToArray();
            });
        }

        /// <summary>
        /// Sends ESC ACK SOH (1B 06 01) and reads the automatic status the printer answers: as many
        /// bytes as its first byte says.
        /// </summary>
        public async Task<StarPrinterStatus> GetStatusAsync()
        {
            await SendAsync(new byte[] { 0x1B, 0x06, 0x01 }, StatusTimeout);
            DateTime deadline = DateTime.Now.AddMilliseconds(StatusTimeout);

            var asb = new List<byte>();
            int length = 1;
            while (asb.Count < length)
            {
                int left = (int)(deadline - DateTime.Now).TotalMilliseconds;
                if (left <= 0)
                {
                    throw new TimeoutException("The printer did not answer the status request in " + StatusTimeout + " ms.");
                }
                asb.AddRange(await ReadAsync(left));
                if (asb.Count > 0 && length == 1)
                {
                    length = StarPrinterStatus.HeaderLength(asb[0]);
                    if ((asb[0] & 0x91) != 0x01 || length < 6)
                    {
                        throw new IOException("The printer's status reply is not an ASB.");
                    }
                }
            }
            return new StarPrinterStatus(asb.Take(length).ToArray());
        }

        /// <summary>
        /// The whole stored configuration, its "information" telling how the web configuration
        /// password compares: "success", or "password_unchanged" while it is still the printer's
        /// first one ("public"). A wrong password gives only "wrong_password" and the device name.
        /// Without a password the stored configuration is returned as it is.
        /// </summary>
        public Task<string> GetStarConfigurationAsync(string password)
        {
            OpenSocket();
            lock (configurationLock)
            {
                if (password == null)
                {
                    return Task.FromResult(ReadConfiguration());
                }
                JObject stored = JObject.Parse(ReadConfiguration());
                JObject configuration = (JObject)stored["configurations"][0];
                string information = password != ReadPassword() ? "wrong_password" : ReadPassword() == DefaultPassword ? "password_unchanged" : "success";
                if (information == "wrong_password")
                {
                    configuration = new JObject { ["device_name"] = configuration["device_name"] };
                    stored["configurations"] = new JArray(configuration);
                }
                if (configuration["password_protected_settings"] == null)
                {
                    configuration["password_protected_settings"] = new JObject();
                }
                configuration["password_protected_settings"]["information"] = information;
                return Task.FromResult(stored.ToString(Formatting.Indented));
            }
        }

        public Task<string> GetDefaultStarConfigurationAsync()
        {
            OpenSocket();
            return Task.FromResult(defaultConfiguration.Value);
        }

        /// <summary>
        /// Merges the given JSON into the stored configuration: given values replace stored ones,
        /// arrays merge item by item, nulls are ignored. "firmwares" (actions, not settings) is not kept.
        /// </summary>
        public Task<StarConfigurationSetResult> SetStarConfigurationAsync(string json)
        {
            OpenSocket();
            JObject given = JObject.Parse(json);
            given.Remove("firmwares");
            lock (configurationLock)
            {
                // The password-protected settings take the current password; a new one replaces it.
                foreach (JToken settings in given.SelectTokens("configurations[*].password_protected_settings").ToList())
                {
                    var passwords = (JObject)settings;
                    if (passwords["current_password"] != null && (string)passwords["current_password"] != ReadPassword())
                    {
                        return Task.FromResult(StarConfigurationSetResult.Failure);
                    }
                    if (passwords["new_password"] != null)
                    {
                        File.WriteAllText(ConfigurationPath() + ".password", (string)passwords["new_password"]);
                    }
                    passwords.Remove("current_password");
                    passwords.Remove("new_password");
                }
                JObject stored = JObject.Parse(ReadConfiguration());
                stored.Merge(given, new JsonMergeSettings
                {
                    MergeArrayHandling = MergeArrayHandling.Merge,
                    MergeNullValueHandling = MergeNullValueHandling.Ignore
                });
                File.WriteAllText(ConfigurationPath(), stored.ToString(Formatting.Indented));
            }
            return Task.FromResult(StarConfigurationSetResult.Success);
        }

        private Task SendAsync(byte[] data, int timeout)
        {
            Socket socket = OpenSocket();
            return Task.Run(() =>
            {
                socket.SendTimeout = Math.Max(0, timeout);
                for (int sent = 0; sent < data.Length;)
                {
                    sent += socket.Send(data, sent, data.Length - sent, SocketFlags.None);
                }
            });
        }

        private Socket OpenSocket()
        {
            if (client == null)
            {
                throw new InvalidOperationException("The printer is not open.");
            }
            return client.Client;
        }

        private string ReadConfiguration()
        {
            string path = ConfigurationPath();
            if (!File.Exists(path))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, defaultConfiguration.Value);
            }
            return File.ReadAllText(path);
        }

        private const string DefaultPassword = "public";

        /// <summary>The web configuration password, kept beside the configuration file.</summary>
        private string ReadPassword()
        {
            string path = ConfigurationPath() + ".password";
            return File.Exists(path) ? File.ReadAllText(path) : DefaultPassword;
        }

        private string ConfigurationPath()
        {
            string folder = Environment.GetEnvironmentVariable("VELVORIA_CONFIG_DIR");
            if (string.IsNullOrEmpty(folder))
            {
                folder = Path.Combine(Path.GetTempPath(), "VelvoRiaStarConfiguration");
            }

            char[] name = (ConnectionSettings.Identifier ?? string.Empty).ToCharArray();
            char[] invalid = Path.GetInvalidFileNameChars();
            for (int i = 0; i < name.Length; i++)
            {
                if (invalid.Contains(name[i]) || name[i] == ':' || name[i] == '\\')
                {
                    name[i] = '_';
                }
            }
            return Path.Combine(folder, new string(name) + ".json");
        }

        private static int TcpPortNumber()
        {
            string setting = Environment.GetEnvironmentVariable("VELVORIA_TCP_PORT");
            return int.TryParse(setting, out int number) && number > 0 && number < 65536 ? number : 9100;
        }
    }
}
