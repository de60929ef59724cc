// Stand-in for Windows Forms' SystemInformation.PowerStatus, which Mono's Windows Forms does not
// implement on Linux (it throws NotImplementedException). Compiled into the program, in its
// namespace, so Form1's "SystemInformation.PowerStatus" finds it; it reads the power supplies
// that Linux lists under /sys/class/power_supply each time a property is asked.
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ColorCombo
{
    internal static class SystemInformation
    {
        public static PowerStatus PowerStatus
        {
            get { return new PowerStatus(); }
        }
    }

    internal class PowerStatus
    {
        private const string Supplies = "/sys/class/power_supply";

        private static string Read(string supply, string name)
        {
            var file = Path.Combine(supply, name);
            return File.Exists(file) ? File.ReadAllText(file).Trim() : "";
        }

        private static string[] Of(string type)
        {
            if (!Directory.Exists(Supplies)) return new string[0];
            return Directory.GetDirectories(Supplies).Where(s => Read(s, "type") == type).ToArray();
        }

        /// <summary>A machine with no mains supply listed runs on AC unless a battery discharges.</summary>
        public PowerLineStatus PowerLineStatus
        {
            get
            {
                var mains = Of("Mains");
                if (mains.Length != 0) return mains.Any(s => Read(s, "online") == "1") ? PowerLineStatus.Online : PowerLineStatus.Offline;
                return Of("Battery").Any(s => Read(s, "status") == "Discharging") ? PowerLineStatus.Offline : PowerLineStatus.Online;
            }
        }

        public BatteryChargeStatus BatteryChargeStatus
        {
            get
            {
                var battery = Of("Battery");
                if (battery.Length == 0) return BatteryChargeStatus.NoSystemBattery;
                if (Read(battery[0], "status") == "Charging") return BatteryChargeStatus.Charging;
                return BatteryLifePercent > 0.33f ? BatteryChargeStatus.High : BatteryChargeStatus.Low;
            }
        }

        /// <summary>0 to 1, or 2.55 when no battery tells its charge, as Windows answers.</summary>
        public float BatteryLifePercent
        {
            get
            {
                var battery = Of("Battery");
                int capacity;
                if (battery.Length == 0 || !int.TryParse(Read(battery[0], "capacity"), out capacity)) return 2.55f;
                return capacity / 100f;
            }
        }
    }
}
