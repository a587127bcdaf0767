/*
 * Holds the printer status settings in two nested contracts, Asb and Nsb, with one string per
 * interface key such as ethernet, wlan and usb_b_c.
 */
using System.Runtime.Serialization;

namespace MivaDex.StarConfigurationFormatHelpers
{
    [DataContract]
    public class PrinterStatus
    {
        /// <summary>
        /// Asb lists six interface keys and Nsb lists three. Both share ethernet, wlan and usb_b_c,
        /// while bluetooth, usb_a and usb_serial appear only under Asb.
        /// </summary>
        [DataMember(Order = 0, Name = "asb")]
        public Asb Asb { get; set; }

        [DataMember(Order = 1, Name = "nsb")]
        public Nsb Nsb { get; set; }
    }

    [DataContract]
    public class Asb
    {
        [DataMember(Order = 0, Name = "ethernet")]
        public string ASBEthernet { get; set; }

        [DataMember(Order = 0, Name = "wlan")]
        public string ASBWlan { get; set; }

        [DataMember(Order = 1, Name = "bluetooth")]
        public string ASBBluetooth { get; set; }
        
        [DataMember(Order = 2, Name = "usb_a")]
        public string ASBUsbA { get; set; }
        
        [DataMember(Order = 3, Name = "usb_b_c")]
        public string ASBUsbBC { get; set; }
        
        [DataMember(Order = 3, Name = "usb_serial")]
        public string ASBUsbSerial { get; set; }
    }

    [DataContract]
    public class Nsb
    {
        [DataMember(Order = 0, Name = "ethernet")]
        public string NSBEthernet { get; set; }

        [DataMember(Order = 0, Name = "wlan")]
        public string NSBWlan { get; set; }

        [DataMember(Order = 1, Name = "usb_b_c")]
        public string NSBUsbBC { get; set; }
    }
}
