/*
 * Models the interface section as nested data contracts. Interface groups general, bluetooth, a
 * list of network entries and usb. Each Network entry in turn nests dynamic, static and system
 * configuration objects. Every leaf is a string, so values pass through as text with no conversion
 * or validation. Nothing is computed here: a serializer walks the tree, using each DataMember Name
 * as the key and Order for the sequence within each object.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MivaDex.StarConfigurationFormatHelpers
{
    [DataContract]
    public class Interface
    {
        [DataMember(Order = 0, Name = "general")]
        public General General { get; set; }

        [DataMember(Order = 1, Name = "bluetooth")]
        public Bluetooth Bluetooth { get; set; }

        /// <summary>
        /// A list, so one entry can be given per network device, each naming its device through
        /// target_device; a null list and an empty list are different values.
        /// </summary>
        [DataMember(Order = 2, Name = "network")]
        public List<Network> Network { get; set; }

        [DataMember(Order = 3, Name = "usb")]
        public Usb Usb { get; set; }
    }

    [DataContract]
    public class General
    {
        [DataMember(Order = 0, Name = "interface_lock_timeout")]
        public string InterfaceLockTimeout { get; set; }

        [DataMember(Order = 1, Name = "communication_detection")]
        public string CommunicationDetection { get; set; }
    }

    [DataContract]
    public class Bluetooth
    {
        /// <summary>
        /// The properties carry a Bluetooth prefix that the keys do not. The written key comes from
        /// Name alone, so renaming a property leaves the output unchanged.
        /// </summary>
        [DataMember(Order = 0, Name = "device_name")]
        public string BluetoothDeviceName { get; set; }

        [DataMember(Order = 1, Name = "ios_port_name")]
        public string BluetoothiOSPortName { get; set; }

        [DataMember(Order = 2, Name = "new_pairing")]
        public string BluetoothNewPairing { get; set; }

        [DataMember(Order = 3, Name = "auto_connection")]
        public string BluetoothAutoConnection { get; set; }
    }

    [DataContract]
    public class Network
    {
        [DataMember(Order = 0, Name = "target_device")]
        public string NetworkTargetDevice { get; set; }

        [DataMember(Order = 1, Name = "web_refresh_time")]
        public string WebRefreshTime { get; set; }

        [DataMember(Order = 2, Name = "dynamic")]
        public Dynamic Dynamic { get; set; }

        [DataMember(Order = 3, Name = "static")]
        public Static Static { get; set; }

        [DataMember(Order = 4, Name = "system_configurations")]
        public SystemConfigurations SystemConfigurations { get; set; }
    }

    [DataContract]
    public class Dynamic
    {
        /// <summary>
        /// Like the other leaves, the DHCP setting and its timeout are stored as plain text, so no
        /// unit or range is enforced.
        /// </summary>
        [DataMember(Order = 0, Name = "dhcp")]
        public string Dhcp { get; set; }

        [DataMember(Order = 1, Name = "dhcp_timeout")]
        public string DhcpTimeout { get; set; }
    }

    [DataContract]
    public class Static
    {
        /// <summary>
        /// The IP address, subnet mask and default gateway are plain strings, and nothing here
        /// checks their format.
        /// </summary>
        [DataMember(Order = 0, Name = "ip_address")]
        public string IPAddress { get; set; }

        [DataMember(Order = 1, Name = "subnet_mask")]
        public string SubnetMask { get; set; }

        [DataMember(Order = 1, Name = "default_gateway")]
        public string DefaultGateway { get; set; }
    }

    [DataContract]
    public class SystemConfigurations
    {
        /// <summary>
        /// Each key names its port or protocol directly, so these five settings are fixed members
        /// rather than a list keyed by port.
        /// </summary>
        [DataMember(Order = 0, Name = "port9100")]
        public string Port9100 { get; set; }

        [DataMember(Order = 1, Name = "port9100_multi_session")]
        public string Port9100MultiSession { get; set; }

        [DataMember(Order = 2, Name = "port9100_data_timeout")]
        public string Port9100DataTimeout { get; set; }

        [DataMember(Order = 3, Name = "port9101")]
        public string Port9101 { get; set; }

        [DataMember(Order = 4, Name = "udp22222")]
        public string Udp22222 { get; set; }
    }

    [DataContract]
    public class Usb
    {
        [DataMember(Order = 0, Name = "usb_c_function")]
        public string UsbCFunction { get; set; }

        [DataMember(Order = 1, Name = "serial_number")]
        public string UsbSerialNumber { get; set; }

        [DataMember(Order = 2, Name = "serial_number_data")]
        public string UsbSerialNumberData { get; set; }
    }
}
