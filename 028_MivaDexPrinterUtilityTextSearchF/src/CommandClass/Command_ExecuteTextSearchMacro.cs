/*
 * Implements ICommandSimple, but reading Command always throws, so this class yields no bytes.
 */
using System;

namespace MivaDex.PrinterUtility.TextSearchFn.CommandClass
{
    class Command_ExecuteTextSearchMacro : ICommandSimple
    {
        byte[] ICommandSimple.Command
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }
    }
}
