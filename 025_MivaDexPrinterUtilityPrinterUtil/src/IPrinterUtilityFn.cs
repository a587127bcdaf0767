/*
 * Contract for a pluggable utility feature: Initialize hands it an IPrinterConnection, and its
 * read-only properties describe how a host shows and orders it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
	public interface IPrinterUtilityFn
	{
		void Initialize(IPrinterConnection printerConnection);
        Image Icon { get; }
        String Title { get; }
        String Description { get; }
		Control Display { get; }
		String Help { get; }
        Version Version { get; }
        int DisplayOrderRank { get; }
	}
}
