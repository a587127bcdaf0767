namespace MivaDex.Helpers.Registry
{
	public interface IFactory
	{
		/// <summary>
		/// Creates a reader and writer of registry keys and values.
		/// </summary>
		IRegistryPlumber New_RegistryPlumber();
	}
}
