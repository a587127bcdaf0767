using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.Helpers.ProgressDisplay
{
	public interface IFactory
	{
		/// <summary>
		/// A display the caller drives: it shows it, and a worker closes it.
		/// </summary>
		IProgressDisplay New_ProgressDisplay();

		/// <summary>
		/// A display that runs the driver's function on a new thread at once, shows its values
		/// and closes when the driver reports completion.
		/// </summary>
		IProgressDisplay New_ProgressDisplay(IProgressDriver service, IWin32Window parent);
	}

	/// <summary>
	/// A modal progress dialog. Show blocks until Close is called, from any thread; a Close that
	/// comes before Show makes Show return at once.
	/// </summary>
	public interface IProgressDisplay
	{
		string Title { get; set; }

		Size Size { get; set; }

		Icon Icon { get; set; }

		ProgressBarStyle Style { get; set; }

		int MarqueeAnimationSpeed { get; set; }

		int Maximum { get; set; }

		int Value { get; set; }

		Form View { get; }

		void Show(IWin32Window owner);

		void Show();

		void Close();

		void Increment(int step);
	}

	/// <summary>
	/// The work behind a progress display, and the events it reports progress with.
	/// </summary>
	public interface IProgressDriver
	{
		ProgressHandler Function { get; }

		event ProgressCompleateEventHandler ProgressCompleateEvent;

		event ProgressEnterValueEventHandler ProgressEnterValueEvent;
	}

	public delegate void ProgressHandler();

	public delegate void ProgressCompleateEventHandler();

	public delegate void ProgressEnterValueEventHandler(int value);
}
