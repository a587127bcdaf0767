using System;
using System.Runtime.InteropServices;

namespace MivaDex.Helpers.Process
{
	/// <summary>
	/// user32.dll window functions.
	/// </summary>
	internal static class NativeMethods
	{
		[DllImport("user32.dll", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool SetForegroundWindow(IntPtr hWnd);

		[DllImport("user32.dll", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
	}
}
