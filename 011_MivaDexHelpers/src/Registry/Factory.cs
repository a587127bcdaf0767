/*
 * Shared instance I, the only factory, returns a new RegistryPlumber on each call.
 */
namespace MivaDex.Helpers.Registry
{
	public class Factory : IFactory
	{
		
		private Factory(){}

		public static MivaDex.Helpers.Registry.IFactory I = new Factory();

		IRegistryPlumber IFactory.New_RegistryPlumber()
		{
			return new RegistryPlumber();
		}
	}
}
