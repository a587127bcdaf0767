/*
 * Defines the asynchronous operations available on one printer connection: printing, raw writes,
 * status, waiting for reconnection, and reading or writing configuration JSON. Each method has a
 * default timeout.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MivaDex.StarCommandManager.CommandParser;
using MivaDex.VelvoRia;

namespace MivaDex.VelvoRiaHelpers.StarPrinterWrapper
{
    public interface IStarPrinterWrapper
    {
        Task PrintAsync(string commands, int timeout = 10000);
        Task PrintAsync(IEnumerable<byte> commands, int timeout = 10000);
        Task WriteAsync(IEnumerable<byte> commands, int timeout = 10000);
        Task<StarPrinterStatus> GetStatusAsync();
        Task WaitForReconnection(int timeout = 60000);
        Task SetStarConfigurationAsync(string json, int timeout = 60000);
        Task<string> GetStarConfigurationAsync(string password = null,int timeout = 60000);
        Task<string> GetDefaultStarConfigurationAsync(int timeout = 60000);
        /// <summary>
        /// Returns the given parser once it has gathered information from the printer.
        /// </summary>
        Task<CommandParser> GetStarCommandParserAsync(CommandParser parser, int timeout = 10000);

    }
}
