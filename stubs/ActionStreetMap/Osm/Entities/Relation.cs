// Stand-in for ActionStreetMap: Relation, an OSM relation element.
using System.Collections.Generic;

namespace ActionStreetMap.Osm.Entities
{
    public class Relation
    {
        public long Id;
        public Dictionary<string, string> Tags;
        public List<RelationMember> Members;
    }
}
