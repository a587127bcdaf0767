/*
 * Declares the cash drawer settings window as an interface, so the code driving it never touches
 * WinForms controls directly. The caller passes ten request delegates to SubscribeRequests and
 * gets user edits back through them. It then pushes current values in through the Display methods
 * and the four readable and settable enable flags. The two delegate types declared at the end take
 * no arguments, so save and restore requests carry no data and their handlers must work from state
 * they already hold.
 */
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
	internal interface ICashDrawerConfigurationView
	{
		/// <summary>
		/// Takes one handler for each editable setting, plus handlers for adding and deleting
		/// logical names, saving and restoring defaults, so adding a setting changes this signature
		/// and every implementer and caller.
		/// </summary>
		void SubscribeRequests(
			AddNewCashDrawerLDNRequestHandler addNewCashDrawerLDNRequestHandler,
			DeleteCashDrawerLDNRequestHandler deleteCashDrawerLDNRequestHandler,
			CashDrawerCircuitChangeRequestHandler cashDrawerCircuitChangeRequestHandler,
			CashDrawerOnPulseWidthChangeRequestHandler cashDrawerOnPulseWidthChangeRequestHandler,
			CashDrawerOffPulseWidthChangeRequestHandler cashDrawerOffPulseWidthChangeRequestHandler,
			CashDrawerStatusSupportChangeRequestHandler cashDrawerStatusSupportChangeRequestHandler,
			CashDrawerStatusSignalTypeChangeRequestHandler cashDrawerStatusSignalTypeChangeRequestHandler,
			CashDrawerTimeoutChangeRequestHandler cashDrawerTimeoutChangeRequestHandler,
			SaveCashDrawerRegistrationRequestHandler saveCashDrawerRegistrationRequestHandler,
			RestoreCashDrawerDefaultsRequestHandler restoreCashDrawerDefaultsRequestHandler);

		void Show(string windowTitle);

		DialogResult ShowMessageBox(
			string text,
			string caption,
			MessageBoxButtons buttons,
			MessageBoxIcon icon);

		/// <summary>
		/// response is an out parameter, so an implementer has to assign it on every path,
		/// including when the user cancels.
		/// </summary>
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

		/// <summary>
		/// A single bool picks between the primary circuit and one other, so only two circuit
		/// choices can be shown.
		/// </summary>
		void DisplayCircuit(bool primaryCircuit);

		bool PulseWidthSettingsEnabled { get; set; }

		/// <summary>
		/// Pulse widths are unsigned milliseconds, so a negative value cannot be passed to the
		/// view.
		/// </summary>
		void DisplayOnPulseWidth(uint milliseconds);

		void DisplayOffPulseWidth(uint milliseconds);

		bool StatusSettingEnabled { get; set; }

		void DisplayStatusSupport(bool supported);

		bool StatusSignalTypeSettingEnabled { get; set; }

		void DisplayStatusSignalType(bool normalSignal);

		void DisplayTimeoutSetting(uint milliseconds);

		/// <summary>
		/// Sets whether the circuit, on pulse width and off pulse width inputs can be used, each
		/// separately; unlike the properties above, these cannot be read back.
		/// </summary>
		void EnableComboBox_Circuit(bool isEnable);

		void EnableOnPulseWidth(bool isEnable);

		void EnableOffPulseWidth(bool isEnable);
	}

	internal delegate void SaveCashDrawerRegistrationRequestHandler();

	internal delegate void RestoreCashDrawerDefaultsRequestHandler();
}
