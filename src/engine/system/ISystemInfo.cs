using UnityEngine;

namespace engine.system
{
    /// <summary>
    /// What the device can do; the game takes lighter settings on a low device.
    /// </summary>
    public class ISystemInfo
    {
        public static ISystemInfo Get { get; } = new ISystemInfo();

        /// <summary>
        /// Reads Unity's SystemInfo: under 1 GB of memory or a single core is a low device.
        /// </summary>
        public bool IsLowDevice
        {
            get { return SystemInfo.systemMemorySize < 1024 || SystemInfo.processorCount < 2; }
        }
    }
}
