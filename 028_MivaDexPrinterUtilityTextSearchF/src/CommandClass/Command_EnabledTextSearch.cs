namespace MivaDex.PrinterUtility.TextSearchFn.CommandClass
{
    /// <summary>
    /// Defines text search function to yes or no
    /// </summary>
    internal class Command_EnabledTextSearch : ICommandSimple
    {
        bool enabled;
        /// <summary>
        /// The last byte 0x30 selects this setting; the on or off byte follows it.
        /// </summary>
        byte[] trailer = new byte[] { 0x1B, 0x1D, 0x29, 0x42, 0x02, 0x00, 0x30 };

        public Command_EnabledTextSearch() { }

        /// <summary>
        /// enable or disable text search function
        /// </summary>
        public bool TextSearchEnabled 
        {
            get { return this.enabled;}
            set { this.enabled = value;}
        }

        private byte[] GetCommand()
        {
            // Enabled sends 0x01 and disabled sends 0x00.
            byte enabledByte = (this.enabled == true ? (byte)0x01 : (byte)0x00);
            return CommandCommonFunction.AppendParameters(trailer, new byte[]{enabledByte});
        }

        byte[] ICommandSimple.Command { get { return GetCommand(); } }
    }

}
