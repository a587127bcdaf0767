/*
 * Hosts a COM ActiveX control, found by its ProgID, inside a Windows Forms Form so that its
 * members can be called late-bound. The constructor gives AxHost the class id, puts the control on
 * a new Form between BeginInit and EndInit, and then takes the live COM object from GetOcx.
 * InvokeMember runs reflection calls on that object.
 */
namespace MivaDex.Helpers.ActiveX {
    using System;
    using System.Reflection;
    using System.Windows.Forms;

    internal class ActiveXControl : AxHost, IActiveXControl {

        #region Private Fields
        private Boolean isDisposed;
        private Form form;
        private Type type;
        private Object control;
        #endregion

        #region Constructors
        public ActiveXControl(String progId)
            : base(ConvertProgIdToClassId(progId)) {
            this.type = Type.GetTypeFromProgID(progId);
            this.BeginInit();
            this.Enabled = true;
            this.Name = "axCtrl";
            this.form = new Form();
            // The control joins the form's Controls before EndInit, so it already has a container
            // when initialization finishes.
            this.form.Controls.Add(this);
            this.EndInit();
            // GetOcx comes last because it returns the COM object that the initialization above
            // created.
            this.control = this.GetOcx();
        }
        #endregion

        #region Public Methods (1)
        #region Interface Methods (1)

        Object IActiveXControl.InvokeMember(String name, BindingFlags invokeAttributes, Binder binder, Object[] args) {
            if (this.isDisposed) {
                // Calls are refused once isDisposed is set.
                throw new ObjectDisposedException(null);
            }
            return this.type.InvokeMember(name, invokeAttributes, binder, this.control, args);
        }
        #endregion
        #endregion

        #region Private Methods (1)

        private static String ConvertProgIdToClassId(String progId) {
            // Convert a progId to a clsid.
            return Type.GetTypeFromProgID(progId, true).GUID.ToString();
        }
        #endregion
    }
}
