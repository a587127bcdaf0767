/*
 * Wraps the first WMI object returned by a select query and forwards named method invocations to
 * it.
 */
using System.Management;

namespace MivaDex.Helpers.Management {
    class ManagementObject : IManagementObject {
        private System.Management.ManagementObject systemManagementObject;

        public ManagementObject(string selectStatement) {
            // Only the first result is kept. If the query returns nothing, the field stays null
            // and InvokeMethod throws NullReferenceException.
            foreach (System.Management.ManagementObject managmentObject in new ManagementObjectSearcher(selectStatement).Get()) {
                systemManagementObject = managmentObject;
                return;
            }
        }

        #region Interface: IManagementObject
        object IManagementObject.InvokeMethod(string methodName, object[] input) {
            return systemManagementObject.InvokeMethod(methodName, input);
        }
        #endregion
    }
}
