/*
 * Wraps one System.Diagnostics.Process behind IProcess and owns it. Waiting, killing and window
 * focus go straight to the wrapped process. Disposal follows the dispose pattern: Dispose releases
 * the process once, and the finalizer only marks the object disposed.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;

namespace MivaDex.Helpers.Process
{
	internal class Process : IProcess, IDisposable
	{
		public Process(System.Diagnostics.Process _process)
		{
			process = _process;
			marshal = new MarshalMethods();
		}

		~Process ()
		{
			Dispose(false);
		}

		#region
		
		#region "Methods"
        
        void IProcess.WaitForExit()
        {
			process.WaitForExit();
        }

        void IProcess.BringToFront()
        {
        	// SetForegroundWindow returns false on failure; the error code then comes from marshal
        	// and is raised as a Win32Exception.
        	bool success  = NativeMethods.SetForegroundWindow(process.MainWindowHandle);

			if (!success)
			    throw new Win32Exception(marshal.GetLastWin32Error());
        }

		void IProcess.Kill()
		{   
			process.Kill();
		}

		#endregion "Methods"

		#region "Properties"
 
		int IProcess.ExitCode { get { return process.ExitCode; } }
		int IProcess.Id { get { return process.Id; } }
		/// <summary>
		/// ProcessName is the process name without path or extension, not the full file path.
		/// </summary>
		string IProcess.FileName { get { return process.ProcessName; } }
		IntPtr IProcess.MainWindow { get { return process.MainWindowHandle; } }
        bool IProcess.HasExited { get { return process.HasExited; } }

		#endregion "Properties"
		#endregion

		#region IDisposable Members
		/// <summary>
		/// Releases all resources used by this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

		#region Properties
		public IntPtr MainWindow { get { return process.MainWindowHandle; } }
		#endregion

		#region Privates
		/// <summary>
		/// The disposed flag makes repeat calls do nothing. When called from the finalizer,
		/// disposing is false, so the wrapped process is left alone.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if(!disposed)
			{
				if (disposing)
				{
					process.Dispose();
				}
				disposed = true;
			}
		}
		#endregion

		System.Diagnostics.Process process;
		bool disposed;
		IMarshalMethods marshal;
	}
}
