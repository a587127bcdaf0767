/*
 * Attribute holding one nullability flag byte for a class, struct, method, interface or delegate.
 * Unlike NullableAttribute, it keeps a single value rather than an array.
 */
namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Interface | AttributeTargets.Delegate, AllowMultiple = false, Inherited = false)]
    [global::Microsoft.CodeAnalysis.Embedded]
    internal sealed class NullableContextAttribute : Attribute
    {
        public readonly byte Flag;

        public NullableContextAttribute(byte e)
        {
            Flag = e;
        }
    }
}
