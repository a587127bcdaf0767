// Stand-in for the printer port library (outside code): a port over a TCP connection to the printer.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace MivaDex.StarIO
{
    internal sealed class TcpPort : IPort
    {
        // ReadPort waits at most this long (or the port's timeout, if shorter) for a first byte.
        private const int ReadWaitMillis = 200;

        private readonly TcpClient client;
        private readonly Socket socket;
        private readonly int timeoutMillis;

        internal TcpPort(string host, int tcpPort, int timeoutMillis)
        {
            this.timeoutMillis = timeoutMillis;
            client = new TcpClient { NoDelay = true, SendTimeout = timeoutMillis };
            try
            {
                IAsyncResult connecting = client.BeginConnect(host, tcpPort, null, null);
                if (!connecting.AsyncWaitHandle.WaitOne(timeoutMillis))
                {
                    throw new TimeoutException("no answer in " + timeoutMillis + " ms");
                }
                client.EndConnect(connecting);
            }
            catch (Exception e)
            {
                client.Close();
                throw new PortException("Cannot open TCP:" + host + " (port " + tcpPort + "): " + e.Message);
            }
            socket = client.Client;
        }

        public uint WritePort(byte[] writeBuffer, uint offset, uint size)
        {
            return Io(() => (uint)socket.Send(writeBuffer, (int)offset, (int)size, SocketFlags.None));
        }

        /// <summary>Returns what has arrived (up to size bytes), or 0 when nothing came.</summary>
        public uint ReadPort(ref byte[] readBuffer, uint offset, uint size)
        {
            byte[] buffer = readBuffer;
            return Io(() =>
            {
                if (size == 0 || !socket.Poll(Math.Min(timeoutMillis, ReadWaitMillis) * 1000, SelectMode.SelectRead))
                {
                    return 0u;
                }
                return (uint)socket.Receive(buffer, (int)offset, (int)size, SocketFlags.None);
            });
        }

        /// <summary>Sends ESC ACK SOH and reads the ASB the printer answers.</summary>
        public StarPrinterStatus GetParsedStatus()
        {
            Send(0x1B, 0x06, 0x01);
            Stopwatch watch = Stopwatch.StartNew();

            var raw = new List<byte> { ReadByte(watch) };
            int headerLength = StarPrinterStatus.HeaderLength(raw[0]);
            if ((raw[0] & 0x91) != 0x01 || headerLength < 6)
            {
                throw new PortException("The printer's status reply is not an ASB.");
            }
            while (raw.Count < headerLength)
            {
                raw.Add(ReadByte(watch));
            }

            // Second byte bit 7: a two-byte length (high byte first) and that much extended status follow.
            if ((raw[1] & 0x80) != 0)
            {
                raw.Add(ReadByte(watch));
                raw.Add(ReadByte(watch));
                int extended = (raw[headerLength] << 8) | raw[headerLength + 1];
                for (int i = 0; i < extended; i++)
                {
                    raw.Add(ReadByte(watch));
                }
            }

            return new StarPrinterStatus(raw.ToArray());
        }

        public bool GetOnlineStatus()
        {
            return !GetParsedStatus().OffLine;
        }

        /// <summary>
        /// Sends ESC # * LF NUL and parses the reply "&lt;model&gt; Ver&lt;version&gt;" LF NUL into the
        /// keys "ModelName" and "FirmwareVersion".
        /// </summary>
        public Dictionary<string, string> GetFirmwareInformation()
        {
            Send(0x1B, 0x23, 0x2A, 0x0A, 0x00);
            Stopwatch watch = Stopwatch.StartNew();

            var reply = new List<byte>();
            for (byte b = ReadByte(watch); b != 0x00; b = ReadByte(watch))
            {
                reply.Add(b);
            }

            string text = Encoding.ASCII.GetString(reply.ToArray()).Trim();
            int version = text.LastIndexOf(" Ver", StringComparison.Ordinal);
            return new Dictionary<string, string>
            {
                ["ModelName"] = version < 0 ? text : text.Substring(0, version).Trim(),
                ["FirmwareVersion"] = version < 0 ? string.Empty : text.Substring(version + 4).Trim(),
            };
        }

        internal void Close()
        {
            client.Close();
        }

        private void Send(params byte[] command)
        {
            if (WritePort(command, 0, (uint)command.Length) != command.Length)
            {
                throw new PortException("The request could not be sent whole.");
            }
        }

        private byte ReadByte(Stopwatch watch)
        {
            return Io(() =>
            {
                int left = timeoutMillis - (int)watch.ElapsedMilliseconds;
                var one = new byte[1];
                if (left <= 0 || !socket.Poll(left * 1000, SelectMode.SelectRead) || socket.Receive(one) == 0)
                {
                    throw new PortException("The printer did not answer in time.");
                }
                return one[0];
            });
        }

        private static T Io<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (Exception e) when (e is SocketException || e is IOException || e is ObjectDisposedException || e is ArgumentException)
            {
                throw new PortException(e.Message);
            }
        }
    }
}
