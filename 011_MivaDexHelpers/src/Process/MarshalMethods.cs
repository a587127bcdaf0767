/*
 * Exposes Marshal.GetLastWin32Error through IMarshalMethods, so Process and ProcessStarter read
 * error codes through an interface.
 */
using System.Runtime.InteropServices;


namespace MivaDex.Helpers.Process
{
	internal class MarshalMethods : IMarshalMethods
	{
		public MarshalMethods(){}

		#region "IMarshalMethods"

		int IMarshalMethods.GetLastWin32Error()
		{
			return Marshal.GetLastWin32Error();
		}

		#endregion "IMarshalMethods"
	}
}
