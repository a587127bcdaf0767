/*
 * Links a progress driver to its view. It hooks the driver's value and completion events, then
 * runs Function on a new thread. Values set the bar, and completion unhooks both handlers and
 * closes the view.
 */
using System.Windows.Forms;
using MivaDex.Helpers.Threading;

namespace MivaDex.Helpers.ProgressDisplay
{
	internal class ProgressPresenter
	{
		public ProgressPresenter(IProgressDriver _service, IProgressDisplay _view)
		{
			service = _service;
			view = _view;

			IThread thread = new Thread(service.Function.Invoke);

			service.ProgressCompleateEvent += new ProgressCompleateEventHandler(service_ProgressCompleateEvent);
			service.ProgressEnterValueEvent += new ProgressEnterValueEventHandler(service_ProgressEnterValueEvent);
			
			thread.Start();
		}

		private void service_ProgressEnterValueEvent(int value)
		{
			view.Value = value;
		}

		private void service_ProgressCompleateEvent()
		{
			Form form = (Form)view;

			// Polls every 10 ms on the thread that raised completion, until the form is shown.
			while (form.Visible == false)
				System.Threading.Thread.Sleep(10);

			service.ProgressCompleateEvent -=new ProgressCompleateEventHandler(service_ProgressCompleateEvent);
			service.ProgressEnterValueEvent -=new ProgressEnterValueEventHandler(service_ProgressEnterValueEvent);
			
			view.Close();
		}
		
		#region "Fields"

		IProgressDriver service;
		IProgressDisplay view;

		#endregion "Fields"
	}
}
