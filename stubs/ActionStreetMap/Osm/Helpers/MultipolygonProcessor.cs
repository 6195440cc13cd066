// Stand-in for ActionStreetMap: MultipolygonProcessor, which makes areas of a multipolygon relation.
using System.Collections.Generic;
using ActionStreetMap.Core.Scene.Models;

namespace ActionStreetMap.Osm.Helpers
{
    public static class MultipolygonProcessor
    {
        /// <summary> Adds an area per "outer" member, carrying the relation's tags; members hold no geometry here. </summary>
        public static void FillAreas(Entities.Relation relation, List<Area> areas)
        {
            foreach (var member in relation.Members)
            {
                if (member.Role == "outer")
                    areas.Add(new Area { Id = member.MemberId, Tags = relation.Tags });
            }
        }
    }
}
