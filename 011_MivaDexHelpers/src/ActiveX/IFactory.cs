/*
 * Creates an IActiveXControl for a given COM ProgID string.
 */
namespace MivaDex.Helpers.ActiveX {
    using System;

    public interface IFactory {

        IActiveXControl New_ActiveXControl(String progId);
    }
}
