namespace MivaDex.Helpers.Service
{
	public interface IServiceToolBox
	{
		ServiceStatus Status { get; }

		/// <summary>
		/// The image path of the service as stored.
		/// </summary>
		string Location { get; }

		void StartService();

		void StopService();

		StartupType StartUpType { get; set; }
	}

	public enum StartupType
	{
		AUTOMATIC,
		MANUAL,
		DISABLED
	}

	public enum ServiceStatus
	{
		ContinuePending,
		Paused,
		PausePending,
		Running,
		StartPending,
		Stopped,
		StopPending
	}
}
