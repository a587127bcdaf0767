/*
 * One shared IFactory, reached through I; each New_InputBoxProvider call creates a new
 * InputBoxProvider.
 */
namespace MivaDex.Helpers.InputBox
{
    public class Factory : IFactory
    {
        private Factory() { }

        public static MivaDex.Helpers.InputBox.IFactory I = new Factory();

        IInputBoxProvider IFactory.New_InputBoxProvider()
        {
            return new InputBoxProvider();
        }
    }
}
