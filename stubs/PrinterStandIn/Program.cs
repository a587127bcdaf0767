// Stand-in for the printer device: a loopback TCP server that logs every byte it receives and
// answers requests from a reply table. It holds no printer logic.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;

namespace PrinterStandIn
{
    /// <summary>
    /// PrinterStandIn.exe &lt;port&gt; &lt;logFile&gt; [&lt;replyTableFile&gt;]. A table line is
    /// "&lt;hex request prefix&gt; &lt;hex reply&gt;" (hex without spaces); lines starting with # are
    /// comments. When the bytes received since the last match hold a request prefix, its reply is
    /// sent and the bytes up to the end of that prefix are dropped.
    /// </summary>
    internal static class Program
    {
        private static readonly object logLock = new object();
        private static FileStream log;
        private static List<KeyValuePair<byte[], byte[]>> table;

        private static int Main(string[] args)
        {
            if (args.Length < 2 || args.Length > 3 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: PrinterStandIn.exe <port> <logFile> [<replyTableFile>]");
                return 2;
            }

            try
            {
                table = args.Length == 3 ? ReadTable(args[2]) : new List<KeyValuePair<byte[], byte[]>>();
            }
            catch (Exception e) when (e is IOException || e is FormatException)
            {
                Console.Error.WriteLine("reply table " + args[2] + ": " + e.Message);
                return 2;
            }

            log = new FileStream(args[1], FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
            // A networked printer accepts connections on its own address, but this listener
            // accepts connections from the local machine only.
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            Console.Out.Flush();

            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private static void Serve(TcpClient client)
        {
            int longestPrefix = table.Count == 0 ? 0 : table.Max(entry => entry.Key.Length);
            var received = new List<byte>();
            var buffer = new byte[4096];

            try
            {
                using (client)
                using (NetworkStream stream = client.GetStream())
                {
                    int count;
                    while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        lock (logLock)
                        {
                            // A printer acts on the commands it receives. Here the bytes are only
                            // appended to the log file, and the only answers are the replies in
                            // the table, so a request that no table line covers gets no reply.
                            log.Write(buffer, 0, count);
                            log.Flush();
                        }

                        received.AddRange(buffer.Take(count));
                        for (byte[] reply = TakeReply(received); reply != null; reply = TakeReply(received))
                        {
                            stream.Write(reply, 0, reply.Length);
                        }

                        // Only a prefix that is still arriving can need older bytes.
                        if (received.Count >= longestPrefix)
                        {
                            received.RemoveRange(0, received.Count - Math.Max(0, longestPrefix - 1));
                        }
                    }
                }
            }
            catch (IOException)
            {
            }
        }

        /// <summary>The reply for the earliest request prefix in the bytes (first table line on a tie), or null.</summary>
        private static byte[] TakeReply(List<byte> received)
        {
            int bestStart = int.MaxValue;
            KeyValuePair<byte[], byte[]> best = default(KeyValuePair<byte[], byte[]>);

            foreach (KeyValuePair<byte[], byte[]> entry in table)
            {
                int start = IndexOf(received, entry.Key);
                if (start >= 0 && start < bestStart)
                {
                    bestStart = start;
                    best = entry;
                }
            }

            if (best.Key == null)
            {
                return null;
            }
            received.RemoveRange(0, bestStart + best.Key.Length);
            return best.Value;
        }

        private static int IndexOf(List<byte> data, byte[] pattern)
        {
            for (int start = 0; start + pattern.Length <= data.Count; start++)
            {
                int i = 0;
                while (i < pattern.Length && data[start + i] == pattern[i])
                {
                    i++;
                }
                if (i == pattern.Length)
                {
                    return start;
                }
            }
            return -1;
        }

        private static List<KeyValuePair<byte[], byte[]>> ReadTable(string path)
        {
            var entries = new List<KeyValuePair<byte[], byte[]>>();
            foreach (string line in File.ReadAllLines(path).Select(l => l.Trim()))
            {
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }

                string[] fields = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length != 2)
                {
                    throw new FormatException("expected <hex request prefix> <hex reply>: " + line);
                }
                entries.Add(new KeyValuePair<byte[], byte[]>(Hex(fields[0]), Hex(fields[1])));
            }
            return entries;
        }

        private static byte[] Hex(string text)
        {
            if (text.Length == 0 || text.Length % 2 != 0 || !Regex.IsMatch(text, "^[0-9A-Fa-f]+$"))
            {
                throw new FormatException("not hex bytes: " + text);
            }
            return Enumerable.Range(0, text.Length / 2).Select(i => Convert.ToByte(text.Substring(i * 2, 2), 16)).ToArray();
        }
    }
}
