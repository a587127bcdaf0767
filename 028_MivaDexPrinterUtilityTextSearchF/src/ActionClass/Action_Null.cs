/*
 * An action that produces nothing: it has no parameters, an empty description, an empty selected
 * item and zero command bytes, with Length 0 to match. It implements both IAction and ICommand and
 * returns itself from GetCommandInterface. It ignores emulation changes and any selected item it
 * is given.
 */
using System;
using System.Windows.Forms;
using MivaDex.PrinterUtility.TextSearchFn.CommandClass;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.TextSearchFn.ActionClass
{
    class Action_Null : IAction, ICommand
    {
        public Action_Null()
        {
        }

        #region IAction メンバ

        DataGridViewCell IAction.ParameterCell
        {
            get 
            {
                // An empty combo cell, so the grid shows a drop-down with no choices.
                return new DataGridViewComboBoxCell(); 
            }
        }


        string[] IAction.ParameterList
        {
            get { return new string[] { }; }
        }

        string IAction.Description
        {
            get { return ""; }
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
            get { return ""; }
            // Values are discarded, so SelectedItem always reads back as an empty string.
            set { }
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
            set {  }
        }

        byte[] ICommand.MacroCommand
        {
            get { return new byte[] { }; }
        }

        int ICommand.Length
        {
            get
            {
                return 0;
            }
        }

        byte[] ICommand.MacroDescriptionCommand
        {
            // Empty, so this action adds no description bytes either.
            get { return new byte[] { }; }
        } 

        #endregion
    }
}
