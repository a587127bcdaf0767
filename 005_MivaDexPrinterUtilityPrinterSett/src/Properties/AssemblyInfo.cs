using System.Runtime.CompilerServices;

// The tests drive the page through its internal presenters and views.
[assembly: InternalsVisibleTo("PrinterUtility.Tests")]
