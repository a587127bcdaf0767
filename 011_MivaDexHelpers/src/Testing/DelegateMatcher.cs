/*
 * An NMock2 matcher that accepts any argument castable to DelegateType and keeps it, so a test can
 * later call the delegate the code under test passed in.
 */
using System;
using System.IO;
using NMock2;

namespace MivaDex.Helpers.Testing
{
    public class DelegateMatcher<DelegateType> : Matcher
    {
        DelegateType delegateObject;

        InvalidCastException typeCastException;

        public override void DescribeTo(TextWriter writer)
        {
            writer.Write("delegate of type " + typeof(DelegateType));
        }

        public override bool Matches(object o)
        {
            try
            {
                // A null argument casts without error for reference types, so it matches and
                // leaves Delegate null; a failed cast keeps the earlier captured value.
                delegateObject = (DelegateType) o;
                return true;
            }
            catch (InvalidCastException e)
            {
                typeCastException = e;
                return false;
            }
        }

        /// <summary>
        /// Holds the argument from the most recent successful match, or the default before any
        /// match.
        /// </summary>
        public DelegateType Delegate
        {
            get { return delegateObject; }
        }
    }
}
