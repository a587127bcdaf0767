namespace MivaDex.PrinterUtility.USBVendorClassEnumeration
{
	/// <summary>
	/// Defines how to create a new instance that support interface IUSBVendorClassEnumerator
	/// </summary>
	public interface IFactory
	{
		/// <summary>
		/// Create a new instance that supports interface IUSBVendorClassEnumerator
		/// </summary>
		/// <returns>New IUSBVendorClassEnumerator instance</returns>
		IUSBVendorClassEnumerator New_USBVendorClassEnumerator ();
	}
}
