// Stand-in for System.Management (WMI), which throws NotImplementedException under Mono. Only what
// Mivanor.Jalrevo.Configurator/src/configurator/util/ComputerIDTool.cs calls: ManagementClass.GetInstances(),
// ManagementObjectSearcher("SELECT * FROM <class>").Get() and the objects' properties, for the classes
// Win32_Processor, Win32_BIOS, Win32_BaseBoard and Win32_DiskDrive, answered from this machine's
// /proc/cpuinfo, /sys/class/dmi/id and /sys/block. A property the machine does not tell is null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace System.Management
{
    public class ManagementBaseObject
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementBaseObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName] { get { return GetPropertyValue(propertyName); } }

        public object GetPropertyValue(string propertyName)
        {
            object v;
            if (!properties.TryGetValue(propertyName, out v))
                throw new ManagementException("Not found");
            return v;
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(Dictionary<string, object> properties) : base(properties) { }
    }

    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message) { }
    }

    /// <summary>
    /// Unlike the real collection, this one has no Count, CopyTo or Dispose; it can only be
    /// enumerated.
    /// </summary>
    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;
        internal ManagementObjectCollection(List<ManagementObject> objects) { this.objects = objects; }
        public IEnumerator GetEnumerator() { return objects.GetEnumerator(); }
    }

    public class ManagementClass
    {
        private readonly string className;

        public ManagementClass(string path)
        {
            // Any namespace or server before the last colon is dropped, so every path is answered
            // from the local machine, where real WMI would open the named namespace on the named
            // host.
            className = path.Substring(path.LastIndexOf(':') + 1);
        }

        public ManagementObjectCollection GetInstances()
        {
            return new ManagementObjectCollection(MachineData.Instances(className));
        }
    }

    public class ManagementObjectSearcher
    {
        private readonly string className;

        /// <summary>Only "SELECT * FROM class" queries.</summary>
        public ManagementObjectSearcher(string queryString)
        {
            string[] words = queryString.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            int from = Array.FindIndex(words, w => w.Equals("FROM", StringComparison.OrdinalIgnoreCase));
            // Only the word after FROM is used: a WHERE clause or a property list is ignored, so
            // Get always returns every instance with all its properties, where real WMI would
            // filter them.
            if (from < 0 || from + 1 >= words.Length) throw new ManagementException("Invalid query");
            className = words[from + 1];
        }

        public ManagementObjectCollection Get()
        {
            return new ManagementObjectCollection(MachineData.Instances(className));
        }
    }

    internal static class MachineData
    {
        private static string Read(string path)
        {
            try { return File.Exists(path) ? File.ReadAllText(path).Trim() : null; } catch (Exception) { return null; }
        }

        internal static List<ManagementObject> Instances(string className)
        {
            List<Dictionary<string, object>> rows;
            switch (className.ToLowerInvariant()) {
                case "win32_processor": rows = Processors(); break;
                case "win32_bios": rows = new List<Dictionary<string, object>> { Bios() }; break;
                case "win32_baseboard": rows = new List<Dictionary<string, object>> { BaseBoard() }; break;
                case "win32_diskdrive": rows = DiskDrives(); break;
                default: throw new ManagementException("Invalid class");
            }
            return rows.Select(r => new ManagementObject(r)).ToList();
        }

        /// <summary>One object for each physical package of /proc/cpuinfo.</summary>
        private static List<Dictionary<string, object>> Processors()
        {
            List<Dictionary<string, string>> cpus = new List<Dictionary<string, string>>();
            string text = Read("/proc/cpuinfo") ?? "";
            foreach (string block in text.Split(new string[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries)) {
                Dictionary<string, string> f = new Dictionary<string, string>();
                foreach (string line in block.Split('\n')) {
                    int c = line.IndexOf(':');
                    if (c > 0) f[line.Substring(0, c).Trim()] = line.Substring(c + 1).Trim();
                }
                if (f.ContainsKey("processor")) cpus.Add(f);
            }
            Func<Dictionary<string, string>, string, string> get = (f, k) => { string v; return f.TryGetValue(k, out v) ? v : null; };
            string maxFreq = Read("/sys/devices/system/cpu/cpu0/cpufreq/cpuinfo_max_freq");
            ushort arch;
            switch (RuntimeInformation.OSArchitecture) {
                case Architecture.X86: arch = 0; break;
                case Architecture.Arm: arch = 5; break;
                case Architecture.Arm64: arch = 12; break;
                default: arch = 9; break;
            }
            return cpus.GroupBy(f => get(f, "physical id") ?? "0").Select(g => {
                Dictionary<string, string> f = g.First();
                string vendor = get(f, "vendor_id") ?? get(f, "CPU implementer");
                string model = get(f, "model name") ?? get(f, "Processor") ?? ("CPU part " + get(f, "CPU part"));
                string family = get(f, "cpu family") ?? get(f, "CPU architecture");
                string mhz = get(f, "cpu MHz");
                uint? clock = maxFreq != null ? (uint?)(uint.Parse(maxFreq) / 1000) : mhz != null ? (uint?)(uint)double.Parse(mhz, System.Globalization.CultureInfo.InvariantCulture) : null;
                ushort fam;
                // Family here is the number from /proc/cpuinfo (for example 6), while real
                // Win32_Processor gives a CIM family code. Caption is only family, model and
                // stepping joined by spaces, without the words Family, Model and Stepping that WMI
                // puts in.
                return new Dictionary<string, object> {
                    { "Manufacturer", vendor },
                    { "Name", model },
                    { "Architecture", arch },
                    { "Family", ushort.TryParse(family, out fam) ? (object)fam : null },
                    { "Caption", string.Join(" ", new string[] { family, get(f, "model") ?? get(f, "CPU variant"), get(f, "stepping") ?? get(f, "CPU revision") }.Where(s => s != null)) },
                    { "MaxClockSpeed", clock },
                    { "ProcessorId", processorId(f, get) }
                };
            }).ToList();
        }

        /// <summary>The CPU's signature: CPUID leaf 1 (family, model, stepping) on x86, MIDR on ARM.</summary>
        private static string processorId(Dictionary<string, string> f, Func<Dictionary<string, string>, string, string> get)
        {
            Func<string, int> num = k => { string v = get(f, k); if (v == null) return 0; try { return v.StartsWith("0x") ? Convert.ToInt32(v, 16) : int.Parse(v); } catch (FormatException) { return 0; } };
            if (get(f, "CPU implementer") != null)
                return ((uint)(num("CPU implementer") << 24 | num("CPU variant") << 20 | 0xF << 16 | num("CPU part") << 4 | num("CPU revision"))).ToString("X8");
            int family = num("cpu family"), model = num("model");
            // On x86 this yields only the 8-hex-digit signature, while real WMI's ProcessorId is
            // 16 hex digits, with the feature flags ahead of the signature.
            return (num("stepping") | (model & 0xF) << 4 | Math.Min(family, 0xF) << 8 | (model >> 4) << 16 | Math.Max(0, family - 0xF) << 20).ToString("X8");
        }

        private static Dictionary<string, object> Bios()
        {
            string dmi = "/sys/class/dmi/id/";
            // ReleaseDate is the DMI file's text as read, not the DMTF datetime string that real
            // WMI returns.
            return new Dictionary<string, object> {
                { "Manufacturer", Read(dmi + "bios_vendor") },
                { "SMBIOSBIOSVersion", Read(dmi + "bios_version") },
                { "IdentificationCode", null },
                { "SerialNumber", Read(dmi + "product_serial") },
                { "ReleaseDate", Read(dmi + "bios_date") },
                { "Version", Read(dmi + "bios_release") }
            };
        }

        private static Dictionary<string, object> BaseBoard()
        {
            string dmi = "/sys/class/dmi/id/";
            return new Dictionary<string, object> {
                { "Manufacturer", Read(dmi + "board_vendor") },
                { "Model", null },
                { "Name", "Base Board" },
                { "SerialNumber", Read(dmi + "board_serial") }
            };
        }

        /// <summary>One object for each block device that sits on hardware (has a device folder).</summary>
        private static List<Dictionary<string, object>> DiskDrives()
        {
            List<Dictionary<string, object>> disks = new List<Dictionary<string, object>>();
            if (!Directory.Exists("/sys/block")) return disks;
            foreach (string dir in Directory.GetDirectories("/sys/block").OrderBy(d => d)) {
                string dev = dir + "/device/";
                if (!Directory.Exists(dev)) continue;
                string name = Path.GetFileName(dir);
                string model = Read(dev + "model") ?? name;
                string bus = name.StartsWith("nvme") ? "SCSI" : name.StartsWith("vd") ? "SCSI" : name.StartsWith("mmc") ? "SD" : "IDE";
                // Signature and TotalHeads are always null here, where WMI gives numbers for a
                // fixed disk.
                disks.Add(new Dictionary<string, object> {
                    { "Manufacturer", Read(dev + "vendor") },
                    { "Model", model },
                    { "Caption", model },
                    { "InterfaceType", bus },
                    { "Signature", null },
                    { "TotalHeads", null },
                    { "SerialNumber", Read(dev + "serial") ?? Read(dir + "/serial") ?? Read(dev + "wwid") }
                });
            }
            return disks;
        }
    }
}
