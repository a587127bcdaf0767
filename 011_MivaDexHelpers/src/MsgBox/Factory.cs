/*
 * Hands out message box providers through the shared instance I; the private constructor keeps
 * other code from creating factories.
 */
namespace MivaDex.Helpers.MsgBox
{
    public class Factory : IFactory
    {
        private Factory() { }

        public static MivaDex.Helpers.MsgBox.IFactory I = new Factory();

        IMsgBoxProvider IFactory.New_MsgBoxProvider()
        {
            return new MsgBoxProvider();
        }
    }
}
