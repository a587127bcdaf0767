/*
 * An NMock2 matcher that accepts any argument that is an instance of a given type, and records the
 * last argument it examined.
 */
using System;
using System.IO;
using NMock2;

namespace MivaDex.Helpers.Testing
{
    public class TypeMatcher : Matcher
    {
        private object o;
        private Type typeToMatch;

        public static Matcher IsInstanceOfType(Type typeToMatch)
        {
            return new TypeMatcher(typeToMatch);
        }

        private TypeMatcher(Type _typeToMatch)
        {
            typeToMatch = _typeToMatch;
        }

        public override void DescribeTo(TextWriter writer)
        {
            writer.Write("kind of " + typeToMatch);
        }

        public override bool Matches(object o)
        {
            // Stored before the type test, so Object returns the last argument checked even when
            // it did not match.
            this.o = o;
            // Null never matches.
            return typeToMatch.IsInstanceOfType(o);
        }

        public object Object
        {
            get { return o; }
        }
    }
}
