// Stand-in for the Unity engine: SystemInfo, read from this machine; the device's gyroscope is the
// compass that the host sets (GyroController turns the camera by it).
using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class SystemInfo
    {
        public static bool supportsGyroscope { get { return true; } }
        public static int processorCount { get { return Environment.ProcessorCount; } }
        public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20); } }

        /// <summary>MHz, from /proc/cpuinfo where there is one, else 0.</summary>
        public static int processorFrequency
        {
            get
            {
                if (!File.Exists("/proc/cpuinfo"))
                    return 0;
                var line = File.ReadLines("/proc/cpuinfo").FirstOrDefault(l => l.StartsWith("cpu MHz"));
                return line == null ? 0 : (int)double.Parse(line.Substring(line.IndexOf(':') + 1), CultureInfo.InvariantCulture);
            }
        }
    }
}
