// Stand-in for ActionStreetMap: Relation, the scene model of an OSM relation.
using System.Collections.Generic;

namespace ActionStreetMap.Core.Scene.Models
{
    public class Relation
    {
        public long Id;
        public Dictionary<string, string> Tags;
        public List<Area> Areas;
        public Dictionary<string, HashSet<long>> RoleMap;
    }
}
