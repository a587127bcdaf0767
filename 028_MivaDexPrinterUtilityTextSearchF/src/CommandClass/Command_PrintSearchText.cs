namespace MivaDex.PrinterUtility.TextSearchFn.CommandClass
{
    /// <summary>
    /// Defines repeat count SelfCheck to 0n(n>=1) or 1
    /// </summary>
    internal class Command_PrintSearchText : ICommandSimple
    {
        TextSearchPrintSetting printSetting;
        byte[] trailer = new byte[] {0x1B, 0x1D, 0x29, 0x42, 0x02, 0x00, 0x32 };
        public Command_PrintSearchText() { }

        /// <summary>
        /// enable or disable text search function
        /// </summary>
        public TextSearchPrintSetting Print
        {
            get { return this.printSetting; }
            set { this.printSetting = value; }
        }

        private byte[] GetCommand()
        {
            byte searchTextMacroSetting;
            // Print sends 0x00 and NoPrint sends 0x01; any other value, including
            // ResumePrinting, sends 0x02.
            if (this.printSetting == TextSearchPrintSetting.Print)
                searchTextMacroSetting = 0x00;
            else if (this.printSetting == TextSearchPrintSetting.NoPrint)
                searchTextMacroSetting = 0x01;
            else //ResumePrinting
                searchTextMacroSetting = 0x02;

            return CommandCommonFunction.AppendParameters(this.trailer, new byte[] { searchTextMacroSetting });
        }

        byte[] ICommandSimple.Command { get { return GetCommand(); } }
    }
}
