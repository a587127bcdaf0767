/*
 * Declares one tone indicator's stored registration: its logical names, a timeout in milliseconds,
 * and calls to save or reset to defaults.
 */
namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
	internal interface IToneIndicatorRegistration
	{
		string[] GetLogicalNames();
		void AddLogicalName(string logicalName);
		void DeleteLogicalName(string logicalName);

		string DeviceName { get; }

		uint TimeOut
		{
			get; set;
		}

		void SaveRegistration();

		void ResetDefaults();
	}
}
