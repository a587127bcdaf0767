using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using MivaDex.Helpers.CommandBuilders;
using MivaDex.StarCommandManager.CommandParser;
using MivaDex.StarIO;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// Reads and writes the printer through the printer port library (MivaDex.StarIO). One port is
    /// open at a time, from GetPort to ReleasePort; port failures come out as PortException.
    /// </summary>
    internal class StarIOFacade : ICommunicationFacade
    {
        private static readonly object portLock = new object();
        private IPort port;
        private int timeout;

        public void GetPort(string portName, string portSettings, int timeout)
        {
            this.timeout = timeout;
            port = MivaDex.StarIO.Factory.I.GetPort(portName, portSettings, timeout);
        }

        /// <summary>Opens the port if it is not open and returns what the printer has sent.</summary>
        public byte[] ReadPort(string portName, string portSettings, int timeout)
        {
            if (port == null) GetPort(portName, portSettings, timeout);
            var buffer = new byte[1024];
            uint count = port.ReadPort(ref buffer, 0, (uint)buffer.Length);
            return buffer.Take((int)count).ToArray();
        }

        public void ReleasePort()
        {
            if (port != null) MivaDex.StarIO.Factory.I.ReleasePort(port);
            port = null;
        }

        public void SendAllData(byte[] data, bool canPack)
        {
            lock (portLock) SendAllData_OuterLocking(data, canPack);
        }

        public void SendAllData_OuterLocking(byte[] data, bool canPack)
        {
            uint sent = 0;
            Stopwatch watch = Stopwatch.StartNew();
            while (sent < data.Length)
            {
                sent += port.WritePort(data, sent, (uint)data.Length - sent);
                if (watch.ElapsedMilliseconds > timeout) throw new PortException("Write timed out.");
            }
        }

        /// <summary>
        /// Asks the printer for one memory switch and reads until its answer (the pattern) has come:
        /// the four hex digits before its LF NUL are the switch's value.
        /// </summary>
        public ushort LoadMemorySwitchBankData(byte bank, byte[] searchRegularExpression)
        {
            SendAllData(StarCommandBuilder.BuildMswLoadCommand(bank), false);
            var received = new List<byte>();
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < timeout)
            {
                var buffer = new byte[1024];
                uint count = port.ReadPort(ref buffer, 0, (uint)buffer.Length);
                received.AddRange(buffer.Take((int)count));
                string answer = StarCommandBuilder.FindFirstPattern(received.ToArray(), searchRegularExpression, received.Count);
                if (answer.Length > 0)
                {
                    ushort value = 0;
                    for (int i = 1; i <= 4; i++)
                    {
                        value |= StarCommandBuilder.AsciiCharToWord((byte)answer[answer.Length - 7 + i], i);
                    }
                    return value;
                }
                if (count == 0) Thread.Sleep(10);
            }
            throw new PortException("No answer for memory switch " + bank + ".");
        }

        public void RetrieveInformation(CommandParser parser, int timeout)
        {
            parser.RetrieveInformationAsync(
                (data, t) => { SendAllData(data.ToArray(), false); return System.Threading.Tasks.Task.CompletedTask; },
                t => System.Threading.Tasks.Task.FromResult<IEnumerable<byte>>(ReadPort(null, null, t)),
                timeout).GetAwaiter().GetResult();
        }
    }
}
