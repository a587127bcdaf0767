/*
 * Builds the text search command objects through the ICommandFactory interface, with one method
 * per command type and a new instance on every call. Only the search-text, macro and
 * execute-timing commands take arguments, and these pass unchanged to their constructors. The
 * instance is reached through the singleton I.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.TextSearchFn.CommandClass;

namespace MivaDex.PrinterUtility.TextSearchFn {
    internal class CommandFactory : ICommandFactory {
        // インスタンス生成をさせないよう private にしておく
        private CommandFactory() {
        }

        // シングルトン 
        public static ICommandFactory I = new CommandFactory();

        /// <summary>
        /// No range check is made here on triggerNo or macroNo; the values reach the constructor as
        /// given.
        /// </summary>
        Command_DefineSearchText ICommandFactory.New_Command_DefineSearchText(string searchText, int triggerNo, int macroNo, Language codepage) {
            return new Command_DefineSearchText(searchText, triggerNo, macroNo, codepage);
        }

        Command_DefineTextSearchMacro ICommandFactory.New_Command_DefineTextSearchMacro(byte[] macro, int no) {
            return new Command_DefineTextSearchMacro(macro, no);
        }

        Command_EnabledTextSearch ICommandFactory.New_Command_EnabledTextSearch() {
            return new Command_EnabledTextSearch();
        }

        Command_PrintSettingsInPrinter ICommandFactory.New_Command_PrintSettingsInPrinter() {
            return new Command_PrintSettingsInPrinter();
        }

        Command_RepeatCount ICommandFactory.New_Command_RepeatCount() {
            return new Command_RepeatCount();
        }

        Command_PrintSearchText ICommandFactory.New_Command_PrintSearchText() {
            return new Command_PrintSearchText();
        }

        Command_RegisterTextSearchSettings ICommandFactory.New_Command_RegisterTextSearchSettings() {
            return new Command_RegisterTextSearchSettings();
        }

        Command_InitializeTextSearch ICommandFactory.New_Command_InitializeTextSearch() {
            return new Command_InitializeTextSearch();
        }

        /// <summary>
        /// The cut command comes back without an emulation set; FunctionPresenter assigns Emulation
        /// before it reads the Command bytes.
        /// </summary>
        Command_Cut ICommandFactory.New_Command_Cut() {
            return new Command_Cut();
        }

        Command_DefineTextSearchMacro_ExecuteTiming ICommandFactory.New_Command_DefineTextSearchMacro_ExecuteTiming(int macroNo) {
            return new Command_DefineTextSearchMacro_ExecuteTiming(macroNo);
        }
    }
}
