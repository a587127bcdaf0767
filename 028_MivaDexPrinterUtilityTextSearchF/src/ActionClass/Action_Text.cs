/*
 * Builds text actions. The typed message is encoded once, when SelectedItem is set. MacroCommand
 * then wraps those bytes in mode bytes chosen by whether the codepage is Japanese and by the
 * emulation. Action_TextLF ends the result with a line feed and Action_TextCut with a cut command
 * instead. Length is measured by building the command, and nothing is produced until a message has
 * been set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using MivaDex.Helpers.CommandBuilders;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.TextSearchFn.Properties;

namespace MivaDex.PrinterUtility.TextSearchFn.ActionClass
{
    class Action_TextLF : IAction, ICommand
    {
        /// <summary>
        /// Stays null until SelectedItem is set. While it is null, CreateMacroCommand returns an
        /// empty array, so Length is 0.
        /// </summary>
        protected string message_str = null;
        protected PrinterEmulation emulation;
        protected Language codepage;

        /// <summary>
        /// The encoded form of message_str, made with the codepage in effect when SelectedItem was
        /// set. Changing the emulation later does not re-encode it.
        /// </summary>
        protected byte[] message = new byte[0];
        /// <summary>
        /// A reused buffer, cleared at the start of each build so that repeated reads of
        /// MacroCommand or Length do not pile up pieces.
        /// </summary>
        protected List<byte[]> message_byte = new List<byte[]>();

        public Action_TextLF(PrinterEmulation emulation, Language codepage)
        {
            this.emulation = emulation;
            this.codepage = codepage;
        }

        protected virtual byte[] CreateMacroCommand()
        {
            if (message_str == null)
            {
                return new byte[0];
            }

            message_byte.Clear();
            // Japanese codepages wrap the message in a three-byte on sequence and a matching off
            // sequence that differ only in their last byte. StarLine uses different leading bytes
            // from the other emulations.
            if (codepage.isJapanese())
            {
                if (emulation == PrinterEmulation.StarLine)
                {
                    message_byte.Add(new byte[] { 0x1B, 0x24, 0x01 });
                    message_byte.Add(message);
                    message_byte.Add(new byte[] { 0x1B, 0x24, 0x00 });
                }
                else
                {
                    message_byte.Add(new byte[] { 0x1C, 0x43, 0x01 });
                    message_byte.Add(message);
                    message_byte.Add(new byte[] { 0x1C, 0x43, 0x00 });
                }
            }
            else
            {
                // For non-Japanese codepages, StarLine sends the bytes unwrapped, while other
                // emulations wrap them in a pair of two-byte sequences.
                if (emulation == PrinterEmulation.StarLine)
                {
                    message_byte.Add(message);
                }
                else
                {
                    message_byte.Add(new byte[] { 0x1C, 0x26 });
                    message_byte.Add(message);
                    message_byte.Add(new byte[] { 0x1C, 0x2E });
                }
            }
            
            // The single 0x0A byte ends the line. Action_TextCut puts a cut command here instead.
            message_byte.Add(new byte[]{0xA});

            return StarCommandBuilder.Projection(message_byte);
        }

        protected virtual string GetDescription()
        {
            return ActionFactory.ActionList[0];
        }

        /// <summary>
        /// Builds the command in order to measure it. For example, a three-byte encoded message
        /// under StarLine with a non-Japanese codepage gives 3 + 1 = 4.
        /// </summary>
        protected virtual int GetLength()
        {
            return CreateMacroCommand().Length;
        }

        /// <summary>
        /// Both text actions accept either text resource name, so TextLF and TextCut count as the
        /// same kind.
        /// </summary>
        protected virtual bool IsSimilar(string description)
        {
            if (description == Resources.ActionType_TestCut || description == Resources.ActionType_TestLF)
            {
                return true;
            }
            return false;
        }

        #region IAction ÉÅÉìÉo

        DataGridViewCell IAction.ParameterCell
        {
            get { return new DataGridViewTextBoxCell(); }
        }

        string[] IAction.ParameterList
        {
            get { return new string[] { message_str }; }
        }

        string IAction.Description
        {
            get { return GetDescription(); }
        }

        int IAction.SelectedIndex
        {
            get { throw new Exception("The method or operation is not implemented."); }
            set { }
        }

        string IAction.SelectedItem
        {
            get
            {
                if (message_str != null)
                {
                    return message_str;
                }

                return "";
            }

            set
            {
                // The text is encoded here rather than at build time, so a later codepage change
                // has no effect on it.
                message_str = value;

                TextWithHexDecimal text = new TextWithHexDecimal(codepage);
                message = text.GetBytes(value);
            }
        }

        ICommand IAction.GetCommandInterface()
        {
            return this;
        }

        bool IAction.IsSameKind(string description)
        {
            return IsSimilar(description);
        }

        #endregion

        #region ICommand ÉÅÉìÉo

        PrinterEmulation ICommand.Emulation
        {
            set { this.emulation = value; }
        }

        byte[] ICommand.MacroCommand
        {
            get { return CreateMacroCommand(); }
        }

        int ICommand.Length
        {
            get { return GetLength(); }
        }

        byte[] ICommand.MacroDescriptionCommand
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        #endregion
    }

    class Action_TextCut : Action_TextLF
    {
        public Action_TextCut(PrinterEmulation emulation, Language codepage) : base(emulation, codepage) { }

        protected override string GetDescription()
        {
            return ActionFactory.ActionList[1];
        }

        /// <summary>
        /// Repeats the base's wrapping steps, then appends a newly built cut command for the
        /// current emulation in place of the line feed. Any change to the wrapping has to be made
        /// in both methods.
        /// </summary>
        protected override byte[] CreateMacroCommand()
        {
            if (message_str == null)
            {
                return new byte[0];
            }

            message_byte.Clear();
            if (codepage.isJapanese())
            {
                if (emulation == PrinterEmulation.StarLine)
                {
                    message_byte.Add(new byte[] { 0x1B, 0x24, 0x01 });
                    message_byte.Add(message);
                    message_byte.Add(new byte[] { 0x1B, 0x24, 0x00 });
                }
                else
                {
                    message_byte.Add(new byte[] { 0x1C, 0x43, 0x01 });
                    message_byte.Add(message);
                    message_byte.Add(new byte[] { 0x1C, 0x43, 0x00 });
                }
            }
            else
            {
                if (emulation == PrinterEmulation.StarLine)
                {
                    message_byte.Add(message);
                }
                else
                {
                    message_byte.Add(new byte[] { 0x1C, 0x26 });
                    message_byte.Add(message);
                    message_byte.Add(new byte[] { 0x1C, 0x2E });
                }
            }

            CommandClass.Command_Cut cut = CommandFactory.I.New_Command_Cut();
            cut.Emulation = emulation;
            message_byte.Add(((ICommandSimple)cut).Command);

            return StarCommandBuilder.Projection(message_byte);
        }

        protected override int GetLength()
        {
            // Measures the same way as the base, but the result counts the cut command rather than
            // a line feed.
            return CreateMacroCommand().Length;
        }

        protected override bool IsSimilar(string description)
        {
            if (description == Resources.ActionType_TestLF || description == Resources.ActionType_TestCut)
            {
                return true;
            }
            return false;
        }
    }
}
