namespace MivaDex.PrinterUtility.TextSearchFn.CommandClass
{
    /// <summary>
    /// Defines repeat count SelfCheck to 0n(n>=1) or 1
    /// </summary>
    internal class Command_RepeatCount : ICommandSimple
    {
        bool oneTime;
        byte[] trailer = new byte[] { 0x1B, 0x1D, 0x29, 0x42, 0x02, 0x00, 0x31 };
        public Command_RepeatCount() { }

        /// <summary>
        /// enable or disable text search function
        /// </summary>
        public bool OneTime
        {
            get { return this.oneTime; }
            set { this.oneTime = value; }
        }

        private byte[] GetCommand()
        {
            // The value is inverted: OneTime true sends 0x00 and false sends 0x01.
            byte recodeMode = (this.oneTime == false ? (byte)0x01 : (byte)0x00);
            return CommandCommonFunction.AppendParameters(trailer, new byte[] { recodeMode });
        }

        byte[] ICommandSimple.Command { get { return GetCommand(); } }


    }

}
