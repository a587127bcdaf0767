namespace MivaDex.Helpers.Service
{
	public interface IFactory
	{
		/// <summary>
		/// Creates a toolbox for the Windows service of the given name.
		/// </summary>
		IServiceToolBox New_ServiceToolBox(string serviceName);
	}
}
