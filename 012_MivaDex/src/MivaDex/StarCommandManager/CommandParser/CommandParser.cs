using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;

namespace MivaDex.StarCommandManager.CommandParser
{
    /// <summary>
    /// A request to the printer and the parser of its reply. RetrieveInformationAsync writes
    /// RequestCommands and reads the reply until Parse succeeds or the time runs out.
    /// </summary>
    public abstract class CommandParser
    {
        /// <summary>
        /// The bytes that ask the printer for the information.
        /// </summary>
        public abstract IReadOnlyList<byte> RequestCommands { get; }

        /// <summary>
        /// Parses the first length bytes of everything read so far. Incomplete asks for more bytes.
        /// </summary>
        public abstract ParseResult Parse(IEnumerable<byte> data, int length);

        /// <summary>
        /// write gets the request and the timeout; read gets the milliseconds left and returns what
        /// has arrived. Throws TimeoutException when no complete reply came within timeout
        /// milliseconds, and InvalidOperationException when Parse fails.
        /// </summary>
        public virtual async Task RetrieveInformationAsync(Func<IEnumerable<byte>, int, Task> write, Func<int, Task<IEnumerable<byte>>> read, int timeout)
        {
            Stopwatch watch = Stopwatch.StartNew();
            await write(RequestCommands, timeout);

            var received = new List<byte>();
            while (true)
            {
                int left = timeout - (int)watch.ElapsedMilliseconds;
                if (left <= 0)
                {
                    throw new TimeoutException("The printer did not answer in " + timeout + " ms.");
                }

                int before = received.Count;
                received.AddRange(await read(left));

                ParseResult result = Parse(received, received.Count);
                if (result.State == ParseStatus.Success)
                {
                    return;
                }
                if (result.State == ParseStatus.Failure)
                {
                    throw new InvalidOperationException("The printer's reply could not be parsed.");
                }
                if (received.Count == before)
                {
                    // Nothing arrived: wait a little rather than spin on a reader that does not wait.
                    await Task.Delay(10);
                }
            }
        }
    }
}
