/*
 * Declares the operations that fetch, store and reset network settings, report the login state for
 * a password, and change the login password.
 */
namespace MivaDex.PrinterUtility.NetworkSettingsFn
{
    internal interface INetworkSettingsExecute
    {
        NetworkSettings FetchSettings(string loginPassword);
        NetworkSettings FetchSettings();
        void UpdateSettings(NetworkSettings settings);
        void ResetDefaultsSettings();
        LoginState FetchLogInState(string loginPassword);
        void UpdateLogInPassword(string currentPassword, string newPassword);
    }
}
