namespace MivaDex.StarCommandManager.Command
{
    /// <summary>
    /// Factory state query selector, sent as ASCII '0' or '1'.
    /// </summary>
    public enum FactoryState : byte
    {
        BluetoothConnection = 48,  // Bluetooth connection status
        DhcpCondition = 49         // LAN DHCP condition
    }
}
