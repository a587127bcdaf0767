namespace MivaDex.Helpers.WindowControl
{
	public interface IFactory
	{
		IWindowControl New_WindowControl();

		/// <summary>
		/// The top-level window with exactly this title, or null when there is none.
		/// </summary>
		IManagedWindow New_ManagedWindow(string title);
	}
}
