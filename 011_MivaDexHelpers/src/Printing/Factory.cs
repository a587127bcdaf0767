/*
 * Shared instance I, the only factory, returns a new WindowsPrintingToolbox on each call.
 */
using System.Windows.Forms;

namespace MivaDex.Helpers.Printing
{
	public class Factory : IFactory
	{
		
		private Factory(){}

		public static MivaDex.Helpers.Printing.IFactory I = new Factory();

		IWindowsPrintingToolbox IFactory.New_WindowsPrintingToolbox()
		{
			return new WindowsPrintingToolbox();
		}
	}
}
