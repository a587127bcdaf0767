/*
 * Sends a parser's request bytes to the printer and keeps reading until the parser reports a
 * complete response, all within one open and close. The same parser object collects the parsed
 * data and is handed back, and every failure is rewrapped with one resource message.
 */
using System.Collections.Generic;
using System;
using System.Threading.Tasks;
using MivaDex.VelvoRia;
using System.Runtime.ExceptionServices;
using System.Diagnostics.CodeAnalysis;

namespace WirelessLANUnitUtility
{
    [SuppressMessage("MicrosoftCodeQualityAnalysis", "CA1303", Justification = "Don't Use Resource")]
    public partial class Communication
    {
        /// <summary>
        /// The time budget covers the open, the write and the reads. The write gets what is left
        /// after the open, so a 20000 ms budget with a 3000 ms open leaves 17000 ms for the write.
        /// </summary>
        [SuppressMessage("MicrosoftCodeQualityAnalysis", "CA2202", Justification = "Do not dispose more than one time")]
        [SuppressMessage("CodeQuality", "IDE0079", Justification = "CA2202のusingで問題ありません")]
        async Task<ICommandParser> ExecutePrinterCommandAsync(ICommandParser parser, int timeout = 20000)
        {
            List<byte> ResponseCommands = new List<byte>();
            try
            {
                var _stopwatch = new System.Diagnostics.Stopwatch();
                _stopwatch.Start();
                // open
                Printer.OpenTimeout = 10000;
                await Printer.OpenAsync();

                // write
                await Printer.WriteAsync(parser.RequestCommands, timeout - (int)_stopwatch.ElapsedMilliseconds);
                // read
                while (true)
                {
                    // Each read adds up to 1024 bytes, and the parser always sees the whole buffer
                    // so far, so a response split across several reads parses once it is complete.
                    byte[] response = await Printer.ReadAsync(1024);
                    ResponseCommands.AddRange(response);

                    // Parse
                    var result = parser.Parse(ResponseCommands, ResponseCommands.Count);
                    if (result.State == ParseStatus.Success)
                    {
                        break;
                    }
                    else if (result.State == ParseStatus.Failure)
                    {
                        throw new Exception();
                    }

                    // timeout処理
                    if (timeout < _stopwatch.ElapsedMilliseconds)
                    {
                        throw new Exception();
                    }

                    await Task.Delay(10).ConfigureAwait(false);
                }
            }
            catch (Exception e)
            {
                // The original exception, including an open failure or the timeout, is kept as the
                // inner exception.
                throw new Exception(Properties.Resources.WlanSetting_FailureMessage_RemoveBluetoothDeveice, e);
            }
            finally
            {
                await Printer.CloseAsync();
            }

            return parser;
        }
    }
}
