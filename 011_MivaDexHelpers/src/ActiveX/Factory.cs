namespace MivaDex.Helpers.ActiveX {
    using System;

    public class Factory : IFactory {
        private Factory() { }

        IActiveXControl IFactory.New_ActiveXControl(String progId) {
            return new ActiveXControl(progId);
        }

        /// <summary>
        /// Shared instance; the private constructor stops any others from being created.
        /// </summary>
        public static IFactory I = new Factory();
    }
}
