namespace MivaDex.Helpers.WindowControl
{
	public interface IWindowControl
	{
		/// <summary>
		/// True when a visible window has a title containing both keys.
		/// </summary>
		bool DoesWindowExist(string titleKey1, string titleKey2);
	}
}
