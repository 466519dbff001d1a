// Stand-in for System.Management (WMI), which Mono does not implement: only the members that
// frmContainer's machine check calls. It reads this machine's own data: Win32_Processor's
// processorid from /proc/cpuinfo and Win32_NetworkAdapterConfiguration's MacAddress from
// /sys/class/net/*/address. It answers for those two classes only.
using System;
using System.Collections;
using System.IO;

namespace System.Management
{
    public class ManagementObject
    {
        // WMI property names are not case-sensitive ("processorid" is ProcessorId).
        private Hashtable properties = new Hashtable(StringComparer.OrdinalIgnoreCase);

        internal ManagementObject(string name, object value)
        {
            properties[name] = value;
        }

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private ArrayList objects;

        internal ManagementObjectCollection(ArrayList objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ManagementClass
    {
        private string className;

        public ManagementClass(string path)
        {
            className = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            ArrayList list = new ArrayList();
            if (className.Equals("Win32_Processor", StringComparison.OrdinalIgnoreCase))
            {
                foreach (string id in processorIds())
                {
                    list.Add(new ManagementObject("ProcessorId", id));
                }
            }
            else if (className.Equals("Win32_NetworkAdapterConfiguration", StringComparison.OrdinalIgnoreCase))
            {
                string[] adapters = Directory.Exists("/sys/class/net") ? Directory.GetDirectories("/sys/class/net") : new string[0];
                foreach (string adapter in adapters)
                {
                    // As in WMI, an adapter without a hardware address (the loopback) has no
                    // MacAddress; the others give it upper-case, colon-separated.
                    string mac = File.Exists(adapter + "/address") ? File.ReadAllText(adapter + "/address").Trim().ToUpper() : "";
                    if (mac.Replace("0", "").Replace(":", "").Length == 0)
                    {
                        mac = null;
                    }
                    list.Add(new ManagementObject("MacAddress", mac));
                }
            }
            return new ManagementObjectCollection(list);
        }

        /// <summary>
        /// One id per physical processor, as WMI gives it. x86: the CPUID leaf 1 feature word (EDX)
        /// then the signature (EAX), each as 8 hex digits, rebuilt from the flags and the family,
        /// model and stepping. ARM: the main ID register (MIDR) from its fields.
        /// </summary>
        private static ArrayList processorIds()
        {
            ArrayList ids = new ArrayList();
            ArrayList physical = new ArrayList();
            string text = File.Exists("/proc/cpuinfo") ? File.ReadAllText("/proc/cpuinfo") : "";
            foreach (string block in text.Replace("\r", "").Split(new string[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                Hashtable cpu = new Hashtable();
                foreach (string line in block.Split('\n'))
                {
                    int colon = line.IndexOf(':');
                    if (colon > 0)
                    {
                        cpu[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                    }
                }
                string id;
                if (cpu["flags"] != null)
                {
                    int family = Convert.ToInt32(cpu["cpu family"]);
                    int model = Convert.ToInt32(cpu["model"]);
                    int eax = Convert.ToInt32(cpu["stepping"]) | (model & 0xF) << 4 | Math.Min(family, 15) << 8
                        | (model >> 4) << 16 | Math.Max(family - 15, 0) << 20;
                    uint edx = 0;
                    ArrayList flags = new ArrayList(((string)cpu["flags"]).Split(' '));
                    for (int bit = 0; bit < edxFlags.Length; bit++)
                    {
                        if (flags.Contains(edxFlags[bit]))
                        {
                            edx |= 1u << bit;
                        }
                    }
                    id = edx.ToString("X8") + eax.ToString("X8");
                }
                else if (cpu["CPU implementer"] != null)
                {
                    uint midr = Convert.ToUInt32((string)cpu["CPU implementer"], 16) << 24 | Convert.ToUInt32((string)cpu["CPU variant"], 16) << 20
                        | 0xFu << 16 | Convert.ToUInt32((string)cpu["CPU part"], 16) << 4 | Convert.ToUInt32(cpu["CPU revision"]);
                    id = midr.ToString("X8");
                }
                else
                {
                    continue;
                }
                string socket = (string)cpu["physical id"] ?? id;
                if (!physical.Contains(socket))
                {
                    physical.Add(socket);
                    ids.Add(id);
                }
            }
            return ids;
        }

        // Linux's names of the CPUID leaf 1 EDX bits, bit 0 first ("" for reserved bits).
        private static string[] edxFlags = { "fpu", "vme", "de", "pse", "tsc", "msr", "pae", "mce", "cx8", "apic", "", "sep",
            "mtrr", "pge", "mca", "cmov", "pat", "pse36", "pn", "clflush", "", "dts", "acpi", "mmx", "fxsr", "sse", "sse2",
            "ss", "ht", "tm", "ia64", "pbe" };
    }

    public class ManagementObjectSearcher
    {
        private ManagementClass queryClass;

        /// <summary>
        /// Takes a "select * from Class" query; only the class after "from" is used.
        /// </summary>
        public ManagementObjectSearcher(string queryString)
        {
            string[] words = queryString.Trim().Split(' ');
            queryClass = new ManagementClass(words[words.Length - 1]);
        }

        public ManagementObjectCollection Get()
        {
            return queryClass.GetInstances();
        }
    }
}
