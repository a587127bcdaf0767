/*
 * Converts IPv4 addresses and six-byte hardware addresses between framework objects and text,
 * using dotted decimal for IP addresses and dash-separated two-digit hex for hardware addresses.
 * Every member is static, and the private constructor keeps the class from being instantiated.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;

namespace MivaDex.Helpers.IPAddress {
    public sealed class AddressConverter {
        private AddressConverter() { }

        public static string StringifyIPAddress(System.Net.IPAddress ipAddress) {
            return ipAddress.ToString();
        }

        public static System.Net.IPAddress ParseIPAddress(string stringyIPAddress) {
            // Only the first four dot-separated fields are read, so "10.0.0.1.5" yields 10.0.0.1.
            // Fewer than four fields throws IndexOutOfRangeException, and a field above 255 makes
            // byte.Parse throw OverflowException.
            string[] stringyAddressBytes = stringyIPAddress.Split('.');
            return new System.Net.IPAddress(new byte[] {
                byte.Parse(stringyAddressBytes[0]),
                byte.Parse(stringyAddressBytes[1]),
                byte.Parse(stringyAddressBytes[2]),
                byte.Parse(stringyAddressBytes[3])
            });
        }

        public static string StringifyPhysicalAddress(PhysicalAddress physicalAddress) {
            byte[] addressBytes = physicalAddress.GetAddressBytes();
            // X2 gives two uppercase hex digits, so bytes 0A 1B 2C 3D 4E 5F become
            // "0A-1B-2C-3D-4E-5F". An address with fewer than six bytes throws.
            return addressBytes[0].ToString("X2") + "-" + addressBytes[1].ToString("X2") + "-" +
                    addressBytes[2].ToString("X2") + "-" + addressBytes[3].ToString("X2") + "-" +
                    addressBytes[4].ToString("X2") + "-" + addressBytes[5].ToString("X2");
        }

        public static PhysicalAddress ParsePhysicalAddress(string stringyPhysicalAddress) {
            // Hex parsing accepts either letter case, so this reverses the output above.
            string[] stringyAddressBytes = stringyPhysicalAddress.Split('-');
            return new PhysicalAddress(new byte[] {
                byte.Parse(stringyAddressBytes[0], System.Globalization.NumberStyles.HexNumber),
                byte.Parse(stringyAddressBytes[1], System.Globalization.NumberStyles.HexNumber),
                byte.Parse(stringyAddressBytes[2], System.Globalization.NumberStyles.HexNumber),
                byte.Parse(stringyAddressBytes[3], System.Globalization.NumberStyles.HexNumber),
                byte.Parse(stringyAddressBytes[4], System.Globalization.NumberStyles.HexNumber),
                byte.Parse(stringyAddressBytes[5], System.Globalization.NumberStyles.HexNumber)
            });
        }
    }
}
