using System;
using System.Runtime.InteropServices;

namespace MivaDex.Helpers.WindowControl
{
	/// <summary>
	/// user32.dll window functions.
	/// </summary>
	internal static class NativeMethods
	{
		[DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern IntPtr FindWindowA(string lpClassName, string lpWindowName);

		[DllImport("user32.dll", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

		[DllImport("user32.dll", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool SetForegroundWindow(IntPtr hWnd);
	}
}
