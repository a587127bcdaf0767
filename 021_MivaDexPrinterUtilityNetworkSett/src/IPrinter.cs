/*
 * Declares a byte channel to a printer: open it, send and read data, then close it.
 */
using System.Collections.Generic;

namespace MivaDex.PrinterUtility.NetworkSettingsFn
{
    internal interface IPrinter
    {
        bool Open();
        void SendData(byte[] sendBuffer);
        List<byte> ReadData();
        void Close();
    }
}
