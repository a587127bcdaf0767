// Stand-in for the newer printer SDK (outside code): how to reach one printer.
namespace MivaDex.VelvoRia
{
    public enum InterfaceType
    {
        Unknown,
        Lan,
        Bluetooth,
        Usb
    }

    /// <summary>
    /// For Lan the identifier is the printer's host name or IP address.
    /// </summary>
    public class StarConnectionSettings
    {
        public StarConnectionSettings(InterfaceType interfaceType, string identifier, bool autoSwitchInterface)
        {
            InterfaceType = interfaceType;
            Identifier = identifier;
            AutoSwitchInterface = autoSwitchInterface;
        }

        public InterfaceType InterfaceType { get; }

        public string Identifier { get; }

        /// <summary>Kept only; the stand-in never switches interfaces.</summary>
        public bool AutoSwitchInterface { get; set; }

        /// <summary>Kept only; Bluetooth LE is not reached by the stand-in.</summary>
        public string PassKeyForBluetoothLE { get; set; }
    }
}
