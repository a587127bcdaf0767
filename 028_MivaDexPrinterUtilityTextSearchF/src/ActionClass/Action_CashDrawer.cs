/*
 * Builds the cash drawer macro action for drawer no. Its bytes and duration choices depend on the
 * printer emulation. With ESC/POS the command is 1B 70, then the drawer number minus one, then the
 * time in milliseconds twice, chosen from five values. With any other emulation, drawer 1 sends 1B
 * 07, the time in 10 ms units twice and a 7, while drawer 2 sends the single byte 1A and offers
 * only 200 ms. Emulation can be changed later through ICommand.Emulation. Each list, command,
 * length and description follows the emulation current at the call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MivaDex.Helpers.CommandBuilders;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.TextSearchFn.CommandClass;

namespace MivaDex.PrinterUtility.TextSearchFn.ActionClass
{
    class Action_CashDrawer : IAction, ICommand
    {
        /// <summary>
        /// Durations for drawer 1 outside ESC/POS; index i maps to code 10*i, except index 0, which
        /// gives 1.
        /// </summary>
        private static string[] parameterList_1 = new string[]{"10msec", "100msec", "200msec", "300msec", "400msec",
                                                               "500msec", "600msec", "700msec", "800msec", "900msec", 
                                                               "1000msec", "1100msec", "1200msec"};
        /// <summary>
        /// Drawer 2 outside ESC/POS has one fixed choice, as its command carries no time.
        /// </summary>
        private static string[] parameterList_2 = new string[]{"200msec"};
        /// <summary>
        /// ESC/POS choices; the index maps to 50, 100, 150, 200 or 250, sent as is.
        /// </summary>
        private static string[] parameterList_escpos = new string[]{"50msec", "100msec", "150msec", "200msec", "250msec"};

        private static byte[] trailer_1 = {0x1B, 0x07};
        private static byte[] trailer_2 = {0x1A};
        /// <summary>
        /// The trailing comma adds no element; the array holds two bytes.
        /// </summary>
        private static byte[] trailer_escpos = {0x1B, 0x70, };

        private byte no;

        /// <summary>
        /// -1 means nothing is selected. The index is kept when Emulation changes and is then read
        /// against the list of the new emulation.
        /// </summary>
        private int parameterIndex = -1;

        private PrinterEmulation emulation;

        private Language codepage;

        public Action_CashDrawer(PrinterEmulation emulation, byte no, Language codepage)
        {
            this.no = no;
            this.emulation = emulation;
            this.codepage = codepage;
        }

        #region IAction メンバ
        private byte[] CreateMacroCommand()
        {
            if (emulation == PrinterEmulation.ESCPOS)
            {
                return CreateMacroCommand_Escpos();
            }
            else
            {
                return CreateMacroCommand_Star();
            }
        }

        private byte[] CreateMacroCommand_Escpos()
        {
            List<byte[]> command = new List<byte[]>();

            command.Add(trailer_escpos);

            byte time;
            // Example: index 2 ("150msec") sends 150; -1 or any index past 4 sends 50.
            switch (parameterIndex)
            {
                case 0: time = 50; break;
                case 1: time = 100; break;
                case 2: time = 150; break;
                case 3: time = 200; break;
                case 4: time = 250; break;

                default: time = 50; break;
            }

            // Drawer 1 is sent as 0 and drawer 2 as 1.
            command.Add(new byte[] { (byte)(no - 1), time, time });

            return StarCommandBuilder.Projection(command);
        }

        private byte[] CreateMacroCommand_Star()
        {
            List<byte[]> command = new List<byte[]>();

            if (no == 1)
            {
                command.Add(trailer_1);
                byte time;
                // Example: index 5 ("500msec") gives 50; -1 or any index past 12 gives 1, the 10
                // ms value.
                switch (parameterIndex)
                {
                    case 0: time =    1; break;
                    case 1: time =   10; break;
                    case 2: time =  20; break;
                    case 3: time = 30; break;
                    case 4: time = 40; break;
                    case 5: time = 50; break;
                    case 6: time = 60; break;
                    case 7: time = 70; break;
                    case 8: time = 80; break;
                    case 9: time = 90; break;
                    case 10:time = 100; break;
                    case 11:time = 110; break;
                    case 12:time = 120; break;

                    default: time = 1; break;
                }

                command.Add(new byte[] { time, time, 7 });
            }
            else
            {
                // Drawer 2 sends only 1A, so parameterIndex has no effect here.
                command.Add(trailer_2);
            }

            return StarCommandBuilder.Projection(command);
        }


        private string[] CreateParameterList()
        {
            if (emulation == PrinterEmulation.ESCPOS)
            {
                return parameterList_escpos;
            }
            else
            {
                return (no == 1) ? parameterList_1 : parameterList_2;
            }
        }

        DataGridViewCell IAction.ParameterCell
        {
            get
            {
                DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                // A new combo cell is built on each read and filled from the list for the current
                // emulation and drawer.
                cell.Items.AddRange((object[])CreateParameterList());
                return cell;
            }
        }

        string[] IAction.ParameterList
        {
            get { return CreateParameterList(); }
        }

        string IAction.Description
        {
            // Drawer 1 takes entry 6 of ActionFactory.ActionList and any other number takes entry
            // 7, whatever the emulation.
            get { return (no == 1)? ActionFactory.ActionList[6] : ActionFactory.ActionList[7]; }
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

                if (emulation == PrinterEmulation.ESCPOS)
                {
                    return parameterList_escpos[parameterIndex];
                }
                else
                {
                    return (no == 1) ? parameterList_1[parameterIndex] : parameterList_2[parameterIndex]; 
                }
                
            }

            set
            {
                // Searches the list for the current emulation and drawer, and an unmatched value
                // leaves parameterIndex as it was, so Emulation must be set before SelectedItem.
                string[] parameterList;
                if (emulation == PrinterEmulation.ESCPOS)
                {
                    parameterList = parameterList_escpos;
                }
                else
                {
                    parameterList = (no == 1) ? parameterList_1 : parameterList_2;
                }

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
            get
            {
                // Five bytes for either two-byte trailer plus three parameter bytes; one byte for
                // the lone 1A of drawer 2.
                if (emulation == PrinterEmulation.ESCPOS)
                {
                    return 5;
                }
                else
                {
                    return (no == 1) ? 5 : 1;
                }
            }
        }

        /// <summary>
        /// With parameterIndex -1 the comment is empty, as SelectedItem is.
        /// </summary>
        byte[] ICommand.MacroDescriptionCommand
        {
            get
            {
                // Uses the same list choice as SelectedItem, so the comment text matches the shown
                // selection.
                if (emulation == PrinterEmulation.ESCPOS)
                {
                    return CommandCommonFunction.CommentOut(parameterIndex < 0 ? "" : parameterList_escpos[parameterIndex], codepage);
                }
                else
                {
                    return CommandCommonFunction.CommentOut(parameterIndex < 0 ? "" : ((no == 1) ? parameterList_1[parameterIndex] : parameterList_2[parameterIndex]), codepage);
                }
            }
        } 
        #endregion

    }
}
