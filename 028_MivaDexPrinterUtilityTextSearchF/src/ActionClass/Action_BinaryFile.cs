/*
 * Turns a file chosen by path into a macro action whose command bytes are the file's raw contents.
 * The path is stored through IAction.SelectedItem. ICommand.MacroCommand reads the whole file on
 * every access and keeps the bytes, so ICommand.Length reports the size of the last read and stays
 * 0 until MacroCommand has been read once. The same object serves as both the IAction and its
 * ICommand.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MivaDex.PrinterUtility.TextSearchFn.CommandClass;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.TextSearchFn.ActionClass
{
    class Action_BinaryFile : IAction, ICommand
    {
        /// <summary>
        /// Path set through SelectedItem; a null path reads back as an empty string.
        /// </summary>
        private string fullFileName;

        /// <summary>
        /// Bytes from the most recent MacroCommand read; Length depends on it.
        /// </summary>
        private byte[] command;

        private Language codepage;

        public Action_BinaryFile(Language codepage)
        {
            this.codepage = codepage;
        }

        #region IAction メンバ

        DataGridViewCell IAction.ParameterCell
        {
            get 
            {
                // A plain text cell, so the path is typed in rather than picked from a list.
                return new DataGridViewTextBoxCell(); 
            }
        }

        string[] IAction.ParameterList
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        string IAction.Description
        {
            get { return ActionFactory.ActionList[10]; }
        }

        int IAction.SelectedIndex
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        string IAction.SelectedItem
        {
            get
            {
                if (fullFileName != null)
                {
                    return fullFileName;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                fullFileName = value;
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
            set 
            {
            }
        }

        byte[] ICommand.MacroCommand
        {
            get
            {
                // The file is read again on each access, so later edits to it show up in the next
                // command; a null or missing path makes File.ReadAllBytes throw.
                command = File.ReadAllBytes(fullFileName);

                return command;
            }
        }

        int ICommand.Length
        {
            get 
            {
                if (command == null)
                {
                    return 0;
                }
                else
                {
                    return command.Length;
                }
            }
        }

        byte[] ICommand.MacroDescriptionCommand
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        #endregion

    }
}
