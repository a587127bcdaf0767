/*
 * Binds a serial-port settings view to a printer connection, holding the connection's port name
 * and a packed settings string in step with what the view shows. The constructor builds the pane
 * definition from the connection, checks the stored port and settings against the pane's allowed
 * values, and falls back to the pane defaults when they don't match. It then fills the view's
 * choice lists, shows the current selection and subscribes to the view's configured event. When
 * that event fires, WhenSerialPortConfigured writes the chosen values back into the connection in
 * the same packed layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    internal class SerialPortPresenter
    {
        private readonly ISerialPortView view;

        private readonly MivaDex.PrinterUtility.PrinterUtilityFn.IPrinterConnection printerConnection;
        /// <summary>
        /// Supplies the allowed value lists, their defaults, and the parity and flow-control
        /// conversions that are applied in both directions between stored and displayed forms.
        /// </summary>
        private readonly MivaDex.PrinterUtility.Configuration.PrinterConnectionWizard.SerialPortPane.ISerialPortPane serialPortPane;

        public SerialPortPresenter(
              ISerialPortView view
            , MivaDex.PrinterUtility.PrinterUtilityFn.IPrinterConnection printerConnection
        )
        {
            this.view = view;
            this.printerConnection = printerConnection;

            // 設定ライブラリからタブ部品の定義を読み取ります。
            var configuration = MivaDex.PrinterUtility.Configuration.Factory.CreateConfiguration(this.printerConnection);
            // The pane comes from a configuration built from this connection, so the lists and
            // defaults offered can depend on the connection itself.
            serialPortPane = configuration.PrinterConnectionWizard.SerialPortPane;

            // プリンタとの最終接続時の各項目設定から、現在の選択値を作成します。
            var portSettings = this.printerConnection.PortSettings.Split(',', ';');
            bool needsToInitializePortSettings = true;
            // The stored settings are kept only when the port is available, there are exactly
            // seven parts, and each part appears in its matching pane list.
            if (serialPortPane.AvailablePorts.Contains(this.printerConnection.PortName))
            {
              if (
                     (portSettings.Length == 7)
                  && serialPortPane.AvailableBaudRates.Contains(portSettings[0])
                  && serialPortPane.AvailableParityModes.Contains(portSettings[1])
                  && serialPortPane.AvailableDataBitCounts.Contains(portSettings[2])
                  && serialPortPane.AvailableStopBitCounts.Contains(portSettings[3])
                  && serialPortPane.AvailableFlowControlModes.Contains(portSettings[4])
                  && serialPortPane.AvailableProtectModes.Contains(portSettings[5])
                  && serialPortPane.AvailableRleasePortForLegacyType.Contains(portSettings[6])
              )
              {
                needsToInitializePortSettings = false;
              }
            }
            else
            {
              // An unknown port is replaced by the default port, and the flag stays true, so the
              // settings are reset to defaults as well, even if they would have passed the checks.
              this.printerConnection.PortName = serialPortPane.DefaultAvailablePort;
            }

            // （ライブラリ呼び出し前の初期設定）
            // プリンタとの接続情報がまったく無い場合はデフォルト設定を表示します。
            if (false != needsToInitializePortSettings)
            {
              // The local array is replaced too, so the values displayed below are the same
              // defaults that get written to the connection.
              portSettings = new string[]
              {
                  serialPortPane.DefaultAvailableBaudRate
                , serialPortPane.DefaultAvailableParityMode
                , serialPortPane.DefaultAvailableDataBitCount
                , serialPortPane.DefaultAvailableStopBitCount
                , serialPortPane.DefaultAvailableFlowControlMode
                , serialPortPane.DefaultAvailableProtectMode
                , serialPortPane.DefaultAvailableRleasePortForLegacyType
              };
              // Rebuilds the string in the layout the split above expects: five comma separators,
              // then a semicolon before the release-port value.
              this.printerConnection.PortSettings = portSettings[0];
              this.printerConnection.PortSettings += ",";
              this.printerConnection.PortSettings += portSettings[1];
              this.printerConnection.PortSettings += ",";
              this.printerConnection.PortSettings += portSettings[2];
              this.printerConnection.PortSettings += ",";
              this.printerConnection.PortSettings += portSettings[3];
              this.printerConnection.PortSettings += ",";
              this.printerConnection.PortSettings += portSettings[4];
              this.printerConnection.PortSettings += ",";
              this.printerConnection.PortSettings += portSettings[5];
              this.printerConnection.PortSettings += ";";
              this.printerConnection.PortSettings += portSettings[6];
            }

            // ハンドラーの追加
            this.view.SubscribeSerialPortConfiguredEvent(
                new SerialPortConfiguredEventHandler(
                    this.WhenSerialPortConfigured));

            // 画面の初期表示
            this.view.AddAvailablePorts(serialPortPane.AvailablePorts.ToArray());
            this.view.AddAvailableBaudRates(serialPortPane.AvailableBaudRates.ToArray());
            this.view.AddAvailableDataBitCounts(serialPortPane.AvailableDataBitCounts.ToArray());
            this.view.AddAvailableStopBitCounts(serialPortPane.AvailableStopBitCounts.ToArray());
            // Parity and flow-control values are converted before they reach the view, so the view
            // works with the converted form. The same list is cleared and reused for both.
            List<string> list = new List<string>();
            list.Clear();
            foreach (var str in serialPortPane.AvailableParityModes)
            {
              list.Add(serialPortPane.MutualConversionParityMode(str));
            }
            this.view.AddAvailableParityModes(list.ToArray());
            list.Clear();
            foreach (var str in serialPortPane.AvailableFlowControlModes)
            {
              list.Add(serialPortPane.MutualConversionFlowControlMode(str));
            }
            this.view.AddAvailableFlowControlModes(list.ToArray());
            // Only the first five settings are displayed. The view has no controls for protect
            // mode or the release-port value.
            this.view.DisplayConfiguration(
                  this.printerConnection.PortName
                , portSettings[0]
                , serialPortPane.MutualConversionParityMode(portSettings[1])
                , portSettings[2]
                , portSettings[3]
                , serialPortPane.MutualConversionFlowControlMode(portSettings[4])
            );
        }

        /// <summary>
        /// Handles the view's configured event. Parity and flow control are converted back through
        /// the same pane methods before storing. Protect mode and the release-port value always
        /// come from the pane defaults, so any other stored values are overwritten here.
        /// </summary>
        private void WhenSerialPortConfigured(
             string port
           , string baudRate
           , string parity
           , string dataBits
           , string stopBits
           , string flowControl
        )
        {
            printerConnection.PortName = port;
            printerConnection.PortSettings = baudRate;
            printerConnection.PortSettings += ",";
            printerConnection.PortSettings += serialPortPane.MutualConversionParityMode(parity);
            printerConnection.PortSettings += ",";
            printerConnection.PortSettings += dataBits;
            printerConnection.PortSettings += ",";
            printerConnection.PortSettings += stopBits;
            printerConnection.PortSettings += ",";
            printerConnection.PortSettings += serialPortPane.MutualConversionFlowControlMode(flowControl);
            printerConnection.PortSettings += ",";
            printerConnection.PortSettings += serialPortPane.DefaultAvailableProtectMode;
            printerConnection.PortSettings += ";";
            printerConnection.PortSettings += serialPortPane.DefaultAvailableRleasePortForLegacyType;
        }
    }
}
