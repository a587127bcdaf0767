/*
 * Creates an IManagementObject from a select statement string.
 */
using System;

namespace MivaDex.Helpers.Management
{
    public interface IFactory
    {
        IManagementObject New_ManagementObject(String selectStatement);
    }
}
