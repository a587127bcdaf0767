/*
 * Builds the fixed 8-byte request for one printer address, with the address type at index 6.
 */
namespace WirelessLANUnitUtility
{
	/// <summary>
	/// 通信コマンド
	/// </summary>
	public class WirelesslanAddressCommand
	{
		//プリンタに問い合わせるコマンドの作成
		public static byte[] CreateIPAddress(AddressType type)
		{
			return new byte[] { 0x1b, 0x1d, 0x29, 0x4e, 0x02, 0x00, (byte)type, 0x02 };
		}
	}
}
