using System;

namespace MivaDex.Helpers.Process
{
	/// <summary>
	/// A started or found process. Dispose releases the process handle.
	/// </summary>
	public interface IProcess : IDisposable
	{
		void WaitForExit();

		void BringToFront();

		void Kill();

		int ExitCode { get; }

		int Id { get; }

		string FileName { get; }

		IntPtr MainWindow { get; }

		bool HasExited { get; }
	}
}
