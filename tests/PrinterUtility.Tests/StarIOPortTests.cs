/*
 * Checks the TCP port from the port factory end to end against a loopback TcpListener that plays
 * the printer. STARIO_TCP_PORT points the port at the listener's free port and is cleared in
 * finally. The printer side reads exactly four bytes, answers with three and then waits until the
 * client closes. The test therefore sees the written bytes and also sees that ReleasePort closes
 * the connection.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using MivaDex.StarIO;
using Xunit;

namespace PrinterUtility.Tests
{
    public class StarIOPortTests
    {
        [Fact]
        public async Task TcpPortSendsToThePrinterAndReadsItsAnswer()
        {
            // Port 0 lets the system choose a free port, which is read back from LocalEndpoint.
            var printer = new TcpListener(IPAddress.Loopback, 0);
            printer.Start();
            try
            {
                Environment.SetEnvironmentVariable("STARIO_TCP_PORT", ((IPEndPoint)printer.LocalEndpoint).Port.ToString());
                Task<byte[]> printerSide = Task.Run(() =>
                {
                    using (TcpClient client = printer.AcceptTcpClient())
                    {
                        NetworkStream stream = client.GetStream();
                        var request = new byte[4];
                        int got = 0;
                        // A single Read may return fewer bytes than asked for, so this loops until
                        // four bytes are in or Read returns 0 at end of stream.
                        for (int count = 1; got < request.Length && count > 0; got += count)
                        {
                            count = stream.Read(request, got, request.Length - got);
                        }
                        stream.Write(new byte[] { 0x06, 0x4F, 0x4B }, 0, 3);
                        // This read returns only when the client closes or sends more, so the task
                        // ends only after ReleasePort.
                        stream.Read(new byte[1], 0, 1); // until the port is released
                        return request;
                    }
                });

                IPort port = Factory.I.GetPort("TCP:127.0.0.1", "", 3000);
                // Offset 1 and count 4 on the six-byte array send 1B 40 0A 0D, leaving out the
                // leading 00 and the trailing FF.
                Assert.Equal(4u, port.WritePort(new byte[] { 0x00, 0x1B, 0x40, 0x0A, 0x0D, 0xFF }, 1, 4));

                var answer = new byte[8];
                uint read = 0;
                Stopwatch watch = Stopwatch.StartNew();
                // ReadPort returns what has arrived so far, possibly 0, so reads are summed until
                // three bytes are in or 3 seconds pass.
                while (read < 3 && watch.ElapsedMilliseconds < 3000)
                {
                    read += port.ReadPort(ref answer, read, (uint)answer.Length - read);
                }
                // A further read must give 0 bytes: the printer sent nothing more.
                Assert.Equal(0u, port.ReadPort(ref answer, read, (uint)answer.Length - read));
                Factory.I.ReleasePort(port);

                Assert.Equal(new byte[] { 0x06, 0x4F, 0x4B }, answer.Take((int)read).ToArray());
                // Bounds the wait for the printer side, which ends only once the connection is
                // closed.
                Assert.Same(printerSide, await Task.WhenAny(printerSide, Task.Delay(3000)));
                Assert.Equal(new byte[] { 0x1B, 0x40, 0x0A, 0x0D }, await printerSide);
            }
            finally
            {
                Environment.SetEnvironmentVariable("STARIO_TCP_PORT", null);
                printer.Stop();
            }
        }
    }
}
