/*
 * Command values for ShowWindow: 1 shows a window normally, and 9 restores it.
 */
using System.Security;

namespace MivaDex.Helpers.Process
{
	[SuppressUnmanagedCodeSecurity()]
	public class NativeConstants
	{
		public const int SW_SHOWNORMAL = 1;
		public const int SW_RESTORE = 9;
	}
}
