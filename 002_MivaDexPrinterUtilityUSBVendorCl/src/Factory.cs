namespace MivaDex.PrinterUtility.USBVendorClassEnumeration
{
	/// <summary>
	/// Factory for interface IFactory
	/// </summary>
	public class Factory : IFactory
	{
		#region static data members
		/// <summary>
		/// the only instance of Factory
		/// </summary>
		public static IFactory I	=	new Factory ();
		#endregion

		#region constructing and desructing
		/// <summary>
		/// private Factory constructor
		/// </summary>
		private	Factory ()
		{
		}
		#endregion

		#region interface IFactory
		/// <summary>
		/// Each call returns a new enumerator, so callers never share one through the single
		/// Factory instance.
		/// </summary>
		IUSBVendorClassEnumerator IFactory.New_USBVendorClassEnumerator()
		{
			return	new USBVendorClassEnumerator ();
		}
		#endregion
	}
}
