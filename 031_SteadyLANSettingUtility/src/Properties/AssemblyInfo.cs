using System.Runtime.CompilerServices;

// The tests drive the presenters, which are internal, with their real forms.
[assembly: InternalsVisibleTo("PrinterUtility.Tests")]
