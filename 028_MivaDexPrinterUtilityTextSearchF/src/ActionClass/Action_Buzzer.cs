/*
 * Builds the buzzer macro action for one of two buzzers, chosen by no. The user picks a duration
 * from parameterList and its index is kept in parameterIndex. Each read of MacroCommand builds the
 * trailer 1B 1D 07, then the buzzer number and the duration code twice, and joins them through
 * StarCommandBuilder.Projection. The duration code is the listed milliseconds divided by 20. The
 * same object also answers as its own ICommand.
 */
using System;
using System.Collections.Generic;
using MivaDex.Helpers.CommandBuilders;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.TextSearchFn.CommandClass;

namespace MivaDex.PrinterUtility.TextSearchFn.ActionClass
{
    class Action_Buzzer : IAction, ICommand
    {
        /// <summary>
        /// Choices shown in the grid; their order fixes the duration codes in CreateMacroCommand.
        /// </summary>
        private static string[] parameterList = new string[]{"20msec", "40msec", "100msec", "200msec", 
                                                             "500msec", "1000msec", "2000msec", "5000msec"}; 

        private static byte[] trailer = {0x1B , 0x1D , 0x07};

        private byte no;

        private MivaDex.PrinterUtility.PrinterUtilityFn.PrinterEmulation emulation;

        private Language codepage;

        /// <summary>
        /// -1 means nothing is selected; SelectedItem then reads as an empty string and the command
        /// uses code 1.
        /// </summary>
        private int parameterIndex = -1;

        public Action_Buzzer(MivaDex.PrinterUtility.PrinterUtilityFn.PrinterEmulation emulation, byte no , Language codepage)
        {
            this.no = no;
            this.emulation = emulation;
            this.codepage = codepage;
        }

        #region IAction メンバ
        private byte[] CreateMacroCommand()
        {
            List<byte[]> command = new List<byte[]>();

            command.Add(trailer);

            byte time;
            // Example: index 3 ("200msec") gives 10 and index 7 ("5000msec") gives 250, so every
            // code is the listed time over 20; -1 or any other index falls back to 1, the 20 ms
            // value.
            switch (parameterIndex)
            {
                case 0: time = 1; break;
                case 1: time = 2; break;
                case 2: time = 5; break;
                case 3: time = 10; break;
                case 4: time = 25; break;
                case 5: time = 50; break;
                case 6: time = 100; break;
                case 7: time = 250; break;

                default: time = 1; break;
            }

            command.Add(new byte[] { no, time, time });

            return StarCommandBuilder.Projection(command);
        }

        
        DataGridViewCell IAction.ParameterCell
        {
            get
            {
                DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                cell.Items.AddRange((object[])parameterList);
                return cell;
            }
        }

        string[] IAction.ParameterList
        {
            get { return parameterList; }
        }

        string IAction.Description
        {
            // Buzzer 1 takes entry 8 of ActionFactory.ActionList; any other number takes entry 9.
            get { return (no == 1) ? ActionFactory.ActionList[8] : ActionFactory.ActionList[9]; }
        }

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

                return parameterList[parameterIndex]; }

            set 
            {
                // Linear search by exact string; a value not in the list leaves parameterIndex
                // unchanged.
                for (int i = 0; i < parameterList.Length; i++)
                {
                    if (parameterList[i].Equals(value))
                    {
                        parameterIndex = i;
                        break;
                    }
                }
            }
        }

        ICommand IAction.GetCommandInterface()
        {
            return this;
        }

        bool IAction.IsSameKind(string description)
        {
            // Matches either buzzer's resource name, so both buzzers count as one kind.
            if (description == Properties.Resources.ActionType_Buzzer1 || description == Properties.Resources.ActionType_Buzzer2)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region ICommand メンバ

        MivaDex.PrinterUtility.PrinterUtilityFn.PrinterEmulation ICommand.Emulation
        {
            set { this.emulation = value; }
        }

        byte[] ICommand.MacroCommand
        {
            get { return CreateMacroCommand(); }
        }

        int ICommand.Length
        {
            // Fixed at six: three trailer bytes plus the number and two duration bytes, whatever
            // duration is selected.
            get { return 6; }
        }

        byte[] ICommand.MacroDescriptionCommand
        {
            get
            {
                // The selected duration text goes through CommentOut in the action's code page, or
                // an empty string when nothing is selected.
                return CommandCommonFunction.CommentOut(parameterIndex < 0 ? "" : parameterList[parameterIndex], codepage);
            }
        }

        #endregion

    }


}
