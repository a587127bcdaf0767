/*
 * Thin wrappers, each of which builds a command parser and runs it through
 * ExecutePrinterCommandAsync with the caller's time budget. Each then reads its answer from the
 * returned parser. Errors from the exchange propagate unchanged.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace WirelessLANUnitUtility
{
  public partial class Communication
  {
    /// <summary>
    /// 指定したアドレス情報取得コマンドをプリンタへ送信し、アドレスを取得します。
    /// </summary>
    /// <param name="addressType">アドレスタイプ</param>
    /// <returns></returns>
    public async Task<string> FetchAddress(AddressType addressType, int timeout=20000)
    {
      // addressType selects which address query the parser sends, and the answer comes back
      // through its IPAddress property.
      WirelesslanAddressCommandParser parser = new WirelesslanAddressCommandParser(addressType);
      WirelesslanAddressCommandParser result =
          (WirelesslanAddressCommandParser)await ExecutePrinterCommandAsync(parser, timeout);

      return result.IPAddress;
    }

    /// <summary>
    /// 無線LANの診断情報取得コマンドをプリンタへ送信し、診断情報を取得します。
    /// </summary>
    /// <returns></returns>
    public async Task<string> SendWirelesslanDiagnosisCommandAsync(int timeout=20000)
    {
      WirelesslanDiagnosisCommandParser parser = new WirelesslanDiagnosisCommandParser();
      // The cast holds because ExecutePrinterCommandAsync returns the same parser instance it was
      // given.
      WirelesslanDiagnosisCommandParser result = 
          (WirelesslanDiagnosisCommandParser)await ExecutePrinterCommandAsync(parser, timeout);

      // The diagnosis answer comes back as StarConfig text from the parser.
      return result.StarConfig;
    }

    /// <summary>
    /// プリンタ設定の取得コマンドをプリンタへ送信し、プリンタ情報を取得します。
    /// </summary>
    /// <returns></returns>
    public async Task<Dictionary<MivaDex.StarCommandManager.Command.PrinterInformation, string>> FetchPrinterInformationCommandAsync(int timeout = 20000)
    {
      PrinterInformationCommandParser parser = new PrinterInformationCommandParser();
      PrinterInformationCommandParser result = 
          (PrinterInformationCommandParser)await ExecutePrinterCommandAsync(parser, timeout);

      // The dictionary is keyed by PrinterInformation items, holding whichever entries the parser
      // filled.
      return result.Informations;
    }
  }
}
