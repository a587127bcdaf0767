namespace MivaDex.PrinterUtility.TextSearchFn.CommandClass
{
    /// <summary>
    /// How matched text is printed: as is, left out, or replaced by spaces.
    /// </summary>
    enum TextSearchPrintSetting
    {
        /// <summary>
        /// 印字
        /// </summary>
         Print,

         /// <summary>
         /// Another name of Print (sent as 0x00).
         /// </summary>
         Recording = Print,

         /// <summary>
         /// 印字なし
         /// </summary>
         NoPrint,

         /// <summary>
         /// 印字なし + スペース印字 (14CPI以上)
         /// </summary>
         ReplaceSpace
    }
}
