/*
 * Converts an OpenStreetMap relation into a core Relation model with the same id and tags, then
 * passes it to the model visitor. A relation tagged type=multipolygon gets its areas from
 * MultipolygonProcessor, and any other relation gets a map from member role to member ids.
 */
using System.Collections.Generic;
using ActionStreetMap.Core.Scene;
using ActionStreetMap.Core.Scene.Models;
using ActionStreetMap.Infrastructure.Utilities;
using ActionStreetMap.Osm.Entities;
using ActionStreetMap.Osm.Helpers;

using CoreModels = ActionStreetMap.Core.Scene.Models;

namespace ActionStreetMap.Osm.Visitors
{
    /// <summary> Performs processing of OpenStreetMap relation elements: translates it to internal model. </summary>
    public class RelationVisitor: ElementVisitor
    {
        public RelationVisitor(IModelVisitor modelVisitor, IObjectPool objectPool) :
			base(modelVisitor, objectPool)
        {
        }

        /// <summary> Visits relation. </summary>
        public override void VisitRelation(Entities.Relation relation)
        {
            var model = new CoreModels.Relation()
            {
                Id = relation.Id,
                Tags = relation.Tags
            };

            string type;
            // The null check sends untagged relations to the role map. The type value must match
            // "multipolygon" exactly, case included.
            if (relation.Tags != null && relation.Tags.TryGetValue("type", out type) &&
                type == "multipolygon")
            {
                model.Areas = new List<Area>(relation.Members.Count);
                MultipolygonProcessor.FillAreas(relation, model.Areas);
            }
            else
            {
                // For members (outer,1), (outer,2) and (inner,3), this builds outer→{1,2} and
                // inner→{3}. An id repeated under one role is stored once by the set.
                var roleMap = new Dictionary<string, HashSet<long>>(relation.Members.Count);
                foreach (var member in relation.Members)
                {
                    if (!roleMap.ContainsKey(member.Role))
                        roleMap.Add(member.Role, new HashSet<long>());

                    roleMap[member.Role].Add(member.MemberId);
                }
                model.RoleMap = roleMap;
            }

            ModelVisitor.VisitRelation(model);
        }
    }
}
