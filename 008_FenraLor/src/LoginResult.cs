/*
 * Defines login outcome codes: one means success, while zero and negative values mean failure.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml.Serialization;


internal enum LoginResult
{
    LOGIN_INVALID_UNKNOWN = -99,
    LOGIN_INVALID_AUTHENTICATION = -1,
    LOGIN_FAILURE = 0,
    LOGIN_SUCCESS = 1
}
