using System;

namespace Microsoft.CodeAnalysis
{
#if !MICROSOFT_CODEANALYSIS_INTERNAL_ATTRIBUTE
    internal
#else
    public
#endif
    sealed class EmbeddedAttribute : Attribute
    {
        public EmbeddedAttribute()
        {
        }
    }
}
