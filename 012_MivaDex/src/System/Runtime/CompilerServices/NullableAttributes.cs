namespace System.Runtime.CompilerServices
{
    //
    // Summary:
    //     Reserved for use by a compiler for tracking nullability metadata.
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        /// <summary>
        /// One flag byte per position in the annotated type's structure, in the order given.
        /// </summary>
        public readonly byte[] NullableFlags;

        //
        // Summary:
        //     Initializes the attribute with a transformation type.
        //
        // Parameters:
        //   transformType:
        //     An array that represents a transformation type.
        public NullableAttribute(byte[] transformType)
        {
            this.NullableFlags = transformType;
        }

        // Summary:
        //     Initializes the attribute with a simple transformation type.
        //
        // Parameters:
        //   transformType:
        //     Specifies the way the annotation should behave.
        public NullableAttribute(byte transformType)
        {
            this.NullableFlags = new byte[] { transformType };
        }

    }

    //
    // Summary:
    //     Specifies the default nullable context used in a method, class, or module.
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Interface | AttributeTargets.Delegate, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableContextAttribute : Attribute
    {
        /// <summary>
        /// One flag applied to every member in scope that carries no NullableAttribute of its own.
        /// </summary>
        public readonly byte Flag;

        //
        // Summary:
        //     Initializes an instance of the class with any item set to the specified value.
        //
        // Parameters:
        //   transformType:
        //     Specifies the initialization value.
        public NullableContextAttribute(byte transformType)
        {
            this.Flag = transformType;
        }
    }
}
