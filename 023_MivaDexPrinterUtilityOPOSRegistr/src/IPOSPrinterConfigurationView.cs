/*
 * Declares the POS printer settings window, along with the enums and request delegates it shares
 * with IPOSPrinterRegistration. SubscribeRequests receives ten delegates that report edits to
 * character region, stored logos, timeout, RecLineWidth, two-color and base text magnification,
 * plus logical-name add and delete, save and restore. The Display, Hide and Set methods push
 * values back into the window. Settings travel as uint, bool or enum values, the same types the
 * registration uses.
 */
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
	internal interface IPOSPrinterConfigurationView
	{
		void SubscribeRequests(
			AddNewPOSPrinterLDNRequestHandler               addNewPOSPrinterLDNRequestHandler,
			DeletePOSPrinterLDNRequestHandler               deletePOSPrinterLDNRequestHandler,
			POSPrinterCharacterRegionChangeRequestHandler   posPrinterCharacterRegionChangeRequestHandler,
			UseStoredLogosSettingChangeRequestHandler       useStoredLogosSettingChangeRequestHandler,
			POSPrinterTimeoutChangeRequestHandler           posPrinterTimeoutChangeRequestHandler,
			SavePOSPrinterRegistrationRequestHandler        savePOSPrinterRegistrationRequestHandler,
			RestorePOSPrinterDefaultsRequestHandler         restorePOSPrinterDefaultsRequestHandler,
			POSPrinterRecLineWidthChangeRequestHandler      posPrinterRecLineWidthChangeRequestHandler,
			POSPrinterTwoColorSettingChangeRequestHandler   posPrinterTwoColorSettingChangeRequestHandler,
			POSPrinterBaseTextMagnificationSettingChangeRequestHandler	pOSPrinterBaseTextMagnificationSettingChangeRequestHandler);

		void Show(string windowTitle);

		DialogResult ShowMessageBox(
			string text,
			string caption,
			MessageBoxButtons buttons,
			MessageBoxIcon icon);

		DialogResult ShowInputBox(
			string text,
			string caption,
			string defaultValue,
			bool acceptsBlackResponse,
			MessageBoxButtons buttons,
			out string response);

		bool LogicalDeviceActionsEnabled { get; set; }

		void ListLogicalDeviceNames(
			string[] names,
			string selectedName);

		bool UseStoredLogosSettingEnabled { get; set; }

		void DisplayCharacterRegionSetting(POSPrinterCharacterRegion region);

		/// <summary>
		/// Removes the stored-logos setting from view, separately from
		/// UseStoredLogosSettingEnabled, which only sets whether the setting can be used.
		/// </summary>
		void HideUseStoredLogosSetting();

		void DisplayUseStoredLogosSetting(bool useStoredLogos);

		void DisplayTimeoutSetting(uint milliseconds);

		void DisplayRecLineWidthSetting(uint width);

		void DisplayRecLineWidthSetting2(uint width);

		/// <summary>
		/// Takes both the current ink type and whether two-color printing is supported; the
		/// matching change request carries a bool isTwoColor, not an InkRibbon value.
		/// </summary>
		void DisplayTwoColorSetting(InkRibbon inkType, bool isSupportTwoColorPrinting);

		/// <summary>
		/// The magnification change request carries the BaseTextMagnification value itself, unlike
		/// the two-color request.
		/// </summary>
		void DisplayBaseTextMagnificationSetting(BaseTextMagnification baseTextMagnification, bool isSupportBaseTextMagnification);

		/// <summary>
		/// Takes widths as a string array, while DisplayRecLineWidthSetting and the change request
		/// use uint.
		/// </summary>
		void SetRecLineWidth(string[] widthLine);

		void HideRecLineWidthSetting();
	}

	/// <summary>
	/// Export is an alias of Normal, both 0, while Japan is 1. Comparing a Normal value with Export
	/// yields true, and a switch cannot list both as separate cases.
	/// </summary>
	internal enum POSPrinterCharacterRegion
	{
		Normal,
		Japan,
		Export = Normal
	}

	internal delegate void POSPrinterCharacterRegionChangeRequestHandler(
		POSPrinterCharacterRegion region);

	internal delegate void UseStoredLogosSettingChangeRequestHandler(
		bool useStoredLogos);

	internal delegate void POSPrinterTimeoutChangeRequestHandler(
		uint milliseconds);

	internal delegate void SavePOSPrinterRegistrationRequestHandler();

	internal delegate void RestorePOSPrinterDefaultsRequestHandler();

	internal delegate void POSPrinterRecLineWidthChangeRequestHandler(
		uint width);

	internal delegate void POSPrinterTwoColorSettingChangeRequestHandler(
		bool isTwoColor);

	/// <summary>
	/// OneColor and TwoColor alias Black (0) and BlackAndRed (1), so code using either pair of
	/// names reads and writes the same values.
	/// </summary>
	internal enum InkRibbon
	{
		Black,
		BlackAndRed,
		OneColor = Black,
		TwoColor = BlackAndRed
	}

	internal delegate void POSPrinterBaseTextMagnificationSettingChangeRequestHandler(
		BaseTextMagnification baseTextMagnification);
}
