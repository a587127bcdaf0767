namespace MivaDex.Helpers.Process
{
	public interface IProcessStarter
	{
		/// <summary>
		/// Runs a shell verb such as "open" on a file or URL. Null when no new process was started.
		/// </summary>
		IProcess DoFileVerb(string file, string verb, string workingDirectory);

		IProcess LaunchExecutable(string file, string arguments, string workingDirectory);

		IProcess[] GetExistingProcesses(string processName);

		void BringProcessWindowToFront(IProcess process);

		IProcess GetCurrentProcess();
	}
}
