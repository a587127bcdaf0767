/*
 * Creates IProcess wrappers. It starts files by shell verb or as executables, and finds running
 * processes by name or returns the current one. It brings a process window forward through the
 * replaceable nativeMethods and marshalMethods fields.
 */
using System.ComponentModel;
using System.Diagnostics;

namespace MivaDex.Helpers.Process
{
	internal class ProcessStarter : IProcessStarter
	{
		#region "Methods"

		IProcess IProcessStarter.DoFileVerb(string file, string verb, string workingDirectory)
		{
			System.Diagnostics.Process proc = System.Diagnostics.Process.Start(
										new ProcessStartInfo()
										{
											FileName = file,
											Verb = verb,
											WorkingDirectory = workingDirectory
										});
			// Process.Start returns null when no new process is started, for example when an
			// existing process handles the request; callers then get null.
			if (proc == null)
				return null;

			return new Process(proc);
		}

		IProcess IProcessStarter.LaunchExecutable(string file, string arguments, string workingDirectory)
		{
			System.Diagnostics.Process proc = System.Diagnostics.Process.Start(
											new ProcessStartInfo()
											{
												FileName = file,
												Arguments = arguments,
												WorkingDirectory = workingDirectory
											});
			if (proc == null)
				return null;

			return new Process(proc);
		}

		IProcess[] IProcessStarter.GetExistingProcesses(string processName)
		{
			// Matches by process name without extension; when nothing matches the array is empty,
			// so the result is empty too.
			System.Diagnostics.Process[] procesys = System.Diagnostics.Process.GetProcessesByName(processName);

			IProcess[] iProcesses = new IProcess[procesys.Length];

			for (int i = 0; i < procesys.Length; i++)
				iProcesses[i] = new Process(procesys[i]);
			
			return iProcesses;
		}

		void IProcessStarter.BringProcessWindowToFront(IProcess process)
		{
			bool success;

			// Focus is taken first, and then the window is restored from minimized; a failure at
			// either step throws a Win32Exception with the last error code.
			success = nativeMethods.SetForgroundWindow(process.MainWindow);

			if (!success)
			    throw new Win32Exception(marshalMethods.GetLastWin32Error());

			success = nativeMethods.ShowWindow(process.MainWindow, NativeConstants.SW_RESTORE);

			if (!success)
				throw new Win32Exception(marshalMethods.GetLastWin32Error());
		}

		IProcess IProcessStarter.GetCurrentProcess()
		{
			return new Process(System.Diagnostics.Process.GetCurrentProcess());
		}
		
		#endregion "Methods"

		public INativeMethods nativeMethods = new NativeMethodInterperter();
		public IMarshalMethods marshalMethods = new MarshalMethods();
	}
}
