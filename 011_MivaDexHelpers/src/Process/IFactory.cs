namespace MivaDex.Helpers.Process
{
	public interface IFactory
	{
		/// <summary>
		/// Creates a starter for processes and shell verbs.
		/// </summary>
		IProcessStarter New_ProcessStarter();
	}
}
