using System;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The steps of the media-setting wizard and their page numbers, which depend on the sensor
    /// type. With a black mark or gap sensor all eight steps are shown (paper type, sensor type,
    /// paper guide, set paper, adjust sensor position, close cover, sensor adjustment, test print);
    /// without one (SensorType.None) the printer has no mark to find, so the three sensor steps
    /// are left out and closing the cover is the last of five. The completion pane has no number.
    /// </summary>
    internal static class MediaSettingPages
    {
        internal const int PaperType = 1;
        internal const int SensorType = 2;
        internal const int PaperGuide = 3;
        internal const int SetPaper = 4;
        internal const int AdjustSensorPosition = 5;
        internal const int AfterAdjustSensor = 7;
        internal const int TestPrinting = 8;

        internal static bool AdjustsSensor(PrinterUtilityFn.SensorType sensorType)
        {
            return sensorType == PrinterUtilityFn.SensorType.BlackMark || sensorType == PrinterUtilityFn.SensorType.Gap;
        }

        internal static int CloseCover(PrinterUtilityFn.SensorType sensorType)
        {
            return AdjustsSensor(sensorType) ? 6 : 5;
        }

        internal static int Total(PrinterUtilityFn.SensorType sensorType)
        {
            return AdjustsSensor(sensorType) ? 8 : 5;
        }

        /// <summary>
        /// The sensors a paper type can use: die-cut labels are told apart by a black mark or by
        /// the gap between labels; the other papers by a black mark or not at all.
        /// </summary>
        internal static PrinterUtilityFn.SensorType[] SupportedSensors(PrinterUtilityFn.PaperType paperType)
        {
            if (paperType == PrinterUtilityFn.PaperType.DieCutLabel)
                return new[] { PrinterUtilityFn.SensorType.BlackMark, PrinterUtilityFn.SensorType.Gap };
            return new[] { PrinterUtilityFn.SensorType.BlackMark, PrinterUtilityFn.SensorType.None };
        }

        /// <summary>
        /// mC-Label2 (MCL21) has its own pictures (the *_mcl21 resources).
        /// </summary>
        internal static bool IsMCL21(IPrinterConnection printerConnection)
        {
            return printerConnection.PrinterModel == PrinterModel.MCL21;
        }

        /// <summary>
        /// The label-only models (MCL21 ... LBL) have no cutter: their texts are the "No_Cut"
        /// ones. This is this build's reading of those resource names.
        /// </summary>
        internal static bool HasNoCutter(IPrinterConnection printerConnection)
        {
            return printerConnection.PrinterDetailModel == PrinterDetailModel.MCL21CI_LBL
                || printerConnection.PrinterDetailModel == PrinterDetailModel.MCL21CWBI_LBL;
        }

        /// <summary>
        /// Runs the step's printer work once the view is on screen, as PaperTypePresenter does:
        /// the work shows a modal progress display, which needs its owner visible. It runs after
        /// the first Paint has finished.
        /// </summary>
        internal static void OnFirstPaint(Control view, Action action)
        {
            PaintEventHandler handler = null;
            handler = (s, e) =>
            {
                view.Paint -= handler;
                // A pane left before the work began does not start it.
                view.BeginInvoke((Action)(() => { if (!view.IsDisposed && view.Parent != null) action(); }));
            };
            view.Paint += handler;
        }
    }
}
