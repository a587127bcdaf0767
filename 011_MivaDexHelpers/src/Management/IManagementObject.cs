/*
 * Calls a named method with positional input arguments and returns its result as an Object.
 */
using System;

namespace MivaDex.Helpers.Management
{
    public interface IManagementObject
    {
        Object InvokeMethod(String methodName, Object[] input);
    }
}
