/*
 * Shared instance I, the only factory, returns a new ProcessStarter on each call.
 */
namespace MivaDex.Helpers.Process
{
	public class Factory : IFactory
	{
		
		private Factory(){}

		public static MivaDex.Helpers.Process.IFactory I = new Factory();

		IProcessStarter IFactory.New_ProcessStarter()
		{
			return new ProcessStarter();
		}
	}
}
