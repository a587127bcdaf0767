/*
 * Contract each macro action meets so the grid can edit it. ParameterCell supplies the editing
 * cell and ParameterList the choices. SelectedIndex and SelectedItem carry the current choice, and
 * GetCommandInterface gives the ICommand that produces its bytes.
 */
using System;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.TextSearchFn.CommandClass;

namespace MivaDex.PrinterUtility.TextSearchFn
{
    /// <summary>
    /// Action クラスに実装する
    /// </summary>
    interface IAction
    {

        DataGridViewCell ParameterCell
        {
            get;
        }

        string[] ParameterList
        {
            get;
        }

        string Description
        {
            get;
        }

        int SelectedIndex
        {
            get;
            set;
        }

        string SelectedItem
        {
            get;
            set;
        }

        ICommand GetCommandInterface();

        bool IsSameKind(string description);
    }
}
