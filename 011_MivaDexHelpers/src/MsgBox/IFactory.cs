/*
 * Supplies IMsgBoxProvider instances for showing message boxes.
 */
namespace MivaDex.Helpers.MsgBox
{
    public interface IFactory
    {
        IMsgBoxProvider New_MsgBoxProvider();
    }
}
