namespace MivaDex.Helpers.WindowControl
{
	public interface IManagedWindow
	{
		void SetWindowStateNormal();

		void SetWindowToForground();
	}
}
