// Stand-in for the All-Receipts cloud service that 008's FenraLor.Function calls (account,
// login, device and upload services). A plain HTTP server on 127.0.0.1 that keeps its accounts
// and devices in memory and answers each call from what it is sent, in the JSON shapes that
// 008's response classes read. Point the client at it with FENRALOR_SERVICE_URL.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace CloudServiceStandIn
{
    public sealed class CloudService : IDisposable
    {
        private sealed class Account { public string Retailer, Password, Key, RetailerId, Session; }
        private sealed class Device { public string Key, Name, Session; }

        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
        private readonly Dictionary<string, Device> devices = new Dictionary<string, Device>();
        private readonly JavaScriptSerializer json = new JavaScriptSerializer();
        private int next;

        /// <summary>Listens on the port (0: a free one); accounts are "user=password" or "user=password=retailer".</summary>
        public CloudService(int port, params string[] accountList)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            foreach (string entry in accountList)
            {
                string[] parts = entry.Split('=');
                AddAccount(parts[0], parts[1], parts.Length > 2 ? parts[2] : parts[0]);
            }
            Url = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url { get; }

        /// <summary>Every call received, as "path: answer", for the log.</summary>
        public event Action<string> Called;

        private Account AddAccount(string user, string password, string retailer)
        {
            var account = new Account { Retailer = retailer, Password = password, Key = NewId("KEY"), RetailerId = NewId("R") };
            accounts[user] = account;
            return account;
        }

        private string NewId(string prefix)
        {
            return prefix + Interlocked.Increment(ref next).ToString("D6");
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
                string path = context.Request.Url.AbsolutePath;
                string answer;
                lock (accounts) answer = Answer(path, body, context.Response);
                Called?.Invoke(path + ": " + answer);
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private string Answer(string path, string body, HttpListenerResponse response)
        {
            if (path == "/api/login")
            {
                NameValueCollection form = Form(body);
                Account account;
                if (!accounts.TryGetValue(form["user_name"] ?? "", out account) || account.Password != form["password"])
                    return "{\"error\":{\"message\":\"Invalid user name or password\",\"code\":\"401\"}}";
                account.Session = NewId("S");
                return "{\"result\":{\"session\":\"" + account.Session + "\",\"key\":\"" + account.Key + "\",\"name\":" + json.Serialize(account.Retailer) + ",\"retailer_id\":\"" + account.RetailerId + "\"}}";
            }
            if (path == "/devices" || path == "/devices/connect")
            {
                NameValueCollection form = Form(body);
                Device device = null;
                bool known = false;
                foreach (Account account in accounts.Values)
                    known |= account.Key == form["key"] && account.Session != null && account.Session == form["session"];
                if (known && path == "/devices")
                {
                    string id = NewId("D");
                    device = devices[id] = new Device { Key = form["key"], Name = "DEVICE-" + id };
                    device.Session = NewId("DS");
                    return "{\"result\":{\"name\":\"" + device.Name + "\",\"device_id\":\"" + id + "\",\"session\":\"" + device.Session + "\"}}";
                }
                if (known && devices.TryGetValue(form["device_id"] ?? "", out device) && device.Key == form["key"])
                {
                    device.Session = NewId("DS");
                    return "{\"result\":{\"name\":\"" + device.Name + "\",\"session\":\"" + device.Session + "\"}}";
                }
                response.StatusCode = 401;
                return "{\"error\":{\"message\":\"Invalid key or session\",\"code\":\"401\"}}";
            }
            var request = json.Deserialize<Dictionary<string, object>>(body);
            if (path == "/Service1.svc/Apply001")
            {
                string user = (string)request["UserName"], retailer = (string)request["RetailerName"];
                foreach (Account account in accounts.Values)
                    if (account.Retailer == retailer) return "{\"Result\":\"Retailer already exists\"}";
                if (accounts.ContainsKey(user)) return "{\"Result\":\"User already exists\"}";
                AddAccount(user, (string)request["Password"], retailer);
                return "{\"Result\":\"Success\"}";
            }
            if (path == "/Service1.svc/UploadPngFile001" || path == "/Service1.svc/UploadBinFile001" || path == "/Service1.svc/UpdateStatus001")
            {
                if (request.ContainsKey("AllReceiptsConfiguration")) request = (Dictionary<string, object>)request["AllReceiptsConfiguration"];
                foreach (Device device in devices.Values)
                    if (device.Key == (string)request["Key"] && device.Session == (string)request["Session"]) return "{\"Result\":\"Success\"}";
                return "{\"Result\":\"Invalid session\"}";
            }
            response.StatusCode = 404;
            return "{\"error\":{\"message\":\"Not found\",\"code\":\"404\"}}";
        }

        /// <summary>
        /// The fields of a form body. Not HttpUtility.ParseQueryString: under Mono, in an application
        /// domain that has its own configuration file (the test run's), it puts System.Web's
        /// configuration in place of the process's app settings.
        /// </summary>
        private static NameValueCollection Form(string body)
        {
            var form = new NameValueCollection();
            foreach (string field in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = field.Split(new[] { '=' }, 2);
                form.Add(WebUtility.UrlDecode(parts[0]), parts.Length > 1 ? WebUtility.UrlDecode(parts[1]) : "");
            }
            return form;
        }

        public void Dispose()
        {
            listener.Close();
        }

        /// <summary>CloudServiceStandIn.exe port [user=password[=retailer] ...]</summary>
        public static void Main(string[] args)
        {
            var accountList = new string[Math.Max(0, args.Length - 1)];
            Array.Copy(args, 1, accountList, 0, accountList.Length);
            using (var service = new CloudService(args.Length > 0 ? int.Parse(args[0]) : 0, accountList))
            {
                service.Called += line => Console.WriteLine(line);
                Console.WriteLine("listening on " + service.Url);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
