/*
 * Holds the text search settings for one printer model and emulation: the on/off, repeat and print
 * options as three command objects, plus the list of macros rebuilt from the grid. Register
 * returns separate blocks in the order initialize, settings with macros, action descriptions,
 * register; GetCommand returns only the settings block. The shared Language is given the model at
 * construction, so every macro encodes its text with that model's code page table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.Helpers.CommandBuilders;

namespace MivaDex.PrinterUtility.TextSearchFn
{
    internal class TextSearchSetting : ITextSearchSetting
    {
        PrinterModel model;
        PrinterEmulation emulation;
        List<IMacro> macros = new List<IMacro>();

        CommandClass.Command_EnabledTextSearch enabled =  CommandFactory.I.New_Command_EnabledTextSearch();
        CommandClass.Command_RepeatCount repeatCount = CommandFactory.I.New_Command_RepeatCount();
        CommandClass.Command_PrintSearchText printSearchText = CommandFactory.I.New_Command_PrintSearchText();
        Language codepage = new Language();

        public TextSearchSetting(PrinterModel model, PrinterEmulation emulation)
        {
            this.model = model;
            this.emulation = emulation;
            // Setting the model here means every later encoding through this Language, including
            // the macros' trigger texts, uses the model's code page mapping.
            this.codepage.SupportModel = model;
        }

        bool ITextSearchSetting.Enable
        {
            get{ return this.enabled.TextSearchEnabled;}
            set{ this.enabled.TextSearchEnabled = value;}
        }
        bool ITextSearchSetting.RepeatCount
        {
            get{ return this.repeatCount.OneTime;}
            set{ this.repeatCount.OneTime = value;}
        }
        CommandClass.TextSearchPrintSetting ITextSearchSetting.PrintSearchText
        {
            get{ return this.printSearchText.Print;}
            set{ this.printSearchText.Print = value;}
        }
        Language ITextSearchSetting.CodePage
        {
            get{ return codepage;}
        }

        int ITextSearchSetting.MacroCount { get { return this.macros.Count; } }

        /// <summary>
        /// Always emits the three option commands; macro commands follow only when search is
        /// enabled, with every trigger text definition before any action registration. Disabled
        /// macros add empty arrays.
        /// </summary>
        private byte[] GetRegisterCommand()
        {
            List<byte[]> commandSequence = new List<byte[]>();

            commandSequence.Add(((ICommandSimple)enabled).Command);
            commandSequence.Add(((ICommandSimple)repeatCount).Command);
            commandSequence.Add(((ICommandSimple)printSearchText).Command);
            if (this.enabled.TextSearchEnabled)
            {
                foreach (IMacro m in this.macros)
                    commandSequence.Add(m.GetTriggerTextCommand());
                foreach (IMacro m in this.macros)
                    commandSequence.Add(m.GetRegisterActionCommand());
            }
            return StarCommandBuilder.Projection(commandSequence);
        }

        /// <summary>
        /// Collects each macro's description block, disabled ones included, since
        /// Macro.GetActionDescription does not check the flag.
        /// </summary>
        private byte[] GetActionDescription()
        {
            List<byte[]> actionsDescription = new List<byte[]>();
            foreach (IMacro m in macros)
                actionsDescription.Add(m.GetActionDescription());

            return StarCommandBuilder.Projection(actionsDescription);
        }
        byte[] ITextSearchSetting.GetCommand()
        {
            return GetRegisterCommand();
        }
        /// <summary>
        /// Sum of Macro.Length over all macros, with disabled macros counting 0: two enabled macros
        /// with action lengths 5 and 8 plus one disabled give 13.
        /// </summary>
        int ITextSearchSetting.MacroCommandLength
        {
            get
            {
                List<byte[]> commandSequence = new List<byte[]>();

                int size = 0;
                foreach (IMacro m in macros)
                    size += m.Length;
                return size;
            }
        }
        /// <summary>
        /// Differs from GetRegisterCommand only in that macro commands are included even when
        /// search is disabled.
        /// </summary>
        byte[] ITextSearchSetting.GetCommentedCommand()
        {
            List<byte[]> commandSequence = new List<byte[]>();
            commandSequence.Add(((ICommandSimple)enabled).Command);
            commandSequence.Add(((ICommandSimple)repeatCount).Command);
            commandSequence.Add(((ICommandSimple)printSearchText).Command);

            foreach (IMacro m in macros)
                commandSequence.Add(m.GetTriggerTextCommand());
            foreach (IMacro m in macros)
                commandSequence.Add(m.GetRegisterActionCommand());

            return StarCommandBuilder.Projection(commandSequence);

        }

        List<string[]> ITextSearchSetting.SerializedMacrosData
        {
            get
            {
                List<string[]> ct = new List<string[]>();
                foreach (IMacro m in this.macros)
                    ct.Add(new String[] { m.Enabled, m.TriggerText, m.ActionTypeName, m.ActionParameterString });
                return ct;
            }
        }

        /// <summary>
        /// Clears the list first and numbers kept rows from 1, skipping the grid's new-row
        /// placeholder. Any exception is swallowed and leaves the macros built before the failing
        /// row, so a bad third row leaves macros 1 and 2.
        /// </summary>
        void ITextSearchSetting.UpdateMacros(DataGridView table)
        {
            this.macros.Clear();
            try
            {
                //Create the TextSearchActions object from DataGridViewRow data.
                int no = 1;
                foreach (DataGridViewRow row in table.Rows)
                    if (!row.IsNewRow)
                        macros.Add(MacroFactory.I.New_Macro(row, this.model, this.emulation, no++, codepage));
            }
            catch{}
        }

        /// <summary>
        /// index is zero-based, so macro number n sits at index n-1; an index outside the list
        /// throws.
        /// </summary>
        byte[] ITextSearchSetting.GetMacroCommand(int index)
        {
            return macros[index].GetActionCommand();
        }

        /// <summary>
        /// Each entry is a separate block, listed in sending order.
        /// </summary>
        List<byte[]> ITextSearchSetting.Register()
        {
            List<byte[]> commandSequence = new List<byte[]>();

            ICommandSimple init = CommandFactory.I.New_Command_InitializeTextSearch();
            commandSequence.Add(init.Command);
            commandSequence.Add(this.GetRegisterCommand());
            commandSequence.Add(this.GetActionDescription());
            ICommandSimple registerSetting = CommandFactory.I.New_Command_RegisterTextSearchSettings();
            commandSequence.Add(registerSetting.Command);
            return commandSequence;
        }
    }

}
