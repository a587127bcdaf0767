/*
 * An NMock2 action that, when a mocked call runs, copies a prepared array into one of that call's
 * array arguments, so tests can fake output buffers.
 */
using System;
using System.IO;
using NMock2;
using NMock2.Monitoring;

namespace MivaDex.Helpers.Testing
{
    public class ArrayWriterAction : IAction
    {
        int parameterIndex;
        Array array;

        public ArrayWriterAction(int _parameterIndex, Array _array)
        {
            parameterIndex = _parameterIndex;
            array = _array;
        }

        void IInvokable.Invoke(Invocation invocation)
        {
            // Copies array.Length elements from index 0; a shorter target array makes Array.Copy
            // throw.
            Array.Copy(array, (Array)invocation.Parameters[parameterIndex], array.Length);
        }

        void ISelfDescribing.DescribeTo(TextWriter writer)
        {
            writer.Write("ArrayWriterAction");
        }
    }
}
