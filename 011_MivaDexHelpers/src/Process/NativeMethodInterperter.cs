/*
 * Forwards each INativeMethods call unchanged to NativeMethods, so ProcessStarter reaches the
 * window functions through a public field that can be replaced.
 */
using System;

namespace MivaDex.Helpers.Process
{
	internal class NativeMethodInterperter : INativeMethods
	{
		#region "INativeMethods"

		bool INativeMethods.SetForgroundWindow(IntPtr hWnd)
		{
			return NativeMethods.SetForegroundWindow(hWnd);
		}


		bool INativeMethods.ShowWindow(IntPtr hWnd, int nCmdShow)
		{
			return NativeMethods.ShowWindow(hWnd, nCmdShow);
		}

		#endregion "INativeMethods"
	}
}
