/*
 * Hides System.Threading.Thread behind IThread so that thread creation goes through a factory. The
 * factory always builds the wrapper from a ParameterizedThreadStart, and Start forwards to the
 * wrapped thread.
 */
using System.Threading;

namespace MivaDex.Helpers.Threading
{
	public class Factory : IFactory
	{
		private Factory() { }

		public static IFactory I = new Factory();

		IThread IFactory.New_Thread(ParameterizedThreadStart start)
		{
			return new Thread(start);
		}
	}

	class Thread : IThread
	{
		private System.Threading.Thread thread;

		public Thread(ParameterizedThreadStart start)
		{
			thread = new System.Threading.Thread(start);
		}
		public Thread(System.Threading.ThreadStart start)
		{
			thread = new System.Threading.Thread(start);
		}
		void IThread.Start(object parameter)
		{
			thread.Start(parameter);
		}
		void IThread.Start()
		{
			thread.Start();
		}
	}
}
