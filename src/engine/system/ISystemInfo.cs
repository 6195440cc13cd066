using UnityEngine;

namespace engine.system
{
    /// <summary>
    /// What the device can do; the game takes lighter settings on a low device.
    /// </summary>
    public abstract class ISystemInfo
    {
        public static ISystemInfo Get { get; } = new DeviceSystemInfo();

        public abstract bool IsLowDevice { get; }

        /// <summary>
        /// Reads Unity's SystemInfo: under 1 GB of memory or a single core is a low device.
        /// </summary>
        sealed class DeviceSystemInfo : ISystemInfo
        {
            public override bool IsLowDevice
            {
                get { return SystemInfo.systemMemorySize < 1024 || SystemInfo.processorCount < 2; }
            }
        }
    }
}
