/*
 * Whole text search configuration for one printer. UpdateMacros takes the macros from a grid, and
 * GetCommand and GetMacroCommand produce bytes for all settings or for one macro. Register returns
 * a list of byte arrays. Enable, RepeatCount and PrintSearchText hold the switches, while the
 * read-only properties report the code page, macro count, macro command length and macros as
 * string arrays.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using MivaDex.PrinterUtility.TextSearchFn.CommandClass;

namespace MivaDex.PrinterUtility.TextSearchFn
{
    /// <summary>
    /// TextSearchSetting に実装する
    /// </summary>
    interface ITextSearchSetting
    {
        byte[] GetCommand();

        /// <summary>
        /// ステータスビューに表示するための全体テキストサーチのStarPrinter I命令を返します。
        /// </summary>
        byte[] GetCommentedCommand();

        void UpdateMacros(DataGridView table);

        byte[] GetMacroCommand(int index);

        List<byte[]> Register();

        Boolean Enable
        {
            get;
            set;
        }

        Boolean RepeatCount
        {
            get;
            set;
        }
        TextSearchPrintSetting PrintSearchText
        {
            get;
            set;
        }


        Language CodePage
        {
            get;
        }

        int MacroCount
        {
            get;
        }

        int MacroCommandLength
        {
            get;
        }

        List<string[]> SerializedMacrosData
        {
            get;
        }

    }
}
