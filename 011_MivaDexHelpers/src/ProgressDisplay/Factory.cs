/*
 * Builds progress dialogs, either alone or wired to a driver; when wired, the presenter starts the
 * driver's work at once.
 */
using System.Windows.Forms;

namespace MivaDex.Helpers.ProgressDisplay
{
	public class Factory : IFactory
	{
		
		private Factory(){}

		public static MivaDex.Helpers.ProgressDisplay.IFactory I = new Factory();

		IProgressDisplay IFactory.New_ProgressDisplay()
		{
			return new ProgressDisplayView();
		}
		IProgressDisplay IFactory.New_ProgressDisplay(IProgressDriver service, IWin32Window parent)
		{
			IProgressDisplay view = new ProgressDisplayView(parent);

			// The presenter is not stored; the driver's event handlers keep it alive.
			new ProgressPresenter(service, view);

			return view;
		}
	}
}
