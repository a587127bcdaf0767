using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("PrinterUtility.Tests")]
