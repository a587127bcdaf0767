using System.Runtime.CompilerServices;

// The tests drive the presenters and views, which are internal, with their real views.
[assembly: InternalsVisibleTo("PrinterUtility.Tests")]
