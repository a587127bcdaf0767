/*
 * Declares printer port access over StarIO: a port opened with GetPort, read with ReadPort or
 * written with SendAllData, then released. ReleasePort names no port, so it acts on what the
 * facade itself holds. LoadMemorySwitchBankData returns a 16-bit value for one bank, and
 * RetrieveInformation feeds a CommandParser.
 */
using StarIO;
using MivaDex.StarCommandManager.CommandParser;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal interface ICommunicationFacade
    {
        void GetPort(
            string portName,
            string portSettings,
            int timeout);

        byte[] ReadPort(
            string portName,
            string portSettings,
            int timeout);

        void ReleasePort();
        void SendAllData(byte[] data, bool canPack);
        void SendAllData_OuterLocking(byte[] data, bool canPack);
        ushort LoadMemorySwitchBankData(
            byte bank,
            byte[] searchRegularExpression);

        void RetrieveInformation(CommandParser parser, int timeout);
    }
}
