/*
 * Marker attribute with no members, applied to the nullable attribute classes alongside it.
 */
using System;

namespace Microsoft.CodeAnalysis
{
    internal sealed class EmbeddedAttribute : Attribute { }
}
