// Stand-in for the firmware service (a server the code calls): a loopback HTTP server that answers
// the two calls of 017's download form from the files in a folder.
//   GET /FirmwareFileList?model=<m>&password=<p>          -> {"FileList":[...],"Result":"..."}
//   GET /FirmwareContent?model=<m>&file=<f>&password=<p>  -> {"Content":"<base64>","Result":"..."}
// The files of a model are <folder>/<model>/<file>; password "latest" names them, any other password
// the files in <folder>/<model>/<password>/. An unknown password gives an empty list.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace FirmwareServiceStandIn
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port) || !Directory.Exists(args[1]))
            {
                Console.Error.WriteLine("usage: FirmwareServiceStandIn.exe <port> <folder>");
                return 2;
            }
            if (port == 0)
            {
                var free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                port = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
            }

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("listening on http://127.0.0.1:" + port + "/");
            Console.Out.Flush();

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string json = Answer(args[1], context.Request);
                Console.WriteLine(context.Request.RawUrl);
                Console.Out.Flush();
                byte[] body = Encoding.UTF8.GetBytes(json ?? "");
                context.Response.StatusCode = json == null ? 404 : 200;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private static string Answer(string root, HttpListenerRequest request)
        {
            string model = request.QueryString["model"] ?? "";
            string password = request.QueryString["password"] ?? "";
            string folder = Path.Combine(root, Safe(model));
            if (password != "latest")
            {
                folder = Path.Combine(folder, Safe(password));
            }

            switch (request.Url.AbsolutePath)
            {
                case "/FirmwareFileList":
                    string[] files = Directory.Exists(folder) && model.Length > 0
                        ? Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal).ToArray()
                        : new string[0];
                    return "{\"FileList\":[" + string.Join(",", files.Select(Quote)) + "],\"Result\":" + Quote(files.Length > 0 ? "OK" : "NotFound") + "}";
                case "/FirmwareContent":
                    string file = Path.Combine(folder, Safe(request.QueryString["file"] ?? ""));
                    bool found = model.Length > 0 && File.Exists(file);
                    return "{\"Content\":" + Quote(found ? Convert.ToBase64String(File.ReadAllBytes(file)) : "") + ",\"Result\":" + Quote(found ? "OK" : "NotFound") + "}";
                default:
                    return null;
            }
        }

        /// <summary>A query value as one file name: no path parts.</summary>
        private static string Safe(string name)
        {
            return Path.GetFileName(name.Replace('\\', '/'));
        }

        private static string Quote(string text)
        {
            var quoted = new StringBuilder("\"");
            foreach (char c in text)
            {
                if (c == '"' || c == '\\') quoted.Append('\\').Append(c);
                else if (c < ' ') quoted.Append("\\u").Append(((int)c).ToString("x4"));
                else quoted.Append(c);
            }
            return quoted.Append('"').ToString();
        }
    }
}
