using System.Runtime.CompilerServices;

// The tests check the bytes of CloudPrntCommand, which is internal.
[assembly: InternalsVisibleTo("PrinterUtility.Tests")]
