/*
 * Holds one text search entry (enable flag, trigger text, number and action) and produces the byte
 * sequences that define its trigger text, register its action and describe it. When the macro is
 * disabled the command methods return empty arrays and Length is 0, so callers can join the output
 * of every macro without filtering. MacroFactory builds macros either from a grid row or from
 * given values.
 */
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.TextSearchFn
{
    internal class Macro : IMacro
    {
        int no;
        bool enabled;
        string searchText;
        IAction action;
        Language codepage;

        public Macro(PrinterEmulation emulation, bool enabled, string searchText, IAction action, int no, Language codepage)
        {
            this.no = no;
            this.enabled = enabled;
            this.searchText = searchText;
            this.action = action;
            // Changes the action object passed in, so later commands taken from that action use
            // this emulation.
            this.action.GetCommandInterface().Emulation = emulation;
            this.codepage = codepage;
        }

        int IMacro.No
        {
            get{ return this.no;}
        }

        int IMacro.Length
        {
            get{ return this.enabled? action.GetCommandInterface().Length : 0;}
        }

        byte[] IMacro.GetTriggerTextCommand()
        {
            // The macro number is used as both trigger number and macro number, so trigger n
            // always points to macro n.
            return this.enabled? ((ICommandSimple)CommandFactory.I.New_Command_DefineSearchText(this.searchText, this.no, this.no, codepage)).Command : new byte[] { };
        }

        byte[] IMacro.GetActionCommand()
        {
            if( this.enabled)  
                return action.GetCommandInterface().MacroCommand;
            else              
                return new byte[] { };
        }
        
        byte[] IMacro.GetActionCommandWithDescription()
        {
            if(this.enabled)  
                return CommandClass.CommandCommonFunction.AppendParameters(action.GetCommandInterface().MacroDescriptionCommand, action.GetCommandInterface().MacroCommand);
            else              
                return new byte[] { };
        }

        byte[] IMacro.GetRegisterActionCommand()
        {
            return this.enabled? ((ICommandSimple)CommandFactory.I.New_Command_DefineTextSearchMacro(action.GetCommandInterface().MacroCommand, this.no)).Command : new byte[] { };
        }

        /// <summary>
        /// Does not check enabled: a disabled macro whose action description equals
        /// ActionFactory.ActionList[4] still yields the timing command.
        /// </summary>
        byte[] IMacro.GetActionDescription()
        {
            if(action.Description == ActionFactory.ActionList[4])//Cut
                return ((ICommandSimple)CommandFactory.I.New_Command_DefineTextSearchMacro_ExecuteTiming(this.no)).Command;
            else
                return new byte[] { };
        }

        IAction IMacro.GetActionInterface()
        {
            return this.action;
        }


        /// <summary>
        /// Given as "1" or "0" so the value fits the string array built by SerializedMacrosData.
        /// </summary>
        string IMacro.Enabled { get { return this.enabled ? "1" : "0"; } }
        string IMacro.TriggerText { get { return this.searchText; } }
        string IMacro.ActionTypeName { get { return action.Description; } }
        string IMacro.ActionParameterString { get { return action.SelectedItem; } }

    }

    internal class MacroFactory : IMacroFactory
    {
        public static IMacroFactory I = new MacroFactory();
        private MacroFactory() { }

        /// <summary>
        /// Reads the row by column position: 0 check box, 1 trigger text, 2 action type name, 3
        /// selected parameter. An unset check box counts as disabled; the string casts throw if a
        /// cell holds another type, while a null cell gives a null string.
        /// </summary>
        IMacro IMacroFactory.New_Macro(DataGridViewRow macroData, PrinterModel model, PrinterEmulation emulation, int no, Language codepage)
        {
            DataGridViewCheckBoxCell enabledCell = (DataGridViewCheckBoxCell)macroData.Cells[0];
            bool enabled = enabledCell.Value != null ? (bool)enabledCell.Value : false;
            string triggerText = (string)macroData.Cells[1].Value;
            IAction actionType = ActionFactory.I.New_Action(model, emulation, (string)macroData.Cells[2].Value, codepage);
            actionType.SelectedItem = (string)macroData.Cells[3].Value;

            return new Macro(emulation, enabled, triggerText, actionType, no, codepage);
        }

        IMacro IMacroFactory.New_Macro(PrinterModel model, PrinterEmulation emulation, bool enabled, string triggerText, IAction action, int no, Language codepage)
        {
            return new Macro(emulation, enabled, triggerText, action, no, codepage);
        }

    }

}
