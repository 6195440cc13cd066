// Stand-in for ActionStreetMap: IModelVisitor, which receives the scene models built from OSM elements.
using ActionStreetMap.Core.Scene.Models;

namespace ActionStreetMap.Core.Scene
{
    public interface IModelVisitor
    {
        void VisitRelation(Relation relation);
    }
}
