using System.Runtime.CompilerServices;

// The tests read the test factory and the matcher, which are internal, as the presenter does.
[assembly: InternalsVisibleTo("PrinterUtility.Tests")]
