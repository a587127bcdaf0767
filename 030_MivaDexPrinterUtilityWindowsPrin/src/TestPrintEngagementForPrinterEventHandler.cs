using System;

namespace MivaDex.PrinterUtility.WindowsPrinterQueueFn
{
	/// <summary>
	/// A Delegate for Test Print Button
	/// </summary>
	public delegate void TestPrintEngagementForPrinterEventHandler(string name);
}
