/*
 * Declares the tone indicator settings window with the same five-handler layout as the scanner and
 * line display views. The window reports adding and deleting logical names, timeout edits, save
 * and restore, and receives the name list and timeout through its two display methods.
 */
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
	internal interface IToneIndicatorConfigurationView
	{
		void SubscribeRequests(
			AddNewToneIndicatorLDNRequestHandler addNewToneIndicatorLDNRequestHandler,
			DeleteToneIndicatorLDNRequestHandler deleteToneIndicatorLDNRequestHandler,
			ToneIndicatorTimeoutChangeRequestHandler ToneIndicatorTimeoutChangeRequestHandler,
			SaveToneIndicatorRegistrationRequestHandler saveToneIndicatorRegistrationRequestHandler,
			RestoreToneIndicatorDefaultsRequestHandler restoreToneIndicatorDefaultsRequestHandler);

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

		void DisplayTimeoutSetting(uint milliseconds);
	}

	internal delegate void SaveToneIndicatorRegistrationRequestHandler();

	internal delegate void RestoreToneIndicatorDefaultsRequestHandler();
}
