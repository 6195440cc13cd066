// Stand-in for ActionStreetMap: Area, a polygon model (here only its way id and tags; no geometry).
using System.Collections.Generic;

namespace ActionStreetMap.Core.Scene.Models
{
    public class Area
    {
        public long Id;
        public Dictionary<string, string> Tags;
    }
}
