using System.Collections.Generic;

namespace engine.input
{
    /// <summary>
    /// Registry of the virtual axes by id, so every feeder and reader of an id shares one axis.
    /// </summary>
    public static class VirtualInputController
    {
        static readonly Dictionary<int, VirtualInputAxis> _axes = new Dictionary<int, VirtualInputAxis>();

        /// <summary>
        /// Returns the axis already registered under the id, else registers this one.
        /// </summary>
        public static VirtualInputAxis RegisterVirtualAxis(VirtualInputAxis axis)
        {
            VirtualInputAxis registered;
            if (!_axes.TryGetValue(axis.Id, out registered))
            {
                _axes[axis.Id] = registered = axis;
            }
            return registered;
        }
    }
}
