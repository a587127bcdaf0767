using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using MivaDex.StarCommandManager.Command;
using MivaDex.StarCommandManager.CommandParser;
using MivaDex.VelvoRiaHelpers.StarPrinterWrapper;
using Xunit;

namespace PrinterUtility.Tests
{
    /// <summary>
    /// 004's printer wrapper over the printer SDK stand-in, against a loopback printer run here.
    /// </summary>
    public class PrinterIOTests
    {
        /// <summary>
        /// Serves two purposes: it is the request the loopback printer matches, and it is also the
        /// first bytes of the reply built in the information test.
        /// </summary>
        private static readonly byte[] InformationRequest = { 0x1B, 0x1D, 0x29, 0x49, 0x01, 0x00, 0x31 };
        private static readonly byte[] StatusRequest = { 0x1B, 0x06, 0x01 };

        [Fact]
        public async Task PrinterInformationParserIsFilledFromThePrinterReply()
        {
            // Reply = the request repeated, then "PrMdL=…,PrSrN=…" in ASCII, then LF NUL; the
            // asserts expect Model to come from the first pair and ProductSerialNumber from the
            // second.
            byte[] reply = InformationRequest
                .Concat(System.Text.Encoding.ASCII.GetBytes("PrMdL=TSP100IV,PrSrN=2550001"))
                .Concat(new byte[] { 0x0A, 0x00 }).ToArray();
            using (var printer = new LoopbackPrinter().Answer(InformationRequest, reply))
            {
                IStarPrinterWrapper wrapper = Factory.I.New_StarPrinterWrapper("TCP:127.0.0.1");
                var parser = (PrinterInformationParser)await wrapper.GetStarCommandParserAsync(new PrinterInformationParser(), 5000);

                Assert.Equal("TSP100IV", parser.Informations[PrinterInformation.Model]);
                Assert.Equal("2550001", parser.Informations[PrinterInformation.ProductSerialNumber]);
                // Received is compared whole, so this also checks that the wrapper sent nothing
                // besides the one information request.
                Assert.Equal(InformationRequest, printer.Received);
            }
        }

        [Fact]
        public async Task StatusHasErrorComesFromTheAsbReply()
        {
            using (new LoopbackPrinter().Answer(StatusRequest, new byte[] { 0x23, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 }))
            {
                Assert.False((await Factory.I.New_StarPrinterWrapper("TCP:127.0.0.1").GetStatusAsync()).HasError);
            }
            // Third byte bit 5: cover open.
            using (new LoopbackPrinter().Answer(StatusRequest, new byte[] { 0x23, 0x00, 0x20, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 }))
            {
                var status = await Factory.I.New_StarPrinterWrapper("TCP:127.0.0.1").GetStatusAsync();
                Assert.True(status.HasError);
                Assert.True(status.CoverOpen);
            }
        }

        [Fact]
        public async Task AnAbsentPrinterFails()
        {
            int port;
            // The using block disposes the printer right away, and only its port number survives.
            using (var printer = new LoopbackPrinter()) port = printer.Port;
            System.Environment.SetEnvironmentVariable("VELVORIA_TCP_PORT", port.ToString());
            try
            {
                await Assert.ThrowsAsync<IOException>(() => Factory.I.New_StarPrinterWrapper("TCP:127.0.0.1").GetStatusAsync());
            }
            finally
            {
                // Cleared in finally, so that later tests in the same process do not pick up the
                // dead port.
                System.Environment.SetEnvironmentVariable("VELVORIA_TCP_PORT", null);
            }
        }
    }
}
