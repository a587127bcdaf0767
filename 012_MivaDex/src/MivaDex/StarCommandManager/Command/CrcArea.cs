namespace MivaDex.StarCommandManager.Command
{
    /// <summary>
    /// Area whose CRC is requested. The values jump from 3 to 16, and 255 selects every area at
    /// once.
    /// </summary>
    public enum CrcArea : byte
    {
        // BOOT area
        Boot = 0,
        // Main area
        Main = 1,
        // ANK font area
        AnkFont = 2,
        // Kanji Font Area
        KanjiFont = 3,
        // Logo data area
        LogoData = 16,
        // All CRC areas
        All = 255
    }
}
