/*
 * Exposes one shared instance, I, whose explicit interface method wraps a WMI select statement in
 * this namespace's ManagementObject.
 */
namespace MivaDex.Helpers.Management {
    public class Factory : IFactory {
        public static IFactory I = new Factory();
        private Factory() { }

        #region Interface: IFactory
        IManagementObject IFactory.New_ManagementObject(string selectStatement) {
            return new ManagementObject(selectStatement);
        }
        #endregion
    }
}
