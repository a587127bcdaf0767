/*
 * Sends network configuration to a printer as one block of binary commands over a single
 * open-send-close session, and hands reading of the current settings to
 * NetworkSettingsExecuteCommon. UpdateSettings turns the LAN DHCP flag, the three LAN addresses,
 * the DHCP timeout flag and the port 9100 data timeout into fixed-format commands, in that order,
 * and appends a write command last. Every command starts with the same four-byte prefix. Password
 * login, password change and the password-taking fetch throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.NetworkSettingsFn
{
    class NetworkSettingsExecuteByLegacy : INetworkSettingsExecute
    {
        /// <summary>
        /// [Constructor]
        /// </summary>
        /// <param name="printerConnection"></param>
        public NetworkSettingsExecuteByLegacy(IPrinterConnection printerConnection)
        {
            PrinterConnection = printerConnection;
        }



        #region Property

        /// <summary>
        /// Printer Connection Information
        /// </summary>
        public IPrinterConnection PrinterConnection
        {
            get;
        }

        /// <summary>
        /// Printer Connection Object
        /// </summary>
        public IPrinter printer { get; private set; }

        #endregion

        #region INetworkSettingsExecute methods

        /// <summary>
        /// Fetch the network settings status
        /// </summary>
        /// <param name="loginPassword"></param>
        /// <returns></returns>
        public NetworkSettings FetchSettings(string loginPassword)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Fetch the network settings status
        /// </summary>
        /// <returns></returns>
        public NetworkSettings FetchSettings()
        {
            // A new NetworkSettingsExecuteCommon is created on each call with the same connection,
            // so no state carries over between fetches.
            NetworkSettingsExecuteCommon networkSettingsExecuteCommon = new NetworkSettingsExecuteCommon(PrinterConnection);
            return networkSettingsExecuteCommon.FetchSettings();
        }

        /// <summary>
        /// Update the network settings status
        /// </summary>
        /// <param name="settings"></param>
        public void UpdateSettings(NetworkSettings settings)
        {
            if (settings == null)
            {
                throw new ArgumentNullException();
            }

            List<byte> commandArray = new List<byte>();

            // Only these six fields are sent; WLAN, DNS, port enable flags, WLanControl and the
            // device name are ignored, and a null field is skipped.
            if (settings.Dhcp_Lan.HasValue)
            {
                commandArray.AddRange(UpdateDhcpCommand((bool)settings.Dhcp_Lan));
            }

            if (settings.IpAddress_Lan != null)
            {
                commandArray.AddRange(UpdateAddressCommand(NetworkSettingsExecuteCommon.AddressType.ipAddress, settings.IpAddress_Lan));
            }

            if (settings.SubnetMask_Lan != null)
            {
                commandArray.AddRange(UpdateAddressCommand(NetworkSettingsExecuteCommon.AddressType.subnetMask, settings.SubnetMask_Lan));
            }

            if (settings.DefaultGateway_Lan != null)
            {
                commandArray.AddRange(UpdateAddressCommand(NetworkSettingsExecuteCommon.AddressType.defaultGateway, settings.DefaultGateway_Lan));
            }

            if (settings.DhcpTimeout.HasValue)
            {
                commandArray.AddRange(UpdateDhcpTimeoutCommand((bool)settings.DhcpTimeout));
            }

            if (settings.Port9100DataTimeout.HasValue)
            {
                commandArray.AddRange(UpdatePort9100TimeoutCommand((int)settings.Port9100DataTimeout));
            }

            // Reached only when all six fields are null; nothing is sent in that case.
            if (commandArray.Count() == 0)
            {
                throw new System.ArgumentException();
            }

            // Appended after all setting commands, so it always comes last in the block.
            commandArray.AddRange(WriteNetworkSettingsCommand());

            byte[] commandBlock = commandArray.ToArray();

            // An address of the wrong length throws while the block is built above, so nothing is
            // sent for a bad array.
            SendData(commandBlock);
        }

        /// <summary>
        /// Reset default 
        /// </summary>
        public void ResetDefaultsSettings()
        {
            // Sent alone, without the trailing write command that UpdateSettings appends.
            byte[] commandBlock = new byte[] {
                27,29,41,78,3,0,
                113,1,0
            }.ToArray();

            SendData(commandBlock);
        }
        #endregion

        #region ILoginAdministrator methods

        public LoginState FetchLogInState(string loginPassword)
        {
            throw new NotSupportedException();
        }

        public void UpdateLogInPassword(string currentPassword, string newPassword)
        {
            throw new NotSupportedException();
        }
        #endregion


        #region Send Method
        private void SendData(byte[] command)
        {
            // A new Printer is created for each send and kept in the printer property, which
            // therefore holds the last connection object used.
            printer = new Printer(PrinterConnection);

            // Close runs in finally, so the connection is closed even if Open or SendData throws;
            // the exception still reaches the caller.
            try
            {
                printer.Open();
                printer.SendData(command);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (printer != null)
                {
                    printer.Close();
                }
            }
        }
        #endregion



        #region Update Method
        private byte[] UpdateDhcpCommand(bool dhcp)
        {
            // True maps to 0 and false to 1, the reverse of the DHCP timeout flag below.
            byte data = (byte)(dhcp == true ? 0 : 1);

            return new byte[] {
                27,29,41,78,3,0,
                48,1,data
            };
        }

        private byte[] UpdateAddressCommand(NetworkSettingsExecuteCommon.AddressType addressType, byte[] address)
        {
            //the valiable lenght must be 4 of address array
            int valiableLength = address.Count();
            // Any length other than four throws ArgumentException. UpdateSettings never passes
            // null here, because it checks each array first.
            if (valiableLength != 4)
            {
                throw new ArgumentException();
            }

            byte data;
            // Picks the one byte that tells the three address kinds apart; any other AddressType
            // throws ArgumentOutOfRangeException.
            switch (addressType)
            {
                case NetworkSettingsExecuteCommon.AddressType.ipAddress:
                    data = 0x31;
                    break;

                case NetworkSettingsExecuteCommon.AddressType.subnetMask:
                    data = 0x32;
                    break;

                case NetworkSettingsExecuteCommon.AddressType.defaultGateway:
                    data = 0x33;
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            // The address bytes follow in array order, so {192, 168, 0, 10} is sent as 192, 168,
            // 0, 10.
            return new byte[] {
                27,29,41,78,6,0,
                (byte)data,1,
                address[0],
                address[1],
                address[2],
                address[3]
            };
        }

        private byte[] UpdateDhcpTimeoutCommand(bool dhcpTimeout)
        {
            // True maps to 1 and false to 0.
            byte data = (byte)(dhcpTimeout == true ? 1 : 0);

            return new byte[] {
                27,29,41,78,3,0,
                52,1,data
            };
        }

        private byte[] UpdatePort9100TimeoutCommand(int port9100Timeout)
        {
            // Splits the value low byte first: 300 gives lowChar 44 and highChar 1. Bits above 16
            // are dropped, so 65536 sends 0, 0 and -1 sends 255, 255.
            byte lowChar = (byte)((port9100Timeout) & 0xFF);
            byte highChar = (byte)((port9100Timeout >> 8) & 0xFF);

            return new byte[] {
                27,29,41,78,4,0,
                54,1,lowChar, highChar
            };

        }


        private byte[] WriteNetworkSettingsCommand()
        {
            return new byte[] {
                27,29,41,78,3,0,
                112,1,0
            };
        }
        #endregion
    }
}
