/*
 * Declares one cash drawer's stored registration: its logical names, Channel1, pulse widths,
 * CapStatus, ActiveHigh and a timeout, with SaveRegistration and ResetDefaults to commit or reset
 * them.
 */
namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
	internal interface ICashDrawerRegistration
	{
		string[] GetLogicalNames();
		void AddLogicalName   (string logicalName);
		void DeleteLogicalName(string logicalName);

		string DeviceName { get; }

		bool Channel1
		{
			get; set;
		}

		uint OffPulseWidth
		{
			get; set;
		}

		uint OnPulseWidth
		{
			get; set;
		}

		bool CapStatus
		{
			get; set;
		}

		bool ActiveHigh
		{
			get; set;
		}

		uint TimeOut
		{
			get; set;
		}

		void SaveRegistration();

		void ResetDefaults();
	}
}
