/*
 * View contract for choosing a printer model. The presenter lists models by name and then shows
 * one model's description and supported emulations, with one emulation marked as selected. Model
 * and emulation choices come back as names through separate delegates.
 */
using System;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    internal interface IPrinterModelView
    {
        void SubscribePrinterModelSelectedEvent(PrinterModelSelectedEventHandler handler);
        void SubscribePrinterEmulationSelectedEvent(PrinterEmulationSelectedEventHandler handler);

        Control View { get; }

        void DisplaySelectablePrinterModels(string[] names);
        void DisplaySelectedPrinterModel(string name, string description, string[] supportedPrinterEmulations, string selectedPrinterEmulation);
    }

    internal delegate void PrinterModelSelectedEventHandler(String name);
    internal delegate void PrinterEmulationSelectedEventHandler(String name);
}
