namespace MivaDex.VelvoRiaHelpers.StarPrinterWrapper
{
    /// <summary>
    /// The printer member of the native DEVMODE union: fields must stay in this order.
    /// </summary>
    public struct Anonymous_865d3c92_fe8c_4ee6_9601_a9eb2536957e
    {
        public short dmOrientation;
        public short dmPaperSize;
        public short dmPaperLength;
        public short dmPaperWidth;
        public short dmScale;
        public short dmCopies;
        public short dmDefaultSource;
        public short dmPrintQuality;
    }
}
