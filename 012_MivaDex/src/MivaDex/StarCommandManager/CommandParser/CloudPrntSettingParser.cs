/*
 * Reads CloudPRNT settings from the printer, one setting per parser object. The base class builds
 * an eight-byte request from the item letter its constructor is given. It then looks for that
 * request echoed in the bytes read so far and takes the text up to the first LF NUL after it as
 * the value. Each derived parser turns that text into its own property through Read, and a false
 * from Read makes Parse report Failure. The property therefore only holds a real reply after a
 * successful Parse, as run by RetrieveInformationAsync.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MivaDex.StarCommandManager.CommandParser
{
    /// <summary>
    /// Asks for one CloudPRNT setting: ESC GS ) N 02 00 'c' item. The reply is the request echoed,
    /// the value as UTF-8 text, then LF NUL. These bytes are this build's choice (see the README).
    /// </summary>
    public abstract class CloudPrntSettingParser : CommandParser
    {
        /// <summary>
        /// The setting letter as one byte; it is the last request byte and so part of the echo the
        /// reply is matched against.
        /// </summary>
        private readonly byte item;

        protected CloudPrntSettingParser(char item)
        {
            // Only the low byte of the char is kept; every letter the derived classes pass is
            // ASCII, so it fits unchanged.
            this.item = (byte)item;
        }

        public override IReadOnlyList<byte> RequestCommands
        {
            // A new array on every read, so a caller changing the returned array does not alter
            // later requests.
            get { return new byte[] { 0x1b, 0x1d, 0x29, 0x4e, 0x02, 0x00, 0x63, item }; }
        }

        public override ParseResult Parse(IEnumerable<byte> data, int length)
        {
            // Only the first length bytes count, even when data holds more.
            byte[] bytes = data.Take(length).ToArray();
            byte[] request = RequestCommands.ToArray();
            // The bound leaves room for the echo plus at least LF NUL. An echo with no terminator
            // after it lets the scan move on to a later echo.
            for (int i = 0; i + request.Length + 2 <= bytes.Length; i++)
            {
                if (!bytes.Skip(i).Take(request.Length).SequenceEqual(request))
                    continue;
                int start = i + request.Length;
                // Starting at start + 1 lets an empty value match: LF at start and NUL at start +
                // 1 give text of length 0.
                for (int j = start + 1; j < bytes.Length; j++)
                {
                    if (bytes[j - 1] == '\n' && bytes[j] == '\0')
                    {
                        // Example: echo at 0..7, value "30" at 8..9, LF at 10, NUL at 11; j = 11,
                        // so the text is 2 bytes from index 8.
                        string text = Encoding.UTF8.GetString(bytes, start, j - 1 - start);
                        if (!Read(text))
                            return new ParseResult(ParseStatus.Failure);
                        // The range covers only the value text, not the echo or the LF NUL.
                        return new ParseResult(ParseStatus.Success, new Range(start, j - 1 - start));
                    }
                }
            }
            // No echo yet, or no LF NUL after any echo, so the caller is asked for more bytes.
            return new ParseResult(ParseStatus.Incomplete);
        }

        /// <summary>Takes the value's text; false when it is not a value of this setting.</summary>
        protected abstract bool Read(string text);

        /// <summary>"1" is on, "0" is off.</summary>
        protected static bool ReadFlag(string text, out bool value)
        {
            // value is set even for text that is neither flag, so "2" leaves it false and the
            // method returns false.
            value = text == "1";
            return text == "1" || text == "0";
        }
    }

    public class CloudPrntLoginStateParser : CloudPrntSettingParser
    {
        public CloudPrntLoginStateParser() : base('l') { }
        public bool IsLoggedIn { get; private set; }
        /// <summary>
        /// The property is assigned before ok is looked at, so after a Failure it holds false
        /// rather than any earlier value.
        /// </summary>
        protected override bool Read(string text) { bool v; bool ok = ReadFlag(text, out v); IsLoggedIn = v; return ok; }
    }

    public class CloudPrntLoginPasswordChangedStateParser : CloudPrntSettingParser
    {
        public CloudPrntLoginPasswordChangedStateParser() : base('p') { }
        public bool IsChanged { get; private set; }
        protected override bool Read(string text) { bool v; bool ok = ReadFlag(text, out v); IsChanged = v; return ok; }
    }

    public class CloudPrntServiceIsEnabledParser : CloudPrntSettingParser
    {
        public CloudPrntServiceIsEnabledParser() : base('S') { }
        public bool IsEnableService { get; private set; }
        protected override bool Read(string text) { bool v; bool ok = ReadFlag(text, out v); IsEnableService = v; return ok; }
    }

    public class CloudPrntServiceURLParser : CloudPrntSettingParser
    {
        public CloudPrntServiceURLParser() : base('U') { }
        public string ServiceUrl { get; private set; }
        /// <summary>
        /// Any text is accepted, an empty value included, so this parser never reports Failure from
        /// Read.
        /// </summary>
        protected override bool Read(string text) { ServiceUrl = text; return true; }
    }

    public class CloudPrntPollingTimeParser : CloudPrntSettingParser
    {
        public CloudPrntPollingTimeParser() : base('T') { }
        public int PollingTime { get; private set; }
        /// <summary>
        /// A non-number leaves 0 in PollingTime and makes Parse return Failure.
        /// </summary>
        protected override bool Read(string text) { int v; bool ok = int.TryParse(text, out v); PollingTime = v; return ok; }
    }

    public class CloudPrntUserNameParser : CloudPrntSettingParser
    {
        public CloudPrntUserNameParser() : base('N') { }
        public string UserName { get; private set; }
        protected override bool Read(string text) { UserName = text; return true; }
    }

    public class CloudPrntPasswordParser : CloudPrntSettingParser
    {
        public CloudPrntPasswordParser() : base('W') { }
        public string Password { get; private set; }
        protected override bool Read(string text) { Password = text; return true; }
    }

    /// <summary>0: a standard trusted CA certificate only, 1: a specific CA certificate, 2: any certificate.</summary>
    public class CloudPrntHTTPSTrustLevelParser : CloudPrntSettingParser
    {
        public CloudPrntHTTPSTrustLevelParser() : base('H') { }
        public int HttpsTrustLevel { get; private set; }
        protected override bool Read(string text) { int v; bool ok = int.TryParse(text, out v); HttpsTrustLevel = v; return ok; }
    }

    /// <summary>"0" is the Star NTP service; "1,&lt;server&gt;" a custom NTP server.</summary>
    public class CloudPrntNTPServerParser : CloudPrntSettingParser
    {
        public CloudPrntNTPServerParser() : base('M') { }
        public bool IsEnableCustomNTPServer { get; private set; }
        public string CustomNTPServer { get; private set; }
        protected override bool Read(string text)
        {
            // A count of 2 keeps any further commas inside the server part; "0" alone yields one
            // part and an empty server.
            string[] parts = text.Split(new[] { ',' }, 2);
            bool v;
            // Only the flag before the comma decides success, so "1" with no server still succeeds
            // with an empty CustomNTPServer.
            bool ok = ReadFlag(parts[0], out v);
            IsEnableCustomNTPServer = v;
            CustomNTPServer = parts.Length > 1 ? parts[1] : string.Empty;
            return ok;
        }
    }

    /// <summary>0: HIGH + MEDIUM, 1: MEDIUM.</summary>
    public class CloudPrntTLS12CipherSuiteParser : CloudPrntSettingParser
    {
        public CloudPrntTLS12CipherSuiteParser() : base('C') { }
        public int TLS12CipherSuiteLevel { get; private set; }
        protected override bool Read(string text) { int v; bool ok = int.TryParse(text, out v); TLS12CipherSuiteLevel = v; return ok; }
    }

    public class CloudPrntTLS13IsEnabledParser : CloudPrntSettingParser
    {
        public CloudPrntTLS13IsEnabledParser() : base('V') { }
        public bool IsEnableTLS13 { get; private set; }
        protected override bool Read(string text) { bool v; bool ok = ReadFlag(text, out v); IsEnableTLS13 = v; return ok; }
    }

    /// <summary>The time in seconds.</summary>
    public class CloudPrntHttpResponseTimeoutParser : CloudPrntSettingParser
    {
        public CloudPrntHttpResponseTimeoutParser() : base('R') { }
        public int HttpResponseTimeout { get; private set; }
        protected override bool Read(string text) { int v; bool ok = int.TryParse(text, out v); HttpResponseTimeout = v; return ok; }
    }
}
