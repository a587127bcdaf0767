/*
 * Declares the line display settings window. SubscribeRequests receives five delegates that report
 * adding and deleting logical names, timeout edits, save and restore. ListLogicalDeviceNames and
 * DisplayTimeoutSetting push current values into the window. Timeout is the only device setting
 * this window exposes.
 */
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
	internal interface ILineDisplayConfigurationView
	{
		void SubscribeRequests(
			AddNewLineDisplayLDNRequestHandler addNewLineDisplayLDNRequestHandler,
			DeleteLineDisplayLDNRequestHandler deleteLineDisplayLDNRequestHandler,
			LineDisplayTimeoutChangeRequestHandler LineDisplayTimeoutChangeRequestHandler,
			SaveLineDisplayRegistrationRequestHandler saveLineDisplayRegistrationRequestHandler,
			RestoreLineDisplayDefaultsRequestHandler restoreLineDisplayDefaultsRequestHandler);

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

	/// <summary>
	/// Carries the new timeout in unsigned milliseconds, so zero is the smallest value a handler
	/// can receive.
	/// </summary>
	internal delegate void LineDisplayTimeoutChangeRequestHandler(
		uint milliseconds);

	internal delegate void SaveLineDisplayRegistrationRequestHandler();

	internal delegate void RestoreLineDisplayDefaultsRequestHandler();
}
