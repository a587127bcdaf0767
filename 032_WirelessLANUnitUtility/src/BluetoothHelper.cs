/*
 * Reports whether the Bluetooth radio is switched off through the Windows radio API; a missing
 * radio counts as not off, while any exception counts as off.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Windows.Devices.Radios;

namespace WirelessLANUnitUtility
{
    internal static class BluetoothHelper
    {
        public static async Task<bool> IsBluetoothOffAsync()
        {
            try
            {
                var radios = await Radio.GetRadiosAsync();
                var bluetooth = radios.FirstOrDefault(r => r.Kind == RadioKind.Bluetooth);
                // BluetoothRadioが見つからない場合はオフ扱いとしない
                if (bluetooth == null)
                    return false;

                // Only RadioState.Off gives true; Disabled, Unknown and On all give false.
                return bluetooth.State == RadioState.Off;
            }
            catch (Exception)
            {
                // 例外発生時はオフ扱いとする
                return true;
            }
        }
    }
}
