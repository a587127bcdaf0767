/*
 * Lists the results of a login check; Unknown, listed first, is the default value.
 */
namespace MivaDex.PrinterUtility.NetworkSettingsFn
{
    internal enum LoginState
    {
        Unknown,
        Success,
        WrongPassword,
        NeedNewPassword,
    }
}
