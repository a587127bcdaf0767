/*
 * Creates the command objects for text search. Search text definitions take the text, a trigger
 * number, a macro number and a code page. Macro definitions take raw bytes and a number, and
 * execution timing takes a macro number. The remaining seven commands, from enabling through cut,
 * take no arguments.
 */
using MivaDex.PrinterUtility.TextSearchFn.CommandClass;

namespace MivaDex.PrinterUtility.TextSearchFn
{
    /// <summary>
    /// CommandFactoryに実装する
    /// </summary>
    interface ICommandFactory
    {
        Command_DefineSearchText New_Command_DefineSearchText(string searchText, int triggerNo, int macroNo,Language codepage);

        Command_DefineTextSearchMacro New_Command_DefineTextSearchMacro(byte[] macro, int no);

        Command_DefineTextSearchMacro_ExecuteTiming New_Command_DefineTextSearchMacro_ExecuteTiming(int macroNo);

        Command_EnabledTextSearch New_Command_EnabledTextSearch();

        Command_PrintSettingsInPrinter New_Command_PrintSettingsInPrinter();

        Command_RepeatCount New_Command_RepeatCount();

        Command_RegisterTextSearchSettings New_Command_RegisterTextSearchSettings();

        Command_InitializeTextSearch New_Command_InitializeTextSearch();

        Command_PrintSearchText New_Command_PrintSearchText();

        Command_Cut New_Command_Cut();

    }
}
