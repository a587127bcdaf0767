/*
 * Provides a test printer over TCP, along with two small helpers for dialogs and culture.
 * LoopbackPrinter listens on a free loopback port, publishes that port in two environment
 * variables, and serves each connection on its own background thread. Every byte read goes to a
 * shared log and to a per-connection pending buffer, which is searched for each registered request
 * so its reply can be written back. Tests read the log through Received and ReceivedContains, and
 * Dispose stops the listener and clears the variables. MessageBoxAnswer answers message boxes from
 * a UI timer while an action runs, and InCulture switches the culture for the length of an action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using static PrinterUtility.Tests.ControlTree;

namespace PrinterUtility.Tests
{
    /// <summary>
    /// A printer for the tests: a loopback listener that records every byte it receives and
    /// answers a request prefix with its reply. The port library and printer SDK stand-ins are
    /// pointed at it through their port settings.
    /// </summary>
    public sealed class LoopbackPrinter : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port, which is read back after Start.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly List<byte> received = new List<byte>();
        /// <summary>
        /// byte[] keys compare by reference, so calling Answer with a new array of the same bytes
        /// adds a second entry instead of replacing the first.
        /// </summary>
        private readonly Dictionary<byte[], byte[]> replies = new Dictionary<byte[], byte[]>();

        public LoopbackPrinter()
        {
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // The chosen port is published for the whole process; Dispose clears both variables.
            Environment.SetEnvironmentVariable("STARIO_TCP_PORT", Port.ToString());
            Environment.SetEnvironmentVariable("VELVORIA_TCP_PORT", Port.ToString());
            // Accepting runs on a background thread, so it never keeps the test process from
            // ending.
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public int Port { get; }

        /// <summary>
        /// A copy taken under the lock, so readers never see the list while a connection thread is
        /// appending to it.
        /// </summary>
        public byte[] Received { get { lock (received) return received.ToArray(); } }

        public LoopbackPrinter Answer(byte[] request, byte[] reply)
        {
            lock (replies) replies[request] = reply;
            return this;
        }

        public bool ReceivedContains(byte[] data)
        {
            byte[] all = Received;
            // Slides over every start position; a pattern longer than the log gives an empty range
            // and false, while an empty pattern matches at once.
            return Enumerable.Range(0, Math.Max(0, all.Length - data.Length + 1)).Any(i => all.Skip(i).Take(data.Length).SequenceEqual(data));
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    // Blocks until a client connects; Stop in Dispose makes it throw, and the
                    // catches below end the loop.
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Serve(TcpClient client)
        {
            // Bytes on this connection not yet consumed by a match; unlike received, this buffer
            // is never shared.
            var pending = new List<byte>();
            var buffer = new byte[4096];
            try
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    int count;
                    while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        // Each chunk goes to both the shared log and the local buffer, so a
                        // request split across reads is still found once its last part arrives.
                        lock (received) received.AddRange(buffer.Take(count));
                        pending.AddRange(buffer.Take(count));
                        lock (replies)
                        {
                            foreach (var entry in replies)
                            {
                                // Entries are checked in dictionary order, each at most once per
                                // read.
                                int at = IndexOf(pending, entry.Key);
                                if (at < 0) continue;
                                // Everything up to the end of the match is dropped, so the same
                                // request bytes are not answered twice.
                                pending.RemoveRange(0, at + entry.Key.Length);
                                // The reply is written while the replies lock is still held.
                                stream.Write(entry.Value, 0, entry.Value.Length);
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        private static int IndexOf(List<byte> data, byte[] pattern)
        {
            // Returns the first index of the pattern, or -1 when the pattern is absent or longer
            // than the data.
            for (int i = 0; i + pattern.Length <= data.Count; i++)
                if (data.Skip(i).Take(pattern.Length).SequenceEqual(pattern)) return i;
            return -1;
        }

        public void Dispose()
        {
            // Stopping the listener ends Accept; connections already being served keep their
            // threads until the client closes.
            listener.Stop();
            Environment.SetEnvironmentVariable("STARIO_TCP_PORT", null);
            Environment.SetEnvironmentVariable("VELVORIA_TCP_PORT", null);
        }
    }

    /// <summary>
    /// Answers the message boxes that an action shows, as a user would, and keeps their texts.
    /// </summary>
    public static class MessageBoxAnswer
    {
        /// <summary>
        /// Answers every visible message box with the given result and returns their texts, each
        /// box's control texts joined with line breaks.
        /// </summary>
        public static List<string> Run(DialogResult answer, Action action)
        {
            var texts = new List<string>();
            // The timer ticks on this thread, so it fires only while a modal dialog opened by
            // action is pumping messages.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form.GetType().Name != "MsgBox" || !form.Visible) continue;
                        texts.Add(string.Join("\n", All(form).Select(c => c.Text)));
                        form.DialogResult = answer;
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }
    }

    /// <summary>
    /// Runs an action in the given culture, on this thread and the threads it starts, and then
    /// puts the culture back.
    /// </summary>
    public static class InCulture
    {
        public static void Run(string name, Action action)
        {
            // Only this thread's culture is saved; the default culture is reset to null afterwards
            // rather than to a saved value.
            System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Setting the default culture covers threads started during action that have not
                // set their own.
                System.Globalization.CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(name);
                action();
            }
            finally
            {
                System.Globalization.CultureInfo.DefaultThreadCurrentCulture = null;
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
