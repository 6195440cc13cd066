// Stand-in for ActionStreetMap: RelationMember, a member of an OSM relation (element id and role).
namespace ActionStreetMap.Osm.Entities
{
    public class RelationMember
    {
        public long MemberId;
        public string Role;
    }
}
