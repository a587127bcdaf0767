/*
 * Wraps one StarPrinter and opens it only for the span of each operation, closing it in a finally
 * block so every call leaves the printer closed. The Printer property is the shared state, and
 * each method sets its open and configuration timeouts before opening. A static probe confirms a
 * Bluetooth LE printer accepts a passkey. The reconnection wait and the configuration read retry
 * failed opens, measuring wall-clock time and waiting one second between tries until their limit
 * passes. The configuration write tries only once.
 */
using System;
using System.Threading.Tasks;
using MivaDex.VelvoRia;

namespace WirelessLANUnitUtility
{
    public partial class Communication
    {
        public StarPrinter Printer { get; set; }

        public Communication(StarPrinter printer)
        {
            Printer = printer;
            // Printer class initialize with AutoSwitchInterface = false
            // When IF is switched to Bluetooth, AutoSwitchInterface inside Printer object
            // is set to true by StarIO_extension.
            // Thus, clear it here.
            Printer.ConnectionSettings.AutoSwitchInterface = false;
        }

        /// <summary>
        /// Gives a Communication only for the TSP654IIBI model, and only after an open succeeds
        /// within three tries; any other model, or three failed opens, gives null.
        /// </summary>
        public static Communication CheckConnectionWithPasskey(StarPrinter device, string blePasskey)
        {
            Communication result = null;

            if (device.Information.Model == StarPrinterModel.TSP654IIBI)
            {
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        device.ConnectionSettings.PassKeyForBluetoothLE = blePasskey;
                        device.ConnectionSettings.AutoSwitchInterface = false;
                        device.OpenTimeout = 20000;
                        // Wait() blocks the caller, and a failed open surfaces as an
                        // AggregateException, which the catch takes like any other exception.
                        device.OpenAsync().Wait();

                        result = new Communication(device);
                        break;
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    finally
                    {
                        // Close runs after every try, successful or not, since the probe only
                        // needs the open to succeed.
                        device.CloseAsync();
                    }
                }
            }

            return result;
        }


        // 再接続処理
        public async Task WaitForReconnection(int timeout=20000)
        {
            // The timeout is checked only after a failed 2-second open. With the default 20000 ms,
            // a try can start just under 20 s, so the call can run past the limit by about one
            // open plus the 1 s delay.
            var startTime = DateTime.Now;
            while (true)
            {
                try
                {
                    this.Printer.OpenTimeout = 2000;
                    await this.Printer.OpenAsync();
                    break;
                }
                catch (Exception)
                {

                    if ((DateTime.Now - startTime).TotalMilliseconds > timeout)
                    {
                        throw new Exception(Properties.Resources.WlanSetting_DiagnosisFailureMessage);
                    }
                    await Task.Delay(1000);
                }
                finally
                {
                    // A successful open is closed again before the loop exits, so this only
                    // confirms that the printer is reachable.
                    await this.Printer.CloseAsync();
                }
            }
        }

        // コンフィグの書き込み
        public async Task<StarConfigurationSetResult> SetStarConfig(string starConfig)
        {
            StarConfigurationSetResult result = StarConfigurationSetResult.Failure;
            try
            {
                // Bluetoothの場合フォーカスが外れたタイミングで切断してくれない機種、OSがあるため、ここで切断処理を追加しておく
                this.Printer.OpenTimeout = 10000;
                // A write gets 30 s, against the 5 s each read attempt gets in GetStarConfig.
                this.Printer.StarConfigurationTimeout = 30000;
                await Printer.OpenAsync();
                result = await this.Printer.SetStarConfigurationAsync(starConfig);
            }
            catch (Exception)
            {
                // Any failure in the open or the write reaches the caller as this single resource
                // message.
                throw new Exception( Properties.Resources.WlanSetting_FailureMessage_RemoveBluetoothDeveice);
            }
            finally
            {
                await this.Printer.CloseAsync();
            }

            return result;
        }

        // コンフィグの取り出し
        public async Task<string> GetStarConfig(string password) {
            string result = "";
            // This overall limit is fixed at 30 s. Each try gets 10 s to open and 5 s to read, and
            // a failure before the limit waits 1 s and tries again.
            int timeout = 30000;
            DateTime startTime = DateTime.Now;
            while (true)
            {
                try
                {
                    this.Printer.OpenTimeout = 10000;
                    this.Printer.StarConfigurationTimeout = 5000;
                    await Printer.OpenAsync();
                    result = await this.Printer.GetStarConfigurationAsync(password);
                    break;
                }
                catch (Exception)
                {
                    if ((DateTime.Now - startTime).TotalMilliseconds > timeout)
                    {
                        throw new Exception(Properties.Resources.WlanSetting_FailureMessage_RemoveBluetoothDeveice);
                    }
                    await Task.Delay(1000);
                }
                finally
                {
                    // Inside the loop, so the close runs after each try, including the successful
                    // one that breaks out.
                    await this.Printer.CloseAsync();
                }
            }

            return result;
        }
    }
}
