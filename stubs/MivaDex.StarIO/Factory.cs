// Stand-in for the printer port library (outside code): opens ports and looks for printers.
using System;
using System.Collections.Generic;

namespace MivaDex.StarIO
{
    /// <summary>
    /// Only "TCP:&lt;host&gt;" ports open: a TCP connection to port 9100 of the host, or to the port
    /// named by the environment variable STARIO_TCP_PORT. Every other port kind throws PortException.
    /// </summary>
    public class Factory
    {
        public static Factory I { get; } = new Factory();

        public IPort GetPort(string portName, string portSettings, int timeoutMillis)
        {
            return GetPort(portName, portSettings, (uint)Math.Max(0, timeoutMillis));
        }

        public IPort GetPort(string portName, string portSettings, uint timeoutMillis)
        {
            if (portName == null || !portName.StartsWith("TCP:", StringComparison.OrdinalIgnoreCase))
            {
                throw new PortException("Only TCP ports can be opened here: " + portName);
            }

            int timeout = timeoutMillis == 0 ? 10000 : (int)Math.Min(timeoutMillis, int.MaxValue);
            return new TcpPort(portName.Substring(4).Trim(), TcpPortNumber(), timeout);
        }

        public void ReleasePort(IPort port)
        {
            (port as TcpPort)?.Close();
        }

        /// <summary>
        /// Asks only the hosts listed in STARIO_SEARCH_HOSTS (comma-separated); no broadcast. A host
        /// that accepts a connection is listed with the model name its firmware information gives,
        /// or, for an entry "host=name", with that name: a network search reports the name of the
        /// printer's network interface (such as "MCP31 (STR-001)"), which the firmware does not give.
        /// </summary>
        public List<PortInfo> SearchPrinter()
        {
            var found = new List<PortInfo>();
            string hosts = Environment.GetEnvironmentVariable("STARIO_SEARCH_HOSTS") ?? string.Empty;

            foreach (string entry in hosts.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] hostAndName = entry.Split(new[] { '=' }, 2);
                string host = hostAndName[0].Trim();
                TcpPort port;
                try
                {
                    port = new TcpPort(host, TcpPortNumber(), 1000);
                }
                catch (PortException)
                {
                    continue;
                }

                string modelName = hostAndName.Length == 2 ? hostAndName[1].Trim() : string.Empty;
                try
                {
                    if (hostAndName.Length == 1)
                    {
                        port.GetFirmwareInformation().TryGetValue("ModelName", out modelName);
                    }
                }
                catch (PortException)
                {
                }
                finally
                {
                    port.Close();
                }

                found.Add(new PortInfo("TCP:" + host, string.Empty, modelName ?? string.Empty));
            }

            return found;
        }

        private static int TcpPortNumber()
        {
            string setting = Environment.GetEnvironmentVariable("STARIO_TCP_PORT");
            return int.TryParse(setting, out int number) && number > 0 && number < 65536 ? number : 9100;
        }
    }
}
