namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// One entry of a model's supported-setting list: the switch (bank), the bits it takes, its
    /// title and its series number (0 when the entry gives none).
    /// </summary>
    internal class SettingBaseInfo
    {
        public SettingBaseInfo(byte bank, ushort mask, string title) : this(bank, mask, title, 0)
        {
        }

        public SettingBaseInfo(byte bank, ushort mask, string title, ushort n)
        {
            Bank = bank;
            Mask = mask;
            Title = title;
            SeriesNo = n;
        }

        public byte Bank { get; }
        public ushort Mask { get; }
        public string Title { get; }
        public int SeriesNo { get; }

        public bool CompareTo(ISetting setting)
        {
            return setting.IsBankMatchFor(Bank) && setting.SelectedBitset == Mask &&
                setting.SeriesNo == SeriesNo && setting.Title == Title;
        }
    }
}
