// Stand-in for the Unity engine: LayerMask, a bit mask of layers; layer names are the host's.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct LayerMask
    {
        /// <summary>Layer names as the project's settings would hold them; the host may add more.</summary>
        public static readonly List<string> LayerNames = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

        int _mask;

        public static int NameToLayer(string layerName) { return LayerNames.IndexOf(layerName); }

        public static implicit operator int(LayerMask mask) { return mask._mask; }
        public static implicit operator LayerMask(int intVal) { return new LayerMask { _mask = intVal }; }
    }
}
