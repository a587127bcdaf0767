/*
 * Builds the bytes that logo actions add to a printer macro. Each class serves the grid through
 * IAction (parameter cell, description, selection) and the macro through ICommand (bytes, length,
 * description comment). Action_Logo picks a numbered logo from a combo box. Action_Logo2 and
 * Action_Logo3 take typed text instead. Each of these three has two subclasses that add a cut
 * command, one after the base bytes and one before them. Set the selection through SelectedIndex
 * or SelectedItem before reading MacroCommand, because every read rebuilds the bytes from the
 * current selection and emulation.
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
    /// <summary>
    /// Selects one of 255 numbered logos and sends the chosen index as a one-based number.
    /// IsSimilar lets any of the three logo-plus-cut arrangements count as the same kind.
    /// </summary>
    class Action_Logo : IAction, ICommand
    {
        /// <summary>
        /// This list is static, so every Action_Logo, Action_LogoCut and Action_CutLogo instance
        /// shares it, and each constructor refills it with the same 255 labels.
        /// </summary>
        protected static string[] parameterList = new string[255];

        /// <summary>
        /// ICommand.Emulation can change this after construction. CreateMacroCommand and GetLength
        /// read it on every call, so both follow the latest value.
        /// </summary>
        protected PrinterEmulation emulation;
        protected Language codepage;
        
        /// <summary>
        /// A value of -1 means nothing is selected. CreateMacroCommand then sends logo number 0,
        /// and MacroDescriptionCommand comments out an empty text.
        /// </summary>
        protected int parameterIndex = -1;

        /// <summary>
        /// Each emulation has its own prefix: three bytes for the two Star emulations and two for
        /// any other. This is why GetLength differs by one between them.
        /// </summary>
        protected static byte[] trailer_starline = new byte[]{0x1B, 0x1C, 0x70};
        protected static byte[] trailer_starpage = new byte[] { 0x1B, 0x1C, 0x70 };
        protected static byte[] trailer_escpos = new byte[] { 0x1C, 0x70 };

        public Action_Logo(PrinterEmulation emulation, Language codepage)
        {
            this.emulation = emulation;
            this.codepage = codepage;

            // Fills slots 0 to 254 with the resource text and the numbers 1 to 255, so slot i is
            // labelled i + 1.
            for (int i = 1; i < 256; i++)
            {
                parameterList[i - 1] = Resources.ActionParameter_Logo + " " + i.ToString();
            }
        }

        /// <summary>
        /// Emits the emulation's prefix, then the logo number, then the character '0'.
        /// </summary>
        protected virtual byte[] CreateMacroCommand()
        {
            List<byte[]> list = new List<byte[]>();
            if (emulation == PrinterEmulation.StarLine)
            {
                list.Add(trailer_starline);
            }
            else if (emulation == PrinterEmulation.StarPage)
            {
                list.Add(trailer_starpage);
            }
            else
            {
                list.Add(trailer_escpos);
            }
            // The number is the index plus one: index 0 sends 1 and index 254 sends 255. The
            // pieces add up to 3 + 2 = 5 bytes for StarLine and StarPage and 2 + 2 = 4 otherwise.
            // GetLength hard-codes these counts, so if either piece changes, GetLength must change
            // with it.
            list.Add(new byte[] { (byte)(parameterIndex + 1), (byte)'0' });

            return StarCommandBuilder.Projection(list);
        }

        /// <summary>
        /// Returns a fixed count instead of measuring CreateMacroCommand. The cut subclasses add 3
        /// on top of it.
        /// </summary>
        protected virtual int GetLength()
        {
            if (emulation == PrinterEmulation.ESCPOS)
            {
                return 4;
            }
            return 5;
        }

        /// <summary>
        /// The subclasses return entries 3 and 4 of the same factory list. The index is what gives
        /// the three logo actions different descriptions.
        /// </summary>
        protected virtual string GetDescription()
        {
            return ActionFactory.ActionList[2];
        }

        /// <summary>
        /// Accepts the plain, logo-then-cut and cut-then-logo resource names, so each of the three
        /// logo actions treats the other two as the same kind.
        /// </summary>
        protected virtual bool IsSimilar(string description)
        {
            if (description == Resources.ActionType_LogoCut || description == Resources.ActionType_Logo || description == Resources.ActionType_CutLogo)
            {
                return true;
            }
            return false;
        }

        #region IAction メンバ

        /// <summary>
        /// Creates a new combo-box cell on each read, filled from the shared list, so the item text
        /// matches what SelectedItem compares against.
        /// </summary>
        DataGridViewCell IAction.ParameterCell
        {
            get
            {
                DataGridViewComboBoxCell ret = new DataGridViewComboBoxCell();
                ret.Items.AddRange(parameterList);
                return ret;
            }
        }

        string[] IAction.ParameterList
        {
            get { return parameterList; }
        }

        string IAction.Description
        {
            get { return GetDescription(); }
        }

        /// <summary>
        /// Keep the value between -1 and 254. SelectedItem and MacroDescriptionCommand use it as an
        /// index into the 255-entry list.
        /// </summary>
        int IAction.SelectedIndex
        {
            get { return parameterIndex; }
            set { parameterIndex = value; }
        }

        string IAction.SelectedItem
        {
            get
            {
                if (parameterIndex < 0)
                {
                    return "";
                }

                return parameterList[parameterIndex];
            }

            // Looks for the exact string in the list. Any text that is not found, null included,
            // resets the selection to -1 instead of keeping the previous one.
            set
            {
                int ret = -1;
                for (int i = 0; i < parameterList.Length; i++)
                {
                    if (parameterList[i] == value)
                    {
                        ret = i;
                        break;
                    }
                }
                parameterIndex = ret;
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

        #region ICommand メンバ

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
            get
            {
                // Passes the selected label to CommentOut with the stored codepage. For example,
                // index 2 gives the resource text followed by " 3".
                return CommandClass.CommandCommonFunction.CommentOut(parameterIndex < 0 ? "" : parameterList[parameterIndex], codepage);
            }
        }

        #endregion
    }

    /// <summary>
    /// The logo bytes followed by a cut command, described by factory entry 3.
    /// </summary>
    class Action_LogoCut : Action_Logo
    {
        public Action_LogoCut(PrinterEmulation emulation, Language codepage) : base(emulation, codepage) { }

        /// <summary>
        /// Gets the prefix and logo number from the base, then appends a newly made cut command set
        /// to the current emulation, and joins the parts.
        /// </summary>
        protected override byte[] CreateMacroCommand()
        {
            List<byte[]> list = new List<byte[]>{base.CreateMacroCommand()};

            CommandClass.Command_Cut cut = CommandFactory.I.New_Command_Cut();
            cut.Emulation = emulation;
            list.Add(((ICommandSimple)cut).Command);

            return StarCommandBuilder.Projection(list);
        }

        /// <summary>
        /// Counts the appended cut as 3 bytes, giving 8 for the Star emulations and 7 otherwise.
        /// </summary>
        protected override int GetLength()
        {
            return base.GetLength() + 3;
        }

        protected override string GetDescription()
        {
            return ActionFactory.ActionList[3];
        }

        protected override bool IsSimilar(string description)
        {
            if (description == Resources.ActionType_Logo || description == Resources.ActionType_LogoCut || description == Resources.ActionType_CutLogo)
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// A cut followed by the logo. The length adds 3 bytes for the cut, as Action_LogoCut does.
    /// </summary>
    class Action_CutLogo : Action_Logo
    {
        public Action_CutLogo(PrinterEmulation emulation, Language codepage) : base(emulation, codepage) { }

        /// <summary>
        /// Builds the cut first so it comes before the logo bytes, the reverse of Action_LogoCut.
        /// </summary>
        protected override byte[] CreateMacroCommand()
        {
            List<byte[]> list = new List<byte[]>();

            CommandClass.Command_Cut cut = CommandFactory.I.New_Command_Cut();
            cut.Emulation = emulation;
            list.Add(((ICommandSimple)cut).Command);

            list.Add(base.CreateMacroCommand());
            return StarCommandBuilder.Projection(list);
        }

        protected override int GetLength()
        {
            return base.GetLength() + 3;
        }

        protected override string GetDescription()
        {
            return ActionFactory.ActionList[4];
        }

        protected override bool IsSimilar(string description)
        {
            if (description == Resources.ActionType_Logo || description == Resources.ActionType_LogoCut || description == Resources.ActionType_CutLogo)
            {
                return true;
            }
            return false;
        }
    }

    #region ロゴ2
    /// <summary>
    /// A logo action whose parameter is free text. The typed message is placed inside a fixed
    /// character sequence and encoded through the codepage, so the byte count depends on the
    /// message.
    /// </summary>
    class Action_Logo2 : IAction, ICommand
    {
        protected string message;

        protected PrinterEmulation emulation;
        protected Language codepage;

        public Action_Logo2(PrinterEmulation emulation, Language codepage)
        {
            this.emulation = emulation;
            this.codepage = codepage;
          
        }

        /// <summary>
        /// Encodes the whole command, fixed characters and message together, through
        /// TextWithHexDecimal with the stored codepage, rather than adding raw byte arrays.
        /// </summary>
        protected virtual byte[] CreateMacroCommand()
        {
            TextWithHexDecimal text = new TextWithHexDecimal(codepage);
            string output_message = string.Empty;

            if (emulation == PrinterEmulation.StarLine)
            {
                throw new NotImplementedException();
            }
            else if (emulation == PrinterEmulation.StarPage)
            {
                throw new NotImplementedException();
            }
            else
            {
                output_message += "\u001D" + "8" + "L" + "\u0006" + "\0" + "\0" + "\u0030" + "E" + message
                        + "\u0001"+"\u0001";
                output_message += "\n";
            }

            return text.GetBytes(output_message);
        }

        protected virtual int GetLength()
        {

            // Measures by building the whole command. Because CreateMacroCommand is virtual, a
            // subclass that calls base.GetLength still measures its own overridden output, cut
            // included.
            return CreateMacroCommand().Length;
        }

        protected virtual string GetDescription()
        {
            return ActionFactory.ActionList[2];
        }

        protected virtual bool IsSimilar(string description)
        {
            if (description == Resources.ActionType_LogoCut || description == Resources.ActionType_Logo || description == Resources.ActionType_CutLogo)
            {
                return true;
            }
            return false;
        }

        #region IAction メンバ

        DataGridViewCell IAction.ParameterCell
        {
            get 
            {
                DataGridViewTextBoxCell ret = new DataGridViewTextBoxCell();
                // The cell limits typed input to two characters. The SelectedItem setter does not
                // check this, so text set from code can be longer.
                ret.MaxInputLength = 2;
                return ret; 
            }
        }

        string[] IAction.ParameterList
        {
            get { return new string[] { message }; }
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

        /// <summary>
        /// Returns an empty string for a null message. The setter stores the text as given, and
        /// nothing is encoded until MacroCommand or Length is read.
        /// </summary>
        string IAction.SelectedItem
        {
            get
            {
                if (message != null)
                {
                    return message;
                }

                return string.Empty;
            }

            set
            {
                message = value;
            }
        }

        ICommand IAction.GetCommandInterface()
        {
            return this;
        }

        bool IAction.IsSameKind(string description)
        {
            // Compares the three resource names directly instead of calling IsSimilar, so
            // overriding IsSimilar does not change this result.
            if (description == Resources.ActionType_Logo || description == Resources.ActionType_LogoCut || description == Resources.ActionType_CutLogo)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region ICommand メンバ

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
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        #endregion
    }

    /// <summary>
    /// The Action_Logo2 bytes followed by a cut command. Its GetLength needs no extra count,
    /// because the measured command already contains the cut.
    /// </summary>
    class Action_Logo2Cut : Action_Logo2
    {
        public Action_Logo2Cut(PrinterEmulation emulation, Language codepage) : base(emulation, codepage) { }

        protected override byte[] CreateMacroCommand()
        {
            List<byte[]> list = new List<byte[]> { base.CreateMacroCommand() };

            CommandClass.Command_Cut cut = CommandFactory.I.New_Command_Cut();
            cut.Emulation = emulation;
            list.Add(((ICommandSimple)cut).Command);

            return StarCommandBuilder.Projection(list);
        }

        protected override int GetLength()
        {
            return base.GetLength();
        }

        protected override string GetDescription()
        {
            return ActionFactory.ActionList[3];
        }

        protected override bool IsSimilar(string description)
        {
            if (description == Resources.ActionType_Logo || description == Resources.ActionType_LogoCut || description == Resources.ActionType_CutLogo)
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// The cut command first, then the Action_Logo2 bytes.
    /// </summary>
    class Action_CutLogo2 : Action_Logo2
    {
        public Action_CutLogo2(PrinterEmulation emulation, Language codepage) : base(emulation, codepage) { }

        protected override byte[] CreateMacroCommand()
        {
            List<byte[]> list = new List<byte[]>();

            CommandClass.Command_Cut cut = CommandFactory.I.New_Command_Cut();
            cut.Emulation = emulation;
            list.Add(((ICommandSimple)cut).Command);

            list.Add(base.CreateMacroCommand());
            return StarCommandBuilder.Projection(list);
        }

        protected override int GetLength()
        {
            return base.GetLength();
        }

        protected override string GetDescription()
        {
            return ActionFactory.ActionList[4];
        }

        protected override bool IsSimilar(string description)
        {
            if (description == Resources.ActionType_Logo || description == Resources.ActionType_LogoCut || description == Resources.ActionType_CutLogo)
            {
                return true;
            }
            return false;
        }
    }
    #endregion
    #region ロゴ3
    /// <summary>
    /// A logo action that chooses between two forms. A one-character or all-digit message is sent
    /// in the short numbered form that Action_Logo uses. Longer text that is not all digits is
    /// embedded in a character sequence, as in Action_Logo2.
    /// </summary>
    class Action_Logo3 : IAction, ICommand
    {
        protected string message;

        protected PrinterEmulation emulation;
        protected Language codepage;

        /// <summary>
        /// The same prefix bytes as Action_Logo, declared again here because Action_Logo3 does not
        /// derive from it.
        /// </summary>
        protected static byte[] trailer_starline = new byte[] { 0x1B, 0x1C, 0x70 };
        protected static byte[] trailer_starpage = new byte[] { 0x1B, 0x1C, 0x70 };
        protected static byte[] trailer_escpos = new byte[] { 0x1C, 0x70 };
        /// <summary>
        /// The logo number for the short form. Only checkInputnum writes it, and only when the
        /// message parses as digits.
        /// </summary>
        private int num;
        public Action_Logo3(PrinterEmulation emulation, Language codepage)
        {
            this.emulation = emulation;
            this.codepage = codepage;

        }

        protected virtual byte[] CreateMacroCommand()
        {
            List<byte[]> list = new List<byte[]>();
            TextWithHexDecimal text = new TextWithHexDecimal(codepage);
            bool inputnum = false;
     
            string output_message = string.Empty;
            // Runs before the emulation branch so that num already holds the parsed value when the
            // short form is chosen. For example, "7" sends the prefix then 7 and '0', "12" sends
            // 12 and '0', and "AB" takes the long form.
            inputnum = checkInputnum();
            if (emulation == PrinterEmulation.StarLine)
            {
                if (message.Length == 1 || inputnum == true)
                {
                    list.Add(trailer_starline);
                    // The cast keeps only the low byte of num. With at most two typed digits the
                    // value stays between 0 and 99.
                    list.Add(new byte[] { (byte)num, (byte)'0' });
                    return StarCommandBuilder.Projection(list);
                }
                else
                {

                    output_message += "\u001B" + "\u001D" + "8" + "L" + "\u0006" + "\0" + "\0" + "\u0030" + "E" + message
                           + "\u0001" + "\u0001";
                    output_message += "\n";
                }
            }
            else if (emulation == PrinterEmulation.StarPage)
            {
                throw new NotImplementedException();
            }
            else
            {
                if (message.Length == 1||inputnum == true)
                {
                    
                    list.Add(trailer_escpos);
                    list.Add(new byte[] { (byte)num, (byte)'0' });
                    // Returns here, so the short form skips the text encoder and the trailing
                    // newline.
                    return StarCommandBuilder.Projection(list);
                }
                else
                {
                    output_message += "\u001D" + "8" + "L" + "\u0006" + "\0" + "\0" + "\u0030" + "E" + message
                            + "\u0001" + "\u0001";
                    output_message += "\n";
                }
            }
          
            return text.GetBytes(output_message);
        }

        protected virtual int GetLength()
        {
          
            // Builds the command in order to count it, so the length follows the chosen form. The
            // short form gives the prefix plus two bytes; the long form gives the encoded text.
            return CreateMacroCommand().Length;
        }

        protected virtual string GetDescription()
        {
            return ActionFactory.ActionList[2];
        }

        protected virtual bool IsSimilar(string description)
        {
            if (description == Resources.ActionType_LogoCut || description == Resources.ActionType_Logo || description == Resources.ActionType_CutLogo)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when every character is an ASCII digit, and only then parses the value
        /// into num. An empty string passes the loop but does not parse, so it returns false.
        /// </summary>
        private bool checkInputnum()
        {
            string pattern = message;
            for (int i = 0; i < pattern.Length; i++)
            {

                char c = pattern[i];
                if (c < 48 || 57 < c)
                {
                    return false;
                }

            }
            // This line is reached only when every character is a digit. TryParse returns false
            // for digit strings too large for an int, which sends such a message to the long form.
            return int.TryParse(message, out num);
        }

        #region IAction メンバ

        DataGridViewCell IAction.ParameterCell
        {
            get 
            {
                // Like Action_Logo2, the cell limits typed input to two characters.
                DataGridViewTextBoxCell ret = new DataGridViewTextBoxCell();
                ret.MaxInputLength = 2;
                return ret; 
            }
        }

        string[] IAction.ParameterList
        {
            get { return new string[] { message }; }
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
                if (message != null)
                {
                    return message;
                }

                return string.Empty;
            }

            set
            {
                message = value;
            }
        }

        ICommand IAction.GetCommandInterface()
        {
            return this;
        }

        bool IAction.IsSameKind(string description)
        {
            if (description == Resources.ActionType_Logo || description == Resources.ActionType_LogoCut || description == Resources.ActionType_CutLogo)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region ICommand メンバ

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
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        #endregion
    }

    /// <summary>
    /// The Action_Logo3 bytes, in whichever form the message selects, followed by a cut command.
    /// </summary>
    class Action_Logo3Cut : Action_Logo3
    {
        public Action_Logo3Cut(PrinterEmulation emulation, Language codepage) : base(emulation, codepage) { }

        protected override byte[] CreateMacroCommand()
        {
            List<byte[]> list = new List<byte[]> { base.CreateMacroCommand() };

            CommandClass.Command_Cut cut = CommandFactory.I.New_Command_Cut();
            cut.Emulation = emulation;
            list.Add(((ICommandSimple)cut).Command);

            return StarCommandBuilder.Projection(list);
        }

        protected override int GetLength()
        {
            // Delegates to the base, which measures this class's overridden output through the
            // virtual call, so the cut is included.
            return base.GetLength();
        }

        protected override string GetDescription()
        {
            return ActionFactory.ActionList[3];
        }

        protected override bool IsSimilar(string description)
        {
            if (description == Resources.ActionType_Logo || description == Resources.ActionType_LogoCut || description == Resources.ActionType_CutLogo)
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// The cut command first, then the Action_Logo3 bytes.
    /// </summary>
    class Action_CutLogo3 : Action_Logo3
    {
        public Action_CutLogo3(PrinterEmulation emulation, Language codepage) : base(emulation, codepage) { }

        protected override byte[] CreateMacroCommand()
        {
            List<byte[]> list = new List<byte[]>();

            CommandClass.Command_Cut cut = CommandFactory.I.New_Command_Cut();
            cut.Emulation = emulation;
            list.Add(((ICommandSimple)cut).Command);

            list.Add(base.CreateMacroCommand());
            return StarCommandBuilder.Projection(list);
        }

        protected override int GetLength()
        {
            return base.GetLength();
        }

        protected override string GetDescription()
        {
            return ActionFactory.ActionList[4];
        }

        protected override bool IsSimilar(string description)
        {
            if (description == Resources.ActionType_Logo || description == Resources.ActionType_LogoCut || description == Resources.ActionType_CutLogo)
            {
                return true;
            }
            return false;
        }
    }
    #endregion
}
