using System;
using System.Collections.Generic;
using System.Linq;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// Lists the connection's supported printer models, shows the chosen one with its description
    /// and the emulations it supports, and writes the user's choices back to the connection.
    /// </summary>
    internal class PrinterModelPresenter
    {
        private readonly IPrinterModelView view;
        private readonly IPrinterConnection printerConnection;

        public PrinterModelPresenter(IPrinterModelView _view, IPrinterConnection _printerConnection)
        {
            this.view = _view;
            this.printerConnection = _printerConnection;

            this.view.SubscribePrinterModelSelectedEvent(this.WhenPrinterModelSelected);
            this.view.SubscribePrinterEmulationSelectedEvent(this.WhenPrinterEmulationSelected);

            PrinterModel[] models = this.printerConnection.SupportedPrinterModels;
            this.view.DisplaySelectablePrinterModels(models.Select(m => PrinterModelEnumMapper.MapValue(m)).ToArray());

            // A model the connection does not support is replaced by the first supported one.
            if (!models.Contains(this.printerConnection.PrinterModel))
            {
                this.printerConnection.PrinterModel = models[0];
            }

            this.DisplaySelectedPrinterModel();
        }

        private void WhenPrinterModelSelected(string name)
        {
            this.printerConnection.PrinterModel = PrinterModelEnumMapper.MapValue(name);
            this.DisplaySelectedPrinterModel();
        }

        private void WhenPrinterEmulationSelected(string name)
        {
            this.printerConnection.PrinterEmulation = PrinterEmulationEnumMapper.MapValue(name);
        }

        /// <summary>
        /// Keeps the emulation when the model supports it; otherwise the model's first emulation is
        /// chosen.
        /// </summary>
        private void DisplaySelectedPrinterModel()
        {
            PrinterModel model = this.printerConnection.PrinterModel;
            PrinterEmulation[] emulations = this.GetPrinterEmulations(model);

            if (!emulations.Contains(this.printerConnection.PrinterEmulation))
            {
                this.printerConnection.PrinterEmulation = emulations[0];
            }

            string description;
            try
            {
                description = ResourcesMapper.GetPrinterModelDescription(model);
            }
            catch (ArgumentOutOfRangeException)
            {
                // A model this library has no text for is shown without a description.
                description = string.Empty;
            }

            this.view.DisplaySelectedPrinterModel(
                PrinterModelEnumMapper.MapValue(model),
                description,
                emulations.Select(e => PrinterEmulationEnumMapper.MapValue(e)).ToArray(),
                PrinterEmulationEnumMapper.MapValue(this.printerConnection.PrinterEmulation));
        }

        /// <summary>
        /// The supported emulations that the model reports in its device ids: "STR" for Star line
        /// mode, "STRP" for Star page mode and "ESP" for ESC/POS. A model without such ids offers
        /// every supported emulation.
        /// </summary>
        private PrinterEmulation[] GetPrinterEmulations(PrinterModel model)
        {
            PrinterEmulation[] supported = this.printerConnection.SupportedPrinterEmulations;
            var emulations = new List<PrinterEmulation>();

            foreach (PrinterEmulation emulation in supported)
            {
                string[] deviceIds;
                try
                {
                    deviceIds = PrinterModelEnumMapper.GetDeviceIds(model, emulation);
                }
                catch (ArgumentOutOfRangeException)
                {
                    return supported;
                }

                if (deviceIds.Any(id => DeviceIdEmulation(id) == emulation))
                {
                    emulations.Add(emulation);
                }
            }

            return emulations.Count == 0 ? supported : emulations.ToArray();
        }

        private static PrinterEmulation? DeviceIdEmulation(string deviceId)
        {
            if (deviceId.Contains("(ESP")) return PrinterEmulation.ESCPOS;
            if (deviceId.Contains("(STRP")) return PrinterEmulation.StarPageMode;
            if (deviceId.Contains("(STR")) return PrinterEmulation.StarLineMode;
            return null;
        }
    }
}
