using System;

namespace MivaDex.Helpers.Process
{
	/// <summary>
	/// The window calls used on a process's main window, behind an interface so they can be
	/// replaced.
	/// </summary>
	internal interface INativeMethods
	{
		bool SetForgroundWindow(IntPtr hWnd);

		bool ShowWindow(IntPtr hWnd, int nCmdShow);
	}
}
