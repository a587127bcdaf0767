/*
 * Wraps a per-connection settings executor and fixes the allowed TCP#9100 data timeout values for
 * the connected printer model. Every fetch, update, reset, login-state and password call is passed
 * unchanged to that executor. The constructor throws NotSupportedException for any model other
 * than UC5 or DC5, so a built model always has a non-null timeout list.
 */
using System;

using MivaDex.PrinterUtility.PrinterUtilityFn;


namespace MivaDex.PrinterUtility.NetworkSettingsFn
{
  ///############################################################################
  ///
  ///    M O D E L
  ///
  ///############################################################################
  internal class NetworkSettingsModel
  {
    #region - Private members -

    /// <summary>
    /// Chosen once by NetworkSettingsExecuteFactory for this connection and used by every method
    /// below.
    /// </summary>
    private readonly INetworkSettingsExecute networkSettingsExecute;

    #endregion


    #region - Internal properties -

    /// <summary>
    /// The presenter turns a fetched timeout into a combobox index and an index back into a value,
    /// so order matters: index 3 stands for 60.
    /// </summary>
    internal int[] ValidTcp9100DataTimeouts { get; private set; }

    internal IPrinterConnection PrinterConnection { get; private set; }

    #endregion


    #region - Constructors -

    internal NetworkSettingsModel(IPrinterConnection printerConnection)
    {
      PrinterConnection = printerConnection;
      // The executor is created before the model check, so the factory runs even when the
      // constructor then throws.
      networkSettingsExecute = NetworkSettingsExecuteFactory.Create(printerConnection);

      switch (printerConnection.PrinterModel)
      {
        case PrinterModel.UC5:
        case PrinterModel.DC5:
          ValidTcp9100DataTimeouts = new int[] { 0, 30, 40, 60, 120, 180, 300 };
          break;
        default:
          throw new NotSupportedException();
      }
    }

    #endregion


    #region - Internal methods -

    /// <summary>
    /// Takes the login password; the presenter uses this overload after a successful login to read
    /// DNS addresses.
    /// </summary>
    internal NetworkSettings FetchSettings(string loginPassword)
    {
      return networkSettingsExecute.FetchSettings(loginPassword);
    }

    internal NetworkSettings FetchSettings()
    {
      return networkSettingsExecute.FetchSettings();
    }

    internal void UpdateSettings(NetworkSettings settings)
    {
      networkSettingsExecute.UpdateSettings(settings);
    }

    internal void ResetDefaultsSettings()
    {
      networkSettingsExecute.ResetDefaultsSettings();
    }

    internal LoginState FetchLogInState(string loginPassword)
    {
      return networkSettingsExecute.FetchLogInState(loginPassword);
    }

    internal void UpdateLogInPassword(string currentPassword, string newPassword)
    {
      networkSettingsExecute.UpdateLogInPassword(currentPassword, newPassword);
    }

    #endregion
  }
}
