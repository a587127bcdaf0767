/*
 * Calls members late-bound on a hosted ActiveX object, which can be disposed to release the host.
 */
namespace MivaDex.Helpers.ActiveX {
    using System;
    using System.Reflection;

    public interface IActiveXControl : IDisposable {
        Object InvokeMember(String name, BindingFlags invokeAttributes, Binder binder, Object[] args);
    }
}
