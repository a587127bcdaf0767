/*
 * Builds a sound action for a printer macro. The user picks one of 255 numbered entries in a
 * combo-box cell. MacroCommand then returns a fixed six-byte prefix followed by seven parameter
 * bytes, the first of which is the one-based selection. Length is the fixed 13 these pieces add up
 * to, and MacroDescriptionCommand wraps the selected label as a comment.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MivaDex.Helpers.CommandBuilders;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.TextSearchFn.Properties;

namespace MivaDex.PrinterUtility.TextSearchFn.ActionClass
{
    class Action_Sound : IAction, ICommand
    {
        /// <summary>
        /// This list is static and refilled by each constructor with the resource text plus the
        /// numbers 1 to 255.
        /// </summary>
        static string[] parameterList = new string[255];
        static byte[] trailer = new byte[] { 0x1B, 0x1D, 0x73, 0x4F, 0x00, 0x01 };

        PrinterEmulation emulation;
        Language codepage; // ガイド印字テキスト用(無いと不便)
        /// <summary>
        /// -1 means nothing is chosen. CreateMacroCommand then sends 0 as the first parameter byte.
        /// </summary>
        int parameterIndex = -1;

        public Action_Sound(PrinterEmulation emulation, Language codepage)
        {
            this.emulation = emulation;
            this.codepage = codepage;

            for (int i = 1; i < 256; i++)
            {
                parameterList[i - 1] = Resources.ActionParameter_Sound + " " + i.ToString();
            }
        }

        byte[] CreateMacroCommand()
        {
            List<byte[]> list = new List<byte[]>();
            list.Add(trailer);
            // The first byte is the index plus one: index 0 sends 1 and index 254 sends 255. The
            // other six bytes are fixed.
            list.Add(new byte[] { (byte)(parameterIndex + 1), (byte)0x01, (byte)0x00, (byte)0x00, (byte)0x00, (byte)0x00, (byte)0x00 });

            return StarCommandBuilder.Projection(list);
        }

        #region IAction メンバ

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
            get { return ActionFactory.ActionList[5]; }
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

                return parameterList[parameterIndex];
            }

            // Unlike Action_Logo, text that matches no entry leaves the previous selection
            // unchanged instead of resetting it to -1.
            set
            {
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
            // Always false, so no other action is ever treated as the same kind as a sound action.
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
            // A fixed count: 6 prefix bytes plus 7 parameter bytes.
            get { return 13; }
        }

        byte[] ICommand.MacroDescriptionCommand
        {
            get
            {
                 return CommandClass.CommandCommonFunction.CommentOut(parameterIndex < 0 ? "" : parameterList[parameterIndex], codepage);
            }
        }

        #endregion
    }
}
