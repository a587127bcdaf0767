using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace WirelessLANUnitUtility
{
    /// <summary>
    /// 無線LAN診断情報取得コマンドの返却値をパースするツール. The request is ESC GS ) N 02 00 'D' 02,
    /// the address command (WirelesslanAddressCommand) with the function 'D'; the reply echoes the
    /// request, then holds the diagnosis JSON (WirelesslanDiagnosisJsonFormat) and ends with 0x0A
    /// 0x00, as the address reply does. The function byte is this build's choice: nothing in the
    /// tree gives it.
    /// </summary>
    public class WirelesslanDiagnosisCommandParser : ICommandParser
    {
        private static readonly byte[] Request = { 0x1b, 0x1d, 0x29, 0x4e, 0x02, 0x00, (byte)'D', 0x02 };

        IReadOnlyList<byte> ICommandParser.RequestCommands => Request;

        /// <summary>
        /// 診断情報 (JSON)
        /// </summary>
        public string StarConfig { get; private set; } = "";

        public ParseResult Parse(IEnumerable<byte> data, int length)
        {
            var dataArray = data.Take(length).ToArray();
            for (int i = 0; i + Request.Length <= dataArray.Length; i++)
            {
                if (!dataArray.Skip(i).Take(Request.Length).SequenceEqual(Request))
                {
                    continue;
                }
                for (int end = i + Request.Length; end + 1 < dataArray.Length; end++)
                {
                    if (dataArray[end] == 0x0a && dataArray[end + 1] == 0x00)
                    {
                        StarConfig = Encoding.UTF8.GetString(dataArray, i + Request.Length, end - i - Request.Length);
                        return new ParseResult(ParseStatus.Success, new Range(i, end + 2 - i));
                    }
                }
                break;
            }
            return new ParseResult(ParseStatus.Incomplete);
        }
    }

    /// <summary>
    /// The diagnosis JSON: {"wlan_diagnosis":{"result":..,"channel":..,"channel_congestion":..,
    /// "signal_strength":..}}. result is "ok", a reason (WirelesslanTroubleShootingBuilder) or, while
    /// the printer has no result yet, a text containing "undefine".
    /// </summary>
    public class WirelesslanDiagnosisJsonFormat
    {
        [JsonProperty("wlan_diagnosis")]
        public Diagnosis WlanDiagnosis { get; set; }

        public class Diagnosis
        {
            [JsonProperty("result")]
            public string Result { get; set; }

            [JsonProperty("channel")]
            public string Channel { get; set; }

            [JsonProperty("channel_congestion")]
            public string ChannelCongestion { get; set; }

            [JsonProperty("signal_strength")]
            public string SignalStrength { get; set; }
        }
    }
}
