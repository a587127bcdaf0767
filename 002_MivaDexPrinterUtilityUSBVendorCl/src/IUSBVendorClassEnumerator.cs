namespace MivaDex.PrinterUtility.USBVendorClassEnumeration
{
	/// <summary>
	/// Defines the interface to a USB Vendor Class Enumerator
	/// </summary>
	public interface IUSBVendorClassEnumerator
	{
		/// <summary>
		/// Enumerate printers
		/// </summary>
		/// <param name="hardwareId">USB Device Hardware Id</param>
		/// <returns>printers</returns>
		string[] Enumerate ( string hardwareId );

		/// <summary>
		/// Enumerate printers
		/// </summary>
		/// <param name="hardwareId">USB Device Hardware Id</param>
		/// <param name="matchingDeviceIds">matching Device Ids</param>
		/// <returns>printers</returns>
		string[] Enumerate ( string hardwareId, string[] matchingDeviceIds );
	}
}
