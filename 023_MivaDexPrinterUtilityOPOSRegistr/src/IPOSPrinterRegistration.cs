/*
 * Declares one POS printer's stored registration: logical names, character region, ink type,
 * CapRecNvBitImage, timeout, RecLineWidth, base text magnification, model and description, with
 * SaveRegistration and ResetDefaults to commit or reset them.
 */
namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
	internal interface IPOSPrinterRegistration
	{
		string[] GetLogicalNames();
		void AddLogicalName   (string logicalName);
		void DeleteLogicalName(string logicalName);

		string DeviceName { get; }

		POSPrinterCharacterRegion CharacterRegion
		{
			get; set;
		}

		InkRibbon InkType
		{
			get; set;
		}

		bool CapRecNvBitImage
		{
			get; set;
		}

		uint TimeOut
		{
			get; set;
		}

		uint RecLineWidth
		{
			get; set;
		}

		BaseTextMagnification BaseTextMagnification
		{
			get; set;
		}

		string Model
		{
			get; set;
		}

		string Description
		{
			get; set;
		}

		void SaveRegistration();

		void ResetDefaults();
	}
}
