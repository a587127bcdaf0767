namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    /// <summary>
    /// ファクトリ
    /// </summary>
    internal interface IFactory
    {
        /// <summary>
        /// FirmwareUpdateView生成
        /// </summary>
        IFirmwareUpdateView New_FirmwareUpdateView();

        /// <summary>
        /// FirmwareUpdatePresenter生成
        /// </summary>
        /// <param name="view">FirmwareUpdateView</param>
        /// <param name="printerConnection">プリンタ接続情報</param>
        void New_FirmwareUpdatePresenter(IFirmwareUpdateView view, IPrinterConnection printerConnection);

    }
}
