/*
 * Connects the network settings view to the model. The constructor fills the timeout combobox and
 * subscribes every handler. Reload, reset, store and DNS loading each show a marquee progress
 * display and run the printer call on a new thread. The workers read and write the view only
 * through view.View.Invoke, and the display is closed when the work ends. Checking DNS starts a
 * login loop that may prompt for a password or a new one, and that loop shares the currentPassword
 * field with the password update step.
 */
using MivaDex.Helpers.ProgressDisplay;
using MivaDex.Helpers.Threading;
using MivaDex.PrinterUtility.NetworkSettingsFn.InputBox;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.CloudPRNTSettingsFn;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

using ProgressDisplayFactory = MivaDex.Helpers.ProgressDisplay.Factory;
using ThreadingFactory = MivaDex.Helpers.Threading.Factory;
using InputBoxFactory = MivaDex.PrinterUtility.NetworkSettingsFn.InputBox.Factory;


namespace MivaDex.PrinterUtility.NetworkSettingsFn
{
  ///############################################################################
  ///
  ///    P R E S E N T E R
  ///
  ///############################################################################
  internal class NetworkSettingsPresenter
  {
    #region - Private members -

    private readonly INetworkSettingsView view;

    private readonly NetworkSettingsModel model;

    /// <summary>
    /// The first login password tried. It is overwritten by whatever the input box returns after
    /// WrongPassword, and by the new password once an update succeeds.
    /// </summary>
    private string currentPassword = "public";

    #endregion


    #region - Constructors -

    /// <summary>
    /// The model constructor throws for an unsupported printer model, so construction fails here
    /// too and no handler is subscribed.
    /// </summary>
    internal NetworkSettingsPresenter(
      INetworkSettingsView view,
      IPrinterConnection   printerConnection)
    {
      this.view = view;
      model = new NetworkSettingsModel(printerConnection);

      // Custom initialization
      view.SetItemsToTcp9100DataTimeoutCombobox(Array.ConvertAll(model.ValidTcp9100DataTimeouts, i => i.ToString()));


      // Event handling
      view.SubscribeNetworkSettingsViewLoadEvent(WhenLoadFormRequested);

      view.SubscribeDhcpLanCheckBoxCheckedChangedEvent(WhenDhcpLanCheckedChanged);

      view.SubscribeDhcpWLanCheckBoxCheckedChangedEvent(WhenDhcpWLanCheckedChanged);

      view.SubscribeReloadButtonClickedEvent(WhenReloadRequested);

      view.SubscribeResetDefaultsButtonClickedEvent(WhenResetDefaultsRequested);

      view.SubscribeStoreButtonClickedEvent(WhenStoreRequested);

      view.SubscribeDNSCheckBoxCheckedChangedEvent(WhenDNSCheckedChanged);

      view.SubscribeLANProtocolCheckBoxCheckedChangedEvent(WhenLANProtocolCheckedChanged);

      view.SubscribeUniqueNicDeviceNameInputOverEvent(WhenUniqueNicDeviceNameInputOver);

      view.SubscribeUniqueNicDeviceNameInputWithinEvent(WhenUniqueNicDeviceNameInputWithin);
    }

    #endregion


    #region - Handlers -

    /// <summary>
    /// The model decides which rows are shown. No case covers other models because the model
    /// constructor already rejects them. The form then always loads current values. A LAN or
    /// wireless LAN row shows its DHCP and address cells together; the detail rows and TCP#80
    /// show for both models, and the warnings start hidden (view resources).
    /// </summary>
    private void WhenLoadFormRequested()
    {
      switch (model.PrinterConnection.PrinterModel)
      {
        case PrinterModel.UC5:
          view.SetRowVisibilities(
            lan:                 true,
            wlan:                false,
            dhcpTimeout:         true,
            tcp9100Multi:        true,
            tcp9100Timeout:      true,
            lanProtocol:         false,
            dns:                 false,
            wlanControl:         false,
            uniqueNicDeviceName: false,
            tcp80:               true);
          break;

        case PrinterModel.DC5:
          view.SetRowVisibilities(
            lan:                 true,
            wlan:                true,
            dhcpTimeout:         true,
            tcp9100Multi:        true,
            tcp9100Timeout:      true,
            lanProtocol:         true,
            dns:                 false,
            wlanControl:         true,
            uniqueNicDeviceName: true,
            tcp80:               true);
          break;
      }

      WhenReloadRequested();
    }

    /// <summary>
    /// A null checkbox state leaves availability as it is. DHCP checked (true) disables the manual
    /// LAN address fields, and unchecked enables them.
    /// </summary>
    private void WhenDhcpLanCheckedChanged()
    {
      if (view.DhcpEnabled_Lan.HasValue)
        view.SetLanAddressesAvailability(!view.DhcpEnabled_Lan.Value);
    }

    private void WhenDhcpWLanCheckedChanged()
    {
      if (view.DhcpEnabled_WLan.HasValue)
        view.SetWLanAddressesAvailability(!view.DhcpEnabled_WLan.Value);
    }

    /// <summary>
    /// The warning shows while the LAN protocol box is unchecked; a null state changes nothing.
    /// </summary>
    private void WhenLANProtocolCheckedChanged()
    {
      if (view.LAN_Protocol_Enabled.HasValue)
        view.SetLANProtocolWarningMessageEnabled(!view.LAN_Protocol_Enabled.Value);
    }

    /// <summary>
    /// The over and within events turn the device name warning on and off.
    /// </summary>
    private void WhenUniqueNicDeviceNameInputOver()
    {
      view.SetDeviceNameWarningMessageEnabled(true);
    }

    private void WhenUniqueNicDeviceNameInputWithin()
    {
      view.SetDeviceNameWarningMessageEnabled(false);
    }

    /// <summary>
    /// The worker is started before the display is shown, and the worker closes the display through
    /// Invoke on the UI thread.
    /// </summary>
    private void WhenReloadRequested()
    {
      var progressParameter = ProgressDisplayFactory.I.New_ProgressDisplay();
      {
        progressParameter.Title = Properties.Resources.String_ProgressBarTitle_Loading;
        progressParameter.Size = new Size(200, 60);
        progressParameter.Style = ProgressBarStyle.Marquee;
        progressParameter.MarqueeAnimationSpeed = 20;
      }

      ThreadingFactory.I.New_Thread(new ParameterizedThreadStart(LoadFormWorker)).Start(progressParameter);
      progressParameter.Show(view.View);
    }

    /// <summary>
    /// Store is disabled first so stale or half-loaded values cannot be sent. It is enabled again
    /// only after every field has been set.
    /// </summary>
    private void LoadFormWorker(object parameter)
    {
      view.View.Invoke(new MethodInvoker(delegate { 
        view.SetStoreButtonAvailability(false);
      }));

      try
      {
        var currentSettings = model.FetchSettings();

        // A fetched timeout of 60 gives index 3. A value outside the list, such as 90, gives -1
        // and throws. The catch then shows the failure message and leaves Store disabled.
        var tcp9100DataTimeoutIndex = Array.IndexOf(model.ValidTcp9100DataTimeouts, currentSettings.Port9100DataTimeout);
        if (tcp9100DataTimeoutIndex < 0)
          throw new IndexOutOfRangeException();

        view.View.Invoke(new MethodInvoker(delegate {
          view.DhcpEnabled_Lan               = currentSettings.Dhcp_Lan;
          view.IpAddress_Lan                 = currentSettings.IpAddress_Lan;
          view.SubnetMask_Lan                = currentSettings.SubnetMask_Lan;
          view.DefaultGateway_Lan            = currentSettings.DefaultGateway_Lan;
          view.DhcpEnabled_WLan              = currentSettings.Dhcp_WLan;
          view.IpAddress_WLan                = currentSettings.IpAddress_WLan;
          view.SubnetMask_WLan               = currentSettings.SubnetMask_WLan;
          view.DefaultGateway_WLan           = currentSettings.DefaultGateway_WLan;
          view.DhcpTimeoutEnabled            = currentSettings.DhcpTimeout;
          view.TCP9100MultiSessionEnabled    = currentSettings.Port9100MultiSession;
          view.TCP80Enabled                  = currentSettings.Port80;
          // One checkbox stands for three ports, and null counts as false. For example, Port9100
          // null, Port9101 false and UDP22222 true shows the box checked.
          if (currentSettings.Port9100.GetValueOrDefault() || 
              currentSettings.Port9101.GetValueOrDefault() || 
              currentSettings.UDP22222.GetValueOrDefault())
            view.LAN_Protocol_Enabled        = true;
          else
            view.LAN_Protocol_Enabled        = false;
          view.SelectedTcp9100DataTimeoutIndex = tcp9100DataTimeoutIndex;
          view.ControlEnabled_WLan           = currentSettings.WLanControl;
          view.Dns1                          = currentSettings.Dns1;
          view.Dns2                          = currentSettings.Dns2;
          view.UniqueNicDeviceName           = currentSettings.UniqueNicDeviceName;
          view.SetStoreButtonAvailability(true);
        }));
      }
      catch
      {
        // Any failure lands here, whether from fetching or from a timeout missing in the list.
        view.View.Invoke(new MethodInvoker(delegate { 
          view.SetStoreButtonAvailability(false); 
          view.ShowMessageBox(
            Properties.Resources.String_Failure_Message,
            Properties.Resources.String_Failure,
            MessageBoxButtons.OK,
            MessageBoxIcon.Error );
        }));
      }
      finally
      {
        // Runs on success and on failure, so the progress display always closes.
        view.View.Invoke(new MethodInvoker(delegate { 
          ((IProgressDisplay)parameter).Close(); 
        }));
      }
    }

    /// <summary>
    /// Uses the Storing title and the same success text as a store.
    /// </summary>
    private void WhenResetDefaultsRequested()
    {
      var progressParameter = ProgressDisplayFactory.I.New_ProgressDisplay();
      {
        progressParameter.Title = Properties.Resources.String_ProgressBarTitle_Storing;
        progressParameter.Size = new Size(200, 60);
        progressParameter.Style = ProgressBarStyle.Marquee;
        progressParameter.MarqueeAnimationSpeed = 20;
      }

      ThreadingFactory.I.New_Thread(new ParameterizedThreadStart(ResetDefaultsWorker)).Start(progressParameter);
      progressParameter.Show(view.View);
    }

    /// <summary>
    /// The form is not reloaded afterwards, so the fields keep their old values until Reload is
    /// pressed.
    /// </summary>
    private void ResetDefaultsWorker(object parameter)
    {
      try
      {
        model.ResetDefaultsSettings();

        view.View.Invoke(new MethodInvoker(delegate { 
          view.ShowMessageBox(
            Properties.Resources.String_StoreSuccess_Message,
            Properties.Resources.String_Success,
            MessageBoxButtons.OK,
            MessageBoxIcon.Information );
        }));
      }
      catch
      {
        view.View.Invoke(new MethodInvoker(delegate { 
          view.ShowMessageBox(
            Properties.Resources.String_Failure_Message,
            Properties.Resources.String_Failure,
            MessageBoxButtons.OK,
            MessageBoxIcon.Error );
        }));
      }
      finally
      {
        view.View.Invoke(new MethodInvoker(delegate { 
          ((IProgressDisplay)parameter).Close(); 
        }));
      }
    }

    /// <summary>
    /// Control values are read on the UI thread through Invoke, and the update itself runs on this
    /// worker thread.
    /// </summary>
    private void StoreSettingsWorker(object parameter)
    {
      try
      {
        NetworkSettings settings = null;
        view.View.Invoke(new MethodInvoker(delegate {
          // The single LAN protocol box sets Port9100, Port9101 and UDP22222 together, which
          // reverses the any-of mapping used on load. The selected index maps back to a value, so
          // index 4 gives 120. A null index throws inside Invoke, and Control.Invoke rethrows that
          // exception here, where the catch shows the failure.
          settings = new NetworkSettingsBuilder()
            .SetDhcpLan                 (view.DhcpEnabled_Lan)
            .SetIpAddressLan            (view.IpAddress_Lan)
            .SetSubnetMaskLan           (view.SubnetMask_Lan)
            .SetDefaultGatewayLan       (view.DefaultGateway_Lan)
            .SetDhcpWLan                (view.DhcpEnabled_WLan)
            .SetIpAddressWLan           (view.IpAddress_WLan)
            .SetSubnetMaskWLan          (view.SubnetMask_WLan)
            .SetDefaultGatewayWLan      (view.DefaultGateway_WLan)
            .SetDhcpTimeout             (view.DhcpTimeoutEnabled)
            .SetPort9100DataTimeout     (model.ValidTcp9100DataTimeouts[view.SelectedTcp9100DataTimeoutIndex.Value])
            .SetPort9100                (view.LAN_Protocol_Enabled)
            .SetPort9101                (view.LAN_Protocol_Enabled)
            .SetPort9100MultiSession    (view.TCP9100MultiSessionEnabled)
            .SetUDP22222                (view.LAN_Protocol_Enabled)
            .SetPort80                  (view.TCP80Enabled)
            .SetWLanControl             (view.ControlEnabled_WLan)
            .SetDns1                    (view.Dns1)
            .SetDns2                    (view.Dns2)
            .SetUniqueNicDeviceName     (view.UniqueNicDeviceName)
            .Build();
        }));

        // Control.Invoke blocks until the builder delegate has run, so settings is assigned by
        // this point.
        model.UpdateSettings(settings);
        view.View.Invoke(new MethodInvoker(delegate { 
          view.ShowMessageBox(
            Properties.Resources.String_StoreSuccess_Message,
            Properties.Resources.String_Success,
            MessageBoxButtons.OK,
            MessageBoxIcon.Information );
        }));
      }
      catch
      {
        view.View.Invoke(new MethodInvoker(delegate { 
          view.ShowMessageBox(
            Properties.Resources.String_Failure_Message,
            Properties.Resources.String_Failure,
            MessageBoxButtons.OK,
            MessageBoxIcon.Error );
        }));
      }
      finally
      {
        view.View.Invoke(new MethodInvoker(delegate { 
          ((IProgressDisplay)parameter).Close(); 
        }));
      }
    }

    private void WhenStoreRequested()
    {
      var progressParameter = ProgressDisplayFactory.I.New_ProgressDisplay();
      {
        progressParameter.Title = Properties.Resources.String_ProgressBarTitle_Storing;
        progressParameter.Size = new Size(200, 60);
        progressParameter.Style = ProgressBarStyle.Marquee;
        progressParameter.MarqueeAnimationSpeed = 20;
      }

      ThreadingFactory.I.New_Thread(new ParameterizedThreadStart(StoreSettingsWorker)).Start(progressParameter);
      progressParameter.Show(view.View);
    }

    /// <summary>
    /// Only a check (true) starts the login and DNS worker; unchecking just disables the address
    /// fields. The address fields follow the checkbox once the worker has been started.
    /// </summary>
    private void WhenDNSCheckedChanged()
    {
      if (view.DNSEnabled_Lan.Value)
      {
        var progressParameter = ProgressDisplayFactory.I.New_ProgressDisplay();
        {
          progressParameter.Title = Properties.Resources.String_ProgressBarTitle_Loading;
          progressParameter.Size = new Size(200, 60);
          progressParameter.Style = ProgressBarStyle.Marquee;
          progressParameter.MarqueeAnimationSpeed = 20;
        }

        ThreadingFactory.I.New_Thread(new ParameterizedThreadStart(LoadDNSSettingsWorker)).Start(progressParameter);
        progressParameter.Show(view.View);
      }

      if (view.DNSEnabled_Lan.HasValue == true)
        view.SetDNSAddressesAvailability(view.DNSEnabled_Lan.Value);
    }

    /// <summary>
    /// Store is enabled again only by SetDNSSettings, so a cancel or a failure leaves it disabled.
    /// </summary>
    private void LoadDNSSettingsWorker(object parameter)
    {
      view.View.Invoke(new MethodInvoker(delegate {
        view.SetStoreButtonAvailability(false);
      }));

      var responsePassword = string.Empty;
      // Starts as OK so that a first pass ending in Success leaves the loop by its login state.
      var dialogResult = DialogResult.OK;

      // The loop repeats until login succeeds or the user cancels. An exception or
      // LoginState.Unknown shows an error, unchecks DNS and leaves the loop.
      while (true)
      {
        try
        {
          var loginState = model.FetchLogInState(currentPassword);

          switch (loginState)
          {
            case LoginState.Success:
              SetDNSSettings(currentPassword);
              break;
            case LoginState.WrongPassword:
              // Writes the entered text into currentPassword, which the next pass tries. For
              // example, "public" gives WrongPassword, the user enters another password and clicks
              // OK, that password gives Success, and the DNS values are loaded.
              dialogResult = ShowInputMessageBox(
                                view.View,
                                Properties.Resources.String_Input_login_password,
                                Properties.Resources.String_Confirmation,
                                MessageBoxButtons.OKCancel, 
                                out currentPassword);
              SetDNSVisibility(dialogResult);
              break;
            case LoginState.NeedNewPassword:
              // On OK the password is changed and the loop tries to log in again with it. On
              // Cancel the DNS box is unchecked and the loop ends.
              dialogResult = ShowInputPasswordMessageBox(view.View, out responsePassword);
              SetDNSVisibility(dialogResult);
              UpdateUpdateLogInPassword(dialogResult, responsePassword);
              break;
            case LoginState.Unknown:
              // Thrown so that the catch below handles an unknown state like any other failure.
              throw new InvalidOperationException();
          }

          // After a WrongPassword or NeedNewPassword prompt answered with OK, neither condition
          // holds and the loop goes round again.
          if ((loginState == LoginState.Success) || (dialogResult == DialogResult.Cancel))
            break;
        }
        catch (Exception)
        {
          // Unchecking DNS raises the checked-changed handler again. With false, that handler only
          // disables the address fields.
          view.View.Invoke(new MethodInvoker(delegate {
            view.DNSEnabled_Lan = false;
            view.ShowMessageBox(
              Properties.Resources.String_Failure_Message,
              Properties.Resources.String_Failure,
              MessageBoxButtons.OK,
              MessageBoxIcon.Error );
          }));
          break;
        }
      }

      view.View.Invoke(new MethodInvoker(delegate { 
        ((IProgressDisplay)parameter).Close(); 
      }));
    }

    /// <summary>
    /// currentPassword is replaced only after the update call returns. If the update throws, the
    /// old password stays and the exception reaches the loop's catch.
    /// </summary>
    private void UpdateUpdateLogInPassword(DialogResult dialogResult, string newPassword)
    {
      if (dialogResult == DialogResult.OK)
      {
        model.UpdateLogInPassword(currentPassword, newPassword);
        currentPassword = newPassword;
      }
    }

    /// <summary>
    /// OK leaves the checkbox as it is; only Cancel unchecks it.
    /// </summary>
    private void SetDNSVisibility(DialogResult dialogResult)
    {
      if (dialogResult == DialogResult.Cancel)
      {
        view.View.Invoke(new MethodInvoker(delegate {
          view.DNSEnabled_Lan = false;
        }));
      }
    }

    /// <summary>
    /// Only the two DNS fields are copied into the view; the other fields keep their loaded values.
    /// </summary>
    private void SetDNSSettings(string loginPassword)
    {
      var networkSettings = model.FetchSettings(loginPassword);

      view.View.Invoke(new MethodInvoker(delegate {
        view.Dns1 = networkSettings.Dns1;
        view.Dns2 = networkSettings.Dns2;
        view.SetStoreButtonAvailability(true);
      }));
    }

    /// <summary>
    /// The owner is cast to Control, so it must be one. The dialog runs on the UI thread: through
    /// Invoke when called from a worker, or directly otherwise. Invoke is synchronous, so the
    /// captured result and response are set before they are returned. The input box is prefilled
    /// with "public".
    /// </summary>
    private DialogResult ShowInputMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, out string response)
    {
      var dialogResult = DialogResult.OK;
      var responseContent = string.Empty;

      var showActivity = new MethodInvoker(delegate
      {
        var inputBoxProvider = InputBoxFactory.I.New_InputBoxProvider();
        dialogResult = inputBoxProvider.ShowInputBox(owner, text, caption, "public", false, buttons, out responseContent);
      });

      if (((Control)owner).InvokeRequired)
        ((Control)owner).Invoke(showActivity);
      else
        showActivity.Invoke();

      response = responseContent;
      return dialogResult;
    }

    /// <summary>
    /// The new password is read from the form whatever button closed it, and the caller uses it
    /// only on OK.
    /// </summary>
    private DialogResult ShowInputPasswordMessageBox(IWin32Window owner, out string newPassword)
    {
      var dialogResult = DialogResult.OK;
      var responseContent = string.Empty;

      var showActivity = new MethodInvoker(delegate
      {
        var inputPasswordForm = new InputNewPasswordForm();
        dialogResult = inputPasswordForm.ShowDialog(owner);
        responseContent = inputPasswordForm.NewLoginPassword;
      });

      if (((Control)owner).InvokeRequired)
        ((Control)owner).Invoke(showActivity);
      else
        showActivity.Invoke();

      newPassword = responseContent;
      return dialogResult;
    }

    #endregion
  }
}
