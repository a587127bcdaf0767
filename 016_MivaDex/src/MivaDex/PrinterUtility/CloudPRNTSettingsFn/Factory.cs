/*
 * Singleton factory with one shared instance, I, that creates InputBoxProvider objects through
 * IFactory.
 */
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.CloudPRNTSettingsFn
{
	public class Factory : IFactory
	{
		IInputBoxProvider IFactory.New_InputBoxProvider() { return new InputBoxProvider(); }

		public static IFactory I = new Factory();

		private Factory()
		{
		}
	}
}
