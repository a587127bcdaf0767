/*
 * An NMock2 matcher that accepts an object array only when it has exactly one element per expected
 * type and each element is an instance of the type at its position. Callers build it through the
 * static factory, since the constructor is private.
 */
using System;
using System.IO;
using System.Text;
using NMock2;

namespace MivaDex.Helpers.Testing
{
    public class SequentialTypeMatcher : Matcher
    {
        private Type[] typesToMatch;

        public static Matcher AreInstancesOfTypes(Type[] typesToMatch)
        {
            return new SequentialTypeMatcher(typesToMatch);
        }

        private SequentialTypeMatcher(Type[] _typesToMatch)
        {
            typesToMatch = _typesToMatch;
        }

        public override void DescribeTo(TextWriter writer)
        {
            StringBuilder text = new StringBuilder();
            // For types {string, int} this writes "kinds of System.String System.Int32".
            text.Append("kinds of");
            foreach (Type t in typesToMatch)
            {
                text.Append(" ");
                text.Append(t);
            }
            writer.Write(text);
        }

        public override bool Matches(object o)
        {
            // A null or non-array argument fails; arrays of a reference element type such as
            // string[] also pass this cast through array covariance.
            object[] objects = o as object[];
            if (objects == null) return false;
            // Example: three elements against two types fails here before any type is checked.
            if (objects.Length != typesToMatch.Length) return false;

            for (int index = 0; index < typesToMatch.Length; index++)
            {
                // IsInstanceOfType is false for null, so a null element never matches.
                if (!typesToMatch[index].IsInstanceOfType(objects[index])) return false;
            }

            return true;
        }
    }
}
