using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace MivaDex.Helpers.WindowControl
{
	public class NativeConstants
	{
		/// <summary>Activates and displays a window. If the window is minimized or  
		/// maximized, the system restores it to its original size and position.  
		/// An application should specify this flag when displaying the window  
		/// for the first time.</summary>  
		public const int SW_SHOWNORMAL = 1;
		/// <summary>Activates and displays the window. If the window is minimized or  
		/// maximized, the system restores it to its original size and position.  
		/// An application should specify this flag when restoring a minimized window.</summary>  
		public const int SW_RESTORE = 9;
	}

	public class Factory : IFactory
	{
		private Factory() { }
		public static IFactory I = new Factory();

		IWindowControl IFactory.New_WindowControl()
		{
			return new WindowControl();
		}
		IManagedWindow IFactory.New_ManagedWindow(string title)
		{
			return ManagedWindow.GetWindow(title);
		}
	}

	/// <summary>
	/// Checks whether a window is visible and has a title that contains both given keys.
	/// </summary>
	class WindowControl : IWindowControl
	{
		bool exist;

		[DllImport("user32.dll")]
		private static extern Int32 EnumWindows(EnumWindowsDelegate lpEnumFunc, Int32 lParam);
		private delegate Int32 EnumWindowsDelegate(IntPtr hWnd, Int32 lParam);

		[DllImport("user32.dll")]
		private static extern Int32 IsWindowVisible(IntPtr hWnd);
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern Int32 GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

		public WindowControl() {}

		bool IWindowControl.DoesWindowExist(string titleKey1, string titleKey2)
		{
			// The result is held in a field, because the enumeration callback cannot return a
			// value to this method.
			exist = false;
			EnumWindows(delegate(IntPtr hWnd, Int32 lParam)
			{
				// Titles longer than the buffer are cut short, so a key past that length is not
				// matched.
				StringBuilder sb = new StringBuilder(4132);
				if (IsWindowVisible(hWnd) != 0)
				{
					if (GetWindowText(hWnd, sb, sb.Capacity) != 0)
					{
						string title = sb.ToString();

						if (title.Contains(titleKey1) && title.Contains(titleKey2))
						{
							exist = true;
							// A zero return stops the enumeration at the first match; one
							// continues it.
							return 0;
						}
					}
				}
				return 1;
			}, 0);
			return exist;
		}
	}

	class ManagedWindow : IManagedWindow
	{
		private IntPtr window;

		private ManagedWindow(IntPtr windowHandle)
		{
			window = windowHandle;
		}

		/// <summary>
		/// Matches the exact title only, and returns null when no such window exists.
		/// </summary>
		public static IManagedWindow GetWindow(string title)
		{
			IntPtr windowHandle = NativeMethods.FindWindowA(null, title);
			if (windowHandle == IntPtr.Zero)
			{
				return null;
			}
			return new ManagedWindow(windowHandle);
		}

		void IManagedWindow.SetWindowStateNormal()
		{
			NativeMethods.ShowWindow(window, NativeConstants.SW_SHOWNORMAL);
		}

		void IManagedWindow.SetWindowToForground()
		{
			if (!NativeMethods.SetForegroundWindow(window))
			{
				// Fails when Windows refuses to bring the window to the front, which it can do for
				// a process that is not in the foreground.
				throw new Win32Exception(Marshal.GetLastWin32Error());
			}
		}
	}
}
