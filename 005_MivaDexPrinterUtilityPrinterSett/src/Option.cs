namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// One choice of a setting: its name and the bits it stands for within the setting's mask.
    /// </summary>
    internal class Option : IOption
    {
        private readonly string name;
        private readonly ushort id;

        public Option(string name, ushort id)
        {
            this.name = name;
            this.id = id;
        }

        public string Name { get { return name; } }

        public bool IsIdMatchFor(ushort testId)
        {
            return id == testId;
        }

        public ushort GetPositiveBits(ushort bitMask)
        {
            return (ushort)(id & bitMask);
        }

        public ushort GetNagativeBits(ushort bitMask)
        {
            return (ushort)(~id & bitMask);
        }
    }
}
