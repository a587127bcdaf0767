/*
 * Reads a printer's reply to the address request made by WirelesslanAddressCommand. Through
 * ICommandParser, RequestCommands supplies the request bytes for Type, and Parse searches the
 * received bytes for a 14-byte reply frame. The frame must start with the request's 8 bytes for
 * this Type and end with two fixed bytes. The four bytes between them become a dotted decimal
 * string in IPAddress, and the frame's start and length are returned with Success.
 */
using System.Collections.Generic;
using System.Linq;

namespace WirelessLANUnitUtility
{
	/// <summary>
	/// プリンターのアドレス取得コマンドの返却値をパースするツール
	/// </summary>
	public class WirelesslanAddressCommandParser : ICommandParser
	{
		/// <summary>
		///コマンドを返却する
		/// </summary>
		IReadOnlyList<byte> ICommandParser.RequestCommands => WirelesslanAddressCommand.CreateIPAddress(this.Type);

		/// <summary>
		/// Address種別
		/// </summary>
		public AddressType Type { get; }

		/// <summary>
		/// パース後のアドレス
		/// </summary>
		public string IPAddress { get; private set; } = "";

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="type">Address種別</param>
		public WirelesslanAddressCommandParser(AddressType type)
		{
			// Type picks which address is requested, and only a reply echoing the same type byte
			// is accepted.
			this.Type = type;
		}

		/// <summary>
		/// バイトデータを解析する
		/// </summary>
		/// <param name="data">バイトデータ</param>
		/// <param name="length">バイトデータ長</param>
		/// <returns>解析した結果</returns>
		public ParseResult Parse(IEnumerable<byte> data, int length)
		{
			// レスポンスのサイズをチェック
			if (length < 14)
			{
				// Fewer than 14 bytes can't hold a whole frame, so Incomplete tells the caller to
				// wait for more data.
				return new ParseResult(ParseStatus.Incomplete);
			}

			//読み取ったbyte情報全体の配列
			var dataArray = data.ToArray();

			// IPアドレスの始まり位置
			int startIndex = 0;

			// IPアドレスの終わり位置
			int endIndex = 0;

			// Stopping at length - 14 keeps the check at i + 13 inside the received data, even
			// when the reply is not at the start of the buffer.
			for (int i = 0; i <= length - 14; i++)
			{
				if (dataArray[i] == 0x1b && dataArray[i + 1] == 0x1d && dataArray[i + 2] == 0x29 && dataArray[i + 3] == 0x4e && dataArray[i + 4] == 0x02 && dataArray[i + 5] == 0x00 && dataArray[i + 6] == (byte)this.Type && dataArray[i + 7] == 0x02 && dataArray[i + 12] == 0xa && dataArray[i + 13] == 0x0)
				{
					// 開始位置
					startIndex = i + 8;

					// 終了位置
					endIndex = i + 11;

					//↓変換した値
					var dataArray2 = dataArray
									.Skip(startIndex)
									.Take(endIndex - startIndex + 1)
									.ToArray();

					this.IPAddress = string.Join(".", dataArray2);

					//成功を返す
					return new ParseResult(ParseStatus.Success, new Range(i, 14));
				}
			}
			//失敗を返す
			return new ParseResult(ParseStatus.Incomplete);
		}

	}
}
