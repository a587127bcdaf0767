using System.Threading;

namespace MivaDex.Helpers.Threading
{
	public interface IFactory
	{
		/// <summary>
		/// Creates a thread that is not yet started.
		/// </summary>
		IThread New_Thread(ParameterizedThreadStart start);
	}

	public interface IThread
	{
		void Start(object parameter);

		void Start();
	}
}
