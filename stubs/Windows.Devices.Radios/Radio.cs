// Stand-in for the Windows Runtime radio API (Windows.Devices.Radios), which Mono lacks: the radios come from Linux's rfkill.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Windows.Devices.Radios
{
    public enum RadioKind
    {
        Other,
        WiFi,
        MobileBroadband,
        Bluetooth,
        FM
    }

    public enum RadioState
    {
        Unknown,
        On,
        Off,
        Disabled
    }

    /// <summary>
    /// One radio of the machine: each /sys/class/rfkill/rfkill* entry; a soft block is Off, a hard
    /// block Disabled.
    /// </summary>
    public class Radio
    {
        public string Name { get; private set; }

        public RadioKind Kind { get; private set; }

        public RadioState State { get; private set; }

        public static Task<IReadOnlyList<Radio>> GetRadiosAsync()
        {
            return Task.Run(() =>
            {
                var folder = new DirectoryInfo("/sys/class/rfkill");
                IReadOnlyList<Radio> radios = !folder.Exists ? new List<Radio>()
                    : folder.GetDirectories("rfkill*").Select(Read).ToList();
                return radios;
            });
        }

        private static Radio Read(DirectoryInfo entry)
        {
            string Value(string name) => File.Exists(Path.Combine(entry.FullName, name)) ? File.ReadAllText(Path.Combine(entry.FullName, name)).Trim() : "";
            string type = Value("type");
            return new Radio
            {
                Name = Value("name"),
                Kind = type == "bluetooth" ? RadioKind.Bluetooth : type == "wlan" ? RadioKind.WiFi : type == "wwan" ? RadioKind.MobileBroadband : type == "fm" ? RadioKind.FM : RadioKind.Other,
                State = Value("hard") == "1" ? RadioState.Disabled : Value("soft") == "1" ? RadioState.Off : Value("soft") == "0" ? RadioState.On : RadioState.Unknown
            };
        }
    }
}
