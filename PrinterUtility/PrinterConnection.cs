/*
 * Holds the printer choice and settings shared by the wizards and plug-ins, and reports each
 * change to subscribers. Every property setter goes through Set, which stores the value and then
 * raises the event. The event runs either directly or posted to the SynchronizationContext
 * captured when a handler subscribed. The I/O part of the class reads PortName and PortSettings to
 * reach the printer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MivaDex.StarIO;

namespace MivaDex.PrinterUtility.PrinterUtilityFn.App
{
    /// <summary>
    /// The connection state handed to the wizards and plug-ins. Every property set raises the
    /// PrinterConnectionChanged event; a set made on a worker thread raises it on the thread of
    /// the window that subscribed.
    /// </summary>
    public partial class PrinterConnection : IPrinterConnection
    {
        private event PrinterConnectionChangedEventHandler printerConnectionChangedEvent;
        /// <summary>
        /// Taken from the latest subscriber that had a context; a subscriber on a thread without
        /// one leaves the previous context in place.
        /// </summary>
        private SynchronizationContext subscriberContext;

        /// <summary>
        /// The supported lists start with every value the mappers know, and the interface type
        /// starts as NotSet.
        /// </summary>
        private PrinterModel[] supportedPrinterModels = PrinterModelEnumMapper.Values.Select(PrinterModelEnumMapper.MapValue).ToArray();
        private PrinterModel printerModel;
        private PrinterDetailModel printerDetailModel;
        private PrinterEmulation[] supportedPrinterEmulations = PrinterEmulationEnumMapper.Values.Select(PrinterEmulationEnumMapper.MapValue).ToArray();
        private PrinterEmulation printerEmulation;
        private InterfaceType[] supportedInterfaceTypes = InterfaceTypeEnumMapper.Values.Select(InterfaceTypeEnumMapper.MapValue).ToArray();
        private InterfaceType interfaceType = InterfaceType.NotSet;
        private LogoStoreStyle logoStoreStyle;
        private SensorType sensorType;
        private PaperType paperType;
        private MediaSettingResult mediaSettingResult;
        /// <summary>
        /// Port name and settings start empty rather than null.
        /// </summary>
        private string portName = "";
        private string portSettings = "";

        public void SubscribePrinterConnectionChangedEvent(PrinterConnectionChangedEventHandler handler)
        {
            if (SynchronizationContext.Current != null) this.subscriberContext = SynchronizationContext.Current;
            this.printerConnectionChangedEvent += handler;
        }

        /// <summary>
        /// The event fires on every set, even when the value is unchanged.
        /// </summary>
        private void Set<T>(ref T field, T value)
        {
            field = value;
            // The event is read once into a local, so the delegate that is checked is also the one
            // invoked.
            var handler = this.printerConnectionChangedEvent;
            if (handler == null) return;
            // A posted call runs later and does not wait, so handlers see the properties as they
            // are at that time, possibly newer than this value. On the subscriber's own thread, or
            // without a context, handlers run before the setter returns.
            if (this.subscriberContext != null && SynchronizationContext.Current != this.subscriberContext)
                this.subscriberContext.Post(state => handler(this), null);
            else
                handler(this);
        }

        public PrinterModel[] SupportedPrinterModels { get { return this.supportedPrinterModels; } set { Set(ref this.supportedPrinterModels, value); } }
        public PrinterModel PrinterModel { get { return this.printerModel; } set { Set(ref this.printerModel, value); } }
        public PrinterDetailModel PrinterDetailModel { get { return this.printerDetailModel; } set { Set(ref this.printerDetailModel, value); } }
        public PrinterEmulation[] SupportedPrinterEmulations { get { return this.supportedPrinterEmulations; } set { Set(ref this.supportedPrinterEmulations, value); } }
        public PrinterEmulation PrinterEmulation { get { return this.printerEmulation; } set { Set(ref this.printerEmulation, value); } }
        public InterfaceType[] SupportedInterfaceTypes { get { return this.supportedInterfaceTypes; } set { Set(ref this.supportedInterfaceTypes, value); } }
        public InterfaceType InterfaceType { get { return this.interfaceType; } set { Set(ref this.interfaceType, value); } }
        public LogoStoreStyle LogoStoreStyle { get { return this.logoStoreStyle; } set { Set(ref this.logoStoreStyle, value); } }
        public SensorType SensorType { get { return this.sensorType; } set { Set(ref this.sensorType, value); } }
        public PaperType PaperType { get { return this.paperType; } set { Set(ref this.paperType, value); } }
        public MediaSettingResult MediaSettingResult { get { return this.mediaSettingResult; } set { Set(ref this.mediaSettingResult, value); } }
        public string PortName { get { return this.portName; } set { Set(ref this.portName, value); } }
        public string PortSettings { get { return this.portSettings; } set { Set(ref this.portSettings, value); } }
    }
}
