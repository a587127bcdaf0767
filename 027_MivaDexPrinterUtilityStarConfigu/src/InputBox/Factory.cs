/*
 * Hands out new input box providers through one shared instance, since the constructor is private.
 */
namespace MivaDex.PrinterUtility.StarConfigurationSettingsFn.InputBox
{
    public class Factory : IFactory
    {
        private Factory()
        {
        }

        IInputBoxProvider IFactory.New_InputBoxProvider()
        {
            return new InputBoxProvider();
        }

        public static IFactory I = new Factory();
    }
}
