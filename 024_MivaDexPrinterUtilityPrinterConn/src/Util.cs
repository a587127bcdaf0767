/*
 * Builds a media-setting configuration for a label printer and returns it as JSON. Three switches
 * turn the model, paper type and sensor type into the strings the configuration expects. The
 * results are then placed in a single Configurations entry and serialized by JsonUtil.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.StarConfigurationFormatHelpers;
using System.Collections.Generic;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    class Util
    {
        public static string GetMediaSettingJson(PrinterModel printerModel, PaperType paperType, SensorType sensorType)
        {
            string deviceName = string.Empty;
            // Only mC_Label3 and mC_Label2 get a device name; every other model leaves it empty.
            switch (printerModel)
            {
                case PrinterModel.mC_Label3: { deviceName = "mC-Label3"; } break;
                case PrinterModel.mC_Label2: { deviceName = "mC-Label2"; } break;
                default: break;
            }

            string mediaType = string.Empty;
            switch (paperType)
            {
                case PaperType.DieCut: { mediaType = "die_cut_label"; } break;
                case PaperType.Continuous_FanFold: { mediaType = "continuous_label"; } break;
                case PaperType.Continuous_Roll: { mediaType = "receipt"; } break;
                // Linerless and any unlisted paper type both map to "linerless_label".
                case PaperType.Linerless:
                default:
                    { mediaType = "linerless_label"; } break;
            }

            string topSearchControl = string.Empty;
            string topSearchSensor = string.Empty;
            switch (sensorType)
            {
                case SensorType.BlackMark: { topSearchControl = "enabled"; topSearchSensor = "black_mark"; } break;
                case SensorType.Gap: { topSearchControl = "enabled"; topSearchSensor = "gap"; } break;
                // With no sensor, or an unlisted one, top search is disabled and the sensor is set
                // to "default".
                case SensorType.None:
                default:
                    { topSearchControl = "disabled"; topSearchSensor = "default"; } break;
            }

            // The raster list stays empty; it is passed only because CreateJson takes it.
            var rasterData = new List<string[]>();

            var set = new StarConfigurationFormat() {
                Configurations = new List<Configurations>() {
                    new Configurations() {
                        DeviceName = deviceName,
                        PrinterControl = new PrinterControl() {
                            MediaType = mediaType,
                        },
                        PrinterSensor = new PrinterSensor() {
                            TopSearch = new TopSearch() {
                                TopSearchControl = topSearchControl,
                                TopSearchSensor = topSearchSensor
                            },
                        }
                    }
                }
            };

            var util = new JsonUtil();
            return util.CreateJson(set, rasterData);
        }
    }
}
